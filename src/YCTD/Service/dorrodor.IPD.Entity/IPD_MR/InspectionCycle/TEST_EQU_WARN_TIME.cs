/*
 * Describes one row of the TEST_EQU_WARN_TIME table: for a steel grade, separate times for impact,
 * sample delivery and stretching, plus an overall warning time, along with insert and update audit
 * fields. The Table and Persistent attributes name the table and the columns to match the class
 * and property names.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.InspectionCycle
{
    /// <summary>
    /// All four time values are plain strings, and nothing in the class computes WARN_TIME from the
    /// other three, so any relation between the total and its parts is kept by whatever writes the
    /// row. Serializable and the default JsonObject settings let the whole row, audit fields
    /// included, be serialized as it is.
    /// </summary>
    [Serializable]
    [Table("TEST_EQU_WARN_TIME")]
    [JsonObject]
    public class TEST_EQU_WARN_TIME
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        [Persistent("PK"), DisplayName("主键ID")]
        public string PK { get; set; }
        /// <summary>
        /// 钢种
        /// </summary>
        [Persistent("STEEL_GRADE"), DisplayName("钢种")]
        public string STEEL_GRADE { get; set; }
        /// <summary>
        /// 冲击时间
        /// </summary>
        [Persistent("IMPACT_TIME"), DisplayName("冲击时间")]
        public string IMPACT_TIME { get; set; }
        /// <summary>
        /// 送样时间
        /// </summary>
        [Persistent("OUTTURN_SHEET_TIME"), DisplayName("送样时间")]
        public string OUTTURN_SHEET_TIME { get; set; }
        /// <summary>
        /// 拉伸时间
        /// </summary>
        [Persistent("STRETCH_TIME"), DisplayName("拉伸时间")]
        public string STRETCH_TIME { get; set; }
        /// <summary>
        /// 总预警时间
        /// </summary>
        [Persistent("WARN_TIME"), DisplayName("总预警时间")]
        public string WARN_TIME { get; set; }
        /// <summary>
        /// 录入日期
        /// </summary>
        [Persistent("INS_DATE"), DisplayName("录入日期")]
        public string INS_DATE { get; set; }
        /// <summary>
        /// 录入时刻
        /// </summary>
        [Persistent("INS_TIME"), DisplayName("录入时刻")]
        public string INS_TIME { get; set; }
        /// <summary>
        /// 录入人员
        /// </summary>
        [Persistent("INS_EMP"), DisplayName("录入人员")]
        public string INS_EMP { get; set; }
        /// <summary>
        /// 修改日期
        /// </summary>
        [Persistent("UPD_DATE"), DisplayName("修改日期")]
        public string UPD_DATE { get; set; }
        /// <summary>
        /// 修改时刻
        /// </summary>
        [Persistent("UPD_TIME"), DisplayName("修改时刻")]
        public string UPD_TIME { get; set; }
        /// <summary>
        /// 修改人员
        /// </summary>
        [Persistent("UPD_EMP"), DisplayName("修改人员")]
        public string UPD_EMP { get; set; }
    }
}
