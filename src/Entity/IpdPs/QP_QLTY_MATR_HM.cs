/*
 * Holds the residual magnetism test requirements for one order line: the number of points to
 * measure, the remanence upper limit BR_MAX and its judgment code, plus frequency, reuse, memo and
 * rounding-standard fields. It is a plain class of string auto-properties whose Table and
 * Persistent strings equal the class and property names.
 */
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// Because HM_TESTNUM and BR_MAX are strings, an unset value is null rather than 0. A caller
    /// comparing a measurement against BR_MAX must parse it, since text comparison puts "10" below
    /// "9". Of the memo and preparation block that HK and HN share, only MEMO and ROUNDSTD appear
    /// here.
    /// </summary>
    [global::System.Serializable]
    [Table("QP_QLTY_MATR_HM")]
    public class QP_QLTY_MATR_HM
    {
        /// <summary>
        /// 订单号
        ///</summary>
        [Persistent("ORD_NO")]
        [DisplayName("订单号")]
        public string ORD_NO
        { get; set; }

        /// <summary>
        /// 订单序列号
        ///</summary>
        [Persistent("ORD_ITEM")]
        [DisplayName("订单序列号")]
        public string ORD_ITEM
        { get; set; }

        /// <summary>
        /// 分类
        ///</summary>
        [Persistent("KND")]
        [DisplayName("分类")]
        public string KND
        { get; set; }

        /// <summary>
        /// 试验种类
        ///</summary>
        [Persistent("TEST_KND")]
        [DisplayName("试验种类")]
        public string TEST_KND
        { get; set; }

        /// <summary>
        /// 频率种类
        ///</summary>
        [Persistent("SAMPFREQ")]
        [DisplayName("频率种类")]
        public string SAMPFREQ
        { get; set; }

        /// <summary>
        /// 频率数
        ///</summary>
        [Persistent("FREQNUM")]
        [DisplayName("频率数")]
        public string FREQNUM
        { get; set; }

        /// <summary>
        /// 剩磁检测点数
        ///</summary>
        [Persistent("HM_TESTNUM")]
        [DisplayName("剩磁检测点数")]
        public string HM_TESTNUM
        { get; set; }

        /// <summary>
        /// 剩磁强度上限
        ///</summary>
        [Persistent("BR_MAX")]
        [DisplayName("剩磁强度上限")]
        public string BR_MAX
        { get; set; }

        /// <summary>
        /// 剩磁强度判定代码
        ///</summary>
        [Persistent("BR_DSC_CD")]
        [DisplayName("剩磁强度判定代码")]
        public string BR_DSC_CD
        { get; set; }

        /// <summary>
        /// 是否复用
        ///</summary>
        [Persistent("REUSE")]
        [DisplayName("是否复用")]
        public string REUSE
        { get; set; }

        /// <summary>
        /// 备注
        ///</summary>
        [Persistent("MEMO")]
        [DisplayName("备注")]
        public string MEMO
        { get; set; }

        /// <summary>
        /// 修约标准
        ///</summary>
        [Persistent("ROUNDSTD")]
        [DisplayName("修约标准")]
        public string ROUNDSTD
        { get; set; }
    }
}
