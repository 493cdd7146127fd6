/*
 * One row of the TB_SLAB_SPE table: a slab number at a plant with a status flag and a remark,
 * keyed by a string PK, plus insert and update date, time and employee, all held as strings.
 */
using SOA.Persistent;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace dorrodor.IPD.Entity.IPD_PS {
	[Serializable]
	[Table("TB_SLAB_SPE")]
	[JsonObject]
	public class TB_SLAB_SPE
	{
		
		/// <summary>
		/// The key is a string, unlike TB_UST_FL, whose ID is an int.
		/// </summary>
		[Persistent("PK")]
		[DisplayName("主键")]
		public string PK { get; set; }
		
		[Persistent("SLAB_NO")]
		[DisplayName("板坯号")]
		public string SLAB_NO { get; set; }
		
		[Persistent("PLT")]
		[DisplayName("工厂")]
		public string PLT { get; set; }
		
		/// <summary>
		/// The status flag's values are not constrained here, so any string can be stored.
		/// </summary>
		[Persistent("SLAB_FLG")]
		[DisplayName("订单状态")]
		public string SLAB_FLG { get; set; }
		
		[Persistent("SLAB_CON")]
		[DisplayName("备注")]
		public string SLAB_CON { get; set; }
		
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
