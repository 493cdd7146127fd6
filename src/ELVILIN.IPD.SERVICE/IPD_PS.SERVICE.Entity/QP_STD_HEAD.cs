/*
 * Maps one row of the QP_STD_HEAD table to a plain data object. The Table attribute names the
 * table, each Persistent attribute names the column behind a property, and DisplayName supplies a
 * readable label. There is no logic or validation, so every value, including the gravities and the
 * insert and update stamps, is a nullable string that callers must interpret.
 */
namespace dorrodor.IPD.Entity.IPD_PS
{
    using SOA.Persistent;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Serializable marks the class for runtime serialization of its field values.
    /// </summary>
    [Serializable]
    [Table("QP_STD_HEAD")]
    public class QP_STD_HEAD
    {
        /// <summary>
        /// Labelled as the standard number. No attribute here marks it, or any other column, as a
        /// key, so this class does not enforce uniqueness.
        /// </summary>
        [Persistent("STDSPEC"), DisplayName("标准号")]
        public String STDSPEC { get; set; }

        [Persistent("STDSPEC_YY"), DisplayName("标准发布年度")]
        public String STDSPEC_YY { get; set; }

        [Persistent("STDSPEC_NAME_ENG"), DisplayName("标准名称(英文)")]
        public String STDSPEC_NAME_ENG { get; set; }

        [Persistent("STDSPEC_NAME_CHN"), DisplayName("标准名称(中文)")]
        public String STDSPEC_NAME_CHN { get; set; }

        [Persistent("STDSPEC_CHR_CD"), DisplayName("是否在用")]
        public String STDSPEC_CHR_CD { get; set; }

        [Persistent("DEV_STD_CD"), DisplayName("交付条件标准")]
        public String DEV_STD_CD { get; set; }

        /// <summary>
        /// Specific gravity is kept as text, so a value such as 7.85 arrives as "7.85" and must be
        /// parsed before any arithmetic. GRAVITY_A and GRAVITY_B further down hold the base and
        /// clad values separately.
        /// </summary>
        [Persistent("GRAVITY"), DisplayName("比重")]
        public String GRAVITY { get; set; }

        /// <summary>
        /// The six insert and update stamp columns have an empty DisplayName, so anything that
        /// builds labels from that attribute shows nothing for them. Date, time and employee are
        /// kept as separate strings.
        /// </summary>
        [Persistent("INS_DATE"), DisplayName("")]
        public String INS_DATE { get; set; }

        [Persistent("INS_TIME"), DisplayName("")]
        public String INS_TIME { get; set; }

        [Persistent("INS_EMP"), DisplayName("")]
        public String INS_EMP { get; set; }

        [Persistent("UPD_DATE"), DisplayName("")]
        public String UPD_DATE { get; set; }

        [Persistent("UPD_TIME"), DisplayName("")]
        public String UPD_TIME { get; set; }

        [Persistent("UPD_EMP"), DisplayName("")]
        public String UPD_EMP { get; set; }

        [Persistent("STDSPEC_STLGRD"), DisplayName("打印钢种")]
        public String STDSPEC_STLGRD { get; set; }

        [Persistent("CERT_TYPE"), DisplayName("质保书类型")]
        public String CERT_TYPE { get; set; }

        [Persistent("STDSPEC_ORG_KND"), DisplayName("打印标准编号")]
        public String STDSPEC_ORG_KND { get; set; }

        [Persistent("STDSPEC_KND"), DisplayName("标准种类")]
        public String STDSPEC_KND { get; set; }

        [Persistent("PAINTNUM"), DisplayName("标印次数")]
        public String PAINTNUM { get; set; }

        [Persistent("STDSPEC_STAMP"), DisplayName("标印牌号")]
        public String STDSPEC_STAMP { get; set; }

        [Persistent("GRAVITY_A"), DisplayName("比重基材")]
        public String GRAVITY_A { get; set; }

        [Persistent("GRAVITY_B"), DisplayName("比重覆材")]
        public String GRAVITY_B { get; set; }

        [Persistent("MAIN_CLASS_NO"), DisplayName("产品大类")]
        public String MAIN_CLASS_NO { get; set; }

        [Persistent("SUB_CLASS_NO"), DisplayName("产品细分类")]
        public String SUB_CLASS_NO { get; set; }

        [Persistent("DEPART_NO"), DisplayName("部门")]
        public String DEPART_NO { get; set; }

        [Persistent("GROUP_NO"), DisplayName("课题组")]
        public String GROUP_NO { get; set; }

    }
}
