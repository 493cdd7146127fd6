using Newtonsoft.Json;
using System;
using System.ComponentModel;

using SOA.Persistent;

namespace dorrodor.IPD.Entity.IpdMr.Basic
{
    /// <summary>
    /// 代码项目表
    /// </summary>

    [Serializable]
    [Table("ZP_CD_MASTER")]
    [JsonObject(MemberSerialization.OptOut)]
    public class ZP_CD_MASTER {
        #region 属性
        /// <summary>
        /// 代码项目
        /// </summary>			
        [Persistent("CD_MANA_NO")]
        [DisplayName("代码项目")]
        public string CD_MANA_NO { get; set; }
	
        /// <summary>
        /// 代码名称
        /// </summary>			
        [Persistent("CD_MANA_NAME")]
        [DisplayName("代码名称")]
        public string CD_MANA_NAME { get; set; }
	
        /// <summary>
        /// 所属系统
        /// </summary>			
        [Persistent("BIZ_AREA")]
        [DisplayName("所属系统")]
        public string BIZ_AREA { get; set; }
	
        /// <summary>
        /// 代码长度
        /// </summary>			
        [Persistent("CD_LEN")]
        [DisplayName("代码长度")]
        public string CD_LEN { get; set; }
	
        /// <summary>
        /// 代码描述
        /// </summary>			
        [Persistent("CD_DESC")]
        [DisplayName("代码描述")]
        public string CD_DESC { get; set; }
	
        /// <summary>
        /// 数据项ID
        /// </summary>			
        [Persistent("COLUMN_ID")]
        [DisplayName("数据项ID")]
        public string COLUMN_ID { get; set; }
	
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
