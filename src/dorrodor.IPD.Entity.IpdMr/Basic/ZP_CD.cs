using Newtonsoft.Json;
using System;
using System.ComponentModel;

using SOA.Persistent;

namespace dorrodor.IPD.Entity.IpdMr.Basic
{
    /// <summary>
    /// 代码维护表
    /// </summary>

    [Serializable]
    [Table("ZP_CD")]
    [JsonObject(MemberSerialization.OptOut)]
    public class ZP_CD {
        #region 属性
        /// <summary>
        /// 代码管理号
        /// </summary>			
        [Persistent("CD_MANA_NO")]
        [DisplayName("代码管理号")]
        public string CD_MANA_NO { get; set; }
	
        /// <summary>
        /// 代码
        /// </summary>			
        [Persistent("CD")]
        [DisplayName("代码")]
        public string CD { get; set; }
	
        /// <summary>
        /// 代码简称
        /// </summary>			
        [Persistent("CD_SHORT_NAME")]
        [DisplayName("代码简称")]
        public string CD_SHORT_NAME { get; set; }
	
        /// <summary>
        /// 代码名称
        /// </summary>			
        [Persistent("CD_NAME")]
        [DisplayName("代码名称")]
        public string CD_NAME { get; set; }
	
        /// <summary>
        /// 代码/英文简称
        /// </summary>			
        [Persistent("CD_SHORT_ENG")]
        [DisplayName("代码/英文简称")]
        public string CD_SHORT_ENG { get; set; }
	
        /// <summary>
        /// 代码/英文名称
        /// </summary>			
        [Persistent("CD_FULL_ENG")]
        [DisplayName("代码/英文名称")]
        public string CD_FULL_ENG { get; set; }
	
        /// <summary>
        /// 适用标准
        /// </summary>			
        [Persistent("APLY_STD")]
        [DisplayName("适用标准")]
        public string APLY_STD { get; set; }
	
        /// <summary>
        /// 适用标准
        /// </summary>			
        [Persistent("APPLICATION_STD")]
        [DisplayName("适用标准")]
        public string APPLICATION_STD { get; set; }
	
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




		#endregion
	}
}
