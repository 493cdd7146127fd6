/*
 * Describes one row of the YCTD_WH_NO table, which links a standard number to a substitute
 * standard with a substitution category, a thickness tolerance range and a remark. Unlike the
 * other entity classes here, it keeps only insert and update dates, with no time or user columns.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// THK_TOL_MIN and THK_TOL_MAX are text, so checking a thickness against the tolerance range
    /// means parsing both bounds first. The default JsonObject settings serialize every public
    /// property.
    /// </summary>
    [Serializable]
    [Table("YCTD_WH_NO")]
    [JsonObject]
    public class YCTD_WH_NO
    {
        /// <summary>
        /// 标准号
        /// </summary>
        [Persistent("STANDARD_NO"), DisplayName("标准号")]
        public string STANDARD_NO { get; set; }
        /// <summary>
        /// 替代标准号
        /// </summary>
        [Persistent("TD_STANDARD_NO"), DisplayName("替代标准")]
        public string TD_STANDARD_NO { get; set; }     
        /// <summary>
        /// 替代分类
        /// </summary>
        [Persistent("TD_FL"), DisplayName("替代分类")]
        public string TD_FL { get; set; }    
        /// <summary>
        /// 厚度公差最小值
        /// </summary>
        [Persistent("THK_TOL_MIN"), DisplayName("厚度公差最小值")]
        public string THK_TOL_MIN { get; set; }
        /// <summary>
        /// 厚度公差最大值
        /// </summary>
        [Persistent("THK_TOL_MAX"), DisplayName("厚度公差最大值")]
        public string THK_TOL_MAX { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [Persistent("REMARK"), DisplayName("备注")]
        public string REMARK { get; set; }  
        /// <summary>
        /// 录入日期
        /// </summary>
        [Persistent("INS_DATE"), DisplayName("录入日期")]
        public string INS_DATE { get; set; }       
        /// <summary>
        /// 修改日期
        /// </summary>
        [Persistent("UPD_DATE"), DisplayName("修改日期")]
        public string UPD_DATE { get; set; }

    }   
}
