/*
 * Maps rows of the TB_SLAB_CONFIG_C3 table, a further set of substitution settings whose display
 * labels state units: the cycle in minutes and the order offset in days. Compared with C1 and C2,
 * it drops the plate date offset, the split length and the special rate. It adds a tolerance
 * window for remaining length, two allowed remaining lengths, two more minimum rates, a maximum
 * width spread ratio and a maximum length for full longitudinal rolling. ID has no IsKey flag
 * here, so unlike C1 and C2, no key is declared.
 */
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_SS
{
    /// <summary>
    /// 余材自动替代配置表C3
    /// </summary>
    [Serializable]
    [SOA.Persistent.Table("TB_SLAB_CONFIG_C3")]
    [Newtonsoft.Json.JsonObject]
    public class TB_SLAB_CONFIG_C3
    {
        /// <summary>
        /// 周期
        /// </summary>
        [SOA.Persistent.Persistent("LOOP_CYC")]
        [DisplayName("余材自动替代周期（分钟）")]
        public string LOOP_CYC
        {
            // The label gives minutes, but the cycle is a string, so a scheduler reading it has to
            // parse it to a number.
            get;
            set;
        }
        /// <summary>
        /// 轧制计划日期与订单截止交货期最小偏移量
        /// </summary>
        [SOA.Persistent.Persistent("ORD_DAYS_DIFF")]
        [DisplayName("订单截止交货期最小偏移量（天）")]
        public string ORD_DAYS_DIFF
        {
            get;
            set;
        }

        /// <summary>
        /// 最小替代率
        /// </summary>
        [SOA.Persistent.Persistent("SUB_RATE")]
        [DisplayName("最小替代率")]
        public string SUB_RATE
        {
            get;
            set;
        }
        /// <summary>
        /// 入炉最小宽度
        /// </summary>
        [SOA.Persistent.Persistent("EFF_WID")]
        [DisplayName("入炉最小宽度")]
        public string EFF_WID
        {
            get;
            set;
        }
        /// <summary>
        /// 入炉最小长度
        /// </summary>
        [SOA.Persistent.Persistent("EFF_LEN")]
        [DisplayName("入炉最小长度")]
        public string EFF_LEN
        {
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        [SOA.Persistent.Persistent("SUB_REM")]
        [DisplayName("备注")]
        public string SUB_REM
        {
            get;
            set;
        }

        /// <summary>
        /// 主键
        /// </summary>
        [SOA.Persistent.Persistent("ID")]
        [DisplayName("主键")]
        public string ID
        {
            get;
            set;
        }
        /// <summary>
        /// 剩余长度公差最小值
        /// </summary>
        [SOA.Persistent.Persistent("EFF_LEN_MIN")]
        [DisplayName("剩余长度公差最小值")]
        public string EFF_LEN_MIN
        {
            // EFF_LEN_MIN and EFF_LEN_MAX bound a tolerance on remaining length. Both are strings,
            // and nothing here checks that the minimum is not above the maximum.
            get;
            set;
        }

        /// <summary>
        /// 剩余长度公差最大值
        /// </summary>
        [SOA.Persistent.Persistent("EFF_LEN_MAX")]
        [DisplayName("剩余长度公差最大值")]
        public string EFF_LEN_MAX
        {
            get;
            set;
        }
        /// <summary>
        /// 可剩余长度1
        /// </summary>
        [SOA.Persistent.Persistent("EFF_LEN_1")]
        [DisplayName("可剩余长度1")]
        public string EFF_LEN_1
        {
            // The two allowed remaining lengths are separate columns rather than a list, so adding
            // a third needs a new property and a new column.
            get;
            set;
        }
        /// <summary>
        /// 可剩余长度2
        /// </summary>
        [SOA.Persistent.Persistent("EFF_LEN_2")]
        [DisplayName("可剩余长度2")]
        public string EFF_LEN_2
        {
            get;
            set;
        }
        /// <summary>
        /// 最小替代率1
        /// </summary>
        [SOA.Persistent.Persistent("SUB_RATE1")]
        [DisplayName("最小替代率1")]
        public string SUB_RATE1
        {
            get;
            set;
        }
        /// <summary>
        /// 最小替代率2
        /// </summary>
        [SOA.Persistent.Persistent("SUB_RATE2")]
        [DisplayName("最小替代率2")]
        public string SUB_RATE2
        {
            get;
            set;
        }
        /// <summary>
        /// 10mm以上最大宽展比
        /// </summary>
        [SOA.Persistent.Persistent("MAX_RATIO")]
        [DisplayName("10mm以上最大宽展比")]
        public string MAX_RATIO
        {
            // The label limits MAX_RATIO to thicknesses above 10 mm, but that condition lives in
            // the reading code, not in this class.
            get;
            set;
        }
        /// <summary>
        /// 全纵轧最大长度
        /// </summary>
        [SOA.Persistent.Persistent("DIR_MAX_LEN")]
        [DisplayName("全纵轧最大长度")]
        public string DIR_MAX_LEN
        {
            get;
            set;
        }
    }
}
