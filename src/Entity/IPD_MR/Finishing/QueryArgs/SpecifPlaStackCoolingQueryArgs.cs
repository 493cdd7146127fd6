using System;

namespace dorrodor.IPD.Entity.IPD_MR.Finishing.QueryArgs
{
    /// <summary>查询参数：专家钢板堆冷规格表</summary>
    public class SpecifPlaStackCoolingQueryArgs
    {
        /// <summary>开始时间</summary>
        public DateTime START_TIME { get; set; }
        /// <summary>结束时间</summary>
        public DateTime END_TIME { get; set; }
        /// <summary>工厂代码</summary>
        public string PLT { get; set; }
        /// <summary>钢板厚度最小值</summary>
        public string PLATE_THK_MIN { get; set; }
        /// <summary>钢板厚度最大值</summary>
        public string PLATE_THK_MAX { get; set; }
        /// <summary>堆冷时长开始</summary>
        public string START_COILING_TIME { get; set; }
        /// <summary>堆冷时长结束</summary>
        public string END_COILING_TIME { get; set; }
    }
}
