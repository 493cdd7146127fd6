/*
 * Maps rows of CP_TELMEREX_CHMC_NEW with the same property names, column names and string types as
 * CP_TELMEREX_CHMC, so one object's values can be copied property by property into the other. Only
 * the class name, the table name and several display captions differ.
 */
using Newtonsoft.Json;
using System;
using SOA.Persistent;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdMr.StdMgt
{
	/// <summary>
	/// NISCO钢种化学成分对照表(新版)
	/// </summary>
	[Table("CP_TELMEREX_CHMC_NEW")]
    [JsonObject]
    [Serializable]
    public class CP_TELMEREX_CHMC_NEW
    {
        /// <summary>
        /// 钢种
        /// </summary>
        [Persistent("STLGRD")]
        [DisplayName("钢种")]
        public string STLGRD { get; set; }

        /// <summary>
        /// 一炉多钢种组
        /// </summary>
        [Persistent("STLGRD_GRP")]
        [DisplayName("一炉多钢种组")]
        public string STLGRD_GRP { get; set; }

        /// <summary>
        /// 钢种描述
        /// </summary>
        [Persistent("STEEL_GRD_DETAIL")]
        [DisplayName("钢种描述")]
        public string STEEL_GRD_DETAIL { get; set; }

        /// <summary>
        /// 优先顺序
        /// </summary>
        [Persistent("STL_SEQ")]
        [DisplayName("优先顺序")]
        public string STL_SEQ { get; set; }

        /// <summary>
        /// The six audit columns that follow keep the names used in CP_TELMEREX_CHMC but carry no
        /// summary and no DisplayName caption.
        /// </summary>
        [Persistent("INS_DATE")]
        [DisplayName("")]
        public string INS_DATE { get; set; }

        [Persistent("INS_TIME")]
        [DisplayName("")]
        public string INS_TIME { get; set; }

        [Persistent("INS_EMP")]
        [DisplayName("")]
        public string INS_EMP { get; set; }

        [Persistent("UPD_DATE")]
        [DisplayName("")]
        public string UPD_DATE { get; set; }

        [Persistent("UPD_TIME")]
        [DisplayName("")]
        public string UPD_TIME { get; set; }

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
        /// Like the property of the same name in CP_TELMEREX_CHMC, this is held as a string with no
        /// caption.
        /// </summary>
        [Persistent("STL_LQUID_TEMP")]
        [DisplayName("")]
        public string STL_LQUID_TEMP { get; set; }

    }
}
