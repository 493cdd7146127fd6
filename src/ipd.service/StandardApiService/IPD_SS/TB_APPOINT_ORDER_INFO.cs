/*
 * Describes a designated order: its number and item, status, agreement flag, standard and steel
 * grade, ordered size and weight, delivery date and quantity tolerances, weights at steelmaking
 * and casting, rolling wait, CAD material, plant, a remark and a customer code. Every property is
 * a string, including the sizes and weights.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;
using Newtonsoft.Json;
namespace dorrodor.IPD.Service.IPD_SS
{
	[Serializable]
    [Table("TB_APPOINT_ORDER_INFO")]
    [JsonObject]
    /// <summary>
    /// 指定订单信息表
    /// </summary>
    public class TB_APPOINT_ORDER_INFO
	{
        [Persistent("ORD_NO")]
        [DisplayName("订单号")]
        public string ORD_NO { get; set; }
        [Persistent("ORD_ITEM")]
        [DisplayName("订单序列号")]
        public string ORD_ITEM { get; set; }
        [Persistent("ORD_STS")]
        [DisplayName("状态")]
        public string ORD_STS { get; set; }
        [Persistent("XY_FLG")]
        [DisplayName("协议区分")]
        public string XY_FLG { get; set; }
        [Persistent("STDSPEC")]
        [DisplayName("标准")]
        public string STDSPEC { get; set; }
        [Persistent("STLGRD")]
        [DisplayName("钢种")]
        public string STLGRD { get; set; }
        /// <summary>
        /// ORD_THK, ORD_WID, ORD_LEN and ORD_WGT are strings. Comparing them with the decimal
        /// dimensions of a slab record needs a parse first, and an empty or null value has no
        /// numeric reading.
        /// </summary>
        [Persistent("ORD_THK")]
        [DisplayName("厚度")]
        public string ORD_THK { get; set; }
        [Persistent("ORD_WID")]
        [DisplayName("宽度")]
        public string ORD_WID { get; set; }
        [Persistent("ORD_LEN")]
        [DisplayName("长度")]
        public string ORD_LEN { get; set; }
        [Persistent("ORD_WGT")]
        [DisplayName("重量")]
        public string ORD_WGT { get; set; }
        [Persistent("SIZE_KND")]
        [DisplayName("定尺区分")]
        public string SIZE_KND { get; set; }
        [Persistent("DEL_TO_DATE")]
        [DisplayName("交货期")]
        public string DEL_TO_DATE { get; set; }
        [Persistent("PROD_WGT")]
        [DisplayName("订单量")]
        public string PROD_WGT { get; set; }
        /// <summary>
        /// DEL_TOL_MAX and DEL_TOL_MIN bound the order quantity held in PROD_WGT. As text they
        /// compare character by character, so "900" sorts after "1000" unless both are parsed.
        /// </summary>
        [Persistent("DEL_TOL_MAX")]
        [DisplayName("订单量上限")]
        public string DEL_TOL_MAX { get; set; }
        [Persistent("DEL_TOL_MIN")]
        [DisplayName("订单量下限")]
        public string DEL_TOL_MIN { get; set; }
        [Persistent("SMS_TOT_WGT")]
        [DisplayName("炼钢")]
        public string SMS_TOT_WGT { get; set; }
        [Persistent("CCM_TOT_WGT")]
        [DisplayName("连铸")]
        public string CCM_TOT_WGT { get; set; }
        [Persistent("ZGDD")]
        [DisplayName("轧钢等待")]
        public string ZGDD { get; set; }
        [Persistent("CADPL")]
        [DisplayName("CAD坯料")]
        public string CADPL { get; set; }
        [Persistent("CFM_MILL_PLT")]
        [DisplayName("工厂")]
        public string CFM_MILL_PLT { get; set; }
        /// <summary>
        /// COLOR_STROKE carries the remark label, so it is shown as a note field.
        /// </summary>
        [Persistent("COLOR_STROKE")]
        [DisplayName("备注")]
        public string COLOR_STROKE { get; set; }
        [Persistent("CUST_CD")]
        [DisplayName("客户代码")]
        public string CUST_CD { get; set; }
       
    }
}
