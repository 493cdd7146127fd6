using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{
    /// <summary>
    /// 轧钢规格可轧范围基础表
    /// EP_SLABDESIGN
    /// </summary>
    [Serializable]
    [Table("EP_SLABDESIGN")]
    [JsonObject]
    public class EP_SLABDESIGN
    {
        /// <summary>
        /// 工厂
        /// </summary>
        [Persistent("PLT")]
        [DisplayName("工厂")]
        public string PLT { get; set; }

        /// <summary>
        /// 适用项目
        /// </summary>
        [Persistent("APLY_ITEM")]
        [DisplayName("适用项目")]
        public string APLY_ITEM { get; set; }

        /// <summary>
        /// 机号
        /// </summary>
        [Persistent("PRC_LINE")]
        [DisplayName("机号")]
        public string PRC_LINE { get; set; }

        /// <summary>
        /// 适用代码
        /// </summary>
        [Persistent("APLY_FL")]
        [DisplayName("适用代码")]
        public string APLY_FL { get; set; }

        /// <summary>
        /// 下限
        /// </summary>
        [Persistent("MINI")]
        [DisplayName("下限")]
        public string MINI { get; set; }

        /// <summary>
        /// 上限
        /// </summary>
        [Persistent("MAXI")]
        [DisplayName("上限")]
        public string MAXI { get; set; }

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
