using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotTreatment.QueryArgs
{
    /// <summary>查询参数：当前工序交货期警戒表</summary>
    public class FrontProcDeliPeriWarningQueryArgs
    {
        /// <summary>开始时间</summary>
        public DateTime START_TIME { get; set; }
        /// <summary>结束时间</summary>
        public DateTime END_TIME { get; set; }
        /// <summary>当前工序</summary>
        public string CURR_PROCESS { get; set; }
        /// <summary>钢种</summary>
        public string STEEL_GRADE { get; set; }
        /// <summary>交货期警戒量开始</summary>
        public string START_DELI_PERI_WARNING { get; set; }
        /// <summary>交货期警戒量结束</summary>
        public string END_DELI_PERI_WARNING { get; set; }
    }
}
