using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// 计划编制在途计划替代性质量规格查询对象
    /// </summary>
    public class OnwayPlaFungibleSpeciQueryArgs
	{
		/// <summary>
		/// 查询开始时间
		/// </summary>
		public DateTime START_TIME
        {
            // An unset start time defaults to DateTime.MinValue.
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
        /// 开始钢种代表
        /// </summary>
        public string START_LIBRARY
        {
            // START_LIBRARY and END_LIBRARY are free text and are not compared with each other
            // here.
            get; set;
        }
        /// <summary>
        /// 结束钢种代表
        /// </summary>
        public string END_LIBRARY
        {
            get; set;
        }
        /// <summary>
        /// 切割能力
        /// </summary>
        public string CUT_ABILITY
        {
            // CUT_ABILITY is text and is null when not given.
            get; set;
        }
    }
}
