using Newtonsoft.Json;
using System;
using System.ComponentModel;

using SOA.Persistent;

namespace dorrodor.IPD.Entity.IpdMr.StdMgt
{
    /// <summary>
    /// 钢包搬运时间表
    /// </summary>
    [Serializable]
    [Table("EP_LADLE_TIME")]
    [JsonObject(MemberSerialization.OptOut)]
    public class EP_LADLE_TIME {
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
        /// 离开工序
        /// </summary>
        [Persistent("STR_PROC")]
        [DisplayName("离开工序")]
        public string STR_PROC { get; set; }

        /// <summary>
        /// 到达工序
        /// </summary>
        [Persistent("END_PROC")]
        [DisplayName("到达工序")]
        public string END_PROC { get; set; }

        /// <summary>
        /// 钢包移动时间
        /// </summary>
        [Persistent("LADLE_MOVE_TME")]
        [DisplayName("钢包移动时间")]
        public string LADLE_MOVE_TME { get; set; }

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
