/*
 * Carries one order item's metallographic test settings: order keys and test kind, then grain size
 * and austenite grain size groups with heat-treatment temperature, unit, holding time, method and
 * decimal grade bounds, a decarburized-layer group with an upper limit, a banded-structure grade,
 * entry stamps, preparation notes, test method, routine frequency, ferrite content bounds and a
 * reuse flag. Every property is a pass-through to a private field with no checks, and the class
 * follows the same Table, Persistent and DisplayName pattern as the other records.
 */
using System;
using SOA.Persistent;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
	 [Serializable]
     [Table("QP_QLTY_MATR_HE")]
	 public class QP_QLTY_MATR_HE
	 {
	  																		
		/// <summary>
		/// ORD_NO and ORD_ITEM identify the order item; both start out null.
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
		/// <summary>
		/// By its label this one heat-treatment code serves both decarburization and grain size
		/// samples, so the class keeps a single value for the two.
		/// </summary>
		private string _metal_htm_cd;
		/// <summary>
		/// METAL_HTM_CD
		/// </summary>
        [Persistent("METAL_HTM_CD")]
		[DisplayName("金相试样热处理代码(RMV_CAR,GRAIN_SIZE)")]
		public string METAL_HTM_CD
		{
			 get{ return _metal_htm_cd; }
			 set{ _metal_htm_cd = value; }
		}
		/// <summary>
		/// The grain size heat-treatment temperature is an int with its unit in
		/// GRAIN_SIZE_TMP_UNIT; both the temperature and the holding time below read 0 when unset,
		/// which cannot be told apart from a real 0.
		/// </summary>
		private int _grain_size_tmp;
		/// <summary>
		/// GRAIN_SIZE_TMP
		/// </summary>
        [Persistent("GRAIN_SIZE_TMP")]
		[DisplayName("晶粒度热处理温度")]
		public int GRAIN_SIZE_TMP
		{
			 get{ return _grain_size_tmp; }
			 set{ _grain_size_tmp = value; }
		}
		private string _grain_size_tmp_unit;
		/// <summary>
		/// GRAIN_SIZE_TMP_UNIT
		/// </summary>
        [Persistent("GRAIN_SIZE_TMP_UNIT")]
		[DisplayName("晶粒度热处理温度单位")]
		public string GRAIN_SIZE_TMP_UNIT
		{
			 get{ return _grain_size_tmp_unit; }
			 set{ _grain_size_tmp_unit = value; }
		}
		/// <summary>
		/// The holding time has no unit property, so only the bare number is recorded.
		/// </summary>
		private int _grain_size_time;
		/// <summary>
		/// GRAIN_SIZE_TIME
		/// </summary>
        [Persistent("GRAIN_SIZE_TIME")]
		[DisplayName("晶粒度保温时间")]
		public int GRAIN_SIZE_TIME
		{
			 get{ return _grain_size_time; }
			 set{ _grain_size_time = value; }
		}
		private string _grain_size_mth;
		/// <summary>
		/// GRAIN_SIZE_MTH
		/// </summary>
        [Persistent("GRAIN_SIZE_MTH")]
		[DisplayName("显示晶粒方法")]
		public string GRAIN_SIZE_MTH
		{
			 get{ return _grain_size_mth; }
			 set{ _grain_size_mth = value; }
		}
		/// <summary>
		/// Grain size grade bounds are decimal so half grades fit, e.g. a range from 5.5 to 8; the
		/// class keeps no ordering between minimum and maximum.
		/// </summary>
		private decimal _grain_size_min;
		/// <summary>
		/// GRAIN_SIZE_MIN
		/// </summary>
        [Persistent("GRAIN_SIZE_MIN")]
		[DisplayName("晶粒度级别最小值")]
		public decimal GRAIN_SIZE_MIN
		{
			 get{ return _grain_size_min; }
			 set{ _grain_size_min = value; }
		}
		private decimal _grain_size_max;
		/// <summary>
		/// GRAIN_SIZE_MAX
		/// </summary>
        [Persistent("GRAIN_SIZE_MAX")]
		[DisplayName("晶粒度级别最大值")]
		public decimal GRAIN_SIZE_MAX
		{
			 get{ return _grain_size_max; }
			 set{ _grain_size_max = value; }
		}
		private string _grain_size_dsc_cd;
		/// <summary>
		/// GRAIN_SIZE_DSC_CD
		/// </summary>
        [Persistent("GRAIN_SIZE_DSC_CD")]
		[DisplayName("晶粒度判定代码")]
		public string GRAIN_SIZE_DSC_CD
		{
			 get{ return _grain_size_dsc_cd; }
			 set{ _grain_size_dsc_cd = value; }
		}
		/// <summary>
		/// The OST_ group repeats the grain size heat-treatment fields for austenite grain size,
		/// with its own temperature, unit, time and method, independent of the group above.
		/// </summary>
		private int _ost_grain_size_tmp;
		/// <summary>
		/// OST_GRAIN_SIZE_TMP
		/// </summary>
        [Persistent("OST_GRAIN_SIZE_TMP")]
		[DisplayName("奥氏体(本质)晶粒度热处理温度")]
		public int OST_GRAIN_SIZE_TMP
		{
			 get{ return _ost_grain_size_tmp; }
			 set{ _ost_grain_size_tmp = value; }
		}
		private string _ost_grain_size_tmp_unit;
		/// <summary>
		/// OST_GRAIN_SIZE_TMP_UNIT
		/// </summary>
        [Persistent("OST_GRAIN_SIZE_TMP_UNIT")]
		[DisplayName("奥氏体(本质)晶粒度热处理温度单位")]
		public string OST_GRAIN_SIZE_TMP_UNIT
		{
			 get{ return _ost_grain_size_tmp_unit; }
			 set{ _ost_grain_size_tmp_unit = value; }
		}
		private int _ost_grain_size_time;
		/// <summary>
		/// OST_GRAIN_SIZE_TIME
		/// </summary>
        [Persistent("OST_GRAIN_SIZE_TIME")]
		[DisplayName("奥氏体(本质)晶粒度保温时间")]
		public int OST_GRAIN_SIZE_TIME
		{
			 get{ return _ost_grain_size_time; }
			 set{ _ost_grain_size_time = value; }
		}
		private string _ost_grain_size_mth;
		/// <summary>
		/// OST_GRAIN_SIZE_MTH
		/// </summary>
        [Persistent("OST_GRAIN_SIZE_MTH")]
		[DisplayName("奥氏体(本质)显示晶粒方法")]
		public string OST_GRAIN_SIZE_MTH
		{
			 get{ return _ost_grain_size_mth; }
			 set{ _ost_grain_size_mth = value; }
		}
		/// <summary>
		/// The grade difference is stored as a string, not a number, so a value such as "2" is
		/// never parsed here.
		/// </summary>
		private string _ost_grain_size_cha;
		/// <summary>
		/// OST_GRAIN_SIZE_CHA
		/// </summary>
        [Persistent("OST_GRAIN_SIZE_CHA")]
		[DisplayName("奥氏体(本质)晶粒度级差")]
		public string OST_GRAIN_SIZE_CHA
		{
			 get{ return _ost_grain_size_cha; }
			 set{ _ost_grain_size_cha = value; }
		}
		private decimal _ost_grain_size_min;
		/// <summary>
		/// OST_GRAIN_SIZE_MIN
		/// </summary>
        [Persistent("OST_GRAIN_SIZE_MIN")]
		[DisplayName("DS类夹杂物级别")]
		public decimal OST_GRAIN_SIZE_MIN
		{
			 get{ return _ost_grain_size_min; }
			 set{ _ost_grain_size_min = value; }
		}
		private decimal _ost_grain_size_max;
		/// <summary>
		/// OST_GRAIN_SIZE_MAX
		/// </summary>
        [Persistent("OST_GRAIN_SIZE_MAX")]
		[DisplayName("奥氏体(本质)晶粒度最小值")]
		public decimal OST_GRAIN_SIZE_MAX
		{
			 get{ return _ost_grain_size_max; }
			 set{ _ost_grain_size_max = value; }
		}
		private string _ost_grain_size_dsc_cd;
		/// <summary>
		/// OST_GRAIN_SIZE_DSC_CD
		/// </summary>
        [Persistent("OST_GRAIN_SIZE_DSC_CD")]
		[DisplayName("奥氏体(本质)晶粒度最大值")]
		public string OST_GRAIN_SIZE_DSC_CD
		{
			 get{ return _ost_grain_size_dsc_cd; }
			 set{ _ost_grain_size_dsc_cd = value; }
		}
		/// <summary>
		/// The decarburized layer has only an upper bound, RMV_CAR_MAX, as a decimal that reads 0
		/// when unset, alongside string sample, type and judgement codes.
		/// </summary>
		private string _rmv_car_smp_cd;
		/// <summary>
		/// RMV_CAR_SMP_CD
		/// </summary>
        [Persistent("RMV_CAR_SMP_CD")]
		[DisplayName("脱碳层取样代码")]
		public string RMV_CAR_SMP_CD
		{
			 get{ return _rmv_car_smp_cd; }
			 set{ _rmv_car_smp_cd = value; }
		}
		private string _rmv_car_typ;
		/// <summary>
		/// RMV_CAR_TYP
		/// </summary>
        [Persistent("RMV_CAR_TYP")]
		[DisplayName("脱碳层类别代码")]
		public string RMV_CAR_TYP
		{
			 get{ return _rmv_car_typ; }
			 set{ _rmv_car_typ = value; }
		}
		private decimal _rmv_car_max;
		/// <summary>
		/// RMV_CAR_MAX
		/// </summary>
        [Persistent("RMV_CAR_MAX")]
		[DisplayName("脱碳层最大值")]
		public decimal RMV_CAR_MAX
		{
			 get{ return _rmv_car_max; }
			 set{ _rmv_car_max = value; }
		}
		private string _rmv_car_dsc_cd;
		/// <summary>
		/// RMV_CAR_DSC_CD
		/// </summary>
        [Persistent("RMV_CAR_DSC_CD")]
		[DisplayName("脱碳层判定代码")]
		public string RMV_CAR_DSC_CD
		{
			 get{ return _rmv_car_dsc_cd; }
			 set{ _rmv_car_dsc_cd = value; }
		}
		/// <summary>
		/// The banded-structure test keeps a single decimal grade and a judgement code, with no
		/// separate lower and upper bounds.
		/// </summary>
		private decimal _belt_str_grd;
		/// <summary>
		/// BELT_STR_GRD
		/// </summary>
        [Persistent("BELT_STR_GRD")]
		[DisplayName("带形试验级别")]
		public decimal BELT_STR_GRD
		{
			 get{ return _belt_str_grd; }
			 set{ _belt_str_grd = value; }
		}
		private string _belt_str_dsc_cd;
		/// <summary>
		/// BELT_STR_DSC_CD
		/// </summary>
        [Persistent("BELT_STR_DSC_CD")]
		[DisplayName("带形试验判定代码")]
		public string BELT_STR_DSC_CD
		{
			 get{ return _belt_str_dsc_cd; }
			 set{ _belt_str_dsc_cd = value; }
		}
		/// <summary>
		/// The entry stamps here are labelled as update date and time, but like the other records
		/// they are plain strings that callers must set.
		/// </summary>
		private string _upd_date;
		/// <summary>
		/// UPD_DATE
		/// </summary>
        [Persistent("UPD_DATE")]
		[DisplayName("更新日期")]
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
		[DisplayName("更新时间")]
		public string UPD_TIME
		{
			 get{ return _upd_time; }
			 set{ _upd_time = value; }
		}
		/// <summary>
		/// In this record TEST_COND is labelled as an inspection remark, while the same property
		/// name on the impact and hardness records is labelled as the heat-treatment condition.
		/// </summary>
		private string _test_cond;
		/// <summary>
		/// TEST_COND
		/// </summary>
        [Persistent("TEST_COND")]
		[DisplayName("检验备注")]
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
		/// TEST_METHOD is stored apart from TEST_STAND, so the standard and the method can be set
		/// independently.
		/// </summary>
		private string _test_method;
		/// <summary>
		/// TEST_METHOD
		/// </summary>
        [Persistent("TEST_METHOD")]
		[DisplayName("试验方法")]
		public string TEST_METHOD
		{
			 get{ return _test_method; }
			 set{ _test_method = value; }
		}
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
		/// <summary>
		/// Ferrite content bounds are strings, so any comparison on them is textual unless a caller
		/// parses them: in ordinal order "9.5" sorts after "10".
		/// </summary>
		private string _fe_content_min;
		/// <summary>
		/// FE_CONTENT_MIN
		/// </summary>
        [Persistent("FE_CONTENT_MIN")]
		[DisplayName("铁素体含量下限（常规）")]
		public string FE_CONTENT_MIN
		{
			 get{ return _fe_content_min; }
			 set{ _fe_content_min = value; }
		}
		private string _fe_content_max;
		/// <summary>
		/// FE_CONTENT_MAX
		/// </summary>
        [Persistent("FE_CONTENT_MAX")]
		[DisplayName("铁素体含量上限（常规）")]
		public string FE_CONTENT_MAX
		{
			 get{ return _fe_content_max; }
			 set{ _fe_content_max = value; }
		}
		private string _fe_content_dsc_cd;
		/// <summary>
		/// FE_CONTENT_DSC_CD
		/// </summary>
        [Persistent("FE_CONTENT_DSC_CD")]
		[DisplayName("铁素体含量判定代码（常规）")]
		public string FE_CONTENT_DSC_CD
		{
			 get{ return _fe_content_dsc_cd; }
			 set{ _fe_content_dsc_cd = value; }
		}
		/// <summary>
		/// REUSE is a free-text flag with no fixed values, as on the other records.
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
