using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// 扩宽系数上限(缩减率上限)规则查询对象
    /// </summary>
    public class SpreFactMaxGridQueryArgs
	{
		/// <summary>
		/// 查询开始时间
		/// </summary>
		public DateTime START_TIME
        {
            // DateTime cannot be null, so an unset start is DateTime.MinValue.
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
        /// 机组
        /// </summary>
        public string PLT
        {
            get; set;
        }
        /// <summary>
        /// 厚度区间最小值
        /// </summary>
        public string THK_MIN
        {
            // The thickness interval bounds are strings with no ordering check.
            get; set;
        }
        /// <summary>
        /// 厚度区间最大值
        /// </summary>
        public string THK_MAX
        {
            get; set;
        }
        /// <summary>
        /// 开始扩宽系数上限(缩减率上
        /// </summary>
        public string START_SPRE_FACT_MAX
        {
            // The START and END of the spread factor cap are independent strings, and either may
            // be null.
            get; set;
        }
        /// <summary>
        /// 结束扩宽系数上限(缩减率上
        /// </summary>
        public string END_SPRE_FACT_MAX
        {
            get; set;
        }
    }
}
