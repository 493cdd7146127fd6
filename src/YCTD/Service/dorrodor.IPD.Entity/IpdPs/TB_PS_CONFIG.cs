/*
 * Holds two row shapes for substitution work. TB_PS_CONFIG is one row of the TB_PS_CONFIG table,
 * holding a loop cycle, order and plate date offsets, normal and special substitution rates, the
 * minimum remaining width and length, a splitting length, and a set of prices and costs. TEMP_DATA
 * links a plate number to an order item and carries a rate, quantities, a priority and flags. Both
 * map columns with Persistent attributes whose names match the property names.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// Every setting here, rates, lengths and prices alike, is stored as text, so callers parse
    /// before computing, and the class has no audit columns. ID and every property from
    /// SPLITTING_LEN through MINIMUM_PROFIT except SUB_RATE_SPEC pass true as the second Persistent
    /// argument; the earlier columns and SUB_RATE_SPEC use the one-argument form.
    /// </summary>
    [Serializable]
    [Table("TB_PS_CONFIG")]
    [JsonObject]
    public class TB_PS_CONFIG
    {
        /// <summary>
        /// 周期
        /// </summary>
        [Persistent("LOOP_CYC"), DisplayName("周期")]
        public string LOOP_CYC { get; set; }
        /// <summary>
        /// 订单日期偏移量
        /// </summary>
        [Persistent("ORD_DAYS_DIFF"), DisplayName("订单日期偏移量")]
        public string ORD_DAYS_DIFF { get; set; }
        /// <summary>
        /// 钢板日期偏移量
        /// </summary>
        [Persistent("PLATE_DAYS_DIFF"), DisplayName("钢板日期偏移量")]
        public string PLATE_DAYS_DIFF { get; set; }
        /// <summary>
        /// 替代率
        /// </summary>
        [Persistent("SUB_RATE"), DisplayName("替代率")]
        public string SUB_RATE { get; set; }
        /// <summary>
        /// 剩余最小宽
        /// </summary>
        [Persistent("EFF_WID"), DisplayName("剩余最小宽")]
        public string EFF_WID { get; set; }
        /// <summary>
        /// 剩余最小长
        /// </summary>
        [Persistent("EFF_LEN"), DisplayName("剩余最小长")]
        public string EFF_LEN { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [Persistent("SUB_REM"), DisplayName("备注")]
        public string SUB_REM { get; set; }
        /// <summary>
        /// 主键
        /// </summary>
        [Persistent("ID", true), DisplayName("主键")]
        public string ID { get; set; }
        /// <summary>
        /// 分板长度
        /// </summary>
        [Persistent("SPLITTING_LEN", true), DisplayName("分板长度")]
        public string SPLITTING_LEN { get; set; }
        /// <summary>
        /// 特殊替代率
        /// </summary>
        [Persistent("SUB_RATE_SPEC"), DisplayName("特殊替代率")]
        public string SUB_RATE_SPEC { get; set; }
        /// <summary>
        /// 正品价格
        /// </summary>
        [Persistent("GENUINE_PRICE", true), DisplayName("正品价格")]
        public string GENUINE_PRICE { get; set; }
        /// <summary>
        /// 废钢价格
        /// </summary>
        [Persistent("SCRAP_PRICE", true), DisplayName("废钢价格")]
        public string SCRAP_PRICE { get; set; }
        /// <summary>
        /// 切割费用
        /// </summary>
        [Persistent("CUTTING_COSTS", true), DisplayName("切割费用")]
        public string CUTTING_COSTS { get; set; }
        /// <summary>
        /// 运输费用
        /// </summary>
        [Persistent("TRANSPORT_COSTS", true), DisplayName("运输费用")]
        public string TRANSPORT_COSTS { get; set; }
        /// <summary>
        /// 检验费用
        /// </summary>
        [Persistent("INSPECT_COSTS", true), DisplayName("检验费用")]
        public string INSPECT_COSTS { get; set; }
        /// <summary>
        /// 镍钢切割费用
        /// </summary>
        [Persistent("NI_CUTTING_COSTS", true), DisplayName("镍钢切割费用")]
        public string NI_CUTTING_COSTS { get; set; }
        /// <summary>
        /// 吊装仓库
        /// </summary>
        [Persistent("HOISTING_WAREHOUSE", true), DisplayName("吊装仓库")]
        public string HOISTING_WAREHOUSE { get; set; }
        /// <summary>
        /// 吊装费用
        /// </summary>
        [Persistent("HOISTING_COSTS", true), DisplayName("吊装费用")]
        public string HOISTING_COSTS { get; set; }
        /// <summary>
        /// 5镍废钢价格
        /// </summary>
        [Persistent("NI_STEEL_SCRAP_COSTS_5", true), DisplayName("5镍废钢价格")]
        public string NI_STEEL_SCRAP_COSTS_5 { get; set; }
        /// <summary>
        /// 9镍废钢价格
        /// </summary>
        [Persistent("NI_STEEL_SCRAP_COSTS_9", true), DisplayName("9镍废钢价格")]
        public string NI_STEEL_SCRAP_COSTS_9 { get; set; }
        /// <summary>
        /// 最低利润
        /// </summary>
        [Persistent("MINIMUM_PROFIT", true), DisplayName("最低利润")]
        public string MINIMUM_PROFIT { get; set; }
    }

    /// <summary>
    /// Unlike the classes above, TEMP_DATA carries no Table, Serializable or JsonObject attribute;
    /// only its properties are column-mapped.
    /// </summary>
    public class TEMP_DATA
    {
        [Persistent("PLATE_NO"), DisplayName("钢板号")]
        public string PLATE_NO { get; set; }

        /// <summary>
        /// SUB_RATE is a decimal? here but a string in TB_PS_CONFIG, so moving a rate between the
        /// two needs a parse or a format step. Null means there is no value, which is distinct from
        /// zero.
        /// </summary>
        [Persistent("SUB_RATE"), DisplayName("替代率")]
        public decimal? SUB_RATE { get; set; }

        [Persistent("ORD_NO"), DisplayName("订单号")]
        public string ORD_NO { get; set; }

        [Persistent("ORD_ITEM"), DisplayName("订单明细号")]
        public string ORD_ITEM { get; set; }

        /// <summary>
        /// DEF_NUM and SUB_NUM are int?, so a missing quantity reads as null rather than 0, and
        /// arithmetic on them must deal with null first.
        /// </summary>
        [Persistent("DEF_NUM"), DisplayName("欠量")]
        public int? DEF_NUM { get; set; }

        [Persistent("SUB_NUM"), DisplayName("替代数量")]
        public int? SUB_NUM { get; set; }

        [Persistent("SUB_PRI"), DisplayName("优先级")]
        public string SUB_PRI { get; set; }

        /// <summary>
        /// CON_FLG, USE_FLG and the SUB_PRI priority stay strings, so the type itself puts no limit
        /// on their allowed values.
        /// </summary>
        [Persistent("CON_FLG"), DisplayName("确认FLG")]
        public string CON_FLG { get; set; }


        [Persistent("USE_FLG"), DisplayName("使用FLG")]
        public string USE_FLG { get; set; }

        [Persistent("SUB_KND"), DisplayName("替代类型")]
        public string SUB_KND { get; set; }

    }
}
