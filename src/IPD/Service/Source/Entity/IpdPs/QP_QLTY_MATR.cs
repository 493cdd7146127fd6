/*
 * Holds one row of the QP_QLTY_MATR table as a flat set of public auto-properties, with no
 * constructor, methods or validation, so whatever a caller or the persistence layer assigns is
 * exactly what the object holds. Each property carries a Persistent attribute whose string equals
 * the property's own name, and the class is also marked Serializable and JsonObject, so the same
 * instance can be loaded through SOA.Persistent and passed on as JSON by Newtonsoft.Json. Many
 * column groups repeat under the prefixes none, HGT_, A_ and A_HGT_ with largely matching
 * suffixes. The int and decimal properties start at 0 on a new instance, and the string properties
 * start at null.
 */
namespace dorrodor.IPD.Entity.IpdPs
{
    using SOA.Persistent;
    using global::SOA.Persistent;
    using System;
    using Newtonsoft.Json;
    using System.ComponentModel;

    #region Code Template Information

		    //Table Name : QP_QLTY_MATR
		    //Table Description : QP_QLTY_MATR

    #endregion

    [Serializable()]
    [Table("QP_QLTY_MATR")]
    [JsonObject]
    public class QP_QLTY_MATR
    {
		/// <summary>
		/// ORD_NO and ORD_ITEM are the first two properties, and both are strings. No attribute in
		/// this class marks them, or any other property, as a key. The Persistent string is a
		/// separate literal from the property name. Renaming a property therefore changes its JSON
		/// key, because Newtonsoft uses the property name when no JsonProperty attribute is
		/// present, but it leaves the Persistent string unchanged.
		/// </summary>
		[Persistent("ORD_NO")]
		[DisplayName("")]
		public string ORD_NO { get; set; }
		[Persistent("ORD_ITEM")]
		[DisplayName("")]
		public string ORD_ITEM { get; set; }
		[Persistent("KND")]
		[DisplayName("")]
		public string KND { get; set; }
		[Persistent("TENCIL_SMP_CD")]
		[DisplayName("")]
		public string TENCIL_SMP_CD { get; set; }
		/// <summary>
		/// YP_MIN and YP_MAX are plain int, so both read 0 on a new instance and neither can hold
		/// null. From the object alone, an unassigned limit and a limit of 0 look the same. The two
		/// are independent setters, so any ordering between them is left to callers.
		/// </summary>
		[Persistent("YP_MIN")]
		[DisplayName("")]
		public int YP_MIN { get; set; }
		[Persistent("YP_MAX")]
		[DisplayName("")]
		public int YP_MAX { get; set; }
		/// <summary>
		/// Each group's ranges are followed by a *_DSC_CD string, such as YP_DSC_CD here, TS_DSC_CD
		/// and EL_DSC_CD. These are ordinary strings that start as null until assigned.
		/// </summary>
		[Persistent("YP_DSC_CD")]
		[DisplayName("")]
		public string YP_DSC_CD { get; set; }
		[Persistent("TS_MIN")]
		[DisplayName("")]
		public int TS_MIN { get; set; }
		[Persistent("TS_MAX")]
		[DisplayName("")]
		public int TS_MAX { get; set; }
		[Persistent("TS_DSC_CD")]
		[DisplayName("")]
		public string TS_DSC_CD { get; set; }
		/// <summary>
		/// The EL group differs from YP and TS: it adds an EL_CD string before its limits and holds
		/// EL_MIN and EL_MAX as decimal. A value such as 12.5 keeps its fraction here, while the
		/// int ranges around it hold whole numbers only.
		/// </summary>
		[Persistent("EL_CD")]
		[DisplayName("")]
		public string EL_CD { get; set; }
		[Persistent("EL_MIN")]
		[DisplayName("")]
		public decimal EL_MIN { get; set; }
		[Persistent("EL_MAX")]
		[DisplayName("")]
		public decimal EL_MAX { get; set; }
		[Persistent("EL_DSC_CD")]
		[DisplayName("")]
		public string EL_DSC_CD { get; set; }
		/// <summary>
		/// RA_MIN and RA_MAX are int like the YP pair. The direction string for this group, RA_DIR,
		/// is declared much later in the class, so property order does not keep every group
		/// together.
		/// </summary>
		[Persistent("RA_MIN")]
		[DisplayName("")]
		public int RA_MIN { get; set; }
		[Persistent("RA_MAX")]
		[DisplayName("")]
		public int RA_MAX { get; set; }
		[Persistent("RA_DSC_CD")]
		[DisplayName("")]
		public string RA_DSC_CD { get; set; }
		/// <summary>
		/// SNPP_EL and SG_EL follow the EL layout of code, minimum, maximum and description code,
		/// but their limits are int rather than decimal. Copying EL_MIN into SNPP_EL_MIN needs an
		/// explicit cast in C#, which drops the fraction toward zero: 12.7 becomes 12.
		/// </summary>
		[Persistent("SNPP_EL_CD")]
		[DisplayName("")]
		public string SNPP_EL_CD { get; set; }
		[Persistent("SNPP_EL_MIN")]
		[DisplayName("")]
		public int SNPP_EL_MIN { get; set; }
		[Persistent("SNPP_EL_MAX")]
		[DisplayName("")]
		public int SNPP_EL_MAX { get; set; }
		[Persistent("SNPP_EL_DSC_CD")]
		[DisplayName("")]
		public string SNPP_EL_DSC_CD { get; set; }
		[Persistent("SG_EL_CD")]
		[DisplayName("")]
		public string SG_EL_CD { get; set; }
		[Persistent("SG_EL_MIN")]
		[DisplayName("")]
		public int SG_EL_MIN { get; set; }
		[Persistent("SG_EL_MAX")]
		[DisplayName("")]
		public int SG_EL_MAX { get; set; }
		[Persistent("SG_EL_DSC_CD")]
		[DisplayName("")]
		public string SG_EL_DSC_CD { get; set; }
		/// <summary>
		/// Of the EL-style groups in this block, only SP_EL has its own sample code, SP_EL_SMP_CD,
		/// ahead of its code and int limits.
		/// </summary>
		[Persistent("SP_EL_SMP_CD")]
		[DisplayName("")]
		public string SP_EL_SMP_CD { get; set; }
		[Persistent("SP_EL_CD")]
		[DisplayName("")]
		public string SP_EL_CD { get; set; }
		[Persistent("SP_EL_MIN")]
		[DisplayName("")]
		public int SP_EL_MIN { get; set; }
		[Persistent("SP_EL_MAX")]
		[DisplayName("")]
		public int SP_EL_MAX { get; set; }
		[Persistent("SP_EL_DSC_CD")]
		[DisplayName("")]
		public string SP_EL_DSC_CD { get; set; }
		/// <summary>
		/// The HGT_ block repeats the TENCIL, YP, TS, EL, RA, SNPP_EL and SP_EL groups with the
		/// same types as the unprefixed ones: decimal EL limits and int for the rest. It adds
		/// HGT_TENCIL_TMP and its unit, and has no HGT_SG_EL group.
		/// </summary>
		[Persistent("HGT_TENCIL_SMP_CD")]
		[DisplayName("")]
		public string HGT_TENCIL_SMP_CD { get; set; }
		/// <summary>
		/// HGT_TENCIL_TMP is an int paired with the string HGT_TENCIL_TMP_UNIT, and the number
		/// alone does not carry its unit. Code comparing rows must read both. The same
		/// int-plus-unit pairing recurs for IMPACT_TMP, TIM_IMPACT_TMP, DWTT_TMP, GRAIN_SIZE_TMP,
		/// OST_GRAIN_SIZE_TMP and the A_ copies.
		/// </summary>
		[Persistent("HGT_TENCIL_TMP")]
		[DisplayName("")]
		public int HGT_TENCIL_TMP { get; set; }
		[Persistent("HGT_TENCIL_TMP_UNIT")]
		[DisplayName("")]
		public string HGT_TENCIL_TMP_UNIT { get; set; }
		[Persistent("HGT_YP_MIN")]
		[DisplayName("")]
		public int HGT_YP_MIN { get; set; }
		[Persistent("HGT_YP_MAX")]
		[DisplayName("")]
		public int HGT_YP_MAX { get; set; }
		[Persistent("HGT_YP_DSC_CD")]
		[DisplayName("")]
		public string HGT_YP_DSC_CD { get; set; }
		[Persistent("HGT_TS_MIN")]
		[DisplayName("")]
		public int HGT_TS_MIN { get; set; }
		[Persistent("HGT_TS_MAX")]
		[DisplayName("")]
		public int HGT_TS_MAX { get; set; }
		[Persistent("HGT_TS_DSC_CD")]
		[DisplayName("")]
		public string HGT_TS_DSC_CD { get; set; }
		[Persistent("HGT_EL_CD")]
		[DisplayName("")]
		public string HGT_EL_CD { get; set; }
		/// <summary>
		/// As in the unprefixed EL group, HGT_EL_MIN and HGT_EL_MAX are decimal, while the
		/// neighbouring HGT_ limits are int.
		/// </summary>
		[Persistent("HGT_EL_MIN")]
		[DisplayName("")]
		public decimal HGT_EL_MIN { get; set; }
		[Persistent("HGT_EL_MAX")]
		[DisplayName("")]
		public decimal HGT_EL_MAX { get; set; }
		[Persistent("HGT_EL_DSC_CD")]
		[DisplayName("")]
		public string HGT_EL_DSC_CD { get; set; }
		[Persistent("HGT_RA_MIN")]
		[DisplayName("")]
		public int HGT_RA_MIN { get; set; }
		[Persistent("HGT_RA_MAX")]
		[DisplayName("")]
		public int HGT_RA_MAX { get; set; }
		[Persistent("HGT_RA_DSC_CD")]
		[DisplayName("")]
		public string HGT_RA_DSC_CD { get; set; }
		[Persistent("HGT_SNPP_EL_CD")]
		[DisplayName("")]
		public string HGT_SNPP_EL_CD { get; set; }
		[Persistent("HGT_SNPP_EL_MIN")]
		[DisplayName("")]
		public int HGT_SNPP_EL_MIN { get; set; }
		[Persistent("HGT_SNPP_EL_MAX")]
		[DisplayName("")]
		public int HGT_SNPP_EL_MAX { get; set; }
		[Persistent("HGT_SNPP_EL_DSC_CD")]
		[DisplayName("")]
		public string HGT_SNPP_EL_DSC_CD { get; set; }
		[Persistent("HGT_SP_EL_SMP_CD")]
		[DisplayName("")]
		public string HGT_SP_EL_SMP_CD { get; set; }
		[Persistent("HGT_SP_EL_CD")]
		[DisplayName("")]
		public string HGT_SP_EL_CD { get; set; }
		[Persistent("HGT_SP_EL_MIN")]
		[DisplayName("")]
		public int HGT_SP_EL_MIN { get; set; }
		[Persistent("HGT_SP_EL_MAX")]
		[DisplayName("")]
		public int HGT_SP_EL_MAX { get; set; }
		[Persistent("HGT_SP_EL_DSC_CD")]
		[DisplayName("")]
		public string HGT_SP_EL_DSC_CD { get; set; }
		/// <summary>
		/// The IMPACT group mixes types. IMPACT_TMP, IMPACT_AVE_MIN and IMPACT_MIN are int, while
		/// IMPACT_MIN_MIN and the IMPACT_RATE_MIN and IMPACT_RATE_MAX pair are decimal. IMPACT_KND
		/// and IMPACT_DIR are free strings.
		/// </summary>
		[Persistent("IMPACT_SMP_CD")]
		[DisplayName("")]
		public string IMPACT_SMP_CD { get; set; }
		[Persistent("IMPACT_KND")]
		[DisplayName("")]
		public string IMPACT_KND { get; set; }
		[Persistent("IMPACT_DIR")]
		[DisplayName("")]
		public string IMPACT_DIR { get; set; }
		[Persistent("IMPACT_TMP")]
		[DisplayName("")]
		public int IMPACT_TMP { get; set; }
		[Persistent("IMPACT_TMP_UNIT")]
		[DisplayName("")]
		public string IMPACT_TMP_UNIT { get; set; }
		[Persistent("IMPACT_AVE_MIN")]
		[DisplayName("")]
		public int IMPACT_AVE_MIN { get; set; }
		[Persistent("IMPACT_MIN")]
		[DisplayName("")]
		public int IMPACT_MIN { get; set; }
		/// <summary>
		/// IMPACT_MIN_MIN is decimal, but TIM_IMPACT_MIN_MIN is int. The same split holds between
		/// A_IMPACT_MIN_MIN and A_TIM_IMPACT_MIN_MIN. Code that treats IMPACT and TIM_IMPACT alike
		/// must convert: 27.5 copied into the int side with an explicit cast becomes 27.
		/// </summary>
		[Persistent("IMPACT_MIN_MIN")]
		[DisplayName("")]
		public decimal IMPACT_MIN_MIN { get; set; }
		[Persistent("IMPACT_RATE_MIN")]
		[DisplayName("")]
		public decimal IMPACT_RATE_MIN { get; set; }
		[Persistent("IMPACT_RATE_MAX")]
		[DisplayName("")]
		public decimal IMPACT_RATE_MAX { get; set; }
		[Persistent("IMPACT_DSC_CD")]
		[DisplayName("")]
		public string IMPACT_DSC_CD { get; set; }
		/// <summary>
		/// TIM_IMPACT repeats the IMPACT layout and adds the int TIM_IMPACT_TIM after the unit
		/// string. Apart from the MIN_MIN type, every TIM_IMPACT property has the type of its
		/// IMPACT counterpart.
		/// </summary>
		[Persistent("TIM_IMPACT_SMP_CD")]
		[DisplayName("")]
		public string TIM_IMPACT_SMP_CD { get; set; }
		[Persistent("TIM_IMPACT_KND")]
		[DisplayName("")]
		public string TIM_IMPACT_KND { get; set; }
		[Persistent("TIM_IMPACT_DIR")]
		[DisplayName("")]
		public string TIM_IMPACT_DIR { get; set; }
		[Persistent("TIM_IMPACT_TMP")]
		[DisplayName("")]
		public int TIM_IMPACT_TMP { get; set; }
		[Persistent("TIM_IMPACT_TMP_UNIT")]
		[DisplayName("")]
		public string TIM_IMPACT_TMP_UNIT { get; set; }
		[Persistent("TIM_IMPACT_TIM")]
		[DisplayName("")]
		public int TIM_IMPACT_TIM { get; set; }
		[Persistent("TIM_IMPACT_AVE_MIN")]
		[DisplayName("")]
		public int TIM_IMPACT_AVE_MIN { get; set; }
		[Persistent("TIM_IMPACT_MIN")]
		[DisplayName("")]
		public int TIM_IMPACT_MIN { get; set; }
		[Persistent("TIM_IMPACT_MIN_MIN")]
		[DisplayName("")]
		public int TIM_IMPACT_MIN_MIN { get; set; }
		[Persistent("TIM_IMPACT_RATE_MIN")]
		[DisplayName("")]
		public decimal TIM_IMPACT_RATE_MIN { get; set; }
		[Persistent("TIM_IMPACT_RATE_MAX")]
		[DisplayName("")]
		public decimal TIM_IMPACT_RATE_MAX { get; set; }
		[Persistent("TIM_IMPACT_DSC_CD")]
		[DisplayName("")]
		public string TIM_IMPACT_DSC_CD { get; set; }
		/// <summary>
		/// BEND_DIA is decimal and BEND_ANGLE is int. The unit for BEND_DIA is held separately in
		/// BEND_DIA_UNIT near the end of the class. The same split applies to WLD_BEND_DIA,
		/// A_BEND_DIA, IN_BEND_DIA and EX_BEND_DIA, each with its own *_DIA_UNIT string.
		/// </summary>
		[Persistent("BEND_SMP_CD")]
		[DisplayName("")]
		public string BEND_SMP_CD { get; set; }
		[Persistent("BEND_DIA")]
		[DisplayName("")]
		public decimal BEND_DIA { get; set; }
		[Persistent("BEND_ANGLE")]
		[DisplayName("")]
		public int BEND_ANGLE { get; set; }
		[Persistent("BEND_DSC_CD")]
		[DisplayName("")]
		public string BEND_DSC_CD { get; set; }
		/// <summary>
		/// HARD_MIN and HARD_MAX are int, while HARD_TYP is a free string. Nothing in the class
		/// ties a type value to a range of allowed numbers.
		/// </summary>
		[Persistent("HARD_TYP")]
		[DisplayName("")]
		public string HARD_TYP { get; set; }
		[Persistent("HARD_MIN")]
		[DisplayName("")]
		public int HARD_MIN { get; set; }
		[Persistent("HARD_MAX")]
		[DisplayName("")]
		public int HARD_MAX { get; set; }
		[Persistent("HARD_DSC_CD")]
		[DisplayName("")]
		public string HARD_DSC_CD { get; set; }
		/// <summary>
		/// The UST group holds only strings, with no numeric limits, unlike most groups in this
		/// class.
		/// </summary>
		[Persistent("UST_STD_CD")]
		[DisplayName("")]
		public string UST_STD_CD { get; set; }
		[Persistent("UST_GRD")]
		[DisplayName("")]
		public string UST_GRD { get; set; }
		[Persistent("UST_DSC_CD")]
		[DisplayName("")]
		public string UST_DSC_CD { get; set; }
		/// <summary>
		/// RMV_CAR has a single decimal limit, RMV_CAR_MAX, and no minimum property.
		/// </summary>
		[Persistent("RMV_CAR_SMP_CD")]
		[DisplayName("")]
		public string RMV_CAR_SMP_CD { get; set; }
		[Persistent("RMV_CAR_TYP")]
		[DisplayName("")]
		public string RMV_CAR_TYP { get; set; }
		[Persistent("RMV_CAR_MAX")]
		[DisplayName("")]
		public decimal RMV_CAR_MAX { get; set; }
		[Persistent("RMV_CAR_DSC_CD")]
		[DisplayName("")]
		public string RMV_CAR_DSC_CD { get; set; }
		/// <summary>
		/// GRAIN_SIZE holds an int GRAIN_SIZE_TMP with its unit string, an int GRAIN_SIZE_TIME, a
		/// method string and decimal limits. OST_GRAIN_SIZE later repeats this set with the same
		/// types.
		/// </summary>
		[Persistent("GRAIN_SIZE_TMP")]
		[DisplayName("")]
		public int GRAIN_SIZE_TMP { get; set; }
		[Persistent("GRAIN_SIZE_TMP_UNIT")]
		[DisplayName("")]
		public string GRAIN_SIZE_TMP_UNIT { get; set; }
		[Persistent("GRAIN_SIZE_TIME")]
		[DisplayName("")]
		public int GRAIN_SIZE_TIME { get; set; }
		[Persistent("GRAIN_SIZE_MTH")]
		[DisplayName("")]
		public string GRAIN_SIZE_MTH { get; set; }
		[Persistent("GRAIN_SIZE_MIN")]
		[DisplayName("")]
		public decimal GRAIN_SIZE_MIN { get; set; }
		[Persistent("GRAIN_SIZE_MAX")]
		[DisplayName("")]
		public decimal GRAIN_SIZE_MAX { get; set; }
		[Persistent("GRAIN_SIZE_DSC_CD")]
		[DisplayName("")]
		public string GRAIN_SIZE_DSC_CD { get; set; }
		/// <summary>
		/// S_PRINT_DRG is a single decimal with its own description code and no min/max pair.
		/// </summary>
		[Persistent("S_PRINT_DRG")]
		[DisplayName("")]
		public decimal S_PRINT_DRG { get; set; }
		[Persistent("S_PRINT_DSC_CD")]
		[DisplayName("")]
		public string S_PRINT_DSC_CD { get; set; }
		/// <summary>
		/// The FRACT entries are five numbered name/grade pairs, from FRACT_NAME_CD1 with
		/// FRACT_GRD1 up to FRACT_NAME_CD5 with FRACT_GRD5. The names are strings and the grades
		/// are int. They are separate properties rather than a collection, so they must be handled
		/// one by one, or through reflection with the index appended to the name.
		/// </summary>
		[Persistent("FRACT_SMP_CD")]
		[DisplayName("")]
		public string FRACT_SMP_CD { get; set; }
		[Persistent("FRACT_KND")]
		[DisplayName("")]
		public string FRACT_KND { get; set; }
		[Persistent("FRACT_NAME_CD1")]
		[DisplayName("")]
		public string FRACT_NAME_CD1 { get; set; }
		/// <summary>
		/// An unused grade slot still reads 0, because int cannot be null. Only the name string,
		/// which starts as null, can show that a slot was never filled.
		/// </summary>
		[Persistent("FRACT_GRD1")]
		[DisplayName("")]
		public int FRACT_GRD1 { get; set; }
		[Persistent("FRACT_NAME_CD2")]
		[DisplayName("")]
		public string FRACT_NAME_CD2 { get; set; }
		[Persistent("FRACT_GRD2")]
		[DisplayName("")]
		public int FRACT_GRD2 { get; set; }
		[Persistent("FRACT_NAME_CD3")]
		[DisplayName("")]
		public string FRACT_NAME_CD3 { get; set; }
		[Persistent("FRACT_GRD3")]
		[DisplayName("")]
		public int FRACT_GRD3 { get; set; }
		[Persistent("FRACT_NAME_CD4")]
		[DisplayName("")]
		public string FRACT_NAME_CD4 { get; set; }
		[Persistent("FRACT_GRD4")]
		[DisplayName("")]
		public int FRACT_GRD4 { get; set; }
		[Persistent("FRACT_NAME_CD5")]
		[DisplayName("")]
		public string FRACT_NAME_CD5 { get; set; }
		[Persistent("FRACT_GRD5")]
		[DisplayName("")]
		public int FRACT_GRD5 { get; set; }
		[Persistent("FRACT_DSC_CD")]
		[DisplayName("")]
		public string FRACT_DSC_CD { get; set; }
		/// <summary>
		/// NON_METAL has two numbered series of four. NON_METAL_ACD1 to 4 pair with decimal
		/// NON_METAL_AGRD1 to 4, and NON_METAL_BCD1 to 4 pair with decimal NON_METAL_BGRD1 to 4.
		/// Two more decimals, NON_METAL_DS_GRD and NON_METAL_TIN_GRD, appear later outside both
		/// series.
		/// </summary>
		[Persistent("NON_METAL_SMP_CD")]
		[DisplayName("")]
		public string NON_METAL_SMP_CD { get; set; }
		[Persistent("NON_METAL_TYP")]
		[DisplayName("")]
		public string NON_METAL_TYP { get; set; }
		[Persistent("NON_METAL_ACD1")]
		[DisplayName("")]
		public string NON_METAL_ACD1 { get; set; }
		[Persistent("NON_METAL_AGRD1")]
		[DisplayName("")]
		public decimal NON_METAL_AGRD1 { get; set; }
		[Persistent("NON_METAL_ACD2")]
		[DisplayName("")]
		public string NON_METAL_ACD2 { get; set; }
		[Persistent("NON_METAL_AGRD2")]
		[DisplayName("")]
		public decimal NON_METAL_AGRD2 { get; set; }
		[Persistent("NON_METAL_ACD3")]
		[DisplayName("")]
		public string NON_METAL_ACD3 { get; set; }
		[Persistent("NON_METAL_AGRD3")]
		[DisplayName("")]
		public decimal NON_METAL_AGRD3 { get; set; }
		[Persistent("NON_METAL_ACD4")]
		[DisplayName("")]
		public string NON_METAL_ACD4 { get; set; }
		[Persistent("NON_METAL_AGRD4")]
		[DisplayName("")]
		public decimal NON_METAL_AGRD4 { get; set; }
		[Persistent("NON_METAL_BCD1")]
		[DisplayName("")]
		public string NON_METAL_BCD1 { get; set; }
		[Persistent("NON_METAL_BGRD1")]
		[DisplayName("")]
		public decimal NON_METAL_BGRD1 { get; set; }
		[Persistent("NON_METAL_BCD2")]
		[DisplayName("")]
		public string NON_METAL_BCD2 { get; set; }
		[Persistent("NON_METAL_BGRD2")]
		[DisplayName("")]
		public decimal NON_METAL_BGRD2 { get; set; }
		[Persistent("NON_METAL_BCD3")]
		[DisplayName("")]
		public string NON_METAL_BCD3 { get; set; }
		[Persistent("NON_METAL_BGRD3")]
		[DisplayName("")]
		public decimal NON_METAL_BGRD3 { get; set; }
		[Persistent("NON_METAL_BCD4")]
		[DisplayName("")]
		public string NON_METAL_BCD4 { get; set; }
		[Persistent("NON_METAL_BGRD4")]
		[DisplayName("")]
		public decimal NON_METAL_BGRD4 { get; set; }
		[Persistent("NON_METAL_DSC_CD")]
		[DisplayName("")]
		public string NON_METAL_DSC_CD { get; set; }
		/// <summary>
		/// ACD_DFT holds five numbered type/grade pairs with string types and decimal grades, one
		/// slot more than each NON_METAL series. All five share the single ACD_DSC_CD.
		/// </summary>
		[Persistent("ACD_DFT_TYP1")]
		[DisplayName("")]
		public string ACD_DFT_TYP1 { get; set; }
		[Persistent("ACD_DFT_GRD1")]
		[DisplayName("")]
		public decimal ACD_DFT_GRD1 { get; set; }
		[Persistent("ACD_DFT_TYP2")]
		[DisplayName("")]
		public string ACD_DFT_TYP2 { get; set; }
		[Persistent("ACD_DFT_GRD2")]
		[DisplayName("")]
		public decimal ACD_DFT_GRD2 { get; set; }
		[Persistent("ACD_DFT_TYP3")]
		[DisplayName("")]
		public string ACD_DFT_TYP3 { get; set; }
		[Persistent("ACD_DFT_GRD3")]
		[DisplayName("")]
		public decimal ACD_DFT_GRD3 { get; set; }
		[Persistent("ACD_DFT_TYP4")]
		[DisplayName("")]
		public string ACD_DFT_TYP4 { get; set; }
		[Persistent("ACD_DFT_GRD4")]
		[DisplayName("")]
		public decimal ACD_DFT_GRD4 { get; set; }
		[Persistent("ACD_DFT_TYP5")]
		[DisplayName("")]
		public string ACD_DFT_TYP5 { get; set; }
		[Persistent("ACD_DFT_GRD5")]
		[DisplayName("")]
		public decimal ACD_DFT_GRD5 { get; set; }
		[Persistent("ACD_DSC_CD")]
		[DisplayName("")]
		public string ACD_DSC_CD { get; set; }
		/// <summary>
		/// FOAT has only a sample code and a description code at this point. Its FOAT_HTM_CD is
		/// declared further down.
		/// </summary>
		[Persistent("FOAT_SMP_CD")]
		[DisplayName("")]
		public string FOAT_SMP_CD { get; set; }
		[Persistent("FOAT_DSC_CD")]
		[DisplayName("")]
		public string FOAT_DSC_CD { get; set; }
		/// <summary>
		/// JOMINY_DIST is decimal, while JOMINY_MIN and JOMINY_MAX are int, so only the distance
		/// can carry a fraction.
		/// </summary>
		[Persistent("JOMINY_SMP_CD")]
		[DisplayName("")]
		public string JOMINY_SMP_CD { get; set; }
		[Persistent("JOMINY_TYP")]
		[DisplayName("")]
		public string JOMINY_TYP { get; set; }
		[Persistent("JOMINY_DIST")]
		[DisplayName("")]
		public decimal JOMINY_DIST { get; set; }
		[Persistent("JOMINY_MIN")]
		[DisplayName("")]
		public int JOMINY_MIN { get; set; }
		[Persistent("JOMINY_MAX")]
		[DisplayName("")]
		public int JOMINY_MAX { get; set; }
		[Persistent("JOMINY_DSC_CD")]
		[DisplayName("")]
		public string JOMINY_DSC_CD { get; set; }
		[Persistent("RPT_BEND_SMP_CD")]
		[DisplayName("")]
		public string RPT_BEND_SMP_CD { get; set; }
		/// <summary>
		/// RPT_BEND_TMS is a plain int, so it reads 0 until something assigns it.
		/// </summary>
		[Persistent("RPT_BEND_TMS")]
		[DisplayName("")]
		public int RPT_BEND_TMS { get; set; }
		[Persistent("RPT_BEND_DSC_CD")]
		[DisplayName("")]
		public string RPT_BEND_DSC_CD { get; set; }
		/// <summary>
		/// WLD_HARD adds a string WLD_HARD_UNIT that HARD and A_HARD do not have. Its limits are
		/// int.
		/// </summary>
		[Persistent("WLD_HARD_TYP")]
		[DisplayName("")]
		public string WLD_HARD_TYP { get; set; }
		[Persistent("WLD_HARD_UNIT")]
		[DisplayName("")]
		public string WLD_HARD_UNIT { get; set; }
		[Persistent("WLD_HARD_MIN")]
		[DisplayName("")]
		public int WLD_HARD_MIN { get; set; }
		[Persistent("WLD_HARD_MAX")]
		[DisplayName("")]
		public int WLD_HARD_MAX { get; set; }
		[Persistent("WLD_HARD_DSC_CD")]
		[DisplayName("")]
		public string WLD_HARD_DSC_CD { get; set; }
		/// <summary>
		/// WLD_BEND uses a decimal diameter and an int angle, as BEND does, but it has no sample
		/// code property of its own.
		/// </summary>
		[Persistent("WLD_BEND_DIA")]
		[DisplayName("")]
		public decimal WLD_BEND_DIA { get; set; }
		[Persistent("WLD_BEND_ANG")]
		[DisplayName("")]
		public int WLD_BEND_ANG { get; set; }
		[Persistent("WLD_BEND_DSC_CD")]
		[DisplayName("")]
		public string WLD_BEND_DSC_CD { get; set; }
		/// <summary>
		/// HIC keeps three separate decimal maxima and no minima. HIC_STD_CD and the int HIC_QTY
		/// are declared further down, and HIC_SSCC_HTM_CD is shared with the SSCC group.
		/// </summary>
		[Persistent("HIC_SMP_CD")]
		[DisplayName("")]
		public string HIC_SMP_CD { get; set; }
		[Persistent("HIC_SVT_KND")]
		[DisplayName("")]
		public string HIC_SVT_KND { get; set; }
		[Persistent("HIC_CSR_MAX")]
		[DisplayName("")]
		public decimal HIC_CSR_MAX { get; set; }
		[Persistent("HIC_CLR_MAX")]
		[DisplayName("")]
		public decimal HIC_CLR_MAX { get; set; }
		[Persistent("HIC_CTR_MAX")]
		[DisplayName("")]
		public decimal HIC_CTR_MAX { get; set; }
		[Persistent("HIC_DSC_CD")]
		[DisplayName("")]
		public string HIC_DSC_CD { get; set; }
		/// <summary>
		/// SSCC_YP_MAX and SSCC_YP_TIM are int, and the group has no minimum property.
		/// </summary>
		[Persistent("SSCC_SMP_CD")]
		[DisplayName("")]
		public string SSCC_SMP_CD { get; set; }
		[Persistent("SSCC_SVT_KND")]
		[DisplayName("")]
		public string SSCC_SVT_KND { get; set; }
		[Persistent("SSCC_YP_MAX")]
		[DisplayName("")]
		public int SSCC_YP_MAX { get; set; }
		[Persistent("SSCC_YP_TIM")]
		[DisplayName("")]
		public int SSCC_YP_TIM { get; set; }
		[Persistent("SSCC_DSC_CD")]
		[DisplayName("")]
		public string SSCC_DSC_CD { get; set; }
		/// <summary>
		/// DWTT holds an int DWTT_TMP with its unit string and two int values, DWTT_YP_AVE_MIN and
		/// DWTT_YP_MIN, but no maximum.
		/// </summary>
		[Persistent("DWTT_SMP_CD")]
		[DisplayName("")]
		public string DWTT_SMP_CD { get; set; }
		[Persistent("DWTT_TMP")]
		[DisplayName("")]
		public int DWTT_TMP { get; set; }
		[Persistent("DWTT_TMP_UNIT")]
		[DisplayName("")]
		public string DWTT_TMP_UNIT { get; set; }
		[Persistent("DWTT_YP_AVE_MIN")]
		[DisplayName("")]
		public int DWTT_YP_AVE_MIN { get; set; }
		[Persistent("DWTT_YP_MIN")]
		[DisplayName("")]
		public int DWTT_YP_MIN { get; set; }
		[Persistent("DWTT_DSC_CD")]
		[DisplayName("")]
		public string DWTT_DSC_CD { get; set; }
		/// <summary>
		/// A_IMPACT and A_TIM_IMPACT mirror IMPACT and TIM_IMPACT property for property. This
		/// includes the decimal MIN_MIN on the IMPACT side and the int MIN_MIN on the TIM_IMPACT
		/// side.
		/// </summary>
		[Persistent("A_IMPACT_SMP_CD")]
		[DisplayName("")]
		public string A_IMPACT_SMP_CD { get; set; }
		[Persistent("A_IMPACT_KND")]
		[DisplayName("")]
		public string A_IMPACT_KND { get; set; }
		[Persistent("A_IMPACT_DIR")]
		[DisplayName("")]
		public string A_IMPACT_DIR { get; set; }
		[Persistent("A_IMPACT_TMP")]
		[DisplayName("")]
		public int A_IMPACT_TMP { get; set; }
		[Persistent("A_IMPACT_TMP_UNIT")]
		[DisplayName("")]
		public string A_IMPACT_TMP_UNIT { get; set; }
		[Persistent("A_IMPACT_AVE_MIN")]
		[DisplayName("")]
		public int A_IMPACT_AVE_MIN { get; set; }
		[Persistent("A_IMPACT_MIN")]
		[DisplayName("")]
		public int A_IMPACT_MIN { get; set; }
		[Persistent("A_IMPACT_MIN_MIN")]
		[DisplayName("")]
		public decimal A_IMPACT_MIN_MIN { get; set; }
		[Persistent("A_IMPACT_RATE_MIN")]
		[DisplayName("")]
		public decimal A_IMPACT_RATE_MIN { get; set; }
		[Persistent("A_IMPACT_RATE_MAX")]
		[DisplayName("")]
		public decimal A_IMPACT_RATE_MAX { get; set; }
		[Persistent("A_IMPACT_DSC_CD")]
		[DisplayName("")]
		public string A_IMPACT_DSC_CD { get; set; }
		[Persistent("A_TIM_IMPACT_SMP_CD")]
		[DisplayName("")]
		public string A_TIM_IMPACT_SMP_CD { get; set; }
		[Persistent("A_TIM_IMPACT_KND")]
		[DisplayName("")]
		public string A_TIM_IMPACT_KND { get; set; }
		[Persistent("A_TIM_IMPACT_DIR")]
		[DisplayName("")]
		public string A_TIM_IMPACT_DIR { get; set; }
		[Persistent("A_TIM_IMPACT_TMP")]
		[DisplayName("")]
		public int A_TIM_IMPACT_TMP { get; set; }
		[Persistent("A_TIM_IMPACT_TMP_UNIT")]
		[DisplayName("")]
		public string A_TIM_IMPACT_TMP_UNIT { get; set; }
		[Persistent("A_TIM_IMPACT_TIM")]
		[DisplayName("")]
		public int A_TIM_IMPACT_TIM { get; set; }
		[Persistent("A_TIM_IMPACT_AVE_MIN")]
		[DisplayName("")]
		public int A_TIM_IMPACT_AVE_MIN { get; set; }
		[Persistent("A_TIM_IMPACT_MIN")]
		[DisplayName("")]
		public int A_TIM_IMPACT_MIN { get; set; }
		[Persistent("A_TIM_IMPACT_MIN_MIN")]
		[DisplayName("")]
		public int A_TIM_IMPACT_MIN_MIN { get; set; }
		[Persistent("A_TIM_IMPACT_RATE_MIN")]
		[DisplayName("")]
		public decimal A_TIM_IMPACT_RATE_MIN { get; set; }
		[Persistent("A_TIM_IMPACT_RATE_MAX")]
		[DisplayName("")]
		public decimal A_TIM_IMPACT_RATE_MAX { get; set; }
		[Persistent("A_TIM_IMPACT_DSC_CD")]
		[DisplayName("")]
		public string A_TIM_IMPACT_DSC_CD { get; set; }
		/// <summary>
		/// BELT_STR_GRD is a single decimal paired only with its description code.
		/// </summary>
		[Persistent("BELT_STR_GRD")]
		[DisplayName("")]
		public decimal BELT_STR_GRD { get; set; }
		[Persistent("BELT_STR_DSC_CD")]
		[DisplayName("")]
		public string BELT_STR_DSC_CD { get; set; }
		/// <summary>
		/// SMP_LOC is a string, SMP_LEN and SMP_STD_WGT are decimal, and PRE_SMP_QTY is int.
		/// PRE_SMP_LEN and MID_SMP_LEN, declared further down, are decimal as well.
		/// </summary>
		[Persistent("SMP_LOC")]
		[DisplayName("")]
		public string SMP_LOC { get; set; }
		[Persistent("SMP_LEN")]
		[DisplayName("")]
		public decimal SMP_LEN { get; set; }
		[Persistent("PRE_SMP_QTY")]
		[DisplayName("")]
		public int PRE_SMP_QTY { get; set; }
		[Persistent("SMP_STD_WGT")]
		[DisplayName("")]
		public decimal SMP_STD_WGT { get; set; }
		/// <summary>
		/// INS_DATE and INS_TIME are strings, not DateTime, so the class enforces no format.
		/// Comparing them as text gives chronological order only when every row uses the same
		/// fixed-width layout with the largest unit first.
		/// </summary>
		[Persistent("INS_DATE")]
		[DisplayName("")]
		public string INS_DATE { get; set; }
		[Persistent("INS_TIME")]
		[DisplayName("")]
		public string INS_TIME { get; set; }
		/// <summary>
		/// FST_PGM, LST_PGM and UPD_EMP are free strings with no length or content check in this
		/// class.
		/// </summary>
		[Persistent("FST_PGM")]
		[DisplayName("")]
		public string FST_PGM { get; set; }
		[Persistent("LST_PGM")]
		[DisplayName("")]
		public string LST_PGM { get; set; }
		/// <summary>
		/// UPD_DATE and UPD_TIME have the same string form as INS_DATE and INS_TIME. Nothing in
		/// this class sets them, so they change only when calling code assigns them.
		/// </summary>
		[Persistent("UPD_DATE")]
		[DisplayName("")]
		public string UPD_DATE { get; set; }
		[Persistent("UPD_TIME")]
		[DisplayName("")]
		public string UPD_TIME { get; set; }
		[Persistent("UPD_EMP")]
		[DisplayName("")]
		public string UPD_EMP { get; set; }
		/// <summary>
		/// TEST_FL, like SMP_ADD_FL, CONFIG_FL, PWHT_FL and IF_NEW, is a string rather than a bool.
		/// Any text or null can be stored, so callers must agree on which values they accept.
		/// </summary>
		[Persistent("TEST_FL")]
		[DisplayName("")]
		public string TEST_FL { get; set; }
		/// <summary>
		/// YR_MIN and YR_MAX are decimal, unlike the int YP and TS limits. They are declared after
		/// the INS_DATE through TEST_FL run rather than beside those groups.
		/// </summary>
		[Persistent("YR_MIN")]
		[DisplayName("")]
		public decimal YR_MIN { get; set; }
		[Persistent("YR_MAX")]
		[DisplayName("")]
		public decimal YR_MAX { get; set; }
		[Persistent("YR_DSC_CD")]
		[DisplayName("")]
		public string YR_DSC_CD { get; set; }
		/// <summary>
		/// RA_DIR belongs with the RA_MIN and RA_MAX pair near the top. HGT_RA_DIR is likewise
		/// declared apart from its limits, while A_RA_DIR and A_HGT_RA_DIR sit just before theirs.
		/// </summary>
		[Persistent("RA_DIR")]
		[DisplayName("")]
		public string RA_DIR { get; set; }
		[Persistent("SMP_LOT_UNIT")]
		[DisplayName("")]
		public string SMP_LOT_UNIT { get; set; }
		[Persistent("SMP_ADD_FL")]
		[DisplayName("")]
		public string SMP_ADD_FL { get; set; }
		/// <summary>
		/// OST_GRAIN_SIZE has the same types as GRAIN_SIZE and adds the string OST_GRAIN_SIZE_CHA.
		/// </summary>
		[Persistent("OST_GRAIN_SIZE_TMP")]
		[DisplayName("")]
		public int OST_GRAIN_SIZE_TMP { get; set; }
		[Persistent("OST_GRAIN_SIZE_TMP_UNIT")]
		[DisplayName("")]
		public string OST_GRAIN_SIZE_TMP_UNIT { get; set; }
		[Persistent("OST_GRAIN_SIZE_TIME")]
		[DisplayName("")]
		public int OST_GRAIN_SIZE_TIME { get; set; }
		[Persistent("OST_GRAIN_SIZE_MTH")]
		[DisplayName("")]
		public string OST_GRAIN_SIZE_MTH { get; set; }
		[Persistent("OST_GRAIN_SIZE_CHA")]
		[DisplayName("")]
		public string OST_GRAIN_SIZE_CHA { get; set; }
		[Persistent("OST_GRAIN_SIZE_MIN")]
		[DisplayName("")]
		public decimal OST_GRAIN_SIZE_MIN { get; set; }
		[Persistent("OST_GRAIN_SIZE_MAX")]
		[DisplayName("")]
		public decimal OST_GRAIN_SIZE_MAX { get; set; }
		[Persistent("OST_GRAIN_SIZE_DSC_CD")]
		[DisplayName("")]
		public string OST_GRAIN_SIZE_DSC_CD { get; set; }
		/// <summary>
		/// These two decimal grades sit outside the numbered A and B series of NON_METAL and have
		/// no code string of their own.
		/// </summary>
		[Persistent("NON_METAL_DS_GRD")]
		[DisplayName("")]
		public decimal NON_METAL_DS_GRD { get; set; }
		[Persistent("NON_METAL_TIN_GRD")]
		[DisplayName("")]
		public decimal NON_METAL_TIN_GRD { get; set; }
		[Persistent("HGT_RA_DIR")]
		[DisplayName("")]
		public string HGT_RA_DIR { get; set; }
		/// <summary>
		/// The A_ block repeats the TENCIL, YP, TS, EL, RA, YR, SNPP_EL, SG_EL and SP_EL groups
		/// with the same types: decimal EL and YR limits, int for the rest. Unlike the unprefixed
		/// set, it keeps A_RA_DIR and the A_YR properties inside the block.
		/// </summary>
		[Persistent("A_TENCIL_SMP_CD")]
		[DisplayName("")]
		public string A_TENCIL_SMP_CD { get; set; }
		[Persistent("A_YP_MIN")]
		[DisplayName("")]
		public int A_YP_MIN { get; set; }
		[Persistent("A_YP_MAX")]
		[DisplayName("")]
		public int A_YP_MAX { get; set; }
		[Persistent("A_YP_DSC_CD")]
		[DisplayName("")]
		public string A_YP_DSC_CD { get; set; }
		[Persistent("A_TS_MIN")]
		[DisplayName("")]
		public int A_TS_MIN { get; set; }
		[Persistent("A_TS_MAX")]
		[DisplayName("")]
		public int A_TS_MAX { get; set; }
		[Persistent("A_TS_DSC_CD")]
		[DisplayName("")]
		public string A_TS_DSC_CD { get; set; }
		[Persistent("A_EL_CD")]
		[DisplayName("")]
		public string A_EL_CD { get; set; }
		[Persistent("A_EL_MIN")]
		[DisplayName("")]
		public decimal A_EL_MIN { get; set; }
		[Persistent("A_EL_MAX")]
		[DisplayName("")]
		public decimal A_EL_MAX { get; set; }
		[Persistent("A_EL_DSC_CD")]
		[DisplayName("")]
		public string A_EL_DSC_CD { get; set; }
		[Persistent("A_RA_DIR")]
		[DisplayName("")]
		public string A_RA_DIR { get; set; }
		[Persistent("A_RA_MIN")]
		[DisplayName("")]
		public int A_RA_MIN { get; set; }
		[Persistent("A_RA_MAX")]
		[DisplayName("")]
		public int A_RA_MAX { get; set; }
		[Persistent("A_RA_DSC_CD")]
		[DisplayName("")]
		public string A_RA_DSC_CD { get; set; }
		[Persistent("A_YR_MIN")]
		[DisplayName("")]
		public decimal A_YR_MIN { get; set; }
		[Persistent("A_YR_MAX")]
		[DisplayName("")]
		public decimal A_YR_MAX { get; set; }
		[Persistent("A_YR_DSC_CD")]
		[DisplayName("")]
		public string A_YR_DSC_CD { get; set; }
		[Persistent("A_SNPP_EL_CD")]
		[DisplayName("")]
		public string A_SNPP_EL_CD { get; set; }
		[Persistent("A_SNPP_EL_MIN")]
		[DisplayName("")]
		public int A_SNPP_EL_MIN { get; set; }
		[Persistent("A_SNPP_EL_MAX")]
		[DisplayName("")]
		public int A_SNPP_EL_MAX { get; set; }
		[Persistent("A_SNPP_EL_DSC_CD")]
		[DisplayName("")]
		public string A_SNPP_EL_DSC_CD { get; set; }
		[Persistent("A_SG_EL_CD")]
		[DisplayName("")]
		public string A_SG_EL_CD { get; set; }
		[Persistent("A_SG_EL_MIN")]
		[DisplayName("")]
		public int A_SG_EL_MIN { get; set; }
		[Persistent("A_SG_EL_MAX")]
		[DisplayName("")]
		public int A_SG_EL_MAX { get; set; }
		[Persistent("A_SG_EL_DSC_CD")]
		[DisplayName("")]
		public string A_SG_EL_DSC_CD { get; set; }
		[Persistent("A_SP_EL_SMP_CD")]
		[DisplayName("")]
		public string A_SP_EL_SMP_CD { get; set; }
		[Persistent("A_SP_EL_CD")]
		[DisplayName("")]
		public string A_SP_EL_CD { get; set; }
		[Persistent("A_SP_EL_MIN")]
		[DisplayName("")]
		public int A_SP_EL_MIN { get; set; }
		[Persistent("A_SP_EL_MAX")]
		[DisplayName("")]
		public int A_SP_EL_MAX { get; set; }
		[Persistent("A_SP_EL_DSC_CD")]
		[DisplayName("")]
		public string A_SP_EL_DSC_CD { get; set; }
		/// <summary>
		/// A_HGT_ mirrors HGT_ group for group and type for type, and like HGT_ it has no SG_EL
		/// group.
		/// </summary>
		[Persistent("A_HGT_TENCIL_SMP_CD")]
		[DisplayName("")]
		public string A_HGT_TENCIL_SMP_CD { get; set; }
		[Persistent("A_HGT_TENCIL_TMP")]
		[DisplayName("")]
		public int A_HGT_TENCIL_TMP { get; set; }
		[Persistent("A_HGT_TENCIL_TMP_UNIT")]
		[DisplayName("")]
		public string A_HGT_TENCIL_TMP_UNIT { get; set; }
		[Persistent("A_HGT_YP_MIN")]
		[DisplayName("")]
		public int A_HGT_YP_MIN { get; set; }
		[Persistent("A_HGT_YP_MAX")]
		[DisplayName("")]
		public int A_HGT_YP_MAX { get; set; }
		[Persistent("A_HGT_YP_DSC_CD")]
		[DisplayName("")]
		public string A_HGT_YP_DSC_CD { get; set; }
		[Persistent("A_HGT_TS_MIN")]
		[DisplayName("")]
		public int A_HGT_TS_MIN { get; set; }
		[Persistent("A_HGT_TS_MAX")]
		[DisplayName("")]
		public int A_HGT_TS_MAX { get; set; }
		[Persistent("A_HGT_TS_DSC_CD")]
		[DisplayName("")]
		public string A_HGT_TS_DSC_CD { get; set; }
		[Persistent("A_HGT_EL_CD")]
		[DisplayName("")]
		public string A_HGT_EL_CD { get; set; }
		[Persistent("A_HGT_EL_MIN")]
		[DisplayName("")]
		public decimal A_HGT_EL_MIN { get; set; }
		[Persistent("A_HGT_EL_MAX")]
		[DisplayName("")]
		public decimal A_HGT_EL_MAX { get; set; }
		[Persistent("A_HGT_EL_DSC_CD")]
		[DisplayName("")]
		public string A_HGT_EL_DSC_CD { get; set; }
		[Persistent("A_HGT_RA_DIR")]
		[DisplayName("")]
		public string A_HGT_RA_DIR { get; set; }
		[Persistent("A_HGT_RA_MIN")]
		[DisplayName("")]
		public int A_HGT_RA_MIN { get; set; }
		[Persistent("A_HGT_RA_MAX")]
		[DisplayName("")]
		public int A_HGT_RA_MAX { get; set; }
		[Persistent("A_HGT_RA_DSC_CD")]
		[DisplayName("")]
		public string A_HGT_RA_DSC_CD { get; set; }
		[Persistent("A_HGT_SNPP_EL_CD")]
		[DisplayName("")]
		public string A_HGT_SNPP_EL_CD { get; set; }
		[Persistent("A_HGT_SNPP_EL_MIN")]
		[DisplayName("")]
		public int A_HGT_SNPP_EL_MIN { get; set; }
		[Persistent("A_HGT_SNPP_EL_MAX")]
		[DisplayName("")]
		public int A_HGT_SNPP_EL_MAX { get; set; }
		[Persistent("A_HGT_SNPP_EL_DSC_CD")]
		[DisplayName("")]
		public string A_HGT_SNPP_EL_DSC_CD { get; set; }
		[Persistent("A_HGT_SP_EL_SMP_CD")]
		[DisplayName("")]
		public string A_HGT_SP_EL_SMP_CD { get; set; }
		[Persistent("A_HGT_SP_EL_CD")]
		[DisplayName("")]
		public string A_HGT_SP_EL_CD { get; set; }
		[Persistent("A_HGT_SP_EL_MIN")]
		[DisplayName("")]
		public int A_HGT_SP_EL_MIN { get; set; }
		[Persistent("A_HGT_SP_EL_MAX")]
		[DisplayName("")]
		public int A_HGT_SP_EL_MAX { get; set; }
		[Persistent("A_HGT_SP_EL_DSC_CD")]
		[DisplayName("")]
		public string A_HGT_SP_EL_DSC_CD { get; set; }
		/// <summary>
		/// A_BEND and A_HARD copy BEND and HARD with the same decimal diameter, int angle and int
		/// hardness limits.
		/// </summary>
		[Persistent("A_BEND_SMP_CD")]
		[DisplayName("")]
		public string A_BEND_SMP_CD { get; set; }
		[Persistent("A_BEND_DIA")]
		[DisplayName("")]
		public decimal A_BEND_DIA { get; set; }
		[Persistent("A_BEND_ANGLE")]
		[DisplayName("")]
		public int A_BEND_ANGLE { get; set; }
		[Persistent("A_BEND_DSC_CD")]
		[DisplayName("")]
		public string A_BEND_DSC_CD { get; set; }
		[Persistent("A_HARD_TYP")]
		[DisplayName("")]
		public string A_HARD_TYP { get; set; }
		[Persistent("A_HARD_MIN")]
		[DisplayName("")]
		public int A_HARD_MIN { get; set; }
		[Persistent("A_HARD_MAX")]
		[DisplayName("")]
		public int A_HARD_MAX { get; set; }
		[Persistent("A_HARD_DSC_CD")]
		[DisplayName("")]
		public string A_HARD_DSC_CD { get; set; }
		/// <summary>
		/// The *_HTM_CD strings are gathered in one run here rather than placed inside their
		/// groups, with one per group and prefix: TENCIL, A_TENCIL, HGT_TENCIL, A_HGT_TENCIL,
		/// IMPACT and so on. Code that edits a group must also find its HTM code in this run.
		/// </summary>
		[Persistent("TENCIL_HTM_CD")]
		[DisplayName("")]
		public string TENCIL_HTM_CD { get; set; }
		[Persistent("A_TENCIL_HTM_CD")]
		[DisplayName("")]
		public string A_TENCIL_HTM_CD { get; set; }
		[Persistent("HGT_TENCIL_HTM_CD")]
		[DisplayName("")]
		public string HGT_TENCIL_HTM_CD { get; set; }
		[Persistent("A_HGT_TENCIL_HTM_CD")]
		[DisplayName("")]
		public string A_HGT_TENCIL_HTM_CD { get; set; }
		[Persistent("IMPACT_HTM_CD")]
		[DisplayName("")]
		public string IMPACT_HTM_CD { get; set; }
		[Persistent("A_IMPACT_HTM_CD")]
		[DisplayName("")]
		public string A_IMPACT_HTM_CD { get; set; }
		[Persistent("TIM_IMPACT_HTM_CD")]
		[DisplayName("")]
		public string TIM_IMPACT_HTM_CD { get; set; }
		[Persistent("A_TIM_IMPACT_HTM_CD")]
		[DisplayName("")]
		public string A_TIM_IMPACT_HTM_CD { get; set; }
		[Persistent("METAL_HTM_CD")]
		[DisplayName("")]
		public string METAL_HTM_CD { get; set; }
		[Persistent("BEND_HTM_CD")]
		[DisplayName("")]
		public string BEND_HTM_CD { get; set; }
		[Persistent("A_BEND_HTM_CD")]
		[DisplayName("")]
		public string A_BEND_HTM_CD { get; set; }
		[Persistent("WLD_BEND_HTM_CD")]
		[DisplayName("")]
		public string WLD_BEND_HTM_CD { get; set; }
		[Persistent("HARD_HTM_CD")]
		[DisplayName("")]
		public string HARD_HTM_CD { get; set; }
		[Persistent("A_HARD_HTM_CD")]
		[DisplayName("")]
		public string A_HARD_HTM_CD { get; set; }
		[Persistent("WLD_HARD_HTM_CD")]
		[DisplayName("")]
		public string WLD_HARD_HTM_CD { get; set; }
		[Persistent("DWTT_HTM_CD")]
		[DisplayName("")]
		public string DWTT_HTM_CD { get; set; }
		/// <summary>
		/// This property is spelled NO_METAL, while every other property of that group uses
		/// NON_METAL. Code that builds property names from the NON_METAL prefix will not reach it.
		/// </summary>
		[Persistent("NO_METAL_HTM_CD")]
		[DisplayName("")]
		public string NO_METAL_HTM_CD { get; set; }
		[Persistent("FOAT_HTM_CD")]
		[DisplayName("")]
		public string FOAT_HTM_CD { get; set; }
		[Persistent("JOMINY_HTM_CD")]
		[DisplayName("")]
		public string JOMINY_HTM_CD { get; set; }
		[Persistent("STRUCT_HTM_CD")]
		[DisplayName("")]
		public string STRUCT_HTM_CD { get; set; }
		/// <summary>
		/// A single string serves both HIC and SSCC, so the two groups cannot hold different values
		/// for it.
		/// </summary>
		[Persistent("HIC_SSCC_HTM_CD")]
		[DisplayName("")]
		public string HIC_SSCC_HTM_CD { get; set; }
		/// <summary>
		/// The four *_TENCIL_SMP_WID values are strings, not numbers, so any arithmetic on them
		/// needs parsing first. SHEAR_SMP_WID further down is a string too.
		/// </summary>
		[Persistent("TENCIL_SMP_WID")]
		[DisplayName("")]
		public string TENCIL_SMP_WID { get; set; }
		[Persistent("A_TENCIL_SMP_WID")]
		[DisplayName("")]
		public string A_TENCIL_SMP_WID { get; set; }
		[Persistent("HGT_TENCIL_SMP_WID")]
		[DisplayName("")]
		public string HGT_TENCIL_SMP_WID { get; set; }
		[Persistent("A_HGT_TENCIL_SMP_WID")]
		[DisplayName("")]
		public string A_HGT_TENCIL_SMP_WID { get; set; }
		[Persistent("PRE_SMP_LEN")]
		[DisplayName("")]
		public decimal PRE_SMP_LEN { get; set; }
		[Persistent("MID_SMP_LEN")]
		[DisplayName("")]
		public decimal MID_SMP_LEN { get; set; }
		/// <summary>
		/// SID_EXPAIN_MIN and SID_EXPAIN_AVE_MIN, and their A_ copies, are decimal. They have no
		/// maximum and no description code of their own.
		/// </summary>
		[Persistent("SID_EXPAIN_MIN")]
		[DisplayName("")]
		public decimal SID_EXPAIN_MIN { get; set; }
		[Persistent("SID_EXPAIN_AVE_MIN")]
		[DisplayName("")]
		public decimal SID_EXPAIN_AVE_MIN { get; set; }
		[Persistent("A_SID_EXPAIN_MIN")]
		[DisplayName("")]
		public decimal A_SID_EXPAIN_MIN { get; set; }
		[Persistent("A_SID_EXPAIN_AVE_MIN")]
		[DisplayName("")]
		public decimal A_SID_EXPAIN_AVE_MIN { get; set; }
		/// <summary>
		/// ZRA and HGT_ZRA each hold int *_MIN and *_AVE_MIN values and a description code. The
		/// A_ZRA copy is declared further down, between Z_TS and A_Z_TS.
		/// </summary>
		[Persistent("ZRA_MIN")]
		[DisplayName("")]
		public int ZRA_MIN { get; set; }
		[Persistent("ZRA_AVE_MIN")]
		[DisplayName("")]
		public int ZRA_AVE_MIN { get; set; }
		[Persistent("ZRA_DSC_CD")]
		[DisplayName("")]
		public string ZRA_DSC_CD { get; set; }
		[Persistent("HGT_ZRA_MIN")]
		[DisplayName("")]
		public int HGT_ZRA_MIN { get; set; }
		[Persistent("HGT_ZRA_AVE_MIN")]
		[DisplayName("")]
		public int HGT_ZRA_AVE_MIN { get; set; }
		[Persistent("HGT_ZRA_DSC_CD")]
		[DisplayName("")]
		public string HGT_ZRA_DSC_CD { get; set; }
		/// <summary>
		/// BR_MAX is int, but BR_CNT, declared later, is a string. Comparing them means parsing
		/// BR_CNT first: the text 3 must become the int 3 before it can be checked against BR_MAX.
		/// </summary>
		[Persistent("BR_MAX")]
		[DisplayName("")]
		public int BR_MAX { get; set; }
		[Persistent("BR_DSC_CD")]
		[DisplayName("")]
		public string BR_DSC_CD { get; set; }
		/// <summary>
		/// NDT has only a description code in this class.
		/// </summary>
		[Persistent("NDT_DSC_CD")]
		[DisplayName("")]
		public string NDT_DSC_CD { get; set; }
		/// <summary>
		/// The A_STRESS entries are five numbered slots laid out by attribute rather than by slot.
		/// All five DSC_CD strings come first, then the decimal MIN and MAX pairs for slots 1 to 5,
		/// then the five CON, five NAME and five FM strings. Slot 2, for example, is spread over
		/// A_STRESS_RT_DSC_CD2, A_STRESS_RT_MIN2, A_STRESS_RT_MAX2, A_STRESS_RT_CON2,
		/// A_STRESS_NAME2 and A_STRESS_RT_FM2.
		/// </summary>
		[Persistent("A_STRESS_RT_DSC_CD1")]
		[DisplayName("")]
		public string A_STRESS_RT_DSC_CD1 { get; set; }
		[Persistent("A_STRESS_RT_DSC_CD2")]
		[DisplayName("")]
		public string A_STRESS_RT_DSC_CD2 { get; set; }
		[Persistent("A_STRESS_RT_DSC_CD3")]
		[DisplayName("")]
		public string A_STRESS_RT_DSC_CD3 { get; set; }
		[Persistent("A_STRESS_RT_DSC_CD4")]
		[DisplayName("")]
		public string A_STRESS_RT_DSC_CD4 { get; set; }
		[Persistent("A_STRESS_RT_DSC_CD5")]
		[DisplayName("")]
		public string A_STRESS_RT_DSC_CD5 { get; set; }
		/// <summary>
		/// These MIN and MAX pairs are decimal and start at 0, so an unfilled slot reads 0 for
		/// both, while its string properties stay null.
		/// </summary>
		[Persistent("A_STRESS_RT_MIN1")]
		[DisplayName("")]
		public decimal A_STRESS_RT_MIN1 { get; set; }
		[Persistent("A_STRESS_RT_MAX1")]
		[DisplayName("")]
		public decimal A_STRESS_RT_MAX1 { get; set; }
		[Persistent("A_STRESS_RT_MIN2")]
		[DisplayName("")]
		public decimal A_STRESS_RT_MIN2 { get; set; }
		[Persistent("A_STRESS_RT_MAX2")]
		[DisplayName("")]
		public decimal A_STRESS_RT_MAX2 { get; set; }
		[Persistent("A_STRESS_RT_MIN3")]
		[DisplayName("")]
		public decimal A_STRESS_RT_MIN3 { get; set; }
		[Persistent("A_STRESS_RT_MAX3")]
		[DisplayName("")]
		public decimal A_STRESS_RT_MAX3 { get; set; }
		[Persistent("A_STRESS_RT_MIN4")]
		[DisplayName("")]
		public decimal A_STRESS_RT_MIN4 { get; set; }
		[Persistent("A_STRESS_RT_MAX4")]
		[DisplayName("")]
		public decimal A_STRESS_RT_MAX4 { get; set; }
		[Persistent("A_STRESS_RT_MIN5")]
		[DisplayName("")]
		public decimal A_STRESS_RT_MIN5 { get; set; }
		[Persistent("A_STRESS_RT_MAX5")]
		[DisplayName("")]
		public decimal A_STRESS_RT_MAX5 { get; set; }
		/// <summary>
		/// The CON and FM strings carry no type or format constraint in this class.
		/// </summary>
		[Persistent("A_STRESS_RT_CON1")]
		[DisplayName("")]
		public string A_STRESS_RT_CON1 { get; set; }
		[Persistent("A_STRESS_RT_CON2")]
		[DisplayName("")]
		public string A_STRESS_RT_CON2 { get; set; }
		[Persistent("A_STRESS_RT_CON3")]
		[DisplayName("")]
		public string A_STRESS_RT_CON3 { get; set; }
		[Persistent("A_STRESS_RT_CON4")]
		[DisplayName("")]
		public string A_STRESS_RT_CON4 { get; set; }
		[Persistent("A_STRESS_RT_CON5")]
		[DisplayName("")]
		public string A_STRESS_RT_CON5 { get; set; }
		/// <summary>
		/// The NAME properties omit the RT_ segment that the other A_STRESS slot properties use, so
		/// a name pattern built from an index must treat them separately.
		/// </summary>
		[Persistent("A_STRESS_NAME1")]
		[DisplayName("")]
		public string A_STRESS_NAME1 { get; set; }
		[Persistent("A_STRESS_NAME2")]
		[DisplayName("")]
		public string A_STRESS_NAME2 { get; set; }
		[Persistent("A_STRESS_NAME3")]
		[DisplayName("")]
		public string A_STRESS_NAME3 { get; set; }
		[Persistent("A_STRESS_NAME4")]
		[DisplayName("")]
		public string A_STRESS_NAME4 { get; set; }
		[Persistent("A_STRESS_NAME5")]
		[DisplayName("")]
		public string A_STRESS_NAME5 { get; set; }
		[Persistent("A_STRESS_RT_FM1")]
		[DisplayName("")]
		public string A_STRESS_RT_FM1 { get; set; }
		[Persistent("A_STRESS_RT_FM2")]
		[DisplayName("")]
		public string A_STRESS_RT_FM2 { get; set; }
		[Persistent("A_STRESS_RT_FM3")]
		[DisplayName("")]
		public string A_STRESS_RT_FM3 { get; set; }
		[Persistent("A_STRESS_RT_FM4")]
		[DisplayName("")]
		public string A_STRESS_RT_FM4 { get; set; }
		[Persistent("A_STRESS_RT_FM5")]
		[DisplayName("")]
		public string A_STRESS_RT_FM5 { get; set; }
		/// <summary>
		/// UEL and A_UEL hold decimal limits, and unlike most groups they declare the description
		/// code before the limits.
		/// </summary>
		[Persistent("UEL_DSC_CD")]
		[DisplayName("")]
		public string UEL_DSC_CD { get; set; }
		[Persistent("UEL_MIN")]
		[DisplayName("")]
		public decimal UEL_MIN { get; set; }
		[Persistent("UEL_MAX")]
		[DisplayName("")]
		public decimal UEL_MAX { get; set; }
		[Persistent("A_UEL_DSC_CD")]
		[DisplayName("")]
		public string A_UEL_DSC_CD { get; set; }
		[Persistent("A_UEL_MIN")]
		[DisplayName("")]
		public decimal A_UEL_MIN { get; set; }
		[Persistent("A_UEL_MAX")]
		[DisplayName("")]
		public decimal A_UEL_MAX { get; set; }
		/// <summary>
		/// ROUNDSTD is a single string. Nothing in this class rounds any of the decimal properties.
		/// </summary>
		[Persistent("ROUNDSTD")]
		[DisplayName("")]
		public string ROUNDSTD { get; set; }
		/// <summary>
		/// A YP_TYPE_CD is declared here for each prefix (none, A_, HGT_ and A_HGT_), away from the
		/// YP ranges they go with.
		/// </summary>
		[Persistent("YP_TYPE_CD")]
		[DisplayName("")]
		public string YP_TYPE_CD { get; set; }
		[Persistent("A_YP_TYPE_CD")]
		[DisplayName("")]
		public string A_YP_TYPE_CD { get; set; }
		[Persistent("HGT_YP_TYPE_CD")]
		[DisplayName("")]
		public string HGT_YP_TYPE_CD { get; set; }
		[Persistent("A_HGT_YP_TYPE_CD")]
		[DisplayName("")]
		public string A_HGT_YP_TYPE_CD { get; set; }
		/// <summary>
		/// Likewise, the IMPACT_SIZE_CD strings for IMPACT, A_IMPACT, TIM_IMPACT and A_TIM_IMPACT
		/// sit here rather than inside their groups.
		/// </summary>
		[Persistent("IMPACT_SIZE_CD")]
		[DisplayName("")]
		public string IMPACT_SIZE_CD { get; set; }
		[Persistent("A_IMPACT_SIZE_CD")]
		[DisplayName("")]
		public string A_IMPACT_SIZE_CD { get; set; }
		[Persistent("TIM_IMPACT_SIZE_CD")]
		[DisplayName("")]
		public string TIM_IMPACT_SIZE_CD { get; set; }
		[Persistent("A_TIM_IMPACT_SIZE_CD")]
		[DisplayName("")]
		public string A_TIM_IMPACT_SIZE_CD { get; set; }
		[Persistent("HIC_STD_CD")]
		[DisplayName("")]
		public string HIC_STD_CD { get; set; }
		[Persistent("ABNOMAL_FRACT_CD")]
		[DisplayName("")]
		public string ABNOMAL_FRACT_CD { get; set; }
		[Persistent("CONFIG_FL")]
		[DisplayName("")]
		public string CONFIG_FL { get; set; }
		/// <summary>
		/// HIC_QTY is int, so it reads 0 on a new instance, unlike the string HIC_STD_CD just above
		/// it.
		/// </summary>
		[Persistent("HIC_QTY")]
		[DisplayName("")]
		public int HIC_QTY { get; set; }
		[Persistent("PWHT_FL")]
		[DisplayName("")]
		public string PWHT_FL { get; set; }
		[Persistent("BR_CNT")]
		[DisplayName("")]
		public string BR_CNT { get; set; }
		/// <summary>
		/// Z_TS and A_Z_TS have int limits like TS. A_ZRA, placed between them, copies ZRA with int
		/// values.
		/// </summary>
		[Persistent("Z_TS_MIN")]
		[DisplayName("")]
		public int Z_TS_MIN { get; set; }
		[Persistent("Z_TS_MAX")]
		[DisplayName("")]
		public int Z_TS_MAX { get; set; }
		[Persistent("Z_TS_DSC_CD")]
		[DisplayName("")]
		public string Z_TS_DSC_CD { get; set; }
		[Persistent("A_ZRA_MIN")]
		[DisplayName("")]
		public int A_ZRA_MIN { get; set; }
		[Persistent("A_ZRA_AVE_MIN")]
		[DisplayName("")]
		public int A_ZRA_AVE_MIN { get; set; }
		[Persistent("A_ZRA_DSC_CD")]
		[DisplayName("")]
		public string A_ZRA_DSC_CD { get; set; }
		[Persistent("A_Z_TS_MIN")]
		[DisplayName("")]
		public int A_Z_TS_MIN { get; set; }
		[Persistent("A_Z_TS_MAX")]
		[DisplayName("")]
		public int A_Z_TS_MAX { get; set; }
		[Persistent("A_Z_TS_DSC_CD")]
		[DisplayName("")]
		public string A_Z_TS_DSC_CD { get; set; }
		/// <summary>
		/// MECH_FRACT_WID, MECH_FRACT_DEP and FLOW_LINE_MAX are decimal, while CRYSTALLINITY_MIN is
		/// int. MECH_SMP_CD comes after these properties, whereas most groups open with their
		/// sample code.
		/// </summary>
		[Persistent("MECH_FRACT_DSC_CD")]
		[DisplayName("")]
		public string MECH_FRACT_DSC_CD { get; set; }
		[Persistent("MECH_FRACT_WID")]
		[DisplayName("")]
		public decimal MECH_FRACT_WID { get; set; }
		[Persistent("MECH_FRACT_DEP")]
		[DisplayName("")]
		public decimal MECH_FRACT_DEP { get; set; }
		[Persistent("FLOW_LINE_MAX")]
		[DisplayName("")]
		public decimal FLOW_LINE_MAX { get; set; }
		[Persistent("CRYSTALLINITY_MIN")]
		[DisplayName("")]
		public int CRYSTALLINITY_MIN { get; set; }
		[Persistent("FLOW_LINE_DSC_CD")]
		[DisplayName("")]
		public string FLOW_LINE_DSC_CD { get; set; }
		[Persistent("MECH_SMP_CD")]
		[DisplayName("")]
		public string MECH_SMP_CD { get; set; }
		/// <summary>
		/// IN_BEND and EX_BEND copy the BEND layout of sample code, decimal diameter, int angle and
		/// description code. Their HTM codes follow directly after them, and their diameter units
		/// come further down.
		/// </summary>
		[Persistent("IN_BEND_SMP_CD")]
		[DisplayName("")]
		public string IN_BEND_SMP_CD { get; set; }
		[Persistent("IN_BEND_DIA")]
		[DisplayName("")]
		public decimal IN_BEND_DIA { get; set; }
		[Persistent("IN_BEND_ANGLE")]
		[DisplayName("")]
		public int IN_BEND_ANGLE { get; set; }
		[Persistent("IN_BEND_DSC_CD")]
		[DisplayName("")]
		public string IN_BEND_DSC_CD { get; set; }
		[Persistent("EX_BEND_SMP_CD")]
		[DisplayName("")]
		public string EX_BEND_SMP_CD { get; set; }
		[Persistent("EX_BEND_DIA")]
		[DisplayName("")]
		public decimal EX_BEND_DIA { get; set; }
		[Persistent("EX_BEND_ANGLE")]
		[DisplayName("")]
		public int EX_BEND_ANGLE { get; set; }
		[Persistent("EX_BEND_DSC_CD")]
		[DisplayName("")]
		public string EX_BEND_DSC_CD { get; set; }
		[Persistent("IN_BEND_HTM_CD")]
		[DisplayName("")]
		public string IN_BEND_HTM_CD { get; set; }
		[Persistent("EX_BEND_HTM_CD")]
		[DisplayName("")]
		public string EX_BEND_HTM_CD { get; set; }
		/// <summary>
		/// SHEAR has two numbered sets, SS1_ST and SS2_ST. Each has an int MIN and MAX, a type
		/// string and a description code, and the sets are followed by SHEAR_HTM_CD and the string
		/// SHEAR_SMP_WID.
		/// </summary>
		[Persistent("SHEAR_SMP_CD")]
		[DisplayName("")]
		public string SHEAR_SMP_CD { get; set; }
		[Persistent("SS1_ST_MIN")]
		[DisplayName("")]
		public int SS1_ST_MIN { get; set; }
		[Persistent("SS1_ST_MAX")]
		[DisplayName("")]
		public int SS1_ST_MAX { get; set; }
		[Persistent("SS1_ST_TYPE")]
		[DisplayName("")]
		public string SS1_ST_TYPE { get; set; }
		[Persistent("SS1_ST_DSC_CD")]
		[DisplayName("")]
		public string SS1_ST_DSC_CD { get; set; }
		[Persistent("SS2_ST_MIN")]
		[DisplayName("")]
		public int SS2_ST_MIN { get; set; }
		[Persistent("SS2_ST_MAX")]
		[DisplayName("")]
		public int SS2_ST_MAX { get; set; }
		[Persistent("SS2_ST_TYPE")]
		[DisplayName("")]
		public string SS2_ST_TYPE { get; set; }
		[Persistent("SS2_ST_DSC_CD")]
		[DisplayName("")]
		public string SS2_ST_DSC_CD { get; set; }
		[Persistent("SHEAR_HTM_CD")]
		[DisplayName("")]
		public string SHEAR_HTM_CD { get; set; }
		[Persistent("SHEAR_SMP_WID")]
		[DisplayName("")]
		public string SHEAR_SMP_WID { get; set; }
		/// <summary>
		/// Each bend diameter has its own unit string here. Changing a diameter without its unit
		/// leaves the pair describing a different value.
		/// </summary>
		[Persistent("BEND_DIA_UNIT")]
		[DisplayName("")]
		public string BEND_DIA_UNIT { get; set; }
		[Persistent("WLD_BEND_DIA_UNIT")]
		[DisplayName("")]
		public string WLD_BEND_DIA_UNIT { get; set; }
		[Persistent("A_BEND_DIA_UNIT")]
		[DisplayName("")]
		public string A_BEND_DIA_UNIT { get; set; }
		[Persistent("IN_BEND_DIA_UNIT")]
		[DisplayName("")]
		public string IN_BEND_DIA_UNIT { get; set; }
		[Persistent("EX_BEND_DIA_UNIT")]
		[DisplayName("")]
		public string EX_BEND_DIA_UNIT { get; set; }
		[Persistent("SMP_GC_TYPE")]
		[DisplayName("")]
		public string SMP_GC_TYPE { get; set; }
		/// <summary>
		/// HARD_NUM, A_HARD_NUM and WLD_HARD_NUM are strings, unlike the int hardness limits.
		/// int.Parse throws on non-numeric text, while int.TryParse returns false.
		/// </summary>
		[Persistent("HARD_NUM")]
		[DisplayName("")]
		public string HARD_NUM { get; set; }
		[Persistent("A_HARD_NUM")]
		[DisplayName("")]
		public string A_HARD_NUM { get; set; }
		[Persistent("WLD_HARD_NUM")]
		[DisplayName("")]
		public string WLD_HARD_NUM { get; set; }
		/// <summary>
		/// IF_NEW is the last property. Like the others, it is written to JSON under its own
		/// property name, since no JsonProperty attribute renames it.
		/// </summary>
		[Persistent("IF_NEW")]
		[DisplayName("")]
		public string IF_NEW { get; set; }
    }
}
