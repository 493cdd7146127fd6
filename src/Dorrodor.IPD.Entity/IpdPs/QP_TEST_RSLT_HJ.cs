/*
 * Holds one row of non-metallic inclusion test results as a logic-free object. Every auto-property
 * carries a Persistent name string and a DisplayName label, and the class-level Table attribute
 * names the table string. The columns hold an inclusion type, four coarse-series and four
 * fine-series code-and-grade slots, two further decimal results with empty labels, and four stored
 * totals. They sit alongside the shared sample, flag, audit and test-equipment columns. No
 * property derives its value from another, so each total stays whatever the caller last set, even
 * after a grade changes.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;
namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// 夹杂物试验结果 : 夹杂物试验结果
    /// </summary>
    [Serializable]
    [Table("QP_TEST_RSLT_HJ")]
    public class QP_TEST_RSLT_HJ
    {
        [Persistent("SMP_NO")]
        [DisplayName("试样编号")]
        ///<summary>
        ///试样编号
        /// </summary>
        public string SMP_NO
        {
            get;
            set;
        }
        [Persistent("SMP_CUT_LOC")]
        [DisplayName("取样位置")]
        ///<summary>
        ///取样位置
        /// </summary>
        public string SMP_CUT_LOC
        {
            get;
            set;
        }
        [Persistent("TEST_KND")]
        [DisplayName("试验种类")]
        ///<summary>
        ///试验种类
        /// </summary>
        public string TEST_KND
        {
            get;
            set;
        }
        /// <summary>
        /// NON_METAL_TYP is free text. Nothing here ties a given type to which code and grade slots
        /// below must be filled.
        /// </summary>
        [Persistent("NON_METAL_TYP")]
        [DisplayName("非金属夹杂类型")]
        ///<summary>
        ///非金属夹杂类型
        /// </summary>
        public string NON_METAL_TYP
        {
            get;
            set;
        }
        /// <summary>
        /// The coarse series is stored as four parallel slots, each pairing a string code
        /// NON_METAL_ACDn with a decimal grade NON_METAL_ARSTn, for n from 1 to 4. Unused slots
        /// default to a null code and a 0 grade. A 0 grade therefore means either graded zero or
        /// slot unused, unless the code is checked as well.
        /// </summary>
        [Persistent("NON_METAL_ACD1")]
        [DisplayName("非金属夹杂粗系代码1")]
        ///<summary>
        ///非金属夹杂粗系代码1
        /// </summary>
        public string NON_METAL_ACD1
        {
            get;
            set;
        }
        /// <summary>
        /// Grades are decimal, so half steps such as 1.5 or 2.5 are exact, and sums of them carry
        /// no floating-point drift: 1.5 plus 0.5 is exactly 2.0.
        /// </summary>
        [Persistent("NON_METAL_ARST1")]
        [DisplayName("非金属夹杂粗系等级实绩1")]
        ///<summary>
        ///非金属夹杂粗系等级实绩1
        /// </summary>
        public decimal NON_METAL_ARST1
        {
            set;
            get;
        }
        [Persistent("NON_METAL_ACD2")]
        [DisplayName("非金属夹杂粗系代码2")]
        ///<summary>
        ///非金属夹杂粗系代码2
        /// </summary>
        public string NON_METAL_ACD2
        {
            get;
            set;
        }
        [Persistent("NON_METAL_ARST2")]
        [DisplayName("非金属夹杂粗系等级实绩2")]
        ///<summary>
        ///非金属夹杂粗系等级实绩2
        /// </summary>
        public decimal NON_METAL_ARST2
        {
            set;
            get;
        }
        [Persistent("NON_METAL_ACD3")]
        [DisplayName("非金属夹杂粗系代码3")]
        ///<summary>
        ///非金属夹杂粗系代码3
        /// </summary>
        public string NON_METAL_ACD3
        {
            get;
            set;
        }
        [Persistent("NON_METAL_ARST3")]
        [DisplayName("非金属夹杂粗系等级实绩3")]
        ///<summary>
        ///非金属夹杂粗系等级实绩3
        /// </summary>
        public decimal NON_METAL_ARST3
        {
            set;
            get;
        }
        [Persistent("NON_METAL_ACD4")]
        [DisplayName("非金属夹杂粗系代码4")]
        ///<summary>
        ///非金属夹杂粗系代码4
        /// </summary>
        public string NON_METAL_ACD4
        {
            get;
            set;
        }
        [Persistent("NON_METAL_ARST4")]
        [DisplayName("非金属夹杂粗系等级实绩4")]
        ///<summary>
        ///非金属夹杂粗系等级实绩4
        /// </summary>
        public decimal NON_METAL_ARST4
        {
            set;
            get;
        }
        /// <summary>
        /// The fine series repeats the coarse layout with B in place of A: NON_METAL_BCDn holds the
        /// code and NON_METAL_BRSTn the decimal grade, across four slots. Its labels use the
        /// character 細, while the total's label uses 细, so a text search over labels must try both.
        /// </summary>
        [Persistent("NON_METAL_BCD1")]
        [DisplayName("非金属夹杂細系代码1")]
        ///<summary>
        ///非金属夹杂細系代码1
        /// </summary>
        public string NON_METAL_BCD1
        {
            get;
            set;
        }
        [Persistent("NON_METAL_BRST1")]
        [DisplayName("非金属夹杂細系等级实绩1")]
        ///<summary>
        ///非金属夹杂細系等级实绩1
        /// </summary>
        public decimal NON_METAL_BRST1
        {
            set;
            get;
        }
        [Persistent("NON_METAL_BCD2")]
        [DisplayName("非金属夹杂細系代码2")]
        ///<summary>
        ///非金属夹杂細系代码2
        /// </summary>
        public string NON_METAL_BCD2
        {
            get;
            set;
        }
        [Persistent("NON_METAL_BRST2")]
        [DisplayName("非金属夹杂細系等级实绩2")]
        ///<summary>
        ///非金属夹杂細系等级实绩2
        /// </summary>
        public decimal NON_METAL_BRST2
        {
            set;
            get;
        }
        [Persistent("NON_METAL_BCD3")]
        [DisplayName("非金属夹杂細系代码3")]
        ///<summary>
        ///非金属夹杂細系代码3
        /// </summary>
        public string NON_METAL_BCD3
        {
            get;
            set;
        }
        [Persistent("NON_METAL_BRST3")]
        [DisplayName("非金属夹杂細系等级实绩3")]
        ///<summary>
        ///非金属夹杂細系等级实绩3
        /// </summary>
        public decimal NON_METAL_BRST3
        {
            set;
            get;
        }
        [Persistent("NON_METAL_BCD4")]
        [DisplayName("非金属夹杂細系代码4")]
        ///<summary>
        ///非金属夹杂細系代码4
        /// </summary>
        public string NON_METAL_BCD4
        {
            get;
            set;
        }
        [Persistent("NON_METAL_BRST4")]
        [DisplayName("非金属夹杂細系等级实绩4")]
        ///<summary>
        ///非金属夹杂細系等级实绩4
        /// </summary>
        public decimal NON_METAL_BRST4
        {
            set;
            get;
        }
        /// <summary>
        /// NON_METAL_DS_RST and NON_METAL_TIN_RST are decimals with empty display labels. Like the
        /// grades they read 0 until set, and neither is folded into any total by this class.
        /// </summary>
        [Persistent("NON_METAL_DS_RST")]
        [DisplayName("")]
        public decimal NON_METAL_DS_RST
        {
            set;
            get;
        }
        [Persistent("NON_METAL_TIN_RST")]
        [DisplayName("")]
        public decimal NON_METAL_TIN_RST
        {
            get;
            set;
        }
        [Persistent("UPD_DATE")]
        [DisplayName("更新日期")]
        ///<summary>
        ///更新日期
        /// </summary>
        public string UPD_DATE
        {
            get;
            set;
        }
        [Persistent("UPD_TIME")]
        [DisplayName("更新时间")]
        ///<summary>
        ///更新时间
        /// </summary>
        public string UPD_TIME
        {
            get;
            set;
        }
        /// <summary>
        /// SMP_ABN_NOTE is free text with no length or content rule applied here.
        /// </summary>
        [Persistent("SMP_ABN_NOTE")]
        [DisplayName("检验异常备注")]
        ///<summary>
        ///检验异常备注
        /// </summary>
        public string SMP_ABN_NOTE
        {
            get;
            set;
        }
        [Persistent("CHECK_FL")]
        [DisplayName("是否合格")]
        ///<summary>
        ///是否合格
        /// </summary>
        public string CHECK_FL
        {
            get;
            set;
        }
        [Persistent("SMP_SEQ")]
        [DisplayName("序号")]
        ///<summary>
        ///序号
        /// </summary>
        public string SMP_SEQ
        {
            get;
            set;
        }
        [Persistent("REF_FL")]
        [DisplayName("是否复样")]
        ///<summary>
        ///是否复样
        /// </summary>
        public string REF_FL
        {
            get;
            set;
        }
        [Persistent("RETEST_FL")]
        [DisplayName("是否代表样")]
        ///<summary>
        ///是否代表样
        /// </summary>
        public string RETEST_FL
        {
            get;
            set;
        }
        [Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        ///<summary>
        ///录入日期
        /// </summary>
        public string INS_DATE
        {
            get;
            set;
        }
        [Persistent("INS_TIME")]
        [DisplayName("录入时间")]
        ///<summary>
        ///录入时间
        /// </summary>
        public string INS_TIME
        {
            get;
            set;
        }
        [Persistent("INS_EMP")]
        [DisplayName("新增人")]
        ///<summary>
        ///新增人
        /// </summary>
        public string INS_EMP
        {
            get;
            set;
        }
        [Persistent("UPD_EMP")]
        [DisplayName("修改人")]
        ///<summary>
        ///修改人
        /// </summary>
        public string UPD_EMP
        {
            get;
            set;
        }
        /// <summary>
        /// NON_METAL_ALLRSLT is labelled as the coarse-plus-fine total but is an independent stored
        /// column. After any ARST or BRST change the caller must recompute and set it. For example,
        /// coarse grades 1.0 and 0.5 with a fine grade of 0.5 give 2.0.
        /// </summary>
        [Persistent("NON_METAL_ALLRSLT")]
        [DisplayName("非金属夹杂粗系+细系和")]
        ///<summary>
        ///非金属夹杂粗系+细系和
        /// </summary>
        public decimal NON_METAL_ALLRSLT
        {
            set;
            get;
        }
        /// <summary>
        /// NON_METAL_ACRSLT and NON_METAL_BDRSLT are labelled as the AC and BD class sums. This
        /// class holds no mapping from codes to classes, so which slots feed each sum is decided
        /// entirely by the code that sets them.
        /// </summary>
        [Persistent("NON_METAL_ACRSLT")]
        [DisplayName("AC类之和")]
        ///<summary>
        ///AC类之和
        /// </summary>
        public decimal NON_METAL_ACRSLT
        {
            set;
            get;
        }
        [Persistent("NON_METAL_BDRSLT")]
        [DisplayName("BD类之和")]
        ///<summary>
        ///BD类之和
        /// </summary>
        public decimal NON_METAL_BDRSLT
        {
            set;
            get;
        }
        /// <summary>
        /// NON_METAL_ALLDSRSLT is labelled as the sum over the A, B, C, D and DS classes. It is
        /// also stored rather than derived, so it can disagree with NON_METAL_DS_RST and the other
        /// totals if only some of them are updated.
        /// </summary>
        [Persistent("NON_METAL_ALLDSRSLT")]
        [DisplayName("ABCDDS类之和")]
        ///<summary>
        ///ABCDDS类之和
        /// </summary>
        public decimal NON_METAL_ALLDSRSLT
        {
            set;
            get;
        }
        /// <summary>
        /// TEST_EQT_NO, TEST_DATE, TEST_TIME and TEST_EMP are unvalidated strings, kept apart from
        /// the INS_ and UPD_ audit stamps.
        /// </summary>
        [Persistent("TEST_EQT_NO")]
        [DisplayName("检验设备")]
        ///<summary>
        ///检验设备
        /// </summary>
        public string TEST_EQT_NO
        {
            get;
            set;
        }
        [Persistent("TEST_DATE")]
        [DisplayName("检验日期")]
        ///<summary>
        ///检验日期
        /// </summary>
        public string TEST_DATE
        {
            get;
            set;
        }
        [Persistent("TEST_TIME")]
        [DisplayName("检验时间")]
        ///<summary>
        ///检验时间
        /// </summary>
        public string TEST_TIME
        {
            get;
            set;
        }
        [Persistent("TEST_EMP")]
        [DisplayName("检验人")]
        ///<summary>
        ///检验人
        /// </summary>
        public string TEST_EMP
        {
            get;
            set;
        }
    }
}
