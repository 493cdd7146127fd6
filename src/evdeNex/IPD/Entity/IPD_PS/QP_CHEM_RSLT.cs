/*
 * One row of the QP_CHEM_RSLT table: a heat's rounded result for one chemical component, with a
 * formula code, a pass flag, a source code, a card flag and insert and update stamps, all held as
 * strings.
 */
using SOA.Persistent;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace dorrodor.IPD.Entity.IPD_PS {
	[Serializable]
	[Table("QP_CHEM_RSLT")]
	[JsonObject]
	public class QP_CHEM_RSLT
	{
		
		[Persistent("HEAT_NO")]
		[DisplayName("炉号")]
		public string HEAT_NO { get; set; }
		
		[Persistent("CHEM_COMP_CD")]
		[DisplayName("成分代码")]
		public string CHEM_COMP_CD { get; set; }
		
		[Persistent("FOMULA_CD")]
		[DisplayName("计算公式")]
		public string FOMULA_CD { get; set; }
		
		[Persistent("CHEM_RSLT")]
		[DisplayName("修约值")]
		public string CHEM_RSLT { get; set; }
		
		/// <summary>
		/// Y means within limits and N means not, per the label.
		/// </summary>
		[Persistent("CHEM_DEC")]
		[DisplayName("成分是否合格（Y/N）")]
		public string CHEM_DEC { get; set; }
		
		/// <summary>
		/// The label gives the row's source: P from level two, B from the operations screen, Q from
		/// the quick-analysis room.
		/// </summary>
		[Persistent("OCCR_CD")]
		[DisplayName("P: 来自二级，B:来自作业管理界面录入,Q:快分室录入")]
		public string OCCR_CD { get; set; }
		
		[Persistent("INS_DATE")]
		[DisplayName("录入日期")]
		public string INS_DATE { get; set; }
		
		[Persistent("INS_TIME")]
		[DisplayName("录入时间")]
		public string INS_TIME { get; set; }
		
		[Persistent("INS_EMP")]
		[DisplayName("录入人")]
		public string INS_EMP { get; set; }
		
		[Persistent("UPD_DATE")]
		[DisplayName("修改日期")]
		public string UPD_DATE { get; set; }
		
		[Persistent("UPD_TIME")]
		[DisplayName("修改时间")]
		public string UPD_TIME { get; set; }
		
		[Persistent("UPD_EMP")]
		[DisplayName("修改人")]
		public string UPD_EMP { get; set; }
		
		/// <summary>
		/// Y once a balance card exists for this result, N before.
		/// </summary>
		[Persistent("CARD_STS")]
		[DisplayName("是否已经生成平衡卡(Y/N)")]
		public string CARD_STS { get; set; }
		
	}
}
