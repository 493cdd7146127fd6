using System;

namespace dorrodor.IPD.Entity.IPD_MR.StdMgt.QueryArgs
{
    /// <summary>
    /// Filter with PK for picking out a single row, and START_THICK and END_THICK as a string
    /// range. The DateTime bounds default to DateTime.MinValue when unset.
    /// </summary>
    public class DeliChargeSpeciQueryArgs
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
        /// 主键id
        /// </summary>
        public string PK { get; set; }

        /// <summary>
        /// 工厂
        /// </summary>
        public string PLT { get; set; }

        /// <summary>
        /// 机号
        /// </summary>
        public string PRC_LINE { get; set; }

        /// <summary>
        /// 开始厚度
        /// </summary>
        public string START_THICK { get; set; }
       
        /// <summary>
        /// 结束厚度
        /// </summary>
        public string END_THICK { get; set; }

        /// <summary>
        /// 工艺
        /// </summary>
        public string PROCESS { get; set; }
    }
}
