using System;

namespace dorrodor.IPD.Entity.IPD_MR.StdMgt.QueryArgs
{
    /// <summary>
    /// Filter for SPECI_DOCK_MANAGEMENT. START_SPEED and END_SPEED bound the entity's single SPEED
    /// column, while PROCESS and SECTION carry single values.
    /// </summary>
    public class SpeciDockManagementQueryArgs
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime START_TIME { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime END_TIME { get; set; }

        /// <summary>
        /// 主键
        /// </summary>
        public string PK { get; set; }

        /// <summary>
        /// 钢种
        /// </summary>
        public string STLGRD { get; set; }

        /// <summary>
        /// 工艺
        /// </summary>
        public string PROCESS { get; set; }

        /// <summary>
        /// 开始拉速
        /// </summary>
        public string START_SPEED { get; set; }

        /// <summary>
        /// 结束拉速
        /// </summary>
        public string END_SPEED { get; set; }

        /// <summary>
        /// 断面
        /// </summary>
        public string SECTION { get; set; }
    }
}
