using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_SS
{
    /// <summary>
    /// 标准要求实体表
    /// </summary>
    [Serializable]
    [JsonObject]
    [SOA.Persistent.Table("QP_STD_HEAD")]
    public class QP_STD_HEAD_C2
    {
        /// <summary>
        /// 标准号
        /// </summary>
        [SOA.Persistent.Persistent("STDSPEC")]
        [DisplayName("标准号")]
        public string STDSPEC { get; set; }

        /// <summary>
        /// 标准名称(中文)
        /// </summary>
        [SOA.Persistent.Persistent("STDSPEC_NAME_CHN")]
        [DisplayName("标准名称(中文)")]
        public string STDSPEC_NAME_CHN { get; set; }

        /// <summary>
        /// 打印钢种
        /// </summary>
        [SOA.Persistent.Persistent("STDSPEC_STLGRD")]
        [DisplayName("打印钢种")]
        public string STDSPEC_STLGRD { get; set; }
    }
}
