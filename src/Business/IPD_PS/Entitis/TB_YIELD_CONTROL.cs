/*
 * Maps one row of TB_YIELD_CONTROL, labelled as the yield parameters for substitution, to twelve
 * string properties tied to same-named columns by Persistent attributes. A row is keyed by ID and
 * carries plant, steel grade, two remaining-length values, a yield and insert and update stamps.
 * The class only stores values: it neither parses the numeric ones nor fills the stamps.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;

namespace dorrodor.IPD.Entity.IPD_PS
{
    /// <summary>
    /// 替代时成材率参数设置模块对应的实体
    /// </summary>
    [Serializable, Table("TB_YIELD_CONTROL")]
    [Newtonsoft.Json.JsonObject]
    public class TB_YIELD_CONTROL
    {
        #region Model
        /// <summary>
        /// String key with no generator here; a new instance holds null.
        /// </summary>
        private string _id;
        /// <summary>
        /// Nothing here makes plant plus grade unique, so two rows may give different yields for
        /// the same pair.
        /// </summary>
        private string _plt;
        private string _stlgrd;
        /// <summary>
        /// REMLEN and REMLEN_MIN share one display label and are both text; nothing checks that
        /// REMLEN_MIN is the smaller, and as text "500" sorts below "60".
        /// </summary>
        private string _remlen;
        private string _remlen_min;
        /// <summary>
        /// Yield as text with no range check; "0.9" and "90" are both accepted.
        /// </summary>
        private string _yield;
        /// <summary>
        /// Insert stamps split date, time and employee into three strings, none set automatically.
        /// </summary>
        private string _ins_date;
        private string _ins_time;
        private string _ins_emp;
        /// <summary>
        /// Update stamps are likewise left as assigned; changing YIELD does not touch them.
        /// </summary>
        private string _upd_date;
        private string _upd_time;
        private string _upd_emp;
        /// <summary>
        /// 主键
        /// </summary>
        [Persistent("ID")]
        [DisplayName("主键")]
        public string ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 工厂
        /// </summary>
        [Persistent("PLT")]
        [DisplayName("工厂")]
        public string PLT
        {
            set { _plt = value; }
            get { return _plt; }
        }
        /// <summary>
        /// 钢种
        /// </summary>
        [Persistent("STLGRD")]
        [DisplayName("钢种")]
        public string STLGRD
        {
            set { _stlgrd = value; }
            get { return _stlgrd; }
        }
        /// <summary>
        /// 剩余长度
        /// </summary>
        [Persistent("REMLEN")]
        [DisplayName("剩余长度")]
        public string REMLEN
        {
            set { _remlen = value; }
            get { return _remlen; }
        }
        /// <summary>
        /// 剩余长度
        /// </summary>
        [Persistent("REMLEN_MIN")]
        [DisplayName("剩余长度")]
        public string REMLEN_MIN
        {
            set { _remlen_min = value; }
            get { return _remlen_min; }
        }
        /// <summary>
        /// 成材率
        /// </summary>
        [Persistent("YIELD")]
        [DisplayName("成材率")]
        public string YIELD
        {
            set { _yield = value; }
            get { return _yield; }
        }
        /// <summary>
        /// 录入日期
        /// </summary>
        [Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        public string INS_DATE
        {
            set { _ins_date = value; }
            get { return _ins_date; }
        }
        /// <summary>
        /// 录入时刻
        /// </summary>
        [Persistent("INS_TIME")]
        [DisplayName("录入时刻")]
        public string INS_TIME
        {
            set { _ins_time = value; }
            get { return _ins_time; }
        }
        /// <summary>
        /// 录入人员
        /// </summary>
        [Persistent("INS_EMP")]
        [DisplayName("录入人员")]
        public string INS_EMP
        {
            set { _ins_emp = value; }
            get { return _ins_emp; }
        }
        /// <summary>
        /// 更新日期
        /// </summary>
        [Persistent("UPD_DATE")]
        [DisplayName("更新日期")]
        public string UPD_DATE
        {
            set { _upd_date = value; }
            get { return _upd_date; }
        }
        /// <summary>
        /// 更新时刻
        /// </summary>
        [Persistent("UPD_TIME")]
        [DisplayName("更新时刻")]
        public string UPD_TIME
        {
            set { _upd_time = value; }
            get { return _upd_time; }
        }
        /// <summary>
        /// 更新人员
        /// </summary>
        [Persistent("UPD_EMP")]
        [DisplayName("更新人员")]
        public string UPD_EMP
        {
            set { _upd_emp = value; }
            get { return _upd_emp; }
        }
        #endregion Model
    }
}
