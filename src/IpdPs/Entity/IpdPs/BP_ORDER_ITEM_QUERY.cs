/*
 * Carries one order item's data as a flat set of public auto-properties, with no constructor,
 * methods or validation, so whatever fills an instance decides every value. Each property has a
 * Persistent attribute naming a column and a Chinese DisplayName caption. The class-level Table
 * attribute names BP_ORDER_ITEM, and Serializable plus JsonObject let the same object move through
 * .NET runtime serialization and Newtonsoft.Json. Every property is a string except SUB_LACK_NUM,
 * which is an int, so prices, weights, counts, flags, dates and times all arrive as text and
 * readers must parse them. Properties can be set in any order and share no state.
 */
using Newtonsoft.Json;
using System;
using SOA.Persistent;

namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// Runtime serialization of an auto-property stores its compiler-generated backing field, whose
    /// name comes from the property name. Renaming a property therefore stops older serialized data
    /// from filling it.
    /// </summary>
    [Serializable]
    [Table("BP_ORDER_ITEM")]
    [JsonObject]
    public class BP_ORDER_ITEM_QUERY
    {
        /// <summary>
        /// ORD_NO and ORD_ITEM together name one order line by their captions (order number and
        /// order sequence number). Nothing here stops either from being null or empty.
        /// </summary>
        [Persistent("ORD_NO")]
        [System.ComponentModel.DisplayName("订单号")]
        public string ORD_NO { get; set; }

        /// <summary>
        /// The sequence number is text, so ordering by it is lexicographic. For example, "10" sorts
        /// before "9" because '1' &lt; '9'. Parse to a number first when order matters.
        /// </summary>
        [Persistent("ORD_ITEM")]
        [System.ComponentModel.DisplayName("订单序列号")]
        public string ORD_ITEM { get; set; }

        /// <summary>
        /// THK_TOL_MIN and THK_TOL_MAX hold the thickness tolerance bounds as text. decimal.Parse
        /// uses the current culture, so under a culture whose decimal separator is a comma, "1.5"
        /// reads as 15. Pass CultureInfo.InvariantCulture when parsing.
        /// </summary>
        [Persistent("THK_TOL_MIN")]
        [System.ComponentModel.DisplayName("厚度公差最小值")]
        public string THK_TOL_MIN { get; set; }

        [Persistent("THK_TOL_MAX")]
        [System.ComponentModel.DisplayName("厚度公差最大值")]
        public string THK_TOL_MAX { get; set; }

        /// <summary>
        /// REC_STS is captioned only as a status and ORD_STS as the order status. They are separate
        /// columns, and the class ties neither value to the other.
        /// </summary>
        [Persistent("REC_STS")]
        [System.ComponentModel.DisplayName("状态")]
        public string REC_STS { get; set; }

        /// <summary>
        /// PLN_ORD and PLN_ORD_ITEM form a planned-order number and sequence pair in the same shape
        /// as ORD_NO and ORD_ITEM.
        /// </summary>
        [Persistent("PLN_ORD")]
        [System.ComponentModel.DisplayName("计划订单号")]
        public string PLN_ORD { get; set; }

        [Persistent("PLN_ORD_ITEM")]
        [System.ComponentModel.DisplayName("计划订单序列号")]
        public string PLN_ORD_ITEM { get; set; }

        [Persistent("ORD_STS")]
        [System.ComponentModel.DisplayName("订单状态")]
        public string ORD_STS { get; set; }

        /// <summary>
        /// The hold group is HOLD_FL with HOLD_DATE, HOLD_TIME and HOLD_EMP_ID. The class does not
        /// set the date, time or employee when the flag changes, so code must keep them in step.
        /// </summary>
        [Persistent("HOLD_FL")]
        [System.ComponentModel.DisplayName("保留与否")]
        public string HOLD_FL { get; set; }

        /// <summary>
        /// Date and time are stored as separate strings here and in the other _DATE/_TIME pairs.
        /// The class fixes no format, so building a single timestamp means parsing both parts under
        /// an agreed format.
        /// </summary>
        [Persistent("HOLD_DATE")]
        [System.ComponentModel.DisplayName("保留日期")]
        public string HOLD_DATE { get; set; }

        [Persistent("HOLD_TIME")]
        [System.ComponentModel.DisplayName("保留时间")]
        public string HOLD_TIME { get; set; }

        [Persistent("HOLD_EMP_ID")]
        [System.ComponentModel.DisplayName("保留人员")]
        public string HOLD_EMP_ID { get; set; }

        /// <summary>
        /// CURRENCY is captioned as the currency kind. The amount properties such as DISCON_PRC,
        /// TOT_PRC, TRANS_PRC and PROD_PRC carry no unit of their own.
        /// </summary>
        [Persistent("CURRENCY")]
        [System.ComponentModel.DisplayName("货币种类")]
        public string CURRENCY { get; set; }

        [Persistent("EXTRA_FL")]
        [System.ComponentModel.DisplayName("基价/浮动价分类（20110701改为流向）")]
        public string EXTRA_FL { get; set; }

        /// <summary>
        /// Amounts are strings, so the + operator concatenates instead of adding. For example,
        /// "100" + "20" gives "10020". Parse each amount to decimal before doing arithmetic.
        /// </summary>
        [Persistent("DISCON_PRC")]
        [System.ComponentModel.DisplayName("折扣金额")]
        public string DISCON_PRC { get; set; }

        [Persistent("TOT_PRC")]
        [System.ComponentModel.DisplayName("订单总金额")]
        public string TOT_PRC { get; set; }

        [Persistent("TRANS_PRC")]
        [System.ComponentModel.DisplayName("运费")]
        public string TRANS_PRC { get; set; }

        [Persistent("EMP_ID")]
        [System.ComponentModel.DisplayName("编制人")]
        public string EMP_ID { get; set; }

        /// <summary>
        /// PROD_PRC is captioned as the product unit price. TOT_PRC is captioned as the order
        /// total, and the class does not derive one from the other.
        /// </summary>
        [Persistent("PROD_PRC")]
        [System.ComponentModel.DisplayName("产品单价")]
        public string PROD_PRC { get; set; }

        [Persistent("REG_DATE")]
        [System.ComponentModel.DisplayName("编制日期")]
        public string REG_DATE { get; set; }

        [Persistent("REG_TIME")]
        [System.ComponentModel.DisplayName("编制时间")]
        public string REG_TIME { get; set; }

        [Persistent("CONF_DATE")]
        [System.ComponentModel.DisplayName("确认日期")]
        public string CONF_DATE { get; set; }

        [Persistent("CONF_TIME")]
        [System.ComponentModel.DisplayName("确认时间")]
        public string CONF_TIME { get; set; }

        [Persistent("CONF_EMP_ID")]
        [System.ComponentModel.DisplayName("确认人员")]
        public string CONF_EMP_ID { get; set; }

        /// <summary>
        /// CUST_CD, ORD_CUST_CD and END_CUST_CD are captioned as the customer, the ordering
        /// customer and the end user. They are independent columns and can differ on the same line.
        /// </summary>
        [Persistent("CUST_CD")]
        [System.ComponentModel.DisplayName("客户代码")]
        public string CUST_CD { get; set; }

        [Persistent("ORD_CUST_CD")]
        [System.ComponentModel.DisplayName("订单客户代码")]
        public string ORD_CUST_CD { get; set; }

        [Persistent("PROD_DGR")]
        [System.ComponentModel.DisplayName("产品等级")]
        public string PROD_DGR { get; set; }

        [Persistent("SALE_WAY")]
        [System.ComponentModel.DisplayName("销售方式")]
        public string SALE_WAY { get; set; }

        [Persistent("DEPT_CD")]
        [System.ComponentModel.DisplayName("部门代码")]
        public string DEPT_CD { get; set; }

        [Persistent("DEST_CD")]
        [System.ComponentModel.DisplayName("目的地代码")]
        public string DEST_CD { get; set; }

        [Persistent("DEST_DETAIL")]
        [System.ComponentModel.DisplayName("详细目的地")]
        public string DEST_DETAIL { get; set; }

        [Persistent("ENDUSE_CD")]
        [System.ComponentModel.DisplayName("订单用途")]
        public string ENDUSE_CD { get; set; }

        /// <summary>
        /// STLGRD is captioned as the steel grade code. STDSPEC_STLGRD near the end is a separate
        /// property captioned as the grade designation.
        /// </summary>
        [Persistent("STLGRD")]
        [System.ComponentModel.DisplayName("钢种代码")]
        public string STLGRD { get; set; }

        [Persistent("PAYMENT_COND")]
        [System.ComponentModel.DisplayName("结算条件 2011.4.6改为抛目的库")]
        public string PAYMENT_COND { get; set; }

        [Persistent("DEL_COND")]
        [System.ComponentModel.DisplayName("交货条件")]
        public string DEL_COND { get; set; }

        /// <summary>
        /// DEL_TOL_UNIT gives the unit for DEL_TOL_MAX and DEL_TOL_MIN. Here the upper bound is
        /// declared before the lower bound, the reverse of the thickness tolerance pair.
        /// </summary>
        [Persistent("DEL_TOL_UNIT")]
        [System.ComponentModel.DisplayName("交付公差单位")]
        public string DEL_TOL_UNIT { get; set; }

        [Persistent("DEL_TOL_MAX")]
        [System.ComponentModel.DisplayName("交付公差上限")]
        public string DEL_TOL_MAX { get; set; }

        [Persistent("DEL_TOL_MIN")]
        [System.ComponentModel.DisplayName("交付公差下限")]
        public string DEL_TOL_MIN { get; set; }

        /// <summary>
        /// WGT_UNIT is captioned as the weight unit. Nothing in the class converts or checks the
        /// weight properties against it.
        /// </summary>
        [Persistent("WGT_UNIT")]
        [System.ComponentModel.DisplayName("重量单位")]
        public string WGT_UNIT { get; set; }

        [Persistent("WGT_GRP")]
        [System.ComponentModel.DisplayName("交货重量")]
        public string WGT_GRP { get; set; }

        /// <summary>
        /// PROD_WGT sits between PROD_WGT_MIN and PROD_WGT_MAX by caption (unit weight and its
        /// bounds). All three are text, and no check keeps min ≤ value ≤ max.
        /// </summary>
        [Persistent("PROD_WGT")]
        [System.ComponentModel.DisplayName("产品单重")]
        public string PROD_WGT { get; set; }

        [Persistent("PROD_WGT_MIN")]
        [System.ComponentModel.DisplayName("产品单重下限")]
        public string PROD_WGT_MIN { get; set; }

        [Persistent("PROD_WGT_MAX")]
        [System.ComponentModel.DisplayName("产品单重上限")]
        public string PROD_WGT_MAX { get; set; }

        /// <summary>
        /// TOT_WGT is captioned as the product weight of this order sequence. ORD_WGT further down
        /// is a separate column captioned as the order weight.
        /// </summary>
        [Persistent("TOT_WGT")]
        [System.ComponentModel.DisplayName("订单序列产品重量")]
        public string TOT_WGT { get; set; }

        /// <summary>
        /// STDSPEC names a standard and STDSPEC_YY its year of publication. Both are needed to tell
        /// apart editions of the same standard code.
        /// </summary>
        [Persistent("STDSPEC")]
        [System.ComponentModel.DisplayName("标准代码")]
        public string STDSPEC { get; set; }

        [Persistent("STDSPEC_YY")]
        [System.ComponentModel.DisplayName("标准发布年度")]
        public string STDSPEC_YY { get; set; }

        /// <summary>
        /// ORD_SIZE holds the size as one value, while ORD_WID, ORD_LEN and ORD_THK hold the
        /// separate dimensions. The class keeps no link between the combined value and the parts.
        /// </summary>
        [Persistent("ORD_SIZE")]
        [System.ComponentModel.DisplayName("订单尺寸")]
        public string ORD_SIZE { get; set; }

        [Persistent("ORD_WID")]
        [System.ComponentModel.DisplayName("订单宽度")]
        public string ORD_WID { get; set; }

        [Persistent("ORD_LEN")]
        [System.ComponentModel.DisplayName("订单长度")]
        public string ORD_LEN { get; set; }

        [Persistent("ORD_THK")]
        [System.ComponentModel.DisplayName("订单厚度")]
        public string ORD_THK { get; set; }

        /// <summary>
        /// INDIA and OUTDIA are captioned as the order's inner and outer diameter.
        /// </summary>
        [Persistent("INDIA")]
        [System.ComponentModel.DisplayName("订单内径")]
        public string INDIA { get; set; }

        [Persistent("OUTDIA")]
        [System.ComponentModel.DisplayName("订单外径")]
        public string OUTDIA { get; set; }

        /// <summary>
        /// The cancel group is CAN_FL with CAN_DATE, CAN_TIME and CAN_EMP_ID. Like the other flag
        /// groups, its fields are set independently.
        /// </summary>
        [Persistent("CAN_FL")]
        [System.ComponentModel.DisplayName("取消代码")]
        public string CAN_FL { get; set; }

        [Persistent("CAN_DATE")]
        [System.ComponentModel.DisplayName("取消日期")]
        public string CAN_DATE { get; set; }

        [Persistent("CAN_TIME")]
        [System.ComponentModel.DisplayName("取消时间")]
        public string CAN_TIME { get; set; }

        [Persistent("CAN_EMP_ID")]
        [System.ComponentModel.DisplayName("取消人员")]
        public string CAN_EMP_ID { get; set; }

        [Persistent("MOD_FL")]
        [System.ComponentModel.DisplayName("修改代码")]
        public string MOD_FL { get; set; }

        [Persistent("MOD_DATE")]
        [System.ComponentModel.DisplayName("修改日期")]
        public string MOD_DATE { get; set; }

        [Persistent("MOD_TIME")]
        [System.ComponentModel.DisplayName("修改时间")]
        public string MOD_TIME { get; set; }

        /// <summary>
        /// DEL_FR_DATE and DEL_TO_DATE bound the delivery period. CUST_DEL_FR_DATE and
        /// CUST_DEL_TO_DATE hold the customer's own period, and either range may be missing on its
        /// own.
        /// </summary>
        [Persistent("DEL_FR_DATE")]
        [System.ComponentModel.DisplayName("交货期开始")]
        public string DEL_FR_DATE { get; set; }

        [Persistent("DEL_TO_DATE")]
        [System.ComponentModel.DisplayName("交货期结束")]
        public string DEL_TO_DATE { get; set; }

        [Persistent("CUST_DEL_FR_DATE")]
        [System.ComponentModel.DisplayName("客户交货期开始")]
        public string CUST_DEL_FR_DATE { get; set; }

        [Persistent("CUST_DEL_TO_DATE")]
        [System.ComponentModel.DisplayName("客户交货期结束")]
        public string CUST_DEL_TO_DATE { get; set; }

        /// <summary>
        /// Production end, shipment end and order acceptance each have a date/time pair. Only the
        /// captions distinguish them.
        /// </summary>
        [Persistent("ORD_PROD_END_DATE")]
        [System.ComponentModel.DisplayName("生产结束日期")]
        public string ORD_PROD_END_DATE { get; set; }

        [Persistent("ORD_PROD_END_TIME")]
        [System.ComponentModel.DisplayName("生产结束时间")]
        public string ORD_PROD_END_TIME { get; set; }

        [Persistent("ORD_SHIP_END_DATE")]
        [System.ComponentModel.DisplayName("发货完毕日期")]
        public string ORD_SHIP_END_DATE { get; set; }

        [Persistent("ORD_SHIP_END_TIME")]
        [System.ComponentModel.DisplayName("发货完毕时间")]
        public string ORD_SHIP_END_TIME { get; set; }

        [Persistent("ORD_ACCP_DATE")]
        [System.ComponentModel.DisplayName("订单接受日期")]
        public string ORD_ACCP_DATE { get; set; }

        [Persistent("ORD_ACCP_TIME")]
        [System.ComponentModel.DisplayName("订单接受时间")]
        public string ORD_ACCP_TIME { get; set; }

        /// <summary>
        /// CUST_REQ_PLANT and TENT_REQ_PLANT carry the same caption. A screen that shows only
        /// captions gives no way to tell the two columns apart.
        /// </summary>
        [Persistent("CUST_REQ_PLANT")]
        [System.ComponentModel.DisplayName("客户指定工厂")]
        public string CUST_REQ_PLANT { get; set; }

        [Persistent("TENT_REQ_PLANT")]
        [System.ComponentModel.DisplayName("客户指定工厂")]
        public string TENT_REQ_PLANT { get; set; }

        /// <summary>
        /// Plant data appears in several places: CONF_PLANT, the planned and confirmed steelmaking
        /// and rolling plants, APPOINT_PLT, and PLT at the end. Each is a separate column.
        /// </summary>
        [Persistent("CONF_PLANT")]
        [System.ComponentModel.DisplayName("确认工厂")]
        public string CONF_PLANT { get; set; }

        [Persistent("CUST_SPEC_NO")]
        [System.ComponentModel.DisplayName("客户要求特殊编号")]
        public string CUST_SPEC_NO { get; set; }

        [Persistent("MARKING_WAY")]
        [System.ComponentModel.DisplayName("标识方式")]
        public string MARKING_WAY { get; set; }

        [Persistent("STAMP")]
        [System.ComponentModel.DisplayName("是否标识")]
        public string STAMP { get; set; }

        [Persistent("TRANSP_WAY")]
        [System.ComponentModel.DisplayName("运输方式")]
        public string TRANSP_WAY { get; set; }

        [Persistent("ORD_KND")]
        [System.ComponentModel.DisplayName("订单种类")]
        public string ORD_KND { get; set; }

        /// <summary>
        /// TRIM_FL, URGNT_FL and UST_FL are text flags. The class defines no allowed values, so
        /// compare against whatever codes the data actually uses.
        /// </summary>
        [Persistent("TRIM_FL")]
        [System.ComponentModel.DisplayName("切边代码")]
        public string TRIM_FL { get; set; }

        [Persistent("URGNT_FL")]
        [System.ComponentModel.DisplayName("是否紧急订单")]
        public string URGNT_FL { get; set; }

        [Persistent("UST_FL")]
        [System.ComponentModel.DisplayName("是否超声波探伤")]
        public string UST_FL { get; set; }

        /// <summary>
        /// The payment group is PAYMENT_FL plus date, time and employee. The PAYMENT_COND column
        /// further up has a different caption and is not part of this group.
        /// </summary>
        [Persistent("PAYMENT_FL")]
        [System.ComponentModel.DisplayName("资金入账与否")]
        public string PAYMENT_FL { get; set; }

        [Persistent("PAYMENT_DATE")]
        [System.ComponentModel.DisplayName("资金入账日期")]
        public string PAYMENT_DATE { get; set; }

        [Persistent("PAYMENT_TIME")]
        [System.ComponentModel.DisplayName("资金入账时间")]
        public string PAYMENT_TIME { get; set; }

        [Persistent("PAYMENT_EMP_ID")]
        [System.ComponentModel.DisplayName("资金入账人员")]
        public string PAYMENT_EMP_ID { get; set; }

        [Persistent("PACK_WAY")]
        [System.ComponentModel.DisplayName("包装方法")]
        public string PACK_WAY { get; set; }

        /// <summary>
        /// PACK_WGT_MAX and PACK_WGT_MIN give the package weight bounds, again declared upper bound
        /// first.
        /// </summary>
        [Persistent("PACK_WGT_MAX")]
        [System.ComponentModel.DisplayName("包装重量上限")]
        public string PACK_WGT_MAX { get; set; }

        [Persistent("PACK_WGT_MIN")]
        [System.ComponentModel.DisplayName("包装重量下限")]
        public string PACK_WGT_MIN { get; set; }

        /// <summary>
        /// NUM_PROD is captioned as the product quantity. ORDER_CNT (order piece count) and
        /// ORDERQTY (composite plate count) are separate text counts.
        /// </summary>
        [Persistent("NUM_PROD")]
        [System.ComponentModel.DisplayName("产品数量")]
        public string NUM_PROD { get; set; }

        [Persistent("SALE_EMP_ID")]
        [System.ComponentModel.DisplayName("销售负责人")]
        public string SALE_EMP_ID { get; set; }

        [Persistent("END_CUST_CD")]
        [System.ComponentModel.DisplayName("最终用户代码")]
        public string END_CUST_CD { get; set; }

        [Persistent("INSP_CD")]
        [System.ComponentModel.DisplayName("检查机关")]
        public string INSP_CD { get; set; }

        [Persistent("DOME_FL")]
        [System.ComponentModel.DisplayName("订单分类")]
        public string DOME_FL { get; set; }

        [Persistent("PROD_CD")]
        [System.ComponentModel.DisplayName("产品代码")]
        public string PROD_CD { get; set; }

        /// <summary>
        /// PROD_THK_TGT is the target thickness. THK_MIN and THK_MAX near the end hold thickness
        /// limits under their own captions.
        /// </summary>
        [Persistent("PROD_THK_TGT")]
        [System.ComponentModel.DisplayName("产品目标厚度")]
        public string PROD_THK_TGT { get; set; }

        [Persistent("SIZE_KND")]
        [System.ComponentModel.DisplayName("定尺")]
        public string SIZE_KND { get; set; }

        /// <summary>
        /// ORD_LEN_MIN and ORD_LEN_MAX bound the length, alongside the single ORD_LEN value.
        /// SIZE_KND is captioned as the fixed-size kind.
        /// </summary>
        [Persistent("ORD_LEN_MIN")]
        [System.ComponentModel.DisplayName("订单最小长度")]
        public string ORD_LEN_MIN { get; set; }

        [Persistent("ORD_LEN_MAX")]
        [System.ComponentModel.DisplayName("订单最大长度")]
        public string ORD_LEN_MAX { get; set; }

        [Persistent("MATR_FL")]
        [System.ComponentModel.DisplayName("标示代码")]
        public string MATR_FL { get; set; }

        /// <summary>
        /// The contract-end group is CONT_END_DATE, CONT_END_TIME and CONT_END_EMP_ID.
        /// </summary>
        [Persistent("CONT_END_DATE")]
        [System.ComponentModel.DisplayName("结束日期")]
        public string CONT_END_DATE { get; set; }

        [Persistent("CONT_END_TIME")]
        [System.ComponentModel.DisplayName("结束时间")]
        public string CONT_END_TIME { get; set; }

        [Persistent("CONT_END_EMP_ID")]
        [System.ComponentModel.DisplayName("结束人")]
        public string CONT_END_EMP_ID { get; set; }

        /// <summary>
        /// Its caption describes added spray marking, not a vessel.
        /// </summary>
        [Persistent("VESSEL_NO")]
        [System.ComponentModel.DisplayName("加喷")]
        public string VESSEL_NO { get; set; }

        [Persistent("CUST_REQ_NO")]
        [System.ComponentModel.DisplayName("客户要求号")]
        public string CUST_REQ_NO { get; set; }

        [Persistent("COLOR_STROKE")]
        [System.ComponentModel.DisplayName("色标及备注")]
        public string COLOR_STROKE { get; set; }

        [Persistent("RELEASE_DATE")]
        [System.ComponentModel.DisplayName("")]
        public string RELEASE_DATE { get; set; }

        [Persistent("RELEASE_TIME")]
        [System.ComponentModel.DisplayName("")]
        public string RELEASE_TIME { get; set; }

        [Persistent("RELEASE_EMP_ID")]
        [System.ComponentModel.DisplayName("")]
        public string RELEASE_EMP_ID { get; set; }

        /// <summary>
        /// Planned and confirmed plants are kept side by side for steelmaking and rolling. Changing
        /// a planned value does not touch the confirmed one.
        /// </summary>
        [Persistent("PLN_SMS_PLT")]
        [System.ComponentModel.DisplayName("计划炼钢厂")]
        public string PLN_SMS_PLT { get; set; }

        [Persistent("PLN_MILL_PLT")]
        [System.ComponentModel.DisplayName("计划轧钢厂")]
        public string PLN_MILL_PLT { get; set; }

        [Persistent("CFM_SMS_PLT")]
        [System.ComponentModel.DisplayName("确认炼钢厂")]
        public string CFM_SMS_PLT { get; set; }

        [Persistent("CFM_MILL_PLT")]
        [System.ComponentModel.DisplayName("确认轧钢厂")]
        public string CFM_MILL_PLT { get; set; }

        /// <summary>
        /// HTM_SHOT_BLAST holds the shot blasting method. HTM_METH1 to HTM_METH3 are three numbered
        /// heat-treatment method slots with no rule about which fills first.
        /// </summary>
        [Persistent("HTM_SHOT_BLAST")]
        [System.ComponentModel.DisplayName("抛丸方法")]
        public string HTM_SHOT_BLAST { get; set; }

        [Persistent("HTM_METH1")]
        [System.ComponentModel.DisplayName("热处理方法1")]
        public string HTM_METH1 { get; set; }

        [Persistent("HTM_METH2")]
        [System.ComponentModel.DisplayName("热处理方法2")]
        public string HTM_METH2 { get; set; }

        [Persistent("HTM_METH3")]
        [System.ComponentModel.DisplayName("热处理方法3")]
        public string HTM_METH3 { get; set; }

        /// <summary>
        /// The INS_ and UPD_ groups record who wrote or last updated the row, when, and from which
        /// program. The class does not fill them.
        /// </summary>
        [Persistent("INS_DATE")]
        [System.ComponentModel.DisplayName("写入日期")]
        public string INS_DATE { get; set; }

        [Persistent("INS_TIME")]
        [System.ComponentModel.DisplayName("写入时间")]
        public string INS_TIME { get; set; }

        [Persistent("INS_EMPID")]
        [System.ComponentModel.DisplayName("写入人员")]
        public string INS_EMPID { get; set; }

        [Persistent("INS_PGMID")]
        [System.ComponentModel.DisplayName("写入程序")]
        public string INS_PGMID { get; set; }

        [Persistent("UPD_DATE")]
        [System.ComponentModel.DisplayName("更新日期")]
        public string UPD_DATE { get; set; }

        [Persistent("UPD_TIME")]
        [System.ComponentModel.DisplayName("更新时间")]
        public string UPD_TIME { get; set; }

        [Persistent("UPD_EMPID")]
        [System.ComponentModel.DisplayName("更新人员")]
        public string UPD_EMPID { get; set; }

        [Persistent("UPD_PGMID")]
        [System.ComponentModel.DisplayName("更新程序")]
        public string UPD_PGMID { get; set; }

        [Persistent("SEALMEMO")]
        [System.ComponentModel.DisplayName("加冲钢印")]
        public string SEALMEMO { get; set; }

        /// <summary>
        /// INSPUNITCODEA to C and PRODSPECNOA to C are lettered triples of inspection bodies and
        /// grades. Slots with the same letter are read as belonging together, though nothing
        /// enforces that.
        /// </summary>
        [Persistent("INSPUNITCODEA")]
        [System.ComponentModel.DisplayName("检查机关一  15.12.31改成4位")]
        public string INSPUNITCODEA { get; set; }

        [Persistent("INSPUNITCODEB")]
        [System.ComponentModel.DisplayName("检查机关二")]
        public string INSPUNITCODEB { get; set; }

        [Persistent("INSPUNITCODEC")]
        [System.ComponentModel.DisplayName("检查机关三")]
        public string INSPUNITCODEC { get; set; }

        [Persistent("PRODSPECNOA")]
        [System.ComponentModel.DisplayName("牌号一")]
        public string PRODSPECNOA { get; set; }

        [Persistent("PRODSPECNOB")]
        [System.ComponentModel.DisplayName("牌号二")]
        public string PRODSPECNOB { get; set; }

        [Persistent("PRODSPECNOC")]
        [System.ComponentModel.DisplayName("牌号三")]
        public string PRODSPECNOC { get; set; }

        /// <summary>
        /// PAINTNUM is captioned as the marking count and is stored as text.
        /// </summary>
        [Persistent("PAINTNUM")]
        [System.ComponentModel.DisplayName("标识次数")]
        public string PAINTNUM { get; set; }

        /// <summary>
        /// LP plate thickness is given at head, middle and tail, and LP_LEN1 to LP_LEN5 hold up to
        /// five lengths.
        /// </summary>
        [Persistent("LP_HD_THK")]
        [System.ComponentModel.DisplayName("LP板头部厚度")]
        public string LP_HD_THK { get; set; }

        [Persistent("LP_MD_THK")]
        [System.ComponentModel.DisplayName("LP板中部厚度")]
        public string LP_MD_THK { get; set; }

        [Persistent("LP_TL_THK")]
        [System.ComponentModel.DisplayName("LP板尾部厚度")]
        public string LP_TL_THK { get; set; }

        [Persistent("LP_LEN1")]
        [System.ComponentModel.DisplayName("LP板长度1")]
        public string LP_LEN1 { get; set; }

        [Persistent("LP_LEN2")]
        [System.ComponentModel.DisplayName("LP板长度2")]
        public string LP_LEN2 { get; set; }

        [Persistent("LP_LEN3")]
        [System.ComponentModel.DisplayName("LP板长度3")]
        public string LP_LEN3 { get; set; }

        [Persistent("LP_LEN4")]
        [System.ComponentModel.DisplayName("LP板长度4")]
        public string LP_LEN4 { get; set; }

        [Persistent("LP_LEN5")]
        [System.ComponentModel.DisplayName("LP板长度5")]
        public string LP_LEN5 { get; set; }

        /// <summary>
        /// IMP_CONT is captioned as a key-contract marker, and INSPECT_ORGAN as the third-party
        /// witness body.
        /// </summary>
        [Persistent("IMP_CONT")]
        [System.ComponentModel.DisplayName("重点合同")]
        public string IMP_CONT { get; set; }

        [Persistent("INSPECT_ORGAN")]
        [System.ComponentModel.DisplayName("第三方见证机关")]
        public string INSPECT_ORGAN { get; set; }

        [Persistent("CONTRACT_NO")]
        [System.ComponentModel.DisplayName("恒远钢铁合同号")]
        public string CONTRACT_NO { get; set; }

        /// <summary>
        /// The trial-product group is TRIAL_PRODUCT as a marker, TRIAL_NUM as the requested heat
        /// count in text, and TRIAL_STR to TRIAL_END as the control date range.
        /// </summary>
        [Persistent("TRIAL_PRODUCT")]
        [System.ComponentModel.DisplayName("试制品标记")]
        public string TRIAL_PRODUCT { get; set; }

        [Persistent("TRIAL_NUM")]
        [System.ComponentModel.DisplayName("试制品申请炉数")]
        public string TRIAL_NUM { get; set; }

        [Persistent("TRIAL_STR")]
        [System.ComponentModel.DisplayName("试制品管控日期开始")]
        public string TRIAL_STR { get; set; }

        [Persistent("TRIAL_END")]
        [System.ComponentModel.DisplayName("试制品管控日期结束")]
        public string TRIAL_END { get; set; }

        [Persistent("SIDEMARK")]
        [System.ComponentModel.DisplayName("侧喷加印")]
        public string SIDEMARK { get; set; }

        /// <summary>
        /// JIT_STRINGA to C hold ship number, batch number and section number, and JITID holds the
        /// delivery ID. These apply when JIT_FLAG marks a customised ship-plate delivery.
        /// </summary>
        [Persistent("JIT_STRINGA")]
        [System.ComponentModel.DisplayName("船号（船板定制配送）")]
        public string JIT_STRINGA { get; set; }

        [Persistent("JIT_STRINGB")]
        [System.ComponentModel.DisplayName("批次号（船板定制配送）")]
        public string JIT_STRINGB { get; set; }

        [Persistent("JIT_STRINGC")]
        [System.ComponentModel.DisplayName("分段号（船板定制配送）")]
        public string JIT_STRINGC { get; set; }

        [Persistent("JITID")]
        [System.ComponentModel.DisplayName("交付编号（船板定制配送）")]
        public string JITID { get; set; }

        [Persistent("JIT_FLAG")]
        [System.ComponentModel.DisplayName("是否船板定制配送")]
        public string JIT_FLAG { get; set; }

        /// <summary>
        /// The caption documents Y/N values for the quality-objection flag. The class accepts any
        /// string.
        /// </summary>
        [Persistent("QO_FL")]
        [System.ComponentModel.DisplayName("质量异议订单(Y/N)")]
        public string QO_FL { get; set; }

        [Persistent("SAMPLE_MEMO")]
        [System.ComponentModel.DisplayName("试样备注")]
        public string SAMPLE_MEMO { get; set; }

        [Persistent("SIZE_MEMO")]
        [System.ComponentModel.DisplayName("尺寸备注")]
        public string SIZE_MEMO { get; set; }

        [Persistent("PACK_MEMO")]
        [System.ComponentModel.DisplayName("打包备注")]
        public string PACK_MEMO { get; set; }

        [Persistent("FLUSH_FL")]
        [System.ComponentModel.DisplayName("热处理不齐头")]
        public string FLUSH_FL { get; set; }

        [Persistent("APPOINT_PLT")]
        [System.ComponentModel.DisplayName("用户指定工厂")]
        public string APPOINT_PLT { get; set; }

        /// <summary>
        /// MORD_FL marks a mother order and MORD_DESIGN_WGT holds its design weight. The two are
        /// set separately.
        /// </summary>
        [Persistent("MORD_DESIGN_WGT")]
        [System.ComponentModel.DisplayName("母订单设计量")]
        public string MORD_DESIGN_WGT { get; set; }

        [Persistent("MORD_FL")]
        [System.ComponentModel.DisplayName("是否为母订单")]
        public string MORD_FL { get; set; }

        [Persistent("APPOINT_PLT_REASON")]
        [System.ComponentModel.DisplayName("用户指定工厂原因")]
        public string APPOINT_PLT_REASON { get; set; }

        [Persistent("SURFACE_REQUESTS")]
        [System.ComponentModel.DisplayName("表面客户要求")]
        public string SURFACE_REQUESTS { get; set; }

        [Persistent("STAMP_FL")]
        [System.ComponentModel.DisplayName("船花打印标记")]
        public string STAMP_FL { get; set; }

        [Persistent("UST_INSP_FL")]
        [System.ComponentModel.DisplayName("见证探伤标记")]
        public string UST_INSP_FL { get; set; }

        [Persistent("SPRAY_FL")]
        [System.ComponentModel.DisplayName("喷涂标记")]
        public string SPRAY_FL { get; set; }

        [Persistent("BUFPOOL_CD")]
        [System.ComponentModel.DisplayName("订单池标记")]
        public string BUFPOOL_CD { get; set; }

        /// <summary>
        /// MULTI_INSP_FL marks multi-classification-society certification. The numbered
        /// DELIVERY_STATUS, SPECNO and SPECNO_YY properties further down carry per-society values
        /// under that scheme.
        /// </summary>
        [Persistent("MULTI_INSP_FL")]
        [System.ComponentModel.DisplayName("多船级社认证标记 16.3.16")]
        public string MULTI_INSP_FL { get; set; }

        [Persistent("CONTRACT_DATE")]
        [System.ComponentModel.DisplayName("合同月份 16.4.19")]
        public string CONTRACT_DATE { get; set; }

        [Persistent("DELIVERY_STATUS")]
        [System.ComponentModel.DisplayName("订单交货状态")]
        public string DELIVERY_STATUS { get; set; }

        [Persistent("CUST_CLASS")]
        [System.ComponentModel.DisplayName("客户分类")]
        public string CUST_CLASS { get; set; }

        [Persistent("CUST_LEVEL")]
        [System.ComponentModel.DisplayName("客户等级")]
        public string CUST_LEVEL { get; set; }

        [Persistent("SPECIAL_OPR_REQ")]
        [System.ComponentModel.DisplayName("特殊作业要求")]
        public string SPECIAL_OPR_REQ { get; set; }

        [Persistent("WITNESS_CONTENT")]
        [System.ComponentModel.DisplayName("见证内容")]
        public string WITNESS_CONTENT { get; set; }

        /// <summary>
        /// The caption defines 0 as cogging and 1 as no cogging. Code that reads 1 as "yes" would
        /// therefore invert the meaning.
        /// </summary>
        [Persistent("COGGING_FLAG")]
        [System.ComponentModel.DisplayName("开坯标记0开坯1不开坯")]
        public string COGGING_FLAG { get; set; }

        /// <summary>
        /// STD_DET_CLASS_CD marks mechanical engineering steel. Its caption lists the levels in
        /// STD_DET_CLASS_LVL as G1, G2 and G3.
        /// </summary>
        [Persistent("STD_DET_CLASS_CD")]
        [System.ComponentModel.DisplayName("是否机械工程用钢")]
        public string STD_DET_CLASS_CD { get; set; }

        [Persistent("STD_DET_CLASS_LVL")]
        [System.ComponentModel.DisplayName("机械用钢等级G1，G2，G3")]
        public string STD_DET_CLASS_LVL { get; set; }

        [Persistent("CERT_NOTE")]
        [System.ComponentModel.DisplayName("质保书备注")]
        public string CERT_NOTE { get; set; }

        [Persistent("INSPECT_FLAG")]
        [System.ComponentModel.DisplayName("第三方认证标识")]
        public string INSPECT_FLAG { get; set; }

        [Persistent("E2E_CUST")]
        [System.ComponentModel.DisplayName("E2E下游客户")]
        public string E2E_CUST { get; set; }

        [Persistent("CUST_PURCHASE")]
        [System.ComponentModel.DisplayName("采购单号")]
        public string CUST_PURCHASE { get; set; }

        /// <summary>
        /// Despite the name, this is a string captioned as a new-trial number, not a System.Guid.
        /// Nothing requires it to parse as one.
        /// </summary>
        [Persistent("GUID")]
        [System.ComponentModel.DisplayName("新试编号")]
        public string GUID { get; set; }

        [Persistent("NEW_CLASS_STATE")]
        [System.ComponentModel.DisplayName("新试状态")]
        public string NEW_CLASS_STATE { get; set; }

        [Persistent("FACEPAINT")]
        [System.ComponentModel.DisplayName("多位表喷")]
        public string FACEPAINT { get; set; }

        /// <summary>
        /// The composite plate group covers IS_JC (base-material flag), UST_JC, LEVEL_JM, the
        /// base-plate order reference, the base and clad thicknesses, TYPEFH and ORDERQTY.
        /// </summary>
        [Persistent("IS_JC")]
        [System.ComponentModel.DisplayName("是否复合板基材")]
        public string IS_JC { get; set; }

        [Persistent("UST_JC")]
        [System.ComponentModel.DisplayName("基材探伤标准")]
        public string UST_JC { get; set; }

        [Persistent("LEVEL_JM")]
        [System.ComponentModel.DisplayName("接面结合级别")]
        public string LEVEL_JM { get; set; }

        /// <summary>
        /// ORDER_NOFH and ITEM_NOFH point to the matching base-plate order and item, in the same
        /// pairing as ORD_NO and ORD_ITEM.
        /// </summary>
        [Persistent("ORDER_NOFH")]
        [System.ComponentModel.DisplayName("对应基板订单")]
        public string ORDER_NOFH { get; set; }

        [Persistent("ITEM_NOFH")]
        [System.ComponentModel.DisplayName("对应基板订单项次")]
        public string ITEM_NOFH { get; set; }

        [Persistent("ORDER_THK_JC")]
        [System.ComponentModel.DisplayName("基材厚度")]
        public string ORDER_THK_JC { get; set; }

        [Persistent("ORDER_THK_FC")]
        [System.ComponentModel.DisplayName("覆材厚度")]
        public string ORDER_THK_FC { get; set; }

        [Persistent("TYPEFH")]
        [System.ComponentModel.DisplayName("复合类型")]
        public string TYPEFH { get; set; }

        [Persistent("PRODTYPENO")]
        [System.ComponentModel.DisplayName("产品形态")]
        public string PRODTYPENO { get; set; }

        /// <summary>
        /// The STEEL_ properties record the plate spraying, packing, shot blasting and bevel
        /// processing requirements, each as text.
        /// </summary>
        [Persistent("STEEL_SPRAY")]
        [System.ComponentModel.DisplayName("钢板喷涂")]
        public string STEEL_SPRAY { get; set; }

        [Persistent("STEEL_PACK")]
        [System.ComponentModel.DisplayName("钢板打包")]
        public string STEEL_PACK { get; set; }

        [Persistent("STEEL_SHOTBLAST")]
        [System.ComponentModel.DisplayName("钢板抛丸")]
        public string STEEL_SHOTBLAST { get; set; }

        [Persistent("STEEL_SLOTEPROCESS")]
        [System.ComponentModel.DisplayName("钢板坡口加工")]
        public string STEEL_SLOTEPROCESS { get; set; }

        [Persistent("ORDERQTY")]
        [System.ComponentModel.DisplayName("复合板块数")]
        public string ORDERQTY { get; set; }

        [Persistent("ORDER_CNT")]
        [System.ComponentModel.DisplayName("订单块数")]
        public string ORDER_CNT { get; set; }

        /// <summary>
        /// DELIVERY_STATUS1 to 3 are numbered, while SPECNOA to C and SPECNOA_YY to SPECNOC_YY are
        /// lettered. By caption, 1 goes with A, 2 with B and 3 with C.
        /// </summary>
        [Persistent("DELIVERY_STATUS1")]
        [System.ComponentModel.DisplayName("订单交货状态1(多船级社)")]
        public string DELIVERY_STATUS1 { get; set; }

        [Persistent("DELIVERY_STATUS2")]
        [System.ComponentModel.DisplayName("订单交货状态2(多船级社)")]
        public string DELIVERY_STATUS2 { get; set; }

        [Persistent("DELIVERY_STATUS3")]
        [System.ComponentModel.DisplayName("订单交货状态3(多船级社)")]
        public string DELIVERY_STATUS3 { get; set; }

        [Persistent("SPECNOA")]
        [System.ComponentModel.DisplayName("标准材质代码一(多船级社)")]
        public string SPECNOA { get; set; }

        [Persistent("SPECNOB")]
        [System.ComponentModel.DisplayName("标准材质代码二(多船级社)")]
        public string SPECNOB { get; set; }

        [Persistent("SPECNOC")]
        [System.ComponentModel.DisplayName("标准材质代码三(多船级社)")]
        public string SPECNOC { get; set; }

        [Persistent("SPECNOA_YY")]
        [System.ComponentModel.DisplayName("标准材质代码一年度(多船级社)")]
        public string SPECNOA_YY { get; set; }

        [Persistent("SPECNOB_YY")]
        [System.ComponentModel.DisplayName("标准材质代码二年度(多船级社)")]
        public string SPECNOB_YY { get; set; }

        [Persistent("SPECNOC_YY")]
        [System.ComponentModel.DisplayName("标准材质代码三年度(多船级社)")]
        public string SPECNOC_YY { get; set; }

        /// <summary>
        /// INSPUNITCODE shares its caption with INSP_CD further up, but the two are separate
        /// columns.
        /// </summary>
        [Persistent("INSPUNITCODE")]
        [System.ComponentModel.DisplayName("检查机关")]
        public string INSPUNITCODE { get; set; }

        [Persistent("SUBCUSTNO")]
        [System.ComponentModel.DisplayName("子公司客户编号")]
        public string SUBCUSTNO { get; set; }

        [Persistent("ISSHIPORDER")]
        [System.ComponentModel.DisplayName("是否船板订单")]
        public string ISSHIPORDER { get; set; }

        /// <summary>
        /// SAILINGDATE is captioned as the sailing date used to signal delivery timing for export
        /// orders. MARINEBOARD marks offshore plate for the quality certificate.
        /// </summary>
        [Persistent("SAILINGDATE")]
        [System.ComponentModel.DisplayName("船期（针对出口订单，提示交货时间）")]
        public string SAILINGDATE { get; set; }

        [Persistent("MARINEBOARD")]
        [System.ComponentModel.DisplayName("是否海工板（海工板质保书需要区分）")]
        public string MARINEBOARD { get; set; }

        /// <summary>
        /// ORDERNOYPK and ORDERITEMYPK form the E2E order number and item pair. E2E_CUST holds the
        /// downstream customer.
        /// </summary>
        [Persistent("ORDERNOYPK")]
        [System.ComponentModel.DisplayName("E2E单号")]
        public string ORDERNOYPK { get; set; }

        [Persistent("ORDERITEMYPK")]
        [System.ComponentModel.DisplayName("E2E项次号")]
        public string ORDERITEMYPK { get; set; }

        [Persistent("SORTINGMARK")]
        [System.ComponentModel.DisplayName("分拣标识")]
        public string SORTINGMARK { get; set; }

        /// <summary>
        /// UST_FL_PRINT is the ultrasonic test standard to print, and PRINTUTLEVEL is the
        /// customer-required one. They are stored separately and may differ.
        /// </summary>
        [Persistent("UST_FL_PRINT")]
        [System.ComponentModel.DisplayName("超声波探伤打印标准")]
        public string UST_FL_PRINT { get; set; }

        [Persistent("PRINTUTLEVEL")]
        [System.ComponentModel.DisplayName("客户要求探伤标准")]
        public string PRINTUTLEVEL { get; set; }

        [Persistent("RULLBOARDCUT")]
        [System.ComponentModel.DisplayName("小尺板分切")]
        public string RULLBOARDCUT { get; set; }

        [Persistent("PAINTUPT")]
        [System.ComponentModel.DisplayName("更改标识")]
        public string PAINTUPT { get; set; }

        /// <summary>
        /// ORDERPRICEB and ADJUSTPRICE are amounts in text. Parse them before any arithmetic, since
        /// + on strings concatenates.
        /// </summary>
        [Persistent("ORDERPRICEB")]
        [System.ComponentModel.DisplayName("阿米巴巴单单价B")]
        public string ORDERPRICEB { get; set; }

        [Persistent("ADJUSTPRICE")]
        [System.ComponentModel.DisplayName("调整金额")]
        public string ADJUSTPRICE { get; set; }

        /// <summary>
        /// HOTUT marks ultrasonic testing after heat treatment, and HOTUTRATE holds its frequency.
        /// </summary>
        [Persistent("HOTUT")]
        [System.ComponentModel.DisplayName("热处理后探伤")]
        public string HOTUT { get; set; }

        [Persistent("HOTUTRATE")]
        [System.ComponentModel.DisplayName("热处理后探伤频次")]
        public string HOTUTRATE { get; set; }

        [Persistent("SPECIALSIGN")]
        [System.ComponentModel.DisplayName("特殊标识")]
        public string SPECIALSIGN { get; set; }

        /// <summary>
        /// The caption defines mode A as spraying "UT" and mode B as spraying "UT" followed by the
        /// short code of the test standard. No check limits the value to A or B.
        /// </summary>
        [Persistent("UST_MODE")]
        [System.ComponentModel.DisplayName("探伤喷印模式 A:喷“UT”；B :喷“UT 探伤标准简码”")]
        public string UST_MODE { get; set; }

        /// <summary>
        /// INSP_CD1 and INSP_CD2 are captioned as inspection bodies for non-ship plate, apart from
        /// the lettered INSPUNITCODE slots.
        /// </summary>
        [Persistent("INSP_CD1")]
        [System.ComponentModel.DisplayName("非船板检查机关1")]
        public string INSP_CD1 { get; set; }

        [Persistent("INSP_CD2")]
        [System.ComponentModel.DisplayName("非船板检查机关2")]
        public string INSP_CD2 { get; set; }

        [Persistent("QKL_CUSTNO")]
        [System.ComponentModel.DisplayName("区块链最终（用户公共代码：AQ020）")]
        public string QKL_CUSTNO { get; set; }

        /// <summary>
        /// The only non-string property. It defaults to 0, so "not set" cannot be told apart from
        /// zero, and Newtonsoft.Json throws when it reads a JSON null into a non-nullable int.
        /// </summary>
        [Persistent("SUB_LACK_NUM")]
        [System.ComponentModel.DisplayName("替代欠量数量")]
        public int SUB_LACK_NUM { get; set; }

        /// <summary>
        /// ORD_WGT is the order weight and SUB_LACK_WGT is the shortfall weight per fixed size.
        /// SUB_LACK_NUM above holds the shortfall count.
        /// </summary>
        [Persistent("ORD_WGT")]
        [System.ComponentModel.DisplayName("订单重量")]
        public string ORD_WGT { get; set; }

        [Persistent("SUB_LACK_WGT")]
        [System.ComponentModel.DisplayName("单定尺欠重")]
        public string SUB_LACK_WGT { get; set; }

        /// <summary>
        /// THK_MIN and THK_MAX are thickness limits, separate from the THK_TOL tolerance pair at
        /// the top.
        /// </summary>
        [Persistent("THK_MIN")]
        [System.ComponentModel.DisplayName("厚度下限")]
        public string THK_MIN { get; set; }

        [Persistent("THK_MAX")]
        [System.ComponentModel.DisplayName("厚度上限")]
        public string THK_MAX { get; set; }

        /// <summary>
        /// STDSPEC_STLGRD is captioned as the grade designation and is kept apart from STLGRD and
        /// STDSPEC.
        /// </summary>
        [Persistent("STDSPEC_STLGRD")]
        [System.ComponentModel.DisplayName("牌号")]
        public string STDSPEC_STLGRD { get; set; }

        /// <summary>
        /// PLT is captioned simply as the plant, distinct from the planned, confirmed and appointed
        /// plant properties.
        /// </summary>
        [Persistent("PLT")]
        [System.ComponentModel.DisplayName("工厂")]
        public string PLT { get; set; }


    }
}
