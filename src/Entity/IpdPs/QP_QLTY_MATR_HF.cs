/*
 * Carries one order item's drop-weight tear and NDT drop-weight test settings as plain strings:
 * order keys and test kind, routine frequency, an abnormal-fracture judgement, the tear test's
 * sample and heat-treatment codes, temperature, unit, ductile-area minimums and judgement, the NDT
 * judgement, temperature and test flag, and notes, standard, position, specification, direction,
 * notch type, sample type and rounding standard. Each property passes straight through to a
 * private field with no checks, under the same Table, Persistent and DisplayName pattern as the
 * other records.
 */
using System;
using SOA.Persistent;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
	 [Serializable]
     [Table("QP_QLTY_MATR_HF")]
	 public class QP_QLTY_MATR_HF
	 {
	  																		
		/// <summary>
		/// ORD_NO and ORD_ITEM identify the order item; every property in this class, these
		/// included, is a string that starts out null.
		/// </summary>
		private string _ord_no;
		/// <summary>
		/// ORD_NO
		/// </summary>
        [Persistent("ORD_NO")]
		[DisplayName("订单号")]
		public string ORD_NO
		{
			 get{ return _ord_no; }
			 set{ _ord_no = value; }
		}
		private string _ord_item;
		/// <summary>
		/// ORD_ITEM
		/// </summary>
        [Persistent("ORD_ITEM")]
		[DisplayName("订单序列号")]
		public string ORD_ITEM
		{
			 get{ return _ord_item; }
			 set{ _ord_item = value; }
		}
		private string _knd;
		/// <summary>
		/// KND
		/// </summary>
        [Persistent("KND")]
		[DisplayName("分类")]
		public string KND
		{
			 get{ return _knd; }
			 set{ _knd = value; }
		}
		private string _test_knd;
		/// <summary>
		/// TEST_KND
		/// </summary>
        [Persistent("TEST_KND")]
		[DisplayName("试验种类")]
		public string TEST_KND
		{
			 get{ return _test_knd; }
			 set{ _test_knd = value; }
		}
		/// <summary>
		/// The frequency properties keep the same names as on the other records, though here their
		/// labels lack the routine suffix.
		/// </summary>
		private string _SAMPFREQ;
		/// <summary>
		/// SAMPFREQ
		/// </summary>
        [Persistent("SAMPFREQ")]
		[DisplayName("频率种类")]
		public string SAMPFREQ
		{
			 get{ return _SAMPFREQ; }
			 set{ _SAMPFREQ = value; }
		}
		private string _FREQNUM;
		/// <summary>
		/// FREQNUM
		/// </summary>
        [Persistent("FREQNUM")]
		[DisplayName("频率数")]
		public string FREQNUM
		{
			 get{ return _FREQNUM; }
			 set{ _FREQNUM = value; }
		}
		private string _FRACT_UNFRACTUREJUDGE;
		/// <summary>
		/// FRACT_UNFRACTUREJUDGE
		/// </summary>
        [Persistent("FRACT_UNFRACTUREJUDGE")]
		[DisplayName("异常断口判定")]
		public string FRACT_UNFRACTUREJUDGE
		{
			 get{ return _FRACT_UNFRACTUREJUDGE; }
			 set{ _FRACT_UNFRACTUREJUDGE = value; }
		}
		private string _DWTT_SMP_CD;
		/// <summary>
		/// DWTT_SMP_CD
		/// </summary>
        [Persistent("DWTT_SMP_CD")]
		[DisplayName("重力撕裂试验取样代码")]
		public string DWTT_SMP_CD
		{
			 get{ return _DWTT_SMP_CD; }
			 set{ _DWTT_SMP_CD = value; }
		}
		private string _DWTT_HTM_CD;
		/// <summary>
		/// DWTT_HTM_CD
		/// </summary>
        [Persistent("DWTT_HTM_CD")]
		[DisplayName("重力撕裂试样热处理代码")]
		public string DWTT_HTM_CD
		{
			 get{ return _DWTT_HTM_CD; }
			 set{ _DWTT_HTM_CD = value; }
		}
		/// <summary>
		/// The tear test temperature and its unit are both strings, so the temperature is never
		/// parsed and a caller must read the two together.
		/// </summary>
		private string _DWTT_TMP;
		/// <summary>
		/// DWTT_TMP
		/// </summary>
        [Persistent("DWTT_TMP")]
		[DisplayName("重力撕裂试试验温度")]
		public string DWTT_TMP
		{
			 get{ return _DWTT_TMP; }
			 set{ _DWTT_TMP = value; }
		}
		private string _DWTT_TMP_UNIT;
		/// <summary>
		/// DWTT_TMP_UNIT
		/// </summary>
        [Persistent("DWTT_TMP_UNIT")]
		[DisplayName("重力撕裂试试验温度")]
		public string DWTT_TMP_UNIT
		{
			 get{ return _DWTT_TMP_UNIT; }
			 set{ _DWTT_TMP_UNIT = value; }
		}
		/// <summary>
		/// The ductile-area minimums are strings, so "85" and "100" compare textually unless parsed
		/// first: ordinally "100" sorts before "85".
		/// </summary>
		private string _DWTT_YP_AVE_MIN;
		/// <summary>
		/// DWTT_YP_AVE_MIN
		/// </summary>
        [Persistent("DWTT_YP_AVE_MIN")]
		[DisplayName("重力撕裂试验柔性破面率平均最小值")]
		public string DWTT_YP_AVE_MIN
		{
			 get{ return _DWTT_YP_AVE_MIN; }
			 set{ _DWTT_YP_AVE_MIN = value; }
		}
		private string _DWTT_YP_MIN;
		/// <summary>
		/// DWTT_YP_MIN
		/// </summary>
        [Persistent("DWTT_YP_MIN")]
		[DisplayName("重力撕裂试验柔性破面率最小值")]
		public string DWTT_YP_MIN
		{
			 get{ return _DWTT_YP_MIN; }
			 set{ _DWTT_YP_MIN = value; }
		}
		private string _DWTT_DSC_CD;
		/// <summary>
		/// DWTT_DSC_CD
		/// </summary>
        [Persistent("DWTT_DSC_CD")]
		[DisplayName("重力撕裂试验判定代码")]
		public string DWTT_DSC_CD
		{
			 get{ return _DWTT_DSC_CD; }
			 set{ _DWTT_DSC_CD = value; }
		}
		/// <summary>
		/// The NDT judgement code is stored apart from the DWTT one, so each test's verdict is set
		/// on its own.
		/// </summary>
		private string _NDT_DSC_CD;
		/// <summary>
		/// NDT_DSC_CD
		/// </summary>
        [Persistent("NDT_DSC_CD")]
		[DisplayName("NDT落锤试验判定代码")]
		public string NDT_DSC_CD
		{
			 get{ return _NDT_DSC_CD; }
			 set{ _NDT_DSC_CD = value; }
		}
		private string _MEMO;
		/// <summary>
		/// MEMO
		/// </summary>
        [Persistent("MEMO")]
		[DisplayName("备注")]
		public string MEMO
		{
			 get{ return _MEMO; }
			 set{ _MEMO = value; }
		}
		/// <summary>
		/// REUSE here is backed by _REUSE rather than _reuse, which matters for anything that
		/// serializes this record by field name.
		/// </summary>
		private string _REUSE;
		/// <summary>
		/// REUSE
		/// </summary>
        [Persistent("REUSE")]
		[DisplayName("是否复用")]
		public string REUSE
		{
			 get{ return _REUSE; }
			 set{ _REUSE = value; }
		}
		/// <summary>
		/// The standard, notes, position, specification and direction here use names such as
		/// TESTSTANDARD, HEATMEMO, MACHINMEMO, SAMPLESTATION, SMPLSPEC and SAMPDIR instead of
		/// TEST_STAND, HTM_NOTE, SMP_MK_NOTE, SMP_MK_POSTION, SMP_SPEC and TEST_DIR, so code that
		/// maps the records by property name cannot share one name list with this class.
		/// </summary>
		private string _TESTSTANDARD;
		/// <summary>
		/// TESTSTANDARD
		/// </summary>
        [Persistent("TESTSTANDARD")]
		[DisplayName("检验标准")]
		public string TESTSTANDARD
		{
			 get{ return _TESTSTANDARD; }
			 set{ _TESTSTANDARD = value; }
		}
		private string _HEATMEMO;
		/// <summary>
		/// HEATMEMO
		/// </summary>
        [Persistent("HEATMEMO")]
		[DisplayName("热处理备注")]
		public string HEATMEMO
		{
			 get{ return _HEATMEMO; }
			 set{ _HEATMEMO = value; }
		}
		private string _MACHINMEMO;
		/// <summary>
		/// MACHINMEMO
		/// </summary>
        [Persistent("MACHINMEMO")]
		[DisplayName("加工备注")]
		public string MACHINMEMO
		{
			 get{ return _MACHINMEMO; }
			 set{ _MACHINMEMO = value; }
		}
		private string _SAMPLESTATION;
		/// <summary>
		/// SAMPLESTATION
		/// </summary>
        [Persistent("SAMPLESTATION")]
		[DisplayName("试样加工位置")]
		public string SAMPLESTATION
		{
			 get{ return _SAMPLESTATION; }
			 set{ _SAMPLESTATION = value; }
		}
		private string _SMPLSPEC;
		/// <summary>
		/// SMPLSPEC
		/// </summary>
        [Persistent("SMPLSPEC")]
		[DisplayName("试样加工规格")]
		public string SMPLSPEC
		{
			 get{ return _SMPLSPEC; }
			 set{ _SMPLSPEC = value; }
		}
		private string _SAMPDIR;
		/// <summary>
		/// SAMPDIR
		/// </summary>
        [Persistent("SAMPDIR")]
		[DisplayName("方向")]
		public string SAMPDIR
		{
			 get{ return _SAMPDIR; }
			 set{ _SAMPDIR = value; }
		}
		private string _HFGRAYTYPE;
		/// <summary>
		/// HFGRAYTYPE
		/// </summary>
        [Persistent("HFGRAYTYPE")]
		[DisplayName("缺口类型")]
		public string HFGRAYTYPE
		{
			 get{ return _HFGRAYTYPE; }
			 set{ _HFGRAYTYPE = value; }
		}
		private string _SAMPLETYPE;
		/// <summary>
		/// SAMPLETYPE
		/// </summary>
        [Persistent("SAMPLETYPE")]
		[DisplayName("试样加工类型")]
		public string SAMPLETYPE
		{
			 get{ return _SAMPLETYPE; }
			 set{ _SAMPLETYPE = value; }
		}
		/// <summary>
		/// The rounding standard is a free string; this class applies no rounding itself.
		/// </summary>
		private string _ROUNDSTD;
		/// <summary>
		/// ROUNDSTD
		/// </summary>
        [Persistent("ROUNDSTD")]
		[DisplayName("修约标准")]
		public string ROUNDSTD
		{
			 get{ return _ROUNDSTD; }
			 set{ _ROUNDSTD = value; }
		}
		/// <summary>
		/// TEST_TEMP is labelled as the NDT sample temperature and is kept separately from
		/// DWTT_TMP, with no unit property of its own.
		/// </summary>
		private string _TEST_TEMP;
		/// <summary>
		/// TEST_TEMP
		/// </summary>
        [Persistent("TEST_TEMP")]
		[DisplayName("NDT试样温度")]
		public string TEST_TEMP
		{
			 get{ return _TEST_TEMP; }
			 set{ _TEST_TEMP = value; }
		}
		/// <summary>
		/// NDT_TEST is a free string next to the NDT temperature and judgement code; no values are
		/// fixed for it here.
		/// </summary>
		private string _NDT_TEST;
		/// <summary>
		/// NDT_TEST
		/// </summary>
        [Persistent("NDT_TEST")]
		[DisplayName("NDT试验")]
		public string NDT_TEST
		{
			 get{ return _NDT_TEST; }
			 set{ _NDT_TEST = value; }
		}
		  
	 }
}
