/*
 * Holds one point of a trend chart: STLGRD is the fixed X value and six string properties carry
 * the y-series, each tied to a column by its Persistent attribute. Every value, including the
 * average rate and the piece count, is stored as text and nothing here computes or parses it.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;

namespace dorrodor.IPD.Entity.IPD_PS
{
    /// <summary>
    /// The Table attribute names TREND_ANALYSIS, and JsonObject has Json.NET write the public
    /// properties by name.
    /// </summary>
    [Serializable, Table("TREND_ANALYSIS")]
    [Newtonsoft.Json.JsonObject]
    public class TREND_ANALYSIS
    {
        #region
        private string _plate_no;
        private string _stlgrd;
        /// <summary>
        /// Field _supered_time backs the property and column SUPERSED_TIME; the spellings differ,
        /// so search for both when tracing it.
        /// </summary>
        private string _supered_time;
        private string _plate_size;
        private string _ord_wgt;
        /// <summary>
        /// The average is stored as given, not derived from history rows here.
        /// </summary>
        private string _ave_sup_rate;
        /// <summary>
        /// Piece count as text, so "10" sorts before "9" when ordered as strings.
        /// </summary>
        private string _sup_num;
        private string _yield_ratio;

        /// <summary>
        /// 钢板号
        /// </summary>
        [Persistent("PLATE_NO")]
        [DisplayName("钢板号")]
        public string PLATE_NO
        {
            set { _plate_no = value; }
            get { return _plate_no; }
        }
        /// <summary>
        /// X坐标固定值 钢种
        /// </summary>
        [Persistent("STLGRD")]
        [DisplayName("钢种")]
        public string STLGRD
        {
            set { _stlgrd = value; }
            get { return _stlgrd; }
        }
        /// <summary>
        /// y1  替代日期
        /// </summary>
        [Persistent("SUPERSED_TIME")]
        [DisplayName("替代日期")]
        public string SUPERSED_TIME
        {
            set { _supered_time = value; }
            get { return _supered_time; }
        }
        /// <summary>
        /// y2  钢板规格
        /// </summary>
        [Persistent("PLATE_SIZE")]
        [DisplayName("钢板规格")]
        public string PLATE_SIZE
        {
            set { _plate_size = value; }
            get { return _plate_size; }
        }
        /// <summary>
        /// y3  订单重量
        /// </summary>
        [Persistent("ORD_WGT")]
        [DisplayName("订单重量")]
        public string ORD_WGT
        {
            set { _ord_wgt = value; }
            get { return _ord_wgt; }
        }
        /// <summary>
        /// y4  平均替代率
        /// </summary>
        [Persistent("AVE_SUP_RATE")]
        [DisplayName("平均替代率")]
        public string AVE_SUP_RATE
        {
            set { _ave_sup_rate = value; }
            get { return _ave_sup_rate; }
        }
        /// <summary>
        /// y5  替代块数
        /// </summary>
        [Persistent("SUP_NUM")]
        [DisplayName("替代块数")]
        public string SUP_NUM
        {
            set { _sup_num = value; }
            get { return _sup_num; }
        }
        /// <summary>
        /// y6  成材率
        /// </summary>
        [Persistent("YIELD_RATIO")]
        [DisplayName("成材率")]
        public string YIELD_RATIO
        {
            set { _yield_ratio = value; }
            get { return _yield_ratio; }
        }
        #endregion
    }
}
