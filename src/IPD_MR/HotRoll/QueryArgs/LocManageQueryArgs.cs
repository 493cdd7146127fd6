using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// 板坯库区物性规则-Q 计划编制方案 板坯个宽最少扣减实物
    /// </summary>
    public class LocManageQueryArgs
    {
        /// <summary>
        /// 查询开始时间
        /// </summary>
        public DateTime START_TIME
        {
            // An unset DateTime defaults to DateTime.MinValue.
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
            // This is a string property and is null when not supplied.
            get; set;
        }
       

        /// <summary>
        /// 库区管理分级
        /// </summary>
        public string WAREH_MANAGE_CLASS
        {
            get; set;
        }

        /// <summary>
        /// 按坯种分-库区建议值
        /// </summary>
        public string SUB_KND
        {
            // SUB_KND is free text, and no list of allowed values is checked here.
            get; set;
        }
    }
}
