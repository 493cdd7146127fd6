using System;
using System.ComponentModel;
using SOA.Persistent;

namespace dorrodor.IPD.Entity.IPD_PS.QueryArgs
{
    /// <summary>
    /// Holds the filter values for plate queries; nothing here validates or requires any field.
    /// START_TIME and END_TIME are non-nullable DateTime, so when unset they hold DateTime.MinValue
    /// rather than null, and "not given" cannot be told apart from that value. CUR_INV stays null
    /// unless assigned, so readers must handle both null and an empty array. THK_TOL_MIN and
    /// THK_TOL_MAX are strings and must be parsed before any numeric use. APLY_STDSPEC and
    /// STANDARD_NO carry the same description but are separate properties. Only the attributed
    /// properties carry a column name and display label.
    /// </summary>
    public class GpPlateQueryArgs
    {
        /// <summary>
        /// 查询时间节点起始时间
        /// </summary>
        public DateTime START_TIME { get; set; }
        /// <summary>
        /// 查询时间节点结束时间
        /// </summary>
        public DateTime END_TIME { get; set; }
        /// <summary>
        /// 栏板号
        /// </summary>
        public string PLATE_NO { get; set; }
        /// <summary>
        /// 钢种
        /// </summary>
        public string PLT { get; set; }
        /// <summary>
        /// 工序代码
        /// </summary>
        public string PROC_CD { get; set; }
        /// <summary>
        /// 质量代码
        /// </summary>
        public string STLGRD { get; set; }
        /// <summary>
        /// 标准号
        /// </summary>
        public string APLY_STDSPEC { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public string ORD_NO { get; set; }
        /// <summary>
        /// 订单顺序
        /// </summary>
        public string ORD_ITEM { get; set; }
        /// <summary>
        /// 原始订单号
        /// </summary>
        public string ORG_ORD_NO { get; set; }
        /// <summary>
        /// 原始订单顺序
        /// </summary>
        public string ORG_ORD_ITEM { get; set; }
        /// <summary>
        /// 质量证明书号
        /// </summary>
        public string OUT_SHEET_NO { get; set; }
        /// <summary>
        /// 栏板类别
        /// </summary>
        public string TYPES { get; set; }
        /// <summary>
        /// 质保书类型
        /// </summary>
        [PersistentAttribute("CERT_TYPE")]
        [DisplayName("质保书类型")]
        public string CERT_TYPE { get; set; }
        /// <summary>
        /// 试样号
        /// </summary>
        [PersistentAttribute("SMP_NO")]
        [DisplayName("试样号")]
        public string SMP_NO { get; set; }
        /// <summary>
        /// 试样号类型
        /// </summary>
        public string SMP_NO_TYPE { get; set; }
        /// <summary>
        /// 所属品种
        /// </summary>
        public string DIVISION { get; set; }
        /// <summary>
        /// 标准号
        /// </summary>
        [PersistentAttribute("STANDARD_NO")]
        [DisplayName("标准号")]
        public string STANDARD_NO { get; set; }
        /// <summary>
        /// 替代标准
        /// </summary>
        [PersistentAttribute("TD_STANDARD_NO")]
        [DisplayName("替代标准")]
        public string TD_STANDARD_NO { get; set; }
        /// <summary>
        /// 库区
        /// </summary>
        public string[] CUR_INV { get; set; }
        /// <summary>
        /// 类别
        /// </summary>
        [PersistentAttribute("INVENTORY_TYPE")]
        [DisplayName("类别")]
        public string INVENTORY_TYPE { get; set; }
        /// <summary>
        /// 不维护
        /// </summary>
        [PersistentAttribute("TD_FL")]
        [DisplayName("不维护")]
        public string TD_FL { get; set; }
        /// <summary>
        /// 取证标志(Y 是 N 否 空 全部)
        /// </summary>
        public string RETRIEVAL { get; set; }
        /// <summary>
        /// 厚度公差最小值
        /// </summary>
        [PersistentAttribute("THK_TOL_MIN")]
        [DisplayName("厚度公差最小值")]
        public string THK_TOL_MIN { get; set; }
        /// <summary>
        /// 厚度公差最大值
        /// </summary>
        [PersistentAttribute("THK_TOL_MAX")]
        [DisplayName("厚度公差最大值")]
        public string THK_TOL_MAX { get; set; }
    }
}
