/*
 * Holds one corrosion test result row for a sample, mainly a hydrogen-induced cracking test. That
 * test has a solution kind, a standard code, nine numbered readings each of CSR, CLR and CTR, and
 * a stored mean of each. The row also has a sulfide stress corrosion cracking solution kind and
 * yield-ratio result. The shared sample identifiers, flags, test equipment and audit stamps follow
 * the same pattern as the other result rows. The type computes nothing, so whoever fills it sets
 * the readings and the means separately.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;

namespace dorrodor.IPD.Entity.IpdPs
{
	[Serializable]
	[Table("QP_TEST_RSLT_HZ")]
	public class QP_TEST_RSLT_HZ
	{
		[Persistent("SMP_NO"), DisplayName("试样编号")]
		public string SMP_NO { get; set; }
		[Persistent("SMP_CUT_LOC"), DisplayName("取样位置")]
		public string SMP_CUT_LOC { get; set; }
		[Persistent("TEST_KND"), DisplayName("试验种类")]
		public string TEST_KND { get; set; }
		/// <summary>
		/// Solution kind and standard code are free-text codes that go with the readings below;
		/// this class does not check them against any list.
		/// </summary>
		[Persistent("HIC_SVT_KND"), DisplayName("抗氢裂能力试液种类")]
		public string HIC_SVT_KND { get; set; }
		[Persistent("HIC_STD_CD"), DisplayName("HIC试验标准代码")]
		public string HIC_STD_CD { get; set; }
		/// <summary>
		/// Readings are grouped by index: HIC_CSR_RSTn, HIC_CLR_RSTn and HIC_CTR_RSTn with the same
		/// n form one triple, for n from 1 to 9. Unfilled readings read as 0 because decimal is a
		/// value type. A test with three readings therefore leaves n = 4 to 9 at 0, the same as a
		/// measured zero.
		/// </summary>
		[Persistent("HIC_CSR_RST1"), DisplayName("抗氢裂能力CSR实绩1")]
		public decimal HIC_CSR_RST1 { get; set; }
		[Persistent("HIC_CLR_RST1"), DisplayName("抗氢裂能力CLR实绩1")]
		public decimal HIC_CLR_RST1 { get; set; }
		[Persistent("HIC_CTR_RST1"), DisplayName("抗氢裂能力CTR实绩1")]
		public decimal HIC_CTR_RST1 { get; set; }
		[Persistent("HIC_CSR_RST2"), DisplayName("抗氢裂能力CSR实绩2")]
		public decimal HIC_CSR_RST2 { get; set; }
		[Persistent("HIC_CLR_RST2"), DisplayName("抗氢裂能力CLR实绩2")]
		public decimal HIC_CLR_RST2 { get; set; }
		[Persistent("HIC_CTR_RST2"), DisplayName("抗氢裂能力CTR实绩2")]
		public decimal HIC_CTR_RST2 { get; set; }
		[Persistent("HIC_CSR_RST3"), DisplayName("抗氢裂能力CSR实绩3")]
		public decimal HIC_CSR_RST3 { get; set; }
		[Persistent("HIC_CLR_RST3"), DisplayName("抗氢裂能力CLR实绩3")]
		public decimal HIC_CLR_RST3 { get; set; }
		[Persistent("HIC_CTR_RST3"), DisplayName("抗氢裂能力CTR实绩3")]
		public decimal HIC_CTR_RST3 { get; set; }
		[Persistent("HIC_CSR_RST4"), DisplayName("抗氢裂能力CSR实绩4")]
		public decimal HIC_CSR_RST4 { get; set; }
		[Persistent("HIC_CLR_RST4"), DisplayName("抗氢裂能力CLR实绩4")]
		public decimal HIC_CLR_RST4 { get; set; }
		[Persistent("HIC_CTR_RST4"), DisplayName("抗氢裂能力CTR实绩4")]
		public decimal HIC_CTR_RST4 { get; set; }
		[Persistent("HIC_CSR_RST5"), DisplayName("抗氢裂能力CSR实绩5")]
		public decimal HIC_CSR_RST5 { get; set; }
		[Persistent("HIC_CLR_RST5"), DisplayName("抗氢裂能力CLR实绩5")]
		public decimal HIC_CLR_RST5 { get; set; }
		[Persistent("HIC_CTR_RST5"), DisplayName("抗氢裂能力CTR实绩5")]
		public decimal HIC_CTR_RST5 { get; set; }
		[Persistent("HIC_CSR_RST6"), DisplayName("抗氢裂能力CSR实绩6")]
		public decimal HIC_CSR_RST6 { get; set; }
		[Persistent("HIC_CLR_RST6"), DisplayName("抗氢裂能力CLR实绩6")]
		public decimal HIC_CLR_RST6 { get; set; }
		[Persistent("HIC_CTR_RST6"), DisplayName("抗氢裂能力CTR实绩6")]
		public decimal HIC_CTR_RST6 { get; set; }
		[Persistent("HIC_CSR_RST7"), DisplayName("抗氢裂能力CSR实绩7")]
		public decimal HIC_CSR_RST7 { get; set; }
		[Persistent("HIC_CLR_RST7"), DisplayName("抗氢裂能力CLR实绩7")]
		public decimal HIC_CLR_RST7 { get; set; }
		[Persistent("HIC_CTR_RST7"), DisplayName("抗氢裂能力CTR实绩7")]
		public decimal HIC_CTR_RST7 { get; set; }
		[Persistent("HIC_CSR_RST8"), DisplayName("抗氢裂能力CSR实绩8")]
		public decimal HIC_CSR_RST8 { get; set; }
		[Persistent("HIC_CLR_RST8"), DisplayName("抗氢裂能力CLR实绩8")]
		public decimal HIC_CLR_RST8 { get; set; }
		[Persistent("HIC_CTR_RST8"), DisplayName("抗氢裂能力CTR实绩8")]
		public decimal HIC_CTR_RST8 { get; set; }
		[Persistent("HIC_CSR_RST9"), DisplayName("抗氢裂能力CSR实绩9")]
		public decimal HIC_CSR_RST9 { get; set; }
		[Persistent("HIC_CLR_RST9"), DisplayName("抗氢裂能力CLR实绩9")]
		public decimal HIC_CLR_RST9 { get; set; }
		[Persistent("HIC_CTR_RST9"), DisplayName("抗氢裂能力CTR实绩9")]
		public decimal HIC_CTR_RST9 { get; set; }
		/// <summary>
		/// The sulfide cracking yield-ratio result is an int, so it holds only whole numbers and
		/// 72.5 would not fit.
		/// </summary>
		[Persistent("SSCC_SVT_KND"), DisplayName("硫化物腐蚀裂纹试液种类")]
		public string SSCC_SVT_KND { get; set; }
		[Persistent("SSCC_YP_RST"), DisplayName("硫化物腐蚀裂纹屈服比实绩")]
		public int SSCC_YP_RST { get; set; }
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
		/// <summary>
		/// These means are plain stored fields, not derived from the nine readings: setting
		/// HIC_CSR_RST1 to 2.0 leaves HIC_CSR_RST unchanged. For three readings of 1.0, 2.0 and
		/// 3.0, the caller would write 2.0 here. This class does not decide whether unused zero
		/// slots count in the average.
		/// </summary>
		[Persistent("HIC_CSR_RST"), DisplayName("抗氢裂能力CSR实绩均值")]
		public decimal HIC_CSR_RST { get; set; }
		[Persistent("HIC_CLR_RST"), DisplayName("抗氢裂能力CLR实绩均值")]
		public decimal HIC_CLR_RST { get; set; }
		[Persistent("HIC_CTR_RST"), DisplayName("抗氢裂能力CTR实绩均值")]
		public decimal HIC_CTR_RST { get; set; }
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
