/*
 * Records a confirm-or-reject decision on a plate substitution in the SUPERSEDE_CONFIRAM table,
 * together with the plate size, the surplus left and the target order. Columns are mapped only
 * through Persistent attributes, and Json.NET's OptOut mode serializes every public property.
 */
namespace dorrodor.IPD.Entity.IPD_PS
{
    using Newtonsoft.Json;
    using SOA.Persistent;
    using System;
    using System.ComponentModel;
    [Serializable]
    [Table("SUPERSEDE_CONFIRAM")]
    [JsonObject(MemberSerialization.OptOut)]
    public class SUPERSEDE_CONFIRAM
    {
        /// <summary>
        /// No property is marked as a key, and there is no ID like the one in SUPERSEDE. PLATE_NO
        /// and the order fields are what tie this row to a substitution.
        /// </summary>
        [Persistent("PLATE_NO"), DisplayName("钢板号")]
        public String PLATE_NO { get; set; }

        [Persistent("PROC_CD"), DisplayName("进程代码")]
        public String PROC_CD { get; set; }

        [Persistent("THK"), DisplayName("厚度")]
        public String THK { get; set; }

        [Persistent("WID"), DisplayName("宽度")]
        public String WID { get; set; }

        [Persistent("LEN"), DisplayName("长度")]
        public String LEN { get; set; }

        /// <summary>
        /// Unlike SUPERSEDE, this class also keeps a surplus thickness and a surplus percentage,
        /// both as text.
        /// </summary>
        [Persistent("SURPLUS_THK"), DisplayName("剩余厚度")]
        public String SURPLUS_THK { get; set; }

        [Persistent("SURPLUS_WID"), DisplayName("剩余宽度")]
        public String SURPLUS_WID { get; set; }

        [Persistent("SURPLUS_LEN"), DisplayName("剩余长度")]
        public String SURPLUS_LEN { get; set; }

        [Persistent("SURPLUS_PER"), DisplayName("剩余百分比")]
        public String SURPLUS_PER { get; set; }

        [Persistent("ORD_NO"), DisplayName("订单号")]
        public String ORD_NO { get; set; }

        [Persistent("ORD_ITEM"), DisplayName("订单序列号")]
        public String ORD_ITEM { get; set; }

        [Persistent("INS_DATE"), DisplayName("录入日期")]
        public String INS_DATE { get; set; }

        [Persistent("INS_TIME"), DisplayName("录入时刻")]
        public String INS_TIME { get; set; }

        [Persistent("INS_EMP"), DisplayName("录入人员")]
        public String INS_EMP { get; set; }

        /// <summary>
        /// The label limits STATE to Y for confirmed and N for rejected. It can also be null,
        /// because nothing here initializes it.
        /// </summary>
        [Persistent("STATE"), DisplayName("替代记录状态(Y 确认替代 / N 拒绝替代)")]
        public String STATE { get; set; }
    }
}
