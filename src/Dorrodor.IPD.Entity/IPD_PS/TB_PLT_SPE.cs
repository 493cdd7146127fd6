using System;
using SOA.Persistent;
using System.ComponentModel;
using Newtonsoft.Json;

namespace dorrodor.IPD.Entity.IPD_PS
{
    /// <summary>
    /// 工厂指定信息 TB_PLT_SPE
    /// </summary>

    [Serializable, Table("TB_PLT_SPE"), JsonObject]
    public class TB_PLT_SPE
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Persistent("PK"), DisplayName("主键")]
        public string PK { get; set; }

        /// <summary>
        /// 板坯号
        /// </summary>
        [Persistent("SLAB_NO"), DisplayName("板坯号")]
        public string SLAB_NO { get; set; }

        /// <summary>
        /// 工厂
        /// </summary>
        [Persistent("PLT"), DisplayName("工厂")]
        public string PLT { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [Persistent("STATUS"), DisplayName("状态")]
        public string STATUS { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [Persistent("REMARK"), DisplayName("备注")]
        public string REMARK { get; set; }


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
        /// 订单替代标识  XS:维护指定（按工厂指定）替代 ZX:自营替代(无工厂指定)
        /// </summary>
        [Persistent("ORD_FL"), DisplayName("替代状态")]
        public string ORD_FL { get; set; }

    }
}
