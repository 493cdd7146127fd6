using Newtonsoft.Json;
using System;
using System.ComponentModel;

using SOA.Persistent;

namespace dorrodor.IPD.Entity.IpdMr.StdMgt
{
    /// <summary>
    /// 机组间搬运标准时间
    /// </summary>
    [Serializable]
    [Table("EP_SMS_TTT")]
    [JsonObject(MemberSerialization.OptOut)]
    public class EP_SMS_TTT {
        #region 属性
        /// <summary>
        /// 工厂
        /// </summary>
        [Persistent("PLT")]
        [DisplayName("工厂")]
        public string PLT { get; set; }

        /// <summary>
        /// 工序
        /// </summary>
        [Persistent("PRC")]
        [DisplayName("工序")]
        public string PRC { get; set; }

        /// <summary>
        /// 机号
        /// </summary>
        [Persistent("PRC_LINE")]
        [DisplayName("机号")]
        public string PRC_LINE { get; set; }

        /// <summary>
        /// 钢种组
        /// </summary>
        [Persistent("STLGRD_GRP")]
        [DisplayName("钢种组")]
        public string STLGRD_GRP { get; set; }

        /// <summary>
        /// 需要时间
        /// </summary>
        [Persistent("NEED_TME")]
        [DisplayName("需要时间")]
        public string NEED_TME { get; set; }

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
