/*
 * Maps one row of the QP_TEST_RSLT_HC table, which its summary calls the impact test table, to a
 * serializable object with no behaviour of its own. Each property is bound to the column named in
 * its Persistent attribute, and its DisplayName attribute supplies the caption that views built on
 * System.ComponentModel show for it. The sample number, cut location, test kind and sequence
 * fields also appear on the tension and bend test entities in the same namespace. Averages, the
 * pass flag and audit stamps are plain stored values that nothing here computes or checks, so code
 * that fills the readings must also set the matching averages. Dates and times are strings, so
 * whoever writes them decides their format.
 */
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// (QP_TEST_RSLT_HC)冲击试验表
    /// </summary>
    [Serializable]
    [Table("QP_TEST_RSLT_HC")]
    public class QP_TEST_RSLT_HC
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
        /// 冲击试验类别代码
        /// </summary>
        [Persistent("IMPACT_KND")]
        [DisplayName("冲击试验类别代码")]
        public string IMPACT_KND { get; set; }

        /// <summary>
        /// 冲击试验方向
        /// </summary>
        [Persistent("IMPACT_DIR")]
        [DisplayName("冲击试验方向")]
        public string IMPACT_DIR { get; set; }

        /// <summary>
        /// 冲击试验温度
        /// </summary>
        [Persistent("IMPACT_TMP")]
        [DisplayName("冲击试验温度")]
        public int IMPACT_TMP { get; set; }

        /// <summary>
        /// 冲击试验温度单位
        /// </summary>
        [Persistent("IMPACT_TMP_UNIT")]
        [DisplayName("冲击试验温度单位")]
        public string IMPACT_TMP_UNIT { get; set; }

        /// <summary>
        /// 冲击试验实绩1
        /// </summary>
        [Persistent("IMPACT_RST1")]
        [DisplayName("冲击试验实绩1")]
        public int IMPACT_RST1 { get; set; }

        /// <summary>
        /// 冲击试验实绩2
        /// </summary>
        [Persistent("IMPACT_RST2")]
        [DisplayName("冲击试验实绩2")]
        public int IMPACT_RST2 { get; set; }

        /// <summary>
        /// 冲击试验实绩3
        /// </summary>
        [Persistent("IMPACT_RST3")]
        [DisplayName("冲击试验实绩3")]
        public int IMPACT_RST3 { get; set; }

        /// <summary>
        /// 冲击试验实绩4
        /// </summary>
        [Persistent("IMPACT_RST4")]
        [DisplayName("冲击试验实绩4")]
        public int IMPACT_RST4 { get; set; }

        /// <summary>
        /// 冲击试验实绩5
        /// </summary>
        [Persistent("IMPACT_RST5")]
        [DisplayName("冲击试验实绩5")]
        public int IMPACT_RST5 { get; set; }

        /// <summary>
        /// 冲击试验实绩6
        /// </summary>
        [Persistent("IMPACT_RST6")]
        [DisplayName("冲击试验实绩6")]
        public int IMPACT_RST6 { get; set; }

        /// <summary>
        /// 冲击试验实绩平均
        /// </summary>
        [Persistent("IMPACT_RST_AVE")]
        [DisplayName("冲击试验实绩平均")]
        public int IMPACT_RST_AVE { get; set; }

        /// <summary>
        /// 冲击试验断面纤维率实绩
        /// </summary>
        [Persistent("IMPACT_RATE_RST")]
        [DisplayName("冲击试验断面纤维率实绩")]
        public decimal IMPACT_RATE_RST { get; set; }

        /// <summary>
        /// 时效冲击类别代码
        /// </summary>
        [Persistent("TIM_IMPACT_KND")]
        [DisplayName("时效冲击类别代码")]
        public string TIM_IMPACT_KND { get; set; }

        /// <summary>
        /// 时效冲击方向
        /// </summary>
        [Persistent("TIM_IMPACT_DIR")]
        [DisplayName("时效冲击方向")]
        public string TIM_IMPACT_DIR { get; set; }

        /// <summary>
        /// 时效冲击温度
        /// </summary>
        [Persistent("TIM_IMPACT_TMP")]
        [DisplayName("时效冲击温度")]
        public int TIM_IMPACT_TMP { get; set; }

        /// <summary>
        /// 时效冲击温度单位
        /// </summary>
        [Persistent("TIM_IMPACT_TMP_UNIT")]
        [DisplayName("时效冲击温度单位")]
        public string TIM_IMPACT_TMP_UNIT { get; set; }

        /// <summary>
        /// 时效冲击实绩1
        /// </summary>
        [Persistent("TIM_IMPACT_RST1")]
        [DisplayName("时效冲击实绩1")]
        public int TIM_IMPACT_RST1 { get; set; }

        /// <summary>
        /// 时效冲击实绩2
        /// </summary>
        [Persistent("TIM_IMPACT_RST2")]
        [DisplayName("时效冲击实绩2")]
        public int TIM_IMPACT_RST2 { get; set; }

        /// <summary>
        /// 时效冲击实绩3
        /// </summary>
        [Persistent("TIM_IMPACT_RST3")]
        [DisplayName("时效冲击实绩3")]
        public int TIM_IMPACT_RST3 { get; set; }

        /// <summary>
        /// 时效冲击实绩4
        /// </summary>
        [Persistent("TIM_IMPACT_RST4")]
        [DisplayName("时效冲击实绩4")]
        public int TIM_IMPACT_RST4 { get; set; }

        /// <summary>
        /// 时效冲击实绩5
        /// </summary>
        [Persistent("TIM_IMPACT_RST5")]
        [DisplayName("时效冲击实绩5")]
        public int TIM_IMPACT_RST5 { get; set; }

        /// <summary>
        /// 时效冲击实绩6
        /// </summary>
        [Persistent("TIM_IMPACT_RST6")]
        [DisplayName("时效冲击实绩6")]
        public int TIM_IMPACT_RST6 { get; set; }

        /// <summary>
        /// 时效冲击实绩平均
        /// </summary>
        [Persistent("TIM_IMPACT_RST_AVE")]
        [DisplayName("时效冲击实绩平均")]
        public int TIM_IMPACT_RST_AVE { get; set; }

        /// <summary>
        /// 时效冲击断面纤维率实绩
        /// </summary>
        [Persistent("TIM_IMPACT_RATE_RST")]
        [DisplayName("时效冲击断面纤维率实绩")]
        public decimal TIM_IMPACT_RATE_RST { get; set; }

        /// <summary>
        /// 冲击试验断面纤维率实绩2
        /// </summary>
        [Persistent("IMPACT_RATE_RST2")]
        [DisplayName("冲击试验断面纤维率实绩2")]
        public decimal IMPACT_RATE_RST2 { get; set; }

        /// <summary>
        /// 冲击试验断面纤维率实绩3
        /// </summary>
        [Persistent("IMPACT_RATE_RST3")]
        [DisplayName("冲击试验断面纤维率实绩3")]
        public decimal IMPACT_RATE_RST3 { get; set; }

        /// <summary>
        /// 冲击试验断面纤维率实绩4
        /// </summary>
        [Persistent("IMPACT_RATE_RST4")]
        [DisplayName("冲击试验断面纤维率实绩4")]
        public decimal IMPACT_RATE_RST4 { get; set; }

        /// <summary>
        /// 冲击试验断面纤维率实绩5
        /// </summary>
        [Persistent("IMPACT_RATE_RST5")]
        [DisplayName("冲击试验断面纤维率实绩5")]
        public decimal IMPACT_RATE_RST5 { get; set; }

        /// <summary>
        /// 冲击试验断面纤维率实绩6
        /// </summary>
        [Persistent("IMPACT_RATE_RST6")]
        [DisplayName("冲击试验断面纤维率实绩6")]
        public decimal IMPACT_RATE_RST6 { get; set; }

        /// <summary>
        /// 冲击试验断面纤维率实绩平均
        /// </summary>
        [Persistent("IMPACT_RATE_RST_AVE")]
        [DisplayName("冲击试验断面纤维率实绩平均")]
        public decimal IMPACT_RATE_RST_AVE { get; set; }

        /// <summary>
        /// First of the SID_EXPAIN_RST readings, which use the same layout as IMPACT_RST and
        /// IMPACT_RATE_RST: numbered slots from 1 to 6 plus a separate average column. Code that
        /// reads or writes the whole set has to list each numbered property itself, because the
        /// class holds no collection or indexer over them.
        /// </summary>
        [Persistent("SID_EXPAIN_RST1")]
        [DisplayName("")]
        public decimal SID_EXPAIN_RST1 { get; set; }

        /// <summary>
        /// Second reading. Unlike the int IMPACT_RST and TIM_IMPACT_RST results, these readings are
        /// decimal. Fractional values therefore stay intact on the object instead of having to be
        /// rounded to whole numbers before they are assigned.
        /// </summary>
        [Persistent("SID_EXPAIN_RST2")]
        [DisplayName("")]
        public decimal SID_EXPAIN_RST2 { get; set; }

        /// <summary>
        /// Third reading. Like every decimal and int property in this class, it reads 0 when the
        /// caller never sets it. A zero on the object alone therefore cannot show whether a reading
        /// was measured as zero or was never entered, and code that needs that difference has to
        /// keep track of it elsewhere.
        /// </summary>
        [Persistent("SID_EXPAIN_RST3")]
        [DisplayName("")]
        public decimal SID_EXPAIN_RST3 { get; set; }

        /// <summary>
        /// Fourth reading. The column name sits in the Persistent attribute, separate from the
        /// property name, and here the two match. A change to one of them needs a deliberate check
        /// of the other and of the table definition, because the attribute string is what names the
        /// column.
        /// </summary>
        [Persistent("SID_EXPAIN_RST4")]
        [DisplayName("")]
        public decimal SID_EXPAIN_RST4 { get; set; }

        /// <summary>
        /// Fifth reading. The class is marked Serializable, so field-based serializers include the
        /// compiler-generated backing field of every auto-property, this one among them. Renaming
        /// or removing one of these properties changes that serialized shape, which matters if data
        /// written before the change has to be read back afterwards.
        /// </summary>
        [Persistent("SID_EXPAIN_RST5")]
        [DisplayName("")]
        public decimal SID_EXPAIN_RST5 { get; set; }

        /// <summary>
        /// Sixth and last numbered slot. A seventh reading would need both a new property and a new
        /// table column, because the class only goes up to six.
        /// </summary>
        [Persistent("SID_EXPAIN_RST6")]
        [DisplayName("")]
        public decimal SID_EXPAIN_RST6 { get; set; }

        /// <summary>
        /// Average of the SID_EXPAIN_RST readings, stored like the other _AVE fields and not
        /// derived from slots 1 to 6. Setting the readings does not update it. For example, with
        /// readings 10.5, 11.0 and 11.5, the caller must assign 11.0 here explicitly. Because it is
        /// decimal, it can also hold a value such as 11.5, which the int IMPACT_RST_AVE cannot.
        /// </summary>
        [Persistent("SID_EXPAIN_RST_AVE")]
        [DisplayName("")]
        public decimal SID_EXPAIN_RST_AVE { get; set; }

        /// <summary>
        /// 修改日期
        /// </summary>
        [Persistent("UPD_DATE")]
        [DisplayName("修改日期")]
        public string UPD_DATE { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        [Persistent("UPD_TIME")]
        [DisplayName("修改时间")]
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
        /// 冲击试样尺寸
        /// </summary>
        [Persistent("IMPACT_SMP_SIZE")]
        [DisplayName("冲击试样尺寸")]
        public string IMPACT_SMP_SIZE { get; set; }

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
