using System;
using SOA.Persistent;
using Newtonsoft.Json;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.HotTreatment
{
    /// <summary>当前工序交货期警戒表</summary>
    [Serializable]
    [Table("FRONT_PROC_DELI_PERI_WARNING")]
    [JsonObject]
    public class FRONT_PROC_DELI_PERI_WARNING
    {
        /// <summary>WID</summary>
        [Persistent("PK")]
        [DisplayName("主键ID")]
        public string PK { get; set; }
        /// <summary>当前工序</summary>
        [Persistent("CURR_PROCESS")]
        [DisplayName("当前工序")]
        public string CURR_PROCESS { get; set; }
        /// <summary>钢种</summary>
        [Persistent("STEEL_GRADE")]
        [DisplayName("钢种")]
        public string STEEL_GRADE { get; set; }
        /// <summary>交货期警戒量</summary>
        [Persistent("DELI_PERI_WARNING")]
        [DisplayName("交货期警戒量")]
        public string DELI_PERI_WARNING { get; set; }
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
