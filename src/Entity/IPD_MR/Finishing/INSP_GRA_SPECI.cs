using System;
using SOA.Persistent;
using Newtonsoft.Json;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.Finishing
{
    /// <summary>探伤等级规格表</summary>
    [Serializable]
    [Table("INSP_GRA_SPECI")]
    [JsonObject]
    public class INSP_GRA_SPECI
    {
        /// <summary>WID</summary>
        [Persistent("PK")]
        [DisplayName("主键ID")]
        public string PK { get; set; }
        /// <summary>钢种</summary>
        [Persistent("STEEL_GRADE")]
        [DisplayName("钢种")]
        public string STEEL_GRADE { get; set; }
        /// <summary>订单探伤要求</summary>
        [Persistent("ORDER_INSP_GRA")]
        [DisplayName("订单探伤要求")]
        public string ORDER_INSP_GRA { get; set; }
        /// <summary>探伤等级</summary>
        [Persistent("INSP_GRA")]
        [DisplayName("探伤等级")]
        public string INSP_GRA { get; set; }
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
