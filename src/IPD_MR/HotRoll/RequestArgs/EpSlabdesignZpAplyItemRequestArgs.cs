namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.RequestArgs
{
    /// <summary>
    /// Request body for an applicable-item record. Every field is a string, so dates, times and the
    /// MINI/MAXI range all arrive as text, with no ordering check between MINI and MAXI, and an
    /// omitted field is null.
    /// </summary>
    public class EpSlabdesignZpAplyItemRequestArgs
    {
		/// <summary>
		/// 机组地区
		/// </summary>
		public string PLT { get; set; }

		/// <summary>
		/// 适用项目
		/// </summary>
		public string APLY_ITEM { get; set; }

		/// <summary>
		/// 机号
		/// </summary>
		public string PRC_LINE { get; set; }

		/// <summary>
		/// 是否适用
		/// </summary>
		public string APLY_FL { get; set; }

		/// <summary>
		/// 范围最小值
		/// </summary>
		public string MINI { get; set; }

		/// <summary>
		/// 范围最大值
		/// </summary>
		public string MAXI { get; set; }

		/// <summary>
		/// 录入日期
		/// </summary>
		public string INS_DATE { get; set; }

		/// <summary>
		/// 录入时刻
		/// </summary>
		public string INS_TIME { get; set; }

		/// <summary>
		/// 录入人员
		/// </summary>
		public string INS_EMP { get; set; }

		/// <summary>
		/// 修改日期
		/// </summary>
		public string UPD_DATE { get; set; }

		/// <summary>
		/// 修改时刻
		/// </summary>
		public string UPD_TIME { get; set; }

		/// <summary>
		/// 修改人员
		/// </summary>
		public string UPD_EMP { get; set; }
		/// <summary>
		/// 适用项目名称
		/// </summary>
		public string APLY_ITEM_NAME { get; set; }

	}
}
