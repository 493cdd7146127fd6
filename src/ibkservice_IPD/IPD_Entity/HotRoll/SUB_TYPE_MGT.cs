using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{

    /// <summary>
    /// PDI轧钢库螺纹钢替代样本管理表
    /// SUB_TYPE_MGT
    /// </summary>
    [Serializable]
    [Table("SUB_TYPE_MGT")]
    [JsonObject]
    public class SUB_TYPE_MGT
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Persistent("PK")]
        [DisplayName("主键ID")]
        public string PK { get; set; }

        /// <summary>
        /// 工厂
        /// </summary>
        [Persistent("PLT")]
        [DisplayName("工厂")]
        public string PLT { get; set; }

        /// <summary>
        /// 录入日期
        /// </summary>
        [Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        public string INS_DATE { get; set; }

        /// <summary>
        /// 录入时刻
        /// </summary>
        [Persistent("INS_TIME")]
        [DisplayName("录入时刻")]
        public string INS_TIME { get; set; }

        /// <summary>
        /// 录入人员
        /// </summary>
        [Persistent("INS_EMP")]
        [DisplayName("录入人员")]
        public string INS_EMP { get; set; }

        /// <summary>
        /// 修改日期
        /// </summary>
        [Persistent("UPD_DATE")]
        [DisplayName("修改日期")]
        public string UPD_DATE { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        [Persistent("UPD_TIME")]
        [DisplayName("修改时间")]
        public string UPD_TIME { get; set; }

        /// <summary>
        /// 修改人员
        /// </summary>
        [Persistent("UPD_EMP")]
        [DisplayName("修改人员")]
        public string UPD_EMP { get; set; }

        /// <summary>
        /// 替代类型
        /// </summary>
        [Persistent("SUB_TYPE")]
        [DisplayName("替代类型")]
        public string SUB_TYPE { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        [Persistent("IS_RUN")]
        [DisplayName("是否启用")]
        public string IS_RUN { get; set; }
    }

}
