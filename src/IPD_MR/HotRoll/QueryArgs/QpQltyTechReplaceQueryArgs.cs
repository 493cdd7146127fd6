using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// 钢种转换质量工艺规则参数N设置
    /// </summary>
    public class QpQltyTechReplaceQueryArgs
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
        /// 机组
        /// </summary>
        public string MILL_PLT
        {
            // This field is named MILL_PLT here but PLT in QpQltyTechReplaceRequestArgs.
            get; set;
        }
        /// <summary>
        /// 原钢种
        /// </summary>
        public string ORESTLGRD
        {
            get; set;
        }
        /// <summary>
        /// 目标钢种
        /// </summary>
        public string TGT_STLGRD
        {
            get; set;
        }
        /// <summary>
        /// 板坯厚度最小值
        /// </summary>
        public string SLAB_THK_MIN
        {
            // The slab and product thickness bounds are separate string pairs with no ordering
            // check.
            get; set;
        }
        /// <summary>
        /// 板坯厚度最大值
        /// </summary>
        public string SLAB_THK_MAX
        {
            get; set;
        }
        /// <summary>
        /// 成品厚度最小值 20180609_生技确认
        /// </summary>
        public string ORD_THK_MIN
        {
            get; set;
        }
        /// <summary>
        /// 成品厚度最大值 20180609_生技确认
        /// </summary>
        public string ORD_THK_MAX
        {
            get; set;
        }
        /// <summary>
        /// 目标加热温度
        /// </summary>
        public string HEAT_TGT_TMP
        {
            // HEAT_TGT_TMP is held apart from its MAX and MIN, and nothing here keeps the target
            // inside them.
            get; set;
        }
        /// <summary>
        /// 目标加热上限温度
        /// </summary>
        public string HEAT_TGT_TMP_MAX
        {
            get; set;
        }
        /// <summary>
        /// 目标加热下限温度
        /// </summary>
        public string HEAT_TGT_TMP_MIN
        {
            get; set;
        }
    }
}
