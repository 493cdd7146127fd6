/*
 * Maps one row of TB_YARD_SPE, labelled as the special yard locations, to ten string properties
 * whose Persistent attributes name the matching columns. The JsonObject attribute has Json.NET
 * write the public properties under these same names. No member validates or fills a value, so the
 * insert and update stamps stay null until set.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;

namespace dorrodor.IPD.Entity.IPD_PS
{
    /// <summary>
    /// 特殊库位表，维护特殊库位
    /// </summary>
    [Serializable, Table("TB_YARD_SPE")]
    [Newtonsoft.Json.JsonObject]
    public class TB_YARD_SPE
    {
        #region Model
        /// <summary>
        /// String key with no generator here; a new instance holds null.
        /// </summary>
        private string _pk;
        /// <summary>
        /// LOC and PLT are independent; nothing here stops one location being stored for two
        /// plants, or twice for one plant.
        /// </summary>
        private string _loc;
        private string _plt;
        private string _remark;
        /// <summary>
        /// Insert date and time are two strings, so ordering insert moments needs both; rows with
        /// the same INS_DATE order only by INS_TIME text.
        /// </summary>
        private string _ins_date;
        private string _ins_time;
        private string _ins_emp;
        /// <summary>
        /// No setter fills the update stamps; changing LOC leaves UPD_DATE, UPD_TIME and UPD_EMP as
        /// they were.
        /// </summary>
        private string _upd_date;
        private string _upd_time;
        private string _upd_emp;
        /// <summary>
        /// 主键
        /// </summary>
        [Persistent("PK")]
        [DisplayName("主键")]
        public string PK
        {
            set { _pk = value; }
            get { return _pk; }
        }
        /// <summary>
        /// 垛位号
        /// </summary>
        [Persistent("LOC")]
        [DisplayName("垛位号")]
        public string LOC
        {
            set { _loc = value; }
            get { return _loc; }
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
        /// 备注
        /// </summary>
        [Persistent("REMARK")]
        [DisplayName("备注")]
        public string REMARK
        {
            set { _remark = value; }
            get { return _remark; }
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
