/*
 * Holds one row of hardness test results as a plain object with no logic. The class-level Table
 * attribute and each property's Persistent attribute attach a name string. DisplayName from
 * System.ComponentModel gives each property a label for designers and data binding. Serializable
 * opts the type into runtime serialization, which covers the compiler-generated backing fields of
 * the auto-properties. Callers set and read the properties, and nothing here validates or computes
 * a value. The sample, location, test-kind, sequence, flag, audit and test-equipment columns recur
 * with the same names and the string type in the four sibling result classes.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;
namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// 硬度试验结果 : 硬度试验结果
    /// </summary>
    [Serializable]
    [Table("QP_TEST_RSLT_HD")]
    public class QP_TEST_RSLT_HD
    {
        /// <summary>
        /// SMP_NO is a plain string with no checks, so null (the default for a new instance) and
        /// empty text both pass through unchanged. SMP_NO, SMP_CUT_LOC, TEST_KND and SMP_SEQ appear
        /// under the same names in every sibling result class.
        /// </summary>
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
        /// HARD_RST is a non-nullable int, so a fresh object reads 0, and a stored 0 cannot be told
        /// apart from a reading never entered. A fractional hardness value has to be rounded by
        /// whoever sets it. Nothing in the class links this column to HARD_RST1 through HARD_RST9.
        /// </summary>
        [Persistent("HARD_RST")]
        [DisplayName("硬度试验实绩")]
        ///<summary>
        ///硬度试验实绩
        /// </summary>
        public int HARD_RST
        {
            set;
            get;
        }
        /// <summary>
        /// UPD_DATE and UPD_TIME are free-form strings rather than DateTime, so no format is
        /// enforced. Text comparison orders them correctly only if every writer uses a fixed width:
        /// "9:05" sorts after "10:00". This pair carries the same display labels as INS_DATE and
        /// INS_TIME, so only the column names separate the two stamps.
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
        [Persistent("HARD_TYP")]
        [DisplayName("硬度试验类别代码")]
        ///<summary>
        ///硬度试验类别代码
        /// </summary>
        public string HARD_TYP
        {
            get;
            set;
        }
        /// <summary>
        /// HARD_RST1 to HARD_RST9 are nine separate int columns rather than a collection, so code
        /// that walks the readings has to name each property. Unused slots read 0, so an average
        /// over all nine counts them as zeros. For example, readings 200, 210 and 220 with six
        /// empty slots give 630/9 = 70 instead of 630/3 = 210.
        /// </summary>
        [Persistent("HARD_RST1")]
        [DisplayName("硬度试验实绩1")]
        ///<summary>
        ///硬度试验实绩1
        /// </summary>
        public int HARD_RST1
        {
            set;
            get;
        }
        [Persistent("HARD_RST2")]
        [DisplayName("硬度试验实绩2")]
        ///<summary>
        ///硬度试验实绩2
        /// </summary>
        public int HARD_RST2 {
            set;
            get;
        }
        [Persistent("HARD_RST3")]
        [DisplayName("硬度试验实绩3")]
        ///<summary>
        ///硬度试验实绩3
        /// </summary>
        public int HARD_RST3
        {
            set;
            get;
        }
        [Persistent("HARD_RST4")]
        [DisplayName("硬度试验实绩4")]
        ///<summary>
        ///硬度试验实绩4
        /// </summary>
        public int HARD_RST4
        {
          set;
          get;
        }
        [Persistent("HARD_RST5")]
        [DisplayName("硬度试验实绩5")]
        ///<summary>
        ///硬度试验实绩5
        /// </summary>
        public int HARD_RST5
        {
          set;
          get;
        }
        [Persistent("HARD_RST6")]
        [DisplayName("硬度试验实绩6")]
        ///<summary>
        ///硬度试验实绩6
        /// </summary>
        public int HARD_RST6
        {
          set;
          get;
        }
        [Persistent("HARD_RST7")]
        [DisplayName("硬度试验实绩7")]
        ///<summary>
        ///硬度试验实绩7
        /// </summary>
        public int HARD_RST7
        {
          set;
          get;
        }
        [Persistent("HARD_RST8")]
        [DisplayName("硬度试验实绩8")]
        ///<summary>
        ///硬度试验实绩8
        /// </summary>
        public int HARD_RST8
        {
          set;
          get;
        }
        [Persistent("HARD_RST9")]
        [DisplayName("硬度试验实绩9")]
        ///<summary>
        ///硬度试验实绩9
        /// </summary>
        public int HARD_RST9
        {
          set;
          get;
        }
        /// <summary>
        /// CHECK_FL, REF_FL and RETEST_FL are unconstrained strings that accept any text, null
        /// included. Which values mean yes or no is fixed only by the code that writes and reads
        /// them.
        /// </summary>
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
        /// TEST_EQT_NO, TEST_DATE, TEST_TIME and TEST_EMP are labelled as the equipment, date, time
        /// and person of the test itself, kept apart from the INS_ and UPD_ stamps. All four are
        /// strings with no link between them enforced here.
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
