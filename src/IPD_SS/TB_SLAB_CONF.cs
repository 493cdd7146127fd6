using Newtonsoft.Json;
using System.ComponentModel;
using SOA.Persistent;
using System;

namespace dorrodor.IPD.Service.IPD_SS
{
    /// <summary>
    /// 钢种替换设置参数表
    /// </summary>
    [Serializable]
    [Table("TB_SLAB_CONF")]
    [JsonObject]
    public class TB_SLAB_CONF
    {
        /// <summary>
        /// 数据同步周期
        /// </summary>
        [Persistent("DATA_SYNC_CYC")]
        [DisplayName("数据同步周期")]
        public string DATA_SYNC_CYC { get; set; }

        /// <summary>
        /// 最低替代成材率
        /// </summary>
        [Persistent("YIELD_MIN")]
        [DisplayName("最低替代成材率")]
        public string YIELD_MIN { get; set; }

        /// <summary>
        /// 工厂号
        /// </summary>
        [Persistent("FAC_NO")]
        [DisplayName("工厂号")]
        public string FAC_NO { get; set; }

        /// <summary>
        /// 厚度
        /// </summary>
        [Persistent("THK_CD")]
        [DisplayName("厚度")]
        public string THK_CD { get; set; }

        /// <summary>
        /// 最小长度
        /// </summary>
        [Persistent("LEN_MIN")]
        [DisplayName("最小长度")]
        public string LEN_MIN { get; set; }

        /// <summary>
        /// 最大长度
        /// </summary>
        [Persistent("LEN_MAX")]
        [DisplayName("最大长度")]
        public string LEN_MAX { get; set; }

        /// <summary>
        /// 新订单加速匹配速度
        /// </summary>
        [Persistent("ODR_SPD")]
        [DisplayName("新订单加速匹配速度")]
        public string ODR_SPD { get; set; }

        /// <summary>
        /// 剩余长度
        /// </summary>
        [Persistent("SURPLUS_LEN")]
        [DisplayName("剩余长度")]
        public string SURPLUS_LEN { get; set; }

        /// <summary>
        /// 最低成材率
        /// </summary>
        [Persistent("EFF_RATE_MIN")]
        [DisplayName("最低成材率")]
        public string EFF_RATE_MIN { get; set; }

        /// <summary>
        /// 数据同步周期
        /// </summary>
        [Persistent("DATA_PERIOD")]
        [DisplayName("数据同步周期")]
        public string DATA_PERIOD { get; set; }

        /// <summary>
        /// 主键
        /// </summary>
        [Persistent("PK")]
        [DisplayName("主键")]
        public string PK { get; set; }
    }
}
