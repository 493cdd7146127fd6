/*
 * One row of the QP_QLTY_TECH_REPLACE table. For a mill plant, it maps an original steel grade to
 * a target grade within slab and order thickness ranges, and gives the rolling limits to apply.
 * These cover heating, soaking, rolling, cooling and tapping temperatures, heating times, and
 * controlled-rolling T1 and T2 points. It also holds flags such as UST, hot leveller use and
 * delivery state. Every value, numeric or flag, is a string, so callers must parse values before
 * any arithmetic or comparison.
 */
using SOA.Persistent;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace dorrodor.IPD.Entity.IPD_PS {
	[Serializable]
	[Table("QP_QLTY_TECH_REPLACE")]
	[JsonObject]
	public class QP_QLTY_TECH_REPLACE
	{
		
		[Persistent("MILL_PLT")]
		[DisplayName("轧钢工厂")]
		public string MILL_PLT { get; set; }
		
		/// <summary>
		/// ORESTLGRD and TGT_STLGRD form the grade pair that each row maps from and to, within the
		/// thickness ranges below.
		/// </summary>
		[Persistent("ORESTLGRD")]
		[DisplayName("原始钢种")]
		public string ORESTLGRD { get; set; }
		
		[Persistent("TGT_STLGRD")]
		[DisplayName("目标钢种")]
		public string TGT_STLGRD { get; set; }
		
		[Persistent("SLAB_THK_MIN")]
		[DisplayName("柸料厚度最小")]
		public string SLAB_THK_MIN { get; set; }
		
		[Persistent("SLAB_THK_MAX")]
		[DisplayName("柸料厚度最大")]
		public string SLAB_THK_MAX { get; set; }
		
		[Persistent("ORD_THK_MIN")]
		[DisplayName("订单厚度最小值")]
		public string ORD_THK_MIN { get; set; }
		
		[Persistent("ORD_THK_MAX")]
		[DisplayName("订单厚度最大值")]
		public string ORD_THK_MAX { get; set; }
		
		/// <summary>
		/// Heating temperature has a target plus its own maximum and minimum, listed here with the
		/// maximum before the minimum.
		/// </summary>
		[Persistent("HEAT_TGT_TMP")]
		[DisplayName("加热温度目标值")]
		public string HEAT_TGT_TMP { get; set; }
		
		[Persistent("HEAT_TGT_TMP_MAX")]
		[DisplayName("加热温度最大值")]
		public string HEAT_TGT_TMP_MAX { get; set; }
		
		[Persistent("HEAT_TGT_TMP_MIN")]
		[DisplayName("加热温度最小值")]
		public string HEAT_TGT_TMP_MIN { get; set; }
		
		/// <summary>
		/// The soaking fields are labelled as a target with upper and lower deviations, not
		/// absolute limits, although the names end in MAX and MIN. Read as offsets, a target of
		/// 1200 with deviations of 20 gives a range of 1180 to 1220.
		/// </summary>
		[Persistent("AVGH_TGT_TMP")]
		[DisplayName("均热温度目标")]
		public string AVGH_TGT_TMP { get; set; }
		
		[Persistent("AVGH_TGT_TMP_MAX")]
		[DisplayName("均热温度上偏差")]
		public string AVGH_TGT_TMP_MAX { get; set; }
		
		[Persistent("AVGH_TGT_TMP_MIN")]
		[DisplayName("均热温度下偏差")]
		public string AVGH_TGT_TMP_MIN { get; set; }
		
		[Persistent("MILL_TMP_MIN")]
		[DisplayName("轧制温度最小值")]
		public string MILL_TMP_MIN { get; set; }
		
		[Persistent("MILL_TMP_MAX")]
		[DisplayName("轧制温度最大值")]
		public string MILL_TMP_MAX { get; set; }
		
		[Persistent("MILL_TMP_TGT")]
		[DisplayName("轧制温度目标值")]
		public string MILL_TMP_TGT { get; set; }
		
		/// <summary>
		/// This is the lower bound of soaking-stage time; its upper bound, AVG_HEAT_TIME_MAX, sits
		/// further down the class.
		/// </summary>
		[Persistent("AVG_HEAT_TIME_MIN")]
		[DisplayName("均热段时间下限")]
		public string AVG_HEAT_TIME_MIN { get; set; }
		
		[Persistent("COOL_TMP_MIN")]
		[DisplayName("冷却温度最小值")]
		public string COOL_TMP_MIN { get; set; }
		
		[Persistent("COOL_TMP_MAX")]
		[DisplayName("冷却温度最大值")]
		public string COOL_TMP_MAX { get; set; }
		
		[Persistent("COOL_TMP_TGT")]
		[DisplayName("冷却温度目标值")]
		public string COOL_TMP_TGT { get; set; }
		
		[Persistent("UST_FL")]
		[DisplayName("UST與否")]
		public string UST_FL { get; set; }
		
		[Persistent("HOT_LVL_USE")]
		[DisplayName("热矫直机使用与否")]
		public string HOT_LVL_USE { get; set; }
		
		[Persistent("COOL_TMP_RATE")]
		[DisplayName("冷却温度变化率")]
		public string COOL_TMP_RATE { get; set; }
		
		[Persistent("COOL_BED_TMP_TGT")]
		[DisplayName("冷床温度目标值")]
		public string COOL_BED_TMP_TGT { get; set; }
		
		[Persistent("CR_CD")]
		[DisplayName("控轧代码-???")]
		public string CR_CD { get; set; }
		
		[Persistent("HEAT_TIME_MAX")]
		[DisplayName("加热时间上限")]
		public string HEAT_TIME_MAX { get; set; }
		
		[Persistent("HEAT_TIME_MIN")]
		[DisplayName("加热时间下限")]
		public string HEAT_TIME_MIN { get; set; }
		
		[Persistent("COOL_WAY")]
		[DisplayName("冷却方法")]
		public string COOL_WAY { get; set; }
		
		[Persistent("HCR_KND_1")]
		[DisplayName("HCR区分1")]
		public string HCR_KND_1 { get; set; }
		
		/// <summary>
		/// T1 and T2 each pair a temperature with a reduction rate; T2 also has lower and upper
		/// temperature bounds further down, and T1 has none.
		/// </summary>
		[Persistent("CR_MILL_TMPT1")]
		[DisplayName("T1温度")]
		public string CR_MILL_TMPT1 { get; set; }
		
		[Persistent("CR_MILL_RATET1")]
		[DisplayName("T1压下率")]
		public string CR_MILL_RATET1 { get; set; }
		
		[Persistent("COOL_CTL_TYP")]
		[DisplayName("冷却温度管理分类")]
		public string COOL_CTL_TYP { get; set; }
		
		[Persistent("DEL_STATE")]
		[DisplayName("交货状态")]
		public string DEL_STATE { get; set; }
		
		[Persistent("CR_MILL_TMPT2")]
		[DisplayName("T2温度")]
		public string CR_MILL_TMPT2 { get; set; }
		
		[Persistent("CR_MILL_RATET2")]
		[DisplayName("T2压下率")]
		public string CR_MILL_RATET2 { get; set; }
		
		[Persistent("MILL_STD_EDT_NO")]
		[DisplayName("轧钢规范编辑号")]
		public string MILL_STD_EDT_NO { get; set; }
		
		/// <summary>
		/// Insert and update stamps keep the date, time and employee in separate strings, as in the
		/// other tables here.
		/// </summary>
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
		
		[Persistent("AVG_HEAT_TIME_MAX")]
		[DisplayName("均热段时间上限")]
		public string AVG_HEAT_TIME_MAX { get; set; }
		
		[Persistent("CR_MILL_TMPT2_MIN")]
		[DisplayName("T2温度下限")]
		public string CR_MILL_TMPT2_MIN { get; set; }
		
		[Persistent("CR_MILL_TMPT2_MAX")]
		[DisplayName("T2温度上限")]
		public string CR_MILL_TMPT2_MAX { get; set; }
		
		/// <summary>
		/// Per the label, 0 means cold charging and 1 means hot charging.
		/// </summary>
		[Persistent("COOLHOT_LOAD")]
		[DisplayName("冷/热装(0冷/1热装)")]
		public string COOLHOT_LOAD { get; set; }
		
		/// <summary>
		/// 0 marks non-heat-treated and 1 marks heat-treated, per the label.
		/// </summary>
		[Persistent("DIFFER_CODE")]
		[DisplayName("区分代码(0非热处理/1热处理)")]
		public string DIFFER_CODE { get; set; }
		
		/// <summary>
		/// 0 while the row's parameters are not yet maintained, and 1 once they are, per the label.
		/// </summary>
		[Persistent("FLG")]
		[DisplayName("标识(0未维护/1已维护/)")]
		public string FLG { get; set; }
		
		[Persistent("TAP_TMP_TGT")]
		[DisplayName("出钢温度目标值")]
		public string TAP_TMP_TGT { get; set; }
		
		[Persistent("TAP_TMP_MIN")]
		[DisplayName("出钢温度最小值")]
		public string TAP_TMP_MIN { get; set; }
		
		[Persistent("TAP_TMP_MAX")]
		[DisplayName("出钢温度最大值")]
		public string TAP_TMP_MAX { get; set; }
		
		/// <summary>
		/// This is kept apart from COOL_TMP_RATE, which is labelled as a cooling temperature change
		/// rate; each maps to its own column.
		/// </summary>
		[Persistent("COOL_RATE")]
		[DisplayName("冷却速率")]
		public string COOL_RATE { get; set; }
		
		/// <summary>
		/// The MES standard number is a separate field from the mill standard edit number,
		/// MILL_STD_EDT_NO.
		/// </summary>
		[Persistent("MES_STDSPEC")]
		[DisplayName("MES标准号")]
		public string MES_STDSPEC { get; set; }
		
	}
}
