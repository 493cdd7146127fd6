using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs
{
    /// <summary>
    /// 剩余板坯替代性计划方案Q-板坯建议库区查询对象
    /// </summary>
    public class RemaPlaSubsiWarehManageQueryArgs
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
            get; set;
        }
        /// <summary>
        /// 库区管理分级
        /// </summary>
        public string WAREH_MANAGE_CLASS
        {
            // WAREH_MANAGE_CLASS is free text, and no allowed values are checked.
            get; set;
        }
        /// <summary>
        /// 按坯种分-库区建议值
        /// </summary>
        public string SUB_KND
        {
            get; set;
        }
        /// <summary>
        /// 开始交付期
        /// </summary>
        public string START_DELI_PERI
        {
            // The delivery period bounds are strings, and start and end are not compared here.
            get; set;
        }
        /// <summary>
        /// 结束交付期
        /// </summary>
        public string END_DELI_PERI
        {
            get; set;
        }
        /// <summary>
        /// 开始替代比率
        /// </summary>
        public string START_SUBSI_RATE
        {
            // The substitution rate bounds are text as well, so a missing bound stays null rather
            // than zero.
            get; set;
        }
        /// <summary>
        /// 结束替代比率
        /// </summary>
        public string END_SUBSI_RATE
        {
            get; set;
        }
    }
}
