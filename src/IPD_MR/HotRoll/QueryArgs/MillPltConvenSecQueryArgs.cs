using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// Q 桁架剑山参数设定查询对象
    /// </summary>
    public class MillPltConvenSecQueryArgs
	{
		/// <summary>
		/// 查询开始时间
		/// </summary>
		public DateTime START_TIME
        {
            // An unset start time is DateTime.MinValue, not null.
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
        /// 厚度区间ID
        /// </summary>
        public string PK
        {
            // This is a string and is null when not set.
            get; set;
        }
        /// <summary>
        /// 开始板坯厚度
        /// </summary>
        public string START_SLAB_THICK
        {
            get; set;
        }
        /// <summary>
        /// 结束板坯厚度
        /// </summary>
        public string END_SLAB_THICK
        {
            get; set;
        }
        /// <summary>
        /// 板坯宽度
        /// </summary>
        public string SLAB_WIDTH
        {
            // SLAB_WIDTH is a single value that sits beside the SLAB_WID_MIN and SLAB_WID_MAX
            // bounds. Nothing here keeps it between them.
            get; set;
        }
        /// <summary>
        /// 板坯宽度下限
        /// </summary>
        public string SLAB_WID_MIN
        {
            get; set;
        }
        /// <summary>
        /// 板坯宽度上限
        /// </summary>
        public string SLAB_WID_MAX
        {
            get; set;
        }
    }
}
