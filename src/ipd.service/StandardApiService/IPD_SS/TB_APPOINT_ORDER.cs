/*
 * Links an order item, identified by the ORD_NO and ORD_ITEM pair, to a slab by SLAB_NO, with an
 * agreement flag and a storage date, all as strings. The same order pair and slab number appear in
 * the order information and substitute records.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;
using Newtonsoft.Json;
namespace dorrodor.IPD.Service.IPD_SS
{
	[Serializable]
    [Table("TB_APPOINT_ORDER")]
    [JsonObject]
    /// <summary>
    /// 指定订单所需语板坯
    /// </summary>
    public class TB_APPOINT_ORDER
	{
        [Persistent("ORD_NO")]
        [DisplayName("订单号")]
        public string ORD_NO { get; set; }
        [Persistent("ORD_ITEM")]
        [DisplayName("订单序列号")]
        public string ORD_ITEM { get; set; }
        [Persistent("SLAB_NO")]
        [DisplayName("板坯号")]
        public string SLAB_NO { get; set; }
        [Persistent("XY_FLG")]
        [DisplayName("协议区分")]
        public string XY_FLG { get; set; }
        [Persistent("INS_DATE")]
        [DisplayName("存储日期")]
        public string INS_DATE { get; set; }
       
    }
}
