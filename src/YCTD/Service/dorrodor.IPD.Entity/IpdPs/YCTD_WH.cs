/*
 * Describes one row of the YCTD_WH table, which pairs a standard number with a substitute standard
 * number within a plant, stores the plant name, and ranks the alternatives by SEQ_NO, along with
 * insert and update audit fields. The Table and Persistent attributes name the table and the
 * columns to match the class and its properties.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// SEQ_NO is a string, and text ordering puts "10" before "9", so a numeric priority order
    /// needs a parse first. PLT_NAME sits beside PLT, and nothing in the class keeps the two in
    /// step.
    /// </summary>
    [Serializable]
    [Table("YCTD_WH")]
    [JsonObject]
    public class YCTD_WH
    {
        /// <summary>
        /// 工厂
        /// </summary>
        [Persistent("PLT"), DisplayName("工厂")]
        public string PLT { get; set; }
        /// <summary>
        /// 工厂名称
        /// </summary>
        [Persistent("PLT_NAME"), DisplayName("工厂名称")]
        public string PLT_NAME { get; set; }
        /// <summary>
        /// 标准号
        /// </summary>
        [Persistent("STANDARD_NO"), DisplayName("标准号")]
        public string STANDARD_NO { get; set; }
        /// <summary>
        /// 替代标准
        /// </summary>
        [Persistent("TD_STANDARD_NO"), DisplayName("替代标准")]
        public string TD_STANDARD_NO { get; set; }
        /// <summary>
        /// 优先顺序
        /// </summary>
        [Persistent("SEQ_NO"), DisplayName("优先顺序")]
        public string SEQ_NO { get; set; }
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
