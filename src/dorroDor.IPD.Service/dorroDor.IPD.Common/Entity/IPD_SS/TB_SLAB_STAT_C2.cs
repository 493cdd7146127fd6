/*
 * Maps rows of the TB_SLAB_STAT_C2 table, which has the same columns as TB_SLAB_STAT minus the
 * three mother-plate counts: slab number, group count, substitution date, original order count,
 * remark and result count. Counts are nullable decimals, so an empty column arrives as null, not
 * 0, and needs HasValue or ?? before use.
 */
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_SS
{
    /// <summary>
    /// 余材自动替代统计表C2
    /// </summary>
    [Serializable]
    [SOA.Persistent.Table("TB_SLAB_STAT_C2")]
    [Newtonsoft.Json.JsonObject]
    public class TB_SLAB_STAT_C2
    {
        /// <summary>
        /// 板坯号
        /// </summary>
        [SOA.Persistent.Persistent("SLAB_NO")]
        [DisplayName("板坯号")]
        public string SLAB_NO
        {
            get;
            set;
        }
        /// <summary>
        /// 分组数
        /// </summary>
        [SOA.Persistent.Persistent("GRP_CNT")]
        [DisplayName("分组数")]
        public decimal? GRP_CNT
        {
            get;
            set;
        }
        /// <summary>
        /// 替代日期
        /// </summary>
        [SOA.Persistent.Persistent("SUB_DATE")]
        [DisplayName("替代日期")]
        public string SUB_DATE
        {
            get;
            set;
        }
        /// <summary>
        /// 原订单数
        /// </summary>
        [SOA.Persistent.Persistent("ORI_ORD_CNT")]
        [DisplayName("原订单数")]
        public decimal? ORI_ORD_CNT
        {
            // ORI_ORD_CNT and RESULT_CNT are stored side by side, and this class enforces no
            // relation between them.
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        [SOA.Persistent.Persistent("REMARK")]
        [DisplayName("备注")]
        public string REMARK
        {
            get;
            set;
        }
        /// <summary>
        /// 结果数
        /// </summary>
        [SOA.Persistent.Persistent("RESULT_CNT")]
        [DisplayName("结果数")]
        public decimal? RESULT_CNT
        {
            get;
            set;
        }
    }
}
