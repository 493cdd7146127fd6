/*
 * Holds one row of QP_TEST_RSLT test-result data as a flat set of get/set auto-properties, with no
 * constructor, methods, validation or computed values. The Table attribute names the table, and
 * each property's Persistent attribute carries a column name identical to the property name.
 * Newtonsoft's JsonObject attribute uses its default opt-out mode, so every public property is
 * serialized under its property name. Results come in parallel families (unprefixed, A_, HGT_,
 * A_HGT_, TIM_, A_TIM_, WLD_), each with numbered slots, and some with an _AVE slot that nothing
 * here keeps in step with those slots. Numeric properties are non-nullable, so a fresh instance
 * reads 0 wherever no value was assigned, while string properties read null.
 */
using System;
using System.ComponentModel;
using SOA.Persistent;
using dorrodor.IPD.Entity;
using Newtonsoft.Json;

namespace dorrodor.IPD.Entity.IpdPs
{
    /// <summary>
    /// The persistent name comes from each attribute string, but the JSON key comes from the
    /// property name itself. Renaming a property without also editing its Persistent string
    /// therefore changes the JSON output while the mapped name stays the same, and the two views of
    /// the row stop matching. Serializable lets runtime serializers copy the compiler-generated
    /// backing fields of every auto-property. The namespace, not the Models/Flagcheck folder, is
    /// what callers must import.
    /// </summary>
    [Serializable]
    [Table("QP_TEST_RSLT")]
    [JsonObject]

    public class QP_TEST_RSLT
    {
        #region [Identity property]

        /// <summary>
        /// SMP_NO and SMP_CUT_LOC are the only fields declared ahead of the results. Nothing in
        /// this type requires either one to be set, so both start as null until a caller or the
        /// persistence layer assigns them.
        /// </summary>
        [Persistent("SMP_NO")]
        [DisplayName("")]
        public string SMP_NO { get; set; }

        [Persistent("SMP_CUT_LOC")]
        [DisplayName("")]
        public string SMP_CUT_LOC { get; set; }

        /// <summary>
        /// YP_RST and TS_RST are int, but RA_RST is decimal. Copying RA_RST into either int field
        /// needs an explicit cast, and that cast truncates toward zero: 41.8m becomes 41, and -2.9m
        /// becomes -2.
        /// </summary>
        [Persistent("YP_RST")]
        [DisplayName("")]
        public int YP_RST { get; set; }

        [Persistent("TS_RST")]
        [DisplayName("")]
        public int TS_RST { get; set; }

        [Persistent("RA_RST")]
        [DisplayName("")]
        public decimal RA_RST { get; set; }

        /// <summary>
        /// Each *_EL_CD string is paired with the *_EL_RST declared right after it. EL_RST is
        /// decimal, while the SNPP_, SG_ and SP_ results are int. Code that walks these pairs
        /// generically has to branch on the result type instead of treating all four alike.
        /// </summary>
        [Persistent("EL_CD")]
        [DisplayName("")]
        public string EL_CD { get; set; }

        [Persistent("EL_RST")]
        [DisplayName("")]
        public decimal EL_RST { get; set; }

        [Persistent("SNPP_EL_CD")]
        [DisplayName("")]
        public string SNPP_EL_CD { get; set; }

        [Persistent("SNPP_EL_RST")]
        [DisplayName("")]
        public int SNPP_EL_RST { get; set; }

        [Persistent("SG_EL_CD")]
        [DisplayName("")]
        public string SG_EL_CD { get; set; }

        [Persistent("SG_EL_RST")]
        [DisplayName("")]
        public int SG_EL_RST { get; set; }

        [Persistent("SP_EL_CD")]
        [DisplayName("")]
        public string SP_EL_CD { get; set; }

        [Persistent("SP_EL_RST")]
        [DisplayName("")]
        public int SP_EL_RST { get; set; }

        /// <summary>
        /// The HGT_ block repeats the YP, TS, RA, EL, SNPP_EL and SP_EL fields, with the same type
        /// for each, but has no SG_EL pair. A field-for-field copy from the unprefixed block must
        /// skip SG_EL_CD and SG_EL_RST, because there is nothing on the HGT_ side to receive them.
        /// </summary>
        [Persistent("HGT_YP_RST")]
        [DisplayName("")]
        public int HGT_YP_RST { get; set; }

        [Persistent("HGT_TS_RST")]
        [DisplayName("")]
        public int HGT_TS_RST { get; set; }

        [Persistent("HGT_RA_RST")]
        [DisplayName("")]
        public decimal HGT_RA_RST { get; set; }

        [Persistent("HGT_EL_CD")]
        [DisplayName("")]
        public string HGT_EL_CD { get; set; }

        [Persistent("HGT_EL_RST")]
        [DisplayName("")]
        public decimal HGT_EL_RST { get; set; }

        [Persistent("HGT_SNPP_EL_CD")]
        [DisplayName("")]
        public string HGT_SNPP_EL_CD { get; set; }

        [Persistent("HGT_SNPP_EL_RST")]
        [DisplayName("")]
        public int HGT_SNPP_EL_RST { get; set; }

        [Persistent("HGT_SP_EL_CD")]
        [DisplayName("")]
        public string HGT_SP_EL_CD { get; set; }

        [Persistent("HGT_SP_EL_RST")]
        [DisplayName("")]
        public int HGT_SP_EL_RST { get; set; }

        /// <summary>
        /// IMPACT_TMP holds only a whole number, and its unit is kept separately in
        /// IMPACT_TMP_UNIT. Two records' temperatures are comparable only after their unit strings
        /// are checked. The same split of number and unit recurs for the A_, TIM_ and A_TIM_ impact
        /// blocks and for the GRAIN_SIZE, OST_GRAIN_SIZE and DWTT temperatures.
        /// </summary>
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

        /// <summary>
        /// IMPACT_RST1 to IMPACT_RST6 are six independent int slots. Nothing in this type fills
        /// IMPACT_RST_AVE from them or checks that it agrees with them.
        /// </summary>
        [Persistent("IMPACT_RST1")]
        [DisplayName("")]
        public int IMPACT_RST1 { get; set; }

        [Persistent("IMPACT_RST2")]
        [DisplayName("")]
        public int IMPACT_RST2 { get; set; }

        [Persistent("IMPACT_RST3")]
        [DisplayName("")]
        public int IMPACT_RST3 { get; set; }

        [Persistent("IMPACT_RST4")]
        [DisplayName("")]
        public int IMPACT_RST4 { get; set; }

        [Persistent("IMPACT_RST5")]
        [DisplayName("")]
        public int IMPACT_RST5 { get; set; }

        [Persistent("IMPACT_RST6")]
        [DisplayName("")]
        public int IMPACT_RST6 { get; set; }

        /// <summary>
        /// IMPACT_RST_AVE is an int, so a fractional mean cannot be stored as is. For example,
        /// slots 40, 42, 45, 41, 43 and 44 sum to 255, and 255 / 6 = 42.5. Whatever code writes
        /// this field must round or truncate to 43 or 42 before assigning.
        /// </summary>
        [Persistent("IMPACT_RST_AVE")]
        [DisplayName("")]
        public int IMPACT_RST_AVE { get; set; }

        /// <summary>
        /// This rate slot has no "1" suffix. Its companions IMPACT_RATE_RST2 to IMPACT_RATE_RST6
        /// and IMPACT_RATE_RST_AVE are declared much further down, so the full set can only be
        /// found by name, not by position in the class.
        /// </summary>
        [Persistent("IMPACT_RATE_RST")]
        [DisplayName("")]
        public decimal IMPACT_RATE_RST { get; set; }

        /// <summary>
        /// The A_IMPACT_ block mirrors the IMPACT_ block field for field, with the same types: KND,
        /// DIR, TMP, TMP_UNIT, RST1 to RST6, RST_AVE and RATE_RST. Its numbered rate slots also
        /// appear later, as A_IMPACT_RATE_RST2 onward.
        /// </summary>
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

        [Persistent("A_IMPACT_RST1")]
        [DisplayName("")]
        public int A_IMPACT_RST1 { get; set; }

        [Persistent("A_IMPACT_RST2")]
        [DisplayName("")]
        public int A_IMPACT_RST2 { get; set; }

        [Persistent("A_IMPACT_RST3")]
        [DisplayName("")]
        public int A_IMPACT_RST3 { get; set; }

        [Persistent("A_IMPACT_RST4")]
        [DisplayName("")]
        public int A_IMPACT_RST4 { get; set; }

        [Persistent("A_IMPACT_RST5")]
        [DisplayName("")]
        public int A_IMPACT_RST5 { get; set; }

        [Persistent("A_IMPACT_RST6")]
        [DisplayName("")]
        public int A_IMPACT_RST6 { get; set; }

        [Persistent("A_IMPACT_RST_AVE")]
        [DisplayName("")]
        public int A_IMPACT_RST_AVE { get; set; }

        [Persistent("A_IMPACT_RATE_RST")]
        [DisplayName("")]
        public decimal A_IMPACT_RATE_RST { get; set; }

        /// <summary>
        /// TIM_IMPACT_ mirrors the IMPACT_ block up to TIM_IMPACT_RATE_RST, but no numbered rate
        /// slots (2 to 6 or _AVE) exist for it or for A_TIM_IMPACT_. Code that loops over all four
        /// impact families' rate sets must handle these two as single-rate families.
        /// </summary>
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

        [Persistent("TIM_IMPACT_RST1")]
        [DisplayName("")]
        public int TIM_IMPACT_RST1 { get; set; }

        [Persistent("TIM_IMPACT_RST2")]
        [DisplayName("")]
        public int TIM_IMPACT_RST2 { get; set; }

        [Persistent("TIM_IMPACT_RST3")]
        [DisplayName("")]
        public int TIM_IMPACT_RST3 { get; set; }

        [Persistent("TIM_IMPACT_RST4")]
        [DisplayName("")]
        public int TIM_IMPACT_RST4 { get; set; }

        [Persistent("TIM_IMPACT_RST5")]
        [DisplayName("")]
        public int TIM_IMPACT_RST5 { get; set; }

        [Persistent("TIM_IMPACT_RST6")]
        [DisplayName("")]
        public int TIM_IMPACT_RST6 { get; set; }

        [Persistent("TIM_IMPACT_RST_AVE")]
        [DisplayName("")]
        public int TIM_IMPACT_RST_AVE { get; set; }

        [Persistent("TIM_IMPACT_RATE_RST")]
        [DisplayName("")]
        public decimal TIM_IMPACT_RATE_RST { get; set; }

        /// <summary>
        /// A_TIM_IMPACT_ follows the same layout and types as TIM_IMPACT_, including the single
        /// decimal rate field at its end.
        /// </summary>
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

        [Persistent("A_TIM_IMPACT_RST1")]
        [DisplayName("")]
        public int A_TIM_IMPACT_RST1 { get; set; }

        [Persistent("A_TIM_IMPACT_RST2")]
        [DisplayName("")]
        public int A_TIM_IMPACT_RST2 { get; set; }

        [Persistent("A_TIM_IMPACT_RST3")]
        [DisplayName("")]
        public int A_TIM_IMPACT_RST3 { get; set; }

        [Persistent("A_TIM_IMPACT_RST4")]
        [DisplayName("")]
        public int A_TIM_IMPACT_RST4 { get; set; }

        [Persistent("A_TIM_IMPACT_RST5")]
        [DisplayName("")]
        public int A_TIM_IMPACT_RST5 { get; set; }

        [Persistent("A_TIM_IMPACT_RST6")]
        [DisplayName("")]
        public int A_TIM_IMPACT_RST6 { get; set; }

        [Persistent("A_TIM_IMPACT_RST_AVE")]
        [DisplayName("")]
        public int A_TIM_IMPACT_RST_AVE { get; set; }

        [Persistent("A_TIM_IMPACT_RATE_RST")]
        [DisplayName("")]
        public decimal A_TIM_IMPACT_RATE_RST { get; set; }

        /// <summary>
        /// BEND_DIA is decimal and BEND_ANGLE is int, but BEND_RST is a string. Any judgement on a
        /// bend result is therefore a text comparison, which is case- and whitespace-sensitive
        /// unless the caller normalizes the value first.
        /// </summary>
        [Persistent("BEND_DIA")]
        [DisplayName("")]
        public decimal BEND_DIA { get; set; }

        [Persistent("BEND_ANGLE")]
        [DisplayName("")]
        public int BEND_ANGLE { get; set; }

        [Persistent("BEND_RST")]
        [DisplayName("")]
        public string BEND_RST { get; set; }

        /// <summary>
        /// HARD_RST is a single int here. The nine numbered hardness slots HARD_RST1 to HARD_RST9
        /// are separate properties declared near the end, and nothing links them to this value.
        /// </summary>
        [Persistent("HARD_TYP")]
        [DisplayName("")]
        public string HARD_TYP { get; set; }

        [Persistent("HARD_RST")]
        [DisplayName("")]
        public int HARD_RST { get; set; }

        [Persistent("UST_GRD_RST")]
        [DisplayName("")]
        public string UST_GRD_RST { get; set; }

        [Persistent("RMV_CAR_TYP")]
        [DisplayName("")]
        public string RMV_CAR_TYP { get; set; }

        [Persistent("RMV_CAR_RST")]
        [DisplayName("")]
        public decimal RMV_CAR_RST { get; set; }

        /// <summary>
        /// The GRAIN_SIZE_ group keeps method, temperature and temperature unit, time as an int,
        /// and the result as a decimal. OST_GRAIN_SIZE_ later repeats the same fields with the same
        /// types and adds a CHA string.
        /// </summary>
        [Persistent("GRAIN_SIZE_MTH")]
        [DisplayName("")]
        public string GRAIN_SIZE_MTH { get; set; }

        [Persistent("GRAIN_SIZE_TMP")]
        [DisplayName("")]
        public int GRAIN_SIZE_TMP { get; set; }

        [Persistent("GRAIN_SIZE_TMP_UNIT")]
        [DisplayName("")]
        public string GRAIN_SIZE_TMP_UNIT { get; set; }

        [Persistent("GRAIN_SIZE_TIME")]
        [DisplayName("")]
        public int GRAIN_SIZE_TIME { get; set; }

        [Persistent("GRAIN_SIZE_RST")]
        [DisplayName("")]
        public decimal GRAIN_SIZE_RST { get; set; }

        [Persistent("S_PRINT_RST")]
        [DisplayName("")]
        public decimal S_PRINT_RST { get; set; }

        /// <summary>
        /// Five name-code and grade pairs follow, numbered 1 to 5. The codes are strings and the
        /// grades are int, so an unset grade reads 0 and cannot be told apart from a stored 0.
        /// </summary>
        [Persistent("FRACT_NAME_CD1")]
        [DisplayName("")]
        public string FRACT_NAME_CD1 { get; set; }

        [Persistent("FRACT_GRD_RST1")]
        [DisplayName("")]
        public int FRACT_GRD_RST1 { get; set; }

        [Persistent("FRACT_NAME_CD2")]
        [DisplayName("")]
        public string FRACT_NAME_CD2 { get; set; }

        [Persistent("FRACT_GRD_RST2")]
        [DisplayName("")]
        public int FRACT_GRD_RST2 { get; set; }

        [Persistent("FRACT_NAME_CD3")]
        [DisplayName("")]
        public string FRACT_NAME_CD3 { get; set; }

        [Persistent("FRACT_GRD_RST3")]
        [DisplayName("")]
        public int FRACT_GRD_RST3 { get; set; }

        [Persistent("FRACT_NAME_CD4")]
        [DisplayName("")]
        public string FRACT_NAME_CD4 { get; set; }

        [Persistent("FRACT_GRD_RST4")]
        [DisplayName("")]
        public int FRACT_GRD_RST4 { get; set; }

        [Persistent("FRACT_NAME_CD5")]
        [DisplayName("")]
        public string FRACT_NAME_CD5 { get; set; }

        [Persistent("FRACT_GRD_RST5")]
        [DisplayName("")]
        public int FRACT_GRD_RST5 { get; set; }

        /// <summary>
        /// Every NON_METAL_ field here is a string, including the results. They form an A series
        /// and a B series of four code/result pairs each. Sorting results ordinally puts "10"
        /// before "9", so numeric ordering needs parsing first. The matching ARST1X to BRST4X
        /// strings are declared near the end.
        /// </summary>
        [Persistent("NON_METAL_TYP")]
        [DisplayName("")]
        public string NON_METAL_TYP { get; set; }

        [Persistent("NON_METAL_ACD1")]
        [DisplayName("")]
        public string NON_METAL_ACD1 { get; set; }

        [Persistent("NON_METAL_ARST1")]
        [DisplayName("")]
        public string NON_METAL_ARST1 { get; set; }

        [Persistent("NON_METAL_ACD2")]
        [DisplayName("")]
        public string NON_METAL_ACD2 { get; set; }

        [Persistent("NON_METAL_ARST2")]
        [DisplayName("")]
        public string NON_METAL_ARST2 { get; set; }

        [Persistent("NON_METAL_ACD3")]
        [DisplayName("")]
        public string NON_METAL_ACD3 { get; set; }

        [Persistent("NON_METAL_ARST3")]
        [DisplayName("")]
        public string NON_METAL_ARST3 { get; set; }

        [Persistent("NON_METAL_ACD4")]
        [DisplayName("")]
        public string NON_METAL_ACD4 { get; set; }

        [Persistent("NON_METAL_ARST4")]
        [DisplayName("")]
        public string NON_METAL_ARST4 { get; set; }

        [Persistent("NON_METAL_BCD1")]
        [DisplayName("")]
        public string NON_METAL_BCD1 { get; set; }

        [Persistent("NON_METAL_BRST1")]
        [DisplayName("")]
        public string NON_METAL_BRST1 { get; set; }

        [Persistent("NON_METAL_BCD2")]
        [DisplayName("")]
        public string NON_METAL_BCD2 { get; set; }

        [Persistent("NON_METAL_BRST2")]
        [DisplayName("")]
        public string NON_METAL_BRST2 { get; set; }

        [Persistent("NON_METAL_BCD3")]
        [DisplayName("")]
        public string NON_METAL_BCD3 { get; set; }

        [Persistent("NON_METAL_BRST3")]
        [DisplayName("")]
        public string NON_METAL_BRST3 { get; set; }

        [Persistent("NON_METAL_BCD4")]
        [DisplayName("")]
        public string NON_METAL_BCD4 { get; set; }

        [Persistent("NON_METAL_BRST4")]
        [DisplayName("")]
        public string NON_METAL_BRST4 { get; set; }

        /// <summary>
        /// Five ACD_DFT_TYP/ACD_RST pairs are numbered 1 to 5, with a string type code and a
        /// decimal result in each pair.
        /// </summary>
        [Persistent("ACD_DFT_TYP1")]
        [DisplayName("")]
        public string ACD_DFT_TYP1 { get; set; }

        [Persistent("ACD_RST1")]
        [DisplayName("")]
        public decimal ACD_RST1 { get; set; }

        [Persistent("ACD_DFT_TYP2")]
        [DisplayName("")]
        public string ACD_DFT_TYP2 { get; set; }

        [Persistent("ACD_RST2")]
        [DisplayName("")]
        public decimal ACD_RST2 { get; set; }

        [Persistent("ACD_DFT_TYP3")]
        [DisplayName("")]
        public string ACD_DFT_TYP3 { get; set; }

        [Persistent("ACD_RST3")]
        [DisplayName("")]
        public decimal ACD_RST3 { get; set; }

        [Persistent("ACD_DFT_TYP4")]
        [DisplayName("")]
        public string ACD_DFT_TYP4 { get; set; }

        [Persistent("ACD_RST4")]
        [DisplayName("")]
        public decimal ACD_RST4 { get; set; }

        [Persistent("ACD_DFT_TYP5")]
        [DisplayName("")]
        public string ACD_DFT_TYP5 { get; set; }

        [Persistent("ACD_RST5")]
        [DisplayName("")]
        public decimal ACD_RST5 { get; set; }

        [Persistent("FOAT_RST")]
        [DisplayName("")]
        public string FOAT_RST { get; set; }

        /// <summary>
        /// JOMINY_DIST is decimal, while the TOP and BOT results are int. Two further sets, with
        /// suffixes 2 and 3, appear later at JOMINY_DIST2 onward, and this first set carries no
        /// suffix.
        /// </summary>
        [Persistent("JOMINY_TYP")]
        [DisplayName("")]
        public string JOMINY_TYP { get; set; }

        [Persistent("JOMINY_DIST")]
        [DisplayName("")]
        public decimal JOMINY_DIST { get; set; }

        [Persistent("JOMINY_RST_TOP")]
        [DisplayName("")]
        public int JOMINY_RST_TOP { get; set; }

        [Persistent("JOMINY_RST_BOT")]
        [DisplayName("")]
        public int JOMINY_RST_BOT { get; set; }

        /// <summary>
        /// RPT_BEND_RST is an int, unlike BEND_RST, A_BEND_RST, WLD_BEND_RST, IN_BEND_RST and
        /// EX_BEND_RST, which are all strings. Code that treats every *_BEND_RST the same way will
        /// not compile against this one.
        /// </summary>
        [Persistent("RPT_BEND_RST")]
        [DisplayName("")]
        public int RPT_BEND_RST { get; set; }

        /// <summary>
        /// WLD_HARD_RST holds one int. WLD_HARD_RST1 to WLD_HARD_RST9 are separate slots declared
        /// later, matching the HARD_ and A_HARD_ numbered sets.
        /// </summary>
        [Persistent("WLD_HARD_TYP")]
        [DisplayName("")]
        public string WLD_HARD_TYP { get; set; }

        [Persistent("WLD_HARD_RST")]
        [DisplayName("")]
        public int WLD_HARD_RST { get; set; }

        /// <summary>
        /// The weld bend angle property is spelled WLD_BEND_ANG, whereas the other bend groups use
        /// *_BEND_ANGLE. A search or reflection-based lookup by the ANGLE suffix misses it.
        /// </summary>
        [Persistent("WLD_BEND_DIA")]
        [DisplayName("")]
        public decimal WLD_BEND_DIA { get; set; }

        [Persistent("WLD_BEND_ANG")]
        [DisplayName("")]
        public int WLD_BEND_ANG { get; set; }

        [Persistent("WLD_BEND_RST")]
        [DisplayName("")]
        public string WLD_BEND_RST { get; set; }

        /// <summary>
        /// HIC_SVT_KND is followed by the first of nine decimal CSR/CLR/CTR triples. Triples 2 to
        /// 9, together with HIC_STD_CD, are declared much later, so only set 1 sits beside the kind
        /// code.
        /// </summary>
        [Persistent("HIC_SVT_KND")]
        [DisplayName("")]
        public string HIC_SVT_KND { get; set; }

        [Persistent("HIC_CSR_RST1")]
        [DisplayName("")]
        public decimal HIC_CSR_RST1 { get; set; }

        [Persistent("HIC_CLR_RST1")]
        [DisplayName("")]
        public decimal HIC_CLR_RST1 { get; set; }

        [Persistent("HIC_CTR_RST1")]
        [DisplayName("")]
        public decimal HIC_CTR_RST1 { get; set; }

        [Persistent("SSCC_SVT_KND")]
        [DisplayName("")]
        public string SSCC_SVT_KND { get; set; }

        [Persistent("SSCC_YP_RST")]
        [DisplayName("")]
        public int SSCC_YP_RST { get; set; }

        /// <summary>
        /// DWTT_TMP has its unit in DWTT_TMP_UNIT. DWTT_YP_RST has no numeric suffix, and
        /// DWTT_YP_RST2, DWTT_YP_RST3 and DWTT_YP_RST_AVE appear later as separate int properties.
        /// </summary>
        [Persistent("DWTT_TMP")]
        [DisplayName("")]
        public int DWTT_TMP { get; set; }

        [Persistent("DWTT_TMP_UNIT")]
        [DisplayName("")]
        public string DWTT_TMP_UNIT { get; set; }

        [Persistent("DWTT_YP_RST")]
        [DisplayName("")]
        public int DWTT_YP_RST { get; set; }

        [Persistent("BELT_STR_GRD_RST")]
        [DisplayName("")]
        public decimal BELT_STR_GRD_RST { get; set; }

        /// <summary>
        /// QLTY_REC_NO and SHIP_QLTY_NO are plain strings. This type neither checks their format
        /// nor relates them to SMP_NO.
        /// </summary>
        [Persistent("QLTY_REC_NO")]
        [DisplayName("")]
        public string QLTY_REC_NO { get; set; }

        [Persistent("SHIP_QLTY_NO")]
        [DisplayName("")]
        public string SHIP_QLTY_NO { get; set; }

        /// <summary>
        /// Dates and times are kept as strings, not DateTime. Nothing here parses or checks them,
        /// so comparing two records' dates is a text comparison unless the caller parses them
        /// first, and a malformed value passes through unchanged.
        /// </summary>
        [Persistent("TEST_DATE")]
        [DisplayName("")]
        public string TEST_DATE { get; set; }

        [Persistent("TEST_TIME")]
        [DisplayName("")]
        public string TEST_TIME { get; set; }

        [Persistent("TEST_RCPT_DATE")]
        [DisplayName("")]
        public string TEST_RCPT_DATE { get; set; }

        [Persistent("TEST_RCPT_TIME")]
        [DisplayName("")]
        public string TEST_RCPT_TIME { get; set; }

        /// <summary>
        /// The INS_ and UPD_ date, time and employee fields and LST_PGM are ordinary settable
        /// strings. Nothing in this type stamps them on insert or update, so whatever code saves
        /// the row has to fill them itself.
        /// </summary>
        [Persistent("INS_DATE")]
        [DisplayName("")]
        public string INS_DATE { get; set; }

        [Persistent("INS_TIME")]
        [DisplayName("")]
        public string INS_TIME { get; set; }

        [Persistent("INS_EMP")]
        [DisplayName("")]
        public string INS_EMP { get; set; }

        [Persistent("LST_PGM")]
        [DisplayName("")]
        public string LST_PGM { get; set; }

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
        /// YR_RST is declared away from the other unprefixed tensile fields. Its counterpart
        /// A_YR_RST sits in the A_ block, and no HGT_ or A_HGT_ version exists.
        /// </summary>
        [Persistent("YR_RST")]
        [DisplayName("")]
        public decimal YR_RST { get; set; }

        /// <summary>
        /// These five numbered slots and the _AVE slot continue IMPACT_RATE_RST, which serves as
        /// the unsuffixed first value. All of them are decimal, so a mean stored here can keep its
        /// fraction, unlike IMPACT_RST_AVE.
        /// </summary>
        [Persistent("IMPACT_RATE_RST2")]
        [DisplayName("")]
        public decimal IMPACT_RATE_RST2 { get; set; }

        [Persistent("IMPACT_RATE_RST3")]
        [DisplayName("")]
        public decimal IMPACT_RATE_RST3 { get; set; }

        [Persistent("IMPACT_RATE_RST4")]
        [DisplayName("")]
        public decimal IMPACT_RATE_RST4 { get; set; }

        [Persistent("IMPACT_RATE_RST5")]
        [DisplayName("")]
        public decimal IMPACT_RATE_RST5 { get; set; }

        [Persistent("IMPACT_RATE_RST6")]
        [DisplayName("")]
        public decimal IMPACT_RATE_RST6 { get; set; }

        [Persistent("IMPACT_RATE_RST_AVE")]
        [DisplayName("")]
        public decimal IMPACT_RATE_RST_AVE { get; set; }

        /// <summary>
        /// The second and third Jominy sets repeat the decimal distance and the int TOP and BOT
        /// results of the unsuffixed first set.
        /// </summary>
        [Persistent("JOMINY_DIST2")]
        [DisplayName("")]
        public decimal JOMINY_DIST2 { get; set; }

        [Persistent("JOMINY_RST_TOP2")]
        [DisplayName("")]
        public int JOMINY_RST_TOP2 { get; set; }

        [Persistent("JOMINY_RST_BOT2")]
        [DisplayName("")]
        public int JOMINY_RST_BOT2 { get; set; }

        [Persistent("JOMINY_DIST3")]
        [DisplayName("")]
        public decimal JOMINY_DIST3 { get; set; }

        [Persistent("JOMINY_RST_TOP3")]
        [DisplayName("")]
        public int JOMINY_RST_TOP3 { get; set; }

        [Persistent("JOMINY_RST_BOT3")]
        [DisplayName("")]
        public int JOMINY_RST_BOT3 { get; set; }

        [Persistent("DWTT_YP_RST2")]
        [DisplayName("")]
        public int DWTT_YP_RST2 { get; set; }

        [Persistent("DWTT_YP_RST3")]
        [DisplayName("")]
        public int DWTT_YP_RST3 { get; set; }

        [Persistent("DWTT_YP_RST_AVE")]
        [DisplayName("")]
        public int DWTT_YP_RST_AVE { get; set; }

        [Persistent("A_IMPACT_RATE_RST2")]
        [DisplayName("")]
        public decimal A_IMPACT_RATE_RST2 { get; set; }

        [Persistent("A_IMPACT_RATE_RST3")]
        [DisplayName("")]
        public decimal A_IMPACT_RATE_RST3 { get; set; }

        [Persistent("A_IMPACT_RATE_RST4")]
        [DisplayName("")]
        public decimal A_IMPACT_RATE_RST4 { get; set; }

        [Persistent("A_IMPACT_RATE_RST5")]
        [DisplayName("")]
        public decimal A_IMPACT_RATE_RST5 { get; set; }

        [Persistent("A_IMPACT_RATE_RST6")]
        [DisplayName("")]
        public decimal A_IMPACT_RATE_RST6 { get; set; }

        [Persistent("A_IMPACT_RATE_RST_AVE")]
        [DisplayName("")]
        public decimal A_IMPACT_RATE_RST_AVE { get; set; }

        /// <summary>
        /// RA_RST2, RA_RST3 and RA_RST_AVE continue the decimal RA_RST series. The same
        /// three-plus-average shape recurs for HGT_RA_, A_RA_ and A_HGT_RA_.
        /// </summary>
        [Persistent("RA_RST2")]
        [DisplayName("")]
        public decimal RA_RST2 { get; set; }

        [Persistent("RA_RST3")]
        [DisplayName("")]
        public decimal RA_RST3 { get; set; }

        [Persistent("RA_RST_AVE")]
        [DisplayName("")]
        public decimal RA_RST_AVE { get; set; }

        /// <summary>
        /// One sample-size string is kept for each of the four impact families. These values are
        /// independent, and nothing here requires them to agree with one another.
        /// </summary>
        [Persistent("IMPACT_SMP_SIZE")]
        [DisplayName("")]
        public string IMPACT_SMP_SIZE { get; set; }

        [Persistent("A_IMPACT_SMP_SIZE")]
        [DisplayName("")]
        public string A_IMPACT_SMP_SIZE { get; set; }

        [Persistent("TIM_IMPACT_SMP_SIZE")]
        [DisplayName("")]
        public string TIM_IMPACT_SMP_SIZE { get; set; }

        [Persistent("A_TIM_IMPACT_SMP_SIZE")]
        [DisplayName("")]
        public string A_TIM_IMPACT_SMP_SIZE { get; set; }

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

        [Persistent("OST_GRAIN_SIZE_RST")]
        [DisplayName("")]
        public decimal OST_GRAIN_SIZE_RST { get; set; }

        [Persistent("NON_METAL_DS_RST")]
        [DisplayName("")]
        public string NON_METAL_DS_RST { get; set; }

        [Persistent("NON_METAL_TIN_RST")]
        [DisplayName("")]
        public decimal NON_METAL_TIN_RST { get; set; }

        /// <summary>
        /// HGT_RA_RST2, HGT_RA_RST3 and HGT_RA_RST_AVE extend HGT_RA_RST the same way RA_RST2
        /// onward extend RA_RST.
        /// </summary>
        [Persistent("HGT_RA_RST2")]
        [DisplayName("")]
        public decimal HGT_RA_RST2 { get; set; }

        [Persistent("HGT_RA_RST3")]
        [DisplayName("")]
        public decimal HGT_RA_RST3 { get; set; }

        [Persistent("HGT_RA_RST_AVE")]
        [DisplayName("")]
        public decimal HGT_RA_RST_AVE { get; set; }

        /// <summary>
        /// The A_ tensile block mirrors the unprefixed one, including the SG_EL pair and a YR
        /// result. EL_RST stays decimal while the SNPP, SG and SP results stay int.
        /// </summary>
        [Persistent("A_YP_RST")]
        [DisplayName("")]
        public int A_YP_RST { get; set; }

        [Persistent("A_TS_RST")]
        [DisplayName("")]
        public int A_TS_RST { get; set; }

        [Persistent("A_RA_RST")]
        [DisplayName("")]
        public decimal A_RA_RST { get; set; }

        [Persistent("A_RA_RST2")]
        [DisplayName("")]
        public decimal A_RA_RST2 { get; set; }

        [Persistent("A_RA_RST3")]
        [DisplayName("")]
        public decimal A_RA_RST3 { get; set; }

        [Persistent("A_RA_RST_AVE")]
        [DisplayName("")]
        public decimal A_RA_RST_AVE { get; set; }

        [Persistent("A_EL_CD")]
        [DisplayName("")]
        public string A_EL_CD { get; set; }

        [Persistent("A_EL_RST")]
        [DisplayName("")]
        public decimal A_EL_RST { get; set; }

        [Persistent("A_YR_RST")]
        [DisplayName("")]
        public decimal A_YR_RST { get; set; }

        [Persistent("A_SNPP_EL_CD")]
        [DisplayName("")]
        public string A_SNPP_EL_CD { get; set; }

        [Persistent("A_SNPP_EL_RST")]
        [DisplayName("")]
        public int A_SNPP_EL_RST { get; set; }

        [Persistent("A_SG_EL_CD")]
        [DisplayName("")]
        public string A_SG_EL_CD { get; set; }

        [Persistent("A_SG_EL_RST")]
        [DisplayName("")]
        public int A_SG_EL_RST { get; set; }

        [Persistent("A_SP_EL_CD")]
        [DisplayName("")]
        public string A_SP_EL_CD { get; set; }

        [Persistent("A_SP_EL_RST")]
        [DisplayName("")]
        public int A_SP_EL_RST { get; set; }

        /// <summary>
        /// The A_HGT_ block mirrors HGT_, including its RA series and its lack of an SG_EL pair.
        /// </summary>
        [Persistent("A_HGT_YP_RST")]
        [DisplayName("")]
        public int A_HGT_YP_RST { get; set; }

        [Persistent("A_HGT_TS_RST")]
        [DisplayName("")]
        public int A_HGT_TS_RST { get; set; }

        [Persistent("A_HGT_RA_RST")]
        [DisplayName("")]
        public decimal A_HGT_RA_RST { get; set; }

        [Persistent("A_HGT_RA_RST2")]
        [DisplayName("")]
        public decimal A_HGT_RA_RST2 { get; set; }

        [Persistent("A_HGT_RA_RST3")]
        [DisplayName("")]
        public decimal A_HGT_RA_RST3 { get; set; }

        [Persistent("A_HGT_RA_RST_AVE")]
        [DisplayName("")]
        public decimal A_HGT_RA_RST_AVE { get; set; }

        [Persistent("A_HGT_EL_CD")]
        [DisplayName("")]
        public string A_HGT_EL_CD { get; set; }

        [Persistent("A_HGT_EL_RST")]
        [DisplayName("")]
        public decimal A_HGT_EL_RST { get; set; }

        [Persistent("A_HGT_SNPP_EL_CD")]
        [DisplayName("")]
        public string A_HGT_SNPP_EL_CD { get; set; }

        [Persistent("A_HGT_SNPP_EL_RST")]
        [DisplayName("")]
        public int A_HGT_SNPP_EL_RST { get; set; }

        [Persistent("A_HGT_SP_EL_CD")]
        [DisplayName("")]
        public string A_HGT_SP_EL_CD { get; set; }

        [Persistent("A_HGT_SP_EL_RST")]
        [DisplayName("")]
        public int A_HGT_SP_EL_RST { get; set; }

        [Persistent("A_BEND_DIA")]
        [DisplayName("")]
        public decimal A_BEND_DIA { get; set; }

        [Persistent("A_BEND_ANGLE")]
        [DisplayName("")]
        public int A_BEND_ANGLE { get; set; }

        [Persistent("A_BEND_RST")]
        [DisplayName("")]
        public string A_BEND_RST { get; set; }

        [Persistent("A_HARD_TYP")]
        [DisplayName("")]
        public string A_HARD_TYP { get; set; }

        [Persistent("A_HARD_RST")]
        [DisplayName("")]
        public int A_HARD_RST { get; set; }

        /// <summary>
        /// Twenty-one *_HTM_CD strings follow, one per test family. The non-metallic family's code
        /// is named NO_METAL_HTM_CD, not NON_METAL_, so a prefix search on NON_METAL misses it.
        /// METAL_HTM_CD is a separate field with its own value.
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

        [Persistent("HIC_SSCC_HTM_CD")]
        [DisplayName("")]
        public string HIC_SSCC_HTM_CD { get; set; }

        /// <summary>
        /// SID_EXPAIN_RST1 to SID_EXPAIN_RST6 and SID_EXPAIN_RST_AVE are decimal, and the A_ set
        /// below repeats them. As with the other averages, nothing here derives the _AVE value from
        /// the six slots.
        /// </summary>
        [Persistent("SID_EXPAIN_RST1")]
        [DisplayName("")]
        public decimal SID_EXPAIN_RST1 { get; set; }

        [Persistent("SID_EXPAIN_RST2")]
        [DisplayName("")]
        public decimal SID_EXPAIN_RST2 { get; set; }

        [Persistent("SID_EXPAIN_RST3")]
        [DisplayName("")]
        public decimal SID_EXPAIN_RST3 { get; set; }

        [Persistent("SID_EXPAIN_RST4")]
        [DisplayName("")]
        public decimal SID_EXPAIN_RST4 { get; set; }

        [Persistent("SID_EXPAIN_RST5")]
        [DisplayName("")]
        public decimal SID_EXPAIN_RST5 { get; set; }

        [Persistent("SID_EXPAIN_RST6")]
        [DisplayName("")]
        public decimal SID_EXPAIN_RST6 { get; set; }

        [Persistent("SID_EXPAIN_RST_AVE")]
        [DisplayName("")]
        public decimal SID_EXPAIN_RST_AVE { get; set; }

        [Persistent("A_SID_EXPAIN_RST1")]
        [DisplayName("")]
        public decimal A_SID_EXPAIN_RST1 { get; set; }

        [Persistent("A_SID_EXPAIN_RST2")]
        [DisplayName("")]
        public decimal A_SID_EXPAIN_RST2 { get; set; }

        [Persistent("A_SID_EXPAIN_RST3")]
        [DisplayName("")]
        public decimal A_SID_EXPAIN_RST3 { get; set; }

        [Persistent("A_SID_EXPAIN_RST4")]
        [DisplayName("")]
        public decimal A_SID_EXPAIN_RST4 { get; set; }

        [Persistent("A_SID_EXPAIN_RST5")]
        [DisplayName("")]
        public decimal A_SID_EXPAIN_RST5 { get; set; }

        [Persistent("A_SID_EXPAIN_RST6")]
        [DisplayName("")]
        public decimal A_SID_EXPAIN_RST6 { get; set; }

        [Persistent("A_SID_EXPAIN_RST_AVE")]
        [DisplayName("")]
        public decimal A_SID_EXPAIN_RST_AVE { get; set; }

        /// <summary>
        /// ZRA_RST1 to ZRA_RST3 and ZRA_RST_AVE are decimal. ZRA_RST4 to ZRA_RST6 are declared much
        /// later, so the average field sits between the two halves of its set.
        /// </summary>
        [Persistent("ZRA_RST1")]
        [DisplayName("")]
        public decimal ZRA_RST1 { get; set; }

        [Persistent("ZRA_RST2")]
        [DisplayName("")]
        public decimal ZRA_RST2 { get; set; }

        [Persistent("ZRA_RST3")]
        [DisplayName("")]
        public decimal ZRA_RST3 { get; set; }

        [Persistent("ZRA_RST_AVE")]
        [DisplayName("")]
        public decimal ZRA_RST_AVE { get; set; }

        /// <summary>
        /// HGT_ZRA_ has only slots 1 to 3 plus _AVE; no HGT_ZRA_RST4 to HGT_ZRA_RST6 exist.
        /// </summary>
        [Persistent("HGT_ZRA_RST1")]
        [DisplayName("")]
        public decimal HGT_ZRA_RST1 { get; set; }

        [Persistent("HGT_ZRA_RST2")]
        [DisplayName("")]
        public decimal HGT_ZRA_RST2 { get; set; }

        [Persistent("HGT_ZRA_RST3")]
        [DisplayName("")]
        public decimal HGT_ZRA_RST3 { get; set; }

        [Persistent("HGT_ZRA_RST_AVE")]
        [DisplayName("")]
        public decimal HGT_ZRA_RST_AVE { get; set; }

        [Persistent("NDT_RST")]
        [DisplayName("")]
        public string NDT_RST { get; set; }

        /// <summary>
        /// Five int stress values are paired by number with five decimal RT values. Only
        /// A_-prefixed versions of these exist.
        /// </summary>
        [Persistent("A_STRESS_VAL1")]
        [DisplayName("")]
        public int A_STRESS_VAL1 { get; set; }

        [Persistent("A_STRESS_VAL2")]
        [DisplayName("")]
        public int A_STRESS_VAL2 { get; set; }

        [Persistent("A_STRESS_VAL3")]
        [DisplayName("")]
        public int A_STRESS_VAL3 { get; set; }

        [Persistent("A_STRESS_VAL4")]
        [DisplayName("")]
        public int A_STRESS_VAL4 { get; set; }

        [Persistent("A_STRESS_VAL5")]
        [DisplayName("")]
        public int A_STRESS_VAL5 { get; set; }

        [Persistent("A_STRESS_RT_VAL1")]
        [DisplayName("")]
        public decimal A_STRESS_RT_VAL1 { get; set; }

        [Persistent("A_STRESS_RT_VAL2")]
        [DisplayName("")]
        public decimal A_STRESS_RT_VAL2 { get; set; }

        [Persistent("A_STRESS_RT_VAL3")]
        [DisplayName("")]
        public decimal A_STRESS_RT_VAL3 { get; set; }

        [Persistent("A_STRESS_RT_VAL4")]
        [DisplayName("")]
        public decimal A_STRESS_RT_VAL4 { get; set; }

        [Persistent("A_STRESS_RT_VAL5")]
        [DisplayName("")]
        public decimal A_STRESS_RT_VAL5 { get; set; }

        /// <summary>
        /// UEL_VAL and A_UEL_VAL are single decimal values and have no numbered slots.
        /// </summary>
        [Persistent("UEL_VAL")]
        [DisplayName("")]
        public decimal UEL_VAL { get; set; }

        [Persistent("A_UEL_VAL")]
        [DisplayName("")]
        public decimal A_UEL_VAL { get; set; }

        /// <summary>
        /// HIC_STD_CD is one code for the whole HIC record. The decimal triples 2 to 9 below extend
        /// set 1, which is declared next to HIC_SVT_KND.
        /// </summary>
        [Persistent("HIC_STD_CD")]
        [DisplayName("")]
        public string HIC_STD_CD { get; set; }

        [Persistent("HIC_CSR_RST2")]
        [DisplayName("")]
        public decimal HIC_CSR_RST2 { get; set; }

        [Persistent("HIC_CLR_RST2")]
        [DisplayName("")]
        public decimal HIC_CLR_RST2 { get; set; }

        [Persistent("HIC_CTR_RST2")]
        [DisplayName("")]
        public decimal HIC_CTR_RST2 { get; set; }

        [Persistent("HIC_CSR_RST3")]
        [DisplayName("")]
        public decimal HIC_CSR_RST3 { get; set; }

        [Persistent("HIC_CLR_RST3")]
        [DisplayName("")]
        public decimal HIC_CLR_RST3 { get; set; }

        [Persistent("HIC_CTR_RST3")]
        [DisplayName("")]
        public decimal HIC_CTR_RST3 { get; set; }

        [Persistent("HIC_CSR_RST4")]
        [DisplayName("")]
        public decimal HIC_CSR_RST4 { get; set; }

        [Persistent("HIC_CLR_RST4")]
        [DisplayName("")]
        public decimal HIC_CLR_RST4 { get; set; }

        [Persistent("HIC_CTR_RST4")]
        [DisplayName("")]
        public decimal HIC_CTR_RST4 { get; set; }

        [Persistent("HIC_CSR_RST5")]
        [DisplayName("")]
        public decimal HIC_CSR_RST5 { get; set; }

        [Persistent("HIC_CLR_RST5")]
        [DisplayName("")]
        public decimal HIC_CLR_RST5 { get; set; }

        [Persistent("HIC_CTR_RST5")]
        [DisplayName("")]
        public decimal HIC_CTR_RST5 { get; set; }

        [Persistent("HIC_CSR_RST6")]
        [DisplayName("")]
        public decimal HIC_CSR_RST6 { get; set; }

        [Persistent("HIC_CLR_RST6")]
        [DisplayName("")]
        public decimal HIC_CLR_RST6 { get; set; }

        [Persistent("HIC_CTR_RST6")]
        [DisplayName("")]
        public decimal HIC_CTR_RST6 { get; set; }

        [Persistent("HIC_CSR_RST7")]
        [DisplayName("")]
        public decimal HIC_CSR_RST7 { get; set; }

        [Persistent("HIC_CLR_RST7")]
        [DisplayName("")]
        public decimal HIC_CLR_RST7 { get; set; }

        [Persistent("HIC_CTR_RST7")]
        [DisplayName("")]
        public decimal HIC_CTR_RST7 { get; set; }

        [Persistent("HIC_CSR_RST8")]
        [DisplayName("")]
        public decimal HIC_CSR_RST8 { get; set; }

        [Persistent("HIC_CLR_RST8")]
        [DisplayName("")]
        public decimal HIC_CLR_RST8 { get; set; }

        [Persistent("HIC_CTR_RST8")]
        [DisplayName("")]
        public decimal HIC_CTR_RST8 { get; set; }

        [Persistent("HIC_CSR_RST9")]
        [DisplayName("")]
        public decimal HIC_CSR_RST9 { get; set; }

        [Persistent("HIC_CLR_RST9")]
        [DisplayName("")]
        public decimal HIC_CLR_RST9 { get; set; }

        [Persistent("HIC_CTR_RST9")]
        [DisplayName("")]
        public decimal HIC_CTR_RST9 { get; set; }

        /// <summary>
        /// ZRA_RST4 to ZRA_RST6 complete the six decimal ZRA slots that begin with ZRA_RST1 to
        /// ZRA_RST3 above.
        /// </summary>
        [Persistent("ZRA_RST4")]
        [DisplayName("")]
        public decimal ZRA_RST4 { get; set; }

        [Persistent("ZRA_RST5")]
        [DisplayName("")]
        public decimal ZRA_RST5 { get; set; }

        [Persistent("ZRA_RST6")]
        [DisplayName("")]
        public decimal ZRA_RST6 { get; set; }

        /// <summary>
        /// Z_TS_RST1 to Z_TS_RST3 are int. Slots 4 to 6 are declared after the A_ZRA and A_Z_TS
        /// groups.
        /// </summary>
        [Persistent("Z_TS_RST1")]
        [DisplayName("")]
        public int Z_TS_RST1 { get; set; }

        [Persistent("Z_TS_RST2")]
        [DisplayName("")]
        public int Z_TS_RST2 { get; set; }

        [Persistent("Z_TS_RST3")]
        [DisplayName("")]
        public int Z_TS_RST3 { get; set; }

        /// <summary>
        /// A_ZRA_RST1 to A_ZRA_RST6 and A_ZRA_RST_AVE are int, while the ZRA_RST slots are decimal.
        /// Moving a value from one group to the other needs a cast, and decimal to int truncates
        /// toward zero: 12.7m becomes 12.
        /// </summary>
        [Persistent("A_ZRA_RST1")]
        [DisplayName("")]
        public int A_ZRA_RST1 { get; set; }

        [Persistent("A_ZRA_RST2")]
        [DisplayName("")]
        public int A_ZRA_RST2 { get; set; }

        [Persistent("A_ZRA_RST3")]
        [DisplayName("")]
        public int A_ZRA_RST3 { get; set; }

        [Persistent("A_ZRA_RST4")]
        [DisplayName("")]
        public int A_ZRA_RST4 { get; set; }

        [Persistent("A_ZRA_RST5")]
        [DisplayName("")]
        public int A_ZRA_RST5 { get; set; }

        [Persistent("A_ZRA_RST6")]
        [DisplayName("")]
        public int A_ZRA_RST6 { get; set; }

        [Persistent("A_ZRA_RST_AVE")]
        [DisplayName("")]
        public int A_ZRA_RST_AVE { get; set; }

        /// <summary>
        /// A_Z_TS_RST1 to A_Z_TS_RST3 are int, and slots 4 to 6 follow after Z_TS_RST4 to
        /// Z_TS_RST6.
        /// </summary>
        [Persistent("A_Z_TS_RST1")]
        [DisplayName("")]
        public int A_Z_TS_RST1 { get; set; }

        [Persistent("A_Z_TS_RST2")]
        [DisplayName("")]
        public int A_Z_TS_RST2 { get; set; }

        [Persistent("A_Z_TS_RST3")]
        [DisplayName("")]
        public int A_Z_TS_RST3 { get; set; }

        [Persistent("Z_TS_RST4")]
        [DisplayName("")]
        public int Z_TS_RST4 { get; set; }

        [Persistent("Z_TS_RST5")]
        [DisplayName("")]
        public int Z_TS_RST5 { get; set; }

        [Persistent("Z_TS_RST6")]
        [DisplayName("")]
        public int Z_TS_RST6 { get; set; }

        [Persistent("A_Z_TS_RST4")]
        [DisplayName("")]
        public int A_Z_TS_RST4 { get; set; }

        [Persistent("A_Z_TS_RST5")]
        [DisplayName("")]
        public int A_Z_TS_RST5 { get; set; }

        [Persistent("A_Z_TS_RST6")]
        [DisplayName("")]
        public int A_Z_TS_RST6 { get; set; }

        [Persistent("MECH_FRACT_RSLT")]
        [DisplayName("")]
        public string MECH_FRACT_RSLT { get; set; }

        [Persistent("LO")]
        [DisplayName("")]
        public int LO { get; set; }

        /// <summary>
        /// IN_BEND_ and EX_BEND_ use the same decimal diameter, int angle and string result layout
        /// as BEND_.
        /// </summary>
        [Persistent("IN_BEND_DIA")]
        [DisplayName("")]
        public decimal IN_BEND_DIA { get; set; }

        [Persistent("IN_BEND_ANGLE")]
        [DisplayName("")]
        public int IN_BEND_ANGLE { get; set; }

        [Persistent("IN_BEND_RST")]
        [DisplayName("")]
        public string IN_BEND_RST { get; set; }

        [Persistent("EX_BEND_DIA")]
        [DisplayName("")]
        public decimal EX_BEND_DIA { get; set; }

        [Persistent("EX_BEND_ANGLE")]
        [DisplayName("")]
        public int EX_BEND_ANGLE { get; set; }

        [Persistent("EX_BEND_RST")]
        [DisplayName("")]
        public string EX_BEND_RST { get; set; }

        [Persistent("SS1_RM")]
        [DisplayName("")]
        public int SS1_RM { get; set; }

        [Persistent("SS2_RM")]
        [DisplayName("")]
        public int SS2_RM { get; set; }

        /// <summary>
        /// These X-suffixed strings pair by letter and number with the NON_METAL_ARST1 to
        /// NON_METAL_BRST4 results declared earlier. Nothing in this type keeps each pair
        /// consistent.
        /// </summary>
        [Persistent("NON_METAL_ARST1X")]
        [DisplayName("")]
        public string NON_METAL_ARST1X { get; set; }

        [Persistent("NON_METAL_ARST2X")]
        [DisplayName("")]
        public string NON_METAL_ARST2X { get; set; }

        [Persistent("NON_METAL_ARST3X")]
        [DisplayName("")]
        public string NON_METAL_ARST3X { get; set; }

        [Persistent("NON_METAL_ARST4X")]
        [DisplayName("")]
        public string NON_METAL_ARST4X { get; set; }

        [Persistent("NON_METAL_BRST1X")]
        [DisplayName("")]
        public string NON_METAL_BRST1X { get; set; }

        [Persistent("NON_METAL_BRST2X")]
        [DisplayName("")]
        public string NON_METAL_BRST2X { get; set; }

        [Persistent("NON_METAL_BRST3X")]
        [DisplayName("")]
        public string NON_METAL_BRST3X { get; set; }

        [Persistent("NON_METAL_BRST4X")]
        [DisplayName("")]
        public string NON_METAL_BRST4X { get; set; }

        /// <summary>
        /// NON_METAL_DS_RST1 is a string separate from NON_METAL_DS_RST, and no other numbered DS
        /// slots exist.
        /// </summary>
        [Persistent("NON_METAL_DS_RST1")]
        [DisplayName("")]
        public string NON_METAL_DS_RST1 { get; set; }

        /// <summary>
        /// HARD_RST1 to HARD_RST9 are int. A_HARD_RST1 to A_HARD_RST9 and WLD_HARD_RST1 to
        /// WLD_HARD_RST9 follow with the same count and type, and each family also keeps its
        /// separate unnumbered *_HARD_RST.
        /// </summary>
        [Persistent("HARD_RST1")]
        [DisplayName("")]
        public int HARD_RST1 { get; set; }

        [Persistent("HARD_RST2")]
        [DisplayName("")]
        public int HARD_RST2 { get; set; }

        [Persistent("HARD_RST3")]
        [DisplayName("")]
        public int HARD_RST3 { get; set; }

        [Persistent("HARD_RST4")]
        [DisplayName("")]
        public int HARD_RST4 { get; set; }

        [Persistent("HARD_RST5")]
        [DisplayName("")]
        public int HARD_RST5 { get; set; }

        [Persistent("HARD_RST6")]
        [DisplayName("")]
        public int HARD_RST6 { get; set; }

        [Persistent("HARD_RST7")]
        [DisplayName("")]
        public int HARD_RST7 { get; set; }

        [Persistent("HARD_RST8")]
        [DisplayName("")]
        public int HARD_RST8 { get; set; }

        [Persistent("HARD_RST9")]
        [DisplayName("")]
        public int HARD_RST9 { get; set; }

        [Persistent("A_HARD_RST1")]
        [DisplayName("")]
        public int A_HARD_RST1 { get; set; }

        [Persistent("A_HARD_RST2")]
        [DisplayName("")]
        public int A_HARD_RST2 { get; set; }

        [Persistent("A_HARD_RST3")]
        [DisplayName("")]
        public int A_HARD_RST3 { get; set; }

        [Persistent("A_HARD_RST4")]
        [DisplayName("")]
        public int A_HARD_RST4 { get; set; }

        [Persistent("A_HARD_RST5")]
        [DisplayName("")]
        public int A_HARD_RST5 { get; set; }

        [Persistent("A_HARD_RST6")]
        [DisplayName("")]
        public int A_HARD_RST6 { get; set; }

        [Persistent("A_HARD_RST7")]
        [DisplayName("")]
        public int A_HARD_RST7 { get; set; }

        [Persistent("A_HARD_RST8")]
        [DisplayName("")]
        public int A_HARD_RST8 { get; set; }

        [Persistent("A_HARD_RST9")]
        [DisplayName("")]
        public int A_HARD_RST9 { get; set; }

        [Persistent("WLD_HARD_RST1")]
        [DisplayName("")]
        public int WLD_HARD_RST1 { get; set; }

        [Persistent("WLD_HARD_RST2")]
        [DisplayName("")]
        public int WLD_HARD_RST2 { get; set; }

        [Persistent("WLD_HARD_RST3")]
        [DisplayName("")]
        public int WLD_HARD_RST3 { get; set; }

        [Persistent("WLD_HARD_RST4")]
        [DisplayName("")]
        public int WLD_HARD_RST4 { get; set; }

        [Persistent("WLD_HARD_RST5")]
        [DisplayName("")]
        public int WLD_HARD_RST5 { get; set; }

        [Persistent("WLD_HARD_RST6")]
        [DisplayName("")]
        public int WLD_HARD_RST6 { get; set; }

        [Persistent("WLD_HARD_RST7")]
        [DisplayName("")]
        public int WLD_HARD_RST7 { get; set; }

        [Persistent("WLD_HARD_RST8")]
        [DisplayName("")]
        public int WLD_HARD_RST8 { get; set; }

        [Persistent("WLD_HARD_RST9")]
        [DisplayName("")]
        public int WLD_HARD_RST9 { get; set; }

        /// <summary>
        /// Five free-text note strings differ only by suffix. Only the HA note has an A_
        /// counterpart, and all five stay null until assigned.
        /// </summary>
        [Persistent("SMP_ABN_NOTE_HA")]
        [DisplayName("")]
        public string SMP_ABN_NOTE_HA { get; set; }

        [Persistent("SMP_ABN_NOTE_HE")]
        [DisplayName("")]
        public string SMP_ABN_NOTE_HE { get; set; }

        [Persistent("SMP_ABN_NOTE_HJ")]
        [DisplayName("")]
        public string SMP_ABN_NOTE_HJ { get; set; }

        [Persistent("SMP_ABN_NOTE_HR")]
        [DisplayName("")]
        public string SMP_ABN_NOTE_HR { get; set; }

        [Persistent("SMP_ABN_NOTE_A_HA")]
        [DisplayName("")]
        public string SMP_ABN_NOTE_A_HA { get; set; }
        #endregion
    }
}
