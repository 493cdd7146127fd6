namespace dorrodor.IPD.Entity.IPD_PS.RequestArgs
{
    /// <summary>
    /// Property names match SUPERSEDE_HISTORY columns, but no Persistent attributes map them, and
    /// every value, measurements included, is a string. Per its comments, requests must not write
    /// PROC_CD, while STATE is written by the page.
    /// </summary>
    public class SupersedeRequestArgs
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 钢板号
        /// </summary>
        public string PLATE_NO { get; set; }

        /// <summary>
        /// 标准号
        /// </summary>
        public string APLY_STDSPEC { get; set; }        

        /// <summary>
        ///进程状态(请求 不允许写这个值)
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
        /// 重量
        /// </summary>
        public string WGT { get; set; }

        /// <summary>
        /// 是否重新热处理(Y 是 / N 否)
        /// </summary>
        public string REDO_HOT { get; set; }

        /// <summary>
        /// 定尺代码
        /// </summary>
        public string SIZE_KND { get; set; }

        /// <summary>
        /// 切边
        /// </summary>
        public string TRIMMING { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        public string ORD_NO { get; set; }

        /// <summary>
        /// 替代率
        /// </summary>
        public string SUB_RATE { get; set; }

        /// <summary>
        /// 订单序列号
        /// </summary>
        public string ORD_ITEM { get; set; }

        /// <summary>
        /// 钢种
        /// </summary>
        public string STLGRD { get; set; }


        /// <summary>
        ///是否接收替代(页面写入) 
        /// </summary>
        public string STATE { get; set; }
    }
}
