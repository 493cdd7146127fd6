/*
 * A configuration row keyed by ID for substitution. It holds rates, with a separate nickel rate,
 * remaining length and usable warehouses. It also holds an enable switch, flags for selecting by
 * steel grade and by heat, a time range, a delivery date range, and minimum and maximum bounds for
 * slab length, thickness and width and for order thickness and width.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;
using Newtonsoft.Json;
namespace dorrodor.IPD.Service.IPD_SS
{
	[Serializable]
    [Table("TB_CNF_C3")]
    [JsonObject]
    public class TB_CNF_C3
	{
        /// <summary>
        /// 主键
        /// </summary>
        [Persistent("ID")]
        [DisplayName("主键")]
        public string ID { get; set; }
        [Persistent("RATE")]
        [DisplayName("替代率")]
        public string RATE { get; set; }
        [Persistent("RATE_NI")]
        [DisplayName("镍系替代率")]
        public string RATE_NI { get; set; }
        [Persistent("LEN_REM")]
        [DisplayName("剩余长度")]
        public string LEN_REM { get; set; }
        [Persistent("WAR_VAL")]
        [DisplayName("可用仓库")]
        public string WAR_VAL { get; set; }
        [Persistent("SWITCH")]
        [DisplayName("是否启动")]
        public string SWITCH { get; set; }
        /// <summary>
        /// By their labels, STLGRD and HEAT here are enable flags, not a grade or a heat number as
        /// STLGRD is in the grade tables.
        /// </summary>
        [Persistent("STLGRD")]
        [DisplayName("是否启动选择钢种")]
        public string STLGRD { get; set; }
        [Persistent("HEAT")]
        [DisplayName("是否启动选择炉号")]
        public string HEAT { get; set; }
        [Persistent("TIMERANGE")]
        [DisplayName("时间范围")]
        public string TIMERANGE { get; set; }
        /// <summary>
        /// Every MIN/MAX bound is a string. Textual order puts "2000" below "300", so both ends
        /// must be parsed before a value is tested against the range, and a null or empty bound has
        /// no numeric value.
        /// </summary>
        [Persistent("SLAB_LEN_MIN")]
        [DisplayName("板坯最小长度")]
        public string SLAB_LEN_MIN { get; set; }
        [Persistent("SLAB_LEN_MAX")]
        [DisplayName("板坯最大长度")]
        public string SLAB_LEN_MAX { get; set; }
        [Persistent("SLAB_THK_MIN")]
        [DisplayName("板坯最小厚度")]
        public string SLAB_THK_MIN { get; set; }
        [Persistent("SLAB_THK_MAX")]
        [DisplayName("板坯最大厚度")]
        public string SLAB_THK_MAX { get; set; }
        [Persistent("SLAB_WID_MIN")]
        [DisplayName("板坯最小宽度")]
        public string SLAB_WID_MIN { get; set; }
        [Persistent("SLAB_WID_MAX")]
        [DisplayName("板坯最大宽度")]
        public string SLAB_WID_MAX { get; set; }
        [Persistent("ORD_THK_MIN")]
        [DisplayName("订单最小厚度")]
        public string ORD_THK_MIN { get; set; }
        [Persistent("ORD_THK_MAX")]
        [DisplayName("订单最大厚度")]
        public string ORD_THK_MAX { get; set; }
        [Persistent("ORD_WID_MIN")]
        [DisplayName("订单最小宽度")]
        public string ORD_WID_MIN { get; set; }
        [Persistent("ORD_WID_MAX")]
        [DisplayName("订单最大宽度")]
        public string ORD_WID_MAX { get; set; }
        [Persistent("DATERANGE")]
        [DisplayName("交货期范围")]
        public string DATERANGE { get; set; }
       
    }
}
