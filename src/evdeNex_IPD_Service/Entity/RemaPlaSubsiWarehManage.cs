/*
 * Holds one row of REMA_PLA_SUBSI_WAREH_MANAGE, labelled conventional-product substitution
 * settings, for one warehouse class. The row carries the substitution kind, earliest and latest
 * delivery-date offsets, a priority, normal and special substitution rates, a no-substitution
 * status code and a month-end cut-off date. Every value is a nullable string under a same-named
 * column.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;
using System.Data.Linq;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{
    /// <summary>
    /// REMA_PLA_SUBSI_WAREH_MANAGE
    /// 常规品替代设置
    /// 
    /// </summary>
    [Serializable]
    [Table("REMA_PLA_SUBSI_WAREH_MANAGE")]
    [JsonObject]
    public class REMA_PLA_SUBSI_WAREH_MANAGE
    {
        [Persistent("PK")]
        [DisplayName("主键ID")]
        public string PK { get; set; }

        [Persistent("WAREH_MANAGE_CLASS")]
        [DisplayName("仓库库别")]
        public string WAREH_MANAGE_CLASS { get; set; }

        [Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        public string INS_DATE { get; set; }

        [Persistent("INS_TIME")]
        [DisplayName("录入时刻")]
        public string INS_TIME { get; set; }

        [Persistent("INS_EMP")]
        [DisplayName("录入人员")]
        public string INS_EMP { get; set; }

        [Persistent("UPD_DATE")]
        [DisplayName("修改日期")]
        public string UPD_DATE { get; set; }

        [Persistent("UPD_TIME")]
        [DisplayName("修改时间")]
        public string UPD_TIME { get; set; }

        [Persistent("UPD_EMP")]
        [DisplayName("修改人员")]
        public string UPD_EMP { get; set; }

        /// <summary>
        /// SUB_KND uses the codes listed in its label: C for full substitution and P for
        /// substitution on judgement rollback. The class itself accepts any string.
        /// </summary>
        [Persistent("SUB_KND")]
        [DisplayName("替代类型( C-完全替代，P-退判替代)")]
        public string SUB_KND { get; set; }

        /// <summary>
        /// BEF_DEL_DIFF and AFT_DEL_DIFF are offsets held as strings; if signed, a value such as
        /// "-3" must be parsed as a signed number before it is applied to a date.
        /// </summary>
        [Persistent("BEF_DEL_DIFF")]
        [DisplayName("最早交货期偏移量")]
        public string BEF_DEL_DIFF { get; set; }

        [Persistent("AFT_DEL_DIFF")]
        [DisplayName("最晚交货期偏移量")]
        public string AFT_DEL_DIFF { get; set; }

        [Persistent("PRIORITY")]
        [DisplayName("优先级")]
        public string PRIORITY { get; set; }

        [Persistent("RATE")]
        [DisplayName("替代率")]
        public string RATE { get; set; }

        [Persistent("SPECIAL_RATE")]
        [DisplayName("特殊替代率")]
        public string SPECIAL_RATE { get; set; }

        [Persistent("PROC_CD")]
        [DisplayName("不替代状态")]
        public string PROC_CD { get; set; }

        [Persistent("EXP_DATE")]
        [DisplayName("当月截至日期")]
        public string EXP_DATE { get; set; }

    }
}
