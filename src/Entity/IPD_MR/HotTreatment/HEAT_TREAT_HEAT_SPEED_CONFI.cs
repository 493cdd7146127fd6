using System;
using SOA.Persistent;
using Newtonsoft.Json;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.HotTreatment
{
    /// <summary>热处理炉加热速度配置表</summary>
    [Serializable]
    [Table("HEAT_TREAT_HEAT_SPEED_CONFI")]
    [JsonObject]
    public class HEAT_TREAT_HEAT_SPEED_CONFI
    {
        /// <summary>WID</summary>
        [Persistent("PK")]
        [DisplayName("主键ID")]
        public string PK { get; set; }
        /// <summary>炉座号</summary>
        [Persistent("FUR_NUM")]
        [DisplayName("炉座号")]
        public string FUR_NUM { get; set; }
        /// <summary>升温速度</summary>
        [Persistent("TEMP_UPPER")]
        [DisplayName("升温速度")]
        public string TEMP_UPPER { get; set; }
        /// <summary>降温速度</summary>
        [Persistent("TEMP_DOWN")]
        [DisplayName("降温速度")]
        public string TEMP_DOWN { get; set; }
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
