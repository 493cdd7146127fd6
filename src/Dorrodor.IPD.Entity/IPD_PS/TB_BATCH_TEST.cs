using System;
using SOA.Persistent;
using System.ComponentModel;
using Newtonsoft.Json;

namespace dorrodor.IPD.Entity.IPD_PS
{
/// <summary>
/// PDI批量数据交换表 TB_BATCH_TEST
/// </summary>

    [Serializable, Table("TB_BATCH_TEST"), JsonObject]
    public class TB_BATCH_TEST
    {
        /// <summary>
        /// 1970.1.1 8:00:00 至当前时间的毫秒数
        /// </summary>
        [Persistent("TIMESTAMP"), DisplayName("1970.1.1 8:00:00 至当前时间的毫秒数")]
        public string TIMESTAMP { get; set; }

        /// <summary>
        /// 钢板号
        /// </summary>
        [Persistent("PLATE_NO"), DisplayName("钢板号")]
        public string PLATE_NO { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        [Persistent("ORD_NO"), DisplayName("订单号")]
        public string ORD_NO { get; set; }

        /// <summary>
        /// 订单序列号
        /// </summary>
        [Persistent("ORD_ITEM"), DisplayName("订单序列号")]
        public string ORD_ITEM { get; set; }

        /// <summary>
        /// 发送方写入N，读取成功后变0，异常变1
        /// </summary>
        [Persistent("STATUS"), DisplayName("发送方写入N，读取成功后变0，异常变1")]
        public string STATUS { get; set; }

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
        /// 更新人员
        /// </summary>
        [Persistent("TYPE"), DisplayName("更新人员")]
        public string TYPE { get; set; }


        /// <summary>
        /// 原因
        /// </summary>
        [Persistent("REASON"), DisplayName("原因")]
        public string REASON { get; set; }
    }
}
