using System;
using SOA.Persistent;
using System.ComponentModel;
using Newtonsoft.Json;

namespace dorrodor.IPD.Entity.IPD_PS
{
    /// <summary>
    /// 订单替代标识信息
    /// </summary>

    [Serializable, Table("TB_ORD_SPE"), JsonObject]
    public class TB_ORD_SPE
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Persistent("PK"), DisplayName("主键")]
        public string PK { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        [Persistent("ORD_NO"), DisplayName("订单号")]
        public string ORD_NO { get; set; }

        /// <summary>
        /// 订单探项次号
        /// </summary>
        [Persistent("ORD_ITEM"), DisplayName("订单探项次号")]
        public string ORD_ITEM { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        [Persistent("ORD_FLG"), DisplayName("订单状态")]
        public string ORD_FLG { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Persistent("ORD_CON"), DisplayName("备注")]
        public string ORD_CON { get; set; }


        /// <summary>
        /// 录入日期
        /// </summary>
        [Persistent("INS_DATE"), DisplayName("录入日期")]
        public string INS_DATE { get; set; }

        /// <summary>
        /// 录入时刻
        /// </summary>
        [Persistent("INS_TIME"), DisplayName("录入时刻")]
        public string INS_TIME { get; set; }

        /// <summary>
        /// 录入人员
        /// </summary>
        [Persistent("INS_EMP"), DisplayName("录入人员")]
        public string INS_EMP { get; set; }

        /// <summary>
        /// 更新日期
        /// </summary>
        [Persistent("UPD_DATE"), DisplayName("更新日期")]
        public string UPD_DATE { get; set; }

        /// <summary>
        /// 更新时刻
        /// </summary>
        [Persistent("UPD_TIME"), DisplayName("更新时刻")]
        public string UPD_TIME { get; set; }

        /// <summary>
        /// 更新人员
        /// </summary>
        [Persistent("UPD_EMP"), DisplayName("更新人员")]
        public string UPD_EMP { get; set; }

        /// <summary>
        /// 是否完全替代(0-完全替代，1-不可替代，2-部分不可替代)
        /// </summary>
        [Persistent("IS_FULL"), DisplayName("是否完全替代")]
        public string IS_FULL { get; set; }

        /// <summary>
        /// 是否部分替代(0-不可替代，1-可替代，2-部分可替代)
        /// </summary>
        [Persistent("IS_PART"), DisplayName("是否部分替代")]
        public string IS_PART { get; set; }
    }
}
