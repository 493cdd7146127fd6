/*
 * Holds one header row of QP_STD_HEAD for a standard number STDSPEC. The row carries the release
 * year, English and Chinese names, an in-use code, a delivery-condition standard, specific
 * gravity, printing and stamping fields, product class, and the owning department and group. Each
 * string property maps to a same-named column and carries a Chinese DisplayName label, and JSON
 * keys are the property names. It has no PK property; STDSPEC is the same-named field that
 * QP_PROD_RATIO also carries.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;
using System.Data.Linq;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{
    /// <summary>
    /// QP_STD_HEAD
    /// 标准表头
    /// </summary>
    [Serializable]
    [Table("QP_STD_HEAD")]
    [JsonObject]
    public class QP_STD_HEAD
    {
        [Persistent("STDSPEC")]
        [DisplayName("标准号")]
        public string STDSPEC { get; set; }

        [Persistent("STDSPEC_YY")]
        [DisplayName("标准发布年度")]
        public string STDSPEC_YY { get; set; }

        [Persistent("STDSPEC_NAME_ENG")]
        [DisplayName("标准名称(英文)")]
        public string STDSPEC_NAME_ENG { get; set; }

        [Persistent("STDSPEC_NAME_CHN")]
        [DisplayName("标准名称(中文)")]
        public string STDSPEC_NAME_CHN { get; set; }

        [Persistent("STDSPEC_CHR_CD")]
        [DisplayName("是否在用")]
        public string STDSPEC_CHR_CD { get; set; }

        [Persistent("DEV_STD_CD")]
        [DisplayName("交付条件标准")]
        public string DEV_STD_CD { get; set; }

        /// <summary>
        /// GRAVITY holds a single specific gravity, while GRAVITY_A and GRAVITY_B give it for the
        /// base and cladding material; all three are strings to parse before any arithmetic.
        /// </summary>
        [Persistent("GRAVITY")]
        [DisplayName("比重")]
        public string GRAVITY { get; set; }

        /// <summary>
        /// STDSPEC_STLGRD, STDSPEC_ORG_KND and STDSPEC_STAMP hold the printed grade, the printed
        /// standard number and the stamp mark, kept apart from STDSPEC so the printed text can
        /// differ from the key.
        /// </summary>
        [Persistent("STDSPEC_STLGRD")]
        [DisplayName("打印钢种")]
        public string STDSPEC_STLGRD { get; set; }

        [Persistent("CERT_TYPE")]
        [DisplayName("质保书类型")]
        public string CERT_TYPE { get; set; }

        [Persistent("STDSPEC_ORG_KND")]
        [DisplayName("打印标准编号")]
        public string STDSPEC_ORG_KND { get; set; }

        [Persistent("STDSPEC_KND")]
        [DisplayName("标准种类")]
        public string STDSPEC_KND { get; set; }

        /// <summary>
        /// PAINTNUM counts marking passes but is stored as text.
        /// </summary>
        [Persistent("PAINTNUM")]
        [DisplayName("标印次数")]
        public string PAINTNUM { get; set; }

        [Persistent("STDSPEC_STAMP")]
        [DisplayName("标印牌号")]
        public string STDSPEC_STAMP { get; set; }

        [Persistent("GRAVITY_A")]
        [DisplayName("比重基材")]
        public string GRAVITY_A { get; set; }

        [Persistent("GRAVITY_B")]
        [DisplayName("比重覆材")]
        public string GRAVITY_B { get; set; }

        [Persistent("MAIN_CLASS_NO")]
        [DisplayName("产品大类")]
        public string MAIN_CLASS_NO { get; set; }

        [Persistent("SUB_CLASS_NO")]
        [DisplayName("产品细分类")]
        public string SUB_CLASS_NO { get; set; }

        [Persistent("DEPART_NO")]
        [DisplayName("部门")]
        public string DEPART_NO { get; set; }

        [Persistent("GROUP_NO")]
        [DisplayName("课题组")]
        public string GROUP_NO { get; set; }

        [Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        public string INS_DATE { get; set; }

        [Persistent("INS_TIME")]
        [DisplayName("录入时刻")]
        public string INS_TIME { get; set; }

        [Persistent("INS_EMP")]
        [DisplayName("录入人员")]
        public string INS_EMP { get; set; }

        [Persistent("UPD_DATE")]
        [DisplayName("修改日期")]
        public string UPD_DATE { get; set; }

        [Persistent("UPD_TIME")]
        [DisplayName("修改时刻")]
        public string UPD_TIME { get; set; }

        [Persistent("UPD_EMP")]
        [DisplayName("修改人员")]
        public string UPD_EMP { get; set; }
    }


}
