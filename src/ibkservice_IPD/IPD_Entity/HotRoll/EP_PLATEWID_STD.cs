using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{
    /// <summary>
    /// 宽度余量基础数据表
    /// EP_PLATEWID_STD
    /// </summary>
    [Serializable]
    [Table("EP_PLATEWID_STD")]
    [JsonObject]
    public class EP_PLATEWID_STD
    {
        /// <summary>
        /// 轧钢工厂
        /// </summary>
        [Persistent("PLT")]
        [DisplayName("轧钢工厂")]
        public string PLT { get; set; }

        /// <summary>
        /// 产品形态
        /// </summary>
        [Persistent("PROD_CD")]
        [DisplayName("产品形态")]
        public string PROD_CD { get; set; }

        /// <summary>
        /// 切边方式
        /// </summary>
        [Persistent("TRIM_FL")]
        [DisplayName("切边方式")]
        public string TRIM_FL { get; set; }

        /// <summary>
        /// 厚度下限
        /// </summary>
        [Persistent("THK_MIN")]
        [DisplayName("厚度下限")]
        public string THK_MIN { get; set; }
        /// <summary>
        /// 厚度上限
        /// </summary>
        [Persistent("THK_MAX")]
        [DisplayName("厚度上限")]
        public string THK_MAX { get; set; }

        /// <summary>
        /// 宽度下限
        /// </summary>
        [Persistent("WID_MIN")]
        [DisplayName("宽度下限")]
        public string WID_MIN { get; set; }

        /// <summary>
        /// 宽度上限
        /// </summary>
        [Persistent("WID_MAX")]
        [DisplayName("宽度上限")]
        public string WID_MAX { get; set; }

        /// <summary>
        /// 单排列宽度余量
        /// </summary>
        [Persistent("WID_MARGIN")]
        [DisplayName("单排列宽度余量")]
        public string WID_MARGIN { get; set; }

        /// <summary>
        /// 双排列宽度余量
        /// </summary>
        [Persistent("WID_MARGIN_2")]
        [DisplayName("双排列宽度余量")]
        public string WID_MARGIN_2 { get; set; }

        /// <summary>
        /// 三排列宽度余量
        /// </summary>
        [Persistent("WID_MARGIN_3")]
        [DisplayName("三排列宽度余量")]
        public string WID_MARGIN_3 { get; set; }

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
        [DisplayName("")]
        public string STEEL_GRD_DETAIL { get; set; }

        /// <summary>
        /// 是否开坯
        /// </summary>
        [Persistent("SFKP")]
        [DisplayName("是否开坯")]
        public string SFKP { get; set; }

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
