/*
 * Defines two row types for the continuous mill. MILL_PLT_CONVEN_SEC holds slab width limits for
 * conventional products by slab thickness and width. MILL_PLT_SLAB holds per-plant slab
 * parameters: rolling thickness ranges and short-side and long-side length ranges. Both map each
 * string property to a same-named column through Persistent and carry a Chinese DisplayName label.
 * Both share the same six INS_ and UPD_ audit columns, which record who entered or changed a row
 * and when. Neither class refers to the other.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;
using System.Data.Linq;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{
    /// <summary>
    /// MILL_PLT_CONVEN_SEC
    /// 常规材轧制定宽板坯宽度设定限制表（连轧机）
    /// </summary>
    [Serializable]
    [Table("MILL_PLT_CONVEN_SEC")]
    [JsonObject]
    public class MILL_PLT_CONVEN_SEC
    {
        [Persistent("PK")]
        [DisplayName("主键")]
        public string PK { get; set; }

        [Persistent("SLAB_THICK")]
        [DisplayName("坯料厚度")]
        public string SLAB_THICK { get; set; }

        /// <summary>
        /// SLAB_WIDTH sits beside its own lower and upper limits, SLAB_WID_MIN and SLAB_WID_MAX;
        /// the class does not check that the width lies between them.
        /// </summary>
        [Persistent("SLAB_WIDTH")]
        [DisplayName("坯料宽度")]
        public string SLAB_WIDTH { get; set; }

        [Persistent("SLAB_WID_MIN")]
        [DisplayName("坯料宽度下限")]
        public string SLAB_WID_MIN { get; set; }

        [Persistent("SLAB_WID_MAX")]
        [DisplayName("坯料宽度上限")]
        public string SLAB_WID_MAX { get; set; }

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
    /// <summary>
    /// MILL_PLT_SLAB
    /// 连轧机坯料参数表
    /// </summary>
    [Serializable]
    [Table("MILL_PLT_SLAB")]
    [JsonObject]
    public class MILL_PLT_SLAB
    {
        [Persistent("PK")]
        [DisplayName("主键")]
        public string PK { get; set; }

        [Persistent("PLT")]
        [DisplayName("工厂代码")]
        public string PLT { get; set; }

        /// <summary>
        /// NO is a sequence number held as a string, so ordering rows by it as text puts "10"
        /// before "2".
        /// </summary>
        [Persistent("NO")]
        [DisplayName("序号")]
        public string NO { get; set; }

        [Persistent("SLAB_THICK")]
        [DisplayName("坯料厚度")]
        public string SLAB_THICK { get; set; }

        [Persistent("THK_MIN")]
        [DisplayName("轧制厚度最小值")]
        public string THK_MIN { get; set; }

        [Persistent("THK_MAX")]
        [DisplayName("轧制厚度最大值")]
        public string THK_MAX { get; set; }

        /// <summary>
        /// The four SIDE properties give the minimum and maximum lengths of the slab's short side
        /// and long side; LEN_SIDE means the long side, per its label.
        /// </summary>
        [Persistent("SHORT_SIDE_MIN_LEN")]
        [DisplayName("坯料短边最小长度")]
        public string SHORT_SIDE_MIN_LEN { get; set; }

        [Persistent("SHORT_SIDE_MAX_LEN")]
        [DisplayName("坯料短边最大长度")]
        public string SHORT_SIDE_MAX_LEN { get; set; }

        [Persistent("LEN_SIDE_MIN_LEN")]
        [DisplayName("坯料长边最小长度")]
        public string LEN_SIDE_MIN_LEN { get; set; }

        [Persistent("LEN_SIDE_MAX_LEN")]
        [DisplayName("坯料长边最大长度")]
        public string LEN_SIDE_MAX_LEN { get; set; }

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
