using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// QP_QLTY_MATR_HZ的(抗氢裂能力及硫化物腐蚀裂纹试验数据)的类,用于传输数据
    /// </summary>
    [Serializable]
    [SOA.Persistent.Table("QP_QLTY_MATR_HZ")]
    public class QP_QLTY_MATR_HZ
    {

        /// <summary>
        /// ORD_NO;
        /// </summary>
        [SOA.Persistent.Persistent("ORD_NO")]
        [DisplayName("订单号")]
        public string ORD_NO { get; set; }
        /// <summary>
        /// ORD_ITEM;
        /// </summary>
        [SOA.Persistent.Persistent("ORD_ITEM")]
        [DisplayName("订单序列号")]
        public string ORD_ITEM { get; set; }
        /// <summary>
        /// KND;
        /// </summary>
        [SOA.Persistent.Persistent("KND")]
        [DisplayName("分类")]
        public string KND { get; set; }
        /// <summary>
        /// TEST_KND;
        /// </summary>
        [SOA.Persistent.Persistent("TEST_KND")]
        [DisplayName("试验种类")]
        public string TEST_KND { get; set; }
        /// <summary>
        /// HIC_SMP_CD;
        /// </summary>
        [SOA.Persistent.Persistent("HIC_SMP_CD")]
        [DisplayName("抗氢裂能力取样代码")]
        public string HIC_SMP_CD { get; set; }
        /// <summary>
        /// HIC_SVT_KND;
        /// </summary>
        [SOA.Persistent.Persistent("HIC_SVT_KND")]
        [DisplayName("抗氢裂能力试液种类")]
        public string HIC_SVT_KND { get; set; }
        /// <summary>
        /// HIC_CSR_MAX;
        /// </summary>
        [SOA.Persistent.Persistent("HIC_CSR_MAX")]
        [DisplayName("抗氢裂能力CSR最大值")]
        public string HIC_CSR_MAX { get; set; }
        /// <summary>
        /// HIC_CLR_MAX;
        /// </summary>
        [SOA.Persistent.Persistent("HIC_CLR_MAX")]
        [DisplayName("抗氢裂能力CLR最大值")]
        public string HIC_CLR_MAX { get; set; }
        /// <summary>
        /// HIC_CTR_MAX;
        /// </summary>
        [SOA.Persistent.Persistent("HIC_CTR_MAX")]
        [DisplayName("抗氢裂能力CTR最大值")]
        public string HIC_CTR_MAX { get; set; }
        /// <summary>
        /// HIC_DSC_CD;
        /// </summary>
        [SOA.Persistent.Persistent("HIC_DSC_CD")]
        [DisplayName("硫化物腐蚀裂纹判定代码")]
        public string HIC_DSC_CD { get; set; }
        /// <summary>
        /// SSCC_SMP_CD;
        /// </summary>
        [SOA.Persistent.Persistent("SSCC_SMP_CD")]
        [DisplayName("硫化物腐蚀裂纹取样代码")]
        public string SSCC_SMP_CD { get; set; }
        /// <summary>
        /// SSCC_SVT_KND;
        /// </summary>
        [SOA.Persistent.Persistent("SSCC_SVT_KND")]
        [DisplayName("硫化物腐蚀裂纹试液种类")]
        public string SSCC_SVT_KND { get; set; }
        /// <summary>
        /// SSCC_YP_MAX;
        /// </summary>
        [SOA.Persistent.Persistent("SSCC_YP_MAX")]
        [DisplayName("硫化物腐蚀裂纹屈服比最大值")]
        public string SSCC_YP_MAX { get; set; }
        /// <summary>
        /// SSCC_YP_TIM;
        /// </summary>
        [SOA.Persistent.Persistent("SSCC_YP_TIM")]
        [DisplayName("硫化物腐蚀裂纹试验时间")]
        public string SSCC_YP_TIM { get; set; }
        /// <summary>
        /// SSCC_DSC_CD;
        /// </summary>
        [SOA.Persistent.Persistent("SSCC_DSC_CD")]
        [DisplayName("硫化物腐蚀裂纹判定代码")]
        public string SSCC_DSC_CD { get; set; }
        /// <summary>
        /// HIC_SSCC_HTM_CD;
        /// </summary>
        [SOA.Persistent.Persistent("HIC_SSCC_HTM_CD")]
        [DisplayName("HIC,SSCC试样热处理代码")]
        public string HIC_SSCC_HTM_CD { get; set; }
        /// <summary>
        /// HIC_STANDARD;
        /// </summary>
        [SOA.Persistent.Persistent("HIC_STANDARD")]
        [DisplayName("HIC_标准代码")]
        public string HIC_STANDARD { get; set; }
        /// <summary>
        /// HICGroup;
        /// </summary>
        [SOA.Persistent.Persistent("HICGROUP")]
        [DisplayName("HIC组数")]
        public string HICGROUP { get; set; }
        /// <summary>
        /// REUSE;
        /// </summary>
        [SOA.Persistent.Persistent("REUSE")]
        [DisplayName("是否复用")]
        public string REUSE { get; set; }
        /// <summary>
        /// MEMO;
        /// </summary>
        [SOA.Persistent.Persistent("MEMO")]
        [DisplayName("备注")]
        public string MEMO { get; set; }
        /// <summary>
        /// HEATMEMO;
        /// </summary>
        [SOA.Persistent.Persistent("HEATMEMO")]
        [DisplayName("热处理备注")]
        public string HEATMEMO { get; set; }
        /// <summary>
        /// MACHINMEMO;
        /// </summary>
        [SOA.Persistent.Persistent("MACHINMEMO")]
        [DisplayName("加工备注")]
        public string MACHINMEMO { get; set; }
        /// <summary>
        /// ROUNDSTD;
        /// </summary>
        [SOA.Persistent.Persistent("ROUNDSTD")]
        [DisplayName("修约标准（常规）")]
        public string ROUNDSTD { get; set; }
        /// <summary>
        /// SampFreq;
        /// </summary>
        [SOA.Persistent.Persistent("SAMPFREQ")]
        [DisplayName("频率种类（常规）")]
        public string SAMPFREQ { get; set; }
        /// <summary>
        /// FREQNUM;
        /// </summary>
        [SOA.Persistent.Persistent("FREQNUM")]
        [DisplayName("频率数（常规）")]
        public string FREQNUM { get; set; }
    }
}
