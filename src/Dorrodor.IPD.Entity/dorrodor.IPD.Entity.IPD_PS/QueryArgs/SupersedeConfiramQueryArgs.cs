using System;

namespace dorrodor.IPD.Entity.IPD_PS.QueryArgs
{
    /// <summary>
    /// Holds the filter values for supersede confirmation queries and does no validation of its
    /// own. The two times are non-nullable DateTime and default to DateTime.MinValue when left
    /// unset. All dimensions, including the SURPLUS_ values, are strings, so any comparison by size
    /// needs parsing first, and non-numeric text is not rejected here. Unlike the plate query
    /// arguments, no property here carries a persistence attribute.
    /// </summary>
    public class SupersedeConfiramQueryArgs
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
        /// 工序代码
        /// </summary>
        public string PROC_CD { get; set; }
        /// <summary>
        /// 厚度
        /// </summary>
        public string THK { get; set; }
        /// <summary>
        /// 宽度
        /// </summary>
        public string WID { get; set; }
        /// <summary>
        /// 长度
        /// </summary>
        public string LEN { get; set; }
        /// <summary>
        /// 剩余厚度
        /// </summary>
        public string SURPLUS_THK { get; set; }
        /// <summary>
        /// 剩余宽度
        /// </summary>
        public string SURPLUS_WID { get; set; }
        /// <summary>
        /// 剩余长度
        /// </summary>
        public string SURPLUS_LEN { get; set; }
        /// <summary>
        /// 剩余层级
        /// </summary>
        public string SURPLUS_PER { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public string ORD_NO { get; set; }
        /// <summary>
        /// 订单顺序
        /// </summary>
        public string ORD_ITEM { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string STATE { get; set; }
        /// <summary>
        /// 栏板可用状态(Y 是 N 否 空 全部)
        /// </summary>
        public string IS_FULL { get; set; }
        /// <summary>
        /// 栏板可用状态1
        /// </summary>
        public string HAN_STATE { get; set; }
        /// <summary>
        /// 栏板可用状态2
        /// </summary>
        public string HAN_CON { get; set; }
        /// <summary>
        /// 栏板当前库区
        /// </summary>
        public string GP_CUR_INV { get; set; }
        /// <summary>
        /// 栏板级别
        /// </summary>
        public string IS_END { get; set; }
        /// <summary>
        /// 订单级别
        /// </summary>
        public string ORD_FL { get; set; }
        /// <summary>
        /// 订单当前工序
        /// </summary>
        public string PROC_CD_NOW { get; set; }
        /// <summary>
        /// 所属品种
        /// </summary>
        public string DIVISION { get; set; }
    }
}
