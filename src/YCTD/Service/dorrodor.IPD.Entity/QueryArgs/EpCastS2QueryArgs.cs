using System;

namespace dorrodor.IPD.Entity.QueryArgs
{
    /// <summary>
    /// Filter with MINI and MAXI as string bounds. Neither they nor the DateTime bounds are checked
    /// for order here.
    /// </summary>
    public class EpCastS2QueryArgs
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
		/// 钢种大类
		/// </summary>
		public string STLGRD_GRP { get; set; }
		/// <summary>
		/// 二冷比水量下限
		/// </summary>
		public string MINI { get; set; }
		/// <summary>
		/// 二冷比水量上限
		/// </summary>
		public string MAXI { get; set; }
    }
}
