/*
 * Holds one macro-inspection result row for a sample: a sulfur print grade, up to five acid-etch
 * defect entries and up to five fracture entries. It also carries the shared identifiers and
 * flags, an abnormality note, the test equipment and audit stamps. Each numbered code field pairs
 * with the grade field of the same suffix, so entry 3 is ACD_DFT_TYP3 with ACD_RST3. The type does
 * not mark unused slots: their codes stay null while their grades read 0.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;

namespace dorrodor.IPD.Entity.IpdPs
{
	[Serializable]
	[Table("QP_TEST_RSLT_HR")]
	public class QP_TEST_RSLT_HR
	{
		[Persistent("SMP_NO"), DisplayName("试样编号")]
		public string SMP_NO { get; set; }
		[Persistent("SMP_CUT_LOC"), DisplayName("取样位置")]
		public string SMP_CUT_LOC { get; set; }
		[Persistent("TEST_KND"), DisplayName("试验种类")]
		public string TEST_KND { get; set; }
		/// <summary>
		/// A decimal grade, so fractional grades such as 1.5 are held exactly.
		/// </summary>
		[Persistent("S_PRINT_RST"), DisplayName("硫印等级实绩")]
		public decimal S_PRINT_RST { get; set; }
		/// <summary>
		/// Acid-etch slots 1 to 5 are fixed properties rather than a list, so a sixth defect has no
		/// place in this type. The code and grade of one slot must be written together to stay
		/// matched.
		/// </summary>
		[Persistent("ACD_DFT_TYP1"), DisplayName("酸浸试验缺陷分类代码1")]
		public string ACD_DFT_TYP1 { get; set; }
		[Persistent("ACD_RST1"), DisplayName("酸浸试验缺陷等级实绩1")]
		public decimal ACD_RST1 { get; set; }
		[Persistent("ACD_DFT_TYP2"), DisplayName("酸浸试验缺陷分类代码2")]
		public string ACD_DFT_TYP2 { get; set; }
		[Persistent("ACD_RST2"), DisplayName("酸浸试验缺陷等级实绩2")]
		public decimal ACD_RST2 { get; set; }
		[Persistent("ACD_DFT_TYP3"), DisplayName("酸浸试验缺陷分类代码3")]
		public string ACD_DFT_TYP3 { get; set; }
		[Persistent("ACD_RST3"), DisplayName("酸浸试验缺陷等级实绩3")]
		public decimal ACD_RST3 { get; set; }
		[Persistent("ACD_DFT_TYP4"), DisplayName("酸浸试验缺陷分类代码4")]
		public string ACD_DFT_TYP4 { get; set; }
		[Persistent("ACD_RST4"), DisplayName("酸浸试验缺陷等级实绩4")]
		public decimal ACD_RST4 { get; set; }
		[Persistent("ACD_DFT_TYP5"), DisplayName("酸浸试验缺陷分类代码5")]
		public string ACD_DFT_TYP5 { get; set; }
		[Persistent("ACD_RST5"), DisplayName("酸浸试验缺陷等级实绩5")]
		public decimal ACD_RST5 { get; set; }
		[Persistent("FRACT_NAME_CD1"), DisplayName("断口名称代码1")]
		public string FRACT_NAME_CD1 { get; set; }
		/// <summary>
		/// Fracture grades are int while acid-etch grades are decimal, so a fracture grade of 1.5
		/// cannot be stored here.
		/// </summary>
		[Persistent("FRACT_GRD_RST1"), DisplayName("断口级别1")]
		public int FRACT_GRD_RST1 { get; set; }
		[Persistent("FRACT_NAME_CD2"), DisplayName("断口名称代码2")]
		public string FRACT_NAME_CD2 { get; set; }
		[Persistent("FRACT_GRD_RST2"), DisplayName("断口级别2")]
		public int FRACT_GRD_RST2 { get; set; }
		[Persistent("FRACT_NAME_CD3"), DisplayName("断口名称代码3")]
		public string FRACT_NAME_CD3 { get; set; }
		[Persistent("FRACT_GRD_RST3"), DisplayName("断口级别3")]
		public int FRACT_GRD_RST3 { get; set; }
		[Persistent("FRACT_NAME_CD4"), DisplayName("断口名称代码4")]
		public string FRACT_NAME_CD4 { get; set; }
		[Persistent("FRACT_GRD_RST4"), DisplayName("断口级别4")]
		public int FRACT_GRD_RST4 { get; set; }
		[Persistent("FRACT_NAME_CD5"), DisplayName("断口名称代码5")]
		public string FRACT_NAME_CD5 { get; set; }
		[Persistent("FRACT_GRD_RST5"), DisplayName("断口级别5")]
		public int FRACT_GRD_RST5 { get; set; }
		[Persistent("UPD_DATE"), DisplayName("更新日期")]
		public string UPD_DATE { get; set; }
		[Persistent("UPD_TIME"), DisplayName("更新时间")]
		public string UPD_TIME { get; set; }
		[Persistent("CHECK_FL"), DisplayName("是否合格")]
		public string CHECK_FL { get; set; }
		[Persistent("SMP_SEQ"), DisplayName("序号")]
		public string SMP_SEQ { get; set; }
		[Persistent("REF_FL"), DisplayName("是否复样")]
		public string REF_FL { get; set; }
		[Persistent("RETEST_FL"), DisplayName("是否代表样")]
		public string RETEST_FL { get; set; }
		[Persistent("INS_DATE"), DisplayName("录入日期")]
		public string INS_DATE { get; set; }
		[Persistent("INS_TIME"), DisplayName("录入时间")]
		public string INS_TIME { get; set; }
		[Persistent("INS_EMP"), DisplayName("新增人")]
		public string INS_EMP { get; set; }
		[Persistent("UPD_EMP"), DisplayName("修改人")]
		public string UPD_EMP { get; set; }
		/// <summary>
		/// Free-text note for an abnormal test; this class sets no length limit or format on it.
		/// </summary>
		[Persistent("SMP_ABN_NOTE"), DisplayName("检验异常备注")]
		public string SMP_ABN_NOTE { get; set; }
		[Persistent("TEST_EQT_NO"), DisplayName("检验设备")]
		public string TEST_EQT_NO { get; set; }
		[Persistent("TEST_DATE"), DisplayName("检验日期")]
		public string TEST_DATE { get; set; }
		[Persistent("TEST_TIME"), DisplayName("检验时间")]
		public string TEST_TIME { get; set; }
		[Persistent("TEST_EMP"), DisplayName("检验人")]
		public string TEST_EMP { get; set; }
	}
}
