namespace dorrodor.IPD.Entity.IPD_MR.EquipmentMgt.QueryArgs
{
    /// <summary>
    /// Filter arguments for REF_WORK_TIME rows. The entry-date bounds are DateTime here, while the
    /// entity stores INS_DATE as text, so they must be converted before comparison.
    /// </summary>
    public class RefWorkTimeQueryArgs
    {
        /// <summary>
        /// 录入日期StartTime
        /// </summary>
        public System.DateTime START_TIME { get; set; }

        /// <summary>
        /// 录入日期EndTime
        /// </summary>
        public System.DateTime END_TIME { get; set; }

        /// <summary>
        /// 工厂
        /// </summary>
        public string PLT { get; set; }

        /// <summary>
        /// 机号
        /// </summary>
        public string PRC_LINE { get; set; }

        /// <summary>
        /// 钢种
        /// </summary>
        public string STEEL_GRADE { get; set; }

        /// <summary>
        /// 工艺要求时间
        /// </summary>
        public string PRO_TIME { get; set; }

    }
}
