using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotTreatment.QueryArgs
{
    /// <summary>查询参数：热处理炉在炉时长</summary>
    public class HeatTreatEntryTimeQueryArgs
    {
        /// <summary>开始时间</summary>
        public DateTime START_TIME { get; set; }
        /// <summary>结束时间</summary>
        public DateTime END_TIME { get; set; }
        /// <summary>热处理类别</summary>
        public string HEAT_TREAT_CLASS { get; set; }
        /// <summary>钢种</summary>
        public string STEEL_GRADE { get; set; }
        /// <summary>厚度开始</summary>
        public string START_THK { get; set; }
        /// <summary>厚度结束</summary>
        public string END_THK { get; set; }
        /// <summary>在炉时长开始</summary>
        public string START_IN_TIME { get; set; }
        /// <summary>在炉时长结束</summary>
        public string END_IN_TIME { get; set; }
    }
}
