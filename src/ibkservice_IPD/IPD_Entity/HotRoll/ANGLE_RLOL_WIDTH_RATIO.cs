/*
 * Maps one row of the ANGLE_RLOL_WIDTH_RATIO table to an object that can be serialized and turned
 * into JSON. It holds slab width and length, the largest rolled width, the largest broadening
 * amount, the broadening ratio, single weights for 260 mm and 320 mm slabs, and entry and update
 * audit fields. The name given to each Persistent attribute is the column name, spelling included:
 * the length property and its column are both spelled SALB_LEN. All values are kept as strings, so
 * a caller must parse any figure before doing arithmetic with it.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{
    /// <summary>
    /// BROAD_MAX and BROAD_RATIO are stored as plain strings next to SLAB_WIDTH and
    /// ROLLED_WIDTH_MAX. Nothing in the class works out either value from the widths or checks it
    /// against them, so whatever fills the row must keep them consistent. Unlike the other entities
    /// in this folder, the class carries no summary text of its own.
    /// </summary>
    [Serializable]
    [Table("ANGLE_RLOL_WIDTH_RATIO")]
    [JsonObject]
    public class ANGLE_RLOL_WIDTH_RATIO
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Persistent("PK")]
        [DisplayName("主键")]
        public string PK { get; set; }
        /// <summary>
        /// 坯料宽度
        /// </summary>
        [Persistent("SLAB_WIDTH")]
        [DisplayName("坯料宽度")]
        public string SLAB_WIDTH { get; set; }
        /// <summary>
        /// 坯料长度
        /// </summary>
        [Persistent("SALB_LEN")]
        [DisplayName("坯料长度")]
        public string SALB_LEN { get; set; }
        /// <summary>
        /// 轧件最大宽度
        /// </summary>
        [Persistent("ROLLED_WIDTH_MAX")]
        [DisplayName("轧件最大宽度")]
        public string ROLLED_WIDTH_MAX { get; set; }
        /// <summary>
        /// 最大展宽量
        /// </summary>
        [Persistent("BROAD_MAX")]
        [DisplayName("最大展宽量")]
        public string BROAD_MAX { get; set; }
        /// <summary>
        /// 展宽比
        /// </summary>
        [Persistent("BROAD_RATIO")]
        [DisplayName("展宽比")]
        public string BROAD_RATIO { get; set; }
        /// <summary>
        /// 采用260mm坯料单重
        /// </summary>
        [Persistent("SINGLE_WEI_260")]
        [DisplayName("采用260mm坯料单重")]
        public string SINGLE_WEI_260 { get; set; }
        /// <summary>
        /// 采用320mm坯料单重
        /// </summary>
        [Persistent("SINGLE_WEI_320")]
        [DisplayName("采用320mm坯料单重")]
        public string SINGLE_WEI_320 { get; set; }
        /// <summary>
        /// 录入日期
        /// </summary>
        [Persistent("INS_DATE")]
        [DisplayName("录入日期")]
        public string INS_DATE { get; set; }
        /// <summary>
        /// 录入时刻
        /// </summary>
        [Persistent("INS_TIME")]
        [DisplayName("录入时刻")]
        public string INS_TIME { get; set; }
        /// <summary>
        /// 录入人员
        /// </summary>
        [Persistent("INS_EMP")]
        [DisplayName("录入人员")]
        public string INS_EMP { get; set; }
        /// <summary>
        /// 修改日期
        /// </summary>
        [Persistent("UPD_DATE")]
        [DisplayName("修改日期")]
        public string UPD_DATE { get; set; }
        /// <summary>
        /// 修改时刻
        /// </summary>
        [Persistent("UPD_TIME")]
        [DisplayName("修改时刻")]
        public string UPD_TIME { get; set; }
        /// <summary>
        /// 修改人员
        /// </summary>
        [Persistent("UPD_EMP")]
        [DisplayName("修改人员")]
        public string UPD_EMP { get; set; }
    }
}
