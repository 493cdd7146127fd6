namespace dorrodor.IPD.Entity.IPD_PS.QueryArgs
{
    /// <summary>
    /// Holds the filter values for supersede queries. They are grouped by the comments inside the
    /// class: general fields first, then two blocks for the thick-plate queries. Nothing ties a
    /// field to its group at runtime, so any block may be filled. Ranges come as START_/END_ pairs
    /// for thickness, length and width. All of these are strings, so the bounds need parsing and
    /// their order is not checked. This class has no time filter.
    /// </summary>
    public class SupersedeQueryArgs
    {
        //普通厚度倍尺代替查询
        /// <summary>
        /// 栏板号
        /// </summary>
        public string PLATE_NO { get; set; }
        /// <summary>
        /// 标准号
        /// </summary>
        public string APLY_STDSPEC { get; set; }
        /// <summary>
        /// 工序代码
        /// </summary>
        public string PROC_CD { get; set; }
        /// <summary>
        /// 起始厚度
        /// </summary>
        public string START_THK { get; set; }
        /// <summary>
        /// 终止厚度
        /// </summary>
        public string END_THK { get; set; }
        /// <summary>
        /// 宽度
        /// </summary>
        public string WID { get; set; }
        /// <summary>
        /// 长度
        /// </summary>
        public string LEN { get; set; }
        /// <summary>
        /// 重量
        /// </summary>
        public string WGT { get; set; }
        /// <summary>
        /// 热轧倍尺判断标志
        /// </summary>
        public string REDO_HOT { get; set; }
        /// <summary>
        /// 尺寸规格类型
        /// </summary>
        public string SIZE_KND { get; set; }
        /// <summary>
        /// 切边宽度
        /// </summary>
        public string TRIMMING { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public string ORD_NO { get; set; }
        /// <summary>
        /// 调整产出率
        /// </summary>
        public string SUB_RATE { get; set; }
        /// <summary>
        /// 订单顺序
        /// </summary>
        public string ORD_ITEM { get; set; }
        /// <summary>
        /// 钢种
        /// </summary>
        public string STLGRD { get; set; }
        //厚板厚度倍尺专用查询
        /// <summary>
        /// 起始长度
        /// </summary>
        public string START_LEN { get; set; }
        /// <summary>
        /// 终止长度
        /// </summary>
        public string END_LEN { get; set; }
        /// <summary>
        /// 起始宽度
        /// </summary>
        public string START_WID { get; set; }
        /// <summary>
        /// 终止宽度
        /// </summary>
        public string END_WID { get; set; }
        //厚板成材率倍尺专用查询
        /// <summary>
        /// 栏板可用状态(Y 是 N 否 空 全部)
        /// </summary>
        public string IS_FULL { get; set; }
        /// <summary>
        /// 栏板当前库区
        /// </summary>
        public string GP_CUR_INV { get; set; }
        /// <summary>
        /// 订单数量
        /// </summary>
        public string SUB_LACK_NUM { get; set; }
        /// <summary>
        /// 板坯号
        /// </summary>
        public string SLAB_NO { get; set; }
    }
}
