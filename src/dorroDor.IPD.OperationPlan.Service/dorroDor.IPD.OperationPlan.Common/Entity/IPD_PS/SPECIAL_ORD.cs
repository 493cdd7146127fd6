/*
 * Maps rows of the SPECIAL_ORD table to objects. Each property carries a SOA.Persistent.Persistent
 * attribute naming its column and a DisplayName giving its Chinese label. Serializable and
 * JsonObject let the same object pass through .NET serialization and Json.NET. Every column is
 * held as a string, including the entry and update dates and times, so the code that fills or
 * reads it must do any parsing or formatting.
 */
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_PS
{
    /// <summary>
    /// 特定订单配置表
    /// </summary>
    [Serializable]
    [SOA.Persistent.Table("SPECIAL_ORD")]
    [Newtonsoft.Json.JsonObject]
    public class SPECIAL_ORD
    {
        /// <summary>
        /// 订单号
        /// </summary>
        [SOA.Persistent.Persistent("ORD_NO")]
        [DisplayName("订单号")]
        public string ORD_NO
        {
            // No property here sets IsKey, so the class does not declare which columns identify a
            // row. Compare TB_SLAB_CONFIG_C1, where ID is marked as a key.
            get;
            set;
        }
        /// <summary>
        /// 订单探项次号
        /// </summary>
        [SOA.Persistent.Persistent("ORD_ITEM")]
        [DisplayName("订单探项次号")]
        public string ORD_ITEM
        {
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        [SOA.Persistent.Persistent("ORD_CON")]
        [DisplayName("备注")]
        public string ORD_CON
        {
            get;
            set;
        }

        /// <summary>
        /// 录入日期
        /// </summary>
        [SOA.Persistent.Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        public string INS_DATE
        {
            // Entry date and entry time are kept in two separate strings, and no format is
            // enforced here, so whatever text a caller writes is what gets stored.
            get;
            set;
        }

        /// <summary>
        /// 录入时刻
        /// </summary>
        [SOA.Persistent.Persistent("INS_TIME")]
        [DisplayName("录入时刻")]
        public string INS_TIME
        {
            get;
            set;
        }

        /// <summary>
        /// 录入人员
        /// </summary>
        [SOA.Persistent.Persistent("INS_EMP")]
        [DisplayName("录入人员")]
        public string INS_EMP
        {
            get;
            set;
        }
        /// <summary>
        /// 更新日期
        /// </summary>
        [SOA.Persistent.Persistent("UPD_DATE")]
        [DisplayName("更新日期")]
        public string UPD_DATE
        {
            get;
            set;
        }

        /// <summary>
        /// 更新时刻
        /// </summary>
        [SOA.Persistent.Persistent("UPD_TIME")]
        [DisplayName("更新时刻")]
        public string UPD_TIME
        {
            get;
            set;
        }

        /// <summary>
        /// 更新人员
        /// </summary>
        [SOA.Persistent.Persistent("UPD_EMP")]
        [DisplayName("更新人员")]
        public string UPD_EMP
        {
            get;
            set;
        }
    }
}
