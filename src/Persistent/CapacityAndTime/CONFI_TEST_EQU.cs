using System;
using dorrodor.IPD.Entity;
using SOA.Persistent;
using Newtonsoft.Json;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.CapacityAndTime
{
    /// <summary>
    /// 能力与时间参数设定查询Entity实体
    /// </summary>
    [Serializable]
    [Table("CONFI_TEST_EQU")]
    [JsonObject]
    public class CONFI_TEST_EQU
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Persistent("PK")]
        [DisplayName("主键ID")]
        public string PK{get;set; }
        
        /// <summary>
        /// 设备型号
        /// </summary>
        [Persistent("EQU_MODEL")]
        [DisplayName("设备型号")]
        public string EQU_MODEL{get;set; }

		/// <summary>
		/// 处理大类
		/// </summary>
		[Persistent("DEAL_TYPE")]
		[DisplayName("处理大类")]
		public string DEAL_TYPE { get; set; }

		/// <summary>
		/// 设备数量
		/// </summary>
		[Persistent("EQU_NUM")]
		[DisplayName("设备数量")]
		public string EQU_NUM { get; set; }

		/// <summary>
		/// 试验详细类别
		/// </summary>
		[Persistent("TEST_DETAIL_CATE")]
		[DisplayName("试验详细类别")]
		public string TEST_DETAIL_CATE { get; set; }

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
        public string INS_TIME{get;set; }
                
        /// <summary>
        /// 录入人员
        /// </summary>
        [Persistent("INS_EMP")]
        [DisplayName("录入人员")]
        public string INS_EMP{get;set; }
                
        /// <summary>
        /// 修改日期
        /// </summary>
        [Persistent("UPD_DATE")]
        [DisplayName("修改日期")]
        public string UPD_DATE{get;set; }
        
        /// <summary>
        /// 修改时刻
        /// </summary>
        [Persistent("UPD_TIME")]
        [DisplayName("修改时刻")]
        public string UPD_TIME{get;set; }
        
        /// <summary>
        /// 修改人员
        /// </summary>
        [Persistent("UPD_EMP")]
        [DisplayName("修改人员")]
        public string UPD_EMP{get;set; }
        
    }
}
