using System;
using SOA.Persistent;
using System.ComponentModel;
using Newtonsoft.Json;

namespace dorrodor.IPD.Entity.IPD_PS
{
    /// <summary>
    /// 计算结果统计表 TB_PROCESS_DATA
    /// </summary>

    [Serializable, Table("TB_PROCESS_DATA"), JsonObject]
    public class TB_PROCESS_DATA
    {
        /// <summary>
        /// 1970.1.1 8:00:00 至当前时间的毫秒数
        /// </summary>
        [Persistent("TIMESTAMP"), DisplayName("1970.1.1 8:00:00 至当前时间的毫秒数")]
        public string TIMESTAMP { get; set; }

        /// <summary>
        /// 钢板数
        /// </summary>
        [Persistent("PLATE_CNT"), DisplayName("订单数")]
        public int PLATE_CNT { get; set; }

        /// <summary>
        /// 订单数
        /// </summary>
        [Persistent("ORD_CNT"), DisplayName("订单数")]
        public int ORD_CNT { get; set; }

        /// <summary>
        /// 结果数
        /// </summary>
        [Persistent("RESULTS_CNT"), DisplayName("结果数")]
        public int RESULTS_CNT { get; set; }

        /// <summary>
        /// 初步匹配数量
        /// </summary>
        [Persistent("TEMP_CNT"), DisplayName("初步匹配数量")]
        public int TEMP_CNT { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [Persistent("START_TIME"), DisplayName("开始时间")]
        public string START_TIME { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [Persistent("END_TIME"), DisplayName("结束时间")]
        public string END_TIME { get; set; }

        /// <summary>
        /// 替代系统
        /// </summary>
        [Persistent("TYPE"), DisplayName("替代系统")]
        public string TYPE { get; set; }


        /// <summary>
        /// 钢钢板号
        /// </summary>
        [Persistent("PLATE_NO"), DisplayName("钢板号")]
        public string PLATE_NO { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        [Persistent("ORD_NO"), DisplayName("订单号")]
        public string ORD_NO { get; set; }

        /// <summary>
        /// 订单项次号
        /// </summary>
        [Persistent("ORD_ITEM"), DisplayName("订单项次号")]
        public string ORD_ITEM { get; set; }



    }
}
