using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{

    /// <summary>
    /// 板坯冷装时间对照表
    /// CP_PRC_COOL_DATE
    /// </summary>
    [Serializable]
    [Table("CP_PRC_COOL_DATE")]
    [JsonObject]
    public class CP_PRC_COOL_DATE
    {
        /// <summary>
        /// 工厂
        /// </summary>
        [Persistent("PLT")]
        [DisplayName("工厂")]
        public string PLT { get; set; }

        /// <summary>
        /// 坯料厚度上限  
        /// </summary>
        [Persistent("SLAB_MIN_THK")]
        [DisplayName("坯料厚度上限  ")]
        public string SLAB_MIN_THK { get; set; }

        /// <summary>
        /// 坯料厚度下限
        /// </summary>
        [Persistent("SLAB_MAX_THK")]
        [DisplayName("坯料厚度下限")]
        public string SLAB_MAX_THK { get; set; }

        /// <summary>
        /// 钢种代码
        /// </summary>
        [Persistent("STLGRD")]
        [DisplayName("钢种代码              *代表任意钢种")]
        public string STLGRD { get; set; }

        /// <summary>
        /// 产品厚度上限
        /// </summary>
        [Persistent("PROD_MIN_THK")]
        [DisplayName("产品厚度上限")]
        public string PROD_MIN_THK { get; set; }

        /// <summary>
        /// 产品厚度下限
        /// </summary>
        [Persistent("PROD_MAX_THK")]
        [DisplayName("产品厚度下限")]
        public string PROD_MAX_THK { get; set; }

        /// <summary>
        /// 板坯堆冷时间
        /// </summary>
        [Persistent("SLAB_COOL_TIME")]
        [DisplayName("板坯堆冷时间")]
        public string SLAB_COOL_TIME { get; set; }

        /// <summary>
        /// 写入时间
        /// </summary>
        [Persistent("INS_DATE")]
        [DisplayName("写入时间")]
        public string INS_DATE { get; set; }

        /// <summary>
        /// 写入人员
        /// </summary>
        [Persistent("INS_EMP_CD")]
        [DisplayName("写入人员")]
        public string INS_EMP_CD { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [Persistent("UPD_DATE")]
        [DisplayName("更新时间")]
        public string UPD_DATE { get; set; }

        /// <summary>
        /// 更新人员
        /// </summary>
        [Persistent("UPD_EMP_CD")]
        [DisplayName("更新人员")]
        public string UPD_EMP_CD { get; set; }
    }

}
