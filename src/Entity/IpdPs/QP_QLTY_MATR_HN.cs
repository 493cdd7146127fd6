/*
 * Holds the shear test requirements for one order line: two shear tests, each with a minimum,
 * maximum, type and judgment code under the S1S_ and S2S_ prefixes, the shear specimen
 * heat-treatment code and sampling width, and the bond strength minimum BOND_STR_MIN with its own
 * judgment code. It is a plain class of auto-properties with no logic. The Table and Persistent
 * attribute strings, each equal to the class or property name, hold the table and column names,
 * and DisplayName gives the label reported through property descriptors. ORD_NO, ORD_ITEM, KND and
 * TEST_KND open it, as they open the other entities in this namespace.
 */
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// Every property is a string, so the numeric limits hold null until set and must be parsed
    /// before any arithmetic; for example, S1S_MIN "50" and S1S_MAX "100" compared as text would
    /// rank the maximum lower. Nothing here checks that a minimum does not exceed its maximum or
    /// keeps the S1S_ and S2S_ groups in step, so a test with one bound, or with only one of the
    /// two groups filled, can be stored. The trailing memo and preparation properties match the HK
    /// entity name for name, and every member is a string, which runtime serialization under the
    /// Serializable attribute handles directly.
    /// </summary>
    [global::System.Serializable]
    [Table("QP_QLTY_MATR_HN")]
    public class QP_QLTY_MATR_HN
    {
        /// <summary>
        /// 订单号
        ///</summary>
        [Persistent("ORD_NO")]
        [DisplayName("订单号")]
        public string ORD_NO
        { get; set; }

        /// <summary>
        /// 订单序列号
        ///</summary>
        [Persistent("ORD_ITEM")]
        [DisplayName("订单序列号")]
        public string ORD_ITEM
        { get; set; }

        /// <summary>
        /// 分类
        ///</summary>
        [Persistent("KND")]
        [DisplayName("分类")]
        public string KND
        { get; set; }

        /// <summary>
        /// 试验种类
        ///</summary>
        [Persistent("TEST_KND")]
        [DisplayName("试验种类")]
        public string TEST_KND
        { get; set; }

        /// <summary>
        /// 频率种类
        ///</summary>
        [Persistent("SAMPFREQ")]
        [DisplayName("频率种类")]
        public string SAMPFREQ
        { get; set; }

        /// <summary>
        /// 频率数
        ///</summary>
        [Persistent("FREQNUM")]
        [DisplayName("频率数")]
        public string FREQNUM
        { get; set; }

        /// <summary>
        /// 剪切试验取样代码
        ///</summary>
        [Persistent("SHEAR_SMP_CD")]
        [DisplayName("剪切试验取样代码")]
        public string SHEAR_SMP_CD
        { get; set; }

        /// <summary>
        /// 剪切试验1最小值
        ///</summary>
        [Persistent("S1S_MIN")]
        [DisplayName("剪切试验1最小值")]
        public string S1S_MIN
        { get; set; }

        /// <summary>
        /// 剪切试验1最大值
        ///</summary>
        [Persistent("S1S_MAX")]
        [DisplayName("剪切试验1最大值")]
        public string S1S_MAX
        { get; set; }

        /// <summary>
        /// 剪切试验1种类
        ///</summary>
        [Persistent("S1S_TYPE")]
        [DisplayName("剪切试验1种类")]
        public string S1S_TYPE
        { get; set; }

        /// <summary>
        /// 剪切试验1定代码
        ///</summary>
        [Persistent("S1S_DSC_CD")]
        [DisplayName("剪切试验1定代码")]
        public string S1S_DSC_CD
        { get; set; }

        /// <summary>
        /// 剪切试验2最小值
        ///</summary>
        [Persistent("S2S_MIN")]
        [DisplayName("剪切试验2最小值")]
        public string S2S_MIN
        { get; set; }

        /// <summary>
        /// 剪切试验2最大值
        ///</summary>
        [Persistent("S2S_MAX")]
        [DisplayName("剪切试验2最大值")]
        public string S2S_MAX
        { get; set; }

        /// <summary>
        /// 剪切试验2种类
        ///</summary>
        [Persistent("S2S_TYPE")]
        [DisplayName("剪切试验2种类")]
        public string S2S_TYPE
        { get; set; }

        /// <summary>
        /// 剪切试验2定代码
        ///</summary>
        [Persistent("S2S_DSC_CD")]
        [DisplayName("剪切试验2定代码")]
        public string S2S_DSC_CD
        { get; set; }

        /// <summary>
        /// 剪切试样热处理代码
        ///</summary>
        [Persistent("SHEAR_HTM_CD")]
        [DisplayName("剪切试样热处理代码")]
        public string SHEAR_HTM_CD
        { get; set; }

        /// <summary>
        /// 剪切试验取样宽度
        ///</summary>
        [Persistent("SHEAR_SMP_WID")]
        [DisplayName("剪切试验取样宽度")]
        public string SHEAR_SMP_WID
        { get; set; }

        /// <summary>
        /// 粘结强度
        ///</summary>
        [Persistent("BOND_STR_MIN")]
        [DisplayName("粘结强度")]
        public string BOND_STR_MIN
        { get; set; }

        /// <summary>
        /// 粘结强度判定代码
        ///</summary>
        [Persistent("BOND_STR_DSC_CD")]
        [DisplayName("粘结强度判定代码")]
        public string BOND_STR_DSC_CD
        { get; set; }

        /// <summary>
        /// 是否复用
        ///</summary>
        [Persistent("REUSE")]
        [DisplayName("是否复用")]
        public string REUSE
        { get; set; }

        /// <summary>
        /// 备注
        ///</summary>
        [Persistent("MEMO")]
        [DisplayName("备注")]
        public string MEMO
        { get; set; }

        /// <summary>
        /// 热处理备注
        ///</summary>
        [Persistent("HEATMEMO")]
        [DisplayName("热处理备注")]
        public string HEATMEMO
        { get; set; }

        /// <summary>
        /// 加工备注
        ///</summary>
        [Persistent("MACHINMEMO")]
        [DisplayName("加工备注")]
        public string MACHINMEMO
        { get; set; }

        /// <summary>
        ///检验标准
        ///</summary>
        [Persistent("TESTSTANDARD")]
        [DisplayName("检验标准")]
        public string TESTSTANDARD
        { get; set; }

        /// <summary>
        ///试样加工位置
        ///</summary>
        [Persistent("SAMPLESTATION")]
        [DisplayName("试样加工位置")]
        public string SAMPLESTATION
        { get; set; }

        /// <summary>
        ///试样加工规格
        ///</summary>
        [Persistent("SMPLSPEC")]
        [DisplayName("试样加工规格")]
        public string SMPLSPEC
        { get; set; }

        /// <summary>
        ///方向
        ///</summary>
        [Persistent("SAMPDIR")]
        [DisplayName("方向")]
        public string SAMPDIR
        { get; set; }

        /// <summary>
        ///修约标准
        ///</summary>
        [Persistent("ROUNDSTD")]
        [DisplayName("修约标准")]
        public string ROUNDSTD
        { get; set; }
    }
}
