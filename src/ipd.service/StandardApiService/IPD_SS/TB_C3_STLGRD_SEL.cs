/*
 * Lists one steel grade with its group, description and plant, plus entry employee, date and time,
 * all as strings.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;
using Newtonsoft.Json;
namespace dorrodor.IPD.Service.IPD_SS
{
	[Serializable]
    [Table("TB_C3_STLGRD_SEL")]
    [JsonObject]
    /// <summary>
    /// 钢种
    /// </summary>
    public class TB_C3_STLGRD_SEL
	{
        [Persistent("STLGRD")]
        [DisplayName("钢种")]
        public string STLGRD { get; set; }
        [Persistent("STLGRD_GRP")]
        [DisplayName("钢种组")]
        public string STLGRD_GRP { get; set; }
        [Persistent("STEEL_GRD_DETAIL")]
        [DisplayName("钢种描述")]
        public string STEEL_GRD_DETAIL { get; set; }
        [Persistent("PLT")]
        [DisplayName("工厂")]
        public string PLT { get; set; }
        /// <summary>
        /// As in the substitution grade table, INS_EMP shares its entry-time label with INS_TIME.
        /// </summary>
        [Persistent("INS_EMP")]
        [DisplayName("录入时间")]
        public string INS_EMP { get; set; }
        [Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        public string INS_DATE { get; set; }
        [Persistent("INS_TIME")]
        [DisplayName("录入时间")]
        public string INS_TIME { get; set; }
       
    }
}
