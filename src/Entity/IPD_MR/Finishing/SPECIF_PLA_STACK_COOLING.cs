using System;
using SOA.Persistent;
using Newtonsoft.Json;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.Finishing
{
    /// <summary>专家钢板堆冷规格表</summary>
    [Serializable]
    [Table("SPECIF_PLA_STACK_COOLING")]
    [JsonObject]
    public class SPECIF_PLA_STACK_COOLING
    {
        /// <summary>WID</summary>
        [Persistent("PK")]
        [DisplayName("主键ID")]
        public string PK { get; set; }
        /// <summary>工厂代码</summary>
        [Persistent("PLT")]
        [DisplayName("工厂代码")]
        public string PLT { get; set; }
        /// <summary>钢板厚度最小值</summary>
        [Persistent("PLATE_THK_MIN")]
        [DisplayName("钢板厚度最小值")]
        public string PLATE_THK_MIN { get; set; }
        /// <summary>钢板厚度最大值</summary>
        [Persistent("PLATE_THK_MAX")]
        [DisplayName("钢板厚度最大值")]
        public string PLATE_THK_MAX { get; set; }
        /// <summary>堆冷时长</summary>
        [Persistent("COILING_TIME")]
        [DisplayName("堆冷时长")]
        public string COILING_TIME { get; set; }
        /// <summary>录入日期</summary>
        [Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        public string INS_DATE { get; set; }
        /// <summary>录入时刻</summary>
        [Persistent("INS_TIME")]
        [DisplayName("录入时刻")]
        public string INS_TIME { get; set; }
        /// <summary>录入人员</summary>
        [Persistent("INS_EMP")]
        [DisplayName("录入人员")]
        public string INS_EMP { get; set; }
        /// <summary>修改日期</summary>
        [Persistent("UPD_DATE")]
        [DisplayName("修改日期")]
        public string UPD_DATE { get; set; }
        /// <summary>修改时刻</summary>
        [Persistent("UPD_TIME")]
        [DisplayName("修改时刻")]
        public string UPD_TIME { get; set; }
        /// <summary>修改人员</summary>
        [Persistent("UPD_EMP")]
        [DisplayName("修改人员")]
        public string UPD_EMP { get; set; }
    }
}
