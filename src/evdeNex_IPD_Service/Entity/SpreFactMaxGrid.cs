/*
 * Holds one row of SPRE_FACT_MAX_GRID, the maximum allowed spread table. For a plant and a
 * rolled-thickness range from THK_MIN to THK_MAX, it gives SPRE_FACT_MAX, the largest permitted
 * spread factor. Values are nullable strings under same-named columns, so a thickness lookup must
 * parse both bounds and the factor before comparing.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;
using System.Data.Linq;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{
    /// <summary>
    /// SPRE_FACT_MAX_GRID
    /// 允许最大宽展设置表
    /// </summary>
    [Serializable]
    [Table("SPRE_FACT_MAX_GRID")]
    [JsonObject]
    public class SPRE_FACT_MAX_GRID
    {
        [Persistent("PK")]
        [DisplayName("主键")]
        public string PK { get; set; }

        [Persistent("PLT")]
        [DisplayName("工厂代码")]
        public string PLT { get; set; }

        /// <summary>
        /// This class does not fix whether a thickness equal to a bound belongs to the range.
        /// </summary>
        [Persistent("THK_MIN")]
        [DisplayName("轧制最小厚度")]
        public string THK_MIN { get; set; }

        [Persistent("THK_MAX")]
        [DisplayName("轧制最大厚度")]
        public string THK_MAX { get; set; }

        [Persistent("SPRE_FACT_MAX")]
        [DisplayName("允许最大宽展系数")]
        public string SPRE_FACT_MAX { get; set; }

        [Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        public string INS_DATE { get; set; }

        [Persistent("INS_TIME")]
        [DisplayName("录入时刻")]
        public string INS_TIME { get; set; }

        [Persistent("INS_EMP")]
        [DisplayName("录入人员")]
        public string INS_EMP { get; set; }

        [Persistent("UPD_DATE")]
        [DisplayName("修改日期")]
        public string UPD_DATE { get; set; }

        [Persistent("UPD_TIME")]
        [DisplayName("修改时刻")]
        public string UPD_TIME { get; set; }

        [Persistent("UPD_EMP")]
        [DisplayName("修改人员")]
        public string UPD_EMP { get; set; }

    }
}
