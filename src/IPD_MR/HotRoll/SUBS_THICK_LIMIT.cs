using System;
using dorrodor.IPD.Entity;
using SOA.Persistent;
using Newtonsoft.Json;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{
    /// <summary>
    /// 厚度分谷参数设置Entity实体
    /// </summary>
    [Serializable]
    [Table("SUBS_THICK_LIMIT")]
    [JsonObject]
    public class SUBS_THICK_LIMIT
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Persistent("PK")]
        [DisplayName("主键")]
        public string PK{get;set; }
        
        /// <summary>
        /// 机组
        /// </summary>
        [Persistent("PLT")]
        [DisplayName("工厂代码")]
        public string PLT{get;set; }
		
        /// <summary>
        /// 钢种
        /// </summary>
        [Persistent("STLGRD")]
        [DisplayName("钢种")]
        public string STLGRD{get;set; }

		/// <summary>
		/// 板坯厚度
		/// </summary>
		[Persistent("SLAB_THICK")]
		[DisplayName("板坯厚度")]
		public string SLAB_THICK { get; set; }


		/// <summary>
		/// 最小轧制厚度
		/// </summary>
		[Persistent("THK_MIN")]
		[DisplayName("最小轧制厚度")]
		public string THK_MIN { get; set; }

        /// <summary>
        /// 最大轧制厚度
        /// </summary>
        [Persistent("THK_MAX")]
		[DisplayName("最大轧制厚度")]
		public string THK_MAX { get; set; }

		/// <summary>
		/// 录入日期
		/// </summary>
		[Persistent("INS_DATE")]
		[DisplayName("录入日期")]
		public string INS_DATE { get; set; }

		/// <summary>
		/// 录入时刻
		/// </summary>
		[Persistent("INS_TIME")]
		[DisplayName("录入时刻")]
		public string INS_TIME { get; set; }

		/// <summary>
		/// 录入人员
		/// </summary>
		[Persistent("INS_EMP")]
		[DisplayName("录入人员")]
		public string INS_EMP { get; set; }

		/// <summary>
		/// 修改日期
		/// </summary>
		[Persistent("UPD_DATE")]
		[DisplayName("修改日期")]
		public string UPD_DATE { get; set; }

		/// <summary>
		/// 修改时刻
		/// </summary>
		[Persistent("UPD_TIME")]
		[DisplayName("修改时刻")]
		public string UPD_TIME { get; set; }

		/// <summary>
		/// 修改人员
		/// </summary>
		[Persistent("UPD_EMP")]
		[DisplayName("修改人员")]
		public string UPD_EMP { get; set; }
	}
	
}
