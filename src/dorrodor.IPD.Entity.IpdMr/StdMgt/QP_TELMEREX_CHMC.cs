/*
 * Maps one row of table QP_TELMEREX_CHMC onto a plain object: each property is bound to a column
 * by its Persistent attribute and given a label by DisplayName. MemberSerialization.OptOut makes
 * Newtonsoft.Json include every public property, and Serializable marks the type for runtime
 * serializers. All columns, including the dates, times and sequence, are held as strings, so the
 * class does no parsing or validation.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;

using SOA.Persistent;

namespace dorrodor.IPD.Entity.IpdMr.StdMgt
{
    /// <summary>
    /// 钢种说明表
    /// </summary>
    [Serializable]
    [Table("QP_TELMEREX_CHMC")]
    [JsonObject(MemberSerialization.OptOut)]
    public class QP_TELMEREX_CHMC {
        #region 属性
        /// <summary>
        /// 钢种
        /// </summary>
        [Persistent("STLGRD")]
        [DisplayName("钢种")]
        public string STLGRD { get; set; }

        /// <summary>
        /// 钢种组
        /// </summary>
        [Persistent("STLGRD_GRP")]
        [DisplayName("钢种组")]
        public string STLGRD_GRP { get; set; }

        /// <summary>
        /// 钢种描述
        /// </summary>
        [Persistent("STEEL_GRD_DETAIL")]
        [DisplayName("钢种描述")]
        public string STEEL_GRD_DETAIL { get; set; }

        /// <summary>
        /// 连浇顺序
        /// </summary>
        [Persistent("STL_SEQ")]
        [DisplayName("连浇顺序")]
        public string STL_SEQ { get; set; }

        /// <summary>
        /// Maps column INS_DATE; its DisplayName is an empty string, unlike the documented
        /// properties, so code reading that label gets nothing to show.
        /// </summary>
        [Persistent("INS_DATE")]
        [DisplayName("")]
        public string INS_DATE { get; set; }

        /// <summary>
        /// Maps column INS_TIME, likewise unlabelled.
        /// </summary>
        [Persistent("INS_TIME")]
        [DisplayName("")]
        public string INS_TIME { get; set; }

        /// <summary>
        /// Maps column INS_EMP, likewise unlabelled.
        /// </summary>
        [Persistent("INS_EMP")]
        [DisplayName("")]
        public string INS_EMP { get; set; }

        /// <summary>
        /// Maps column UPD_DATE, likewise unlabelled.
        /// </summary>
        [Persistent("UPD_DATE")]
        [DisplayName("")]
        public string UPD_DATE { get; set; }

        /// <summary>
        /// Maps column UPD_TIME, likewise unlabelled.
        /// </summary>
        [Persistent("UPD_TIME")]
        [DisplayName("")]
        public string UPD_TIME { get; set; }

        /// <summary>
        /// Maps column UPD_EMP, likewise unlabelled.
        /// </summary>
        [Persistent("UPD_EMP")]
        [DisplayName("")]
        public string UPD_EMP { get; set; }

        /// <summary>
        /// 是否在用
        /// </summary>
        [Persistent("STLGRD_FL")]
        [DisplayName("是否在用")]
        public string STLGRD_FL { get; set; }

        /// <summary>
        /// Maps column STL_LQUID_TEMP as text with an empty DisplayName.
        /// </summary>
        [Persistent("STL_LQUID_TEMP")]
        [DisplayName("")]
        public string STL_LQUID_TEMP { get; set; }

        /// <summary>
        /// 钢种分类
        /// </summary>
        [Persistent("STEELCATE")]
        [DisplayName("钢种分类")]
        public string STEELCATE { get; set; }

        /// <summary>
        /// 钢种分类中文
        /// </summary>
        [Persistent("STEELCATECNH")]
        [DisplayName("钢种分类中文")]
        public string STEELCATECNH { get; set; }

        /// <summary>
        /// 管理科室
        /// </summary>
        [Persistent("DEPNO")]
        [DisplayName("管理科室")]
        public string DEPNO { get; set; }

        #endregion
    }
}
