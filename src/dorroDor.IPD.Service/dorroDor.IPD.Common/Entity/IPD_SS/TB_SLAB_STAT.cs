/*
 * Maps rows of the TB_SLAB_STAT table, which records per slab number the result of an automatic
 * substitution. Each row holds a group count, a substitution date, the original order count,
 * counts of records with one, two or three mother plates, a remark and a result count. The counts
 * are decimal?, so a column with no value reads back as null rather than 0. The slab number, date
 * and remark are strings.
 */
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_SS
{
    /// <summary>
    /// 余材自动替代统计表
    /// </summary>
    [Serializable]
    [SOA.Persistent.Table("TB_SLAB_STAT")]
    [Newtonsoft.Json.JsonObject]
    public class TB_SLAB_STAT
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
            // Because GRP_CNT is nullable, check it with HasValue or ?? before arithmetic; reading
            // .Value on null throws InvalidOperationException.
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
            get;
            set;
        }
        /// <summary>
        /// 一个母板记录
        /// </summary>
        [SOA.Persistent.Persistent("F_CNT")]
        [DisplayName("一个母板记录")]
        public decimal? F_CNT
        {
            // F_CNT, S_CNT and T_CNT split the records by one, two and three mother plates.
            get;
            set;
        }
        /// <summary>
        /// 两个母板记录
        /// </summary>
        [SOA.Persistent.Persistent("S_CNT")]
        [DisplayName("两个母板记录")]
        public decimal? S_CNT
        {
            get;
            set;
        }
        /// <summary>
        /// 三个母板记录
        /// </summary>
        [SOA.Persistent.Persistent("T_CNT")]
        [DisplayName("三个母板记录")]
        public decimal? T_CNT
        {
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
