namespace dorrodor.IPD.Entity
{
    /// <summary>
    /// The lowercase names become the JSON keys msg, data and code, and code is text rather than a
    /// number.
    /// </summary>
    public class RequestEntity
    {
        /// <summary>
        /// 返回消息
        /// </summary>
        public string msg
        {
            get;
            set;
        }
        /// <summary>
        /// 返回数据
        /// </summary>
        public object data
        {
            get;
            set;
        }
        /// <summary>
        /// 返回编码
        /// </summary>
        public string code { get; set; }
    }
}
