using System;

namespace dorrodor.IPD.Entity.IPD_MR.StdMgt.QueryArgs
{
    /// <summary>
    /// Filter with STLGRD plus three string range pairs on cut lengths: basic, top and bottom.
    /// Nothing here requires a START_ value to be below its END_ partner, and the DateTime bounds
    /// are never null.
    /// </summary>
    public class EpTopEndStdQueryArgs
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
		/// 钢种
		/// </summary>
		public string STLGRD { get; set; }
		/// <summary>
		/// 开始基本定尺长度
		/// </summary>
		public string START_BASIC_CUT_LEN { get; set; }
		/// <summary>
		/// 结束基本定尺长度
		/// </summary>
		public string END_BASIC_CUT_LEN { get; set; }
		/// <summary>
		/// 开始上接率定尺开始
		/// </summary>
		public string START_TOP_CUT_LEN { get; set; }
		/// <summary>
		/// 结束上接率定尺开始
		/// </summary>
		public string END_TOP_CUT_LEN { get; set; }
		/// <summary>
		/// 开始下接率定尺开始
		/// </summary>
		public string START_BOTTOM_CUT_LEN { get; set; }
		/// <summary>
		/// 结束下接率定尺开始
		/// </summary>
		public string END_BOTTOM_CUT_LEN { get; set; }
    }
}
