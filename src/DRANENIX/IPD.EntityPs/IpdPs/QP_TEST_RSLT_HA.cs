using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// (QP_TEST_RSLT_HA)拉伸试验表
    /// </summary>
    [Serializable]
    [Table("QP_TEST_RSLT_HA")]
    public class QP_TEST_RSLT_HA
    {

        /// <summary>
        /// 试样编号
        /// </summary>
        [Persistent("SMP_NO")]
        [DisplayName("试样编号")]
        public string SMP_NO { get; set; }

        /// <summary>
        /// 取样位置
        /// </summary>
        [Persistent("SMP_CUT_LOC")]
        [DisplayName("取样位置")]
        public string SMP_CUT_LOC { get; set; }

        /// <summary>
        /// 试验种类
        /// </summary>
        [Persistent("TEST_KND")]
        [DisplayName("试验种类")]
        public string TEST_KND { get; set; }

        /// <summary>
        /// 屈服点实绩
        /// </summary>
        [Persistent("YP_RST")]
        [DisplayName("屈服点实绩")]
        public int YP_RST { get; set; }

        /// <summary>
        /// 抗拉强度实绩
        /// </summary>
        [Persistent("TS_RST")]
        [DisplayName("抗拉强度实绩")]
        public int TS_RST { get; set; }

        /// <summary>
        /// 面缩率实绩
        /// </summary>
        [Persistent("RA_RST")]
        [DisplayName("面缩率实绩")]
        public decimal RA_RST { get; set; }

        /// <summary>
        /// 面缩率实绩2
        /// </summary>
        [Persistent("RA_RST2")]
        [DisplayName("面缩率实绩2")]
        public decimal RA_RST2 { get; set; }

        /// <summary>
        /// 面缩率实绩3
        /// </summary>
        [Persistent("RA_RST3")]
        [DisplayName("面缩率实绩3")]
        public decimal RA_RST3 { get; set; }

        /// <summary>
        /// 面缩率实绩平均
        /// </summary>
        [Persistent("RA_RST_AVE")]
        [DisplayName("面缩率实绩平均")]
        public decimal RA_RST_AVE { get; set; }

        /// <summary>
        /// 断面伸长率实绩
        /// </summary>
        [Persistent("EL_RST")]
        [DisplayName("断面伸长率实绩")]
        public decimal EL_RST { get; set; }

        /// <summary>
        /// 规定非比例伸长应力伸长率代码
        /// </summary>
        [Persistent("SNPP_EL_CD")]
        [DisplayName("规定非比例伸长应力伸长率代码")]
        public string SNPP_EL_CD { get; set; }

        /// <summary>
        /// 规定非比例伸长应力实绩
        /// </summary>
        [Persistent("SNPP_EL_RST")]
        [DisplayName("规定非比例伸长应力实绩")]
        public int SNPP_EL_RST { get; set; }

        /// <summary>
        /// 规定总伸长应力伸长率代码
        /// </summary>
        [Persistent("SG_EL_CD")]
        [DisplayName("规定总伸长应力伸长率代码")]
        public string SG_EL_CD { get; set; }

        /// <summary>
        /// 规定总伸长应力实绩
        /// </summary>
        [Persistent("SG_EL_RST")]
        [DisplayName("规定总伸长应力实绩")]
        public int SG_EL_RST { get; set; }

        /// <summary>
        /// 规定残余伸长应力伸长率代码
        /// </summary>
        [Persistent("SP_EL_CD")]
        [DisplayName("规定残余伸长应力伸长率代码")]
        public string SP_EL_CD { get; set; }

        /// <summary>
        /// 规定残余伸长应力实绩
        /// </summary>
        [Persistent("SP_EL_RST")]
        [DisplayName("规定残余伸长应力实绩")]
        public int SP_EL_RST { get; set; }

        /// <summary>
        /// 屈强比实绩
        /// </summary>
        [Persistent("YR_RST")]
        [DisplayName("屈强比实绩")]
        public decimal YR_RST { get; set; }

        /// <summary>
        /// 厚度方向面缩率实绩1
        /// </summary>
        [Persistent("ZRA_RST1")]
        [DisplayName("厚度方向面缩率实绩1")]
        public decimal ZRA_RST1 { get; set; }

        /// <summary>
        /// 厚度方向面缩率实绩2
        /// </summary>
        [Persistent("ZRA_RST2")]
        [DisplayName("厚度方向面缩率实绩2")]
        public decimal ZRA_RST2 { get; set; }

        /// <summary>
        /// 厚度方向面缩率实绩3
        /// </summary>
        [Persistent("ZRA_RST3")]
        [DisplayName("厚度方向面缩率实绩3")]
        public decimal ZRA_RST3 { get; set; }

        /// <summary>
        /// 厚度方向面缩率均值实绩
        /// </summary>
        [Persistent("ZRA_RST_AVE")]
        [DisplayName("厚度方向面缩率均值实绩")]
        public decimal ZRA_RST_AVE { get; set; }

        /// <summary>
        /// 均匀变形伸长率
        /// </summary>
        [Persistent("UEL_VAL")]
        [DisplayName("均匀变形伸长率")]
        public decimal UEL_VAL { get; set; }

        /// <summary>
        /// 录入日期
        /// </summary>
        [Persistent("UPD_DATE")]
        [DisplayName("录入日期")]
        public string UPD_DATE { get; set; }

        /// <summary>
        /// 录入时间
        /// </summary>
        [Persistent("UPD_TIME")]
        [DisplayName("录入时间")]
        public string UPD_TIME { get; set; }

        /// <summary>
        /// 检验异常备注
        /// </summary>
        [Persistent("SMP_ABN_NOTE")]
        [DisplayName("检验异常备注")]
        public string SMP_ABN_NOTE { get; set; }

        /// <summary>
        /// 厚度方向面缩率实绩4
        /// </summary>
        [Persistent("ZRA_RST4")]
        [DisplayName("厚度方向面缩率实绩4")]
        public decimal ZRA_RST4 { get; set; }

        /// <summary>
        /// 厚度方向面缩率实绩5
        /// </summary>
        [Persistent("ZRA_RST5")]
        [DisplayName("厚度方向面缩率实绩5")]
        public decimal ZRA_RST5 { get; set; }

        /// <summary>
        /// 厚度方向面缩率实绩6
        /// </summary>
        [Persistent("ZRA_RST6")]
        [DisplayName("厚度方向面缩率实绩6")]
        public decimal ZRA_RST6 { get; set; }

        /// <summary>
        /// Z向抗拉强度1
        /// </summary>
        [Persistent("Z_TS_RST1")]
        [DisplayName("Z向抗拉强度1")]
        public int Z_TS_RST1 { get; set; }

        /// <summary>
        /// Z向抗拉强度2
        /// </summary>
        [Persistent("Z_TS_RST2")]
        [DisplayName("Z向抗拉强度2")]
        public int Z_TS_RST2 { get; set; }

        /// <summary>
        /// Z向抗拉强度3
        /// </summary>
        [Persistent("Z_TS_RST3")]
        [DisplayName("Z向抗拉强度3")]
        public int Z_TS_RST3 { get; set; }

        /// <summary>
        /// Z向抗拉强度4
        /// </summary>
        [Persistent("Z_TS_RST4")]
        [DisplayName("Z向抗拉强度4")]
        public int Z_TS_RST4 { get; set; }

        /// <summary>
        /// Z向抗拉强度5
        /// </summary>
        [Persistent("Z_TS_RST5")]
        [DisplayName("Z向抗拉强度5")]
        public int Z_TS_RST5 { get; set; }

        /// <summary>
        /// Z向抗拉强度6
        /// </summary>
        [Persistent("Z_TS_RST6")]
        [DisplayName("Z向抗拉强度6")]
        public int Z_TS_RST6 { get; set; }

        /// <summary>
        /// 应力值实绩1
        /// </summary>
        [Persistent("A_STRESS_VAL1")]
        [DisplayName("应力值实绩1")]
        public int A_STRESS_VAL1 { get; set; }

        /// <summary>
        /// 应力值实绩2
        /// </summary>
        [Persistent("A_STRESS_VAL2")]
        [DisplayName("应力值实绩2")]
        public int A_STRESS_VAL2 { get; set; }

        /// <summary>
        /// 应力值实绩3
        /// </summary>
        [Persistent("A_STRESS_VAL3")]
        [DisplayName("应力值实绩3")]
        public int A_STRESS_VAL3 { get; set; }

        /// <summary>
        /// 应力值实绩4
        /// </summary>
        [Persistent("A_STRESS_VAL4")]
        [DisplayName("应力值实绩4")]
        public int A_STRESS_VAL4 { get; set; }

        /// <summary>
        /// 应力值实绩5
        /// </summary>
        [Persistent("A_STRESS_VAL5")]
        [DisplayName("应力值实绩5")]
        public int A_STRESS_VAL5 { get; set; }

        /// <summary>
        /// 应力比实绩1
        /// </summary>
        [Persistent("A_STRESS_RT_VAL1")]
        [DisplayName("应力比实绩1")]
        public decimal A_STRESS_RT_VAL1 { get; set; }

        /// <summary>
        /// 应力比实绩2
        /// </summary>
        [Persistent("A_STRESS_RT_VAL2")]
        [DisplayName("应力比实绩2")]
        public decimal A_STRESS_RT_VAL2 { get; set; }

        /// <summary>
        /// 应力比实绩3
        /// </summary>
        [Persistent("A_STRESS_RT_VAL3")]
        [DisplayName("应力比实绩3")]
        public decimal A_STRESS_RT_VAL3 { get; set; }

        /// <summary>
        /// 应力比实绩4
        /// </summary>
        [Persistent("A_STRESS_RT_VAL4")]
        [DisplayName("应力比实绩4")]
        public decimal A_STRESS_RT_VAL4 { get; set; }

        /// <summary>
        /// 应力比实绩5
        /// </summary>
        [Persistent("A_STRESS_RT_VAL5")]
        [DisplayName("应力比实绩5")]
        public decimal A_STRESS_RT_VAL5 { get; set; }

        /// <summary>
        /// 是否合格
        /// </summary>
        [Persistent("CHECK_FL")]
        [DisplayName("是否合格")]
        public string CHECK_FL { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        [Persistent("SMP_SEQ")]
        [DisplayName("序号")]
        public string SMP_SEQ { get; set; }

        /// <summary>
        /// 是否复样
        /// </summary>
        [Persistent("REF_FL")]
        [DisplayName("是否复样")]
        public string REF_FL { get; set; }

        /// <summary>
        /// 是否代表样 
        /// </summary>
        [Persistent("RETEST_FL")]
        [DisplayName("是否代表样")]
        public string RETEST_FL { get; set; }

        /// <summary>
        /// 录入日期
        /// </summary>
        [Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        public string INS_DATE { get; set; }

        /// <summary>
        /// 录入时间
        /// </summary>
        [Persistent("INS_TIME")]
        [DisplayName("录入时间")]
        public string INS_TIME { get; set; }

        /// <summary>
        /// 新增人
        /// </summary>
        [Persistent("INS_EMP")]
        [DisplayName("新增人")]
        public string INS_EMP { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        [Persistent("UPD_EMP")]
        [DisplayName("修改人")]
        public string UPD_EMP { get; set; }

        /// <summary>
        /// 拉伸试样标距
        /// </summary>
        [Persistent("LO")]
        [DisplayName("拉伸试样标距")]
        public int LO { get; set; }

        /// <summary>
        /// 强延积(抗拉*延伸)
        /// </summary>
        [Persistent("RMA_RST")]
        [DisplayName("强延积(抗拉*延伸)")]
        public decimal RMA_RST { get; set; }

        /// <summary>
        /// 检验设备
        /// </summary>
        [Persistent("TEST_EQT_NO")]
        [DisplayName("检验设备")]
        public string TEST_EQT_NO { get; set; }

        /// <summary>
        /// 厚度/直径
        /// </summary>
        [Persistent("G_D")]
        [DisplayName("厚度/直径")]
        public decimal G_D { get; set; }

        /// <summary>
        /// 试样宽度
        /// </summary>
        [Persistent("WTH")]
        [DisplayName("试样宽度")]
        public decimal WTH { get; set; }

        /// <summary>
        /// 检验日期
        /// </summary>
        [Persistent("TEST_DATE")]
        [DisplayName("检验日期")]
        public string TEST_DATE { get; set; }

        /// <summary>
        /// 检验时间
        /// </summary>
        [Persistent("TEST_TIME")]
        [DisplayName("检验时间")]
        public string TEST_TIME { get; set; }

        /// <summary>
        /// 检验人
        /// </summary>
        [Persistent("TEST_EMP")]
        [DisplayName("检验人")]
        public string TEST_EMP { get; set; }

    }
}
