/*
 * Records a slab named as a substitute for a designated order item, with a remark and separate
 * insert and update audit fields, all as strings.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;
using Newtonsoft.Json;
namespace dorrodor.IPD.Service.IPD_SS
{
	[Serializable]
    [Table("TB_SLAB_APPOINTSUBSTITUTE")]
    [JsonObject]
    /// <summary>
    /// 指定订单所需板坯指定代替板坯情报表
    /// </summary>
    public class TB_SLAB_APPOINTSUBSTITUTE
	{
        /// <summary>
        /// SLAB_NO, ORD_NO and ORD_ITEM use the same column names as the designated order record,
        /// which links an order item to its required slab.
        /// </summary>
        [Persistent("SLAB_NO")]
        [DisplayName("板坯号")]
        public string SLAB_NO { get; set; }
        [Persistent("ORD_NO")]
        [DisplayName("订单号")]
        public string ORD_NO { get; set; }
        [Persistent("ORD_ITEM")]
        [DisplayName("订单探项次号")]
        public string ORD_ITEM { get; set; }
        [Persistent("REMARKS")]
        [DisplayName("备注")]
        public string REMARKS { get; set; }
        /// <summary>
        /// Insert and update audit are each split into date, time and employee strings. The INS and
        /// UPD groups are separate, so one row can hold both its entry and its latest change.
        /// </summary>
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
        [DisplayName("更新日期")]
        public string UPD_DATE { get; set; }
        [Persistent("UPD_TIME")]
        [DisplayName("更新时刻")]
        public string UPD_TIME { get; set; }
        [Persistent("UPD_EMP")]
        [DisplayName("更新人员")]
        public string UPD_EMP { get; set; }
       
    }
}
