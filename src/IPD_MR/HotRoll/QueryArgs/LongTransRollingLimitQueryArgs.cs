using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// 长向轧制厚度限制设定查询对象
    /// </summary>
    public class LongTransRollingLimitQueryArgs
	{
		/// <summary>
		/// 查询开始时间
		/// </summary>
		public DateTime START_TIME
        {
            // DateTime is a value type, so an absent start is DateTime.MinValue.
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
        /// 板坯厚度开始值
        /// </summary>
        public string START_SLAB_THICK
        {
            // The slab thickness range is text, and START and END are not compared here.
            get; set;
        }
        /// <summary>
        /// 板坯厚度结束值
        /// </summary>
        public string END_SLAB_THICK
        {
            get; set;
        }
        /// <summary>
        /// 板坯宽度下限
        /// </summary>
        public string SLAB_WIDTH_MIN
        {
            // The width bounds are strings, and either one may be null without the other.
            get; set;
        }
        /// <summary>
        /// 板坯宽度上限
        /// </summary>
        public string SLAB_WIDTH_MAX
        {
            get; set;
        }
        /// <summary>
        /// 宽度余量开始值
        /// </summary>
        public string START_THK_MAX_ALLOW
        {
            // The START and END of this allowance are independent strings with no ordering check.
            get; set;
        }
        /// <summary>
        ///宽度余量结束值
        /// </summary>
        public string END_THK_MAX_ALLOW
        {
            get; set;
        }
    }
}
