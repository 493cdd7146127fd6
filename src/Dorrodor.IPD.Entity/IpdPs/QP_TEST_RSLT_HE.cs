/*
 * Holds one row of simulation test results as a logic-free object, each auto-property tagged with
 * a Persistent name string and a DisplayName label. By their labels the results cover grain size,
 * decarburised layer, banding grade and ferrite content. A second grain-size group sits under
 * OST_-prefixed columns. The sample, flag, audit and test-equipment columns match those of the
 * sibling result classes. Measured values are decimal or int, so an unset one reads 0 rather than
 * null, and nothing here computes or cross-checks any of them.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;
namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// 模拟试验结果 : 模拟试验结果
    /// </summary>
    [Serializable]
    [Table("QP_TEST_RSLT_HE")]
    public class QP_TEST_RSLT_HE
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
        /// GRAIN_SIZE_RST is decimal, so a half-grade result such as 7.5 is held exactly. Like
        /// every numeric column here it defaults to 0, which a reader cannot tell apart from a
        /// measured 0.
        /// </summary>
        [Persistent("GRAIN_SIZE_RST")]
        [DisplayName("晶粒度实绩")]
        ///<summary>
        ///晶粒度实绩
        /// </summary>
        public decimal GRAIN_SIZE_RST
        {
            get;
            set;
        }
        /// <summary>
        /// The OST_ group mirrors the GRAIN_SIZE_ group column for column: result, temperature,
        /// temperature unit, holding time and method. It adds OST_GRAIN_SIZE_CHA, which has no
        /// counterpart. Each OST_ property carries an empty display label rather than a descriptive
        /// one.
        /// </summary>
        [Persistent("OST_GRAIN_SIZE_RST")]
        [DisplayName("")]
        public decimal OST_GRAIN_SIZE_RST
        {
            get;
            set;
        }
        /// <summary>
        /// RMV_CAR_TYP is a free-text type code and RMV_CAR_RST its decimal result. The class does
        /// not require a code when a result is set, or the reverse. The same holds for
        /// BELT_STR_GRD_RST, a decimal with no companion code column.
        /// </summary>
        [Persistent("RMV_CAR_TYP")]
        [DisplayName("脱碳层类别代码")]
        ///<summary>
        ///脱碳层类别代码
        /// </summary>
        public string RMV_CAR_TYP
        {
            get;
            set;
        }
        [Persistent("RMV_CAR_RST")]
        [DisplayName("脱碳层实绩")]
        ///<summary>
        ///脱碳层实绩
        /// </summary>
        public decimal RMV_CAR_RST
        {
            set;
            get;
        }
        [Persistent("BELT_STR_GRD_RST")]
        [DisplayName("带形试验级别实绩")]
        ///<summary>
        ///带形试验级别实绩
        /// </summary>
        public decimal BELT_STR_GRD_RST
        {
            set;
            get;
        }
        /// <summary>
        /// UPD_DATE, UPD_TIME, INS_DATE and INS_TIME are all strings, and the UPD_ pair shares
        /// display labels with the INS_ pair. Only the column names keep the update stamp apart
        /// from the insert stamp, so code that maps by label would confuse them.
        /// </summary>
        [Persistent("UPD_DATE")]
        [DisplayName("录入日期")]
        ///<summary>
        ///录入日期
        /// </summary>
        public string UPD_DATE
        {
            get;
            set;
        }
        [Persistent("UPD_TIME")]
        [DisplayName("录入时间")]
        ///<summary>
        ///录入时间
        /// </summary>
        public string UPD_TIME
        {
            get;
            set;
        }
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
        /// <summary>
        /// FE_RST is a string, while the other measured results in this class are decimal or int.
        /// Ferrite content can therefore hold any text, and numeric comparison needs a parse that
        /// copes with null or non-numeric values first.
        /// </summary>
        [Persistent("FE_RST")]
        [DisplayName("铁素体含量")]
        ///<summary>
        ///铁素体含量
        /// </summary>
        public string FE_RST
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
        [Persistent("GRAIN_SIZE_MTH")]
        [DisplayName("显示晶粒方法")]
        ///<summary>
        ///显示晶粒方法
        /// </summary>
        public string GRAIN_SIZE_MTH
        {
            get;
            set;
        }
        /// <summary>
        /// GRAIN_SIZE_TMP only has meaning together with GRAIN_SIZE_TMP_UNIT: the same int 900
        /// reads differently under a Celsius or a Fahrenheit unit, so change the two together.
        /// GRAIN_SIZE_TIME is an int whose unit is recorded in no column here.
        /// </summary>
        [Persistent("GRAIN_SIZE_TMP")]
        [DisplayName("晶粒度热处理温度")]
        ///<summary>
        ///晶粒度热处理温度
        /// </summary>
        public int GRAIN_SIZE_TMP
        {
            get;
            set;
        }
        [Persistent("GRAIN_SIZE_TMP_UNIT")]
        [DisplayName("晶粒度热处理温度单位")]
        ///<summary>
        ///晶粒度热处理温度单位
        /// </summary>
        public string GRAIN_SIZE_TMP_UNIT
        {
            get;
            set;
        }
        [Persistent("GRAIN_SIZE_TIME")]
        [DisplayName("晶粒度保温时间")]
        ///<summary>
        ///晶粒度保温时间
        /// </summary>
        public int GRAIN_SIZE_TIME
        {
            get;
            set;
        }
        [Persistent("OST_GRAIN_SIZE_TMP")]
        [DisplayName("")]
        public int OST_GRAIN_SIZE_TMP
        {
            get;
            set;
        }
        [Persistent("OST_GRAIN_SIZE_TMP_UNIT")]
        [DisplayName("")]
        public string OST_GRAIN_SIZE_TMP_UNIT
        {
            get;
            set;
        }
        [Persistent("OST_GRAIN_SIZE_TIME")]
        [DisplayName("")]
        public int OST_GRAIN_SIZE_TIME
        {
            get;
            set;
        }
        [Persistent("OST_GRAIN_SIZE_MTH")]
        [DisplayName("")]
        public string OST_GRAIN_SIZE_MTH
        {
            get;
            set;
        }
        [Persistent("OST_GRAIN_SIZE_CHA")]
        [DisplayName("")]
        public string OST_GRAIN_SIZE_CHA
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
        /// <summary>
        /// TEST_DATE and TEST_TIME are strings, separate from both audit pairs. As with the stamps,
        /// text ordering of times holds only at a fixed width.
        /// </summary>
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
