using Newtonsoft.Json;
using System.ComponentModel;
using SOA.Persistent;
using System;

namespace dorrodor.IPD.Service.IPD_SS
{
    /// <summary>
    /// 钢种化学成分表
    /// </summary>
    [Serializable]
    [Table("TB_STLGRD_CHMC")]
    [JsonObject]
    public class TB_STLGRD_CHMC
    {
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
        /// 工厂
        /// </summary>
        [Persistent("PLT")]
        [DisplayName("工厂")]
        public string PLT { get; set; }

        /// <summary>
        /// 录入人员
        /// </summary>
        [Persistent("INS_EMP")]
        [DisplayName("录入时间")]
        public string INS_EMP { get; set; }

        /// <summary>
        /// 录入日期
        /// </summary>
        [Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        public string INS_DATE { get; set; }

        /// <summary>
        /// 录入时间
        /// </summary>
        [Persistent("INS_TIME")]
        [DisplayName("录入时间")]
        public string INS_TIME { get; set; }
    }
}
