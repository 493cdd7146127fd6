using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// (QP_TEST_RSLT_HB)弯曲试验表
    /// </summary>
    [Serializable]
    [Table("QP_TEST_RSLT_HB")]
    public class QP_TEST_RSLT_HB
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
        /// 冷弯试验弯心直径
        /// </summary>
        [Persistent("BEND_DIA")]
        [DisplayName("冷弯试验弯心直径")]
        public decimal BEND_DIA { get; set; }

        /// <summary>
        /// 冷弯试验弯曲角度
        /// </summary>
        [Persistent("BEND_ANGLE")]
        [DisplayName("冷弯试验弯曲角度")]
        public int BEND_ANGLE { get; set; }

        /// <summary>
        /// 冷弯试验实绩
        /// </summary>
        [Persistent("BEND_RST")]
        [DisplayName("冷弯试验实绩")]
        public string BEND_RST { get; set; }

        /// <summary>
        /// 反复弯曲试验实绩
        /// </summary>
        [Persistent("RPT_BEND_RST")]
        [DisplayName("反复弯曲试验实绩")]
        public int RPT_BEND_RST { get; set; }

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
        /// 焊缝弯曲试验实绩
        /// </summary>
        [Persistent("WLD_BEND_RST")]
        [DisplayName("焊缝弯曲试验实绩")]
        public string WLD_BEND_RST { get; set; }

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
        /// 检验设备
        /// </summary>
        [Persistent("TEST_EQT_NO")]
        [DisplayName("检验设备")]
        public string TEST_EQT_NO { get; set; }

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
