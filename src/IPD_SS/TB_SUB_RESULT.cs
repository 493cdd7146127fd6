using Newtonsoft.Json;
using System.ComponentModel;
using SOA.Persistent;
using System;

namespace dorrodor.IPD.Service.IPD_SS
{
    /// <summary>
    /// 替代钢种结果临时表
    /// </summary>
    [Serializable]
    [Table("TB_SUB_RESULT")]
    [JsonObject]
    public class TB_SUB_RESULT
    {
        /// <summary>
        /// 人工替代数量
        ///             外切次数大于0，       
        /// </summary>
        [Persistent("MANMMDE_COUNT")]
        [DisplayName("人工替代数量")]
        public decimal? MANMMDE_COUNT { get; set; }

        /// <summary>
        /// 系统替代数量
        ///             外切次数等于0
        /// </summary>
        [Persistent("SYS_COUNT")]
        [DisplayName("系统替代数量")]
        public decimal? SYS_COUNT { get; set; }

        /// <summary>
        /// 人工替代成材率
        ///             外切次数大于0，正差求平均数         
        /// </summary>
        [Persistent("MANMMDE_YIELD")]
        [DisplayName("人工替代成材率")]
        public decimal? MANMMDE_YIELD { get; set; }

        /// <summary>
        /// 系统替代成材率
        ///             外切次数等于0，正差求平均数           
        /// </summary>
        [Persistent("SYS_YIELD")]
        [DisplayName("系统替代成材率")]
        public decimal? SYS_YIELD { get; set; }

        /// <summary>
        /// 替代比例
        ///             0次的个数/总的替代数量           
        /// </summary>
        [Persistent("SYS_PERCENT")]
        [DisplayName("替代比例")]
        public decimal? SYS_PERCENT { get; set; }

        /// <summary>
        /// 替代日期
        ///             取最新的测试时间,           
        /// </summary>
        [Persistent("SUB_DATE")]
        [DisplayName("替代日期")]
        public string SUB_DATE { get; set; }

      
    }
}
