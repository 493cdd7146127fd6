/*
 * One row of the TB_UST_FL table: a flaw-detection kind, standard and level with a remark, keyed
 * by an integer ID, plus insert and update stamps.
 */
using SOA.Persistent;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace dorrodor.IPD.Entity.IPD_PS {
	[Serializable]
	[Table("TB_UST_FL")]
	[JsonObject]
	public class TB_UST_FL
	{
		
		[Persistent("FL_KND")]
		[DisplayName("探伤种类")]
		public string FL_KND { get; set; }
		
		[Persistent("FL_CD")]
		[DisplayName("探伤标准")]
		public string FL_CD { get; set; }
		
		/// <summary>
		/// The level is text, so levels compare as strings unless they are parsed first.
		/// </summary>
		[Persistent("FL_LEV")]
		[DisplayName("探伤等级")]
		public string FL_LEV { get; set; }
		
		[Persistent("FL_CON")]
		[DisplayName("备注")]
		public string FL_CON { get; set; }
		
		/// <summary>
		/// ID is an int, so it is 0 on a new instance until set, while the string columns start as
		/// null.
		/// </summary>
		[Persistent("ID")]
		[DisplayName("主键")]
		public int ID { get; set; }
		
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
