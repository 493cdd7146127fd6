using System;

namespace dorrodor.IPD.Entity
{
    /// <summary>
    /// 入炉温度实传数据范围维护的查询实体类
    /// </summary>
    public class EpChargeS2QueryArgs
    {
        /// <summary>
        /// 装炉时刻
        /// </summary>
        public DateTime START_TIME { get; set; }

        /// <summary>
        /// 装炉时刻
        /// </summary>
        public DateTime END_TIME { get; set; }

        /// <summary>
        /// 工厂
        /// </summary>
        public string PLT { get; set; }

        /// <summary>
        /// 机组
        /// </summary>
        public string PRC_LINE { get; set; }

        /// <summary>
        /// 炉组
        /// </summary>
        public string MLT_TOT_PROC_CD { get; set; }

        /// <summary>
        /// 下限
        /// </summary>
        public string MINI { get; set; }

        /// <summary>
        /// 上限
        /// </summary>
        public string MAXI { get; set; }

        /// <summary>
        /// 回归率上限
        /// </summary>
        public string END_RETURN_RATIO { get; set; }

        /// <summary>
        /// 回归率下限
        /// </summary>
        public string START_RETURN_RATIO { get; set; }
    }
}
