/*
 * Maps rows of the TB_SLAB_CONFIG_C2 table with exactly the same columns, types and key attributes
 * as TB_SLAB_CONFIG_C1. Only the table name bound by SOA.Persistent.Table differs, so a change to
 * one class's columns should be checked against the other. Each row holds a cycle, order and plate
 * date offsets, normal and special substitution rates, minimum remaining width and length, a
 * remark, and the key pair ID and SPLITTING_LEN.
 */
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_SS
{
    /// <summary>
    /// 余材自动替代配置表
    /// </summary>
    [Serializable]
    [SOA.Persistent.Table("TB_SLAB_CONFIG_C2")]
    [Newtonsoft.Json.JsonObject]
    public class TB_SLAB_CONFIG_C2
    {
        /// <summary>
        /// 周期
        /// </summary>
        [SOA.Persistent.Persistent("LOOP_CYC")]
        [DisplayName("周期")]
        public string LOOP_CYC
        {
            get;
            set;
        }
        /// <summary>
        /// 订单日期偏移量
        /// </summary>
        [SOA.Persistent.Persistent("ORD_DAYS_DIFF")]
        [DisplayName("订单日期偏移量")]
        public string ORD_DAYS_DIFF
        {
            get;
            set;
        }
        /// <summary>
        /// 钢板日期偏移量
        /// </summary>
        [SOA.Persistent.Persistent("PLATE_DAYS_DIFF")]
        [DisplayName("钢板日期偏移量")]
        public string PLATE_DAYS_DIFF
        {
            get;
            set;
        }
        /// <summary>
        /// 替代率
        /// </summary>
        [SOA.Persistent.Persistent("SUB_RATE")]
        [DisplayName("替代率")]
        public string SUB_RATE
        {
            // SUB_RATE and SUB_RATE_SPEC are both rates stored as strings, so parse them before
            // any arithmetic or comparison.
            get;
            set;
        }
        /// <summary>
        /// 剩余最小宽
        /// </summary>
        [SOA.Persistent.Persistent("EFF_WID")]
        [DisplayName("剩余最小宽")]
        public string EFF_WID
        {
            get;
            set;
        }
        /// <summary>
        /// 剩余最小长
        /// </summary>
        [SOA.Persistent.Persistent("EFF_LEN")]
        [DisplayName("剩余最小长")]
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
        [SOA.Persistent.Persistent("ID", IsKey = true)]
        [DisplayName("主键")]
        public string ID
        {
            // ID and SPLITTING_LEN are both flagged IsKey = true, so the mapping treats the pair,
            // not ID alone, as what identifies a row.
            get;
            set;
        }
        /// <summary>
        /// 分板长度
        /// </summary>
        [SOA.Persistent.Persistent("SPLITTING_LEN", IsKey = true)]
        [DisplayName("分板长度")]
        public string SPLITTING_LEN
        {
            get;
            set;
        }

        /// <summary>
        /// 特殊替代率
        /// </summary>
        [SOA.Persistent.Persistent("SUB_RATE_SPEC")]
        [DisplayName("特殊替代率")]
        public string SUB_RATE_SPEC
        {
            get;
            set;
        }
    }
}
