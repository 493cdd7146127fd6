/*
 * Holds one row of the EP_STD_CROP_LEN crop-length standard table as a plain property bag. Each
 * property carries a Persistent column name identical to its own name, and a Chinese DisplayName
 * label for display. JsonObject lets Newtonsoft.Json write every public property under its
 * property name rather than its label. Every value, including thicknesses, lengths and ratios, is
 * a string that starts out null, so numeric use needs parsing first: compared as text, "10" sorts
 * before "9".
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;
using System.Data.Linq;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{
    /// <summary>
    /// EP_STD_CROP_LEN
    /// 方尺标准表
    /// </summary>
    [Serializable]
    [Table("EP_STD_CROP_LEN")]
    [JsonObject]
    public class EP_STD_CROP_LEN
    {
        [Persistent("PLT")]
        [DisplayName("工厂")]
        public string PLT { get; set; }

        [Persistent("STLGRD")]
        [DisplayName("钢种")]
        public string STLGRD { get; set; }

        /// <summary>
        /// THK_MIN and THK_MAX bound the rolled-piece thickness as given; the class does not check
        /// that the lower bound is not above the upper one.
        /// </summary>
        [Persistent("THK_MIN")]
        [DisplayName("轧件厚度下限")]
        public string THK_MIN { get; set; }

        [Persistent("THK_MAX")]
        [DisplayName("轧件厚度上限")]
        public string THK_MAX { get; set; }

        [Persistent("ASROLL_LEN_MIN")]
        [DisplayName("轧件长度下限")]
        public string ASROLL_LEN_MIN { get; set; }

        [Persistent("ASROLL_LEN_MAX")]
        [DisplayName("轧件长度上限")]
        public string ASROLL_LEN_MAX { get; set; }

        /// <summary>
        /// BASIC_LEN is labelled the starting crop amount, UNIT_LEN the crop added per unit and
        /// UNIT_RATIO the unit; the class only carries these three values.
        /// </summary>
        [Persistent("BASIC_LEN")]
        [DisplayName("方尺起始量")]
        public string BASIC_LEN { get; set; }

        [Persistent("UNIT_LEN")]
        [DisplayName("每单位追加方尺量")]
        public string UNIT_LEN { get; set; }

        [Persistent("UNIT_RATIO")]
        [DisplayName("方尺单位")]
        public string UNIT_RATIO { get; set; }

        [Persistent("INS_DATE")]
        [DisplayName("新增日期")]
        public string INS_DATE { get; set; }

        [Persistent("INS_TIME")]
        [DisplayName("新增时间")]
        public string INS_TIME { get; set; }

        [Persistent("INS_EMP")]
        [DisplayName("新增人员")]
        public string INS_EMP { get; set; }

        [Persistent("SIZE_FL")]
        [DisplayName("定尺  单定尺  毛边")]
        public string SIZE_FL { get; set; }

        [Persistent("ASROLL_WID_MIN")]
        [DisplayName("轧件宽度下限")]
        public string ASROLL_WID_MIN { get; set; }

        [Persistent("ASROLL_WID_MAX")]
        [DisplayName("轧件宽度上限")]
        public string ASROLL_WID_MAX { get; set; }

        [Persistent("WID_RATIO_MIN")]
        [DisplayName("展宽比下限")]
        public string WID_RATIO_MIN { get; set; }

        [Persistent("WID_RATIO_MAX")]
        [DisplayName("展宽比上限")]
        public string WID_RATIO_MAX { get; set; }

        [Persistent("SLAB_THK")]
        [DisplayName("坯料厚度")]
        public string SLAB_THK { get; set; }

        [Persistent("UPD_DATE")]
        [DisplayName("修改日期")]
        public string UPD_DATE { get; set; }

        [Persistent("UPD_TIME")]
        [DisplayName("修改时间")]
        public string UPD_TIME { get; set; }

        [Persistent("UPD_EMP")]
        [DisplayName("修改人员")]
        public string UPD_EMP { get; set; }

    }


}
