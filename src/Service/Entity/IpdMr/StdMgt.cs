/*
 * Five entity classes map rows of the CP_TELMEREX_CHMC, DELI_CHARGE_SPECI, EP_CAST_S2,
 * EP_CCM_LOSS_STD and EP_CCM_TIME tables to objects through the Table and Persistent attributes of
 * SOA.Persistent. JsonObject and Serializable let the same objects be written as Newtonsoft.Json
 * text or through .NET serialization. Every property is a plain string, including dates, times,
 * thicknesses, speeds, loss rates and the MINI/MAXI bounds, so any parsing, range check or numeric
 * comparison is left to the code that reads them. Every class carries the INS_DATE, INS_TIME,
 * INS_EMP, UPD_DATE, UPD_TIME and UPD_EMP columns. The classes hold no references to one another,
 * though they share column names such as PLT, PRC_LINE, STLGRD and STLGRD_GRP. The only behaviour
 * is the ToString override on EP_CCM_LOSS_STD.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdMr.StdMgt
{
    #region NISCO化成对照表

    /// <summary>
    /// NISCO钢种化学成分对照表
    /// </summary>
    [Table("CP_TELMEREX_CHMC")]
    [JsonObject]
    [Serializable]
    public class CP_TELMEREX_CHMC
    {
        /// <summary>
        /// 钢种
        /// </summary>
        [Persistent("STLGRD")]
        [DisplayName("钢种")]
        public string STLGRD { get; set; }

        /// <summary>
        /// 一炉多钢种组
        /// </summary>
        [Persistent("STLGRD_GRP")]
        [DisplayName("一炉多钢种组")]
        public string STLGRD_GRP { get; set; }

        /// <summary>
        /// 钢种描述
        /// </summary>
        [Persistent("STEEL_GRD_DETAIL")]
        [DisplayName("钢种描述")]
        public string STEEL_GRD_DETAIL { get; set; }

        /// <summary>
        /// 优先顺序
        /// </summary>
        [Persistent("STL_SEQ")]
        [DisplayName("优先顺序")]
        public string STL_SEQ { get; set; }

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
        /// 是否在用
        /// </summary>
        [Persistent("STLGRD_FL")]
        [DisplayName("是否在用")]
        public string STLGRD_FL { get; set; }

        /// <summary>
        /// Mapped to the STL_LQUID_TEMP column and, like every other column here, held as a string,
        /// so any numeric use needs parsing first. Unlike its neighbours it has no summary, and its
        /// DisplayName gives no caption, so it shows no label wherever that attribute is read for
        /// display. CP_TELMEREX_CHMC_NEW declares a property with the same name and attributes.
        /// </summary>
        [Persistent("STL_LQUID_TEMP")]
        [DisplayName("")]
        public string STL_LQUID_TEMP { get; set; }

    }

    #endregion

    #region DELI_CHARGE_SPECI 热装热送明细(出炉与炉次计划匹配Excel导入)

    /// <summary>
    /// 热装热送明细(出炉与炉次计划匹配Excel导入)
    /// </summary>
    [Table("DELI_CHARGE_SPECI")]
    [JsonObject]
    [Serializable]
    public class DELI_CHARGE_SPECI
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        [Persistent("PK")]
        [DisplayName("主键ID")]
        public string PK { get; set; }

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
        /// 板坯厚度
        /// </summary>
        [Persistent("THICK")]
        [DisplayName("板坯厚度")]
        public string THICK { get; set; }

        /// <summary>
        /// 热装热送工艺
        /// </summary>
        [Persistent("PROCESS")]
        [DisplayName("热装热送工艺")]
        public string PROCESS { get; set; }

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

    }

    #endregion

    #region EP_CAST_S2:高拉速模块数据上下限

    /// <summary>
    /// 高拉速模块数据上下限
    /// </summary>
    [Table("EP_CAST_S2")]
    [JsonObject]
    [Serializable]
    public class EP_CAST_S2
    {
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
        /// 钢种组
        /// </summary>
        [Persistent("STLGRD_GRP")]
        [DisplayName("钢种组")]
        public string STLGRD_GRP { get; set; }

        /// <summary>
        /// 下限
        /// </summary>
        [Persistent("MINI")]
        [DisplayName("下限")]
        public string MINI { get; set; }

        /// <summary>
        /// 上限
        /// </summary>
        [Persistent("MAXI")]
        [DisplayName("上限")]
        public string MAXI { get; set; }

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
    }

    #endregion EP_CAST_S2 - 高拉速模块数据上下限

    #region 铸坯损失速率
    /// <summary>
    /// 铸坯损失速率
    /// </summary>
    [Table("EP_CCM_LOSS_STD")]
    [JsonObject]
    [Serializable]
    public class EP_CCM_LOSS_STD
    {
        /// <summary>
        /// 工厂
        /// </summary>
        [Persistent("PLT")]
        [DisplayName("工厂")]
        public string PLT { get; set; }

        /// <summary>
        /// 连铸机号
        /// </summary>
        [Persistent("PRC_LINE")]
        [DisplayName("连铸机号")]
        public string PRC_LINE { get; set; }

        /// <summary>
        /// 厚度
        /// </summary>
        [Persistent("THK")]
        [DisplayName("厚度")]
        public string THK { get; set; }

        /// <summary>
        /// 钢种
        /// </summary>
        [Persistent("STLGRD")]
        [DisplayName("钢种")]
        public string STLGRD { get; set; }

        /// <summary>
        /// 损失率
        /// </summary>
        [Persistent("CCM_LOSS")]
        [DisplayName("损失率")]
        public string CCM_LOSS { get; set; }

        /// <summary>
        /// 更新日期
        /// </summary>
        [Persistent("UPD_DATE")]
        [DisplayName("更新日期")]
        public string UPD_DATE { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [Persistent("UPD_TIME")]
        [DisplayName("更新时间")]
        public string UPD_TIME { get; set; }

        /// <summary>
        /// 更新人员
        /// </summary>
        [Persistent("UPD_EMP")]
        [DisplayName("更新人员")]
        public string UPD_EMP { get; set; }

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
        /// 获取铸坯损失速率字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Builds a one-line label from the four fields that identify a loss-rate row: plant,
            // caster line, thickness and steel grade, separated by tab characters. CCM_LOSS itself
            // and the audit columns are left out. Each field is dereferenced with ToString, so all
            // four must be non-null before this is called, or a NullReferenceException is thrown.
            // For example, PLT "P1", PRC_LINE "2", THK "230" and STLGRD "Q1" give "EP_CCM_LOSS_STD
            // : 工厂: P1\t机号: 2\t厚度: 230\t钢种: Q1".
            return "EP_CCM_LOSS_STD : 工厂: " + PLT.ToString() +
                                "\t机号: " + PRC_LINE.ToString() +
                                "\t厚度: " + THK.ToString() +
                                "\t钢种: " + STLGRD.ToString();
        }
    }
    #endregion

    #region EP_CCM_TIME-拉速查询表
    /// <summary>
    /// Maps a row of EP_CCM_TIME, which holds a plant, caster line, slab width range, steel grade
    /// group and slab thickness alongside a casting speed in CCM_SPEED. The width bounds
    /// SLAB_WID_MIN and SLAB_WID_MAX and the speed are all strings, so any numeric comparison needs
    /// parsing first. Compared as text, "1000" sorts before "900". CastWorkTimeQueryArgs reuses the
    /// SLAB_WID_MIN, SLAB_WID_MAX and STLGRD_GRP names and gives the speed as a
    /// START_CAST_SPEED/END_CAST_SPEED pair.
    /// </summary>
    [Table("EP_CCM_TIME")]
    [JsonObject]
    [Serializable]
    public class EP_CCM_TIME
    {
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
        /// 板坯宽度下限
        /// </summary>
        [Persistent("SLAB_WID_MIN")]
        [DisplayName("板坯宽度下限")]
        public string SLAB_WID_MIN { get; set; }

        /// <summary>
        /// 板坯宽度上限
        /// </summary>
        [Persistent("SLAB_WID_MAX")]
        [DisplayName("板坯宽度上限")]
        public string SLAB_WID_MAX { get; set; }

        /// <summary>
        /// 钢种组
        /// </summary>
        [Persistent("STLGRD_GRP")]
        [DisplayName("钢种组")]
        public string STLGRD_GRP { get; set; }

        /// <summary>
        /// 浇铸速度
        /// </summary>
        [Persistent("CCM_SPEED")]
        [DisplayName("浇铸速度")]
        public string CCM_SPEED { get; set; }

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
        /// Maps the SLAB_THK column, a single thickness value stored as a string, not a min/max
        /// pair like the width columns above. It has no summary, and its DisplayName gives no
        /// caption, so it shows no label where that attribute is read for display.
        /// </summary>
        [Persistent("SLAB_THK")]
        [DisplayName("")]
        public string SLAB_THK { get; set; }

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
    }
    #endregion
}
