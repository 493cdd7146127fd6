/*
 * Records one steel grade allowed for slab substitution under a standard, with the standard's
 * Chinese description, the grade, the plant, and the entry employee, date and time.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;
using Newtonsoft.Json;
namespace dorrodor.IPD.Service.IPD_SS
{
	[Serializable]
    [Table("TB_BTF_STLGRD")]
    [JsonObject]
    /// <summary>
    /// 板坯替代钢种维护表
    /// </summary>
    public class TB_BTF_STLGRD
	{
        [Persistent("STDSPEC")]
        [DisplayName("标准")]
        public string STDSPEC { get; set; }
        [Persistent("STDSPEC_NAME_CHN")]
        [DisplayName("标准说明")]
        public string STDSPEC_NAME_CHN { get; set; }
        [Persistent("STDSPEC_STLGRD")]
        [DisplayName("标准钢种")]
        public string STDSPEC_STLGRD { get; set; }
        [Persistent("PLT")]
        [DisplayName("工厂")]
        public string PLT { get; set; }
        /// <summary>
        /// INS_EMP shows the same entry-time label as INS_TIME, so displays built from DisplayName
        /// label both columns alike.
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
