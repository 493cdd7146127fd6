using Newtonsoft.Json;
using SOA.Persistent;
using System;

namespace dorrodor.IPD.Entity.IPD_MR.EquipmentMgt
{
    /// <summary>
    /// 参考出钢时间实体类
    /// 对应表 REF_WORK_TIME
    /// </summary>
    [Serializable]
    [Table("REF_WORK_TIME")]
    [JsonObject]
    public class REF_WORK_TIME
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        [Persistent("PK")]
        [System.ComponentModel.DisplayName("主键ID")]
        public string PK { get; set; }

        /// <summary>
        /// 工厂
        /// </summary>
        [Persistent("PLT")]
        [System.ComponentModel.DisplayName("工厂")]
        public string PLT { get; set; }

        /// <summary>
        /// 机号
        /// </summary>
        [Persistent("PRC_LINE")]
        [System.ComponentModel.DisplayName("机号")]
        public string PRC_LINE { get; set; }

        /// <summary>
        /// 钢种
        /// </summary>
        [Persistent("STEEL_GRADE")]
        [System.ComponentModel.DisplayName("钢种")]
        public string STEEL_GRADE { get; set; }

        /// <summary>
        /// 工艺要求时间
        /// </summary>
        [Persistent("PRO_TIME")]
        [System.ComponentModel.DisplayName("工艺要求时间")]
        public string PRO_TIME { get; set; }

        /// <summary>
        /// 录入日期
        /// </summary>
        [Persistent("INS_DATE")]
        [System.ComponentModel.DisplayName("录入日期")]
        public string INS_DATE { get; set; }

        /// <summary>
        /// 录入时刻
        /// </summary>
        [Persistent("INS_TIME")]
        [System.ComponentModel.DisplayName("录入时刻")]
        public string INS_TIME { get; set; }

        /// <summary>
        /// 录入人员
        /// </summary>
        [Persistent("INS_EMP")]
        [System.ComponentModel.DisplayName("录入人员")]
        public string INS_EMP { get; set; }

        /// <summary>
        /// 修改日期
        /// </summary>
        [Persistent("UPD_DATE")]
        [System.ComponentModel.DisplayName("修改日期")]
        public string UPD_DATE { get; set; }

        /// <summary>
        /// 修改时刻
        /// </summary>
        [Persistent("UPD_TIME")]
        [System.ComponentModel.DisplayName("修改时刻")]
        public string UPD_TIME { get; set; }

        /// <summary>
        /// 修改人员
        /// </summary>
        [Persistent("UPD_EMP")]
        [System.ComponentModel.DisplayName("修改人员")]
        public string UPD_EMP { get; set; }
    }
}
