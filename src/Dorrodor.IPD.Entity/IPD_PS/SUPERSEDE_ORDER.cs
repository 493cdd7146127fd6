using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_PS
{
    /// <summary>
    /// 替代订单信息
    /// </summary>
    [Serializable, Table("SUPERSEDE_ORDER"), JsonObject]
    public class SUPERSEDE_ORDER
    {
        /// <summary>
        /// 钢板号
        /// </summary>
        [Persistent("PLATE_NO"), DisplayName("钢板号")]
        public string PLATE_NO { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        [Persistent("ORD_NO"), DisplayName("订单号")]
        public string ORD_NO { get; set; }

        /// <summary>
        /// 订单项次号
        /// </summary>
        [Persistent("ORD_ITEM"), DisplayName("订单项次号")]
        public string ORD_ITEM { get; set; }

        /// <summary>
        /// 替代后订单订单标准
        /// </summary>
        [Persistent("STDSPEC"), DisplayName("替代后订单订单标准")]
        public string STDSPEC { get; set; }

        /// <summary>
        /// 替代后订单厚度
        /// </summary>
        [Persistent("ORD_THK"), DisplayName("替代后订单厚度")]
        public string ORD_THK { get; set; }

        /// <summary>
        /// 替代后订单长度
        /// </summary>
        [Persistent("ORD_LEN"), DisplayName("替代后订单长度")]
        public string ORD_LEN { get; set; }

        /// <summary>
        /// 替代后订单重量
        /// </summary>
        [Persistent("ORD_WGT"), DisplayName("替代后订单重量")]
        public string ORD_WGT { get; set; }

        /// <summary>
        /// 替代后订单客户名称
        /// </summary>
        [Persistent("CUST_CD"), DisplayName("替代后订单客户名称")]
        public string CUST_CD { get; set; }

        /// <summary>
        /// 替代后订单订单用途
        /// </summary>
        [Persistent("ENDUSE_CD"), DisplayName("替代后订单订单用途")]
        public string ENDUSE_CD { get; set; }

        /// <summary>
        /// 替代后订单订单种类
        /// </summary>
        [Persistent("ORD_KND"), DisplayName("替代后订单订单种类")]
        public string ORD_KND { get; set; }

        /// <summary>
        /// X坐标
        /// </summary>
        [Persistent("X"), DisplayName("X坐标")]
        public string X { get; set; }

        /// <summary>
        /// Y坐标
        /// </summary>
        [Persistent("Y"), DisplayName("Y坐标")]
        public string Y { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        [Persistent("WID"), DisplayName("宽度")]
        public string WID { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        [Persistent("HEIGTH"), DisplayName("高度")]
        public string HEIGTH { get; set; }
    }
}
