using System;
using SOA.Persistent;
using Newtonsoft.Json;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.Finishing
{
    /// <summary>剪切规格表</summary>
    [Serializable]
    [Table("SHEAR_SPECI")]
    [JsonObject]
    public class SHEAR_SPECI
    {
        /// <summary>WID</summary>
        [Persistent("PK")]
        [DisplayName("主键ID")]
        public string PK { get; set; }
        /// <summary>钢种</summary>
        [Persistent("STEEL_GRADE")]
        [DisplayName("钢种")]
        public string STEEL_GRADE { get; set; }
        /// <summary>剪切种类</summary>
        [Persistent("SHEAR_CLASS")]
        [DisplayName("剪切种类")]
        public string SHEAR_CLASS { get; set; }
        /// <summary>剪切量</summary>
        [Persistent("SHEAR_QUANTI")]
        [DisplayName("剪切量")]
        public string SHEAR_QUANTI { get; set; }
        /// <summary>备注</summary>
        [Persistent("REMARK")]
        [DisplayName("备注")]
        public string REMARK { get; set; }
        /// <summary>剪切线</summary>
        [Persistent("SHEAR_LINE")]
        [DisplayName("剪切线")]
        public string SHEAR_LINE { get; set; }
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
