using System;

namespace dorrodor.IPD.Entity.IPD_MR.InspectionCycle.QueryArgs
{
    /// <summary>查询参数：试验设备警戒时间</summary>
    public class TestEquWarnTimeQueryArgs
    {
        /// <summary>开始时间</summary>
        public DateTime START_TIME { get; set; }
        /// <summary>结束时间</summary>
        public DateTime END_TIME { get; set; }
        /// <summary>钢种</summary>
        public string STEEL_GRADE { get; set; }
        /// <summary>冲击时长开始</summary>
        public string START_IMPACT_TIME { get; set; }
        /// <summary>冲击时长结束</summary>
        public string END_IMPACT_TIME { get; set; }
        /// <summary>检验出库单时长开始</summary>
        public string START_OUTTURN_SHEET_TIME { get; set; }
        /// <summary>检验出库单时长结束</summary>
        public string END_OUTTURN_SHEET_TIME { get; set; }
        /// <summary>抗拉伸时长开始</summary>
        public string START_STRETCH_TIME { get; set; }
        /// <summary>抗拉伸时长结束</summary>
        public string END_STRETCH_TIME { get; set; }
        /// <summary>出入库警戒时长开始</summary>
        public string START_WARN_TIME { get; set; }
        /// <summary>出入库警戒时长结束</summary>
        public string END_WARN_TIME { get; set; }
    }
}
