using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// 形变标准查询对象
    /// </summary>
    public class YctdStQueryArgs
    {
        /// <summary>
        /// 查询开始时间
        /// </summary>
        public DateTime START_TIME
        {
            // DateTime is a value type, so an unset start is DateTime.MinValue.
            get; set;
        }

        /// <summary>
        /// 查询结束时间
        /// </summary>
        public DateTime END_TIME
        {
            get; set;
        }
        /// <summary>
        /// STANDARD_NO
        /// </summary>
        public string STANDARD_NO
        {
            // STANDARD_NO and TD_STANDARD_NO are separate filters, and setting one leaves the
            // other null.
            get; set;
        }
        /// <summary>
        /// TD_STANDARD_NO
        /// </summary>
        public string TD_STANDARD_NO
        {
            get; set;
        }

        /// <summary>
        /// PLT
        /// </summary>
        public string PLT
        {
            get; set;
        }

        /// <summary>
        /// PLT_NAME
        /// </summary>
        public string PLT_NAME
        {
            get; set;
        }

        /// <summary>
        /// SEQ_NO
        /// </summary>
        public string SEQ_NO
        {
            // SEQ_NO is a string, so "10" sorts before "9" if ordered as text.
            get; set;
        }
    }
}
