/*
 * Carries one order item's hardness-test settings: the same order keys, classification, test kind
 * and temperature as the impact record, a hardness type with integer bounds and a judgement code,
 * heat-treatment, entry and preparation fields, and the routine frequency and reuse settings. Each
 * property passes straight through to a private field with no validation, and the class and its
 * properties carry the same Table, Persistent and DisplayName pattern as the other records.
 */
using System;
using SOA.Persistent;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
	 [Serializable]
     [Table("QP_QLTY_MATR_HD")]
	 public class QP_QLTY_MATR_HD
	 {
	  																		
		/// <summary>
		/// ORD_NO and ORD_ITEM identify the order item and start out null; nothing here requires
		/// them before the object is used.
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
		/// The test temperature is a string, so it is never parsed or compared numerically here.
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
		private string _hard_typ;
		/// <summary>
		/// HARD_TYP
		/// </summary>
        [Persistent("HARD_TYP")]
		[DisplayName("硬度试验类别代码")]
		public string HARD_TYP
		{
			 get{ return _hard_typ; }
			 set{ _hard_typ = value; }
		}
		/// <summary>
		/// HARD_MIN and HARD_MAX are ints and read 0 until set, so a row given only a maximum of
		/// 250 reports a minimum of 0, indistinguishable from an explicit lower bound of 0.
		/// </summary>
		private int _hard_min;
		/// <summary>
		/// HARD_MIN
		/// </summary>
        [Persistent("HARD_MIN")]
		[DisplayName("硬度试验最小值")]
		public int HARD_MIN
		{
			 get{ return _hard_min; }
			 set{ _hard_min = value; }
		}
		private int _hard_max;
		/// <summary>
		/// HARD_MAX
		/// </summary>
        [Persistent("HARD_MAX")]
		[DisplayName("硬度试验最大值")]
		public int HARD_MAX
		{
			 get{ return _hard_max; }
			 set{ _hard_max = value; }
		}
		/// <summary>
		/// The judgement code and the heat-treatment code below are free strings stored as given.
		/// </summary>
		private string _hard_dsc_cd;
		/// <summary>
		/// HARD_DSC_CD
		/// </summary>
        [Persistent("HARD_DSC_CD")]
		[DisplayName("硬度试验判定代码")]
		public string HARD_DSC_CD
		{
			 get{ return _hard_dsc_cd; }
			 set{ _hard_dsc_cd = value; }
		}
		private string _hard_htm_cd;
		/// <summary>
		/// HARD_HTM_CD
		/// </summary>
        [Persistent("HARD_HTM_CD")]
		[DisplayName("硬度试样热处理代码")]
		public string HARD_HTM_CD
		{
			 get{ return _hard_htm_cd; }
			 set{ _hard_htm_cd = value; }
		}
		/// <summary>
		/// UPD_DATE and UPD_TIME are plain strings written by callers; this class never fills them
		/// in when other properties change.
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
		/// Depth, test position and count (HD_DEEP, TEST_POSITION, HARD_NUM) are all strings, so a
		/// count like "5" must be parsed by any caller doing arithmetic, and null or non-numeric
		/// text passes through untouched.
		/// </summary>
		private string _HD_DEEP;
		/// <summary>
		/// HD_DEEP
		/// </summary>
        [Persistent("HD_DEEP")]
		[DisplayName("硬度加工深度")]
		public string HD_DEEP
		{
			 get{ return _HD_DEEP; }
			 set{ _HD_DEEP = value; }
		}
		private string _test_position;
		/// <summary>
		/// TEST_POSITION
		/// </summary>
        [Persistent("TEST_POSITION")]
		[DisplayName("检验位置(硬度检测位置)")]
		public string TEST_POSITION
		{
			 get{ return _test_position; }
			 set{ _test_position = value; }
		}
		private string _hard_num;
		/// <summary>
		/// HARD_NUM
		/// </summary>
        [Persistent("HARD_NUM")]
		[DisplayName("硬度试验数量")]
		public string HARD_NUM
		{
			 get{ return _hard_num; }
			 set{ _hard_num = value; }
		}
		/// <summary>
		/// SAMPFREQ, FREQNUM and REUSE repeat the routine settings of the impact record under the
		/// same names, but each record holds its own copy with nothing linking them.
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
