using System;
using SOA.Persistent;
using Newtonsoft.Json;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.HotTreatment
{
    /// <summary>热处理炉在炉时长表</summary>
    [Serializable]
    [Table("HEAT_TREAT_ENTRY_TIME")]
    [JsonObject]
    public class HEAT_TREAT_ENTRY_TIME
    {
        /// <summary>WID</summary>
        [Persistent("PK")]
        [DisplayName("主键ID")]
        public string PK { get; set; }
        /// <summary>热处理类别</summary>
        [Persistent("HEAT_TREAT_CLASS")]
        [DisplayName("热处理类别")]
        public string HEAT_TREAT_CLASS { get; set; }
        /// <summary>钢种</summary>
        [Persistent("STEEL_GRADE")]
        [DisplayName("钢种")]
        public string STEEL_GRADE { get; set; }
        /// <summary>厚度</summary>
        [Persistent("THK")]
        [DisplayName("厚度")]
        public string THK { get; set; }
        /// <summary>在炉时长</summary>
        [Persistent("TIME")]
        [DisplayName("在炉时长")]
        public string TIME { get; set; }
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
