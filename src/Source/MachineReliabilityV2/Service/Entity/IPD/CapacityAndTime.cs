/*
 * Entity classes map the FCE_WORK_TIME, MAIN_EQU_STATUS_MANERGE, PRO_ROUTE, REAR_EQU_CAPACITY and
 * ROLLING_WORK_TIME tables through SOA.Persistent attributes, are marked for Newtonsoft.Json and
 * .NET serialization, and hold every column as a string. All five have a PK column, and all but
 * PRO_ROUTE add the six insert and update audit columns. A second namespace holds seven plain
 * argument classes without attributes that carry filter values. Six of them pair a
 * START_TIME/END_TIME DateTime window with string copies of entity columns. Where an entity stores
 * one value, such as HOT_TIME, ROLLING_TIME, PRC_CAP or THICK, the arguments split it into START_
 * and END_ bounds. The argument classes neither read nor fill the entities themselves.
 */
using Newtonsoft.Json;
using System;
using SOA.Persistent;
using System.ComponentModel;
using SOA.Persistent;
using dorrodor.IPD.Entity.IpdMr.StdMgt;

namespace dorrodor.IPD.Entity.IPD_MR.CapacityAndTime
{
	/// <summary>
	/// 铸机作业时间确认表
	/// </summary>
	[Table("FCE_WORK_TIME")]
    [JsonObject]
    [Serializable]
    public class FCE_WORK_TIME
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
        /// 板坯厚度上限
        /// </summary>
        [Persistent("SLAB_THK_MAX")]
        [DisplayName("板坯厚度上限")]
        public string SLAB_THK_MAX { get; set; }

        /// <summary>
        /// 板坯厚度下限
        /// </summary>
        [Persistent("SLAB_THK_MIN")]
        [DisplayName("板坯厚度下限")]
        public string SLAB_THK_MIN { get; set; }

        /// <summary>
        /// 钢种组
        /// </summary>
        [Persistent("STLGRD_GRP")]
        [DisplayName("钢种组")]
        public string STLGRD_GRP { get; set; }

        /// <summary>
        /// 加热时间
        /// </summary>
        [Persistent("HOT_TIME")]
        [DisplayName("加热时间")]
        public string HOT_TIME { get; set; }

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

    /// <summary>
    /// 设备状态合并维护表
    /// </summary>
    [Table("MAIN_EQU_STATUS_MANERGE")]
    [JsonObject]
    [Serializable]
    public class MAIN_EQU_STATUS_MANERGE
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        [Persistent("PK")]
        [DisplayName("主键ID")]
        public string PK { get; set; }

        /// <summary>
        /// 设备号
        /// </summary>
        [Persistent("DEV_NO")]
        [DisplayName("设备号")]
        public string DEV_NO { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [Persistent("NOTE")]
        [DisplayName("描述")]
        public string NOTE { get; set; }

        /// <summary>
        /// 工厂
        /// </summary>
        [Persistent("PLT")]
        [DisplayName("工厂")]
        public string PLT { get; set; }

        /// <summary>
        /// 工序
        /// </summary>
        [Persistent("PROCESS")]
        [DisplayName("工序")]
        public string PROCESS { get; set; }

        /// <summary>
        /// 能力
        /// </summary>
        [Persistent("ABILITY")]
        [DisplayName("能力")]
        public string ABILITY { get; set; }

        /// <summary>
        /// 设备可用状态
        /// </summary>
        [Persistent("STATE")]
        [DisplayName("设备可用状态")]
        public string STATE { get; set; }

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

    /// <summary>
    /// 钢种工艺路线
    /// </summary>
    [Table("PRO_ROUTE")]
    [JsonObject]
    [Serializable]
    public class PRO_ROUTE
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        [Persistent("PK")]
        [DisplayName("主键ID")]
        public string PK { get; set; }

        /// <summary>
        /// 脱硫
        /// </summary>
        [Persistent("KR")]
        [DisplayName("脱硫")]
        public string KR { get; set; }

        /// <summary>
        /// 转炉
        /// </summary>
        [Persistent("BOF")]
        [DisplayName("转炉")]
        public string BOF { get; set; }

        /// <summary>
        /// 精炼
        /// </summary>
        [Persistent("LF")]
        [DisplayName("精炼")]
        public string LF { get; set; }

        /// <summary>
        /// RH
        /// </summary>
        [Persistent("RH")]
        [DisplayName("RH")]
        public string RH { get; set; }

        /// <summary>
        /// 连铸
        /// </summary>
        [Persistent("CC")]
        [DisplayName("连铸")]
        public string CC { get; set; }

        /// <summary>
        /// 钢种
        /// </summary>
        [Persistent("STLGRD")]
        [DisplayName("钢种")]
        public string STLGRD { get; set; }

    }

    /// <summary>
    /// 精整/后步能力确认
    /// </summary>
    [Table("REAR_EQU_CAPACITY")]
    [JsonObject]
    [Serializable]
    public class REAR_EQU_CAPACITY
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        [Persistent("PK")]
        [DisplayName("主键ID")]
        public string PK { get; set; }

        /// <summary>
        /// 处理工序
        /// </summary>
        [Persistent("DEAL_PRC")]
        [DisplayName("处理工序")]
        public string DEAL_PRC { get; set; }

        /// <summary>
        /// 工序能力
        /// </summary>
        [Persistent("PRC_CAP")]
        [DisplayName("工序能力")]
        public string PRC_CAP { get; set; }

        /// <summary>
        /// 厚度
        /// </summary>
        [Persistent("THICK")]
        [DisplayName("厚度")]
        public string THICK { get; set; }

        /// <summary>
        /// 牌号
        /// </summary>
        [Persistent("PLT_STEEL")]
        [DisplayName("牌号")]
        public string PLT_STEEL { get; set; }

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

    /// <summary>
    /// 轧线作业时间确认表
    /// </summary>
    [Table("ROLLING_WORK_TIME")]
    [JsonObject]
    [Serializable]
    public class ROLLING_WORK_TIME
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
        /// 板坯厚度上限
        /// </summary>
        [Persistent("SLAB_THK_MAX")]
        [DisplayName("板坯厚度上限")]
        public string SLAB_THK_MAX { get; set; }

        /// <summary>
        /// 板坯厚度下限
        /// </summary>
        [Persistent("SLAB_THK_MIN")]
        [DisplayName("板坯厚度下限")]
        public string SLAB_THK_MIN { get; set; }

        /// <summary>
        /// 轧制厚度上限
        /// </summary>
        [Persistent("MILL_TGT_THK_MAX")]
        [DisplayName("轧制厚度上限")]
        public string MILL_TGT_THK_MAX { get; set; }

        /// <summary>
        /// 轧制厚度下限
        /// </summary>
        [Persistent("MILL_TGT_THK_MIN")]
        [DisplayName("轧制厚度下限")]
        public string MILL_TGT_THK_MIN { get; set; }

        /// <summary>
        /// 钢种
        /// </summary>
        [Persistent("STEEL_GRADE")]
        [DisplayName("钢种")]
        public string STEEL_GRADE { get; set; }

        /// <summary>
        /// 轧制时间
        /// </summary>
        [Persistent("ROLLING_TIME")]
        [DisplayName("轧制时间")]
        public string ROLLING_TIME { get; set; }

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
namespace dorrodor.IPD.Entity.IPD_MR.CapacityAndTime.QueryArgs
{
    /// <summary>
    /// Its width and steel-group fields reuse the SLAB_WID_MAX, SLAB_WID_MIN and STLGRD_GRP column
    /// names of EP_CCM_TIME. The casting speed is given as a START_/END_ pair instead of the single
    /// CCM_SPEED value.
    /// </summary>
    public class CastWorkTimeQueryArgs
    {
        /// <summary>
        /// DateTime is a value type, so a window bound that is never assigned is DateTime.MinValue,
        /// not null, and a reader cannot tell an unset bound from that value.
        /// </summary>
        public DateTime START_TIME { get; set; }
        /// <summary>
        /// Nothing here checks that END_TIME is at or after START_TIME.
        /// </summary>
        public DateTime END_TIME { get; set; }
        public string PLT { get; set; }
        public string PRC_LINE { get; set; }
        /// <summary>
        /// Max is declared before min, the reverse of EP_CCM_TIME's order. Both are strings and
        /// stay null when not assigned.
        /// </summary>
        public string SLAB_WID_MAX { get; set; }
        public string SLAB_WID_MIN { get; set; }
        public string STLGRD_GRP { get; set; }
        /// <summary>
        /// Speed bounds are strings: as text, "10" sorts before "9", so they need parsing before
        /// any numeric range test.
        /// </summary>
        public string START_CAST_SPEED { get; set; }
        public string END_CAST_SPEED { get; set; }
    }
    /// <summary>
    /// Carries EQU_MODEL, DEAL_TYPE and TEST_DETAIL_CATE as single values, an equipment-number
    /// range as START_EQU_NUM/END_EQU_NUM, and the usual time window. None of these names matches a
    /// column of the entities declared alongside it.
    /// </summary>
    public class ConfiTestEquQueryArgs
    {
        /// <summary>
        /// The same DateTime.MinValue default applies here when the window is left unassigned.
        /// </summary>
        public DateTime START_TIME { get; set; }
        public DateTime END_TIME { get; set; }
        public string EQU_MODEL { get; set; }
        public string DEAL_TYPE { get; set; }
        /// <summary>
        /// Both number bounds stay null when unassigned, and no order between them is enforced.
        /// </summary>
        public string START_EQU_NUM { get; set; }
        public string END_EQU_NUM { get; set; }
        public string TEST_DETAIL_CATE { get; set; }
    }
    /// <summary>
    /// Mirrors FCE_WORK_TIME. PLT, PRC_LINE, SLAB_THK_MAX, SLAB_THK_MIN and STLGRD_GRP keep the
    /// entity names, and the single HOT_TIME column becomes the START_HOT_TIME/END_HOT_TIME pair.
    /// PK and the audit columns have no counterpart.
    /// </summary>
    public class FceWorkTimeQueryArgs
    {
        public DateTime START_TIME { get; set; }
        public DateTime END_TIME { get; set; }
        public string PLT { get; set; }
        public string PRC_LINE { get; set; }
        /// <summary>
        /// The thickness range keeps the entity's own max and min column names; it is not written
        /// as a START_/END_ pair like the heating time.
        /// </summary>
        public string SLAB_THK_MAX { get; set; }
        public string SLAB_THK_MIN { get; set; }
        public string STLGRD_GRP { get; set; }
        public string START_HOT_TIME { get; set; }
        public string END_HOT_TIME { get; set; }
    }
    /// <summary>
    /// Holds one string per MAIN_EQU_STATUS_MANERGE column except PK and the audit columns, in the
    /// entity's order, plus the time window. None of its fields is split into a range.
    /// </summary>
    public class MainEquStatusManergeQueryArgs
    {
        public DateTime START_TIME { get; set; }
        public DateTime END_TIME { get; set; }
        public string DEV_NO { get; set; }
        public string NOTE { get; set; }
        public string PLT { get; set; }
        public string PROCESS { get; set; }
        public string ABILITY { get; set; }
        public string STATE { get; set; }
    }
    /// <summary>
    /// Mirrors REAR_EQU_CAPACITY. DEAL_PRC and PLT_STEEL stay single values, while PRC_CAP and
    /// THICK each become a START_/END_ pair, so capacity and thickness are given as ranges.
    /// </summary>
    public class RearEquCapacityQueryArgs
    {
        public DateTime START_TIME { get; set; }
        public DateTime END_TIME { get; set; }
        public string DEAL_PRC { get; set; }
        /// <summary>
        /// Capacity and thickness bounds are strings; as text, "10" sorts before "9", so numeric
        /// ranges need parsing first.
        /// </summary>
        public string START_PRC_CAP { get; set; }
        public string END_PRC_CAP { get; set; }
        public string START_THICK { get; set; }
        public string END_THICK { get; set; }
        public string PLT_STEEL { get; set; }
    }
    /// <summary>
    /// Mirrors ROLLING_WORK_TIME. Both thickness ranges keep the entity's MAX/MIN column names,
    /// STEEL_GRADE stays a single value, and ROLLING_TIME becomes a START_/END_ pair.
    /// </summary>
    public class RollingWorkTimeQueryArgs
    {
        public DateTime START_TIME { get; set; }
        public DateTime END_TIME { get; set; }
        public string PLT { get; set; }
        public string PRC_LINE { get; set; }
        public string SLAB_THK_MAX { get; set; }
        public string SLAB_THK_MIN { get; set; }
        public string MILL_TGT_THK_MAX { get; set; }
        public string MILL_TGT_THK_MIN { get; set; }
        public string STEEL_GRADE { get; set; }
        public string START_ROLLING_TIME { get; set; }
        public string END_ROLLING_TIME { get; set; }
    }
    /// <summary>
    /// This is the only argument class without a START_TIME/END_TIME window. It holds one string
    /// per PRO_ROUTE column except PK, with the same names KR, BOF, LF, RH, CC and STLGRD.
    /// </summary>
    public class ProRouteQueryArgs
    {
        public string KR { get; set; }
        public string BOF { get; set; }
        public string LF { get; set; }
        public string RH { get; set; }
        public string CC { get; set; }
        public string STLGRD { get; set; }
    }
}
