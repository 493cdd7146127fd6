/*
 * Holds one row of results for the tests its label lists (mechanical, Brinell, fracture and
 * similar). Its only test-specific columns are three string results: a mechanical fracture flag, a
 * flow-line result and a fibre-ratio result. Everything else is the sample, flag, audit and
 * test-equipment column set shared with the sibling result classes. It has no logic, and each
 * auto-property carries a Persistent name string and a DisplayName label.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;
namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// 力学/布氏/断口等试验结果 : 力学/布氏/断口等试验结果
    /// </summary>
    [Serializable]
    [Table("QP_TEST_RSLT_HK")]
    public class QP_TEST_RSLT_HK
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
        /// MECH_FRACT_RSLT shares its column name with the tear-test class but carries a different
        /// label here. Its Y/N form is stated only by the label and is not enforced.
        /// </summary>
        [Persistent("MECH_FRACT_RSLT")]
        [DisplayName("力学断口:YN")]
        ///<summary>
        ///力学断口:YN
        /// </summary>
        public string MECH_FRACT_RSLT
        {
            get;
            set;
        }
        /// <summary>
        /// FLOW_LINE_RSLT is free text with no allowed values enforced.
        /// </summary>
        [Persistent("FLOW_LINE_RSLT")]
        [DisplayName("流线")]
        ///<summary>
        ///流线
        /// </summary>
        public string FLOW_LINE_RSLT
        {
            get;
            set;
        }
        /// <summary>
        /// CRYSTALLINITY_RSLT is a string even though its label names a ratio. Numeric use needs
        /// parsing first and must cope with null or non-numeric text.
        /// </summary>
        [Persistent("CRYSTALLINITY_RSLT")]
        [DisplayName("纤维率")]
        ///<summary>
        ///纤维率
        /// </summary>
        public string CRYSTALLINITY_RSLT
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
        /// SMP_SEQ is a string, so sequence numbers compare as text: "10" sorts before "9" unless
        /// every writer zero-pads them.
        /// </summary>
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
        /// CHECK_FL is an unconstrained string that accepts any text, null included. What counts as
        /// a pass is settled only by its writers and readers.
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
        /// <summary>
        /// TEST_EQT_NO, TEST_DATE, TEST_TIME and TEST_EMP are strings with no format rule. Times
        /// stored here order correctly as text only at a fixed width, since "9:05" sorts after
        /// "10:00".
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
