/*
 * Maps rows of the TB_SLAB_STAT_C1 table, a per-slab statistics record like TB_SLAB_STAT. It lacks
 * the original order count and the mother-plate counts, and adds a nullable count for coil-rolling
 * groups. Counts are decimal? and read back as null when empty; slab number, date and remark are
 * strings.
 */
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_SS
{
    /// <summary>
    /// 余材自动替代单个记录数C1
    /// </summary>
    [Serializable]
    [SOA.Persistent.Table("TB_SLAB_STAT_C1")]
    [Newtonsoft.Json.JsonObject]
    public class TB_SLAB_STAT_C1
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
        /// 卷轧分组
        /// </summary>
        [SOA.Persistent.Persistent("GRP_CNT_JZ")]
        [DisplayName("卷轧分组")]
        public decimal? GRP_CNT_JZ
        {
            // GRP_CNT_JZ is a separate count from GRP_CNT. Neither is derived from the other here,
            // so whoever writes the row must set each one.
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
