/*
 * Carries one order item's impact-test settings as a plain data object: ORD_NO and ORD_ITEM name
 * the item, one group of properties describes the ordinary impact test and a parallel TIM_ group
 * describes the aged one, and the rest hold side-expansion limits, entry stamps, sample
 * preparation notes and routine sampling settings. Every property reads and writes its own private
 * field with no checks or side effects, so the object keeps exactly what callers put in. Table and
 * Persistent attach a name string to the class and to each property, and DisplayName attaches the
 * label that UI and binding code read through reflection.
 */
using System;
using SOA.Persistent;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
	 /// <summary>
	 /// Serializable makes the runtime formatters copy the private fields below by field name, so
	 /// renaming a backing field changes the serialized shape even when the public property keeps
	 /// its name.
	 /// </summary>
	 [Serializable]
     [Table("QP_QLTY_MATR_HC")]
	 public class QP_QLTY_MATR_HC
	 {
	  																		
		/// <summary>
		/// ORD_NO and ORD_ITEM together name the order item this row belongs to; as strings they
		/// start out null, and the class accepts null, empty or repeated values without complaint.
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
		/// The general test temperature is kept as free text, unlike the int IMPACT_TMP, so any
		/// string is accepted and comparing two values is textual: in ordinal order "10" sorts
		/// before "9".
		/// </summary>
		private string _test_tmp;
		/// <summary>
		/// TEST_TMP
		/// </summary>
        [Persistent("TEST_TMP")]
		[DisplayName("试验温度")]
		public string TEST_TMP
		{
			 get{ return _test_tmp; }
			 set{ _test_tmp = value; }
		}
		private string _impact_smp_cd;
		/// <summary>
		/// IMPACT_SMP_CD
		/// </summary>
        [Persistent("IMPACT_SMP_CD")]
		[DisplayName("冲击试验取样代码")]
		public string IMPACT_SMP_CD
		{
			 get{ return _impact_smp_cd; }
			 set{ _impact_smp_cd = value; }
		}
		private string _impact_knd;
		/// <summary>
		/// IMPACT_KND
		/// </summary>
        [Persistent("IMPACT_KND")]
		[DisplayName("冲击试验类别代码（缺口形状）")]
		public string IMPACT_KND
		{
			 get{ return _impact_knd; }
			 set{ _impact_knd = value; }
		}
		private string _impact_dir;
		/// <summary>
		/// IMPACT_DIR
		/// </summary>
        [Persistent("IMPACT_DIR")]
		[DisplayName("冲击试验方向")]
		public string IMPACT_DIR
		{
			 get{ return _impact_dir; }
			 set{ _impact_dir = value; }
		}
		/// <summary>
		/// As an int this starts at 0 and can never be null, so a row whose temperature was never
		/// set looks the same as one set to 0; the unit lives separately in IMPACT_TMP_UNIT, and a
		/// reader needs both to interpret the number.
		/// </summary>
		private int _impact_tmp;
		/// <summary>
		/// IMPACT_TMP
		/// </summary>
        [Persistent("IMPACT_TMP")]
		[DisplayName("冲击试验温度")]
		public int IMPACT_TMP
		{
			 get{ return _impact_tmp; }
			 set{ _impact_tmp = value; }
		}
		private string _impact_tmp_unit;
		/// <summary>
		/// IMPACT_TMP_UNIT
		/// </summary>
        [Persistent("IMPACT_TMP_UNIT")]
		[DisplayName("冲击试验温度单位")]
		public string IMPACT_TMP_UNIT
		{
			 get{ return _impact_tmp_unit; }
			 set{ _impact_tmp_unit = value; }
		}
		/// <summary>
		/// The average and single minimums are whole numbers: assigning a computed 27.5 needs an
		/// explicit conversion, and a cast truncates it to 27.
		/// </summary>
		private int _impact_ave_min;
		/// <summary>
		/// IMPACT_AVE_MIN
		/// </summary>
        [Persistent("IMPACT_AVE_MIN")]
		[DisplayName("冲击试验平均最小值")]
		public int IMPACT_AVE_MIN
		{
			 get{ return _impact_ave_min; }
			 set{ _impact_ave_min = value; }
		}
		private int _impact_min;
		/// <summary>
		/// IMPACT_MIN
		/// </summary>
        [Persistent("IMPACT_MIN")]
		[DisplayName("冲击试验最小值")]
		public int IMPACT_MIN
		{
			 get{ return _impact_min; }
			 set{ _impact_min = value; }
		}
		/// <summary>
		/// Unlike the two int limits above and its aged counterpart TIM_IMPACT_MIN_MIN, this limit
		/// is decimal, so 20.5 is held exactly here but loses its .5 if copied into the aged field
		/// by a cast.
		/// </summary>
		private decimal _impact_min_min;
		/// <summary>
		/// IMPACT_MIN_MIN
		/// </summary>
        [Persistent("IMPACT_MIN_MIN")]
		[DisplayName("冲击试验最小最小值")]
		public decimal IMPACT_MIN_MIN
		{
			 get{ return _impact_min_min; }
			 set{ _impact_min_min = value; }
		}
		/// <summary>
		/// IMPACT_RATE_MIN and IMPACT_RATE_MAX bound the fracture fibre ratio from below and above;
		/// the class keeps no ordering between the two, and both read 0 when unset.
		/// </summary>
		private decimal _impact_rate_min;
		/// <summary>
		/// IMPACT_RATE_MIN
		/// </summary>
        [Persistent("IMPACT_RATE_MIN")]
		[DisplayName("冲击试验断面纤维率最小值")]
		public decimal IMPACT_RATE_MIN
		{
			 get{ return _impact_rate_min; }
			 set{ _impact_rate_min = value; }
		}
		private decimal _impact_rate_max;
		/// <summary>
		/// IMPACT_RATE_MAX
		/// </summary>
        [Persistent("IMPACT_RATE_MAX")]
		[DisplayName("冲击试验断面纤维率最大值")]
		public decimal IMPACT_RATE_MAX
		{
			 get{ return _impact_rate_max; }
			 set{ _impact_rate_max = value; }
		}
		/// <summary>
		/// The judgement code is a free string whose meaning is settled by whatever reads it; this
		/// class only stores it.
		/// </summary>
		private string _impact_dsc_cd;
		/// <summary>
		/// IMPACT_DSC_CD
		/// </summary>
        [Persistent("IMPACT_DSC_CD")]
		[DisplayName("冲击试验判定代码")]
		public string IMPACT_DSC_CD
		{
			 get{ return _impact_dsc_cd; }
			 set{ _impact_dsc_cd = value; }
		}
		/// <summary>
		/// From here to TIM_IMPACT_DSC_CD the properties repeat the ordinary impact group for the
		/// aged test, plus TIM_IMPACT_TIM for the ageing time; the two groups share no fields, so
		/// setting one never changes the other.
		/// </summary>
		private string _tim_impact_smp_cd;
		/// <summary>
		/// TIM_IMPACT_SMP_CD
		/// </summary>
        [Persistent("TIM_IMPACT_SMP_CD")]
		[DisplayName("时效冲击取样代码")]
		public string TIM_IMPACT_SMP_CD
		{
			 get{ return _tim_impact_smp_cd; }
			 set{ _tim_impact_smp_cd = value; }
		}
		private string _tim_impact_knd;
		/// <summary>
		/// TIM_IMPACT_KND
		/// </summary>
        [Persistent("TIM_IMPACT_KND")]
		[DisplayName("时效冲击类别代码")]
		public string TIM_IMPACT_KND
		{
			 get{ return _tim_impact_knd; }
			 set{ _tim_impact_knd = value; }
		}
		private string _tim_impact_dir;
		/// <summary>
		/// TIM_IMPACT_DIR
		/// </summary>
        [Persistent("TIM_IMPACT_DIR")]
		[DisplayName("时效冲击方向")]
		public string TIM_IMPACT_DIR
		{
			 get{ return _tim_impact_dir; }
			 set{ _tim_impact_dir = value; }
		}
		private int _tim_impact_tmp;
		/// <summary>
		/// TIM_IMPACT_TMP
		/// </summary>
        [Persistent("TIM_IMPACT_TMP")]
		[DisplayName("时效冲击温度")]
		public int TIM_IMPACT_TMP
		{
			 get{ return _tim_impact_tmp; }
			 set{ _tim_impact_tmp = value; }
		}
		private string _tim_impact_tmp_unit;
		/// <summary>
		/// TIM_IMPACT_TMP_UNIT
		/// </summary>
        [Persistent("TIM_IMPACT_TMP_UNIT")]
		[DisplayName("时效冲击温度单位")]
		public string TIM_IMPACT_TMP_UNIT
		{
			 get{ return _tim_impact_tmp_unit; }
			 set{ _tim_impact_tmp_unit = value; }
		}
		/// <summary>
		/// The ageing time is an int with no unit property of its own, unlike the temperature above
		/// it, so the object records only the number.
		/// </summary>
		private int _tim_impact_tim;
		/// <summary>
		/// TIM_IMPACT_TIM
		/// </summary>
        [Persistent("TIM_IMPACT_TIM")]
		[DisplayName("时效冲击时效时间")]
		public int TIM_IMPACT_TIM
		{
			 get{ return _tim_impact_tim; }
			 set{ _tim_impact_tim = value; }
		}
		private int _tim_impact_ave_min;
		/// <summary>
		/// TIM_IMPACT_AVE_MIN
		/// </summary>
        [Persistent("TIM_IMPACT_AVE_MIN")]
		[DisplayName("时效冲击平均最小值")]
		public int TIM_IMPACT_AVE_MIN
		{
			 get{ return _tim_impact_ave_min; }
			 set{ _tim_impact_ave_min = value; }
		}
		private int _tim_impact_min;
		/// <summary>
		/// TIM_IMPACT_MIN
		/// </summary>
        [Persistent("TIM_IMPACT_MIN")]
		[DisplayName("时效冲击最小值")]
		public int TIM_IMPACT_MIN
		{
			 get{ return _tim_impact_min; }
			 set{ _tim_impact_min = value; }
		}
		/// <summary>
		/// This aged limit is an int while IMPACT_MIN_MIN is decimal, so moving values between the
		/// ordinary and aged groups needs a conversion here that drops any fraction.
		/// </summary>
		private int _tim_impact_min_min;
		/// <summary>
		/// TIM_IMPACT_MIN_MIN
		/// </summary>
        [Persistent("TIM_IMPACT_MIN_MIN")]
		[DisplayName("时效冲击最小最小值")]
		public int TIM_IMPACT_MIN_MIN
		{
			 get{ return _tim_impact_min_min; }
			 set{ _tim_impact_min_min = value; }
		}
		private decimal _tim_impact_rate_min;
		/// <summary>
		/// TIM_IMPACT_RATE_MIN
		/// </summary>
        [Persistent("TIM_IMPACT_RATE_MIN")]
		[DisplayName("时效冲击试验断面纤维率最小值")]
		public decimal TIM_IMPACT_RATE_MIN
		{
			 get{ return _tim_impact_rate_min; }
			 set{ _tim_impact_rate_min = value; }
		}
		private decimal _tim_impact_rate_max;
		/// <summary>
		/// TIM_IMPACT_RATE_MAX
		/// </summary>
        [Persistent("TIM_IMPACT_RATE_MAX")]
		[DisplayName("时效冲击试验断面纤维率最大值")]
		public decimal TIM_IMPACT_RATE_MAX
		{
			 get{ return _tim_impact_rate_max; }
			 set{ _tim_impact_rate_max = value; }
		}
		private string _tim_impact_dsc_cd;
		/// <summary>
		/// TIM_IMPACT_DSC_CD
		/// </summary>
        [Persistent("TIM_IMPACT_DSC_CD")]
		[DisplayName("时效冲击试验判定代码")]
		public string TIM_IMPACT_DSC_CD
		{
			 get{ return _tim_impact_dsc_cd; }
			 set{ _tim_impact_dsc_cd = value; }
		}
		/// <summary>
		/// The heat-treatment and size codes come in ordinary/aged pairs placed after both groups:
		/// IMPACT_HTM_CD with TIM_IMPACT_HTM_CD, and IMPACT_SIZE_CD with TIM_IMPACT_SIZE_CD.
		/// </summary>
		private string _impact_htm_cd;
		/// <summary>
		/// IMPACT_HTM_CD
		/// </summary>
        [Persistent("IMPACT_HTM_CD")]
		[DisplayName("冲击试样热处理代码")]
		public string IMPACT_HTM_CD
		{
			 get{ return _impact_htm_cd; }
			 set{ _impact_htm_cd = value; }
		}
		private string _tim_impact_htm_cd;
		/// <summary>
		/// TIM_IMPACT_HTM_CD
		/// </summary>
        [Persistent("TIM_IMPACT_HTM_CD")]
		[DisplayName("时效冲击试样热处理代码")]
		public string TIM_IMPACT_HTM_CD
		{
			 get{ return _tim_impact_htm_cd; }
			 set{ _tim_impact_htm_cd = value; }
		}
		private string _impact_size_cd;
		/// <summary>
		/// IMPACT_SIZE_CD
		/// </summary>
        [Persistent("IMPACT_SIZE_CD")]
		[DisplayName("冲击试样尺寸代码")]
		public string IMPACT_SIZE_CD
		{
			 get{ return _impact_size_cd; }
			 set{ _impact_size_cd = value; }
		}
		private string _tim_impact_size_cd;
		/// <summary>
		/// TIM_IMPACT_SIZE_CD
		/// </summary>
        [Persistent("TIM_IMPACT_SIZE_CD")]
		[DisplayName("时效冲击试样尺寸代码")]
		public string TIM_IMPACT_SIZE_CD
		{
			 get{ return _tim_impact_size_cd; }
			 set{ _tim_impact_size_cd = value; }
		}
		/// <summary>
		/// The two side-expansion lower limits are decimal; by their labels SID_EXPAIN_MIN bounds
		/// each single value and SID_EXPAIN_AVE_MIN the mean, so with limits 0.30 and 0.38 the
		/// readings 0.32, 0.40 and 0.45 (mean 0.39) meet both.
		/// </summary>
		private decimal _sid_expain_min;
		/// <summary>
		/// SID_EXPAIN_MIN
		/// </summary>
        [Persistent("SID_EXPAIN_MIN")]
		[DisplayName("侧膨胀值单值下限")]
		public decimal SID_EXPAIN_MIN
		{
			 get{ return _sid_expain_min; }
			 set{ _sid_expain_min = value; }
		}
		private decimal _sid_expain_ave_min;
		/// <summary>
		/// SID_EXPAIN_AVE_MIN
		/// </summary>
        [Persistent("SID_EXPAIN_AVE_MIN")]
		[DisplayName("侧膨胀值均值下限")]
		public decimal SID_EXPAIN_AVE_MIN
		{
			 get{ return _sid_expain_ave_min; }
			 set{ _sid_expain_ave_min = value; }
		}
		/// <summary>
		/// Entry date and time are separate strings with no enforced format, so ordering rows by
		/// entry moment depends on callers writing both in one fixed-width form.
		/// </summary>
		private string _upd_date;
		/// <summary>
		/// UPD_DATE
		/// </summary>
        [Persistent("UPD_DATE")]
		[DisplayName("录入日期")]
		public string UPD_DATE
		{
			 get{ return _upd_date; }
			 set{ _upd_date = value; }
		}
		private string _upd_time;
		/// <summary>
		/// UPD_TIME
		/// </summary>
        [Persistent("UPD_TIME")]
		[DisplayName("录入时间")]
		public string UPD_TIME
		{
			 get{ return _upd_time; }
			 set{ _upd_time = value; }
		}
		/// <summary>
		/// In this class TEST_COND is labelled as the heat-treatment condition, while HTM_NOTE
		/// below holds a heat-treatment remark; both are free text.
		/// </summary>
		private string _test_cond;
		/// <summary>
		/// TEST_COND
		/// </summary>
        [Persistent("TEST_COND")]
		[DisplayName("热处理条件")]
		public string TEST_COND
		{
			 get{ return _test_cond; }
			 set{ _test_cond = value; }
		}
		private string _htm_note;
		/// <summary>
		/// HTM_NOTE
		/// </summary>
        [Persistent("HTM_NOTE")]
		[DisplayName("热处理备注")]
		public string HTM_NOTE
		{
			 get{ return _htm_note; }
			 set{ _htm_note = value; }
		}
		private string _smp_mk_note;
		/// <summary>
		/// SMP_MK_NOTE
		/// </summary>
        [Persistent("SMP_MK_NOTE")]
		[DisplayName("加工备注")]
		public string SMP_MK_NOTE
		{
			 get{ return _smp_mk_note; }
			 set{ _smp_mk_note = value; }
		}
		private string _smp_spec;
		/// <summary>
		/// SMP_SPEC
		/// </summary>
        [Persistent("SMP_SPEC")]
		[DisplayName("试样加工规格")]
		public string SMP_SPEC
		{
			 get{ return _smp_spec; }
			 set{ _smp_spec = value; }
		}
		private string _test_dir;
		/// <summary>
		/// TEST_DIR
		/// </summary>
        [Persistent("TEST_DIR")]
		[DisplayName("试验方向")]
		public string TEST_DIR
		{
			 get{ return _test_dir; }
			 set{ _test_dir = value; }
		}
		private string _smp_mk_postion;
		/// <summary>
		/// SMP_MK_POSTION
		/// </summary>
        [Persistent("SMP_MK_POSTION")]
		[DisplayName("试验加工位置")]
		public string SMP_MK_POSTION
		{
			 get{ return _smp_mk_postion; }
			 set{ _smp_mk_postion = value; }
		}
		private string _test_stand;
		/// <summary>
		/// TEST_STAND
		/// </summary>
        [Persistent("TEST_STAND")]
		[DisplayName("检试验标准方法")]
		public string TEST_STAND
		{
			 get{ return _test_stand; }
			 set{ _test_stand = value; }
		}
		/// <summary>
		/// IMP_SHAP is labelled notch shape, the same idea as IMPACT_KND's label, yet the two are
		/// independent fields that a caller sets separately.
		/// </summary>
		private string _imp_shap;
		/// <summary>
		/// IMP_SHAP
		/// </summary>
        [Persistent("IMP_SHAP")]
		[DisplayName("开槽形状")]
		public string IMP_SHAP
		{
			 get{ return _imp_shap; }
			 set{ _imp_shap = value; }
		}
		/// <summary>
		/// SAMPFREQ and FREQNUM, the routine frequency kind and count, are both strings, so a count
		/// such as "3" is never parsed or range-checked here; a caller converting it with int.Parse
		/// gets an exception on null or empty text.
		/// </summary>
		private string _SAMPFREQ;
		/// <summary>
		/// SAMPFREQ
		/// </summary>
        [Persistent("SAMPFREQ")]
		[DisplayName("频率种类（常规）")]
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
		[DisplayName("频率数（常规）")]
		public string FREQNUM
		{
			 get{ return _FREQNUM; }
			 set{ _FREQNUM = value; }
		}
		private string _impact_sample_cd;
		/// <summary>
		/// IMPACT_SAMPLE_CD
		/// </summary>
        [Persistent("IMPACT_SAMPLE_CD")]
		[DisplayName("试样规格（常规）")]
		public string IMPACT_SAMPLE_CD
		{
			 get{ return _impact_sample_cd; }
			 set{ _impact_sample_cd = value; }
		}
		/// <summary>
		/// REUSE is a free-text flag for whether the routine setting is reused; the class fixes no
		/// allowed values, so writers and readers must agree on the text.
		/// </summary>
		private string _reuse;
		/// <summary>
		/// REUSE
		/// </summary>
        [Persistent("REUSE")]
		[DisplayName("是否复用（常规）")]
		public string REUSE
		{
			 get{ return _reuse; }
			 set{ _reuse = value; }
		}
		  
	 }
}
