using Newtonsoft.Json;
using System.ComponentModel;
using SOA.Persistent;
using System;

namespace dorrodor.IPD.Service.IPD_SS
{
    /// <summary>
    /// 替代钢种汇总所有钢种都绑定的查询需要
    /// </summary>
    [Serializable]
    [Table("TB_SUB_ALL_RESULT")]
    [JsonObject]
    public class TB_SUB_ALL_RESULT
    {
        /// <summary>
        /// 人工替代数量_C1
        ///             外切次数大于0，        
        /// </summary>
        [Persistent("MANMMDE_COUNT_C1")]
        [DisplayName("人工替代数量_C1")]
        public decimal? MANMMDE_COUNT_C1 { get; set; }

        /// <summary>
        /// 系统替代数量_C1
        ///             外切次数等于0             
        /// </summary>
        [Persistent("SYS_COUNT_C1")]
        [DisplayName("系统替代数量_C1")]
        public decimal? SYS_COUNT_C1 { get; set; }

        /// <summary>
        /// 人工替代成材率_C1
        ///             外切次数大于0，正差求平均数         
        /// </summary>
        [Persistent("MANMMDE_YIELD_C1")]
        [DisplayName("人工替代成材率_C1")]
        public decimal? MANMMDE_YIELD_C1 { get; set; }

        /// <summary>
        /// 系统替代成材率_C1
        ///             外切次数等于0，正差求平均数           
        /// </summary>
        [Persistent("SYS_YIELD_C1")]
        [DisplayName("系统替代成材率_C1")]
        public decimal? SYS_YIELD_C1 { get; set; }

        /// <summary>
        /// 替代比例_C1
        ///             0次的个数/总的替代数量           
        /// </summary>
        [Persistent("SYS_PERCENT_C1")]
        [DisplayName("替代比例_C1")]
        public decimal? SYS_PERCENT_C1 { get; set; }

        /// <summary>
        /// 替代日期_C1
        ///             取最新的测试时间,           
        /// </summary>
        [Persistent("SUB_DATE_C1")]
        [DisplayName("替代日期_C1")]
        public string SUB_DATE_C1 { get; set; }
        /// <summary>
        /// 人工替代数量_C2
        ///             外切次数大于0，        
        /// </summary>
        [Persistent("MANMMDE_COUNT_C2")]
        [DisplayName("人工替代数量_C2")]
        public decimal? MANMMDE_COUNT_C2 { get; set; }

        /// <summary>
        /// 系统替代数量_C2
        ///             外切次数等于0             
        /// </summary>
        [Persistent("SYS_COUNT_C2")]
        [DisplayName("系统替代数量_C2")]
        public decimal? SYS_COUNT_C2 { get; set; }

        /// <summary>
        /// 人工替代成材率_C2
        ///             外切次数大于0，正差求平均数         
        /// </summary>
        [Persistent("MANMMDE_YIELD_C2")]
        [DisplayName("人工替代成材率_C2")]
        public decimal? MANMMDE_YIELD_C2 { get; set; }

        /// <summary>
        /// 系统替代成材率_C2
        ///             外切次数等于0，正差求平均数           
        /// </summary>
        [Persistent("SYS_YIELD_C2")]
        [DisplayName("系统替代成材率_C2")]
        public decimal? SYS_YIELD_C2 { get; set; }

        /// <summary>
        /// 替代比例_C2
        ///             0次的个数/总的替代数量           
        /// </summary>
        [Persistent("SYS_PERCENT_C2")]
        [DisplayName("替代比例_C2")]
        public decimal? SYS_PERCENT_C2 { get; set; }

        /// <summary>
        /// 替代日期_C2
        ///             取最新的测试时间,           
        /// </summary>
        [Persistent("SUB_DATE_C2")]
        [DisplayName("替代日期_C2")]
        public string SUB_DATE_C2 { get; set; }
        /// <summary>
        /// 人工替代数量_C3
        ///             外切次数大于0，        
        /// </summary>
        [Persistent("MANMMDE_COUNT_C3")]
        [DisplayName("人工替代数量_C3")]
        public decimal? MANMMDE_COUNT_C3 { get; set; }

        /// <summary>
        /// 系统替代数量_C3
        ///             外切次数等于0             
        /// </summary>
        [Persistent("SYS_COUNT_C3")]
        [DisplayName("系统替代数量_C3")]
        public decimal? SYS_COUNT_C3 { get; set; }

        /// <summary>
        /// 人工替代成材率_C3
        ///             外切次数大于0，正差求平均数         
        /// </summary>
        [Persistent("MANMMDE_YIELD_C3")]
        [DisplayName("人工替代成材率_C3")]
        public decimal? MANMMDE_YIELD_C3 { get; set; }

        /// <summary>
        /// 系统替代成材率_C3
        ///             外切次数等于0，正差求平均数           
        /// </summary>
        [Persistent("SYS_YIELD_C3")]
        [DisplayName("系统替代成材率_C3")]
        public decimal? SYS_YIELD_C3 { get; set; }

        /// <summary>
        /// 替代比例_C3
        ///             0次的个数/总的替代数量           
        /// </summary>
        [Persistent("SYS_PERCENT_C3")]
        [DisplayName("替代比例_C3")]
        public decimal? SYS_PERCENT_C3 { get; set; }

        /// <summary>
        /// 替代日期_C3
        ///             取最新的测试时间,           
        /// </summary>
        [Persistent("SUB_DATE_C3")]
        [DisplayName("替代日期_C3")]
        public string SUB_DATE_C3 { get; set; }
        /// <summary>
        /// 人工替代数量_ALL
        ///             外切次数大于0，        
        /// </summary>
        [Persistent("MANMMDE_COUNT_ALL")]
        [DisplayName("人工替代数量_ALL")]
        public decimal? MANMMDE_COUNT_ALL { get; set; }

        /// <summary>
        /// 系统替代数量_ALL
        ///             外切次数等于0             
        /// </summary>
        [Persistent("SYS_COUNT_ALL")]
        [DisplayName("系统替代数量_ALL")]
        public decimal? SYS_COUNT_ALL { get; set; }

        /// <summary>
        /// 人工替代成材率_ALL
        ///             外切次数大于0，正差求平均数         
        /// </summary>
        [Persistent("MANMMDE_YIELD_ALL")]
        [DisplayName("人工替代成材率_ALL")]
        public decimal? MANMMDE_YIELD_ALL { get; set; }

        /// <summary>
        /// 系统替代成材率_ALL
        ///             外切次数等于0，正差求平均数           
        /// </summary>
        [Persistent("SYS_YIELD_ALL")]
        [DisplayName("系统替代成材率_ALL")]
        public decimal? SYS_YIELD_ALL { get; set; }

        /// <summary>
        /// 替代比例_ALL
        ///             0次的个数/总的替代数量           
        /// </summary>
        [Persistent("SYS_PERCENT_ALL")]
        [DisplayName("替代比例_ALL")]
        public decimal? SYS_PERCENT_ALL { get; set; }

        /// <summary>
        /// 替代日期_ALL
        ///             取最新的测试时间,           
        /// </summary>
        [Persistent("SUB_DATE_ALL")]
        [DisplayName("替代日期_ALL")]
        public string SUB_DATE_ALL { get; set; }

    }
}
