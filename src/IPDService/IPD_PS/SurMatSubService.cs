/*
 * Builds and runs one Oracle SQL query that returns order items along with computed shortfall
 * figures, using the database context registered as "db_sur". GetOrder assembles the statement in
 * a StringBuilder. An inner grouped query joins each order item to cp_prc, quality and
 * slab-request tables, counts matching slab detail rows, and derives a remaining weight and a
 * piece count; an outer SELECT * wraps it. Callers pass two raw SQL fragments: one is spliced into
 * the inner WHERE clause, the other is appended after the wrapped query. A query failure is
 * logged, and the caller sees only a null result.
 */
using dorrodor.IPD.Entity.IpdPs;
using log4net;
using NPOI.XWPF.UserModel;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Text;

namespace dorrodor.IPD.Service.IPD_PS
{
    public partial class SurMatSubService
    {
        /// <summary>
        /// Returns the rows exactly as the query yields them, or null if building the context or
        /// running the query throws. strWHereOrd is inserted verbatim between the fixed AND
        /// conditions and GROUP BY, so it must be empty or begin with AND. strord is added after
        /// the wrapped query's closing parenthesis, so it applies to the outer SELECT.
        /// </summary>
        public IList<BP_ORDER_ITEM> GetOrder(string strWHereOrd, string strord)
        {
            StringBuilder strSql = new StringBuilder();
            // Stays null when the query throws, because the catch block never assigns it.
            IList<BP_ORDER_ITEM> lstRet = null;
            // The outer SELECT * over the grouped subquery lets text appended through strord treat
            // the aliases SUB_LACK_NUM, SUB_LACK_WGT, SLAB_LACK_NUM and LACK_NUM as plain columns.
            strSql.AppendLine("  SELECT * from(");
            strSql.AppendLine("  SELECT ");
            // Every plain column in this list is repeated in the GROUP BY below, so adding or
            // removing a column here needs the same change there. THK_TOL_MIN and THK_TOL_MAX come
            // from the left-joined QP_QLTY_DELV and are null when that table has no row for the
            // item.
            strSql.AppendLine("  BOI.ORD_NO, BOI.ORD_ITEM, QQD.THK_TOL_MIN ,QQD.THK_TOL_MAX ,BOI.REC_STS, BOI.PLN_ORD, BOI.PLN_ORD_ITEM, BOI.ORD_STS, BOI.HOLD_FL, BOI.HOLD_DATE, BOI.HOLD_TIME, BOI.HOLD_EMP_ID                              ");
            strSql.AppendLine(", BOI.CURRENCY, BOI.EXTRA_FL, BOI.DISCON_PRC, BOI.TOT_PRC, BOI.TRANS_PRC, BOI.EMP_ID, BOI.PROD_PRC, BOI.REG_DATE, BOI.REG_TIME, BOI.CONF_DATE                                ");
            strSql.AppendLine(", BOI.CONF_TIME, BOI.CONF_EMP_ID, BOI.CUST_CD, BOI.ORD_CUST_CD, BOI.PROD_DGR, BOI.SALE_WAY, BOI.DEPT_CD, BOI.DEST_CD, BOI.DEST_DETAIL                                        ");
            strSql.AppendLine(", BOI.ENDUSE_CD, BOI.STLGRD, BOI.PAYMENT_COND, BOI.DEL_COND, BOI.DEL_TOL_UNIT, BOI.DEL_TOL_MAX, BOI.DEL_TOL_MIN, BOI.WGT_UNIT, BOI.WGT_GRP                                   ");
            strSql.AppendLine(", BOI.PROD_WGT, BOI.PROD_WGT_MIN, BOI.PROD_WGT_MAX, BOI.TOT_WGT, BOI.STDSPEC, BOI.STDSPEC_YY, BOI.ORD_SIZE, BOI.ORD_WID, BOI.ORD_LEN, BOI.ORD_THK                            ");
            strSql.AppendLine(", BOI.INDIA, BOI.OUTDIA, BOI.CAN_FL, BOI.CAN_DATE, BOI.CAN_TIME, BOI.CAN_EMP_ID, BOI.MOD_FL, BOI.MOD_DATE, BOI.MOD_TIME, BOI.DEL_FR_DATE, BOI.DEL_TO_DATE                    ");
            strSql.AppendLine(", BOI.CUST_DEL_FR_DATE, BOI.CUST_DEL_TO_DATE, BOI.ORD_PROD_END_DATE, BOI.ORD_PROD_END_TIME, BOI.ORD_SHIP_END_DATE, BOI.ORD_SHIP_END_TIME, BOI.ORD_ACCP_DATE                  ");
            strSql.AppendLine(", BOI.ORD_ACCP_TIME, BOI.CUST_REQ_PLANT, BOI.TENT_REQ_PLANT, BOI.CONF_PLANT, BOI.CUST_SPEC_NO, BOI.MARKING_WAY, BOI.STAMP, BOI.TRANSP_WAY, BOI.ORD_KND                       ");
            strSql.AppendLine(", BOI.TRIM_FL, BOI.URGNT_FL, BOI.UST_FL, BOI.PAYMENT_FL, BOI.PAYMENT_DATE, BOI.PAYMENT_TIME, BOI.PAYMENT_EMP_ID, BOI.PACK_WAY, BOI.PACK_WGT_MAX                              ");
            strSql.AppendLine(", BOI.PACK_WGT_MIN, BOI.NUM_PROD, BOI.SALE_EMP_ID, BOI.END_CUST_CD, BOI.INSP_CD, BOI.DOME_FL, BOI.PROD_CD, BOI.PROD_THK_TGT, BOI.SIZE_KND, BOI.ORD_LEN_MIN                   ");
            strSql.AppendLine(", BOI.ORD_LEN_MAX, BOI.MATR_FL, BOI.CONT_END_DATE, BOI.CONT_END_TIME, BOI.CONT_END_EMP_ID, BOI.VESSEL_NO, BOI.CUST_REQ_NO, BOI.COLOR_STROKE, BOI.RELEASE_DATE                ");
            strSql.AppendLine(", BOI.RELEASE_TIME, BOI.RELEASE_EMP_ID, BOI.PLN_SMS_PLT, BOI.PLN_MILL_PLT, BOI.CFM_SMS_PLT, BOI.CFM_MILL_PLT, BOI.HTM_SHOT_BLAST                                             ");
            strSql.AppendLine(", BOI.INS_DATE, BOI.INS_TIME, BOI.INS_EMPID, BOI.INS_PGMID, BOI.UPD_DATE, BOI.UPD_TIME, BOI.UPD_EMPID, BOI.UPD_PGMID, BOI.SEALMEMO                                           ");
            strSql.AppendLine(", BOI.INSPUNITCODEA, BOI.INSPUNITCODEB, BOI.INSPUNITCODEC, BOI.PRODSPECNOA, BOI.PRODSPECNOB, BOI.PRODSPECNOC, BOI.PAINTNUM, BOI.LP_HD_THK, BOI.LP_MD_THK, BOI.LP_TL_THK      ");
            strSql.AppendLine(", BOI.LP_LEN1, BOI.LP_LEN2, BOI.LP_LEN3, BOI.LP_LEN4, BOI.LP_LEN5, BOI.IMP_CONT, BOI.INSPECT_ORGAN, BOI.CONTRACT_NO, BOI.TRIAL_PRODUCT, BOI.TRIAL_NUM, BOI.TRIAL_STR         ");
            strSql.AppendLine(", BOI.TRIAL_END, BOI.SIDEMARK, BOI.JIT_STRINGA, BOI.JIT_STRINGB, BOI.JIT_STRINGC, BOI.JITID, BOI.JIT_FLAG, BOI.QO_FL, BOI.SAMPLE_MEMO, BOI.SIZE_MEMO, BOI.PACK_MEMO          ");
            strSql.AppendLine(", BOI.FLUSH_FL, BOI.APPOINT_PLT, BOI.MORD_DESIGN_WGT, BOI.MORD_FL, BOI.APPOINT_PLT_REASON, BOI.SURFACE_REQUESTS, BOI.STAMP_FL, BOI.UST_INSP_FL, BOI.SPRAY_FL                 ");
            strSql.AppendLine(", BOI.BUFPOOL_CD, BOI.MULTI_INSP_FL, BOI.CONTRACT_DATE, BOI.DELIVERY_STATUS, BOI.CUST_CLASS, BOI.CUST_LEVEL, BOI.SPECIAL_OPR_REQ, BOI.WITNESS_CONTENT, BOI.COGGING_FLAG      ");
            strSql.AppendLine(", BOI.STD_DET_CLASS_CD, BOI.STD_DET_CLASS_LVL, BOI.CERT_NOTE, BOI.INSPECT_FLAG, BOI.E2E_CUST, BOI.CUST_PURCHASE, BOI.GUID, BOI.NEW_CLASS_STATE, BOI.FACEPAINT                ");
            strSql.AppendLine(", BOI.IS_JC, BOI.UST_JC, BOI.LEVEL_JM, BOI.ORDER_NOFH, BOI.ITEM_NOFH, BOI.ORDER_THK_JC, BOI.ORDER_THK_FC, BOI.TYPEFH, BOI.PRODTYPENO, BOI.STEEL_SPRAY                        ");
            strSql.AppendLine(", BOI.STEEL_PACK, BOI.STEEL_SHOTBLAST, BOI.STEEL_SLOTEPROCESS, BOI.ORDERQTY, BOI.ORDER_CNT, BOI.DELIVERY_STATUS1, BOI.DELIVERY_STATUS2, BOI.DELIVERY_STATUS3                 ");
            strSql.AppendLine(", BOI.SPECNOA, BOI.SPECNOB, BOI.SPECNOC, BOI.SPECNOA_YY, BOI.SPECNOB_YY, BOI.SPECNOC_YY, BOI.INSPUNITCODE, BOI.SUBCUSTNO, BOI.ISSHIPORDER, BOI.SAILINGDATE                   ");
            strSql.AppendLine(", BOI.MARINEBOARD, BOI.ORDERNOYPK, BOI.ORDERITEMYPK, BOI.SORTINGMARK, BOI.UST_FL_PRINT, BOI.PRINTUTLEVEL, BOI.RULLBOARDCUT, BOI.PAINTUPT, BOI.ORDERPRICEB                    ");
            strSql.AppendLine(", BOI.ADJUSTPRICE, BOI.HOTUT, BOI.HOTUTRATE, BOI.SPECIALSIGN, BOI.UST_MODE, BOI.INSP_CD1, BOI.INSP_CD2, BOI.QKL_CUSTNO                                                       ");
            strSql.AppendLine(", CPP.ORD_WGT                                                                                                            ");
            // Remaining weight after tolerance, divided by one piece's weight, rounded down. One
            // piece's weight is width, length and thickness each divided by 1000, multiplied
            // together, times 7.85, and truncated to three decimals. Example: width 2000, length
            // 10000 and thickness 20 give 2 × 10 × 0.02 × 7.85 = 3.14. ORD_REM_WGT 50, ORD_WGT
            // 100, DEL_TOL_MAX 5 and DEL_TOL_MIN −3 give 50 − 100 × 8 / 100 = 42. Then 42 / 3.14 =
            // 13.37, which floors to 13.
            strSql.AppendLine(",FLOOR( (NVL(CPP.ORD_REM_WGT, 0) -  CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100)/ TRUNC(((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85,3)) AS SUB_LACK_NUM        ");
            // The same numerator without the division, 42 in the example above. A null ORD_REM_WGT
            // counts as 0, so the value can go negative whenever the tolerance share is positive.
            strSql.AppendLine(",(NVL(CPP.ORD_REM_WGT, 0) -  CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100)  AS SUB_LACK_WGT ");
            strSql.AppendLine(",QQT.HTM_METH1                                                                                                                  ");
            strSql.AppendLine(",QQT.HTM_METH2                                                                                                                  ");
            strSql.AppendLine(",QQT.HTM_METH3                                                                                                                  ");

            // COUNT ignores nulls, so items with no matching slab detail row through the left
            // joins get SLAB_LACK_NUM 0. LACK_NUM adds that count to the floored piece count from
            // SUB_LACK_NUM, for example 4 slabs + 13 = 17.
            strSql.AppendLine(",count(EP_SLAB_D.REQ_SEQ_NO) SLAB_LACK_NUM  ,    count(EP_SLAB_D.REQ_SEQ_NO) +  FLOOR( (NVL(CPP.ORD_REM_WGT, 0) -  CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100)/ TRUNC(((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85,3))  AS LACK_NUM     ");
            // The inner join to cp_prc drops order items that have no cp_prc row with the same
            // ORD_NO and ORD_ITEM.
            strSql.AppendLine("FROM TELMEREX.cp_prc CPP                                                                                                           ");
            strSql.AppendLine("INNER JOIN                                                                                                                      ");
            strSql.AppendLine("TELMEREX.BP_ORDER_ITEM boi                                                                                                         ");
            strSql.AppendLine("ON BOI.ORD_NO = CPP.ORD_NO                                                                                                      ");

            // The dimension checks that follow still belong to this ON clause. They remove items
            // with a zero width, length or thickness, which keeps the piece-weight divisor in the
            // computed columns and in the WHERE test from being zero.
            strSql.AppendLine("AND BOI.ORD_ITEM = CPP.ORD_ITEM                                                                                                 ");

            //非当场材中的交货信息和质量信息表中无数据，所以采用左关联，把数据取出来
            strSql.AppendLine("AND BOI.ORD_WID <> 0                                                                                                            ");
            strSql.AppendLine("AND BOI.ORD_LEN <> 0                                                                                                            ");
            strSql.AppendLine("AND BOI.ORD_THK <> 0                                                                                                            ");
            // Left join, so items without a QP_QLTY_TECH row stay in the result with null
            // HTM_METH1 to HTM_METH3.
            strSql.AppendLine("LEFT JOIN TELMEREX.QP_QLTY_TECH QQT                                                                                                ");
            strSql.AppendLine("ON BOI.ORD_NO = QQT.ORD_NO                                                                                                      ");
            strSql.AppendLine("AND BOI.ORD_ITEM = QQT.ORD_ITEM                                                                                                 ");
            // Left join to the delivery quality table; the slab joins below are keyed on its
            // columns rather than on BOI.
            strSql.AppendLine("LEFT JOIN TELMEREX.QP_QLTY_DELV QQD");
            strSql.AppendLine("ON BOI.ORD_NO = QQD.ORD_NO");
            strSql.AppendLine("AND BOI.ORD_ITEM = QQD.ORD_ITEM");

            // Only slab request headers with REC_STS '1' match. Because the keys come from QQD, an
            // item with no QQD row matches no header here.
            strSql.AppendLine("LEFT JOIN TELMEREX.EP_REQ_SLAB EP_SLAB_B  ");
            strSql.AppendLine("ON EP_SLAB_B.ORD_NO = QQD.ORD_NO ");
            strSql.AppendLine("AND EP_SLAB_B.ORD_ITEM = QQD.ORD_ITEM ");
            strSql.AppendLine("AND EP_SLAB_B.REC_STS = '1'");

            // Detail rows must share the header's REQ_SEQ_NO as well as the order key. Through
            // QQD, an item without a QQD row gets a SLAB_LACK_NUM of 0 even when slab rows exist
            // for it.
            strSql.AppendLine("LEFT JOIN TELMEREX.EP_REQ_SLAB_D EP_SLAB_D");
            strSql.AppendLine("ON EP_SLAB_D.ORD_NO = QQD.ORD_NO ");
            strSql.AppendLine("AND EP_SLAB_D.REQ_SEQ_NO= EP_SLAB_B.REQ_SEQ_NO");
            strSql.AppendLine("AND EP_SLAB_D.ORD_ITEM = QQD.ORD_ITEM ");
            // BLOCK_SEQ and SEQ are compared as strings, so values that sort below '01', such as
            // '00', are left out of the count.
            strSql.AppendLine("AND EP_SLAB_D.BLOCK_SEQ >= '01'");
            strSql.AppendLine("AND EP_SLAB_D.SEQ >= '01'");
            strSql.AppendLine("AND EP_SLAB_B.REC_STS = '1'");
            // The constant true condition lets every later condition, including the caller's
            // strWHereOrd, start with AND.
            strSql.AppendLine("WHERE 1=1 ");
            // Keeps an item only if its active slab detail count plus its remaining pieces reaches
            // 0.95. This subquery is keyed on BOI, so it does not depend on QQD, and it joins
            // headers to details only by REQ_SEQ_NO. The piece count here is neither floored nor
            // truncated. Example: 0 slabs and 42 / 3.14 = 13.37 passes. A remaining weight of 2.9
            // gives 2.9 / 3.14 ≈ 0.92, which is excluded.
            strSql.AppendLine(" AND   ((SELECT COUNT( A.REQ_SEQ_NO)                 ");
            strSql.AppendLine("  FROM TELMEREX.EP_REQ_SLAB_D A, TELMEREX.EP_REQ_SLAB B                ");
            strSql.AppendLine(" WHERE                                                           ");
            strSql.AppendLine(" 1 = 1 AND A.ORD_NO = BOI.ORD_NO AND A.ORD_ITEM = BOI.ORD_ITEM   ");
            strSql.AppendLine(" AND A.BLOCK_SEQ >= '01'                                         ");
            strSql.AppendLine("   AND A.SEQ >= '01'                                             ");
            strSql.AppendLine("   And B.REQ_SEQ_NO = A.REQ_SEQ_NO                               ");
            strSql.AppendLine("   AND B.REC_STS = '1') + (NVL(CPP.ORD_REM_WGT, 0) -  CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100)/(((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85))>=0.95  ");
            // Fixed filters on product code, record status, order status and order kind; caller
            // conditions can only narrow these further.
            strSql.AppendLine("AND boi.PROD_CD = 'PP'                                                                                                          ");
            strSql.AppendLine("AND boi.REC_STS = '2'                                                                                                           ");
            strSql.AppendLine("and boi.ORD_STS IN('E', 'D')                                                                                                    ");
            strSql.AppendLine("AND boi.ord_knd IN('A')                                                                         ");


            // StringBuilder.AppendLine with a null or empty string adds only a line break, so the
            // query still runs without a caller condition.
            strSql.AppendLine(strWHereOrd);
            // Grouping is required by the COUNT in the select list. The grouping keys are the BOI
            // columns, the QQD tolerances, CPP.ORD_WGT, the computed expressions and the QQT
            // heat-treatment methods, so each order item normally yields one row.
            strSql.AppendLine("GROUP BY  BOI.ORD_NO, BOI.ORD_ITEM, QQD.THK_TOL_MIN ,QQD.THK_TOL_MAX ,BOI.REC_STS, BOI.PLN_ORD, BOI.PLN_ORD_ITEM, BOI.ORD_STS, BOI.HOLD_FL, BOI.HOLD_DATE, BOI.HOLD_TIME, BOI.HOLD_EMP_ID ");
            strSql.AppendLine(", BOI.CURRENCY, BOI.EXTRA_FL, BOI.DISCON_PRC, BOI.TOT_PRC, BOI.TRANS_PRC, BOI.EMP_ID, BOI.PROD_PRC, BOI.REG_DATE, BOI.REG_TIME, BOI.CONF_DATE                                ");
            strSql.AppendLine(", BOI.CONF_TIME, BOI.CONF_EMP_ID, BOI.CUST_CD, BOI.ORD_CUST_CD, BOI.PROD_DGR, BOI.SALE_WAY, BOI.DEPT_CD, BOI.DEST_CD, BOI.DEST_DETAIL                                        ");
            strSql.AppendLine(", BOI.ENDUSE_CD, BOI.STLGRD, BOI.PAYMENT_COND, BOI.DEL_COND, BOI.DEL_TOL_UNIT, BOI.DEL_TOL_MAX, BOI.DEL_TOL_MIN, BOI.WGT_UNIT, BOI.WGT_GRP                                   ");
            strSql.AppendLine(", BOI.PROD_WGT, BOI.PROD_WGT_MIN, BOI.PROD_WGT_MAX, BOI.TOT_WGT, BOI.STDSPEC, BOI.STDSPEC_YY, BOI.ORD_SIZE, BOI.ORD_WID, BOI.ORD_LEN, BOI.ORD_THK                            ");
            strSql.AppendLine(", BOI.INDIA, BOI.OUTDIA, BOI.CAN_FL, BOI.CAN_DATE, BOI.CAN_TIME, BOI.CAN_EMP_ID, BOI.MOD_FL, BOI.MOD_DATE, BOI.MOD_TIME, BOI.DEL_FR_DATE, BOI.DEL_TO_DATE                    ");
            strSql.AppendLine(", BOI.CUST_DEL_FR_DATE, BOI.CUST_DEL_TO_DATE, BOI.ORD_PROD_END_DATE, BOI.ORD_PROD_END_TIME, BOI.ORD_SHIP_END_DATE, BOI.ORD_SHIP_END_TIME, BOI.ORD_ACCP_DATE                  ");
            strSql.AppendLine(", BOI.ORD_ACCP_TIME, BOI.CUST_REQ_PLANT, BOI.TENT_REQ_PLANT, BOI.CONF_PLANT, BOI.CUST_SPEC_NO, BOI.MARKING_WAY, BOI.STAMP, BOI.TRANSP_WAY, BOI.ORD_KND                       ");
            strSql.AppendLine(", BOI.TRIM_FL, BOI.URGNT_FL, BOI.UST_FL, BOI.PAYMENT_FL, BOI.PAYMENT_DATE, BOI.PAYMENT_TIME, BOI.PAYMENT_EMP_ID, BOI.PACK_WAY, BOI.PACK_WGT_MAX                              ");
            strSql.AppendLine(", BOI.PACK_WGT_MIN, BOI.NUM_PROD, BOI.SALE_EMP_ID, BOI.END_CUST_CD, BOI.INSP_CD, BOI.DOME_FL, BOI.PROD_CD, BOI.PROD_THK_TGT, BOI.SIZE_KND, BOI.ORD_LEN_MIN                   ");
            strSql.AppendLine(", BOI.ORD_LEN_MAX, BOI.MATR_FL, BOI.CONT_END_DATE, BOI.CONT_END_TIME, BOI.CONT_END_EMP_ID, BOI.VESSEL_NO, BOI.CUST_REQ_NO, BOI.COLOR_STROKE, BOI.RELEASE_DATE                ");
            strSql.AppendLine(", BOI.RELEASE_TIME, BOI.RELEASE_EMP_ID, BOI.PLN_SMS_PLT, BOI.PLN_MILL_PLT, BOI.CFM_SMS_PLT, BOI.CFM_MILL_PLT, BOI.HTM_SHOT_BLAST                                             ");
            strSql.AppendLine(", BOI.INS_DATE, BOI.INS_TIME, BOI.INS_EMPID, BOI.INS_PGMID, BOI.UPD_DATE, BOI.UPD_TIME, BOI.UPD_EMPID, BOI.UPD_PGMID, BOI.SEALMEMO                                           ");
            strSql.AppendLine(", BOI.INSPUNITCODEA, BOI.INSPUNITCODEB, BOI.INSPUNITCODEC, BOI.PRODSPECNOA, BOI.PRODSPECNOB, BOI.PRODSPECNOC, BOI.PAINTNUM, BOI.LP_HD_THK, BOI.LP_MD_THK, BOI.LP_TL_THK      ");
            strSql.AppendLine(", BOI.LP_LEN1, BOI.LP_LEN2, BOI.LP_LEN3, BOI.LP_LEN4, BOI.LP_LEN5, BOI.IMP_CONT, BOI.INSPECT_ORGAN, BOI.CONTRACT_NO, BOI.TRIAL_PRODUCT, BOI.TRIAL_NUM, BOI.TRIAL_STR         ");
            strSql.AppendLine(", BOI.TRIAL_END, BOI.SIDEMARK, BOI.JIT_STRINGA, BOI.JIT_STRINGB, BOI.JIT_STRINGC, BOI.JITID, BOI.JIT_FLAG, BOI.QO_FL, BOI.SAMPLE_MEMO, BOI.SIZE_MEMO, BOI.PACK_MEMO          ");
            strSql.AppendLine(", BOI.FLUSH_FL, BOI.APPOINT_PLT, BOI.MORD_DESIGN_WGT, BOI.MORD_FL, BOI.APPOINT_PLT_REASON, BOI.SURFACE_REQUESTS, BOI.STAMP_FL, BOI.UST_INSP_FL, BOI.SPRAY_FL                 ");
            strSql.AppendLine(", BOI.BUFPOOL_CD, BOI.MULTI_INSP_FL, BOI.CONTRACT_DATE, BOI.DELIVERY_STATUS, BOI.CUST_CLASS, BOI.CUST_LEVEL, BOI.SPECIAL_OPR_REQ, BOI.WITNESS_CONTENT, BOI.COGGING_FLAG      ");
            strSql.AppendLine(", BOI.STD_DET_CLASS_CD, BOI.STD_DET_CLASS_LVL, BOI.CERT_NOTE, BOI.INSPECT_FLAG, BOI.E2E_CUST, BOI.CUST_PURCHASE, BOI.GUID, BOI.NEW_CLASS_STATE, BOI.FACEPAINT                ");
            strSql.AppendLine(", BOI.IS_JC, BOI.UST_JC, BOI.LEVEL_JM, BOI.ORDER_NOFH, BOI.ITEM_NOFH, BOI.ORDER_THK_JC, BOI.ORDER_THK_FC, BOI.TYPEFH, BOI.PRODTYPENO, BOI.STEEL_SPRAY                        ");
            strSql.AppendLine(", BOI.STEEL_PACK, BOI.STEEL_SHOTBLAST, BOI.STEEL_SLOTEPROCESS, BOI.ORDERQTY, BOI.ORDER_CNT, BOI.DELIVERY_STATUS1, BOI.DELIVERY_STATUS2, BOI.DELIVERY_STATUS3                 ");
            strSql.AppendLine(", BOI.SPECNOA, BOI.SPECNOB, BOI.SPECNOC, BOI.SPECNOA_YY, BOI.SPECNOB_YY, BOI.SPECNOC_YY, BOI.INSPUNITCODE, BOI.SUBCUSTNO, BOI.ISSHIPORDER, BOI.SAILINGDATE                   ");
            strSql.AppendLine(", BOI.MARINEBOARD, BOI.ORDERNOYPK, BOI.ORDERITEMYPK, BOI.SORTINGMARK, BOI.UST_FL_PRINT, BOI.PRINTUTLEVEL, BOI.RULLBOARDCUT, BOI.PAINTUPT, BOI.ORDERPRICEB                    ");
            strSql.AppendLine(", BOI.ADJUSTPRICE, BOI.HOTUT, BOI.HOTUTRATE, BOI.SPECIALSIGN, BOI.UST_MODE, BOI.INSP_CD1, BOI.INSP_CD2, BOI.QKL_CUSTNO                      ");
            strSql.AppendLine(", CPP.ORD_WGT   ,FLOOR( (NVL(CPP.ORD_REM_WGT, 0) -  CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100)/(((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85)) ,(NVL(CPP.ORD_REM_WGT, 0) -  CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100) ");
            strSql.AppendLine(", QQT.HTM_METH1                                                       ");
            strSql.AppendLine(", QQT.HTM_METH2                                                        ");
            strSql.AppendLine(", QQT.HTM_METH3                           ");
            // Closes the inner query opened after SELECT * from.
            strSql.AppendLine(") ");

            // The trailing fragment is appended only when present; when it is absent, the row
            // order is left to the database.
            if (!string.IsNullOrEmpty(strord))
            {
                strSql.AppendLine(strord);
            }

            try
            {
                // The using block disposes the context once the query has run or thrown.
                using (IDbContext ctx = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // Runs the finished statement text and materialises the rows as BP_ORDER_ITEM.
                    lstRet = ctx.Query<BP_ORDER_ITEM>(strSql.ToString());
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with the exception and not rethrown, so callers must treat a
                // null return as a failed query.
                logger.Error("GetOrder 报错", ex);
            }
            // Either the queried list or null, as described above.
            return lstRet;
        }
    }
}
