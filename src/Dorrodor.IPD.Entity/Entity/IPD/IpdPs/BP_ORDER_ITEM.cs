/*
 * Holds one row of the BP_ORDER_ITEM table as a plain data object with no methods, so there is no
 * call order or shared state to respect. The Table attribute ties the class to that table, and
 * each Persistent attribute ties a property to one column. The Newtonsoft JsonObject and
 * Serializable attributes let the same object be sent as JSON or through runtime serialization.
 * The DisplayName attributes give each property a caption that component-model consumers such as
 * data grids can read.
 */
using System;
using SOA.Persistent;
///
/// 类描述：数据表BP_ORDER_ITEM的实体类
///
namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// Every member is an auto-property with no logic, so values are stored and returned exactly as
    /// assigned and nothing is validated. Each Persistent column name matches its property name.
    /// Almost every column is typed string, including weights, prices, tolerances, counts, dates
    /// and times, so any arithmetic or comparison needs explicit parsing by the caller.
    /// SUB_LACK_NUM is the only int: a new instance starts with every string null and SUB_LACK_NUM
    /// at 0. JsonObject with its default settings serializes all public properties, so every column
    /// here appears in the JSON output.
    /// </summary>
    [Serializable]
    [Table("BP_ORDER_ITEM")]
    [Newtonsoft.Json.JsonObject]
    public class BP_ORDER_ITEM
    {
        /// <summary>   
        /// 订单号   
        /// </summary>   
        [Persistent("ORD_NO")]
        [System.ComponentModel.DisplayName("订单号")]
        public string ORD_NO { get; set; }
        /// <summary>   
        /// 订单序列号   
        /// </summary>   
        [Persistent("ORD_ITEM")]
        [System.ComponentModel.DisplayName("订单序列号")]
        public string ORD_ITEM { get; set; }
        /// <summary>   
        /// 厚度公差最小值   
        /// </summary>   
        [Persistent("THK_TOL_MIN")]
        [System.ComponentModel.DisplayName("厚度公差最小值")]
        public string THK_TOL_MIN { get; set; }
        /// <summary>   
        /// 厚度公差最大值   
        /// </summary>   
        [Persistent("THK_TOL_MAX")]
        [System.ComponentModel.DisplayName("厚度公差最大值")]
        public string THK_TOL_MAX { get; set; }
        /// <summary>   
        /// 状态   
        /// </summary>   
        [Persistent("REC_STS")]
        [System.ComponentModel.DisplayName("状态")]
        public string REC_STS { get; set; }
        /// <summary>   
        /// 计划订单号   
        /// </summary>   
        [Persistent("PLN_ORD")]
        [System.ComponentModel.DisplayName("计划订单号")]
        public string PLN_ORD { get; set; }
        /// <summary>   
        /// 计划订单序列号   
        /// </summary>   
        [Persistent("PLN_ORD_ITEM")]
        [System.ComponentModel.DisplayName("计划订单序列号")]
        public string PLN_ORD_ITEM { get; set; }
        /// <summary>   
        /// 订单状态   
        /// </summary>   
        [Persistent("ORD_STS")]
        [System.ComponentModel.DisplayName("订单状态")]
        public string ORD_STS { get; set; }
        /// <summary>   
        /// 保留与否   
        /// </summary>   
        [Persistent("HOLD_FL")]
        [System.ComponentModel.DisplayName("保留与否")]
        public string HOLD_FL { get; set; }
        /// <summary>   
        /// 保留日期   
        /// </summary>   
        [Persistent("HOLD_DATE")]
        [System.ComponentModel.DisplayName("保留日期")]
        public string HOLD_DATE { get; set; }
        /// <summary>   
        /// 保留时间   
        /// </summary>   
        [Persistent("HOLD_TIME")]
        [System.ComponentModel.DisplayName("保留时间")]
        public string HOLD_TIME { get; set; }
        /// <summary>   
        /// 保留人员   
        /// </summary>   
        [Persistent("HOLD_EMP_ID")]
        [System.ComponentModel.DisplayName("保留人员")]
        public string HOLD_EMP_ID { get; set; }
        /// <summary>   
        /// 货币种类   
        /// </summary>   
        [Persistent("CURRENCY")]
        [System.ComponentModel.DisplayName("货币种类")]
        public string CURRENCY { get; set; }
        /// <summary>   
        /// 基价/浮动价分类（20110701改为流向）
        /// </summary>   
        [Persistent("EXTRA_FL")]
        [System.ComponentModel.DisplayName("基价/浮动价分类（20110701改为流向）")]
        public string EXTRA_FL { get; set; }
        /// <summary>   
        /// 折扣金额   
        /// </summary>   
        [Persistent("DISCON_PRC")]
        [System.ComponentModel.DisplayName("折扣金额")]
        public string DISCON_PRC { get; set; }
        /// <summary>   
        /// 订单总金额   
        /// </summary>   
        [Persistent("TOT_PRC")]
        [System.ComponentModel.DisplayName("订单总金额")]
        public string TOT_PRC { get; set; }
        /// <summary>   
        /// 运费   
        /// </summary>   
        [Persistent("TRANS_PRC")]
        [System.ComponentModel.DisplayName("运费")]
        public string TRANS_PRC { get; set; }
        /// <summary>   
        /// 编制人   
        /// </summary>   
        [Persistent("EMP_ID")]
        [System.ComponentModel.DisplayName("编制人")]
        public string EMP_ID { get; set; }
        /// <summary>   
        /// 产品单价   
        /// </summary>   
        [Persistent("PROD_PRC")]
        [System.ComponentModel.DisplayName("产品单价")]
        public string PROD_PRC { get; set; }
        /// <summary>   
        /// 编制日期   
        /// </summary>   
        [Persistent("REG_DATE")]
        [System.ComponentModel.DisplayName("编制日期")]
        public string REG_DATE { get; set; }
        /// <summary>   
        /// 编制时间   
        /// </summary>   
        [Persistent("REG_TIME")]
        [System.ComponentModel.DisplayName("编制时间")]
        public string REG_TIME { get; set; }
        /// <summary>   
        /// 确认日期   
        /// </summary>   
        [Persistent("CONF_DATE")]
        [System.ComponentModel.DisplayName("确认日期")]
        public string CONF_DATE { get; set; }
        /// <summary>   
        /// 确认时间   
        /// </summary>   
        [Persistent("CONF_TIME")]
        [System.ComponentModel.DisplayName("确认时间")]
        public string CONF_TIME { get; set; }
        /// <summary>   
        /// 确认人员   
        /// </summary>   
        [Persistent("CONF_EMP_ID")]
        [System.ComponentModel.DisplayName("确认人员")]
        public string CONF_EMP_ID { get; set; }
        /// <summary>   
        /// 客户代码   
        /// </summary>   
        [Persistent("CUST_CD")]
        [System.ComponentModel.DisplayName("客户代码")]
        public string CUST_CD { get; set; }
        /// <summary>   
        /// 订单客户代码   
        /// </summary>   
        [Persistent("ORD_CUST_CD")]
        [System.ComponentModel.DisplayName("订单客户代码")]
        public string ORD_CUST_CD { get; set; }
        /// <summary>   
        /// 产品等级   
        /// </summary>   
        [Persistent("PROD_DGR")]
        [System.ComponentModel.DisplayName("产品等级")]
        public string PROD_DGR { get; set; }
        /// <summary>   
        /// 销售方式   
        /// </summary>   
        [Persistent("SALE_WAY")]
        [System.ComponentModel.DisplayName("销售方式")]
        public string SALE_WAY { get; set; }
        /// <summary>   
        /// 部门代码   
        /// </summary>   
        [Persistent("DEPT_CD")]
        [System.ComponentModel.DisplayName("部门代码")]
        public string DEPT_CD { get; set; }
        /// <summary>   
        /// 目的地代码   
        /// </summary>   
        [Persistent("DEST_CD")]
        [System.ComponentModel.DisplayName("目的地代码")]
        public string DEST_CD { get; set; }
        /// <summary>   
        /// 详细目的地   
        /// </summary>   
        [Persistent("DEST_DETAIL")]
        [System.ComponentModel.DisplayName("详细目的地")]
        public string DEST_DETAIL { get; set; }
        /// <summary>   
        /// 订单用途   
        /// </summary>   
        [Persistent("ENDUSE_CD")]
        [System.ComponentModel.DisplayName("订单用途")]
        public string ENDUSE_CD { get; set; }
        /// <summary>   
        /// 钢种代码   
        /// </summary>   
        [Persistent("STLGRD")]
        [System.ComponentModel.DisplayName("钢种代码")]
        public string STLGRD { get; set; }
        /// <summary>   
        /// 结算条件 2011.4.6改为抛目的库
        /// </summary>   
        [Persistent("PAYMENT_COND")]
        [System.ComponentModel.DisplayName("结算条件 2011.4.6改为抛目的库")]
        public string PAYMENT_COND { get; set; }
        /// <summary>   
        /// 交货条件   
        /// </summary>   
        [Persistent("DEL_COND")]
        [System.ComponentModel.DisplayName("交货条件")]
        public string DEL_COND { get; set; }
        /// <summary>   
        /// 交付公差单位   
        /// </summary>   
        [Persistent("DEL_TOL_UNIT")]
        [System.ComponentModel.DisplayName("交付公差单位")]
        public string DEL_TOL_UNIT { get; set; }
        /// <summary>   
        /// 交付公差上限   
        /// </summary>   
        [Persistent("DEL_TOL_MAX")]
        [System.ComponentModel.DisplayName("交付公差上限")]
        public string DEL_TOL_MAX { get; set; }
        /// <summary>   
        /// 交付公差下限   
        /// </summary>   
        [Persistent("DEL_TOL_MIN")]
        [System.ComponentModel.DisplayName("交付公差下限")]
        public string DEL_TOL_MIN { get; set; }
        /// <summary>   
        /// 重量单位   
        /// </summary>   
        [Persistent("WGT_UNIT")]
        [System.ComponentModel.DisplayName("重量单位")]
        public string WGT_UNIT { get; set; }
        /// <summary>   
        /// 交货重量   
        /// </summary>   
        [Persistent("WGT_GRP")]
        [System.ComponentModel.DisplayName("交货重量")]
        public string WGT_GRP { get; set; }
        /// <summary>   
        /// 产品单重   
        /// </summary>   
        [Persistent("PROD_WGT")]
        [System.ComponentModel.DisplayName("产品单重")]
        public string PROD_WGT { get; set; }
        /// <summary>   
        /// 产品单重下限   
        /// </summary>   
        [Persistent("PROD_WGT_MIN")]
        [System.ComponentModel.DisplayName("产品单重下限")]
        public string PROD_WGT_MIN { get; set; }
        /// <summary>   
        /// 产品单重上限   
        /// </summary>   
        [Persistent("PROD_WGT_MAX")]
        [System.ComponentModel.DisplayName("产品单重上限")]
        public string PROD_WGT_MAX { get; set; }
        /// <summary>   
        /// 订单序列产品重量   
        /// </summary>   
        [Persistent("TOT_WGT")]
        [System.ComponentModel.DisplayName("订单序列产品重量")]
        public string TOT_WGT { get; set; }
        /// <summary>   
        /// 标准代码   
        /// </summary>   
        [Persistent("STDSPEC")]
        [System.ComponentModel.DisplayName("标准代码")]
        public string STDSPEC { get; set; }
        /// <summary>   
        /// 标准发布年度   
        /// </summary>   
        [Persistent("STDSPEC_YY")]
        [System.ComponentModel.DisplayName("标准发布年度")]
        public string STDSPEC_YY { get; set; }
        /// <summary>   
        /// 订单尺寸   
        /// </summary>   
        [Persistent("ORD_SIZE")]
        [System.ComponentModel.DisplayName("订单尺寸")]
        public string ORD_SIZE { get; set; }
        /// <summary>   
        /// 订单宽度   
        /// </summary>   
        [Persistent("ORD_WID")]
        [System.ComponentModel.DisplayName("订单宽度")]
        public string ORD_WID { get; set; }
        /// <summary>   
        /// 订单长度   
        /// </summary>   
        [Persistent("ORD_LEN")]
        [System.ComponentModel.DisplayName("订单长度")]
        public string ORD_LEN { get; set; }
        /// <summary>   
        /// 订单厚度   
        /// </summary>   
        [Persistent("ORD_THK")]
        [System.ComponentModel.DisplayName("订单厚度")]
        public string ORD_THK { get; set; }
        /// <summary>   
        /// 订单内径   
        /// </summary>   
        [Persistent("INDIA")]
        [System.ComponentModel.DisplayName("订单内径")]
        public string INDIA { get; set; }
        /// <summary>   
        /// 订单外径   
        /// </summary>   
        [Persistent("OUTDIA")]
        [System.ComponentModel.DisplayName("订单外径")]
        public string OUTDIA { get; set; }
        /// <summary>   
        /// 取消代码   
        /// </summary>   
        [Persistent("CAN_FL")]
        [System.ComponentModel.DisplayName("取消代码")]
        public string CAN_FL { get; set; }
        /// <summary>   
        /// 取消日期   
        /// </summary>   
        [Persistent("CAN_DATE")]
        [System.ComponentModel.DisplayName("取消日期")]
        public string CAN_DATE { get; set; }
        /// <summary>   
        /// 取消时间   
        /// </summary>   
        [Persistent("CAN_TIME")]
        [System.ComponentModel.DisplayName("取消时间")]
        public string CAN_TIME { get; set; }
        /// <summary>   
        /// 取消人员   
        /// </summary>   
        [Persistent("CAN_EMP_ID")]
        [System.ComponentModel.DisplayName("取消人员")]
        public string CAN_EMP_ID { get; set; }
        /// <summary>   
        /// 修改代码   
        /// </summary>   
        [Persistent("MOD_FL")]
        [System.ComponentModel.DisplayName("修改代码")]
        public string MOD_FL { get; set; }
        /// <summary>   
        /// 修改日期   
        /// </summary>   
        [Persistent("MOD_DATE")]
        [System.ComponentModel.DisplayName("修改日期")]
        public string MOD_DATE { get; set; }
        /// <summary>   
        /// 修改时间   
        /// </summary>   
        [Persistent("MOD_TIME")]
        [System.ComponentModel.DisplayName("修改时间")]
        public string MOD_TIME { get; set; }
        /// <summary>   
        /// 交货期开始   
        /// </summary>   
        [Persistent("DEL_FR_DATE")]
        [System.ComponentModel.DisplayName("交货期开始")]
        public string DEL_FR_DATE { get; set; }
        /// <summary>   
        /// 交货期结束   
        /// </summary>   
        [Persistent("DEL_TO_DATE")]
        [System.ComponentModel.DisplayName("交货期结束")]
        public string DEL_TO_DATE { get; set; }
        /// <summary>   
        /// 客户交货期开始   
        /// </summary>   
        [Persistent("CUST_DEL_FR_DATE")]
        [System.ComponentModel.DisplayName("客户交货期开始")]
        public string CUST_DEL_FR_DATE { get; set; }
        /// <summary>   
        /// 客户交货期结束   
        /// </summary>   
        [Persistent("CUST_DEL_TO_DATE")]
        [System.ComponentModel.DisplayName("客户交货期结束")]
        public string CUST_DEL_TO_DATE { get; set; }
        /// <summary>   
        /// 生产结束日期   
        /// </summary>   
        [Persistent("ORD_PROD_END_DATE")]
        [System.ComponentModel.DisplayName("生产结束日期")]
        public string ORD_PROD_END_DATE { get; set; }
        /// <summary>   
        /// 生产结束时间   
        /// </summary>   
        [Persistent("ORD_PROD_END_TIME")]
        [System.ComponentModel.DisplayName("生产结束时间")]
        public string ORD_PROD_END_TIME { get; set; }
        /// <summary>   
        /// 发货完毕日期   
        /// </summary>   
        [Persistent("ORD_SHIP_END_DATE")]
        [System.ComponentModel.DisplayName("发货完毕日期")]
        public string ORD_SHIP_END_DATE { get; set; }
        /// <summary>   
        /// 发货完毕时间   
        /// </summary>   
        [Persistent("ORD_SHIP_END_TIME")]
        [System.ComponentModel.DisplayName("发货完毕时间")]
        public string ORD_SHIP_END_TIME { get; set; }
        /// <summary>   
        /// 订单接受日期   
        /// </summary>   
        [Persistent("ORD_ACCP_DATE")]
        [System.ComponentModel.DisplayName("订单接受日期")]
        public string ORD_ACCP_DATE { get; set; }
        /// <summary>   
        /// 订单接受时间   
        /// </summary>   
        [Persistent("ORD_ACCP_TIME")]
        [System.ComponentModel.DisplayName("订单接受时间")]
        public string ORD_ACCP_TIME { get; set; }
        /// <summary>   
        /// 客户指定工厂   
        /// </summary>   
        [Persistent("CUST_REQ_PLANT")]
        [System.ComponentModel.DisplayName("客户指定工厂")]
        public string CUST_REQ_PLANT { get; set; }
        /// <summary>   
        /// 客户指定工厂   
        /// </summary>   
        [Persistent("TENT_REQ_PLANT")]
        [System.ComponentModel.DisplayName("客户指定工厂")]
        public string TENT_REQ_PLANT { get; set; }
        /// <summary>   
        /// 确认工厂   
        /// </summary>   
        [Persistent("CONF_PLANT")]
        [System.ComponentModel.DisplayName("确认工厂")]
        public string CONF_PLANT { get; set; }
        /// <summary>   
        /// 客户要求特殊编号   
        /// </summary>   
        [Persistent("CUST_SPEC_NO")]
        [System.ComponentModel.DisplayName("客户要求特殊编号")]
        public string CUST_SPEC_NO { get; set; }
        /// <summary>   
        /// 标识方式   
        /// </summary>   
        [Persistent("MARKING_WAY")]
        [System.ComponentModel.DisplayName("标识方式")]
        public string MARKING_WAY { get; set; }
        /// <summary>   
        /// 是否标识   
        /// </summary>   
        [Persistent("STAMP")]
        [System.ComponentModel.DisplayName("是否标识")]
        public string STAMP { get; set; }
        /// <summary>   
        /// 运输方式   
        /// </summary>   
        [Persistent("TRANSP_WAY")]
        [System.ComponentModel.DisplayName("运输方式")]
        public string TRANSP_WAY { get; set; }
        /// <summary>   
        /// 订单种类   
        /// </summary>   
        [Persistent("ORD_KND")]
        [System.ComponentModel.DisplayName("订单种类")]
        public string ORD_KND { get; set; }
        /// <summary>   
        /// 切边代码   
        /// </summary>   
        [Persistent("TRIM_FL")]
        [System.ComponentModel.DisplayName("切边代码")]
        public string TRIM_FL { get; set; }
        /// <summary>   
        /// 是否紧急订单   
        /// </summary>   
        [Persistent("URGNT_FL")]
        [System.ComponentModel.DisplayName("是否紧急订单")]
        public string URGNT_FL { get; set; }
        /// <summary>   
        /// 是否超声波探伤   
        /// </summary>   
        [Persistent("UST_FL")]
        [System.ComponentModel.DisplayName("是否超声波探伤")]
        public string UST_FL { get; set; }
        /// <summary>   
        /// 资金入账与否   
        /// </summary>   
        [Persistent("PAYMENT_FL")]
        [System.ComponentModel.DisplayName("资金入账与否")]
        public string PAYMENT_FL { get; set; }
        /// <summary>   
        /// 资金入账日期   
        /// </summary>   
        [Persistent("PAYMENT_DATE")]
        [System.ComponentModel.DisplayName("资金入账日期")]
        public string PAYMENT_DATE { get; set; }
        /// <summary>   
        /// 资金入账时间   
        /// </summary>   
        [Persistent("PAYMENT_TIME")]
        [System.ComponentModel.DisplayName("资金入账时间")]
        public string PAYMENT_TIME { get; set; }
        /// <summary>   
        /// 资金入账人员   
        /// </summary>   
        [Persistent("PAYMENT_EMP_ID")]
        [System.ComponentModel.DisplayName("资金入账人员")]
        public string PAYMENT_EMP_ID { get; set; }
        /// <summary>   
        /// 包装方法   
        /// </summary>   
        [Persistent("PACK_WAY")]
        [System.ComponentModel.DisplayName("包装方法")]
        public string PACK_WAY { get; set; }
        /// <summary>   
        /// 包装重量上限   
        /// </summary>   
        [Persistent("PACK_WGT_MAX")]
        [System.ComponentModel.DisplayName("包装重量上限")]
        public string PACK_WGT_MAX { get; set; }
        /// <summary>   
        /// 包装重量下限   
        /// </summary>   
        [Persistent("PACK_WGT_MIN")]
        [System.ComponentModel.DisplayName("包装重量下限")]
        public string PACK_WGT_MIN { get; set; }
        /// <summary>   
        /// 产品数量   
        /// </summary>   
        [Persistent("NUM_PROD")]
        [System.ComponentModel.DisplayName("产品数量")]
        public string NUM_PROD { get; set; }
        /// <summary>   
        /// 销售负责人   
        /// </summary>   
        [Persistent("SALE_EMP_ID")]
        [System.ComponentModel.DisplayName("销售负责人")]
        public string SALE_EMP_ID { get; set; }
        /// <summary>   
        /// 最终用户代码   
        /// </summary>   
        [Persistent("END_CUST_CD")]
        [System.ComponentModel.DisplayName("最终用户代码")]
        public string END_CUST_CD { get; set; }
        /// <summary>   
        /// 检查机关   
        /// </summary>   
        [Persistent("INSP_CD")]
        [System.ComponentModel.DisplayName("检查机关")]
        public string INSP_CD { get; set; }
        /// <summary>   
        /// 订单分类   
        /// </summary>   
        [Persistent("DOME_FL")]
        [System.ComponentModel.DisplayName("订单分类")]
        public string DOME_FL { get; set; }
        /// <summary>   
        /// 产品代码   
        /// </summary>   
        [Persistent("PROD_CD")]
        [System.ComponentModel.DisplayName("产品代码")]
        public string PROD_CD { get; set; }
        /// <summary>   
        /// 产品目标厚度   
        /// </summary>   
        [Persistent("PROD_THK_TGT")]
        [System.ComponentModel.DisplayName("产品目标厚度")]
        public string PROD_THK_TGT { get; set; }
        /// <summary>   
        /// 定尺   
        /// </summary>   
        [Persistent("SIZE_KND")]
        [System.ComponentModel.DisplayName("定尺")]
        public string SIZE_KND { get; set; }
        /// <summary>   
        /// 订单最小长度   
        /// </summary>   
        [Persistent("ORD_LEN_MIN")]
        [System.ComponentModel.DisplayName("订单最小长度")]
        public string ORD_LEN_MIN { get; set; }
        /// <summary>   
        /// 订单最大长度   
        /// </summary>   
        [Persistent("ORD_LEN_MAX")]
        [System.ComponentModel.DisplayName("订单最大长度")]
        public string ORD_LEN_MAX { get; set; }
        /// <summary>   
        /// 标示代码   
        /// </summary>   
        [Persistent("MATR_FL")]
        [System.ComponentModel.DisplayName("标示代码")]
        public string MATR_FL { get; set; }
        /// <summary>   
        /// 结束日期   
        /// </summary>   
        [Persistent("CONT_END_DATE")]
        [System.ComponentModel.DisplayName("结束日期")]
        public string CONT_END_DATE { get; set; }
        /// <summary>   
        /// 结束时间   
        /// </summary>   
        [Persistent("CONT_END_TIME")]
        [System.ComponentModel.DisplayName("结束时间")]
        public string CONT_END_TIME { get; set; }
        /// <summary>   
        /// 结束人   
        /// </summary>   
        [Persistent("CONT_END_EMP_ID")]
        [System.ComponentModel.DisplayName("结束人")]
        public string CONT_END_EMP_ID { get; set; }
        /// <summary>   
        /// 加喷   
        /// </summary>   
        [Persistent("VESSEL_NO")]
        [System.ComponentModel.DisplayName("加喷")]
        public string VESSEL_NO { get; set; }
        /// <summary>   
        /// 客户要求号   
        /// </summary>   
        [Persistent("CUST_REQ_NO")]
        [System.ComponentModel.DisplayName("客户要求号")]
        public string CUST_REQ_NO { get; set; }
        /// <summary>   
        /// 色标及备注   
        /// </summary>   
        [Persistent("COLOR_STROKE")]
        [System.ComponentModel.DisplayName("色标及备注")]
        public string COLOR_STROKE { get; set; }
        /// <summary>
        /// Maps the RELEASE_DATE column. Like the other date columns it is held as a string, so any
        /// date format stored in the row passes through unchanged and callers must parse it
        /// themselves.
        /// </summary>
        [Persistent("RELEASE_DATE")]
        [System.ComponentModel.DisplayName("")]
        public string RELEASE_DATE { get; set; }
        /// <summary>
        /// Maps the RELEASE_TIME column. It is kept as a separate string from RELEASE_DATE, the
        /// same split used by the other date and time pairs, so a full timestamp has to be built
        /// from both values.
        /// </summary>
        [Persistent("RELEASE_TIME")]
        [System.ComponentModel.DisplayName("")]
        public string RELEASE_TIME { get; set; }
        /// <summary>
        /// Maps the RELEASE_EMP_ID column, a string with no length or format check.
        /// </summary>
        [Persistent("RELEASE_EMP_ID")]
        [System.ComponentModel.DisplayName("")]
        public string RELEASE_EMP_ID { get; set; }
        /// <summary>   
        /// 计划炼钢厂   
        /// </summary>   
        [Persistent("PLN_SMS_PLT")]
        [System.ComponentModel.DisplayName("计划炼钢厂")]
        public string PLN_SMS_PLT { get; set; }
        /// <summary>   
        /// 计划轧钢厂   
        /// </summary>   
        [Persistent("PLN_MILL_PLT")]
        [System.ComponentModel.DisplayName("计划轧钢厂")]
        public string PLN_MILL_PLT { get; set; }
        /// <summary>   
        /// 确认炼钢厂   
        /// </summary>   
        [Persistent("CFM_SMS_PLT")]
        [System.ComponentModel.DisplayName("确认炼钢厂")]
        public string CFM_SMS_PLT { get; set; }
        /// <summary>   
        /// 确认轧钢厂   
        /// </summary>   
        [Persistent("CFM_MILL_PLT")]
        [System.ComponentModel.DisplayName("确认轧钢厂")]
        public string CFM_MILL_PLT { get; set; }
        /// <summary>   
        /// 抛丸方法   
        /// </summary>   
        [Persistent("HTM_SHOT_BLAST")]
        [System.ComponentModel.DisplayName("抛丸方法")]
        public string HTM_SHOT_BLAST { get; set; }
        /// <summary>   
        /// 热处理方法1   
        /// </summary>   
        [Persistent("HTM_METH1")]
        [System.ComponentModel.DisplayName("热处理方法1")]
        public string HTM_METH1 { get; set; }
        /// <summary>   
        /// 热处理方法2   
        /// </summary>   
        [Persistent("HTM_METH2")]
        [System.ComponentModel.DisplayName("热处理方法2")]
        public string HTM_METH2 { get; set; }
        /// <summary>   
        /// 热处理方法3   
        /// </summary>   
        [Persistent("HTM_METH3")]
        [System.ComponentModel.DisplayName("热处理方法3")]
        public string HTM_METH3 { get; set; }
        /// <summary>   
        /// 写入日期   
        /// </summary>   
        [Persistent("INS_DATE")]
        [System.ComponentModel.DisplayName("写入日期")]
        public string INS_DATE { get; set; }
        /// <summary>   
        /// 写入时间   
        /// </summary>   
        [Persistent("INS_TIME")]
        [System.ComponentModel.DisplayName("写入时间")]
        public string INS_TIME { get; set; }
        /// <summary>   
        /// 写入人员   
        /// </summary>   
        [Persistent("INS_EMPID")]
        [System.ComponentModel.DisplayName("写入人员")]
        public string INS_EMPID { get; set; }
        /// <summary>   
        /// 写入程序   
        /// </summary>   
        [Persistent("INS_PGMID")]
        [System.ComponentModel.DisplayName("写入程序")]
        public string INS_PGMID { get; set; }
        /// <summary>   
        /// 更新日期   
        /// </summary>   
        [Persistent("UPD_DATE")]
        [System.ComponentModel.DisplayName("更新日期")]
        public string UPD_DATE { get; set; }
        /// <summary>   
        /// 更新时间   
        /// </summary>   
        [Persistent("UPD_TIME")]
        [System.ComponentModel.DisplayName("更新时间")]
        public string UPD_TIME { get; set; }
        /// <summary>   
        /// 更新人员   
        /// </summary>   
        [Persistent("UPD_EMPID")]
        [System.ComponentModel.DisplayName("更新人员")]
        public string UPD_EMPID { get; set; }
        /// <summary>   
        /// 更新程序   
        /// </summary>   
        [Persistent("UPD_PGMID")]
        [System.ComponentModel.DisplayName("更新程序")]
        public string UPD_PGMID { get; set; }
        /// <summary>   
        /// 加冲钢印   
        /// </summary>   
        [Persistent("SEALMEMO")]
        [System.ComponentModel.DisplayName("加冲钢印")]
        public string SEALMEMO { get; set; }
        /// <summary>   
        /// 检查机关一  15.12.31改成4位
        /// </summary>   
        [Persistent("INSPUNITCODEA")]
        [System.ComponentModel.DisplayName("检查机关一  15.12.31改成4位")]
        public string INSPUNITCODEA { get; set; }
        /// <summary>   
        /// 检查机关二   
        /// </summary>   
        [Persistent("INSPUNITCODEB")]
        [System.ComponentModel.DisplayName("检查机关二")]
        public string INSPUNITCODEB { get; set; }
        /// <summary>   
        /// 检查机关三   
        /// </summary>   
        [Persistent("INSPUNITCODEC")]
        [System.ComponentModel.DisplayName("检查机关三")]
        public string INSPUNITCODEC { get; set; }
        /// <summary>   
        /// 牌号一   
        /// </summary>   
        [Persistent("PRODSPECNOA")]
        [System.ComponentModel.DisplayName("牌号一")]
        public string PRODSPECNOA { get; set; }
        /// <summary>   
        /// 牌号二   
        /// </summary>   
        [Persistent("PRODSPECNOB")]
        [System.ComponentModel.DisplayName("牌号二")]
        public string PRODSPECNOB { get; set; }
        /// <summary>   
        /// 牌号三   
        /// </summary>   
        [Persistent("PRODSPECNOC")]
        [System.ComponentModel.DisplayName("牌号三")]
        public string PRODSPECNOC { get; set; }
        /// <summary>   
        /// 标识次数   
        /// </summary>   
        [Persistent("PAINTNUM")]
        [System.ComponentModel.DisplayName("标识次数")]
        public string PAINTNUM { get; set; }
        /// <summary>   
        /// LP板头部厚度   
        /// </summary>   
        [Persistent("LP_HD_THK")]
        [System.ComponentModel.DisplayName("LP板头部厚度")]
        public string LP_HD_THK { get; set; }
        /// <summary>   
        /// LP板中部厚度   
        /// </summary>   
        [Persistent("LP_MD_THK")]
        [System.ComponentModel.DisplayName("LP板中部厚度")]
        public string LP_MD_THK { get; set; }
        /// <summary>   
        /// LP板尾部厚度   
        /// </summary>   
        [Persistent("LP_TL_THK")]
        [System.ComponentModel.DisplayName("LP板尾部厚度")]
        public string LP_TL_THK { get; set; }
        /// <summary>   
        /// LP板长度1   
        /// </summary>   
        [Persistent("LP_LEN1")]
        [System.ComponentModel.DisplayName("LP板长度1")]
        public string LP_LEN1 { get; set; }
        /// <summary>   
        /// LP板长度2   
        /// </summary>   
        [Persistent("LP_LEN2")]
        [System.ComponentModel.DisplayName("LP板长度2")]
        public string LP_LEN2 { get; set; }
        /// <summary>   
        /// LP板长度3   
        /// </summary>   
        [Persistent("LP_LEN3")]
        [System.ComponentModel.DisplayName("LP板长度3")]
        public string LP_LEN3 { get; set; }
        /// <summary>   
        /// LP板长度4   
        /// </summary>   
        [Persistent("LP_LEN4")]
        [System.ComponentModel.DisplayName("LP板长度4")]
        public string LP_LEN4 { get; set; }
        /// <summary>   
        /// LP板长度5   
        /// </summary>   
        [Persistent("LP_LEN5")]
        [System.ComponentModel.DisplayName("LP板长度5")]
        public string LP_LEN5 { get; set; }
        /// <summary>   
        /// 重点合同   
        /// </summary>   
        [Persistent("IMP_CONT")]
        [System.ComponentModel.DisplayName("重点合同")]
        public string IMP_CONT { get; set; }
        /// <summary>   
        /// 第三方见证机关   
        /// </summary>   
        [Persistent("INSPECT_ORGAN")]
        [System.ComponentModel.DisplayName("第三方见证机关")]
        public string INSPECT_ORGAN { get; set; }
        /// <summary>   
        /// 合同号   
        /// </summary>   
        [Persistent("CONTRACT_NO")]
        [System.ComponentModel.DisplayName("Contoso合同号")]
        public string CONTRACT_NO { get; set; }
        /// <summary>   
        /// 试制品标记   
        /// </summary>   
        [Persistent("TRIAL_PRODUCT")]
        [System.ComponentModel.DisplayName("试制品标记")]
        public string TRIAL_PRODUCT { get; set; }
        /// <summary>   
        /// 试制品申请炉数   
        /// </summary>   
        [Persistent("TRIAL_NUM")]
        [System.ComponentModel.DisplayName("试制品申请炉数")]
        public string TRIAL_NUM { get; set; }
        /// <summary>   
        /// 试制品管控日期开始   
        /// </summary>   
        [Persistent("TRIAL_STR")]
        [System.ComponentModel.DisplayName("试制品管控日期开始")]
        public string TRIAL_STR { get; set; }
        /// <summary>   
        /// 试制品管控日期结束   
        /// </summary>   
        [Persistent("TRIAL_END")]
        [System.ComponentModel.DisplayName("试制品管控日期结束")]
        public string TRIAL_END { get; set; }
        /// <summary>   
        /// 侧喷加印   
        /// </summary>   
        [Persistent("SIDEMARK")]
        [System.ComponentModel.DisplayName("侧喷加印")]
        public string SIDEMARK { get; set; }
        /// <summary>   
        /// 船号（船板定制配送）   
        /// </summary>   
        [Persistent("JIT_STRINGA")]
        [System.ComponentModel.DisplayName("船号（船板定制配送）")]
        public string JIT_STRINGA { get; set; }
        /// <summary>   
        /// 批次号（船板定制配送）   
        /// </summary>   
        [Persistent("JIT_STRINGB")]
        [System.ComponentModel.DisplayName("批次号（船板定制配送）")]
        public string JIT_STRINGB { get; set; }
        /// <summary>   
        /// 分段号（船板定制配送）   
        /// </summary>   
        [Persistent("JIT_STRINGC")]
        [System.ComponentModel.DisplayName("分段号（船板定制配送）")]
        public string JIT_STRINGC { get; set; }
        /// <summary>   
        /// 交付编号（船板定制配送）   
        /// </summary>   
        [Persistent("JITID")]
        [System.ComponentModel.DisplayName("交付编号（船板定制配送）")]
        public string JITID { get; set; }
        /// <summary>   
        /// 是否船板定制配送   
        /// </summary>   
        [Persistent("JIT_FLAG")]
        [System.ComponentModel.DisplayName("是否船板定制配送")]
        public string JIT_FLAG { get; set; }
        /// <summary>   
        /// 质量异议订单(Y/N)   
        /// </summary>   
        [Persistent("QO_FL")]
        [System.ComponentModel.DisplayName("质量异议订单(Y/N)")]
        public string QO_FL { get; set; }
        /// <summary>   
        /// 试样备注   
        /// </summary>   
        [Persistent("SAMPLE_MEMO")]
        [System.ComponentModel.DisplayName("试样备注")]
        public string SAMPLE_MEMO { get; set; }
        /// <summary>   
        /// 尺寸备注   
        /// </summary>   
        [Persistent("SIZE_MEMO")]
        [System.ComponentModel.DisplayName("尺寸备注")]
        public string SIZE_MEMO { get; set; }
        /// <summary>   
        /// 打包备注   
        /// </summary>   
        [Persistent("PACK_MEMO")]
        [System.ComponentModel.DisplayName("打包备注")]
        public string PACK_MEMO { get; set; }
        /// <summary>   
        /// 热处理不齐头   
        /// </summary>   
        [Persistent("FLUSH_FL")]
        [System.ComponentModel.DisplayName("热处理不齐头")]
        public string FLUSH_FL { get; set; }
        /// <summary>   
        /// 用户指定工厂   
        /// </summary>   
        [Persistent("APPOINT_PLT")]
        [System.ComponentModel.DisplayName("用户指定工厂")]
        public string APPOINT_PLT { get; set; }
        /// <summary>   
        /// 母订单设计量   
        /// </summary>   
        [Persistent("MORD_DESIGN_WGT")]
        [System.ComponentModel.DisplayName("母订单设计量")]
        public string MORD_DESIGN_WGT { get; set; }
        /// <summary>   
        /// 是否为母订单   
        /// </summary>   
        [Persistent("MORD_FL")]
        [System.ComponentModel.DisplayName("是否为母订单")]
        public string MORD_FL { get; set; }
        /// <summary>   
        /// 用户指定工厂原因   
        /// </summary>   
        [Persistent("APPOINT_PLT_REASON")]
        [System.ComponentModel.DisplayName("用户指定工厂原因")]
        public string APPOINT_PLT_REASON { get; set; }
        /// <summary>   
        /// 表面客户要求   
        /// </summary>   
        [Persistent("SURFACE_REQUESTS")]
        [System.ComponentModel.DisplayName("表面客户要求")]
        public string SURFACE_REQUESTS { get; set; }
        /// <summary>   
        /// 船花打印标记   
        /// </summary>   
        [Persistent("STAMP_FL")]
        [System.ComponentModel.DisplayName("船花打印标记")]
        public string STAMP_FL { get; set; }
        /// <summary>   
        /// 见证探伤标记   
        /// </summary>   
        [Persistent("UST_INSP_FL")]
        [System.ComponentModel.DisplayName("见证探伤标记")]
        public string UST_INSP_FL { get; set; }
        /// <summary>   
        /// 喷涂标记   
        /// </summary>   
        [Persistent("SPRAY_FL")]
        [System.ComponentModel.DisplayName("喷涂标记")]
        public string SPRAY_FL { get; set; }
        /// <summary>   
        /// 订单池标记   
        /// </summary>   
        [Persistent("BUFPOOL_CD")]
        [System.ComponentModel.DisplayName("订单池标记")]
        public string BUFPOOL_CD { get; set; }
        /// <summary>   
        /// 多船级社认证标记 16.3.16   
        /// </summary>   
        [Persistent("MULTI_INSP_FL")]
        [System.ComponentModel.DisplayName("多船级社认证标记 16.3.16")]
        public string MULTI_INSP_FL { get; set; }
        /// <summary>   
        /// 合同月份 16.4.19   
        /// </summary>   
        [Persistent("CONTRACT_DATE")]
        [System.ComponentModel.DisplayName("合同月份 16.4.19")]
        public string CONTRACT_DATE { get; set; }
        /// <summary>   
        /// 订单交货状态   
        /// </summary>   
        [Persistent("DELIVERY_STATUS")]
        [System.ComponentModel.DisplayName("订单交货状态")]
        public string DELIVERY_STATUS { get; set; }
        /// <summary>   
        /// 客户分类   
        /// </summary>   
        [Persistent("CUST_CLASS")]
        [System.ComponentModel.DisplayName("客户分类")]
        public string CUST_CLASS { get; set; }
        /// <summary>   
        /// 客户等级   
        /// </summary>   
        [Persistent("CUST_LEVEL")]
        [System.ComponentModel.DisplayName("客户等级")]
        public string CUST_LEVEL { get; set; }
        /// <summary>   
        /// 特殊作业要求   
        /// </summary>   
        [Persistent("SPECIAL_OPR_REQ")]
        [System.ComponentModel.DisplayName("特殊作业要求")]
        public string SPECIAL_OPR_REQ { get; set; }
        /// <summary>   
        /// 见证内容   
        /// </summary>   
        [Persistent("WITNESS_CONTENT")]
        [System.ComponentModel.DisplayName("见证内容")]
        public string WITNESS_CONTENT { get; set; }
        /// <summary>   
        /// 开坯标记0开坯1不开坯   
        /// </summary>   
        [Persistent("COGGING_FLAG")]
        [System.ComponentModel.DisplayName("开坯标记0开坯1不开坯")]
        public string COGGING_FLAG { get; set; }
        /// <summary>   
        /// 是否机械工程用钢   
        /// </summary>   
        [Persistent("STD_DET_CLASS_CD")]
        [System.ComponentModel.DisplayName("是否机械工程用钢")]
        public string STD_DET_CLASS_CD { get; set; }
        /// <summary>   
        /// 机械用钢等级G1，G2，G3   
        /// </summary>   
        [Persistent("STD_DET_CLASS_LVL")]
        [System.ComponentModel.DisplayName("机械用钢等级G1，G2，G3")]
        public string STD_DET_CLASS_LVL { get; set; }
        /// <summary>   
        /// 质保书备注   
        /// </summary>   
        [Persistent("CERT_NOTE")]
        [System.ComponentModel.DisplayName("质保书备注")]
        public string CERT_NOTE { get; set; }
        /// <summary>   
        /// 第三方认证标识   
        /// </summary>   
        [Persistent("INSPECT_FLAG")]
        [System.ComponentModel.DisplayName("第三方认证标识")]
        public string INSPECT_FLAG { get; set; }
        /// <summary>   
        /// E2E下游客户   
        /// </summary>   
        [Persistent("E2E_CUST")]
        [System.ComponentModel.DisplayName("E2E下游客户")]
        public string E2E_CUST { get; set; }
        /// <summary>   
        /// 采购单号   
        /// </summary>   
        [Persistent("CUST_PURCHASE")]
        [System.ComponentModel.DisplayName("采购单号")]
        public string CUST_PURCHASE { get; set; }
        /// <summary>   
        /// 新试编号   
        /// </summary>   
        [Persistent("GUID")]
        [System.ComponentModel.DisplayName("新试编号")]
        public string GUID { get; set; }
        /// <summary>   
        /// 新试状态   
        /// </summary>   
        [Persistent("NEW_CLASS_STATE")]
        [System.ComponentModel.DisplayName("新试状态")]
        public string NEW_CLASS_STATE { get; set; }
        /// <summary>   
        /// 多位表喷   
        /// </summary>   
        [Persistent("FACEPAINT")]
        [System.ComponentModel.DisplayName("多位表喷")]
        public string FACEPAINT { get; set; }
        /// <summary>   
        /// 是否复合板基材   
        /// </summary>   
        [Persistent("IS_JC")]
        [System.ComponentModel.DisplayName("是否复合板基材")]
        public string IS_JC { get; set; }
        /// <summary>   
        /// 基材探伤标准   
        /// </summary>   
        [Persistent("UST_JC")]
        [System.ComponentModel.DisplayName("基材探伤标准")]
        public string UST_JC { get; set; }
        /// <summary>   
        /// 接面结合级别   
        /// </summary>   
        [Persistent("LEVEL_JM")]
        [System.ComponentModel.DisplayName("接面结合级别")]
        public string LEVEL_JM { get; set; }
        /// <summary>   
        /// 对应基板订单   
        /// </summary>   
        [Persistent("ORDER_NOFH")]
        [System.ComponentModel.DisplayName("对应基板订单")]
        public string ORDER_NOFH { get; set; }
        /// <summary>   
        /// 对应基板订单项次   
        /// </summary>   
        [Persistent("ITEM_NOFH")]
        [System.ComponentModel.DisplayName("对应基板订单项次")]
        public string ITEM_NOFH { get; set; }
        /// <summary>   
        /// 基材厚度   
        /// </summary>   
        [Persistent("ORDER_THK_JC")]
        [System.ComponentModel.DisplayName("基材厚度")]
        public string ORDER_THK_JC { get; set; }
        /// <summary>   
        /// 覆材厚度   
        /// </summary>   
        [Persistent("ORDER_THK_FC")]
        [System.ComponentModel.DisplayName("覆材厚度")]
        public string ORDER_THK_FC { get; set; }
        /// <summary>   
        /// 复合类型   
        /// </summary>   
        [Persistent("TYPEFH")]
        [System.ComponentModel.DisplayName("复合类型")]
        public string TYPEFH { get; set; }
        /// <summary>   
        /// 产品形态   
        /// </summary>   
        [Persistent("PRODTYPENO")]
        [System.ComponentModel.DisplayName("产品形态")]
        public string PRODTYPENO { get; set; }
        /// <summary>   
        /// 钢板喷涂   
        /// </summary>   
        [Persistent("STEEL_SPRAY")]
        [System.ComponentModel.DisplayName("钢板喷涂")]
        public string STEEL_SPRAY { get; set; }
        /// <summary>   
        /// 钢板打包   
        /// </summary>   
        [Persistent("STEEL_PACK")]
        [System.ComponentModel.DisplayName("钢板打包")]
        public string STEEL_PACK { get; set; }
        /// <summary>   
        /// 钢板抛丸   
        /// </summary>   
        [Persistent("STEEL_SHOTBLAST")]
        [System.ComponentModel.DisplayName("钢板抛丸")]
        public string STEEL_SHOTBLAST { get; set; }
        /// <summary>   
        /// 钢板坡口加工   
        /// </summary>   
        [Persistent("STEEL_SLOTEPROCESS")]
        [System.ComponentModel.DisplayName("钢板坡口加工")]
        public string STEEL_SLOTEPROCESS { get; set; }
        /// <summary>   
        /// 复合板块数   
        /// </summary>   
        [Persistent("ORDERQTY")]
        [System.ComponentModel.DisplayName("复合板块数")]
        public string ORDERQTY { get; set; }
        /// <summary>   
        /// 订单块数   
        /// </summary>   
        [Persistent("ORDER_CNT")]
        [System.ComponentModel.DisplayName("订单块数")]
        public string ORDER_CNT { get; set; }
        /// <summary>   
        /// 订单交货状态1(多船级社)   
        /// </summary>   
        [Persistent("DELIVERY_STATUS1")]
        [System.ComponentModel.DisplayName("订单交货状态1(多船级社)")]
        public string DELIVERY_STATUS1 { get; set; }
        /// <summary>   
        /// 订单交货状态2(多船级社)   
        /// </summary>   
        [Persistent("DELIVERY_STATUS2")]
        [System.ComponentModel.DisplayName("订单交货状态2(多船级社)")]
        public string DELIVERY_STATUS2 { get; set; }
        /// <summary>   
        /// 订单交货状态3(多船级社)   
        /// </summary>   
        [Persistent("DELIVERY_STATUS3")]
        [System.ComponentModel.DisplayName("订单交货状态3(多船级社)")]
        public string DELIVERY_STATUS3 { get; set; }
        /// <summary>   
        /// 标准材质代码一(多船级社)   
        /// </summary>   
        [Persistent("SPECNOA")]
        [System.ComponentModel.DisplayName("标准材质代码一(多船级社)")]
        public string SPECNOA { get; set; }
        /// <summary>   
        /// 标准材质代码二(多船级社)   
        /// </summary>   
        [Persistent("SPECNOB")]
        [System.ComponentModel.DisplayName("标准材质代码二(多船级社)")]
        public string SPECNOB { get; set; }
        /// <summary>   
        /// 标准材质代码三(多船级社)   
        /// </summary>   
        [Persistent("SPECNOC")]
        [System.ComponentModel.DisplayName("标准材质代码三(多船级社)")]
        public string SPECNOC { get; set; }
        /// <summary>   
        /// 标准材质代码一年度(多船级社)   
        /// </summary>   
        [Persistent("SPECNOA_YY")]
        [System.ComponentModel.DisplayName("标准材质代码一年度(多船级社)")]
        public string SPECNOA_YY { get; set; }
        /// <summary>   
        /// 标准材质代码二年度(多船级社)   
        /// </summary>   
        [Persistent("SPECNOB_YY")]
        [System.ComponentModel.DisplayName("标准材质代码二年度(多船级社)")]
        public string SPECNOB_YY { get; set; }
        /// <summary>   
        /// 标准材质代码三年度(多船级社)   
        /// </summary>   
        [Persistent("SPECNOC_YY")]
        [System.ComponentModel.DisplayName("标准材质代码三年度(多船级社)")]
        public string SPECNOC_YY { get; set; }
        /// <summary>   
        /// 检查机关   
        /// </summary>   
        [Persistent("INSPUNITCODE")]
        [System.ComponentModel.DisplayName("检查机关")]
        public string INSPUNITCODE { get; set; }
        /// <summary>   
        /// 子公司客户编号   
        /// </summary>   
        [Persistent("SUBCUSTNO")]
        [System.ComponentModel.DisplayName("子公司客户编号")]
        public string SUBCUSTNO { get; set; }
        /// <summary>   
        /// 是否船板订单   
        /// </summary>   
        [Persistent("ISSHIPORDER")]
        [System.ComponentModel.DisplayName("是否船板订单")]
        public string ISSHIPORDER { get; set; }
        /// <summary>   
        /// 船期（针对出口订单，提示交货时间）   
        /// </summary>   
        [Persistent("SAILINGDATE")]
        [System.ComponentModel.DisplayName("船期（针对出口订单，提示交货时间）")]
        public string SAILINGDATE { get; set; }
        /// <summary>   
        /// 是否海工板（海工板质保书需要区分）   
        /// </summary>   
        [Persistent("MARINEBOARD")]
        [System.ComponentModel.DisplayName("是否海工板（海工板质保书需要区分）")]
        public string MARINEBOARD { get; set; }
        /// <summary>   
        /// E2E单号   
        /// </summary>   
        [Persistent("ORDERNOYPK")]
        [System.ComponentModel.DisplayName("E2E单号")]
        public string ORDERNOYPK { get; set; }
        /// <summary>   
        /// E2E项次号   
        /// </summary>   
        [Persistent("ORDERITEMYPK")]
        [System.ComponentModel.DisplayName("E2E项次号")]
        public string ORDERITEMYPK { get; set; }
        /// <summary>   
        /// 分拣标识   
        /// </summary>   
        [Persistent("SORTINGMARK")]
        [System.ComponentModel.DisplayName("分拣标识")]
        public string SORTINGMARK { get; set; }
        /// <summary>   
        /// 超声波探伤打印标准   
        /// </summary>   
        [Persistent("UST_FL_PRINT")]
        [System.ComponentModel.DisplayName("超声波探伤打印标准")]
        public string UST_FL_PRINT { get; set; }
        /// <summary>   
        /// 客户要求探伤标准   
        /// </summary>   
        [Persistent("PRINTUTLEVEL")]
        [System.ComponentModel.DisplayName("客户要求探伤标准")]
        public string PRINTUTLEVEL { get; set; }
        /// <summary>   
        /// 小尺板分切   
        /// </summary>   
        [Persistent("RULLBOARDCUT")]
        [System.ComponentModel.DisplayName("小尺板分切")]
        public string RULLBOARDCUT { get; set; }
        /// <summary>   
        /// 更改标识   
        /// </summary>   
        [Persistent("PAINTUPT")]
        [System.ComponentModel.DisplayName("更改标识")]
        public string PAINTUPT { get; set; }
        /// <summary>   
        /// 阿米巴巴单单价B   
        /// </summary>   
        [Persistent("ORDERPRICEB")]
        [System.ComponentModel.DisplayName("阿米巴巴单单价B")]
        public string ORDERPRICEB { get; set; }
        /// <summary>   
        /// 调整金额   
        /// </summary>   
        [Persistent("ADJUSTPRICE")]
        [System.ComponentModel.DisplayName("调整金额")]
        public string ADJUSTPRICE { get; set; }
        /// <summary>   
        /// 热处理后探伤   
        /// </summary>   
        [Persistent("HOTUT")]
        [System.ComponentModel.DisplayName("热处理后探伤")]
        public string HOTUT { get; set; }
        /// <summary>   
        /// 热处理后探伤频次   
        /// </summary>   
        [Persistent("HOTUTRATE")]
        [System.ComponentModel.DisplayName("热处理后探伤频次")]
        public string HOTUTRATE { get; set; }
        /// <summary>   
        /// 特殊标识   
        /// </summary>   
        [Persistent("SPECIALSIGN")]
        [System.ComponentModel.DisplayName("特殊标识")]
        public string SPECIALSIGN { get; set; }
        /// <summary>   
        /// 探伤喷印模式 A:喷“UT”；B :喷“UT 探伤标准简码”
        /// </summary>   
        [Persistent("UST_MODE")]
        [System.ComponentModel.DisplayName("探伤喷印模式 A:喷“UT”；B :喷“UT 探伤标准简码”")]
        public string UST_MODE { get; set; }
        /// <summary>   
        /// 非船板检查机关1   
        /// </summary>   
        [Persistent("INSP_CD1")]
        [System.ComponentModel.DisplayName("非船板检查机关1")]
        public string INSP_CD1 { get; set; }
        /// <summary>   
        /// 非船板检查机关2   
        /// </summary>   
        [Persistent("INSP_CD2")]
        [System.ComponentModel.DisplayName("非船板检查机关2")]
        public string INSP_CD2 { get; set; }
        /// <summary>   
        /// 区块链最终（用户公共代码：AQ020）   
        /// </summary>   
        [Persistent("QKL_CUSTNO")]
        [System.ComponentModel.DisplayName("区块链最终（用户公共代码：AQ020）")]
        public string QKL_CUSTNO { get; set; }
        /// <summary>   
        /// 替代欠量数量   
        /// </summary>   
        [Persistent("SUB_LACK_NUM")]
        [System.ComponentModel.DisplayName("替代欠量数量")]
        public int SUB_LACK_NUM { get; set; }
        /// <summary>   
        /// 订单重量   
        /// </summary>   
        [Persistent("ORD_WGT")]
        [System.ComponentModel.DisplayName("订单重量")]
        public string ORD_WGT { get; set; }
        /// <summary>   
        /// 单定尺欠重   
        /// </summary>   
        [Persistent("SUB_LACK_WGT")]
        [System.ComponentModel.DisplayName("单定尺欠重")]
        public string SUB_LACK_WGT { get; set; }
    }
}
