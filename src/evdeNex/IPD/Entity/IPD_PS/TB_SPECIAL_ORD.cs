/*
 * One row of the TB_SPECIAL_ORD table: an order number and item with a status flag, a remark, two
 * substitution flags and insert and update stamps, all held as strings.
 */
using SOA.Persistent;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace dorrodor.IPD.Entity.IPD_PS {
	[Serializable]
	[Table("TB_SPECIAL_ORD")]
	[JsonObject]
	public class TB_SPECIAL_ORD
	{
		
		/// <summary>
		/// The order number and item together name an order line, the same pair of columns as in
		/// QP_QLTY_CHEM.
		/// </summary>
		[Persistent("ORD_NO")]
		[DisplayName("订单号")]
		public string ORD_NO { get; set; }
		
		[Persistent("ORD_ITEM")]
		[DisplayName("订单探项次号")]
		public string ORD_ITEM { get; set; }
		
		[Persistent("ORD_FLG")]
		[DisplayName("订单状态")]
		public string ORD_FLG { get; set; }
		
		[Persistent("ORD_CON")]
		[DisplayName("备注")]
		public string ORD_CON { get; set; }
		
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
		
		/// <summary>
		/// IS_FULL and IS_PART are separate columns marking full and partial substitution, and this
		/// type does not stop both from being set.
		/// </summary>
		[Persistent("IS_FULL")]
		[DisplayName("是否完全替代")]
		public string IS_FULL { get; set; }
		
		[Persistent("IS_PART")]
		[DisplayName("是否部分替代")]
		public string IS_PART { get; set; }
		
	}
}
