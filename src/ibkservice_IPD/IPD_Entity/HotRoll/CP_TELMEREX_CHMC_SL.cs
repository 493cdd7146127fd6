using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{
    /// <summary>
    /// 钢种厚度替代标准
    /// CP_TELMEREX_CHMC_SL
    /// </summary>
    [Serializable]
    [Table("CP_TELMEREX_CHMC_SL")]
    [JsonObject]
    public class CP_TELMEREX_CHMC_SL
    {
        /// <summary>
        /// 钢种
        /// </summary>
        [Persistent("STLGRD")]
        [DisplayName("钢种")]
        public string STLGRD { get; set; }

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
        /// 替代标准
        /// </summary>
        [Persistent("STDSPEC")]
        [DisplayName("替代标准")]
        public string STDSPEC { get; set; }

        /// <summary>
        /// 厚度最小 >
        /// </summary>
        [Persistent("THK_MIN")]
        [DisplayName("厚度最小 >")]
        public string THK_MIN { get; set; }

        /// <summary>
        /// 厚度最大 <=
        /// </summary>
        [Persistent("THK_MAX")]
        [DisplayName("厚度最大 <=")]
        public string THK_MAX { get; set; }

        /// <summary>
        /// 是否在用
        /// </summary>
        [Persistent("STLGRD_FL")]
        [DisplayName("是否在用")]
        public string STLGRD_FL { get; set; }

        /// <summary>
        /// 轧制工厂代码
        /// </summary>
        [Persistent("ZZ_PLT")]
        [DisplayName("轧制工厂代码")]
        public string ZZ_PLT { get; set; }

        /// <summary>
        /// 轧制工厂简称
        /// </summary>
        [Persistent("ZZ_PLT_DESP")]
        [DisplayName("轧制工厂简称")]
        public string ZZ_PLT_DESP { get; set; }

        /// <summary>
        /// 录入日期
        /// </summary>
        [Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        public string INS_DATE { get; set; }

        /// <summary>
        /// 录入时刻
        /// </summary>
        [Persistent("INS_TIME")]
        [DisplayName("录入时刻")]
        public string INS_TIME { get; set; }

        /// <summary>
        /// 录入人员
        /// </summary>
        [Persistent("INS_EMP")]
        [DisplayName("录入人员")]
        public string INS_EMP { get; set; }

        /// <summary>
        /// 修改日期
        /// </summary>
        [Persistent("UPD_DATE")]
        [DisplayName("修改日期")]
        public string UPD_DATE { get; set; }

        /// <summary>
        /// 修改时刻
        /// </summary>
        [Persistent("UPD_TIME")]
        [DisplayName("修改时刻")]
        public string UPD_TIME { get; set; }

        /// <summary>
        /// 修改人员
        /// </summary>
        [Persistent("UPD_EMP")]
        [DisplayName("修改人员")]
        public string UPD_EMP { get; set; }
    }

}
