using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// Query filter holding a time window plus text-valued thickness and slab-side bounds. Every
    /// string defaults to null.
    /// </summary>
    public class MillPltSlabQueryArgs
	{
		/// <summary>
		/// 查询开始时间
		/// </summary>
		public DateTime START_TIME
        {
            // DateTime cannot be null, so an unset start reads as DateTime.MinValue.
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
        /// 机组
        /// </summary>
        public string PLT
        {
            get; set;
        }
        /// <summary>
        /// 机号 
        /// </summary>
        public string NO
        {
            get; set;
        }
        /// <summary>
        /// 开始板坯厚度
        /// </summary>
        public string START_SLAB_THICK
        {
            // START_SLAB_THICK/END_SLAB_THICK and THK_MIN/THK_MAX are two separate thickness
            // pairs. Setting one pair does not fill the other.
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
        /// 厚度下限
        /// </summary>
        public string THK_MIN
        {
            get; set;
        }
        /// <summary>
        /// 厚度上限
        /// </summary>
        public string THK_MAX
        {
            get; set;
        }
        /// <summary>
        /// 板坯宽度短边最小长度
        /// </summary>
        public string SHORT_SIDE_MIN_LEN
        {
            // The short-side and long-side bounds are independent strings with no ordering check.
            get; set;
        }
        /// <summary>
        /// 板坯宽度短边最大长度
        /// </summary>
        public string SHORT_SIDE_MAX_LEN
        {
            get; set;
        }
        /// <summary>
        /// 板坯宽度长边最小长度
        /// </summary>
        public string LEN_SIDE_MIN_LEN
        {
            get; set;
        }
        /// <summary>
        /// 板坯宽度长边最大长度
        /// </summary>
        public string LEN_SIDE_MAX_LEN
        {
            get; set;
        }
    }
}
