/*
 * Holds one slab record as a flat set of public properties mapped to the FP_SLAB table. The
 * class-level TableAttribute names the table, and each PersistentAttribute names the column for
 * its property. The class has no logic of its own. A persistence layer from SOA.Persistent,
 * Newtonsoft.Json and .NET serialization all work on these same auto-properties. Codes, dates and
 * times are raw strings, and measures and counts are decimal or int, so every rule about valid
 * values lives in the code that fills and reads this object.
 */
using Newtonsoft.Json;
using SOA.Persistent;
using System;
using System.ComponentModel;

namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// Serializable lets formatter-based serialization write every field, including the
    /// compiler-generated backing fields of these auto-properties; a new property whose type is not
    /// serializable would make serializing the whole object fail.
    /// </summary>
    [Serializable]
    [TableAttribute("FP_SLAB")]
    [JsonObject]
    public class FP_SLAB
    {
        /// <summary>
        /// SLAB_NO is a plain string with no uniqueness or null check here, and a fresh instance
        /// holds null. Other slab-number fields further down (MOTHER_SLAB, SLAB_NO1, IN_SLAB_NO and
        /// the like) are separate strings, so nothing in this class keeps them pointing at an
        /// existing slab.
        /// </summary>
        [PersistentAttribute("SLAB_NO"), DisplayName("板坯号")]
        public string SLAB_NO { set; get; }

        [PersistentAttribute("OCCR_CD"), DisplayName("信息来源")]
        public string OCCR_CD { set; get; }

        [PersistentAttribute("PLT"), DisplayName("工厂")]
        public string PLT { set; get; }

        [PersistentAttribute("PRC_LINE"), DisplayName("机号")]
        public string PRC_LINE { set; get; }

        [PersistentAttribute("REC_STS"), DisplayName("进程状态代码")]
        public string REC_STS { set; get; }

        [PersistentAttribute("PROC_CD"), DisplayName("进程代码")]
        public string PROC_CD { set; get; }

        [PersistentAttribute("BEF_PROC_CD"), DisplayName("前进程代码")]
        public string BEF_PROC_CD { set; get; }

        [PersistentAttribute("PROD_CD"), DisplayName("产品代码")]
        public string PROD_CD { set; get; }

        [PersistentAttribute("STLGRD"), DisplayName("钢种")]
        public string STLGRD { set; get; }

        /// <summary>
        /// Decimal and int properties start at 0, never null, so a newly built object cannot tell
        /// "not measured" from a real zero. How a null column value is loaded into these fields
        /// depends on the persistence mapper, not on this class.
        /// </summary>
        [PersistentAttribute("THK"), DisplayName("厚度")]
        public decimal THK { set; get; }

        [PersistentAttribute("WID"), DisplayName("宽度")]
        public decimal WID { set; get; }

        [PersistentAttribute("LEN"), DisplayName("长度")]
        public decimal LEN { set; get; }

        /// <summary>
        /// WGT, CAL_WGT, WGT_L2, WGT_CAL_L2, LOAD_WGT and ORD_WGT are independent values. This
        /// class never derives CAL_WGT from THK, WID and LEN, so each weight holds only what its
        /// writer stored.
        /// </summary>
        [PersistentAttribute("WGT"), DisplayName("重量")]
        public decimal WGT { set; get; }

        [PersistentAttribute("CAL_WGT"), DisplayName("计算重量")]
        public decimal CAL_WGT { set; get; }

        [PersistentAttribute("THK_GRP"), DisplayName("厚度组")]
        public string THK_GRP { set; get; }

        [PersistentAttribute("WID_GRP"), DisplayName("宽度组")]
        public string WID_GRP { set; get; }

        /// <summary>
        /// OVER_FL is a string code whose label lists the accepted meanings. Because it is text,
        /// "2" and "22" are different values and comparisons must use string equality, not numeric
        /// ranges. Nothing here limits it to the listed codes.
        /// </summary>
        [PersistentAttribute("OVER_FL"), DisplayName("头尾坯标记 0:非一炉最后一块;1:一炉最后一块;2:头坯;3:尾坯;4:连浇段;5:氮高+头坯;6:氮高+尾坯 7:低倍,8:吹检 9:对接坯 10:废坯利用 11:变速坯 22:次头坯 33:次尾坯")]
        public string OVER_FL { set; get; }

        [PersistentAttribute("ORD_FL"), DisplayName("订单材_余材代码")]
        public string ORD_FL { set; get; }

        [PersistentAttribute("WOO_RSN"), DisplayName("余材原因代码")]
        public string WOO_RSN { set; get; }

        [PersistentAttribute("ORD_NO"), DisplayName("订单号")]
        public string ORD_NO { set; get; }

        [PersistentAttribute("ORD_ITEM"), DisplayName("订单序列号")]
        public string ORD_ITEM { set; get; }

        [PersistentAttribute("ORG_ORD_NO"), DisplayName("原始订单号")]
        public string ORG_ORD_NO { set; get; }

        [PersistentAttribute("ORG_ORD_ITEM"), DisplayName("原始订单序列号")]
        public string ORG_ORD_ITEM { set; get; }

        [PersistentAttribute("ENDUSE_CD"), DisplayName("订单用途")]
        public string ENDUSE_CD { set; get; }

        /// <summary>
        /// Dates and times are stored as strings with no parsing. Sorting or comparing them as text
        /// matches time order only when every writer uses the same fixed-width format, and a
        /// malformed value passes through unchanged.
        /// </summary>
        [PersistentAttribute("DEL_TO_DATE"), DisplayName("交货日期")]
        public string DEL_TO_DATE { set; get; }

        [PersistentAttribute("PROD_DATE"), DisplayName("生产日期")]
        public string PROD_DATE { set; get; }

        [PersistentAttribute("PROD_TIME"), DisplayName("生产时间")]
        public string PROD_TIME { set; get; }

        [PersistentAttribute("SHIFT"), DisplayName("班次")]
        public string SHIFT { set; get; }

        [PersistentAttribute("GROUP_CD"), DisplayName("班别")]
        public string GROUP_CD { set; get; }

        [PersistentAttribute("LOC"), DisplayName("垛位号")]
        public string LOC { set; get; }

        [PersistentAttribute("BED_PILE_DATE"), DisplayName("堆垛日期")]
        public string BED_PILE_DATE { set; get; }

        [PersistentAttribute("SMP_FL"), DisplayName("取样代码")]
        public string SMP_FL { set; get; }

        [PersistentAttribute("SMP_LOC"), DisplayName("取样部位")]
        public string SMP_LOC { set; get; }

        [PersistentAttribute("SMP_LEN"), DisplayName("取样长度")]
        public decimal SMP_LEN { set; get; }

        [PersistentAttribute("SMP_NO"), DisplayName("试样号")]
        public string SMP_NO { set; get; }

        [PersistentAttribute("INSP_EMP"), DisplayName("检查人员")]
        public string INSP_EMP { set; get; }

        [PersistentAttribute("DSC_DATE"), DisplayName("综合判定日期")]
        public string DSC_DATE { set; get; }

        [PersistentAttribute("DSC_TIME"), DisplayName("综合判定时间")]
        public string DSC_TIME { set; get; }

        [PersistentAttribute("PROD_GRD"), DisplayName("产品等级")]
        public string PROD_GRD { set; get; }

        [PersistentAttribute("SURF_GRD"), DisplayName("外观等级")]
        public string SURF_GRD { set; get; }

        [PersistentAttribute("QUALITY_GRD"), DisplayName("材质等级")]
        public string QUALITY_GRD { set; get; }

        [PersistentAttribute("QUALITY_UPD_GRD"), DisplayName("化学成分等级")]
        public string QUALITY_UPD_GRD { set; get; }

        [PersistentAttribute("APLY_STDSPEC"), DisplayName("标准号")]
        public string APLY_STDSPEC { set; get; }

        /// <summary>
        /// APLY_ENDUSE_CD has the same DisplayName as ENDUSE_CD, so a screen that builds headers
        /// from DisplayName shows two identical captions. The two still map to different columns.
        /// </summary>
        [PersistentAttribute("APLY_ENDUSE_CD"), DisplayName("订单用途")]
        public string APLY_ENDUSE_CD { set; get; }

        [PersistentAttribute("IN_PLT_CD"), DisplayName("入库状态")]
        public string IN_PLT_CD { set; get; }

        [PersistentAttribute("IN_PLT"), DisplayName("入库工厂")]
        public string IN_PLT { set; get; }

        [PersistentAttribute("IN_PLT_DATE"), DisplayName("购入日期")]
        public string IN_PLT_DATE { set; get; }

        [PersistentAttribute("IN_PLT_TIME"), DisplayName("购入时间")]
        public string IN_PLT_TIME { set; get; }

        /// <summary>
        /// Its label says the value A marks an inventory-surplus entry, so code that treats
        /// IN_CAR_NO as a vehicle number must first handle that special value.
        /// </summary>
        [PersistentAttribute("IN_CAR_NO"), DisplayName("入库车辆号(A:盘盈)")]
        public string IN_CAR_NO { set; get; }

        [PersistentAttribute("IN_SHEET_NO"), DisplayName("入库提货单号")]
        public string IN_SHEET_NO { set; get; }

        [PersistentAttribute("IN_PLT_CO"), DisplayName("购货商代码")]
        public string IN_PLT_CO { set; get; }

        [PersistentAttribute("OUT_PLT_CD"), DisplayName("出库状态")]
        public string OUT_PLT_CD { set; get; }

        [PersistentAttribute("OUT_PLT"), DisplayName("出库工厂")]
        public string OUT_PLT { set; get; }

        [PersistentAttribute("OUT_PLT_DATE"), DisplayName("出库日期")]
        public string OUT_PLT_DATE { set; get; }

        [PersistentAttribute("OUT_PLT_TIME"), DisplayName("出库时间")]
        public string OUT_PLT_TIME { set; get; }

        [PersistentAttribute("OUT_CAR_NO"), DisplayName("出库车辆号")]
        public string OUT_CAR_NO { set; get; }

        [PersistentAttribute("OUT_SHEET_NO"), DisplayName("出库提货单号")]
        public string OUT_SHEET_NO { set; get; }

        [PersistentAttribute("HOUSING_DATE"), DisplayName("出库产品入库日期")]
        public string HOUSING_DATE { set; get; }

        [PersistentAttribute("HOUSING_TIME"), DisplayName("出库产品入库时间")]
        public string HOUSING_TIME { set; get; }

        [PersistentAttribute("SHP_IST_NO"), DisplayName("发货指示号")]
        public string SHP_IST_NO { set; get; }

        [PersistentAttribute("SHP_IST_DATE"), DisplayName("发货指示日期")]
        public string SHP_IST_DATE { set; get; }

        [PersistentAttribute("SHP_IST_TIME"), DisplayName("发货指示时间")]
        public string SHP_IST_TIME { set; get; }

        [PersistentAttribute("SHP_DATE"), DisplayName("发货日期")]
        public string SHP_DATE { set; get; }

        [PersistentAttribute("SHP_TIME"), DisplayName("发货时间")]
        public string SHP_TIME { set; get; }

        [PersistentAttribute("TRNS_NO"), DisplayName("提货单号")]
        public string TRNS_NO { set; get; }

        [PersistentAttribute("CAR_NO"), DisplayName("车辆号")]
        public string CAR_NO { set; get; }

        [PersistentAttribute("TRNS_CMPY_CD"), DisplayName("运输公司")]
        public string TRNS_CMPY_CD { set; get; }

        [PersistentAttribute("SHP_EMP"), DisplayName("发货人员")]
        public string SHP_EMP { set; get; }

        [PersistentAttribute("TRAIN_LINE_NAME"), DisplayName("专线名称")]
        public string TRAIN_LINE_NAME { set; get; }

        [PersistentAttribute("DEST_DETAIL"), DisplayName("详细目的地")]
        public string DEST_DETAIL { set; get; }

        [PersistentAttribute("CERT_RPT_FL"), DisplayName("质量证明书发放代码")]
        public string CERT_RPT_FL { set; get; }

        [PersistentAttribute("CERT_RPT_DATE"), DisplayName("质量证明书发放日")]
        public string CERT_RPT_DATE { set; get; }

        [PersistentAttribute("CERT_RPT_TIME"), DisplayName("质量证明书发放时间")]
        public string CERT_RPT_TIME { set; get; }

        [PersistentAttribute("SHP_IST_CAN_DATE"), DisplayName("取消发货指示日期")]
        public string SHP_IST_CAN_DATE { set; get; }

        [PersistentAttribute("SHP_IST_CAN_TIME"), DisplayName("取消发货指示时间")]
        public string SHP_IST_CAN_TIME { set; get; }

        [PersistentAttribute("SHP_IST_CAN_FL"), DisplayName("取消发货指示代码")]
        public string SHP_IST_CAN_FL { set; get; }

        /// <summary>
        /// INS_* and UPD_* are ordinary settable strings, not filled automatically by this class.
        /// Whoever inserts or updates a row must set them before saving.
        /// </summary>
        [PersistentAttribute("INS_DATE"), DisplayName("录入时间")]
        public string INS_DATE { set; get; }

        [PersistentAttribute("INS_EMP_CD"), DisplayName("录入人员")]
        public string INS_EMP_CD { set; get; }

        [PersistentAttribute("INS_PGMID"), DisplayName("录入程序")]
        public string INS_PGMID { set; get; }

        [PersistentAttribute("UPD_DATE"), DisplayName("修改日期")]
        public string UPD_DATE { set; get; }

        [PersistentAttribute("UPD_EMP_CD"), DisplayName("修改人员")]
        public string UPD_EMP_CD { set; get; }

        [PersistentAttribute("UPD_PGM"), DisplayName("修改程序")]
        public string UPD_PGM { set; get; }

        [PersistentAttribute("SF_ORNOT"), DisplayName("修磨代码")]
        public string SF_ORNOT { set; get; }

        [PersistentAttribute("SLAB_RHF_IN_DATE"), DisplayName("板坯装炉时间")]
        public string SLAB_RHF_IN_DATE { set; get; }

        [PersistentAttribute("RHF_REJ_ORNOT"), DisplayName("加热炉内板坯缺号代码")]
        public string RHF_REJ_ORNOT { set; get; }

        [PersistentAttribute("AIM_HCR_KND"), DisplayName("目标板坯去向")]
        public string AIM_HCR_KND { set; get; }

        [PersistentAttribute("HCR_KND"), DisplayName("实际板坯去向")]
        public string HCR_KND { set; get; }

        [PersistentAttribute("PRC"), DisplayName("工序代码")]
        public string PRC { set; get; }

        /// <summary>
        /// SCR_ORNOT has the same DisplayName as SF_ORNOT, though the two map to different columns.
        /// Code must pick by property name, not by label.
        /// </summary>
        [PersistentAttribute("SCR_ORNOT"), DisplayName("修磨代码")]
        public string SCR_ORNOT { set; get; }

        /// <summary>
        /// END_RES mixes digit codes with the letter A, so it is a string. Its label lists the
        /// outcomes 2, 3, 8, 7 and A, and none of these is enforced here.
        /// </summary>
        [PersistentAttribute("END_RES"), DisplayName("结束原因 2：可用 3:判废 8：分切  7：焊接 A:复合")]
        public string END_RES { set; get; }

        /// <summary>
        /// MOTHER_SLAB, MOTHER_SLAB_MERGE, MOTHER_SLAB_BILLET and MOTHER_SLAB_ELEC each hold a slab
        /// number as text. Any parent or child relation exists only by matching these strings
        /// against SLAB_NO in stored rows.
        /// </summary>
        [PersistentAttribute("MOTHER_SLAB"), DisplayName("母板坯")]
        public string MOTHER_SLAB { set; get; }

        [PersistentAttribute("ORD_THK"), DisplayName("订单厚度")]
        public decimal ORD_THK { set; get; }

        [PersistentAttribute("ORD_WID"), DisplayName("订单宽度")]
        public decimal ORD_WID { set; get; }

        [PersistentAttribute("ORD_LEN"), DisplayName("订单长度")]
        public decimal ORD_LEN { set; get; }

        [PersistentAttribute("ORD_WGT"), DisplayName("订单重量")]
        public decimal ORD_WGT { set; get; }

        /// <summary>
        /// QUALITY_ID and QUALITY_ID_L2 are int, so 0 is both the default and a possible stored
        /// value. There is no way to mark "no quality code" without a separate convention.
        /// </summary>
        [PersistentAttribute("QUALITY_ID"), DisplayName("质量代码")]
        public int QUALITY_ID { set; get; }

        [PersistentAttribute("TAPER_LEN"), DisplayName("TAPER长度")]
        public decimal TAPER_LEN { set; get; }

        [PersistentAttribute("HEAD_SLAB_WID"), DisplayName("切头宽度")]
        public decimal HEAD_SLAB_WID { set; get; }

        [PersistentAttribute("TAIL_SLAB_WID"), DisplayName("切尾宽度")]
        public decimal TAIL_SLAB_WID { set; get; }

        [PersistentAttribute("CUST_CD"), DisplayName("客户代码")]
        public string CUST_CD { set; get; }

        [PersistentAttribute("IN_SLAB_NO"), DisplayName("购入板坯号")]
        public string IN_SLAB_NO { set; get; }

        [PersistentAttribute("CUR_HCR_KND"), DisplayName("目前板坯去向")]
        public string CUR_HCR_KND { set; get; }

        [PersistentAttribute("WGT_L2"), DisplayName("二机重量")]
        public decimal WGT_L2 { set; get; }

        [PersistentAttribute("QUALITY_ID_L2"), DisplayName("二机质量代码")]
        public int QUALITY_ID_L2 { set; get; }

        [PersistentAttribute("CUR_INV"), DisplayName("板坯堆垛工厂")]
        public string CUR_INV { set; get; }

        [PersistentAttribute("SIZE_KND"), DisplayName("是否定尺")]
        public string SIZE_KND { set; get; }

        [PersistentAttribute("MIXED_FL"), DisplayName("是否接坯")]
        public string MIXED_FL { set; get; }

        /// <summary>
        /// This label describes when slab progress was sent to ERP. It is a separate string from
        /// ERP_IF_DATE further down, and this class does not keep the two in step.
        /// </summary>
        [PersistentAttribute("BAOXIN_IF_DATE"), DisplayName("发送板坯进程给ERP时间，张三-20110707")]
        public string BAOXIN_IF_DATE { set; get; }

        [PersistentAttribute("CUST_SPEC_NO"), DisplayName("客户特殊需求")]
        public string CUST_SPEC_NO { set; get; }

        [PersistentAttribute("STLGRD_UPD_FL"), DisplayName("钢种是否改判")]
        public string STLGRD_UPD_FL { set; get; }

        [PersistentAttribute("BEF_STLGRD"), DisplayName("改判前钢种")]
        public string BEF_STLGRD { set; get; }

        [PersistentAttribute("WGT_CAL_L2"), DisplayName("L2传理重")]
        public decimal WGT_CAL_L2 { set; get; }

        [PersistentAttribute("LOAD_WGT"), DisplayName("过磅重量")]
        public decimal LOAD_WGT { set; get; }

        [PersistentAttribute("CHG_GRD_RES"), DisplayName("等级")]
        public string CHG_GRD_RES { set; get; }

        [PersistentAttribute("MAT_OWNER_FL"), DisplayName("是否委托加工")]
        public string MAT_OWNER_FL { set; get; }

        [PersistentAttribute("MAT_OWNER_CUST_CD"), DisplayName("委托加工客户")]
        public string MAT_OWNER_CUST_CD { set; get; }

        [PersistentAttribute("PLAN_MILL_PLT"), DisplayName("计划供轧钢厂")]
        public string PLAN_MILL_PLT { set; get; }

        [PersistentAttribute("USE_MILL_PLT"), DisplayName("实际供轧钢厂")]
        public string USE_MILL_PLT { set; get; }

        /// <summary>
        /// PLAN_SLAB_CUT_CNT and the flag PLAN_SLAB_CUT_FL are stored separately, so a count can be
        /// nonzero while the flag says no cut is planned. Consistency is up to the caller.
        /// </summary>
        [PersistentAttribute("PLAN_SLAB_CUT_CNT"), DisplayName("计划板坯分切块数")]
        public int PLAN_SLAB_CUT_CNT { set; get; }

        [PersistentAttribute("CLAIM_RES"), DisplayName("退货原因")]
        public string CLAIM_RES { set; get; }

        [PersistentAttribute("CLAIM_DATE"), DisplayName("退货日期")]
        public string CLAIM_DATE { set; get; }

        [PersistentAttribute("CLAIM_THK"), DisplayName("退货厚度")]
        public decimal CLAIM_THK { set; get; }

        [PersistentAttribute("CLAIM_WID"), DisplayName("退货宽度")]
        public decimal CLAIM_WID { set; get; }

        [PersistentAttribute("CLAIM_LEN"), DisplayName("退货长度")]
        public decimal CLAIM_LEN { set; get; }

        [PersistentAttribute("CLAIM_WGT"), DisplayName("退货重量")]
        public decimal CLAIM_WGT { set; get; }

        [PersistentAttribute("HTM_ORD_METH"), DisplayName("订单要求热处理方法")]
        public string HTM_ORD_METH { set; get; }

        [PersistentAttribute("HTM_RLT_METH"), DisplayName("实际热处理方法")]
        public string HTM_RLT_METH { set; get; }

        [PersistentAttribute("HTM_STATUS"), DisplayName("热处理状态")]
        public string HTM_STATUS { set; get; }

        /// <summary>
        /// SLAB_BACK_CNT, CUT_CNT and HTM_CNT are plain counts with a default of 0. No range or
        /// sign check is applied here.
        /// </summary>
        [PersistentAttribute("SLAB_BACK_CNT"), DisplayName("分板层次")]
        public int SLAB_BACK_CNT { set; get; }

        [PersistentAttribute("CUT_CNT"), DisplayName("切割块数")]
        public int CUT_CNT { set; get; }

        [PersistentAttribute("HTM_CNT"), DisplayName("热处理块数")]
        public int HTM_CNT { set; get; }

        [PersistentAttribute("ERP_IF_DATE"), DisplayName("抛ERP日期")]
        public string ERP_IF_DATE { set; get; }

        [PersistentAttribute("PLAN_SLAB_CUT_FL"), DisplayName("是否计划分切")]
        public string PLAN_SLAB_CUT_FL { set; get; }

        /// <summary>
        /// INGOT_FL holds single-letter codes (S, M, A, B, C per its label). Comparisons are
        /// case-sensitive string checks, so a lowercase letter would not match.
        /// </summary>
        [PersistentAttribute("INGOT_FL"), DisplayName("S:连铸板坯  M:模铸坯  A:开坯  B:复合坯 C:余坯二次轧制")]
        public string INGOT_FL { set; get; }

        [PersistentAttribute("HEAD_SLAB_THK"), DisplayName("切头厚度")]
        public decimal HEAD_SLAB_THK { set; get; }

        [PersistentAttribute("TAIL_SLAB_THK"), DisplayName("切尾厚度")]
        public decimal TAIL_SLAB_THK { set; get; }

        [PersistentAttribute("PLAN_SLAB_MERGE_FL"), DisplayName("是否计划焊接")]
        public string PLAN_SLAB_MERGE_FL { set; get; }

        [PersistentAttribute("MOTHER_SLAB_MERGE"), DisplayName("焊接母板坯")]
        public string MOTHER_SLAB_MERGE { set; get; }

        [PersistentAttribute("GRID_FL"), DisplayName("修磨指示")]
        public string GRID_FL { set; get; }

        [PersistentAttribute("GRID_RSLT"), DisplayName("修磨实绩")]
        public string GRID_RSLT { set; get; }

        [PersistentAttribute("HEAT_NO"), DisplayName("炉号")]
        public string HEAT_NO { set; get; }

        [PersistentAttribute("RH_CD"), DisplayName("是否RH")]
        public string RH_CD { set; get; }

        /// <summary>
        /// CAL_TM's label describes substitution by a different steel grade, and CAL_TN's label
        /// marks it as a spare field. Both are free strings with no format.
        /// </summary>
        [PersistentAttribute("CAL_TM"), DisplayName("异钢种替代")]
        public string CAL_TM { set; get; }

        [PersistentAttribute("CAL_TN"), DisplayName("备用字段")]
        public string CAL_TN { set; get; }

        [PersistentAttribute("ACT_SMP_FL"), DisplayName("实际取样标记")]
        public string ACT_SMP_FL { set; get; }

        [PersistentAttribute("SMP_NO1"), DisplayName("低倍试样号1")]
        public string SMP_NO1 { set; get; }

        [PersistentAttribute("SMP_NO2"), DisplayName("低倍试样号2")]
        public string SMP_NO2 { set; get; }

        [PersistentAttribute("GET_SMP_DATE"), DisplayName("取样日期")]
        public string GET_SMP_DATE { set; get; }

        [PersistentAttribute("SMP_CAST_NO"), DisplayName("取样浇次号")]
        public string SMP_CAST_NO { set; get; }

        [PersistentAttribute("SMP_FREQENCY"), DisplayName("取样频次")]
        public string SMP_FREQENCY { set; get; }

        [PersistentAttribute("SMP_NOTE"), DisplayName("取样备注")]
        public string SMP_NOTE { set; get; }

        /// <summary>
        /// SMP_NOTE1's label describes a furnace-loadable time rather than a note. The value is
        /// kept as text like the other time fields.
        /// </summary>
        [PersistentAttribute("SMP_NOTE1"), DisplayName("可装炉时间")]
        public string SMP_NOTE1 { set; get; }

        /// <summary>
        /// SMP_NOTE2's label gives cut-priority codes E, P and S. The property accepts any string,
        /// and code that reads it should handle other values, including null.
        /// </summary>
        [PersistentAttribute("SMP_NOTE2"), DisplayName("板坯切割优先级；E:紧急；P:优先；S:外厂预转入宽板库")]
        public string SMP_NOTE2 { set; get; }

        [PersistentAttribute("SLAB_NO1"), DisplayName("计划板坯号1")]
        public string SLAB_NO1 { set; get; }

        [PersistentAttribute("SLAB_NO2"), DisplayName("计划板坯号2")]
        public string SLAB_NO2 { set; get; }

        [PersistentAttribute("UST_RLT_CD"), DisplayName("探伤指示")]
        public string UST_RLT_CD { set; get; }

        [PersistentAttribute("UST_RSLT"), DisplayName("探伤实绩")]
        public string UST_RSLT { set; get; }

        [PersistentAttribute("UST_METH"), DisplayName("探伤标准")]
        public string UST_METH { set; get; }

        /// <summary>
        /// The CUT_AM to CUT_FM columns carry backlog, disposal and responsibility data according
        /// to their labels, not cut data. Use the property names as they stand and rely on the
        /// labels for meaning.
        /// </summary>
        [PersistentAttribute("CUT_AM"), DisplayName("积压原因")]
        public string CUT_AM { set; get; }

        [PersistentAttribute("CUT_BM"), DisplayName("处置时间")]
        public string CUT_BM { set; get; }

        [PersistentAttribute("CUT_CM"), DisplayName("责任人")]
        public string CUT_CM { set; get; }

        [PersistentAttribute("CUT_DM"), DisplayName("责任单位")]
        public string CUT_DM { set; get; }

        /// <summary>
        /// According to its label, CUT_EM records whether the cut instruction has gone to the L2
        /// ground station. Nothing in this class changes it when cut-related fields change.
        /// </summary>
        [PersistentAttribute("CUT_EM"), DisplayName("切割指示是否下达地面站(L2)")]
        public string CUT_EM { set; get; }

        [PersistentAttribute("CUT_FM"), DisplayName("探伤指示人员")]
        public string CUT_FM { set; get; }

        [PersistentAttribute("MOTHER_SLAB_BILLET"), DisplayName("复合母板坯")]
        public string MOTHER_SLAB_BILLET { set; get; }

        /// <summary>
        /// BILLET_TYPE is text holding 1 or 2 per its label, so numeric comparison needs parsing
        /// first. Any other value is stored unchanged.
        /// </summary>
        [PersistentAttribute("BILLET_TYPE"), DisplayName("复合坯类型（1：单倍 2：多倍）")]
        public string BILLET_TYPE { set; get; }

        [PersistentAttribute("MOTHER_SLAB_ELEC"), DisplayName("电轧母板坯")]
        public string MOTHER_SLAB_ELEC { set; get; }

        /// <summary>
        /// RES_CM to RES_GM hold a virtual-cut flag, an added-inspection reason, backlog edit time
        /// and editor, and disposal advice according to their labels. All of them are unvalidated
        /// strings.
        /// </summary>
        [PersistentAttribute("RES_CM"), DisplayName("是否虚拟切割")]
        public string RES_CM { set; get; }

        [PersistentAttribute("RES_DM"), DisplayName("加探原因")]
        public string RES_DM { set; get; }

        [PersistentAttribute("RES_EM"), DisplayName("积压修改时间")]
        public string RES_EM { set; get; }

        [PersistentAttribute("RES_FM"), DisplayName("积压修改人员")]
        public string RES_FM { set; get; }

        [PersistentAttribute("RES_GM"), DisplayName("处置意见")]
        public string RES_GM { set; get; }

        /// <summary>
        /// The public parameterless constructor sets nothing, leaving strings null and numbers 0.
        /// It lets Newtonsoft.Json and reflection-based mappers create an instance before setting
        /// properties one by one.
        /// </summary>
        public FP_SLAB()
        {
        }
    }
}
