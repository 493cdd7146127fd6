using System;

namespace dorrodor.IPD.Entity
{
    /// <summary>
    /// Both times are non-nullable DateTime, so an unset bound reads as DateTime.MinValue rather
    /// than null.
    /// </summary>
    public class ProductLineQueryArgs
    {
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime START_TIME
        {
            get;
            set;
        }
        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime END_TIME
        {
            get;
            set;
        }
        /// <summary>
        /// 工厂
        /// </summary>
        public string PLT
        {
            get;
            set;
        }
        /// <summary>
        /// 机组
        /// </summary>
        public string PRC_LINE
        {
            get;
            set;
        }
        /// <summary>
        /// 适用机组
        /// </summary>
        public string APLY_ITEM
        {
            // APLY_ITEM and STLGRD hold codes, and APLY_ITEM_NAME and CD_NAME hold their display
            // names.
            get;
            set;
        }
        /// <summary>
        /// 是否热处理
        /// </summary>
        public string IF_HOT
        {
            // IF_HOT is a string flag, so any text is accepted.
            get;
            set;
        }
        /// <summary>
        /// 钢种
        /// </summary>
        public string STLGRD
        {
            get;
            set;
        }
        /// <summary>
        /// 机组
        /// </summary>
        public string APLY_ITEM_NAME
        {
            get;
            set;
        }
        /// <summary>
        /// 钢种名称
        /// </summary>
        public string CD_NAME
        {
            get;
            set;
        }
    }
}
