/*
 * Holds one row of tear test results as a logic-free object, each auto-property tagged with a
 * Persistent name string and a DisplayName label. By their labels the columns hold a fracture
 * judgement, a test temperature with its unit, three ductile-fracture percentages with a stored
 * average, a specimen heat-treatment code and an NDT result. The shared sample, flag, audit and
 * test-equipment columns of the sibling result classes sit alongside them. Nothing computes or
 * checks any value, the average included.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;
namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// 撕裂试验结果 : 撕裂试验结果
    /// </summary>
    [Serializable]
    [Table("QP_TEST_RSLT_HF")]
    public class QP_TEST_RSLT_HF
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
        /// MECH_FRACT_RSLT is a string. Its label describes a Y/N judgement, but no rule limits it
        /// to those two values. The same column name appears in QP_TEST_RSLT_HK with a different
        /// label.
        /// </summary>
        [Persistent("MECH_FRACT_RSLT")]
        [DisplayName("异常断口判定:YN异常断口判定")]
        ///<summary>
        ///异常断口判定:YN异常断口判定
        /// </summary>
        public string MECH_FRACT_RSLT
        {
            get;
            set;
        }
        /// <summary>
        /// DWTT_TMP is an int, so it cannot hold a fractional temperature, though it does accept
        /// negative values. It carries the same display label as DWTT_TMP_UNIT, so only the column
        /// names separate the value from its unit.
        /// </summary>
        [Persistent("DWTT_TMP")]
        [DisplayName("重力撕裂试试验温度")]
        ///<summary>
        ///重力撕裂试试验温度
        /// </summary>
        public int DWTT_TMP
        {
            get;
            set;
        }
        [Persistent("DWTT_TMP_UNIT")]
        [DisplayName("重力撕裂试试验温度")]
        ///<summary>
        ///重力撕裂试试验温度
        /// </summary>
        public string DWTT_TMP_UNIT
        {
            get;
            set;
        }
        /// <summary>
        /// DWTT_YP_RST, DWTT_YP_RST2 and DWTT_YP_RST3 are three int readings in separate columns.
        /// The first has no 1 suffix, so code that builds names as DWTT_YP_RST plus an index must
        /// treat it as a special case.
        /// </summary>
        [Persistent("DWTT_YP_RST")]
        [DisplayName("重力撕裂试验柔性破面率实绩")]
        ///<summary>
        ///重力撕裂试验柔性破面率实绩
        /// </summary>
        public int DWTT_YP_RST
        {
            get;
            set;
        }
        [Persistent("DWTT_YP_RST2")]
        [DisplayName("重力撕裂试验柔性破面率实绩2")]
        ///<summary>
        ///重力撕裂试验柔性破面率实绩2
        /// </summary>
        public int DWTT_YP_RST2
        {
            set;
            get;
        }
        [Persistent("DWTT_YP_RST3")]
        [DisplayName("重力撕裂试验柔性破面率实绩3")]
        ///<summary>
        ///重力撕裂试验柔性破面率实绩3
        /// </summary>
        public int DWTT_YP_RST3
        {
            set;
            get;
        }
        /// <summary>
        /// DWTT_YP_RST_AVE is stored, not derived, and nothing here recomputes it when a reading
        /// changes. As an int it cannot keep a fraction. Readings 85, 90 and 92 give exactly 89.
        /// Readings 85, 90 and 91 total 266, which is 88.67: C# integer division truncates that to
        /// 88, while Math.Round gives 89. Whoever sets the value chooses the rule.
        /// </summary>
        [Persistent("DWTT_YP_RST_AVE")]
        [DisplayName("重力撕裂试验柔性破面率实绩平均")]
        ///<summary>
        ///重力撕裂试验柔性破面率实绩平均
        /// </summary>
        public int DWTT_YP_RST_AVE
        {
            get;
            set;
        }
        [Persistent("DWTT_HTM_CD")]
        [DisplayName("重力撕裂试样热处理代码")]
        ///<summary>
        ///重力撕裂试样热处理代码
        /// </summary>
        public string DWTT_HTM_CD
        {
            get;
            set;
        }
        [Persistent("NDT_RST")]
        [DisplayName("NDT落锤")]
        ///<summary>
        ///NDT落锤
        /// </summary>
        public string NDT_RST
        {
            get;
            set;
        }
        /// <summary>
        /// In this class the UPD_ pair is labelled as an update stamp, while the hardness and
        /// simulation classes label the same columns as entry date and time. Labels do not match
        /// across the sibling classes, so do not rely on them.
        /// </summary>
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
