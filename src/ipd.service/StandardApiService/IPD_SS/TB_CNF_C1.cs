/*
 * Holds one substitution configuration row keyed by ID. It carries replacement rates, with a
 * separate rate for nickel grades, remaining and allocated lengths, cutting widths, usable
 * warehouses, an enable switch and a time range.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;
using Newtonsoft.Json;
namespace dorrodor.IPD.Service.IPD_SS
{
	[Serializable]
    [Table("TB_CNF_C1")]
    [JsonObject]
    public class TB_CNF_C1
	{
        /// <summary>
        /// 主键
        /// </summary>
        [Persistent("ID")]
        [DisplayName("主键")]
        public string ID { get; set; }
        /// <summary>
        /// Every setting here, including rates, lengths and widths, is a string. Readers must parse
        /// it and decide how a null or blank value counts.
        /// </summary>
        [Persistent("RATE")]
        [DisplayName("替代率")]
        public string RATE { get; set; }
        [Persistent("RATE_NI")]
        [DisplayName("镍系替代率")]
        public string RATE_NI { get; set; }
        [Persistent("LEN_REM")]
        [DisplayName("剩余长度")]
        public string LEN_REM { get; set; }
        [Persistent("LEN_REM1")]
        [DisplayName("剩余长度1")]
        public string LEN_REM1 { get; set; }
        [Persistent("LEN_REM2")]
        [DisplayName("剩余长度2")]
        public string LEN_REM2 { get; set; }
        [Persistent("LEN_COM")]
        [DisplayName("分配长度")]
        public string LEN_COM { get; set; }
        [Persistent("CAL_WID")]
        [DisplayName("切割宽度")]
        public string CAL_WID { get; set; }
        [Persistent("CAL_WID1")]
        [DisplayName("超期切割宽度")]
        public string CAL_WID1 { get; set; }
        [Persistent("WAR_VAL")]
        [DisplayName("可用仓库")]
        public string WAR_VAL { get; set; }
        /// <summary>
        /// SWITCH is text, not a bool, so whether the row is on depends on the exact string stored.
        /// </summary>
        [Persistent("SWITCH")]
        [DisplayName("是否启动")]
        public string SWITCH { get; set; }
        [Persistent("TIMERANGE")]
        [DisplayName("时间范围")]
        public string TIMERANGE { get; set; }
       
    }
}
