using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity
{
    /// <summary>
    /// 机组规格实体表
    /// </summary>
    [Serializable]
    [JsonObject]
    [SOA.Persistent.Table("EP_PLATELEN_M")]
    public class ProductionLine
    {
        /// <summary>
        /// 工厂
        /// </summary>
        [SOA.Persistent.Persistent("PLT")]
        [DisplayName("工厂")]
        public string PLT { get; set; }
        /// <summary>
        /// 机组
        /// </summary>
        [SOA.Persistent.Persistent("PRC_LINE")]
        [DisplayName("机号")]
        public string PRC_LINE { get; set; }
        /// <summary>
        /// 适用机组
        /// </summary>
        [SOA.Persistent.Persistent("APLY_ITEM")]
        [DisplayName("适用机组")]
        public string APLY_ITEM { get; set; }
        /// <summary>
        /// 产品厚度下限
        /// </summary>
        [SOA.Persistent.Persistent("PROD_THK_MIN")]
        [DisplayName("产品厚度下限")]
        public string PROD_THK_MIN { get; set; }
        /// <summary>
        /// 产品厚度上限
        /// </summary>
        [SOA.Persistent.Persistent("PROD_THK_MAX")]
        [DisplayName("产品厚度上限")]
        public string PROD_THK_MAX { get; set; }
        /// <summary>
        /// 下限
        /// </summary>
        [SOA.Persistent.Persistent("MINI")]
        [DisplayName("下限")]
        public string MINI { get; set; }
        /// <summary>
        /// 上限
        /// </summary>
        [SOA.Persistent.Persistent("MAXI")]
        [DisplayName("上限")]
        public string MAXI { get; set; }
        /// <summary>
        /// 录入日期
        /// </summary>
        [SOA.Persistent.Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        public string INS_DATE { get; set; }
        /// <summary>
        /// 录入时刻
        /// </summary>
        [SOA.Persistent.Persistent("INS_TIME")]
        [DisplayName("录入时刻")]
        public string INS_TIME { get; set; }
        /// <summary>
        /// 录入人员
        /// </summary>
        [SOA.Persistent.Persistent("INS_EMP")]
        [DisplayName("录入人员")]
        public string INS_EMP { get; set; }
        /// <summary>
        /// 修改日期
        /// </summary>
        [SOA.Persistent.Persistent("UPD_DATE")]
        [DisplayName("修改日期")]
        public string UPD_DATE { get; set; }
        /// <summary>
        /// 修改时刻
        /// </summary>
        [SOA.Persistent.Persistent("UPD_TIME")]
        [DisplayName("修改时刻")]
        public string UPD_TIME { get; set; }
        /// <summary>
        /// 修改人员
        /// </summary>
        [SOA.Persistent.Persistent("UPD_EMP")]
        [DisplayName("修改人员")]
        public string UPD_EMP { get; set; }

        /// <summary>
        /// 是否热处理
        /// </summary>
        [SOA.Persistent.Persistent("IF_HOT")]
        [DisplayName("是否热处理")]
        public string IF_HOT { get; set; }

        /// <summary>
        /// 钢种
        /// </summary>
        [SOA.Persistent.Persistent("STLGRD")]
        [DisplayName("钢种")]
        public string STLGRD { get; set; }
    }
}
