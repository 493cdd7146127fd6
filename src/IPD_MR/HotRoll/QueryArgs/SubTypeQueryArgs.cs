using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// 库区目标编码优化Q-板型坯子类型查询对象
    /// </summary>
    public class SubTypeQueryArgs
    {
        /// <summary>
        /// 查询开始时间
        /// </summary>
        public DateTime START_TIME
        {
            // An unset start time is DateTime.MinValue.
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
            // This is a string and is null when not supplied.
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
        /// 板型坯子类别
        /// </summary>
        public string SUB_TYPE
        {
            // SUB_TYPE is free text, and no allowed values are enforced here.
            get; set;
        }
    }
}
