using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// 绝热坑规定适用项目查询对象 2022-04-18
    /// </summary>
    public class EpSlabdesignQueryArgs
	{
		/// <summary>
		/// 查询开始时间
		/// </summary>
		public DateTime START_TIME
        {
            // DateTime is a value type, so a time left out of the request stays DateTime.MinValue
            // instead of null.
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
        /// 适用项目
        /// </summary>
        public string APLY_ITEM
        {
            get; set;
        }
        /// <summary>
        /// 机号
        /// </summary>
        public string PRC_LINE
        {
            get; set;
        }
        /// <summary>
        /// 是否启用
        /// </summary>
        public string APLY_FL
        {
            get; set;
        }
        /// <summary>
        /// 范围最小值
        /// </summary>
        public string MINI
        {
            // The range bounds are strings, so binding performs no numeric check on them.
            get; set;
        }
        /// <summary>
        /// 范围最大值
        /// </summary>
        public string MAXI
        {
            // MAXI is a string like MINI, so any comparison between the two depends on how the
            // consumer converts them.
            get; set;
        }
    }
}
