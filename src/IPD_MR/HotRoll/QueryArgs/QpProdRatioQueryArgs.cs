using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// 个钢种成材率标准查询对象 -Q
    /// </summary>
    public class QpProdRatioQueryArgs
	{
		/// <summary>
		/// 查询开始时间
		/// </summary>
		public DateTime START_TIME
        {
            // DateTime is a value type, so an unset start means DateTime.MinValue.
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
        /// 标准
        /// </summary>
        public string STDSPEC
        {
            get; set;
        }
        /// <summary>
        /// 交货状态
        /// </summary>
        public string DELIVERY_STATUS
        {
            get; set;
        }
        /// <summary>
        /// 冲击温度下限
        /// </summary>
        public string IMPACT_TMP_MIN
        {
            // The impact temperature bounds are strings. A missing bound is null, and no ordering
            // check is made.
            get; set;
        }
        /// <summary>
        /// 冲击温度上限
        /// </summary>
        public string IMPACT_TMP_MAX
        {
            get; set;
        }
        /// <summary>
        /// 合同厚度下限
        /// </summary>
        public string ORD_THK_MIN
        {
            // ORD_THK_MIN/MAX and THK_MIN/THK_MAX are two separate thickness pairs kept side by
            // side. Neither pair fills the other.
            get; set;
        }
        /// <summary>
        /// 合同厚度上限
        /// </summary>
        public string ORD_THK_MAX
        {
            get; set;
        }
        /// <summary>
        /// 成品厚度下限
        /// </summary>
        public string THK_MIN
        {
            get; set;
        }
        /// <summary>
        /// 成品厚度上限
        /// </summary>
        public string THK_MAX
        {
            get; set;
        }
        /// <summary>
        /// 是否切边
        /// </summary>
        public string IF_ROLL
        {
            // IF_ROLL is text, and no allowed values are enforced here.
            get; set;
        }
        /// <summary>
        /// 开始成材率
        /// </summary>
        public string START_RATE
        {
            // START_RATE and END_RATE are not compared, so a start above the end is kept as given.
            get; set;
        }
        /// <summary>
        /// 结束成材率
        /// </summary>
        public string END_RATE
        {
            get; set;
        }
    }
}
