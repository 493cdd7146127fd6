using System;
using SOA.Persistent;
using Newtonsoft.Json;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.EquipmentMgt
{
    /// <summary>转炉工作时间表</summary>
    [Serializable]
    [Table("BOF_WORK_TIME")]
    [JsonObject]
    public class BOF_WORK_TIME
    {
        /// <summary>WID</summary>
        [Persistent("PK")]
        [DisplayName("主键ID")]
        public string PK { get; set; }
        /// <summary>工厂</summary>
        [Persistent("PLT")]
        [DisplayName("工厂")]
        public string PLT { get; set; }
        /// <summary>炉座号</summary>
        [Persistent("FUR_NUM")]
        [DisplayName("炉座号")]
        public string FUR_NUM { get; set; }
        /// <summary>钢种</summary>
        [Persistent("STEEL_GRADE")]
        [DisplayName("钢种")]
        public string STEEL_GRADE { get; set; }
        /// <summary>冶炼周期最小值</summary>
        [Persistent("SMELTING_CYCLE_MIN")]
        [DisplayName("冶炼周期最小值")]
        public string SMELTING_CYCLE_MIN { get; set; }
        /// <summary>冶炼周期最大值</summary>
        [Persistent("SMELTING_CYCLE_MAX")]
        [DisplayName("冶炼周期最大值")]
        public string SMELTING_CYCLE_MAX { get; set; }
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
