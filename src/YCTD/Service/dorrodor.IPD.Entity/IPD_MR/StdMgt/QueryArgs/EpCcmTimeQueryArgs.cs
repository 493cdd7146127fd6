using System;

namespace dorrodor.IPD.Entity.IPD_MR.StdMgt.QueryArgs
{
    /// <summary>
    /// Filter whose range pairs are all strings: SLAB_WID_MIN and SLAB_WID_MAX, START_ and
    /// END_CCM_SPEED, and START_ and END_SLAB_THK. No numeric parse or order check happens here.
    /// START_TIME and END_TIME cannot be null.
    /// </summary>
    public class EpCcmTimeQueryArgs
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime START_TIME { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime END_TIME { get; set; }
        /// <summary>
		/// 工厂
		/// </summary>
		public string PLT { get; set; }
		/// <summary>
		/// 机号
		/// </summary>
		public string PRC_LINE { get; set; }
		/// <summary>
		/// 板坯宽度下限
		/// </summary>
		public string SLAB_WID_MIN { get; set; }
		/// <summary>
		/// 板坯宽度上限
		/// </summary>
		public string SLAB_WID_MAX { get; set; }
		/// <summary>
		/// 钢种大类
		/// </summary>
		public string STLGRD_GRP { get; set; }
		/// <summary>
		/// 开始拉速正常
		/// </summary>
		public string START_CCM_SPEED { get; set; }
		/// <summary>
		/// 结束拉速正常
		/// </summary>
		public string END_CCM_SPEED { get; set; }
		/// <summary>
		/// 开始板坯厚度死供
		/// </summary>
		public string START_SLAB_THK { get; set; }
		/// <summary>
		/// 结束板坯厚度死供
		/// </summary>
		public string END_SLAB_THK { get; set; }
    }
}
