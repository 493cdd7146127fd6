/*
 * Carries one row of LONG_TRANS_ROLLING_LIMIT, the long-side rolling limit settings, under the
 * string key PK. Each row pairs a plant, a slab thickness and a slab width range with
 * THK_MAX_ALLOW, the largest thickness allowed to roll. All values are nullable strings named
 * after their columns, and JSON output uses the property names rather than the DisplayName labels.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;
using System.Data.Linq;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{
    /// <summary>
    /// LONG_TRANS_ROLLING_LIMIT
    /// 长边轧制限制设定
    /// </summary>
    [Serializable]
    [Table("LONG_TRANS_ROLLING_LIMIT")]
    [JsonObject]
    public class LONG_TRANS_ROLLING_LIMIT
    {
        [Persistent("PK")]
        [DisplayName("主键")]
        public string PK { get; set; }

        [Persistent("PLT")]
        [DisplayName("工厂代码")]
        public string PLT { get; set; }

        [Persistent("SLAB_THICK")]
        [DisplayName("板坯厚度")]
        public string SLAB_THICK { get; set; }

        /// <summary>
        /// SLAB_WIDTH_MIN and SLAB_WIDTH_MAX are strings, so a range test must parse them; compared
        /// as text, a width of "980" sorts after "1200".
        /// </summary>
        [Persistent("SLAB_WIDTH_MIN")]
        [DisplayName("板坯最小宽度")]
        public string SLAB_WIDTH_MIN { get; set; }

        [Persistent("SLAB_WIDTH_MAX")]
        [DisplayName("板坯最大宽度")]
        public string SLAB_WIDTH_MAX { get; set; }

        [Persistent("THK_MAX_ALLOW")]
        [DisplayName("允许轧制最大厚度")]
        public string THK_MAX_ALLOW { get; set; }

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
