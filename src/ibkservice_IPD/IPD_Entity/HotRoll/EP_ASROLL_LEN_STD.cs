/*
 * Maps one row of EP_ASROLL_LEN_STD to an object that can be serialized and turned into JSON. Each
 * row is keyed by plant, line, and steel grade with its description. It holds a thickness band
 * from THK_MIN to THK_MAX, and for that band a length pair and a width pair, plus entry and update
 * audit fields. Every value is a string, so bounds must be parsed as numbers before they are
 * compared. Both ASROLL_LEN_MIN and ASROLL_LEN_MAX carry the same display name, 轧件长度, so code or
 * UI that tells columns apart by DisplayName cannot separate them.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{

    /// <summary>
    /// 规格轧件范围基础表
    /// EP_ASROLL_LEN_STD
    /// </summary>
    [Serializable]
    [Table("EP_ASROLL_LEN_STD")]
    [JsonObject]
    public class EP_ASROLL_LEN_STD
    {
        /// <summary>
        /// 工厂
        /// </summary>
        [Persistent("PLT")]
        [DisplayName("工厂")]
        public string PLT { get; set; }

        /// <summary>
        /// 机号
        /// </summary>
        [Persistent("PRC_LINE")]
        [DisplayName("机号")]
        public string PRC_LINE { get; set; }

        /// <summary>
        /// 厚度下限值
        /// </summary>
        [Persistent("THK_MIN")]
        [DisplayName("厚度下限值")]
        public string THK_MIN { get; set; }

        /// <summary>
        /// 厚度上限值
        /// </summary>
        [Persistent("THK_MAX")]
        [DisplayName("厚度上限值")]
        public string THK_MAX { get; set; }

        /// <summary>
        /// 轧件长度
        /// </summary>
        [Persistent("ASROLL_LEN_MIN")]
        [DisplayName("轧件长度")]
        public string ASROLL_LEN_MIN { get; set; }

        /// <summary>
        /// 轧件长度
        /// </summary>
        [Persistent("ASROLL_LEN_MAX")]
        [DisplayName("轧件长度")]
        public string ASROLL_LEN_MAX { get; set; }
        /// <summary>
        /// 钢种
        /// </summary>
        [Persistent("STLGRD")]
        [DisplayName("")]
        public string STLGRD { get; set; }

        /// <summary>
        /// 钢种描述
        /// </summary>
        [Persistent("STEEL_GRD_DETAIL")]
        [DisplayName("")]
        public string STEEL_GRD_DETAIL { get; set; }

        /// <summary>
        /// This is the lower half of the ASROLL_WID pair and follows the pattern of ASROLL_LEN_MIN.
        /// It has no summary, and nothing here makes it stay at or below ASROLL_WID_MAX.
        /// </summary>
        [Persistent("ASROLL_WID_MIN")]
        [DisplayName("")]
        public string ASROLL_WID_MIN { get; set; }

        /// <summary>
        /// This is the upper half of the ASROLL_WID pair. It is stored as a string and is not
        /// checked against ASROLL_WID_MIN or the length pair.
        /// </summary>
        [Persistent("ASROLL_WID_MAX")]
        [DisplayName("")]
        public string ASROLL_WID_MAX { get; set; }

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
        /// 修改时刻
        /// </summary>
        [Persistent("UPD_TIME")]
        [DisplayName("修改时刻")]
        public string UPD_TIME { get; set; }

        /// <summary>
        /// 修改人员
        /// </summary>
        [Persistent("UPD_EMP")]
        [DisplayName("修改人员")]
        public string UPD_EMP { get; set; }

    }

}
