/*
 * Describes one row of the MOLD_LIFE table, recording for a PRC_LINE value and a mold section
 * thickness a replacement count and a usage duration, with insert and update audit fields. The
 * Table and Persistent attributes give the table and column names, which match the class and
 * property names.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.StdMgt
{
    /// <summary>
    /// REPLACE_TIME, DURATION and SECTION_THICK are all text, so arithmetic or range filtering on
    /// them needs parsing. MoldLifeQueryArgs filters with a START_SECTION_THICK and an
    /// END_SECTION_THICK against the single SECTION_THICK stored here.
    /// </summary>
    [Serializable]
    [Table("MOLD_LIFE")]
    [JsonObject]
    public class MOLD_LIFE
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        [Persistent("PK"), DisplayName("主键ID")]
        public string PK { get; set; }
        /// <summary>
        /// 机号
        /// </summary>
        [Persistent("PRC_LINE"), DisplayName("机号")]
        public string PRC_LINE { get; set; }
        /// <summary>
        /// 结晶器断面厚度
        /// </summary>
        [Persistent("SECTION_THICK"), DisplayName("结晶器断面厚度")]
        public string SECTION_THICK { get; set; }
        /// <summary>
        /// 更换次数
        /// </summary>
        [Persistent("REPLACE_TIME"), DisplayName("更换次数")]
        public string REPLACE_TIME { get; set; }
        /// <summary>
        /// 使用时长
        /// </summary>
        [Persistent("DURATION"), DisplayName("使用时长")]
        public string DURATION { get; set; }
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
        /// 修改时间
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
