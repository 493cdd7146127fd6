using Newtonsoft.Json;
using System;
using System.ComponentModel;

using SOA.Persistent;

namespace dorrodor.IPD.Entity.IpdMr.StdMgt
{
    /// <summary>
    /// 脚印尺寸标准
    /// </summary>
    [Serializable]
    [Table("EP_SLAB_SIZE")]
    [JsonObject(MemberSerialization.OptOut)]
    public class EP_SLAB_SIZE {
        #region 属性
        /// <summary>
        /// 工厂
        /// </summary>
        [Persistent("PLT")]
        [DisplayName("工厂")]
        public string PLT { get; set; }

        /// <summary>
        /// 机号
        /// </summary>
        [Persistent("PRC_LINE")]
        [DisplayName("机号")]
        public string PRC_LINE { get; set; }

        /// <summary>
        /// 标准厚度下限
        /// </summary>
        [Persistent("THK_MIN")]
        [DisplayName("标准厚度下限")]
        public string THK_MIN { get; set; }

        /// <summary>
        /// 标准厚度上限
        /// </summary>
        [Persistent("THK_MAX")]
        [DisplayName("标准厚度上限")]
        public string THK_MAX { get; set; }

        /// <summary>
        /// 生产板坯厚度
        /// </summary>
        [Persistent("CON_THK_MAX")]
        [DisplayName("生产板坯厚度")]
        public string CON_THK_MAX { get; set; }

        /// <summary>
        /// 生产宽度下限
        /// </summary>
        [Persistent("WID_MIN")]
        [DisplayName("生产宽度下限")]
        public string WID_MIN { get; set; }

        /// <summary>
        /// 生产宽度上限
        /// </summary>
        [Persistent("WID_MAX")]
        [DisplayName("生产宽度上限")]
        public string WID_MAX { get; set; }

        /// <summary>
        /// 标准宽度下限
        /// </summary>
        [Persistent("CON_WID_MIN")]
        [DisplayName("标准宽度下限")]
        public string CON_WID_MIN { get; set; }

        /// <summary>
        /// 标准宽度上限
        /// </summary>
        [Persistent("CON_WID_MAX")]
        [DisplayName("标准宽度上限")]
        public string CON_WID_MAX { get; set; }

        /// <summary>
        /// 标准板坯长度下限
        /// </summary>
        [Persistent("LEN_MIN")]
        [DisplayName("标准板坯长度下限")]
        public string LEN_MIN { get; set; }

        /// <summary>
        /// 标准板坯长度上限
        /// </summary>
        [Persistent("LEN_MAX")]
        [DisplayName("标准板坯长度上限")]
        public string LEN_MAX { get; set; }

        /// <summary>
        /// 生产板坯长度下限
        /// </summary>
        [Persistent("CON_LEN_MIN")]
        [DisplayName("生产板坯长度下限")]
        public string CON_LEN_MIN { get; set; }

        /// <summary>
        /// 生产板坯长度上限
        /// </summary>
        [Persistent("CON_LEN_MAX")]
        [DisplayName("生产板坯长度上限")]
        public string CON_LEN_MAX { get; set; }

        /// <summary>
        /// 限制连铸尺寸下限
        /// </summary>
        [Persistent("BAN_LEN_MIN_1")]
        [DisplayName("限制连铸尺寸下限")]
        public string BAN_LEN_MIN_1 { get; set; }

        /// <summary>
        /// 限制连铸尺寸上限
        /// </summary>
        [Persistent("BAN_LEN_MAX_1")]
        [DisplayName("限制连铸尺寸上限")]
        public string BAN_LEN_MAX_1 { get; set; }

        /// <summary>
        /// 重量下限
        /// </summary>
        [Persistent("WGT_MIN")]
        [DisplayName("重量下限")]
        public string WGT_MIN { get; set; }

        /// <summary>
        /// 重量上限
        /// </summary>
        [Persistent("WGT_MAX")]
        [DisplayName("重量上限")]
        public string WGT_MAX { get; set; }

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
        /// 修改时间
        /// </summary>
        [Persistent("UPD_TIME")]
        [DisplayName("修改时间")]
        public string UPD_TIME { get; set; }

        /// <summary>
        /// 修改人员
        /// </summary>
        [Persistent("UPD_EMP")]
        [DisplayName("修改人员")]
        public string UPD_EMP { get; set; }

        /// <summary>
        /// 主键id
        /// </summary>
        [Persistent("ID")]
        [DisplayName("主键id")]
        public string ID { get; set; }

        /// <summary>
        /// 适用
        /// </summary>
        [Persistent("USE_FL")]
        [DisplayName("适用")]
        public string USE_FL { get; set; }

        #endregion
    }
}
