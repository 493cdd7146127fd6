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
    [Table("CAST_WORK_TIME")]
    [JsonObject]
    public class CAST_WORK_TIME
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Persistent("PK")]
        [DisplayName("主键ID")]
        public string PK{get;set; }
        
        /// <summary>
        /// 工厂
        /// </summary>
        [Persistent("PLT")]
        [DisplayName("工厂")]
        public string PLT{get;set; }
		
        /// <summary>
        /// 机号
        /// </summary>
        [Persistent("PRC_LINE")]
        [DisplayName("机号")]
        public string PRC_LINE{get;set; }
        
        /// <summary>
        /// 板坯宽度上限
        /// </summary>
        [Persistent("SLAB_WID_MAX")]
        [DisplayName("板坯宽度上限")]
        public string SLAB_WID_MAX{get;set; }

        /// <summary>
        /// 板坯宽度下限
        /// </summary>
        [Persistent("SLAB_WID_MIN")]
        [DisplayName("板坯宽度下限")]
        public string SLAB_WID_MIN{get;set; }

        /// <summary>
        /// 钢种组
        /// </summary>
        [Persistent("STLGRD_GRP")]
        [DisplayName("钢种组")]
        public string STLGRD_GRP{get;set; }

        /// <summary>
        /// 浇铸速度
        /// </summary>
        [Persistent("CAST_SPEED")]
        [DisplayName("浇铸速度")]
        public string CAST_SPEED{get;set; }

        /// <summary>
        /// 录入日期
        /// </summary>
        [Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        public string INS_DATE{get;set; }
                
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
