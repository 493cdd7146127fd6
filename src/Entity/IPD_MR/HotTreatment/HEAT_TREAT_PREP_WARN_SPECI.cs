using System;
using SOA.Persistent;
using Newtonsoft.Json;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.HotTreatment
{
    /// <summary>热处理准备长度警戒规格表</summary>
    [Serializable]
    [Table("HEAT_TREAT_PREP_WARN_SPECI")]
    [JsonObject]
    public class HEAT_TREAT_PREP_WARN_SPECI
    {
        /// <summary>WID</summary>
        [Persistent("PK")]
        [DisplayName("主键ID")]
        public string PK { get; set; }
        /// <summary>热处理类别</summary>
        [Persistent("HEAT_TREAT_CLASS")]
        [DisplayName("热处理类别")]
        public string HEAT_TREAT_CLASS { get; set; }
        /// <summary>区域代码</summary>
        [Persistent("AREA_CODE")]
        [DisplayName("区域代码")]
        public string AREA_CODE { get; set; }
        /// <summary>警戒量</summary>
        [Persistent("WARNING")]
        [DisplayName("警戒量")]
        public string WARNING { get; set; }
        /// <summary>备料区</summary>
        [Persistent("RESERVE_AREA")]
        [DisplayName("备料区")]
        public string RESERVE_AREA { get; set; }
        /// <summary>精整准备区</summary>
        [Persistent("FINISH_PRE_AREA")]
        [DisplayName("精整准备区")]
        public string FINISH_PRE_AREA { get; set; }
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
