using System;

namespace dorrodor.IPD.Entity.IPD_MR.StdMgt.QueryArgs
{
    /// <summary>
    /// Filter for MOLD_LIFE. START_SECTION_THICK and END_SECTION_THICK bound SECTION_THICK, while
    /// REPLACE_TIME and DURATION carry single values rather than ranges.
    /// </summary>
    public class MoldLifeQueryArgs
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
        /// 主键ID
        /// </summary>
        public string PK { get; set; }

        /// <summary>
        /// 机号
        /// </summary>
        public string PRC_LINE { get; set; }
        /// <summary>
        /// 开始结晶器断面厚度
        /// </summary>
        public string START_SECTION_THICK { get; set; }
        /// <summary>
        /// 结束结晶器断面厚度
        /// </summary>
        public string END_SECTION_THICK { get; set; }
        /// <summary>
        /// 更换次数
        /// </summary>
        public string REPLACE_TIME { get; set; }
        /// <summary>
        /// 使用时长
        /// </summary>
        public string DURATION { get; set; }

    }
}
