/*
 * Finds slabs in the FP_SLAB table that can be offered for substitution at mill plants C3, C2 and
 * C1, and returns them as TB_SLAB rows. GetSlabInfo builds one Oracle SQL text per plant. The
 * three texts share the same select list but each has its own fixed WHERE rules. The caller's
 * optional slab number, steel grade and thickness filters are then appended to all three texts.
 * The PLT field of the query object picks which text runs, and an empty PLT runs all three and
 * merges their rows.
 */
using dorrodor.IPD.Entity.IpdPs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Http;
using log4net;
using SOA.Objects;
using SOA.Persistent;

namespace dorrodor.IPD.Controller.IPD_SS
{
    [RoutePrefix("ipd/AipdSS")]
    public partial class SlabSubstitutionController: ApiController
    {
        /// <summary>
        /// Shared by every instance and used only in the catch block of GetSlabInfo, so query
        /// failures show up in the log and not to the caller.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(SlabSubstitutionController));

        /// <summary>
        /// Every condition is added to the three builders before any query runs, so the texts are
        /// complete when PLT is checked. tB_SLAB must not be null, because its fields are read
        /// before the try block.
        /// </summary>
        public IList<TB_SLAB> GetSlabInfo(TB_SLAB_QUERY tB_SLAB)
        {
            // Result list. It stays empty when PLT is not C1, C2, C3, null or empty, or when the
            // query throws.
            IList<TB_SLAB> tB_SLABs = new List<TB_SLAB>();

            // SQL text for plant C3. It holds the select list, then the fixed C3 rules, then any
            // optional filters appended further down.
            StringBuilder strBuilder = new StringBuilder();

            // Holds the C3 rows only when PLT is empty and all three queries run.
            IList<TB_SLAB> tB_SLABs1 = new List<TB_SLAB>();
            // WID and LEN are normalised so that WID is the shorter side and LEN the longer. For
            // example, stored WID 2500 and LEN 1800 come back as WID 1800 and LEN 2500, while
            // ORG_WID and ORG_LEN keep the stored values. STLGRD is replaced by the
            // STEEL_GRD_DETAIL text from QP_TELMEREX_CHMC. REM_LEN repeats the longer side.
            // VAC_FLG is '1' when FP_RHRSLT has a row whose HEAT_NO equals the first 8 characters
            // of SLAB_NO.
            strBuilder.AppendLine(
                "SELECT SLAB_NO  ,(SELECT  STEEL_GRD_DETAIL FROM  TELMEREX.QP_TELMEREX_CHMC WHERE  STLGRD = A.STLGRD )  STEEL_GRD_DETAIL, OCCR_CD, PLT, PRC_LINE, REC_STS, PROC_CD, BEF_PROC_CD, PROD_CD, (SELECT  STEEL_GRD_DETAIL FROM  TELMEREX.QP_TELMEREX_CHMC WHERE  STLGRD = A.STLGRD ) STLGRD, THK, CASE WHEN  A.WID>A.LEN THEN A.LEN ELSE A.WID END WID , CASE WHEN  A.WID<A.LEN THEN A.LEN ELSE A.WID END LEN , WGT, CAL_WGT, THK_GRP, WID_GRP, OVER_FL, ORD_FL, WOO_RSN, ORD_NO, ORD_ITEM, ORG_ORD_NO, ORG_ORD_ITEM, ENDUSE_CD, DEL_TO_DATE, PROD_DATE, PROD_TIME, SHIFT, GROUP_CD, LOC, BED_PILE_DATE, SMP_FL, SMP_LOC, SMP_LEN, SMP_NO, INSP_EMP, DSC_DATE, DSC_TIME, PROD_GRD, SURF_GRD, QUALITY_GRD, QUALITY_UPD_GRD, APLY_STDSPEC, APLY_ENDUSE_CD, IN_PLT_CD, IN_PLT, IN_PLT_DATE, IN_PLT_TIME, IN_CAR_NO, IN_SHEET_NO, IN_PLT_CO, OUT_PLT_CD, OUT_PLT, OUT_PLT_DATE, OUT_PLT_TIME, OUT_CAR_NO, OUT_SHEET_NO, HOUSING_DATE, HOUSING_TIME, SHP_IST_NO, SHP_IST_DATE, SHP_IST_TIME, SHP_DATE, SHP_TIME, TRNS_NO, CAR_NO, TRNS_CMPY_CD, SHP_EMP, TRAIN_LINE_NAME, DEST_DETAIL, CERT_RPT_FL, CERT_RPT_DATE, CERT_RPT_TIME, SHP_IST_CAN_DATE, SHP_IST_CAN_TIME, SHP_IST_CAN_FL, INS_DATE, INS_EMP_CD, INS_PGMID, UPD_DATE, UPD_EMP_CD, UPD_PGM, SF_ORNOT, SLAB_RHF_IN_DATE, RHF_REJ_ORNOT, AIM_HCR_KND, HCR_KND, PRC, SCR_ORNOT, END_RES, MOTHER_SLAB, ORD_THK, ORD_WID, ORD_LEN, ORD_WGT, QUALITY_ID, TAPER_LEN, HEAD_SLAB_WID, TAIL_SLAB_WID, CUST_CD, IN_SLAB_NO, CUR_HCR_KND, WGT_L2, QUALITY_ID_L2, CUR_INV, SIZE_KND, MIXED_FL, BAOXIN_IF_DATE, CUST_SPEC_NO, STLGRD_UPD_FL, BEF_STLGRD, WGT_CAL_L2, LOAD_WGT, CHG_GRD_RES, MAT_OWNER_FL, MAT_OWNER_CUST_CD, PLAN_MILL_PLT, USE_MILL_PLT, PLAN_SLAB_CUT_CNT, CLAIM_RES, CLAIM_DATE, CLAIM_THK, CLAIM_WID, CLAIM_LEN, CLAIM_WGT, HTM_ORD_METH, HTM_RLT_METH, HTM_STATUS, SLAB_BACK_CNT, CUT_CNT, HTM_CNT, ERP_IF_DATE, PLAN_SLAB_CUT_FL, INGOT_FL, HEAD_SLAB_THK, TAIL_SLAB_THK, PLAN_SLAB_MERGE_FL, MOTHER_SLAB_MERGE, GRID_FL, GRID_RSLT, HEAT_NO, RH_CD, CAL_TM, CAL_TN, ACT_SMP_FL, SMP_NO1, SMP_NO2, GET_SMP_DATE, SMP_CAST_NO, SMP_FREQENCY, SMP_NOTE, SMP_NOTE1, SMP_NOTE2, SLAB_NO1, SLAB_NO2, UST_RLT_CD, UST_RSLT, UST_METH, CUT_AM, CUT_BM, CUT_CM, CUT_DM, CUT_EM, CUT_FM, MOTHER_SLAB_BILLET, BILLET_TYPE, MOTHER_SLAB_ELEC, RES_CM, RES_DM, RES_EM, RES_FM, RES_GM, CASE WHEN  A.WID<A.LEN THEN A.LEN ELSE A.WID END  REM_LEN  , A.WGT REM_WGT , A.LEN    ORG_LEN , A.WID    ORG_WID, CASE WHEN (SELECT COUNT(HEAT_NO) FROM TELMEREX.FP_RHRSLT WHERE HEAT_NO = SUBSTR(A.SLAB_NO,1,8))>0 THEN '1' ELSE '0' END  VAC_FLG ");
            // XY_FLG is '1' when any delivery-detail row of the slab has an EST_CD starting with 5
            // or 6.
            strBuilder.AppendLine(
                ",(CASE WHEN(SELECT COUNT(*) FROM TELMEREX.CP_SLAB_DELI_DET CSDD WHERE (CSDD.EST_CD LIKE '5%' OR  CSDD.EST_CD LIKE '6%') AND CSDD.SLAB_NO = A.SLAB_NO) > 0 THEN '1'");

            // Second way to set XY_FLG: a row dated at the slab's latest EST_DATE whose EST_CD, an
            // underscore and EST_COMMENT, joined together, contain the literal pattern. Rows at
            // that date tie, so any of them can qualify.
            strBuilder.AppendLine(
                " WHEN(SELECT COUNT(*) FROM  TELMEREX.CP_SLAB_DELI_DET CSDD_C                           ");
            strBuilder.AppendLine(
                " WHERE CSDD_C.SLAB_NO = A.SLAB_NO  AND CSDD_C.EST_DATE = (SELECT MAX(CSDD_M.EST_DATE) FROM TELMEREX.CP_SLAB_DELI_DET CSDD_M WHERE CSDD_M.SLAB_NO = A.SLAB_NO) AND CSDD_C.EST_CD || '_' || CSDD_C.EST_COMMENT LIKE '%协议%') > 0 THEN '1'                        ");
            strBuilder.AppendLine(
                " ELSE '0' END   ) XY_FLG                                                                                                                                         ");
            // EST_COMMENT joins EST_CD and EST_COMMENT from every row of the slab that has a
            // non-null EST_CD, using Oracle's wm_concat. A space follows, then the same list for
            // the mother slab.
            strBuilder.AppendLine(
                ",(SELECT wmsys.wm_concat(EST_CD || EST_COMMENT)                                ");

            strBuilder.AppendLine(
                "          FROM TELMEREX.CP_SLAB_DELI_DET                                         ");

            strBuilder.AppendLine(
                "         WHERE SLAB_NO = A.SLAB_NO                                            ");

            strBuilder.AppendLine(
                "           AND EST_CD IS NOT NULL GROUP BY SLAB_NO)  || ' ' ||                ");
            // The mother slab's list is added only when MOTHER_SLAB has exactly 10 characters. Any
            // other length falls to the ELSE branch.
            strBuilder.AppendLine(
                "     (CASE WHEN A.MOTHER_SLAB IS NOT NULL AND LENGTH(A.MOTHER_SLAB) = 10 THEN ");

            strBuilder.AppendLine(
                "    (SELECT wmsys.wm_concat(EST_CD || EST_COMMENT)                            ");

            strBuilder.AppendLine(
                "          FROM TELMEREX.CP_SLAB_DELI_DET                                         ");

            strBuilder.AppendLine(
                "         WHERE SLAB_NO = A.MOTHER_SLAB                                        ");

            strBuilder.AppendLine(
                "           AND EST_CD IS NOT NULL GROUP BY SLAB_NO)                           ");

            // In Oracle '' is NULL, and || treats NULL as empty. The result is then the slab's own
            // list followed by a space, or just the space when the slab has no such rows.
            strBuilder.AppendLine(
                "     ELSE  ''                                                                 ");

            strBuilder.AppendLine(
                "     END )     EST_COMMENT                                                           ");


            // The alias A is what every correlated subquery above and below refers to.
            strBuilder.AppendLine(
                   "FROM  TELMEREX.FP_SLAB A                                                 ");
            // The always-true 1 = 1 lets every later condition, including the optional filters
            // appended after all three builders are done, begin with AND.
            strBuilder.AppendLine(
                "WHERE 1 = 1                    ");

            // Only slabs whose CUR_INV is one of these four codes are kept.
            strBuilder.AppendLine(
            " AND A.CUR_INV IN( 'ZB','00','ZZ','HB')       ");

            // Two allowed cases. The first is a CAC slab with no delivery-detail row whose EST_CD
            // is 0002, 0003 or 2010. The second, continued below, is a CAD slab with at least one
            // detail row whose REASON_CD is in the listed set and whose EST_CD is NULL.
            strBuilder.AppendLine(
                    " AND( (A.PROC_CD = 'CAC' AND (SELECT COUNT(*) FROM  TELMEREX.CP_SLAB_DELI_DET C WHERE C.SLAB_NO = A.SLAB_NO AND C.EST_CD  IN ('0002','0003','2010')  ) = 0)  OR     ");
            strBuilder.AppendLine(
                    "     ((SELECT COUNT(*) FROM  TELMEREX.CP_SLAB_DELI_DET C WHERE C.SLAB_NO = A.SLAB_NO AND C.REASON_CD   IN ('1080','2014','2015','2018','2026','3014','5011','5013','8081')  AND EST_CD  IS  NULL) >0) ");
            strBuilder.AppendLine(
                    "        AND A.PROC_CD = 'CAD' )                                                                                                                       ");
            // Applies to both cases: any detail row with EST_CD 2010 or 0002 removes the slab.
            strBuilder.AppendLine(
                    " AND((SELECT COUNT(*) FROM  TELMEREX.CP_SLAB_DELI_DET C WHERE C.SLAB_NO = A.SLAB_NO AND C.EST_CD IN ('2010','0002')) < 1 )                               ");

            strBuilder.AppendLine(
                    " AND A.ORD_FL = '2'                                                                                                                                   ");
            strBuilder.AppendLine(
                    " AND A.REC_STS = '2'                                                                                                                                  ");
            // NVL makes a NULL OUT_PLT_CD count as '9', so slabs with no value pass.
            strBuilder.AppendLine(
                    " AND NVL(A.OUT_PLT_CD,'9')     <> '0'                                                                                                                 ");
            strBuilder.AppendLine(
                    " AND A.WGT > 0                                                                                                                                        ");
            // A NULL PLAN_SLAB_CUT_FL counts as 'N' and passes.
            strBuilder.AppendLine(
                    " AND NVL(A.PLAN_SLAB_CUT_FL,'N')   = 'N'                                                                                                              ");
            // Drops slab numbers whose third character is F. This check appears only in the C3
            // query.
            strBuilder.AppendLine(
                    " AND SUBSTR(A.SLAB_NO,3,1)    <> 'F'                                                                                                                  ");
            // A NULL QUALITY_UPD_GRD counts as 'N' and is dropped along with 'N' and 'E'.
            strBuilder.AppendLine(
                    " AND NVL(A.QUALITY_UPD_GRD, 'N')   NOT IN('N','E')                                                                                                    ");
            // PLAN_MILL_PLT must start with C3. A NULL becomes a single space and fails.
            strBuilder.AppendLine(
                    " AND NVL(A.PLAN_MILL_PLT , ' ')      LIKE     'C3' || '%'                                                                                 ");
            // Size rule on the normalised sides. The longer side must be at least 2050 in both
            // branches. The shorter side must be at least 800 when THK is over 50, or at least 850
            // when THK is exactly 50. For example, 2100 by 820 passes at THK 60 but fails at THK
            // 50. The trailing -- text is an SQL line comment, and it ends where AppendLine adds
            // its newline, so that newline must stay.
            strBuilder.AppendLine(
                    " AND((GREATEST(A.WID, A.LEN) >= 2050 AND  LEAST(A.WID, A.LEN) >= 800 AND A.THK > 50)                                                                  ");
            strBuilder.AppendLine(
                    "      OR(GREATEST(A.WID, A.LEN) >= 2050 AND  LEAST(A.WID, A.LEN) >= 850 AND A.THK = 50))-- -短尺                                                       ");
            // Drops slabs that already have a row in FB_SLAB_001.
            strBuilder.AppendLine(
                     "  AND((SELECT COUNT(*) FROM  TELMEREX.FB_SLAB_001 R WHERE R.SLAB_NO = A.SLAB_NO) < 1 )");
            // Weight cap below 31. This cap exists only in the C3 query.
            strBuilder.AppendLine("  AND A.WGT <31");
            // SQL text for plant C2. Its select list matches the C3 one, so any column change must
            // be made in all three builders to keep the merged rows alike.
            StringBuilder stringBuilder1 = new StringBuilder();
            // Holds the C2 rows only when PLT is empty.
            IList<TB_SLAB> tB_SLABz = new List<TB_SLAB>();


            stringBuilder1.AppendLine(
        "SELECT SLAB_NO  ,(SELECT  STEEL_GRD_DETAIL FROM  TELMEREX.QP_TELMEREX_CHMC WHERE  STLGRD = A.STLGRD )  STEEL_GRD_DETAIL, OCCR_CD, PLT, PRC_LINE, REC_STS, PROC_CD, BEF_PROC_CD, PROD_CD, (SELECT  STEEL_GRD_DETAIL FROM  TELMEREX.QP_TELMEREX_CHMC WHERE  STLGRD = A.STLGRD ) STLGRD, THK, CASE WHEN  A.WID>A.LEN THEN A.LEN ELSE A.WID END WID , CASE WHEN  A.WID<A.LEN THEN A.LEN ELSE A.WID END LEN , WGT, CAL_WGT, THK_GRP, WID_GRP, OVER_FL, ORD_FL, WOO_RSN, ORD_NO, ORD_ITEM, ORG_ORD_NO, ORG_ORD_ITEM, ENDUSE_CD, DEL_TO_DATE, PROD_DATE, PROD_TIME, SHIFT, GROUP_CD, LOC, BED_PILE_DATE, SMP_FL, SMP_LOC, SMP_LEN, SMP_NO, INSP_EMP, DSC_DATE, DSC_TIME, PROD_GRD, SURF_GRD, QUALITY_GRD, QUALITY_UPD_GRD, APLY_STDSPEC, APLY_ENDUSE_CD, IN_PLT_CD, IN_PLT, IN_PLT_DATE, IN_PLT_TIME, IN_CAR_NO, IN_SHEET_NO, IN_PLT_CO, OUT_PLT_CD, OUT_PLT, OUT_PLT_DATE, OUT_PLT_TIME, OUT_CAR_NO, OUT_SHEET_NO, HOUSING_DATE, HOUSING_TIME, SHP_IST_NO, SHP_IST_DATE, SHP_IST_TIME, SHP_DATE, SHP_TIME, TRNS_NO, CAR_NO, TRNS_CMPY_CD, SHP_EMP, TRAIN_LINE_NAME, DEST_DETAIL, CERT_RPT_FL, CERT_RPT_DATE, CERT_RPT_TIME, SHP_IST_CAN_DATE, SHP_IST_CAN_TIME, SHP_IST_CAN_FL, INS_DATE, INS_EMP_CD, INS_PGMID, UPD_DATE, UPD_EMP_CD, UPD_PGM, SF_ORNOT, SLAB_RHF_IN_DATE, RHF_REJ_ORNOT, AIM_HCR_KND, HCR_KND, PRC, SCR_ORNOT, END_RES, MOTHER_SLAB, ORD_THK, ORD_WID, ORD_LEN, ORD_WGT, QUALITY_ID, TAPER_LEN, HEAD_SLAB_WID, TAIL_SLAB_WID, CUST_CD, IN_SLAB_NO, CUR_HCR_KND, WGT_L2, QUALITY_ID_L2, CUR_INV, SIZE_KND, MIXED_FL, BAOXIN_IF_DATE, CUST_SPEC_NO, STLGRD_UPD_FL, BEF_STLGRD, WGT_CAL_L2, LOAD_WGT, CHG_GRD_RES, MAT_OWNER_FL, MAT_OWNER_CUST_CD, PLAN_MILL_PLT, USE_MILL_PLT, PLAN_SLAB_CUT_CNT, CLAIM_RES, CLAIM_DATE, CLAIM_THK, CLAIM_WID, CLAIM_LEN, CLAIM_WGT, HTM_ORD_METH, HTM_RLT_METH, HTM_STATUS, SLAB_BACK_CNT, CUT_CNT, HTM_CNT, ERP_IF_DATE, PLAN_SLAB_CUT_FL, INGOT_FL, HEAD_SLAB_THK, TAIL_SLAB_THK, PLAN_SLAB_MERGE_FL, MOTHER_SLAB_MERGE, GRID_FL, GRID_RSLT, HEAT_NO, RH_CD, CAL_TM, CAL_TN, ACT_SMP_FL, SMP_NO1, SMP_NO2, GET_SMP_DATE, SMP_CAST_NO, SMP_FREQENCY, SMP_NOTE, SMP_NOTE1, SMP_NOTE2, SLAB_NO1, SLAB_NO2, UST_RLT_CD, UST_RSLT, UST_METH, CUT_AM, CUT_BM, CUT_CM, CUT_DM, CUT_EM, CUT_FM, MOTHER_SLAB_BILLET, BILLET_TYPE, MOTHER_SLAB_ELEC, RES_CM, RES_DM, RES_EM, RES_FM, RES_GM, CASE WHEN  A.WID<A.LEN THEN A.LEN ELSE A.WID END  REM_LEN  , A.WGT REM_WGT , A.LEN    ORG_LEN , A.WID    ORG_WID, CASE WHEN (SELECT COUNT(HEAT_NO) FROM TELMEREX.FP_RHRSLT WHERE HEAT_NO = SUBSTR(A.SLAB_NO,1,8))>0 THEN '1' ELSE '0' END  VAC_FLG ");
            stringBuilder1.AppendLine(
                ",(CASE WHEN(SELECT COUNT(*) FROM TELMEREX.CP_SLAB_DELI_DET CSDD WHERE (CSDD.EST_CD LIKE '5%' OR  CSDD.EST_CD LIKE '6%') AND CSDD.SLAB_NO = A.SLAB_NO) > 0 THEN '1'");

            stringBuilder1.AppendLine(
                " WHEN(SELECT COUNT(*) FROM  TELMEREX.CP_SLAB_DELI_DET CSDD_C                           ");
            stringBuilder1.AppendLine(
                " WHERE CSDD_C.SLAB_NO = A.SLAB_NO  AND CSDD_C.EST_DATE = (SELECT MAX(CSDD_M.EST_DATE) FROM TELMEREX.CP_SLAB_DELI_DET CSDD_M WHERE CSDD_M.SLAB_NO = A.SLAB_NO) AND CSDD_C.EST_CD || '_' || CSDD_C.EST_COMMENT LIKE '%协议%') > 0 THEN '1'                        ");
            stringBuilder1.AppendLine(
                " ELSE '0' END   ) XY_FLG                                                                                                                                         ");
            stringBuilder1.AppendLine(
                ",(SELECT wmsys.wm_concat(EST_CD || EST_COMMENT)                                ");

            stringBuilder1.AppendLine(
                "          FROM TELMEREX.CP_SLAB_DELI_DET                                         ");

            stringBuilder1.AppendLine(
                "         WHERE SLAB_NO = A.SLAB_NO                                            ");

            stringBuilder1.AppendLine(
                "           AND EST_CD IS NOT NULL GROUP BY SLAB_NO)  || ' ' ||                ");
            stringBuilder1.AppendLine(
                "     (CASE WHEN A.MOTHER_SLAB IS NOT NULL AND LENGTH(A.MOTHER_SLAB) = 10 THEN ");

            stringBuilder1.AppendLine(
                "    (SELECT wmsys.wm_concat(EST_CD || EST_COMMENT)                            ");

            stringBuilder1.AppendLine(
                "          FROM TELMEREX.CP_SLAB_DELI_DET                                         ");

            stringBuilder1.AppendLine(
                "         WHERE SLAB_NO = A.MOTHER_SLAB                                        ");

            stringBuilder1.AppendLine(
                "           AND EST_CD IS NOT NULL GROUP BY SLAB_NO)                           ");

            stringBuilder1.AppendLine(
                "     ELSE  ''                                                                 ");

            stringBuilder1.AppendLine(
                "     END )     EST_COMMENT                                                           ");


            stringBuilder1.AppendLine(
                   "FROM  TELMEREX.FP_SLAB A                                                 ");
            stringBuilder1.AppendLine(
                "WHERE 1 = 1                    ");

            // Same four inventory codes as the C3 query.
            stringBuilder1.AppendLine(
            "   AND A.CUR_INV in ( 'ZB','00','ZZ','HB')      ");

            // Differs from the C3 rule: any CAC slab passes. A CAD slab passes when it has no
            // NULL-EST_CD row whose REASON_CD is outside the listed set. A CAD slab with no detail
            // rows at all therefore passes. A row with a NULL REASON_CD is not counted, because
            // NOT IN on NULL is not true.
            stringBuilder1.AppendLine(
                "  AND(A.PROC_CD = 'CAC'  OR  ");
            stringBuilder1.AppendLine(
            "       ((SELECT COUNT(*) FROM  TELMEREX.CP_SLAB_DELI_DET C WHERE C.SLAB_NO = A.SLAB_NO AND C.REASON_CD  NOT IN('1080','2014','2015','2018','2026','3014','5011','5013','8081')  AND EST_CD  IS  NULL) < 1)");
            stringBuilder1.AppendLine(
                   "        AND A.PROC_CD='CAD' )                                                                                                      ");
            // Excludes three EST_CD codes here, where the C3 query excludes two in its matching
            // condition.
            stringBuilder1.AppendLine(
                "   AND((SELECT COUNT(*) FROM  TELMEREX.CP_SLAB_DELI_DET C WHERE C.SLAB_NO = A.SLAB_NO AND C.EST_CD  IN  ('0002','0003','2010')) < 1 )");
            stringBuilder1.AppendLine(
                "    AND A.ORD_FL = '2'                                                   ");
            stringBuilder1.AppendLine(
            "    AND A.REC_STS = '2'                                                  ");
            stringBuilder1.AppendLine(
            "    AND NVL(A.OUT_PLT_CD,'9')         <> '0'                             ");
            stringBuilder1.AppendLine(
            "   AND A.WGT > 0                                                         ");
            stringBuilder1.AppendLine(
            "   AND NVL(A.PLAN_SLAB_CUT_FL,'N')   = 'N'                               ");
            stringBuilder1.AppendLine(
            "   AND NVL(A.QUALITY_UPD_GRD, 'N')   NOT IN('N','E')                     ");
            // C2 size window: shorter side at least 1600, longer side at least 2500 and thickness
            // at least 120. There is no weight cap and no third-character check.
            stringBuilder1.AppendLine(
            "   AND LEAST(A.WID, A.LEN) >= 1600 ");
            stringBuilder1.AppendLine(
            "   AND GREATEST(A.WID, A.LEN) >= 2500 ");
            stringBuilder1.AppendLine(
            "   AND A.THK >= 120 ");
            // A NULL merge flag counts as 'N' and passes. The other two queries have no merge-flag
            // check.
            stringBuilder1.AppendLine(
            " AND NVL(A.PLAN_SLAB_MERGE_FL,'N') = 'N'                                  ");
            // PLAN_MILL_PLT must start with C2. A NULL becomes 'N' and fails.
            stringBuilder1.AppendLine(
            "   AND NVL(A.PLAN_MILL_PLT,'N') LIKE 'C2' || '%'                         ");
            // Same FB_SLAB_001 exclusion as the C3 query.
            stringBuilder1.AppendLine(
                     "  AND((SELECT COUNT(*) FROM  TELMEREX.FB_SLAB_001 R WHERE R.SLAB_NO = A.SLAB_NO) < 1 )");

            // SQL text for plant C1, with the same select list as the other two.
            StringBuilder strBuilderC = new StringBuilder();
            // Holds the C1 rows only when PLT is empty.
            IList<TB_SLAB> tB_SLABc = new List<TB_SLAB>();

            strBuilderC.AppendLine(
                "SELECT SLAB_NO  ,(SELECT  STEEL_GRD_DETAIL FROM  TELMEREX.QP_TELMEREX_CHMC WHERE  STLGRD = A.STLGRD )  STEEL_GRD_DETAIL, OCCR_CD, PLT, PRC_LINE, REC_STS, PROC_CD, BEF_PROC_CD, PROD_CD, (SELECT  STEEL_GRD_DETAIL FROM  TELMEREX.QP_TELMEREX_CHMC WHERE  STLGRD = A.STLGRD ) STLGRD, THK, CASE WHEN  A.WID>A.LEN THEN A.LEN ELSE A.WID END WID , CASE WHEN  A.WID<A.LEN THEN A.LEN ELSE A.WID END LEN , WGT, CAL_WGT, THK_GRP, WID_GRP, OVER_FL, ORD_FL, WOO_RSN, ORD_NO, ORD_ITEM, ORG_ORD_NO, ORG_ORD_ITEM, ENDUSE_CD, DEL_TO_DATE, PROD_DATE, PROD_TIME, SHIFT, GROUP_CD, LOC, BED_PILE_DATE, SMP_FL, SMP_LOC, SMP_LEN, SMP_NO, INSP_EMP, DSC_DATE, DSC_TIME, PROD_GRD, SURF_GRD, QUALITY_GRD, QUALITY_UPD_GRD, APLY_STDSPEC, APLY_ENDUSE_CD, IN_PLT_CD, IN_PLT, IN_PLT_DATE, IN_PLT_TIME, IN_CAR_NO, IN_SHEET_NO, IN_PLT_CO, OUT_PLT_CD, OUT_PLT, OUT_PLT_DATE, OUT_PLT_TIME, OUT_CAR_NO, OUT_SHEET_NO, HOUSING_DATE, HOUSING_TIME, SHP_IST_NO, SHP_IST_DATE, SHP_IST_TIME, SHP_DATE, SHP_TIME, TRNS_NO, CAR_NO, TRNS_CMPY_CD, SHP_EMP, TRAIN_LINE_NAME, DEST_DETAIL, CERT_RPT_FL, CERT_RPT_DATE, CERT_RPT_TIME, SHP_IST_CAN_DATE, SHP_IST_CAN_TIME, SHP_IST_CAN_FL, INS_DATE, INS_EMP_CD, INS_PGMID, UPD_DATE, UPD_EMP_CD, UPD_PGM, SF_ORNOT, SLAB_RHF_IN_DATE, RHF_REJ_ORNOT, AIM_HCR_KND, HCR_KND, PRC, SCR_ORNOT, END_RES, MOTHER_SLAB, ORD_THK, ORD_WID, ORD_LEN, ORD_WGT, QUALITY_ID, TAPER_LEN, HEAD_SLAB_WID, TAIL_SLAB_WID, CUST_CD, IN_SLAB_NO, CUR_HCR_KND, WGT_L2, QUALITY_ID_L2, CUR_INV, SIZE_KND, MIXED_FL, BAOXIN_IF_DATE, CUST_SPEC_NO, STLGRD_UPD_FL, BEF_STLGRD, WGT_CAL_L2, LOAD_WGT, CHG_GRD_RES, MAT_OWNER_FL, MAT_OWNER_CUST_CD, PLAN_MILL_PLT, USE_MILL_PLT, PLAN_SLAB_CUT_CNT, CLAIM_RES, CLAIM_DATE, CLAIM_THK, CLAIM_WID, CLAIM_LEN, CLAIM_WGT, HTM_ORD_METH, HTM_RLT_METH, HTM_STATUS, SLAB_BACK_CNT, CUT_CNT, HTM_CNT, ERP_IF_DATE, PLAN_SLAB_CUT_FL, INGOT_FL, HEAD_SLAB_THK, TAIL_SLAB_THK, PLAN_SLAB_MERGE_FL, MOTHER_SLAB_MERGE, GRID_FL, GRID_RSLT, HEAT_NO, RH_CD, CAL_TM, CAL_TN, ACT_SMP_FL, SMP_NO1, SMP_NO2, GET_SMP_DATE, SMP_CAST_NO, SMP_FREQENCY, SMP_NOTE, SMP_NOTE1, SMP_NOTE2, SLAB_NO1, SLAB_NO2, UST_RLT_CD, UST_RSLT, UST_METH, CUT_AM, CUT_BM, CUT_CM, CUT_DM, CUT_EM, CUT_FM, MOTHER_SLAB_BILLET, BILLET_TYPE, MOTHER_SLAB_ELEC, RES_CM, RES_DM, RES_EM, RES_FM, RES_GM, CASE WHEN  A.WID<A.LEN THEN A.LEN ELSE A.WID END  REM_LEN  , A.WGT REM_WGT , A.LEN    ORG_LEN , A.WID    ORG_WID, CASE WHEN (SELECT COUNT(HEAT_NO) FROM TELMEREX.FP_RHRSLT WHERE HEAT_NO = SUBSTR(A.SLAB_NO,1,8))>0 THEN '1' ELSE '0' END  VAC_FLG ");
            strBuilderC.AppendLine(
                ",(CASE WHEN(SELECT COUNT(*) FROM TELMEREX.CP_SLAB_DELI_DET CSDD WHERE (CSDD.EST_CD LIKE '5%' OR  CSDD.EST_CD LIKE '6%') AND CSDD.SLAB_NO = A.SLAB_NO) > 0 THEN '1'");

            strBuilderC.AppendLine(
                " WHEN(SELECT COUNT(*) FROM  TELMEREX.CP_SLAB_DELI_DET CSDD_C                           ");
            strBuilderC.AppendLine(
                " WHERE CSDD_C.SLAB_NO = A.SLAB_NO  AND CSDD_C.EST_DATE = (SELECT MAX(CSDD_M.EST_DATE) FROM TELMEREX.CP_SLAB_DELI_DET CSDD_M WHERE CSDD_M.SLAB_NO = A.SLAB_NO) AND CSDD_C.EST_CD || '_' || CSDD_C.EST_COMMENT LIKE '%协议%') > 0 THEN '1'                        ");
            strBuilderC.AppendLine(
                " ELSE '0' END   ) XY_FLG                                                                                                                                         ");
            strBuilderC.AppendLine(
                ",(SELECT wmsys.wm_concat(EST_CD || EST_COMMENT)                                ");

            strBuilderC.AppendLine(
                "          FROM TELMEREX.CP_SLAB_DELI_DET                                         ");

            strBuilderC.AppendLine(
                "         WHERE SLAB_NO = A.SLAB_NO                                            ");

            strBuilderC.AppendLine(
                "           AND EST_CD IS NOT NULL GROUP BY SLAB_NO)  || ' ' ||                ");
            strBuilderC.AppendLine(
                "     (CASE WHEN A.MOTHER_SLAB IS NOT NULL AND LENGTH(A.MOTHER_SLAB) = 10 THEN ");

            strBuilderC.AppendLine(
                "    (SELECT wmsys.wm_concat(EST_CD || EST_COMMENT)                            ");

            strBuilderC.AppendLine(
                "          FROM TELMEREX.CP_SLAB_DELI_DET                                         ");

            strBuilderC.AppendLine(
                "         WHERE SLAB_NO = A.MOTHER_SLAB                                        ");

            strBuilderC.AppendLine(
                "           AND EST_CD IS NOT NULL GROUP BY SLAB_NO)                           ");

            strBuilderC.AppendLine(
                "     ELSE  ''                                                                 ");

            strBuilderC.AppendLine(
                "     END )     EST_COMMENT                                                           ");


            strBuilderC.AppendLine(
                   "FROM  TELMEREX.FP_SLAB A                                                 ");
            strBuilderC.AppendLine(
                "WHERE 1 = 1                    ");
            // Same CAC-or-CAD rule as the C2 query. Because PROC_CD = 'CAC' is also required
            // below, every row returned here has process code CAC.
            strBuilderC.AppendLine(
                "  AND(A.PROC_CD = 'CAC'  OR  ");
            strBuilderC.AppendLine(
            "       ((SELECT COUNT(*) FROM  TELMEREX.CP_SLAB_DELI_DET C WHERE C.SLAB_NO = A.SLAB_NO AND C.REASON_CD  NOT IN('1080','2014','2015','2018','2026','3014','5011','5013','8081')  AND EST_CD  IS  NULL) < 1)");
            strBuilderC.AppendLine(
                   "        AND A.PROC_CD='CAD' )                                                                                                      ");
            // Only CUR_INV 00 is kept, a narrower set than in the other two queries.
            strBuilderC.AppendLine(
                " AND A.CUR_INV in  ('00')      ");
            strBuilderC.AppendLine(
                " AND A.PROC_CD = 'CAC'    ");
            strBuilderC.AppendLine(
                    " AND A.ORD_FL = '2'                                                                                                                                   ");
            strBuilderC.AppendLine(
            " AND A.REC_STS = '2'                                                                                                                                  ");
            strBuilderC.AppendLine(
            " AND NVL(A.OUT_PLT_CD,'9')     <> '0'                                                                                                                 ");
            strBuilderC.AppendLine(
            " AND A.WGT > 0                                                                                                                                        ");
            // These use the stored WID and LEN, not LEAST and GREATEST, and both bounds are
            // strict. A slab stored as WID 4000 and LEN 1700 fails even though its sides would
            // pass if swapped.
            strBuilderC.AppendLine(
            " AND A.WID > 1600                                                                                                                                        ");
            strBuilderC.AppendLine(
            " AND A.LEN > 3900                                                                                                                                        ");
            // PLT must be B1 or BZ. A NULL becomes '99' and fails.
            strBuilderC.AppendLine(
                        "  AND  NVL(A.PLT,'99')              IN      ('B1','BZ')                                                                                                           ");
            // Only 'N' is excluded here, so QUALITY_UPD_GRD 'E' passes in C1 while it is dropped
            // in C3 and C2.
            strBuilderC.AppendLine(
                        "     AND  NVL(A.QUALITY_UPD_GRD,'N')   <>       'N'                                                                                                          ");

            strBuilderC.AppendLine(
            "      AND  NVL(A.OUT_PLT_CD,'9')        <>       '0'                                                                                                      ");

            // Drops slabs that have a move-plan row with PRC_STS A bound for inventory ZB or HB.
            strBuilderC.AppendLine(
            " AND  SLAB_NO    NOT IN   ( SELECT  SLAB_NO  FROM  TELMEREX.CP_SLAB_MOVE_PLAN    WHERE  PRC_STS = 'A'   AND  TO_INV in('ZB','HB') )       ");

            // PLAN_MILL_PLT must start with C1. A NULL becomes a space and fails. C1 has no
            // FB_SLAB_001 check.
            strBuilderC.AppendLine(
            " AND NVL(A.PLAN_MILL_PLT , ' ')                    LIKE     'C1' || '%'                                                                                 ");




            // Each optional filter goes into all three builders after their fixed rules, so it
            // applies whichever query runs. Single quotes are doubled so the value stays inside
            // the literal; for example, O'B becomes O''B. LIKE with % on both sides matches any
            // slab number containing the text.
            if (!string.IsNullOrEmpty(tB_SLAB.SLAB_NO))
            {
                string slabNo = tB_SLAB.SLAB_NO.Replace("'", "''");
                strBuilderC.AppendLine("AND SLAB_NO like '%" + slabNo + "%'");
                strBuilder.AppendLine("AND SLAB_NO like '%" + slabNo + "%'");
                stringBuilder1.AppendLine("AND SLAB_NO like '%" + slabNo + "%'");
            }
            // Matches against the STEEL_GRD_DETAIL text, the same text the select list returns as
            // STLGRD, not the stored grade code.
            if (!string.IsNullOrEmpty(tB_SLAB.STLGRD))
            {
                string steelGrade = tB_SLAB.STLGRD.Replace("'", "''");
                strBuilderC.AppendLine("AND (SELECT  STEEL_GRD_DETAIL FROM  TELMEREX.QP_TELMEREX_CHMC WHERE  STLGRD = A.STLGRD ) like '%" + steelGrade + "%'");
                strBuilder.AppendLine("AND (SELECT  STEEL_GRD_DETAIL FROM  TELMEREX.QP_TELMEREX_CHMC WHERE  STLGRD = A.STLGRD ) like '%" + steelGrade + "%'");
                stringBuilder1.AppendLine("AND (SELECT  STEEL_GRD_DETAIL FROM  TELMEREX.QP_TELMEREX_CHMC WHERE  STLGRD = A.STLGRD ) like '%" + steelGrade + "%'");
            }
            // Inclusive lower bound. Oracle converts the quoted text to a number for the
            // comparison with THK, so a THK_MIN of "100" keeps THK 100. Text that is not numeric
            // makes the query fail, which the catch below turns into an empty result.
            if (!string.IsNullOrEmpty(tB_SLAB.THK_MIN))
            {
                string thkMin = tB_SLAB.THK_MIN.Replace("'", "''");
                strBuilderC.AppendLine("AND  A.THK >= '" + thkMin + "'");
                strBuilder.AppendLine("AND  A.THK >= '" + thkMin + "'");
                stringBuilder1.AppendLine("AND A.THK >= '" + thkMin + "'");
            }
            // Inclusive upper bound. A THK_MAX below THK_MIN leaves no rows.
            if (!string.IsNullOrEmpty(tB_SLAB.THK_MAX))
            {
                string thkMax = tB_SLAB.THK_MAX.Replace("'", "''");
                strBuilderC.AppendLine("AND  A.THK <= '" + thkMax + "'");
                strBuilder.AppendLine("AND  A.THK <= '" + thkMax + "'");
                stringBuilder1.AppendLine("AND A.THK <= '" + thkMax + "'");
            }
           
            // A failure while resolving the context or running a query is logged. The method then
            // returns tB_SLABs, which is still the empty list, because every assignment to it
            // happens only after its query returns.
            try
            {
                // The context is looked up by the name db_sur and disposed when the using block
                // ends, after all queries have run.
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // The PLT checks are exact and case-sensitive, so "c3" or "C4" matches no
                    // branch. Only one branch can match, even though they are separate if
                    // statements.
                    if (tB_SLAB.PLT == "C3")
                    {
                        tB_SLABs = context.Query<TB_SLAB>(strBuilder.ToString());
                    }
                    if (tB_SLAB.PLT == "C2")
                    {
                        tB_SLABs = context.Query<TB_SLAB>(stringBuilder1.ToString());
                    }
                    if (tB_SLAB.PLT == "C1")
                    {
                        tB_SLABs = context.Query<TB_SLAB>(strBuilderC.ToString());
                    }
                    // A null or empty PLT runs all three queries in the order C3, C2, C1.
                    if (string.IsNullOrEmpty(tB_SLAB.PLT))
                    {
                        tB_SLABs1 = context.Query<TB_SLAB>(strBuilder.ToString());
                        tB_SLABz = context.Query<TB_SLAB>(stringBuilder1.ToString());
                        tB_SLABc = context.Query<TB_SLAB>(strBuilderC.ToString());
                        // The chain starts from the still-empty tB_SLABs. LINQ Union keeps the
                        // first occurrence of each item and drops later ones that TB_SLAB's
                        // default equality comparison finds equal. The result therefore lists C3
                        // rows first, then C2, then C1.
                        tB_SLABs = tB_SLABs.Union(tB_SLABs1).Union(tB_SLABz).Union(tB_SLABc).ToList<TB_SLAB>();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so a caller gets an empty list both on
                // failure and when nothing matches.
                logger.Error("GetSlabInfo 报错", ex);
            }
            // The list returned is whichever the chosen branch assigned, or the initial empty
            // list.
            return tB_SLABs;
        }
    }

}
