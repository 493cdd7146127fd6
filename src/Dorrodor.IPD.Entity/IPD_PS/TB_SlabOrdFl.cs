using System;
using SOA.Persistent;
using System.ComponentModel;
using Newtonsoft.Json;

namespace dorrodor.IPD.Entity.IPD_PS
{
    /// <summary>
    /// 板坯替代标识信息
    /// </summary>

    [Serializable, JsonObject]
    public class TB_SlabOrdFl
    {
        /// <summary>
        /// 板坯号
        /// </summary>
        [Persistent("SLAB_NO"), DisplayName("板坯号")]
        public string SLAB_NO { get; set; }


        /// <summary>
        /// 订单替代标识  XS:维护指定（按工厂指定）替代 ZX:自营替代(无工厂指定)
        /// </summary>
        [Persistent("ORD_FL"), DisplayName("替代状态")]
        public string ORD_FL { get; set; }

    }
}
