/*
 * Holds one shear and bond test result row for a sample. Alongside the result values it carries
 * the shared sample identifiers, pass and retest flags, the test equipment and audit stamps for
 * insert, update and test. Only the two shear readings are numeric; every other field, including
 * the bond result, is a string.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;

namespace dorrodor.IPD.Entity.IpdPs
{
	[Serializable]
	[Table("QP_TEST_RSLT_HN")]
	public class QP_TEST_RSLT_HN
	{
		[Persistent("SMP_NO"), DisplayName("试样编号")]
		public string SMP_NO { get; set; }
		[Persistent("SMP_CUT_LOC"), DisplayName("取样位置")]
		public string SMP_CUT_LOC { get; set; }
		[Persistent("TEST_KND"), DisplayName("试验种类")]
		public string TEST_KND { get; set; }
		/// <summary>
		/// Shear readings are int, so only whole MPa values fit and 312.5 cannot be stored. An
		/// unset reading also reads as 0, the same as a measured zero.
		/// </summary>
		[Persistent("SS1_RM"), DisplayName("抗剪强度1实绩（单位：Mpa）")]
		public int SS1_RM { get; set; }
		[Persistent("SS2_RM"), DisplayName("抗剪强度2实绩（单位：Mpa）")]
		public int SS2_RM { get; set; }
		/// <summary>
		/// Bond strength is kept as text, unlike the shear readings, so this type gives it no
		/// numeric typing or range.
		/// </summary>
		[Persistent("BOND_RSLT"), DisplayName("粘结强度")]
		public string BOND_RSLT { get; set; }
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
