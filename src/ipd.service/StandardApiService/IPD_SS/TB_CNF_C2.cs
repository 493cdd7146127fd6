/*
 * A smaller configuration row keyed by ID with usable warehouses, a time range and two enable
 * switches, all strings.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;
using Newtonsoft.Json;
namespace dorrodor.IPD.Service.IPD_SS
{
	[Serializable]
    [Table("TB_CNF_C2")]
    [JsonObject]
    public class TB_CNF_C2
	{
        /// <summary>
        /// 主键
        /// </summary>
        [Persistent("ID")]
        [DisplayName("主键")]
        public string ID { get; set; }
        [Persistent("WAR_VAL")]
        [DisplayName("可用仓库")]
        public string WAR_VAL { get; set; }
        [Persistent("SWITCH")]
        [DisplayName("是否启动")]
        public string SWITCH { get; set; }
        /// <summary>
        /// SWITCH and TSWITCH show the same enable label, so only their column names tell them
        /// apart.
        /// </summary>
        [Persistent("TSWITCH")]
        [DisplayName("是否启动")]
        public string TSWITCH { get; set; }
        [Persistent("TIMERANGE")]
        [DisplayName("时间范围")]
        public string TIMERANGE { get; set; }
       
    }
}
