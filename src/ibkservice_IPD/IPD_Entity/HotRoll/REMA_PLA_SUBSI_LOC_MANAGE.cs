using Newtonsoft.Json;
using SOA.Persistent;
using System.ComponentModel;
using System;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{
    /// <summary>
    /// 成品可替代货位管理表
    /// REMA_PLA_SUBSI_LOC_MANAGE
    /// </summary>
    [Serializable]
    [Table("REMA_PLA_SUBSI_LOC_MANAGE")]
    [JsonObject]
    public class REMA_PLA_SUBSI_LOC_MANAGE
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Persistent("PK")]
        [DisplayName("主键ID")]
        public string PK { get; set; }

        /// <summary>
        /// 仓库库别
        /// </summary>
        [Persistent("WAREH_MANAGE_CLASS")]
        [DisplayName("仓库库别")]
        public string WAREH_MANAGE_CLASS { get; set; }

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
        [Persistent("SUB_KND")]
        [DisplayName("替代类型")]
        public string SUB_KND { get; set; }

        /// <summary>
        /// 货位
        /// </summary>
        [Persistent("LOC")]
        [DisplayName("货位")]
        public string LOC { get; set; }

        /// <summary>
        /// 是否可替代
        /// </summary>
        [Persistent("SUB_MODE")]
        [DisplayName("是否可替代")]
        public string SUB_MODE { get; set; }
    }

}
