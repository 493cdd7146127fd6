/*
 * Represents one row of the REMA_LOC_WG table, which carries a plate's order item, warehouse and
 * storage location along with a DATA payload and a QUEUEID. The SOA.Persistent attributes map it
 * to its columns, and Newtonsoft.Json can serialize it.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// All nine properties are strings that default to null, including SUB_FULL and INS_DATE, so
    /// callers must agree on their text formats themselves. The leading FORMID in DATA and the
    /// shared QUEUEID for ordered records are conventions only. This class neither slices DATA nor
    /// checks QUEUEID, so whatever builds the row must keep both.
    /// </summary>
    [Serializable]
    [Table("REMA_LOC_WG")]
    [JsonObject(MemberSerialization.OptOut)]
    public class REMA_LOC_WG
    {
        /// <summary>
        /// 钢板号
        /// </summary>
        [Persistent("PLATE_NO")]
        [DisplayName("钢板号")]
        public string PLATE_NO { set; get; }

        /// <summary>
        /// 订单号
        /// </summary>
        [Persistent("ORD_NO")]
        [DisplayName("订单号")]
        public string ORD_NO { set; get; }

        /// <summary>
        /// 订单序列号
        /// </summary>
        [Persistent("ORD_ITEM")]
        [DisplayName("订单序列号")]
        public string ORD_ITEM { set; get; }

        /// <summary>
        /// 仓库库别
        /// </summary>
        [Persistent("GP_CUR_INV")]
        [DisplayName("仓库库别")]
        public string GP_CUR_INV { set; get; }

        /// <summary>
        /// 货位
        /// </summary>
        [Persistent("LOC")]
        [DisplayName("货位")]
        public string LOC { set; get; }

        /// <summary>
        /// 是否全部替代
        /// </summary>
        [Persistent("SUB_FULL")]
        [DisplayName("是否全部替代")]
        public string SUB_FULL { set; get; }

        /// <summary>
        /// 录入日期
        /// </summary>
        [Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        public string INS_DATE { set; get; }

        /// <summary>
        /// 前10位记录FORMID(例如：BKD001/BKD002)
        /// </summary>
        [Persistent("DATA")]
        [DisplayName("前10位记录FORMID(例如：BKD001/BKD002)")]
        public string DATA { set; get; }

        /// <summary>
        /// 主键，BKDYC0001 ，有时序先后顺序的必须用同一个QUEUEID
        /// </summary>
        [Persistent("QUEUEID")]
        [DisplayName("主键，BKDYC0001 ，有时序先后顺序的必须用同一个QUEUEID")]
        public string QUEUEID { set; get; }
    }
}
