using System;
using dorrodor.IPD.Entity;
using SOA.Persistent;
using Newtonsoft.Json;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{
    /// <summary>
    /// 适用项目参数设置Entity实体
    /// </summary>
    [Serializable]
    [Table("ZP_APLY_ITEM")]
    [JsonObject]
    public class ZP_APLY_ITEM
    {
        /// <summary>
        /// 适用项目
        /// </summary>
        [Persistent("APLY_ITEM")]
        [DisplayName("适用项目")]
        public string APLY_ITEM{get;set; }
        
        /// <summary>
        /// 业务范围
        /// </summary>
        [Persistent("BIZ_AREA")]
        [DisplayName("业务范围")]
        public string BIZ_AREA{get;set; }
		
        /// <summary>
        /// 数据表ID
        /// </summary>
        [Persistent("TABLE_ID")]
        [DisplayName("数据表ID")]
        public string TABLE_ID{get;set; }

		/// <summary>
		/// 顺序
		/// </summary>
		[Persistent("SEQ")]
		[DisplayName("顺序")]
		public string SEQ { get; set; }


		/// <summary>
		/// 适用项目名称
		/// </summary>
		[Persistent("APLY_ITEM_NAME")]
		[DisplayName("适用项目名称")]
		public string APLY_ITEM_NAME { get; set; }

        /// <summary>
        /// 适用项目说明
        /// </summary>
        [Persistent("APLY_ITEM_DESC")]
		[DisplayName("适用项目说明")]
		public string APLY_ITEM_DESC { get; set; }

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
