/*
 * Holds the fracture test requirements for one order line: sampling code, specimen width and
 * groove depth, the flow-line limit FLOW_LINE_MAX with its judgment code, and the fibre-rate
 * minimum CRYSTALLINITY_MIN with its own code. It is a plain class of string auto-properties with
 * no logic. The Table and Persistent attribute strings, each equal to the class or property name,
 * carry the table and column names, and DisplayName gives each property its Chinese label. It
 * opens with the same ORD_NO, ORD_ITEM, KND and TEST_KND properties as the other entities here.
 */
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// Every property is a string, including numeric limits such as MECH_FRACT_WID, FLOW_LINE_MAX
    /// and CRYSTALLINITY_MIN. A new instance therefore holds null throughout, and any numeric check
    /// must parse the text first, since compared as text "10" sorts before "9". The memo and
    /// sample-preparation block (MEMO, HEATMEMO, MACHINMEMO, TESTSTANDARD, SAMPLESTATION, SMPLSPEC,
    /// SAMPDIR, ROUNDSTD) uses the same names as the HN entity. The HJ entity holds similar values
    /// under other names, such as HTM_NOTE, SMP_SPEC and TEST_DIR, so copying between them needs an
    /// explicit mapping.
    /// </summary>
    [global::System.Serializable]
    [Table("QP_QLTY_MATR_HK")]
    public class QP_QLTY_MATR_HK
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
        /// 断口试验取样代码
        ///</summary>
        [Persistent("MECH_SMP_CD")]
        [DisplayName("断口试验取样代码")]
        public string MECH_SMP_CD
        { get; set; }

        /// <summary>
        /// 断口试验宽度
        ///</summary>
        [Persistent("MECH_FRACT_WID")]
        [DisplayName("断口试验宽度")]
        public string MECH_FRACT_WID
        { get; set; }

        /// <summary>
        /// 断口试验槽深
        ///</summary>
        [Persistent("MECH_FRACT_DEP")]
        [DisplayName("断口试验槽深")]
        public string MECH_FRACT_DEP
        { get; set; }

        /// <summary>
        /// 断口试验流线
        ///</summary>
        [Persistent("FLOW_LINE_MAX")]
        [DisplayName("断口试验流线")]
        public string FLOW_LINE_MAX
        { get; set; }

        /// <summary>
        /// 流线判定代码
        ///</summary>
        [Persistent("FLOW_LINE_DSC_CD")]
        [DisplayName("流线判定代码")]
        public string FLOW_LINE_DSC_CD
        { get; set; }

        /// <summary>
        /// 断口试验纤维率
        ///</summary>
        [Persistent("CRYSTALLINITY_MIN")]
        [DisplayName("断口试验纤维率")]
        public string CRYSTALLINITY_MIN
        { get; set; }

        /// <summary>
        /// 断口试验判定代码
        ///</summary>
        [Persistent("CRYSTALLINITY_DSC_CD")]
        [DisplayName("断口试验判定代码")]
        public string CRYSTALLINITY_DSC_CD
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
        /// 检验标准
        ///</summary>
        [Persistent("TESTSTANDARD")]
        [DisplayName("检验标准")]
        public string TESTSTANDARD
        { get; set; }

        /// <summary>
        /// 试样加工位置
        ///</summary>
        [Persistent("SAMPLESTATION")]
        [DisplayName("试样加工位置")]
        public string SAMPLESTATION
        { get; set; }

        /// <summary>
        /// 试样加工规格
        ///</summary>
        [Persistent("SMPLSPEC")]
        [DisplayName("试样加工规格")]
        public string SMPLSPEC
        { get; set; }

        /// <summary>
        /// 方向
        ///</summary>
        [Persistent("SAMPDIR")]
        [DisplayName("方向")]
        public string SAMPDIR
        { get; set; }

        /// <summary>
        /// 修约标准
        ///</summary>
        [Persistent("ROUNDSTD")]
        [DisplayName("修约标准")]
        public string ROUNDSTD
        { get; set; }
    }
}
