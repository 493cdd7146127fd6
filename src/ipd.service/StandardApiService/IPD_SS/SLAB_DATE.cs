/*
 * Pairs a slab number with a substitution time, both kept as strings, in a two-column record
 * marked for table mapping and JSON serialization.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;
using Newtonsoft.Json;
namespace dorrodor.IPD.Service.IPD_SS
{
	[Serializable]
    [Table("SLAB_DATE")]
    [JsonObject]
    /// <summary>
    /// 板坯替代基础数据表
    /// </summary>
    public class SLAB_DATE
	{
        [Persistent("MAT_NO")]
        [DisplayName("板坯号")]
        public string MAT_NO { get; set; }
        [Persistent("INS_DATE")]
        [DisplayName("替代时间")]
        public string INS_DATE { get; set; }
       
    }
}
