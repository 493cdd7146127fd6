using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// 执行标准厚度公差命令查询对象
    /// </summary>
    public class ThkTolerQueryArgs
    {
        /// <summary>
        /// 查询开始时间
        /// </summary>
        public DateTime START_TIME
        {
            // An unset start time reads as DateTime.MinValue.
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
        /// 主键
        /// </summary>
        public string PK
        {
            get; set;
        }
        /// <summary>
        /// 工厂
        /// </summary>
        public string PLT
        {
            // PLT is free text and is null when not set.
            get; set;
        }
    

        /// <summary>
        /// 分隔范围
        /// </summary>
        public string INTER_RANGE
        {
            // INTER_RANGE is one string value, not a START/END pair.
            get; set;
        }
    }
}
