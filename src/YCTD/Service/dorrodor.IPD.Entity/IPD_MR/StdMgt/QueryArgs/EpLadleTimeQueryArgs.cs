using System;

namespace dorrodor.IPD.Entity.IPD_MR.StdMgt.QueryArgs
{
    /// <summary>
    /// STR_PROC and END_PROC are labelled as start and end process. START_ and END_LADLE_MOVE_TME
    /// bound the ladle move standard time as strings.
    /// </summary>
    public class EpLadleTimeQueryArgs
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
		/// 开始工序
		/// </summary>
		public string STR_PROC { get; set; }
		/// <summary>
		/// 结束工序
		/// </summary>
		public string END_PROC { get; set; }
		/// <summary>
		/// 钢包移动标准时间开始
		/// </summary>
		public string START_LADLE_MOVE_TME { get; set; }
		/// <summary>
		/// 钢包移动标准时间结束
		/// </summary>
		public string END_LADLE_MOVE_TME { get; set; }
    }
}
