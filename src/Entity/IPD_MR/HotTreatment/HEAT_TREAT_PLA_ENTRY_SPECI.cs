using System;
using SOA.Persistent;
using Newtonsoft.Json;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.HotTreatment
{
    /// <summary>热处理炉板件入炉规格表</summary>
    [Serializable]
    [Table("HEAT_TREAT_PLA_ENTRY_SPECI")]
    [JsonObject]
    public class HEAT_TREAT_PLA_ENTRY_SPECI
    {
        /// <summary>WID</summary>
        [Persistent("PK")]
        [DisplayName("主键ID")]
        public string PK { get; set; }
        /// <summary>炉座号</summary>
        [Persistent("FUR_NUM")]
        [DisplayName("炉座号")]
        public string FUR_NUM { get; set; }
        /// <summary>类别</summary>
        [Persistent("CATEGORY")]
        [DisplayName("类别")]
        public string CATEGORY { get; set; }
        /// <summary>功能</summary>
        [Persistent("FUNCTION")]
        [DisplayName("功能")]
        public string FUNCTION { get; set; }
        /// <summary>厚度最小值（mm）</summary>
        [Persistent("THK_MIN")]
        [DisplayName("厚度最小值（mm）")]
        public string THK_MIN { get; set; }
        /// <summary>厚度最大值（mm）</summary>
        [Persistent("THK_MAX")]
        [DisplayName("厚度最大值（mm）")]
        public string THK_MAX { get; set; }
        /// <summary>宽度最小值(mm)</summary>
        [Persistent("WIDTH_MIN")]
        [DisplayName("宽度最小值(mm)")]
        public string WIDTH_MIN { get; set; }
        /// <summary>宽度最大值(mm)</summary>
        [Persistent("WIDTH_MAX")]
        [DisplayName("宽度最大值(mm)")]
        public string WIDTH_MAX { get; set; }
        /// <summary>长度最小值(mm)</summary>
        [Persistent("LENGTH_MIN")]
        [DisplayName("长度最小值(mm)")]
        public string LENGTH_MIN { get; set; }
        /// <summary>长度最大值(mm)</summary>
        [Persistent("LENGTH_MAX")]
        [DisplayName("长度最大值(mm)")]
        public string LENGTH_MAX { get; set; }
        /// <summary>炉长（m）</summary>
        [Persistent("FUR_LEN")]
        [DisplayName("炉长（m）")]
        public string FUR_LEN { get; set; }
        /// <summary>最大单重(t)</summary>
        [Persistent("SINGLE_WEI_MAX")]
        [DisplayName("最大单重(t)")]
        public string SINGLE_WEI_MAX { get; set; }
        /// <summary>温度最小值</summary>
        [Persistent("TEMP_REGION_MIN")]
        [DisplayName("温度最小值")]
        public string TEMP_REGION_MIN { get; set; }
        /// <summary>温度最大值</summary>
        [Persistent("TEMP_REGION_MAX")]
        [DisplayName("温度最大值")]
        public string TEMP_REGION_MAX { get; set; }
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
