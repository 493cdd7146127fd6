using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotTreatment.QueryArgs
{
    /// <summary>查询参数：热处理准备长度警戒规格表</summary>
    public class HeatTreatPrepWarnSpeciQueryArgs
    {
        /// <summary>开始时间</summary>
        public DateTime START_TIME { get; set; }
        /// <summary>结束时间</summary>
        public DateTime END_TIME { get; set; }
        /// <summary>热处理类别</summary>
        public string HEAT_TREAT_CLASS { get; set; }
        /// <summary>区域代码</summary>
        public string AREA_CODE { get; set; }
        /// <summary>备料区</summary>
        public string RESERVE_AREA { get; set; }
        /// <summary>精整准备区</summary>
        public string FINISH_PRE_AREA { get; set; }
        /// <summary>警戒量开始</summary>
        public string START_WARNING { get; set; }
        /// <summary>警戒量结束</summary>
        public string END_WARNING { get; set; }
    }
}
