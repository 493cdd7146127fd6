using System;

namespace dorrodor.IPD.Entity.StdMgt.QueryArgs
{
    /// <summary>
    /// Filter with string range pairs for slab thickness and cut loss length. START_TIME and
    /// END_TIME are non-nullable, so unset values read as DateTime.MinValue.
    /// </summary>
    public class EpCcmLossStdQueryArgs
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
		/// 开始板坯厚度
		/// </summary>
		public string START_THK { get; set; }
		/// <summary>
		/// 结束板坯厚度
		/// </summary>
		public string END_THK { get; set; }
		/// <summary>
		/// 钢种
		/// </summary>
		public string STLGRD { get; set; }
		/// <summary>
		/// 开始定尺损失长度
		/// </summary>
		public string START_CCM_LOSS { get; set; }
		/// <summary>
		/// 结束定尺损失长度
		/// </summary>
		public string END_CCM_LOSS { get; set; }
    }
}
