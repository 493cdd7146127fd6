using System;
using System.ComponentModel;


namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// QP_QLTY_MATR_HR的(低倍、硫印、酸浸及断口试验数据)的类,用于传输数据
    /// </summary>
    [Serializable]
    [SOA.Persistent.Table("QP_QLTY_MATR_HR")]
    public class QP_QLTY_MATR_HR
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
        /// SAMPFREQ;
        /// </summary>
        [SOA.Persistent.Persistent("SAMPFREQ")]
        [DisplayName("频率种类")]
        public string SAMPFREQ { get; set; }

        /// <summary>
        /// FREQNUM;
        /// </summary>
        [SOA.Persistent.Persistent("FREQNUM")]
        [DisplayName("频率数")]
        public string FREQNUM { get; set; }
        /// <summary>
        /// STRUCT_HTM_CD;
        /// </summary>
        [SOA.Persistent.Persistent("STRUCT_HTM_CD")]
        [DisplayName("组织试验试样热处理代码")]
        public string STRUCT_HTM_CD { get; set; }
        /// <summary>
        /// S_PRINT_DRG;
        /// </summary>
        [SOA.Persistent.Persistent("S_PRINT_DRG")]
        [DisplayName("硫印级别")]
        public string S_PRINT_DRG { get; set; }
        /// <summary>
        /// S_PRINT_DSC_CD;
        /// </summary>
        [SOA.Persistent.Persistent("S_PRINT_DSC_CD")]
        [DisplayName("硫印判定代码")]
        public string S_PRINT_DSC_CD { get; set; }
        /// <summary>
        /// ACD_DFT_TYP1;
        /// </summary>
        [SOA.Persistent.Persistent("ACD_DFT_TYP1")]
        [DisplayName("酸浸试验缺陷分类代码1")]
        public string ACD_DFT_TYP1 { get; set; }
        /// <summary>
        /// ACD_DFT_GRD1;
        /// </summary>
        [SOA.Persistent.Persistent("ACD_DFT_GRD1")]
        [DisplayName("酸浸试验缺陷级别1")]
        public string ACD_DFT_GRD1 { get; set; }
        /// <summary>
        /// ACD_DFT_TYP2;
        /// </summary>
        [SOA.Persistent.Persistent("ACD_DFT_TYP2")]
        [DisplayName("酸浸试验缺陷分类代码2")]
        public string ACD_DFT_TYP2 { get; set; }
        /// <summary>
        /// ACD_DFT_GRD2;
        /// </summary>
        [SOA.Persistent.Persistent("ACD_DFT_GRD2")]
        [DisplayName("酸浸试验缺陷级别2")]
        public string ACD_DFT_GRD2 { get; set; }
        /// <summary>
        /// ACD_DFT_TYP3;
        /// </summary>
        [SOA.Persistent.Persistent("ACD_DFT_TYP3")]
        [DisplayName("酸浸试验缺陷分类代码3")]
        public string ACD_DFT_TYP3 { get; set; }
        /// <summary>
        /// ACD_DFT_GRD3;
        /// </summary>
        [SOA.Persistent.Persistent("ACD_DFT_GRD3")]
        [DisplayName("酸浸试验缺陷级别3")]
        public string ACD_DFT_GRD3 { get; set; }
        /// <summary>
        /// ACD_DFT_TYP4;
        /// </summary>
        [SOA.Persistent.Persistent("ACD_DFT_TYP4")]
        [DisplayName("酸浸试验缺陷分类代码4")]
        public string ACD_DFT_TYP4 { get; set; }
        /// <summary>
        /// ACD_DFT_GRD4;
        /// </summary>
        [SOA.Persistent.Persistent("ACD_DFT_GRD4")]
        [DisplayName("酸浸试验缺陷级别4")]
        public string ACD_DFT_GRD4 { get; set; }
        /// <summary>
        /// ACD_DFT_TYP5;
        /// </summary>
        [SOA.Persistent.Persistent("ACD_DFT_TYP5")]
        [DisplayName("酸浸试验缺陷分类代码5")]
        public string ACD_DFT_TYP5 { get; set; }
        /// <summary>
        /// ACD_DFT_GRD5;
        /// </summary>
        [SOA.Persistent.Persistent("ACD_DFT_GRD5")]
        [DisplayName("酸浸试验缺陷级别5")]
        public string ACD_DFT_GRD5 { get; set; }
        /// <summary>
        /// ACD_DSC_CD;
        /// </summary>
        [SOA.Persistent.Persistent("ACD_DSC_CD")]
        [DisplayName("酸浸试验判定代码")]
        public string ACD_DSC_CD { get; set; }
        /// <summary>
        /// FRACT_SMP_CD;
        /// </summary>
        [SOA.Persistent.Persistent("FRACT_SMP_CD")]
        [DisplayName("断口试验取样代码")]
        public string FRACT_SMP_CD { get; set; }
        /// <summary>
        /// FRACT_KND;
        /// </summary>
        [SOA.Persistent.Persistent("FRACT_KND")]
        [DisplayName("断口试验类型代码")]
        public string FRACT_KND { get; set; }
        /// <summary>
        /// FRACT_NAME_CD1;
        /// </summary>
        [SOA.Persistent.Persistent("FRACT_NAME_CD1")]
        [DisplayName("断口名称代码1")]
        public string FRACT_NAME_CD1 { get; set; }
        /// <summary>
        /// FRACT_GRD1;
        /// </summary>
        [SOA.Persistent.Persistent("FRACT_GRD1")]
        [DisplayName("断口级别1")]
        public string FRACT_GRD1 { get; set; }
        /// <summary>
        /// FRACT_NAME_CD2;
        /// </summary>
        [SOA.Persistent.Persistent("FRACT_NAME_CD2")]
        [DisplayName("断口名称代码2")]
        public string FRACT_NAME_CD2 { get; set; }
        /// <summary>
        /// FRACT_GRD2;
        /// </summary>
        [SOA.Persistent.Persistent("FRACT_GRD2")]
        [DisplayName("断口级别2")]
        public string FRACT_GRD2 { get; set; }
        /// <summary>
        /// FRACT_NAME_CD3;
        /// </summary>
        [SOA.Persistent.Persistent("FRACT_NAME_CD3")]
        [DisplayName("断口名称代码3")]
        public string FRACT_NAME_CD3 { get; set; }
        /// <summary>
        /// FRACT_GRD3;
        /// </summary>
        [SOA.Persistent.Persistent("FRACT_GRD3")]
        [DisplayName("断口级别3")]
        public string FRACT_GRD3 { get; set; }
        /// <summary>
        /// FRACT_NAME_CD4;
        /// </summary>
        [SOA.Persistent.Persistent("FRACT_NAME_CD4")]
        [DisplayName("断口名称代码4")]
        public string FRACT_NAME_CD4 { get; set; }
        /// <summary>
        /// FRACT_GRD4;
        /// </summary>
        [SOA.Persistent.Persistent("FRACT_GRD4")]
        [DisplayName("断口级别4")]
        public string FRACT_GRD4 { get; set; }
        /// <summary>
        /// FRACT_NAME_CD5;
        /// </summary>
        [SOA.Persistent.Persistent("FRACT_NAME_CD5")]
        [DisplayName("断口名称代码5")]
        public string FRACT_NAME_CD5 { get; set; }
        /// <summary>
        /// FRACT_GRD5;
        /// </summary>
        [SOA.Persistent.Persistent("FRACT_GRD5")]
        [DisplayName("断口级别5")]
        public string FRACT_GRD5 { get; set; }
        /// <summary>
        /// FRACT_DSC_CD;
        /// </summary>
        [SOA.Persistent.Persistent("FRACT_DSC_CD")]
        [DisplayName("断口试验判定代码")]
        public string FRACT_DSC_CD { get; set; }

        /// <summary>
        ///备注
        /// </summary>
        [SOA.Persistent.Persistent("MEMO")]
        [DisplayName("备注")]
        public string MEMO { get; set; }

        /// <summary>
        /// 热处理
        /// </summary>
        [SOA.Persistent.Persistent("HEATMEMO")]
        [DisplayName("热处理备注")]
        public string HEATMEMO { get; set; }

        /// <summary>
        /// 加工
        /// </summary>
        [SOA.Persistent.Persistent("MACHINMEMO")]
        [DisplayName("加工备注")]
        public string MACHINMEMO { get; set; }

        /// <summary>
        ///是否复用
        /// </summary>
        [SOA.Persistent.Persistent("REUSE")]
        [DisplayName("是否复用")]
        public string REUSE { get; set; }

        /// <summary>
        ///检验标准
        /// </summary>
        [SOA.Persistent.Persistent("TESTSTANDARD")]
        [DisplayName("检验标准")]
        public string TESTSTANDARD { get; set; }
        /// <summary>
        ///方向
        /// </summary>
        [SOA.Persistent.Persistent("DIRECTION")]
        [DisplayName("方向")]
        public string DIRECTION { get; set; }
        /// <summary>
        ///检测面
        /// </summary>
        [SOA.Persistent.Persistent("SMPLPOSITION")]
        [DisplayName("检测面")]
        public string SMPLPOSITION { get; set; }
        /// <summary>
        ///试样加工规格
        /// </summary>
        [SOA.Persistent.Persistent("SMPLSPEC")]
        [DisplayName("试样加工规格")]
        public string SMPLSPEC { get; set; }
        /// <summary>
        ///腐蚀方法
        /// </summary>
        [SOA.Persistent.Persistent("CORRMETHOD")]
        [DisplayName("腐蚀方法")]
        public string CORRMETHOD { get; set; }
        /// <summary>
        ///粗糙度
        /// </summary>
        [SOA.Persistent.Persistent("ROUGHNESS")]
        [DisplayName("粗糙度")]
        public string ROUGHNESS { get; set; }

        /// <summary>
        ///修约标准
        /// </summary>
        [SOA.Persistent.Persistent("ROUNDSTD")]
        [DisplayName("修约标准")]
        public string ROUNDSTD { get; set; }
    }
}
