namespace dorrodor.IPD.Entity.IPD_MR.HotRoll.RequestArgs
{
    /// <summary>
    /// Request body with the same thickness and heating fields as QpQltyTechReplaceQueryArgs, plus
    /// average, rough rolling and cooling bed temperatures. It uses PLT where the query class uses
    /// MILL_PLT. Every field is a string, so each target and its MIN and MAX arrive as separate
    /// text values. Nothing checks that a target lies between its bounds, and an omitted field is
    /// null.
    /// </summary>
    public class QpQltyTechReplaceRequestArgs
    {
		/// <summary>
		/// 机组
		/// </summary>
		public string PLT { get; set; }
		/// <summary>
		/// 原钢种
		/// </summary>
		public string ORESTLGRD { get; set; }

		/// <summary>
		/// 目标钢种
		/// </summary>
		public string TGT_STLGRD { get; set; }

		/// <summary>
		/// 板坯厚度最小值
		/// </summary>
		public string SLAB_THK_MIN { get; set; }

		/// <summary>
		/// 板坯厚度最大值
		/// </summary>
		public string SLAB_THK_MAX { get; set; }

		/// <summary>
		/// 成品厚度最小值 20180609_生技确认
		/// </summary>
		public string ORD_THK_MIN { get; set; }

		/// <summary>
		/// 成品厚度最大值 20180609_生技确认
		/// </summary>
		public string ORD_THK_MAX { get; set; }

		/// <summary>
		/// 目标加热温度度
		/// </summary>
		public string HEAT_TGT_TMP { get; set; }


		/// <summary>
		/// 目标加热上限温度
		/// </summary>
		public string HEAT_TGT_TMP_MAX { get; set; }

		/// <summary>
		/// 目标加热下限温度
		/// </summary>
		public string HEAT_TGT_TMP_MIN { get; set; }



		/// <summary>
		/// 目标平均温度
		/// </summary>
		public string AVGH_TGT_TMP { get; set; }

		/// <summary>
		/// 目标平均上限温度
		/// </summary>
		public string AVGH_TGT_TMP_MAX { get; set; }

		/// <summary>
		/// 目标平均下限温度
		/// </summary>
		public string AVGH_TGT_TMP_MIN { get; set; }


		/// <summary>
		/// 粗轧温度下限
		/// </summary>
		public string MILL_TMP_MIN { get; set; }

		/// <summary>
		/// 粗轧温度上限
		/// </summary>
		public string MILL_TMP_MAX { get; set; }

		/// <summary>
		/// 粗轧温度目标
		/// </summary>
		public string MILL_TMP_TGT { get; set; }
		
		/// <summary>
		/// 平均加热时间
		/// </summary>
		public string AVG_HEAT_TIME_MIN { get; set; }

		/// <summary>
		/// 冷床温度下限
		/// </summary>
		public string COOL_TMP_MIN { get; set; }

		/// <summary>
		/// 冷床温度上限
		/// </summary>
		public string COOL_TMP_MAX { get; set; }

		/// <summary>
		/// 冷床平均温度
		/// </summary>
		public string COOL_TMP_TGT { get; set; }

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

	}
}
