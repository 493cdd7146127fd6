/*
 * Holds one substitution record from the SUPERSEDE table: a plate, the order it is moved to, and
 * snapshots of the plate and the orders around that change. Column names come from the Persistent
 * attributes and labels from DisplayName. Field groups follow prefixes whose labels give their
 * role: GP_ for the material before substitution, BOB_ for the order before, BOI_ for the order
 * after and BOO_ for the original order. Almost everything is a string. Only SUB_LACK_NUM,
 * SLAB_LACK_NUM and LACK_NUM are int, so they default to 0 instead of null.
 */
namespace dorrodor.IPD.Entity.IPD_PS
{
    using Newtonsoft.Json;
    using SOA.Persistent;
    using System;
    using System.ComponentModel;
    /// <summary>
    /// With JsonObject OptOut, Json.NET serializes every public property unless it is marked to be
    /// ignored. No property here carries such a mark, so all of them appear in JSON.
    /// </summary>
    [Serializable]
    [Table("SUPERSEDE")]
    [JsonObject(MemberSerialization.OptOut)]
    public class SUPERSEDE
    {
        /// <summary>
        /// Labelled as the primary key and held as a string. Nothing in this class generates or
        /// checks it.
        /// </summary>
        [Persistent("ID"), DisplayName("主键")]
        public String ID { get; set; }

        [Persistent("PLATE_NO"), DisplayName("钢板号")]
        public String PLATE_NO { get; set; }

        /// <summary>
        /// The standard applied to the plate. It is separate from GP_APLY_STDSPEC, the value before
        /// substitution, and from the BOB_, BOI_ and BOO_ STDSPEC fields on the order side.
        /// </summary>
        [Persistent("APLY_STDSPEC"), DisplayName("标准号")]
        public String APLY_STDSPEC { get; set; }

        [Persistent("PROC_CD"), DisplayName("进程状态")]
        public String PROC_CD { get; set; }

        /// <summary>
        /// Dimensions and weight are strings, so comparisons must parse them first. Compared as
        /// text, "9" sorts after "12".
        /// </summary>
        [Persistent("THK"), DisplayName("厚度")]
        public String THK { get; set; }

        [Persistent("WID"), DisplayName("宽度")]
        public String WID { get; set; }

        [Persistent("LEN"), DisplayName("长度")]
        public String LEN { get; set; }

        [Persistent("WGT"), DisplayName("重量")]
        public String WGT { get; set; }

        /// <summary>
        /// The label limits this flag to Y or N, but the property accepts any string, including
        /// null.
        /// </summary>
        [Persistent("REDO_HOT"), DisplayName("是否重新热处理(Y 是 / N 否)")]
        public String REDO_HOT { get; set; }

        [Persistent("SIZE_KND"), DisplayName("定尺代码")]
        public String SIZE_KND { get; set; }

        [Persistent("TRIMMING"), DisplayName("切边")]
        public String TRIMMING { get; set; }

        [Persistent("ORD_NO"), DisplayName("订单号")]
        public String ORD_NO { get; set; }

        /// <summary>
        /// SUB_RATE and the later EFF_RATE are text as well. This class fixes no range for them,
        /// such as 0 to 1 or 0 to 100.
        /// </summary>
        [Persistent("SUB_RATE"), DisplayName("替代率")]
        public String SUB_RATE { get; set; }

        [Persistent("ORD_ITEM"), DisplayName("订单序列号")]
        public String ORD_ITEM { get; set; }

        [Persistent("STLGRD"), DisplayName("钢种")]
        public String STLGRD { get; set; }

        /// <summary>
        /// The TRIMMING_ pair records how much is cut and the SURPLUS_ pair what remains. This
        /// class neither computes nor checks any relation between them, such as width minus trim
        /// equalling surplus.
        /// </summary>
        [Persistent("TRIMMING_WID"), DisplayName("切边宽度(需要切多宽)")]
        public String TRIMMING_WID { get; set; }

        [Persistent("TRIMMING_LEN"), DisplayName("切边长度(需要切多长)")]
        public String TRIMMING_LEN { get; set; }

        [Persistent("SURPLUS_WID"), DisplayName("剩余宽度")]
        public String SURPLUS_WID { get; set; }

        [Persistent("SURPLUS_LEN"), DisplayName("剩余长度")]
        public String SURPLUS_LEN { get; set; }

        [Persistent("PLATE_SIZE"), DisplayName("钢板尺寸")]
        public String PLATE_SIZE { get; set; }

        /// <summary>
        /// Date and time values such as SUB_DATE, GP_PROD_TIME and SUR_FIR_TIM are strings, and
        /// this class fixes no format for them.
        /// </summary>
        [Persistent("SUB_DATE"), DisplayName("替代时间")]
        public String SUB_DATE { get; set; }

        /// <summary>
        /// The GP_ fields from here onward snapshot the plate as it was before substitution. After
        /// a change, the current THK and GP_THK may therefore differ.
        /// </summary>
        [Persistent("GP_THK"), DisplayName("替代前物料信息厚度")]
        public String GP_THK { get; set; }

        [Persistent("GP_WID"), DisplayName("替代前物料信息宽度")]
        public String GP_WID { get; set; }

        [Persistent("GP_LEN"), DisplayName("替代前物料信息长度")]
        public String GP_LEN { get; set; }

        [Persistent("GP_WGT"), DisplayName("替代前物料信息重量")]
        public String GP_WGT { get; set; }

        [Persistent("GP_APLY_STDSPEC"), DisplayName("替代前物料信息标准")]
        public String GP_APLY_STDSPEC { get; set; }

        [Persistent("GP_ORD_FL"), DisplayName("替代前物料信息余材代码")]
        public String GP_ORD_FL { get; set; }

        [Persistent("GP_SURF_GRD"), DisplayName("替代前物料信息表面等级")]
        public String GP_SURF_GRD { get; set; }
        
        /// <summary>
        /// Labelled as the order after substitution. Only this group goes beyond the ten shared
        /// order fields: it adds surface, marking and delivery columns further down, from
        /// BOI_SURFACE_REQUESTS to BOI_DEL_TO_DATE.
        /// </summary>
        [Persistent("BOI_ORD_NO"), DisplayName("替代后订单订单号")]
        public String BOI_ORD_NO { get; set; }

        [Persistent("BOI_ORD_ITEM"), DisplayName("替代后订单序列")]
        public String BOI_ORD_ITEM { get; set; }

        [Persistent("BOI_STDSPEC"), DisplayName("替代后订单订单标准")]
        public String BOI_STDSPEC { get; set; }

        [Persistent("BOI_ORD_THK"), DisplayName("替代后订单厚度")]
        public String BOI_ORD_THK { get; set; }

        [Persistent("BOI_ORD_WID"), DisplayName("替代后订单宽度")]
        public String BOI_ORD_WID { get; set; }

        [Persistent("BOI_ORD_LEN"), DisplayName("替代后订单长度")]
        public String BOI_ORD_LEN { get; set; }

        [Persistent("BOI_WGT_UNIT"), DisplayName("替代后订单重量")]
        public String BOI_WGT_UNIT { get; set; }

        [Persistent("BOI_CUST_CD"), DisplayName("替代后订单客户名称")]
        public String BOI_CUST_CD { get; set; }

        [Persistent("BOI_ENDUSE_CD"), DisplayName("替代后订单订单用途")]
        public String BOI_ENDUSE_CD { get; set; }

        [Persistent("BOI_ORD_KND"), DisplayName("替代后订单订单种类")]
        public String BOI_ORD_KND { get; set; }

        
        /// <summary>
        /// Labelled as the order before substitution. It mirrors the ten shared BOI_ order fields
        /// column for column.
        /// </summary>
        [Persistent("BOB_ORD_NO"), DisplayName("替代前订单订单号")]
        public String BOB_ORD_NO { get; set; }

        [Persistent("BOB_ORD_ITEM"), DisplayName("替代前订单序列")]
        public String BOB_ORD_ITEM { get; set; }

        [Persistent("BOB_STDSPEC"), DisplayName("替代前订单订单标准")]
        public String BOB_STDSPEC { get; set; }

        [Persistent("BOB_ORD_THK"), DisplayName("替代前订单厚度")]
        public String BOB_ORD_THK { get; set; }

        [Persistent("BOB_ORD_WID"), DisplayName("替代前订单宽度")]
        public String BOB_ORD_WID { get; set; }

        [Persistent("BOB_ORD_LEN"), DisplayName("替代前订单长度")]
        public String BOB_ORD_LEN { get; set; }

        [Persistent("BOB_WGT_UNIT"), DisplayName("替代前订单重量")]
        public String BOB_WGT_UNIT { get; set; }

        [Persistent("BOB_CUST_CD"), DisplayName("替代前订单客户名称")]
        public String BOB_CUST_CD { get; set; }

        [Persistent("BOB_ENDUSE_CD"), DisplayName("替代前订单订单用途")]
        public String BOB_ENDUSE_CD { get; set; }

        [Persistent("BOB_ORD_KND"), DisplayName("替代前订单订单种类")]
        public String BOB_ORD_KND { get; set; }

        /// <summary>
        /// Labelled as the original order. It has only eight of those fields, with no end-use or
        /// order-kind column, so copying a BOB_ or BOI_ group into it must drop those two.
        /// </summary>
        [Persistent("BOO_ORD_NO"), DisplayName("原始订单订单号")]
        public String BOO_ORD_NO { get; set; }

        [Persistent("BOO_ORD_ITEM"), DisplayName("原始订单序列")]
        public String BOO_ORD_ITEM { get; set; }

        [Persistent("BOO_STDSPEC"), DisplayName("原始订单订单标准")]
        public String BOO_STDSPEC { get; set; }

        [Persistent("BOO_ORD_THK"), DisplayName("原始订单厚度")]
        public String BOO_ORD_THK { get; set; }

        [Persistent("BOO_ORD_WID"), DisplayName("原始订单宽度")]
        public String BOO_ORD_WID { get; set; }

        [Persistent("BOO_ORD_LEN"), DisplayName("原始订单长度")]
        public String BOO_ORD_LEN { get; set; }

        [Persistent("BOO_WGT_UNIT"), DisplayName("原始订单重量")]
        public String BOO_WGT_UNIT { get; set; }

        [Persistent("BOO_CUST_CD"), DisplayName("原始订单客户名称")]
        public String BOO_CUST_CD { get; set; }

        [Persistent("SUB_USER"), DisplayName("替代人员")]
        public String SUB_USER { get; set; }

        [Persistent("SUR_PRO_REM"), DisplayName("产品备注")]
        public String SUR_PRO_REM { get; set; }

        [Persistent("GP_PLT"), DisplayName("轧制工厂")]
        public String GP_PLT { get; set; }

        [Persistent("GP_PROD_TIME"), DisplayName("轧制时间")]
        public String GP_PROD_TIME { get; set; }

        [Persistent("SUR_FIR_TIM"), DisplayName("首次降级时间")]
        public String SUR_FIR_TIM { get; set; }

        [Persistent("GP_WOO_RSN"), DisplayName("余材原因")]
        public String GP_WOO_RSN { get; set; }

        [Persistent("SUR_COM"), DisplayName("责任单位")]
        public String SUR_COM { get; set; }

        /// <summary>
        /// The cut-layout fields that follow are all text: count, direction, remaining usable width
        /// and length, cut point X and Y, and loss weight. A count such as 3 is stored as "3",
        /// unlike the int lack counts further down.
        /// </summary>
        [Persistent("SUB_NUM"), DisplayName("替代块数")]
        public String SUB_NUM { get; set; }

        [Persistent("SUB_DIR"), DisplayName("排列方向")]
        public String SUB_DIR { get; set; }

        [Persistent("SUB_US_WID"), DisplayName("剩余可用宽度")]
        public String SUB_US_WID { get; set; }

        [Persistent("SUB_US_LEN"), DisplayName("剩余可用长度")]
        public String SUB_US_LEN { get; set; }

        [Persistent("SUB_CUT_X"), DisplayName("切割点X坐标")]
        public String SUB_CUT_X { get; set; }

        [Persistent("SUB_CUT_Y"), DisplayName("切割点Y坐标")]
        public String SUB_CUT_Y { get; set; }

        [Persistent("SUB_LOS_WGT"), DisplayName("替代损失重量")]
        public String SUB_LOS_WGT { get; set; }

        /// <summary>
        /// Labelled as whether the substitution is forced. As with the other flags, this class does
        /// not restrict the accepted values.
        /// </summary>
        [Persistent("SUB_FOR"), DisplayName("是否强制替代")]
        public String SUB_FOR { get; set; }

        [Persistent("SUB_REM"), DisplayName("替代备注")]
        public String SUB_REM { get; set; }

        [Persistent("GP_CUR_INV"), DisplayName("替代时仓库")]
        public String GP_CUR_INV { get; set; }

        [Persistent("GP_TRIM_FL"), DisplayName("切边")]
        public String GP_TRIM_FL { get; set; }

        [Persistent("GP_SIZE_KND"), DisplayName("定尺")]
        public String GP_SIZE_KND { get; set; }

        [Persistent("ORD_REM"), DisplayName("订单备注")]
        public String ORD_REM { get; set; }

        [Persistent("GP_UST_RLT_CD"), DisplayName("探伤")]
        public String GP_UST_RLT_CD { get; set; }

        [Persistent("GP_GAS_FL"), DisplayName("切割")]
        public String GP_GAS_FL { get; set; }

        [Persistent("GP_CL_FL"), DisplayName("矫直")]
        public String GP_CL_FL { get; set; }

        [Persistent("GP_HTM_CNT"), DisplayName("热处理")]
        public String GP_HTM_CNT { get; set; }

        [Persistent("GP_STLGRD"), DisplayName("标识钢种")]
        public String GP_STLGRD { get; set; }

        [Persistent("BOI_SURFACE_REQUESTS"), DisplayName("客户表面要求")]
        public String BOI_SURFACE_REQUESTS { get; set; }

        [Persistent("BOI_VESSEL_NO"), DisplayName("加喷内容")]
        public String BOI_VESSEL_NO { get; set; }

        [Persistent("BOI_SIDEMARK"), DisplayName("侧喷加喷")]
        public String BOI_SIDEMARK { get; set; }

        [Persistent("BOI_FACEPAINT"), DisplayName("表喷次数")]
        public String BOI_FACEPAINT { get; set; }

        [Persistent("BOI_SEALMEMO"), DisplayName("是否钢印")]
        public String BOI_SEALMEMO { get; set; }

        [Persistent("BOI_ORD_PROD_END_TIME"), DisplayName("综判时间")]
        public String BOI_ORD_PROD_END_TIME { get; set; }

        [Persistent("BOI_PROD_CD"), DisplayName("产品")]
        public String BOI_PROD_CD { get; set; }

        [Persistent("BOI_DOME_FL"), DisplayName("替代分类")]
        public String BOI_DOME_FL { get; set; }

        [Persistent("BOI_DEL_TO_DATE"), DisplayName("用户交货期")]
        public String BOI_DEL_TO_DATE { get; set; }

        /// <summary>
        /// SUB_FULL and SUB_LACK_CON record whether the whole requirement was substituted and what
        /// was missing. SUB_LACK_NUM further down holds the missing quantity as a number.
        /// </summary>
        [Persistent("SUB_FULL"), DisplayName("是否全部替代")]
        public String SUB_FULL { get; set; }

        [Persistent("SUB_LACK_CON"), DisplayName("替代缺少内容")]
        public String SUB_LACK_CON { get; set; }

        [Persistent("PROD_GRD"), DisplayName("产品等级")]
        public String PROD_GRD { get; set; }

        [Persistent("CUR_INV"), DisplayName("仓库")]
        public String CUR_INV { get; set; }

        [Persistent("LOC"), DisplayName("货位")]
        public String LOC { get; set; }

        [Persistent("EFF_RATE"), DisplayName("替代成材率")]
        public String EFF_RATE { get; set; }

        /// <summary>
        /// The label says 2 means spot stock and any other value means non-spot. The check is
        /// therefore equality with "2", and under that rule null or an empty string count as
        /// non-spot.
        /// </summary>
        [Persistent("PRICE_GRD"), DisplayName("2现货 其他非现货")]
        public String PRICE_GRD { get; set; }

        /// <summary>
        /// This and the next two counts are int, so an unset value reads as 0 and cannot be told
        /// apart from a real zero.
        /// </summary>
        [Persistent("SUB_LACK_NUM"), DisplayName("替代欠量数量")]
        public int SUB_LACK_NUM { get; set; }


        //炼钢新工艺

        [Persistent("SLAB_LACK_NUM"), DisplayName("炼钢缓冲区替代块数")]
        public int SLAB_LACK_NUM { get; set; }

        /// <summary>
        /// Labelled as the total count. The class does not derive it from SUB_LACK_NUM and
        /// SLAB_LACK_NUM, so whoever sets these values must keep them consistent.
        /// </summary>
        [Persistent("LACK_NUM"), DisplayName("替代总块数")]
        public int LACK_NUM { get; set; }

        /// <summary>
        /// A flag for the buffer-area substitution counted in SLAB_LACK_NUM. It is stored as a
        /// string, while the count itself is an int.
        /// </summary>
        [Persistent("SLAB_LACK_FLG"), DisplayName("缓冲区替代FLG")]
        public String SLAB_LACK_FLG { get; set; }

        [Persistent("ORD_WGT"), DisplayName("订单重量")]
        public String ORD_WGT { get; set; }

        [Persistent("SUB_LACK_WGT"), DisplayName("单定尺欠重")]
        public String SUB_LACK_WGT { get; set; }

        /// <summary>
        /// The property is spelled Cutting_WGT while its column is CUTTING_WGT. The Persistent
        /// attribute carries the column name, but Json.NET output uses the property name
        /// Cutting_WGT.
        /// </summary>
        [Persistent("CUTTING_WGT"), DisplayName("切割重量")]
        public String Cutting_WGT { get; set; }

        [Persistent("STEEL_SCRAP_WGT"), DisplayName("废钢重量")]
        public String STEEL_SCRAP_WGT { get; set; }

        [Persistent("SUB_PLATE_WGT"), DisplayName("剩余钢板重量")]
        public String SUB_PLATE_WGT { get; set; }

        /// <summary>
        /// The cutting dimensions, STEEL_SCRAP_WGT and SUB_PLATE_WGT are independent strings.
        /// Nothing here checks that cut, scrap and remaining plate weight add up to WGT.
        /// </summary>
        [Persistent("CUTTING_LEN"), DisplayName("切割长度")]
        public String CUTTING_LEN { get; set; }

        [Persistent("CUTTING_WID"), DisplayName("切割宽度")]
        public String CUTTING_WID { get; set; }

        [Persistent("CUTTING_THK"), DisplayName("切割厚度")]
        public String CUTTING_THK { get; set; }

        /// <summary>
        /// Labelled as whether the order is finished. Like SPLITTING below, the class does not fix
        /// its set of values.
        /// </summary>
        [Persistent("IS_END"), DisplayName("是否终结订单")]
        public String IS_END { get; set; }

        [Persistent("SPLITTING"), DisplayName("分板")]
        public String SPLITTING { get; set; }
    }
}
