/*
 * Holds one row of the CONFIRMSMPNO table, which links a sample to a plate and its order along
 * with a DATA payload and certificate details. The SOA.Persistent Table and Persistent attributes
 * bind the class and each property to the table and its columns. The same object can also be
 * written as JSON through Newtonsoft.Json or through .NET serialization. No logic lives here, so
 * any parsing of the timestamp, thickness or flag values is left to callers.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// Each property is a string auto-property that starts as null, so a row built without a value
    /// keeps null rather than an empty string. The Persistent argument, not the property name,
    /// selects the column, so renaming a property is only safe while its Persistent argument stays
    /// the same. MemberSerialization.OptOut makes Json.NET write every public property unless it is
    /// marked with JsonIgnore. DisplayName supplies the label that component-model consumers such
    /// as property grids show. Nothing here checks that SMP_NO, PLATE_NO or ORD_NO are filled.
    /// </summary>
    [Serializable]
    [Table("CONFIRMSMPNO")]
    [JsonObject(MemberSerialization.OptOut)]
    public class CONFIRMSMPNO
    {
        /// <summary>
        /// 取样号
        /// </summary>
        [Persistent("SMP_NO")]
        [DisplayName("取样号")]
        public string SMP_NO { set; get; }

        /// <summary>
        /// 试样标准
        /// </summary>
        [Persistent("SMP_STDSPEC")]
        [DisplayName("试样标准")]
        public string SMP_STDSPEC { set; get; }

        /// <summary>
        /// 钢板号
        /// </summary>
        [Persistent("PLATE_NO")]
        [DisplayName("钢板号")]
        public string PLATE_NO { set; get; }

        /// <summary>
        /// 钢板标准
        /// </summary>
        [Persistent("PLATE_STDSPEC")]
        [DisplayName("钢板标准")]
        public string PLATE_STDSPEC { set; get; }

        /// <summary>
        /// 订单号
        /// </summary>
        [Persistent("ORD_NO")]
        [DisplayName("订单号")]
        public string ORD_NO { set; get; }

        /// <summary>
        /// 序列号
        /// </summary>
        [Persistent("ORD_ITEM")]
        [DisplayName("序列号")]
        public string ORD_ITEM { set; get; }

        /// <summary>
        /// 订单标准
        /// </summary>
        [Persistent("ORD_STDSPEC")]
        [DisplayName("订单标准")]
        public string ORD_STDSPEC { set; get; }

        /// <summary>
        /// 电文
        /// </summary>
        [Persistent("DATA")]
        [DisplayName("电文")]
        public string DATA { set; get; }

        /// <summary>
        /// 录入时间
        /// </summary>
        [Persistent("INS_DATE")]
        [DisplayName("录入时间")]
        public string INS_DATE { set; get; }

        /// <summary>
        /// 工厂
        /// </summary>
        [Persistent("PLT")]
        [DisplayName("工厂")]
        public string PLT { set; get; }

        /// <summary>
        /// 1970.1.1 8:00:00 至当前时间的毫秒数
        /// </summary>
        [Persistent("TIMESTAMP")]
        [DisplayName("1970.1.1 8:00:00 至当前时间的毫秒数")]
        public string TIMESTAMP { set; get; }

        /// <summary>
        /// 质保书类型
        /// </summary>
        [Persistent("CERT_TYPE")]
        [DisplayName("质保书类型")]
        public string CERT_TYPE { set; get; }

        /// <summary>
        /// 订单厚度
        /// </summary>
        [Persistent("ORD_THK")]
        [DisplayName("订单厚度")]
        public string ORD_THK { set; get; }

        /// <summary>
        /// 是否并样
        /// </summary>
        [Persistent("IS_BING")]
        [DisplayName("是否并样")]
        public string IS_BING { set; get; }
    }
}
