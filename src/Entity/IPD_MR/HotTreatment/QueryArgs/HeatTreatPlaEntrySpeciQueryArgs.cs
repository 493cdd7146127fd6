using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotTreatment.QueryArgs
{
    /// <summary>查询参数：热处理炉板件入炉规格表</summary>
    public class HeatTreatPlaEntrySpeciQueryArgs
    {
        /// <summary>开始时间</summary>
        public DateTime START_TIME { get; set; }
        /// <summary>结束时间</summary>
        public DateTime END_TIME { get; set; }
        /// <summary>炉座号</summary>
        public string FUR_NUM { get; set; }
        /// <summary>类别</summary>
        public string CATEGORY { get; set; }
        /// <summary>功能</summary>
        public string FUNCTION { get; set; }
        /// <summary>厚度最小值（mm）</summary>
        public string THK_MIN { get; set; }
        /// <summary>厚度最大值（mm）</summary>
        public string THK_MAX { get; set; }
        /// <summary>宽度最小值(mm)</summary>
        public string WIDTH_MIN { get; set; }
        /// <summary>宽度最大值(mm)</summary>
        public string WIDTH_MAX { get; set; }
        /// <summary>长度最小值(mm)</summary>
        public string LENGTH_MIN { get; set; }
        /// <summary>长度最大值(mm)</summary>
        public string LENGTH_MAX { get; set; }
        /// <summary>炉长（m）开始</summary>
        public string START_FUR_LEN { get; set; }
        /// <summary>炉长（m）结束</summary>
        public string END_FUR_LEN { get; set; }
        /// <summary>最大单重(t)开始</summary>
        public string START_SINGLE_WEI_MAX { get; set; }
        /// <summary>最大单重(t)结束</summary>
        public string END_SINGLE_WEI_MAX { get; set; }
        /// <summary>温度最小值</summary>
        public string TEMP_REGION_MIN { get; set; }
        /// <summary>温度最大值</summary>
        public string TEMP_REGION_MAX { get; set; }
    }
}
