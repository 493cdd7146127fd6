using Newtonsoft.Json;
using System;
using System.ComponentModel;

using SOA.Persistent;

namespace dorrodor.IPD.Entity.IpdMr.StdMgt
{
    /// <summary>
    /// 板坯头尾坯切割标准
    /// </summary>
    [Serializable]
    [Table("EP_TOP_END_STD")]
    [JsonObject(MemberSerialization.OptOut)]
    public class EP_TOP_END_STD {
        #region 属性
        /// <summary>
        /// 工厂
        /// </summary>
        [Persistent("PLT")]
        [DisplayName("工厂")]
        public string PLT { get; set; }

        /// <summary>
        /// 机号
        /// </summary>
        [Persistent("PRC_LINE")]
        [DisplayName("机号")]
        public string PRC_LINE { get; set; }

        /// <summary>
        /// 钢种
        /// </summary>
        [Persistent("STLGRD")]
        [DisplayName("钢种")]
        public string STLGRD { get; set; }

        /// <summary>
        /// 标准切割长度
        /// </summary>
        [Persistent("BASIC_CUT_LEN")]
        [DisplayName("标准切割长度")]
        public string BASIC_CUT_LEN { get; set; }

        /// <summary>
        /// 头坯切割长度
        /// </summary>
        [Persistent("TOP_CUT_LEN")]
        [DisplayName("头坯切割长度")]
        public string TOP_CUT_LEN { get; set; }

        /// <summary>
        /// 尾坯切割长度
        /// </summary>
        [Persistent("BOTTOM_CUT_LEN")]
        [DisplayName("尾坯切割长度")]
        public string BOTTOM_CUT_LEN { get; set; }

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

        #endregion
    }
}
