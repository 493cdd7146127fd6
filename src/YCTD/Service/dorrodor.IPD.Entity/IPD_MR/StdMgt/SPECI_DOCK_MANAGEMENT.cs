/*
 * Describes one row of the SPECI_DOCK_MANAGEMENT table, tying a steel grade and a process to a
 * casting speed and a section, with insert and update audit fields. The Table and Persistent
 * attributes give the table and column names, which match the class and property names.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.StdMgt
{
    /// <summary>
    /// SPEED is a single text value, while SpeciDockManagementQueryArgs offers START_SPEED and
    /// END_SPEED, so range filtering on it means parsing the text. SECTION is likewise free text.
    /// JsonObject with default settings serializes every public property.
    /// </summary>
    [Serializable]
    [Table("SPECI_DOCK_MANAGEMENT")]
    [JsonObject]
    public class SPECI_DOCK_MANAGEMENT
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        [Persistent("PK"), DisplayName("主键ID")]
        public string PK { get; set; }
        /// <summary>
        /// 钢种
        /// </summary>
        [Persistent("STLGRD"), DisplayName("钢种")]
        public string STLGRD { get; set; }
        /// <summary>
        /// 工艺
        /// </summary>
        [Persistent("PROCESS"), DisplayName("工艺")]
        public string PROCESS { get; set; }
        /// <summary>
        /// 拉速
        /// </summary>
        [Persistent("SPEED"), DisplayName("拉速")]
        public string SPEED { get; set; }
        /// <summary>
        /// 断面
        /// </summary>
        [Persistent("SECTION"), DisplayName("断面")]
        public string SECTION { get; set; }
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
        [Persistent("UPD_TIME"), DisplayName("修改时间")]
        public string UPD_TIME { get; set; }
        /// <summary>
        /// 修改人员
        /// </summary>
        [Persistent("UPD_EMP"), DisplayName("修改人员")]
        public string UPD_EMP { get; set; }
    }
}
