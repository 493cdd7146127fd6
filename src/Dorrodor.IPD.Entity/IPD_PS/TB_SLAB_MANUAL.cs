using System;
using System.ComponentModel;
using Newtonsoft.Json;
using SOA.Persistent;

namespace dorrodor.IPD.Entity.IPD_PS
{
    /// <summary>
    /// 手动替代信息 TB_SLAB_MANUAL
    /// </summary>
    [Serializable, Table("TB_SLAB_MANUAL"), JsonObject]
    public class TB_SLAB_MANUAL
    {
        /// <summary>
        /// 板坯
        /// </summary>
        [Persistent("SLAB_NO"), DisplayName("板坯号")]
        public string SLAB_NO { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        [Persistent("ORD_NO"), DisplayName("订单号")]
        public string ORD_NO { get; set; }

        /// <summary>
        /// 序列号
        /// </summary>
        [Persistent("ORD_ITEM"), DisplayName("序列号")]
        public string ORD_ITEM { get; set; }

        /// <summary>
        /// 是否切割
        /// </summary>
        [Persistent("IS_CUTTING"), DisplayName("是否切割")]
        public string IS_CUTTING { get; set; }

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
        /// 返回结果
        /// </summary>
        [Persistent("RETURN_RESULTS"), DisplayName("返回结果")]
        public string RETURN_RESULTS { get; set; }

        /// <summary>
        /// 工厂
        /// </summary>
        [Persistent("PLT"), DisplayName("工厂")]
        public string PLT { get; set; }

        /// <summary>
        /// 录入日期
        /// </summary>
        [Persistent("UPD_DATE"), DisplayName("录入日期")]
        public string UPD_DATE { get; set; }

        /// <summary>
        /// 录入时刻
        /// </summary>
        [Persistent("UPD_TIME"), DisplayName("录入时刻")]
        public string UPD_TIME { get; set; }
    }
}
