/*
 * Holds one row of QP_PROD_RATIO, the product compression-ratio table. Each row is keyed by line,
 * standard number and delivery status, and bounded by impact-temperature, order-thickness and
 * slab-thickness ranges. It gives the effective ratio RATE and a flag IF_ROLL for whether
 * double-width rolling is allowed. All values, the flag included, are nullable strings under
 * same-named columns.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;
using System.Data.Linq;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{
    /// <summary>
    /// QP_PROD_RATIO
    /// 产品压缩比
    /// </summary>
    [Serializable]
    [Table("QP_PROD_RATIO")]
    [JsonObject]
    public class QP_PROD_RATIO
    {
        [Persistent("PLT")]
        [DisplayName("产线")]
        public string PLT { get; set; }

        [Persistent("STDSPEC")]
        [DisplayName("标准编号")]
        public string STDSPEC { get; set; }

        [Persistent("DELIVERY_STATUS")]
        [DisplayName("交货状态")]
        public string DELIVERY_STATUS { get; set; }

        /// <summary>
        /// If impact temperatures are stored with a minus sign, text comparison inverts them: "-20"
        /// sorts before "-40" even though it is the warmer value.
        /// </summary>
        [Persistent("IMPACT_TMP_MIN")]
        [DisplayName("冲击温度下限")]
        public string IMPACT_TMP_MIN { get; set; }

        [Persistent("IMPACT_TMP_MAX")]
        [DisplayName("冲击温度上线")]
        public string IMPACT_TMP_MAX { get; set; }

        [Persistent("ORD_THK_MIN")]
        [DisplayName("订单厚度下限")]
        public string ORD_THK_MIN { get; set; }

        [Persistent("ORD_THK_MAX")]
        [DisplayName("订单厚度上限")]
        public string ORD_THK_MAX { get; set; }

        [Persistent("THK_MIN")]
        [DisplayName("坯料厚度下限")]
        public string THK_MIN { get; set; }

        [Persistent("THK_MAX")]
        [DisplayName("坯料厚度上限")]
        public string THK_MAX { get; set; }

        /// <summary>
        /// IF_ROLL is a string flag whose allowed values this class does not fix, so a reader must
        /// match the exact stored text.
        /// </summary>
        [Persistent("IF_ROLL")]
        [DisplayName("是否允许倍宽轧制")]
        public string IF_ROLL { get; set; }

        [Persistent("RATE")]
        [DisplayName("有效压缩比")]
        public string RATE { get; set; }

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
