/*
 * Describes one row of the TEST_EQU_TYPE table, in which an equipment model, a processing category
 * and a detailed test category each appear as a code next to its display name. It also carries the
 * same six insert and update columns as the other entity classes here. The Table and Persistent
 * attributes name the table and each column to match the class and property names.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.InspectionCycle
{
    /// <summary>
    /// Code and name are separate columns and nothing in the class ties one to the other, so each
    /// pair is set on its own. JsonObject with default settings serializes every public property,
    /// and the insert and update moments are strings split into a date part and a time part rather
    /// than one DateTime.
    /// </summary>
    [Serializable]
    [Table("TEST_EQU_TYPE")]
    [JsonObject]
    public class TEST_EQU_TYPE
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
        /// 设备型号名称
        /// </summary>
        [Persistent("EQU_MODEL_NAME"), DisplayName("设备型号名称")]
        public string EQU_MODEL_NAME { get; set; }
        /// <summary>
        /// 处理大类
        /// </summary>
        [Persistent("DEAL_TYPE"), DisplayName("处理大类")]
        public string DEAL_TYPE { get; set; }
        /// <summary>
        /// 处理大类名称
        /// </summary>
        [Persistent("DEAL_TYPE_NAME"), DisplayName("处理大类名称")]
        public string DEAL_TYPE_NAME { get; set; }
        /// <summary>
        /// 试验详细类别
        /// </summary>
        [Persistent("TEST_DETAIL_CATE"), DisplayName("试验详细类别")]
        public string TEST_DETAIL_CATE { get; set; }
        /// <summary>
        /// 试验详细类别名称
        /// </summary>
        [Persistent("TEST_DETAIL_CATE_NAME"), DisplayName("试验详细类别名称")]
        public string TEST_DETAIL_CATE_NAME { get; set; }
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
