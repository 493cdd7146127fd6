namespace dorrodor.IPD.Entity.IPD_MR.EquipmentMgt.QueryArgs
{
    /// <summary>
    /// Filter arguments for tapping-time queries. The two time bounds are non-nullable DateTime, so
    /// an unset bound stays DateTime.MinValue. The cycle bounds are text holding minutes.
    /// </summary>
    public class BofWorkTimeQueryArgs
    {
        /// <summary>
        /// 出钢（开转）时间开始
        /// </summary>
        public System.DateTime START_TIME { get; set; }

        /// <summary>
        /// 出钢（开转）时间结束
        /// </summary>
        public System.DateTime END_TIME { get; set; }

        /// <summary>
        /// 工厂
        /// </summary>
        public string PLT { get; set; }

        /// <summary>
        /// 炉号
        /// </summary>
        public string FUR_NUM { get; set; }

        /// <summary>
        /// 钢种
        /// </summary>
        public string STEEL_GRADE { get; set; }


        /// <summary>
        /// 冶炼周期 最小(分钟)
        /// </summary>
        public string SMELTING_CYCLE_MIN { get; set; }

        /// <summary>
        /// 冶炼周期 最大(分钟)
        /// </summary>
        public string SMELTING_CYCLE_MAX { get; set; }
    }
}
