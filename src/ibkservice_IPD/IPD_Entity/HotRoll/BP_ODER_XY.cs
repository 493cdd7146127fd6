/*
 * Maps one row of BP_ODER_XY, keyed by order number and order category, plus the two ORD_XY
 * columns, all as strings.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{
    /// <summary>
    /// PDI板坯订单系数
    /// BP_ODER_XY
    /// </summary>
    [Serializable]
    [Table("BP_ODER_XY")]
    [JsonObject]
    public class BP_ODER_XY
    {
        /// <summary>
        /// 订单号
        /// </summary>
        [Persistent("ORDER_NO")]
        [DisplayName("订单号")]
        public string ORDER_NO { get; set; }

        /// <summary>
        /// 订单类别
        /// </summary>
        [Persistent("ORDER_ITEM")]
        [DisplayName("订单类别")]
        public string ORDER_ITEM { get; set; }

        /// <summary>
        /// Maps to column ORD_XY5. It has no summary.
        /// </summary>
        [Persistent("ORD_XY5")]
        [DisplayName("")]
        public string ORD_XY5 { get; set; }

        /// <summary>
        /// Maps to column ORD_XY6, in the same way as ORD_XY5.
        /// </summary>
        [Persistent("ORD_XY6")]
        [DisplayName("")]
        public string ORD_XY6 { get; set; }
    }

}
