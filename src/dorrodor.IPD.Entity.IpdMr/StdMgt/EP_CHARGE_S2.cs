using Newtonsoft.Json;
using System;
using System.ComponentModel;

using SOA.Persistent;

namespace dorrodor.IPD.Entity.IpdMr.StdMgt
{
    /// <summary>
    /// 铁损、废钢比、产能产量标准实绩
    /// </summary>
    [Serializable]
    [Table("EP_CHARGE_S2")]
    [JsonObject(MemberSerialization.OptOut)]
    public class EP_CHARGE_S2 {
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
        /// 炼钢工艺流程
        /// </summary>
        [Persistent("MLT_TOT_PROC_CD")]
        [DisplayName("炼钢工艺流程")]
        public string MLT_TOT_PROC_CD { get; set; }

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
        /// 收得率
        /// </summary>
        [Persistent("RETURN_RATIO")]
        [DisplayName("收得率")]
        public string RETURN_RATIO { get; set; }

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
        /// 修改时间
        /// </summary>
        [Persistent("UPD_TIME")]
        [DisplayName("修改时间")]
        public string UPD_TIME { get; set; }

        /// <summary>
        /// 修改人员
        /// </summary>
        [Persistent("UPD_EMP")]
        [DisplayName("修改人员")]
        public string UPD_EMP { get; set; }

        #endregion
    }
}
