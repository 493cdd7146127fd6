using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotTreatment.QueryArgs
{
    /// <summary>查询参数：热处理炉加热速度配置表</summary>
    public class HeatTreatHeatSpeedConfiQueryArgs
    {
        /// <summary>开始时间</summary>
        public DateTime START_TIME { get; set; }
        /// <summary>结束时间</summary>
        public DateTime END_TIME { get; set; }
        /// <summary>炉座号</summary>
        public string FUR_NUM { get; set; }
        /// <summary>升温速度开始</summary>
        public string START_TEMP_UPPER { get; set; }
        /// <summary>升温速度结束</summary>
        public string END_TEMP_UPPER { get; set; }
        /// <summary>降温速度开始</summary>
        public string START_TEMP_DOWN { get; set; }
        /// <summary>降温速度结束</summary>
        public string END_TEMP_DOWN { get; set; }
    }
}
