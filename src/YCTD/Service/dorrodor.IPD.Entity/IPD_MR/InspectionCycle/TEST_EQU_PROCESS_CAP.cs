/*
 * Describes one row of the TEST_EQU_PROCESS_CAP table, pairing an equipment model and test type
 * with a steel grade, a thickness range and a standard processing cycle, plus who inserted or last
 * changed the row and when. The Table and Persistent attributes give the table name and each
 * column name, which match the class and property names one for one, while DisplayName supplies
 * the Chinese labels.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.InspectionCycle
{
    /// <summary>
    /// Serializable and Json.NET's JsonObject let the row be serialized; JsonObject with no
    /// arguments keeps the opt-out default, so every public property is written to JSON. Every
    /// value, including THICK_MIN, THICK_MAX and the cycle length, is held as text, so any numeric
    /// range check has to parse them first.
    /// </summary>
    [Serializable]
    [Table("TEST_EQU_PROCESS_CAP")]
    [JsonObject]
    public class TEST_EQU_PROCESS_CAP
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        [Persistent("PK"), DisplayName("主键ID")]
        public string PK { get; set; }
        /// <summary>
        /// 设备型号
        /// </summary>
        [Persistent("EQU_MODEL"), DisplayName("设备型号")]
        public string EQU_MODEL { get; set; }
        /// <summary>
        /// 试验类型
        /// </summary>
        [Persistent("TEST_TYPE"), DisplayName("试验类型")]
        public string TEST_TYPE { get; set; }
        /// <summary>
        /// 钢种
        /// </summary>
        [Persistent("STEEL_GRADE"), DisplayName("钢种")]
        public string STEEL_GRADE { get; set; }
        /// <summary>
        /// 厚度最小值
        /// </summary>
        [Persistent("THICK_MIN"), DisplayName("厚度最小值")]
        public string THICK_MIN { get; set; }
        /// <summary>
        /// 厚度最大值
        /// </summary>
        [Persistent("THICK_MAX"), DisplayName("厚度最大值")]
        public string THICK_MAX { get; set; }
        /// <summary>
        /// 标准加工周期
        /// </summary>
        [Persistent("STANDARD_PROCESS_CYCLE"), DisplayName("标准加工周期")]
        public string STANDARD_PROCESS_CYCLE { get; set; }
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
