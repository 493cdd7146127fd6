/*
 * Maps one row of THK_TOLER_INTER to an object that can be serialized and turned into JSON. For a
 * plant and a thickness band from THK_MIN to THK_MAX, it holds a tolerance intersection and an
 * amount by which the thickness tolerance is exceeded, plus entry and update audit fields.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IPD_MR.HotRoll
{
    /// <summary>
    /// PK is the only property typed as int; all others are strings. A new instance therefore has
    /// PK equal to 0 until it is set. THK_MIN and THK_MAX are strings, so comparing them directly
    /// is lexical, and "10" sorts before "9". Parse them before testing whether a thickness falls
    /// inside the band.
    /// </summary>
    [Serializable]
    [Table("THK_TOLER_INTER")]
    [JsonObject]
    public class THK_TOLER_INTER
    {
        /// <summary>
        /// 主键
        /// </summary>
        [Persistent("PK")]
        [DisplayName("主键")]
        public int PK { get; set; }
        /// <summary>
        /// 工厂号
        /// </summary>
        [Persistent("PLT")]
        [DisplayName("工厂号")]
        public string PLT { get; set; }
        /// <summary>
        /// 公差交集
        /// </summary>
        [Persistent("INTER_RANGE")]
        [DisplayName("公差交集")]
        public string INTER_RANGE { get; set; }
        /// <summary>
        /// 厚度公差超限量
        /// </summary>
        [Persistent("LOWER_LIMIT_EXCEEDING")]
        [DisplayName("厚度公差超限量")]
        public string LOWER_LIMIT_EXCEEDING { get; set; }
        /// <summary>
        /// 厚度上限
        /// </summary>
        [Persistent("THK_MAX")]
        [DisplayName("厚度上限")]
        public string THK_MAX { get; set; }
        /// <summary>
        /// 厚度下限
        /// </summary>
        [Persistent("THK_MIN")]
        [DisplayName("厚度下限")]
        public string THK_MIN { get; set; }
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
        /// 更新日期
        /// </summary>
        [Persistent("UPD_DATE")]
        [DisplayName("更新日期")]
        public string UPD_DATE { get; set; }
        /// <summary>
        /// 更新时刻
        /// </summary>
        [Persistent("UPD_TIME")]
        [DisplayName("更新时刻")]
        public string UPD_TIME { get; set; }
        /// <summary>
        /// 更新人员
        /// </summary>
        [Persistent("UPD_EMP")]
        [DisplayName("更新人员")]
        public string UPD_EMP { get; set; }
    }
}
