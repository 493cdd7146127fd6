/*
 * Reads order items together with production-progress weights and shortfall figures, and returns
 * them as TB_APPOINT_ORDER_INFO rows. Each overload builds one SQL text in a StringBuilder and
 * runs it on an IDbContext obtained from ObjectContainer under the key "db_sur". The context is
 * disposed as soon as the query returns. The first overload applies fixed status filters, a
 * shortfall filter and optional caller filters taken from a BP_ORDER_ITEM_QUERY. The second
 * returns a shorter column set and takes its row conditions entirely from a caller-supplied SQL
 * fragment. In both overloads a failing query is logged and yields an empty list.
 */
using dorrodor.IPD.Entity.IpdPs;
using dorrodor.IPD.Service.IPD_SS;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_SS
{
    public partial class SlabSubstitutionController : ApiController
    {
        /// <summary>
        /// 获取订单信息
        /// </summary>
        /// <remarks></remarks>
        /// <param name="BOI"></param>
        /// <returns></returns>
        public IList<TB_APPOINT_ORDER_INFO> getOrderInfo(BP_ORDER_ITEM_QUERY BOI)
        {
            // Builds one Oracle SELECT from fixed text and then the optional filters. Each figure
            // is a column of the same row, computed either by a correlated scalar subquery keyed
            // on BOI.ORD_NO and BOI.ORD_ITEM or by the aggregated join C. The result list is
            // whatever the query returns, or empty on failure.
            StringBuilder hql = new StringBuilder();
            // Stays an empty list if the query throws, so callers always get a non-null list from
            // this method.
            IList<TB_APPOINT_ORDER_INFO> list = new List<TB_APPOINT_ORDER_INFO>();
            // DISTINCT collapses rows that the left joins below would otherwise duplicate with
            // identical values in every column.
            hql.AppendLine("SELECT  DISTINCT ");
            hql.AppendLine("            BOI.ORD_NO, BOI.ORD_ITEM                                                 ");
            // C is left-joined, so an item with no CP_PRC_DET rows gets 0 here rather than NULL.
            hql.AppendLine("  ,NVL(C.SMS_TOT_WGT, 0)  SMS_TOT_WGT-- - 炼钢                         ");
            hql.AppendLine(", NVL(C.CCM_TOT_WGT, 0)   CCM_TOT_WGT-- 连铸                            ");
            // ZGDD is the mill total less, only when BOI.IS_JC is 'Y', the weight of FP_SLAB rows
            // for this item matching all listed codes. For any other IS_JC value the subtraction
            // is 0. Example: MILL_TOT_WGT 120 with matching slabs weighing 30 gives 90 when IS_JC
            // is 'Y' and 120 otherwise.
            hql.AppendLine(",NVL(C.MILL_TOT_WGT, 0)                                                ");
            hql.AppendLine("                 - DECODE(BOI.IS_JC,                                   ");
            hql.AppendLine("                   'Y',                                                ");
            hql.AppendLine("                   (SELECT NVL(SUM(WGT), 0)                            ");
            hql.AppendLine("                     FROM TELMEREX.FP_SLAB                                ");
            hql.AppendLine("                    WHERE REC_STS = '2'                                ");
            hql.AppendLine("                      AND ORD_FL = '1'                                 ");
            hql.AppendLine("                      AND PROC_CD IN('CAA', 'CAD')                     ");
            hql.AppendLine("                      AND ORD_NO = BOI.ORD_NO                          ");
            hql.AppendLine("                      AND ORD_ITEM = BOI.ORD_ITEM                      ");
            hql.AppendLine("                      AND INGOT_FL = 'A'),                             ");
            hql.AppendLine("                      0)        ZGDD-- 轧钢等待                          ");

            // CADPL sums FP_SLAB_DES weights for this item where both sequence columns are above
            // '00', the status is '2' and the process code is 'CAD'. A row counts only if its slab
            // number has an FP_SLAB row with ORD_FL '1'. With no matching rows the NVL inside the
            // subquery makes it 0.
            hql.AppendLine(",(SELECT NVL(SUM(E.WGT), 0)                                            ");
            hql.AppendLine("                    FROM TELMEREX.FP_SLAB F, TELMEREX.FP_SLAB_DES E          ");
            hql.AppendLine("                   WHERE E.ORD_NO = BOI.ORD_NO                         ");
            hql.AppendLine("                     AND E.ORD_ITEM = BOI.ORD_ITEM                     ");
            hql.AppendLine("                     AND E.BLOCK_SEQ > '00'                            ");
            hql.AppendLine("                     AND E.SEQ > '00'                                  ");
            hql.AppendLine("                     AND E.REC_STS = '2'                               ");
            hql.AppendLine("                     AND F.SLAB_NO = E.SLAB_NO                         ");
            hql.AppendLine("                     AND F.ORD_FL = '1'                                ");
            hql.AppendLine("                     AND E.PROC_CD = 'CAD')  CADPL-- CAD                ");

            // These tolerance columns come from the left-joined QQD and are NULL when the item has
            // no QP_QLTY_DELV row.
            hql.AppendLine("  , QQD.THK_TOL_MIN ,QQD.THK_TOL_MAX ,BOI.REC_STS, BOI.PLN_ORD, BOI.PLN_ORD_ITEM, BOI.ORD_STS, BOI.HOLD_FL, BOI.HOLD_DATE, BOI.HOLD_TIME, BOI.HOLD_EMP_ID");
            hql.AppendLine(", BOI.CURRENCY, BOI.EXTRA_FL, BOI.DISCON_PRC, BOI.TOT_PRC, BOI.TRANS_PRC, BOI.EMP_ID, BOI.PROD_PRC, BOI.REG_DATE, BOI.REG_TIME, BOI.CONF_DATE                                    ");
            hql.AppendLine(", BOI.CONF_TIME, BOI.CONF_EMP_ID, BOI.CUST_CD, BOI.ORD_CUST_CD, BOI.PROD_DGR, BOI.SALE_WAY, BOI.DEPT_CD, BOI.DEST_CD, BOI.DEST_DETAIL                                            ");
            // The STLGRD column is replaced by STEEL_GRD_DETAIL looked up from the chemistry
            // table. If that lookup matches more than one row, Oracle raises an error and the
            // whole query fails. DEL_TOL_MAX and DEL_TOL_MIN are filled with computed weights, not
            // raw tolerances. The first is the remaining weight. The second is the same value as
            // SUB_LACK_WGT below.
            hql.AppendLine(", BOI.ENDUSE_CD, (SELECT  STEEL_GRD_DETAIL FROM  TELMEREX.QP_TELMEREX_CHMC WHERE  STLGRD = BOI.STLGRD) STLGRD, BOI.PAYMENT_COND, BOI.DEL_COND, BOI.DEL_TOL_UNIT, NVL(CPP.ORD_REM_WGT, 0)  DEL_TOL_MAX, NVL(CPP.ORD_REM_WGT, 0) - CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100   DEL_TOL_MIN,   BOI.WGT_UNIT, BOI.WGT_GRP                                       ");
            hql.AppendLine(", BOI.PROD_WGT, BOI.PROD_WGT_MIN, BOI.PROD_WGT_MAX, BOI.TOT_WGT, BOI.STDSPEC, BOI.STDSPEC_YY, BOI.ORD_SIZE, BOI.ORD_WID, BOI.ORD_LEN, BOI.ORD_THK                                ");
            hql.AppendLine(", BOI.INDIA, BOI.OUTDIA, BOI.CAN_FL, BOI.CAN_DATE, BOI.CAN_TIME, BOI.CAN_EMP_ID, BOI.MOD_FL, BOI.MOD_DATE, BOI.MOD_TIME, BOI.DEL_FR_DATE, BOI.DEL_TO_DATE                        ");
            hql.AppendLine(", BOI.CUST_DEL_FR_DATE, BOI.CUST_DEL_TO_DATE, BOI.ORD_PROD_END_DATE, BOI.ORD_PROD_END_TIME, BOI.ORD_SHIP_END_DATE, BOI.ORD_SHIP_END_TIME, BOI.ORD_ACCP_DATE                      ");
            hql.AppendLine(", BOI.ORD_ACCP_TIME, BOI.CUST_REQ_PLANT, BOI.TENT_REQ_PLANT, BOI.CONF_PLANT, BOI.CUST_SPEC_NO, BOI.MARKING_WAY, BOI.STAMP, BOI.TRANSP_WAY, BOI.ORD_KND                           ");
            hql.AppendLine(", BOI.TRIM_FL, BOI.URGNT_FL, BOI.UST_FL, BOI.PAYMENT_FL, BOI.PAYMENT_DATE, BOI.PAYMENT_TIME, BOI.PAYMENT_EMP_ID, BOI.PACK_WAY, BOI.PACK_WGT_MAX                                  ");
            hql.AppendLine(", BOI.PACK_WGT_MIN, BOI.NUM_PROD, BOI.SALE_EMP_ID, BOI.END_CUST_CD, BOI.INSP_CD, BOI.DOME_FL, BOI.PROD_CD, BOI.PROD_THK_TGT, BOI.SIZE_KND, BOI.ORD_LEN_MIN                       ");
            hql.AppendLine(", BOI.ORD_LEN_MAX, BOI.MATR_FL, BOI.CONT_END_DATE, BOI.CONT_END_TIME, BOI.CONT_END_EMP_ID, BOI.VESSEL_NO, BOI.CUST_REQ_NO, BOI.COLOR_STROKE, BOI.RELEASE_DATE                    ");
            hql.AppendLine(", BOI.RELEASE_TIME, BOI.RELEASE_EMP_ID, BOI.PLN_SMS_PLT, BOI.PLN_MILL_PLT, BOI.CFM_SMS_PLT, BOI.CFM_MILL_PLT, BOI.HTM_SHOT_BLAST                                                 ");
            hql.AppendLine(", BOI.INS_DATE, BOI.INS_TIME, BOI.INS_EMPID, BOI.INS_PGMID, BOI.UPD_DATE, BOI.UPD_TIME, BOI.UPD_EMPID, BOI.UPD_PGMID, BOI.SEALMEMO                                               ");
            hql.AppendLine(", BOI.INSPUNITCODEA, BOI.INSPUNITCODEB, BOI.INSPUNITCODEC, BOI.PRODSPECNOA, BOI.PRODSPECNOB, BOI.PRODSPECNOC, BOI.PAINTNUM, BOI.LP_HD_THK, BOI.LP_MD_THK, BOI.LP_TL_THK          ");
            hql.AppendLine(", BOI.LP_LEN1, BOI.LP_LEN2, BOI.LP_LEN3, BOI.LP_LEN4, BOI.LP_LEN5, BOI.IMP_CONT, BOI.INSPECT_ORGAN, BOI.CONTRACT_NO, BOI.TRIAL_PRODUCT, BOI.TRIAL_NUM, BOI.TRIAL_STR             ");
            hql.AppendLine(", BOI.TRIAL_END, BOI.SIDEMARK, BOI.JIT_STRINGA, BOI.JIT_STRINGB, BOI.JIT_STRINGC, BOI.JITID, BOI.JIT_FLAG, BOI.QO_FL, BOI.SAMPLE_MEMO, BOI.SIZE_MEMO, BOI.PACK_MEMO              ");
            hql.AppendLine(", BOI.FLUSH_FL, BOI.APPOINT_PLT, BOI.MORD_DESIGN_WGT, BOI.MORD_FL, BOI.APPOINT_PLT_REASON, BOI.SURFACE_REQUESTS, BOI.STAMP_FL, BOI.UST_INSP_FL, BOI.SPRAY_FL                     ");
            hql.AppendLine(", BOI.BUFPOOL_CD, BOI.MULTI_INSP_FL, BOI.CONTRACT_DATE, BOI.DELIVERY_STATUS, BOI.CUST_CLASS, BOI.CUST_LEVEL, BOI.SPECIAL_OPR_REQ, BOI.WITNESS_CONTENT, BOI.COGGING_FLAG          ");
            hql.AppendLine(", BOI.STD_DET_CLASS_CD, BOI.STD_DET_CLASS_LVL, BOI.CERT_NOTE, BOI.INSPECT_FLAG, BOI.E2E_CUST, BOI.CUST_PURCHASE, BOI.GUID, BOI.NEW_CLASS_STATE, BOI.FACEPAINT                    ");
            hql.AppendLine(", BOI.IS_JC, BOI.UST_JC, BOI.LEVEL_JM, BOI.ORDER_NOFH, BOI.ITEM_NOFH, BOI.ORDER_THK_JC, BOI.ORDER_THK_FC, BOI.TYPEFH, BOI.PRODTYPENO, BOI.STEEL_SPRAY                            ");
            hql.AppendLine(", BOI.STEEL_PACK, BOI.STEEL_SHOTBLAST, BOI.STEEL_SLOTEPROCESS, BOI.ORDERQTY, BOI.ORDER_CNT, BOI.DELIVERY_STATUS1, BOI.DELIVERY_STATUS2, BOI.DELIVERY_STATUS3                     ");
            hql.AppendLine(", BOI.SPECNOA, BOI.SPECNOB, BOI.SPECNOC, BOI.SPECNOA_YY, BOI.SPECNOB_YY, BOI.SPECNOC_YY, BOI.INSPUNITCODE, BOI.SUBCUSTNO, BOI.ISSHIPORDER, BOI.SAILINGDATE                       ");
            hql.AppendLine(", BOI.MARINEBOARD, BOI.ORDERNOYPK, BOI.ORDERITEMYPK, BOI.SORTINGMARK, BOI.UST_FL_PRINT, BOI.PRINTUTLEVEL, BOI.RULLBOARDCUT, BOI.PAINTUPT, BOI.ORDERPRICEB                        ");
            hql.AppendLine(", BOI.ADJUSTPRICE, BOI.HOTUT, BOI.HOTUTRATE, BOI.SPECIALSIGN, BOI.UST_MODE, BOI.INSP_CD1, BOI.INSP_CD2, BOI.QKL_CUSTNO                                                           ");
            // CPP.ORD_WGT is the base that the tolerance percentages in the shortfall formulas are
            // applied to.
            hql.AppendLine(", CPP.ORD_WGT                                                                                                                                                                    ");
            // WGT_MAX adds the weight of open slab-request detail rows to the remaining weight.
            // Open means header REC_STS '1' and both sequences at least '01'. Example: request
            // rows of 12 and 8 with ORD_REM_WGT 50 give 70. With no such rows the outer NVL turns
            // the sum into 0.
            hql.AppendLine(" ,NVL((SELECT sum(A.WGT)                                                                 ");
            hql.AppendLine(" FROM TELMEREX.EP_REQ_SLAB_D A, TELMEREX.EP_REQ_SLAB B                                        ");
            hql.AppendLine(" WHERE                                                                                  ");
            hql.AppendLine("1 = 1 AND A.ORD_NO = BOI.ORD_NO AND A.ORD_ITEM = BOI.ORD_ITEM                           ");
            hql.AppendLine("AND A.BLOCK_SEQ >= '01'                                                                 ");
            hql.AppendLine("AND A.SEQ >= '01'                                                                       ");
            hql.AppendLine("And B.REQ_SEQ_NO = A.REQ_SEQ_NO                                                         ");
            hql.AppendLine("AND B.REC_STS = '1'),0)+NVL(CPP.ORD_REM_WGT, 0)  AS WGT_MAX                             ");
            // SUB_LACK_WGT is the remaining weight less the tolerance band, where the band is
            // ORD_WGT times (DEL_TOL_MAX + |DEL_TOL_MIN|) / 100. Example: remaining 50, ORD_WGT
            // 200, tolerances 5 and -3 give 50 - 200*8/100 = 34. The result can be negative when
            // the band exceeds what remains.
            hql.AppendLine(",(NVL(CPP.ORD_REM_WGT, 0) - CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100)  AS SUB_LACK_WGT  ");


            // NVL to a single space means items with no QP_QLTY_TECH row return ' ' for all six
            // heat-treatment fields instead of NULL.
            hql.AppendLine(",NVL(QQT.HTM_METH1,' ')      HTM_METH1              ");
            hql.AppendLine(",NVL(QQT.HTM_METH2,' ')      HTM_METH2              ");
            hql.AppendLine(",NVL(QQT.HTM_METH3,' ')      HTM_METH3              ");
            hql.AppendLine(",NVL(QQT.HTM_COND1,' ')      HTM_COND1              ");
            hql.AppendLine(",NVL(QQT.HTM_COND2,' ')      HTM_COND2              ");
            hql.AppendLine(",NVL(QQT.HTM_COND3,' ')      HTM_COND3              ");
            // CHEM_FLG is '1' when at least one QP_QLTY_CHEM_FP row exists for the item, otherwise
            // '0'.
            hql.AppendLine(",(CASE WHEN ( SELECT COUNT(*) FROM TELMEREX.QP_QLTY_CHEM_FP QQCF WHERE QQCF.ORD_NO=BOI.ORD_NO AND QQCF.ORD_ITEM=BOI.ORD_ITEM  )>0 THEN '1' ELSE '0' END  )    CHEM_FLG  ");
            hql.AppendLine(",QSH.STDSPEC_STLGRD");
            // XY_FLG works the same way, against BP_ODER_XY, which uses ORDER_NO and ORDER_ITEM as
            // its key columns.
            hql.AppendLine(",(CASE WHEN ( SELECT COUNT(*) FROM TELMEREX.BP_ODER_XY BOXY WHERE BOXY.ORDER_NO=BOI.ORD_NO AND BOXY.ORDER_ITEM=BOI.ORD_ITEM  )>0 THEN '1' ELSE '0' END  )     XY_FLG                           ");
            // VAC_FLG looks in MLT_PROC_CD when MLT_PROC_LINE is '1', otherwise in MLT_PROC_CD2,
            // and is '1' when that text contains 'BH'. With no QQT row, INSTR gets NULL and the
            // flag is '0'.
            hql.AppendLine(",(CASE WHEN  instr( DECODE(QQT.MLT_PROC_LINE, '1', QQT.MLT_PROC_CD, QQT.MLT_PROC_CD2),'BH') > 0 THEN '1' ELSE '0' END  )  VAC_FLG\r\n");
            // Z_FLG is '1' when the item has a QP_QLTY_MATR_HA row whose TEST_KND is '8' or '9'.
            hql.AppendLine(",(CASE WHEN(SELECT COUNT(*) FROM TELMEREX.QP_QLTY_MATR_HA  QQMH WHERE QQMH.ORD_NO = BOI.ORD_NO AND QQMH.ORD_ITEM = BOI.ORD_ITEM AND QQMH.TEST_KND  IN('8', '9')) > 0 THEN '1' ELSE '0' END  )  Z_FLG  ");
            // The cutoff is today plus seven days formatted as yyyyMMdd and compared as text. The
            // ordering is therefore correct only for dates stored in that same eight-digit form. A
            // delivery end date after the cutoff gives 0, and anything on or before it, including
            // NULL, gives 1.
            hql.AppendLine(",CASE WHEN  BOI.CUST_DEL_TO_DATE > '" + DateTime.Now.AddDays(7).ToString("yyyyMMdd") + "' THEN 0 ELSE 1 END DEL_FLG");
            // SUB_LACK_NUM is the count of open request rows plus the shortfall weight divided by
            // one piece's weight, floored and held at 0 or more. One piece is width, length and
            // thickness each divided by 1000, multiplied together and by 7.85, then truncated to
            // three decimals. Example: 2000, 10000 and 20 give 3.14, so a shortfall of 34 adds
            // FLOOR(10.83) = 10. With 2 open request rows the result is 12.
            hql.AppendLine(",   (SELECT COUNT(A.REQ_SEQ_NO)                                                                                                                                                                         ");
            hql.AppendLine(" FROM TELMEREX.EP_REQ_SLAB_D A, TELMEREX.EP_REQ_SLAB B                                                                                                                                                        ");
            hql.AppendLine(" WHERE                                                                                                                                                                                                  ");
            hql.AppendLine(" 1 = 1 AND A.ORD_NO = BOI.ORD_NO AND A.ORD_ITEM = BOI.ORD_ITEM                                                                                                                                          ");
            hql.AppendLine(" AND A.BLOCK_SEQ >= '01'                                                                                                                                                                                ");
            hql.AppendLine(" AND A.SEQ >= '01'                                                                                                                                                                                      ");
            hql.AppendLine(" And B.REQ_SEQ_NO = A.REQ_SEQ_NO                                                                                                                                                                        ");
            hql.AppendLine(" AND B.REC_STS = '1') +GREATEST(FLOOR((NVL(CPP.ORD_REM_WGT, 0) - CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100) / TRUNC(((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85, 3)),0)  AS SUB_LACK_NUM ");
            // LACK_NUM uses exactly the same expression as SUB_LACK_NUM. Any change to the formula
            // has to be made in both columns and in the WHERE filter below.
            hql.AppendLine(",   ( SELECT COUNT(A.REQ_SEQ_NO)                                                                                                                                                                                           ");
            hql.AppendLine(" FROM TELMEREX.EP_REQ_SLAB_D A, TELMEREX.EP_REQ_SLAB B                                                                                                                                                                           ");
            hql.AppendLine(" WHERE                                                                                                                                                                                                                     ");
            hql.AppendLine(" 1 = 1 AND A.ORD_NO = BOI.ORD_NO AND A.ORD_ITEM = BOI.ORD_ITEM                                                                                                                                                             ");
            hql.AppendLine(" AND A.BLOCK_SEQ >= '01'                                                                                                                                                                                                   ");
            hql.AppendLine(" AND A.SEQ >= '01'                                                                                                                                                                                                         ");
            hql.AppendLine(" And B.REQ_SEQ_NO = A.REQ_SEQ_NO                                                                                                                                                                                           ");
            hql.AppendLine(" AND B.REC_STS = '1') +GREATEST(FLOOR((NVL(CPP.ORD_REM_WGT, 0) - CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100) / TRUNC(((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85, 3)),0)  AS LACK_NUM");


            // The inner join keeps only order items that have a cp_prc row. Those supply the
            // remaining and ordered weights used by every shortfall formula.
            hql.AppendLine("FROM TELMEREX.cp_prc CPP                                                                                                                                                                                                      ");
            hql.AppendLine("INNER JOIN                                                                                                                                                                                                                 ");
            hql.AppendLine("TELMEREX.BP_ORDER_ITEM boi                                                                                                                                                                                                    ");
            hql.AppendLine("ON BOI.ORD_NO = CPP.ORD_NO                                                                                                                                                                                                 ");
            hql.AppendLine("AND BOI.ORD_ITEM = CPP.ORD_ITEM      ");
            // Excluding zero width, length and thickness rules out the zero dimensions that would
            // make the piece-weight divisor zero.
            hql.AppendLine("AND BOI.ORD_WID <> 0                 ");
            hql.AppendLine("AND BOI.ORD_LEN <> 0                 ");
            hql.AppendLine("AND BOI.ORD_THK <> 0                 ");
            // Quality, delivery and standard data are optional. Their columns are NULL when
            // absent, except where NVL supplies a default.
            hql.AppendLine("LEFT JOIN TELMEREX.QP_QLTY_TECH QQT     ");
            hql.AppendLine("ON BOI.ORD_NO = QQT.ORD_NO           ");
            hql.AppendLine("AND BOI.ORD_ITEM = QQT.ORD_ITEM      ");
            hql.AppendLine("LEFT JOIN TELMEREX.QP_QLTY_DELV QQD     ");
            hql.AppendLine("ON BOI.ORD_NO = QQD.ORD_NO           ");
            hql.AppendLine("AND BOI.ORD_ITEM = QQD.ORD_ITEM      ");
            // The join to the standard header uses both the spec and its year column, so a spec
            // matched with the wrong year yields NULL STDSPEC_STLGRD.
            hql.AppendLine("LEFT JOIN  TELMEREX.QP_STD_HEAD QSH ");//标准号
            hql.AppendLine(" ON boi.STDSPEC = QSH.STDSPEC           ");
            hql.AppendLine(" AND boi.STDSPEC_YY = QSH.STDSPEC_YY      ");

            // Pivots CP_PRC_DET into one row per order item by summing TOT_WGT under process-code
            // groups. BC+BD+BE becomes SMS, BF becomes CCM, CA+CB becomes MILL, CG becomes
            // CUT_WAIT, CG+DZ becomes CUT_TOT, QA becomes QUAL and XA becomes DISP. Codes outside
            // these groups add 0.
            hql.AppendLine("LEFT JOIN(SELECT CPD.ORD_NO,                                                ");
            hql.AppendLine("CPD.ORD_ITEM,                                                               ");
            hql.AppendLine("             SUM(DECODE(CPD.PRC, 'BC', CPD.TOT_WGT, 0) +                    ");
            hql.AppendLine("                 DECODE(CPD.PRC, 'BD', CPD.TOT_WGT, 0) +                    ");
            hql.AppendLine("                 DECODE(CPD.PRC, 'BE', CPD.TOT_WGT, 0)) AS SMS_TOT_WGT,     ");
            hql.AppendLine("             SUM(DECODE(CPD.PRC, 'BF', CPD.TOT_WGT, 0)) AS CCM_TOT_WGT,     ");
            hql.AppendLine("             SUM(DECODE(CPD.PRC, 'CA', CPD.TOT_WGT, 0) +                    ");
            hql.AppendLine("                 DECODE(CPD.PRC, 'CB', CPD.TOT_WGT, 0)) AS MILL_TOT_WGT,    ");
            hql.AppendLine("             SUM(DECODE(CPD.PRC, 'CG', CPD.TOT_WGT, 0)) AS CUT_WAIT_WGT,    ");
            hql.AppendLine("             SUM(DECODE(CPD.PRC, 'CG', CPD.TOT_WGT, 0) +                    ");
            hql.AppendLine("                 DECODE(CPD.PRC, 'DZ', CPD.TOT_WGT, 0)) AS CUT_TOT_WGT,     ");
            hql.AppendLine("             SUM(DECODE(CPD.PRC, 'QA', CPD.TOT_WGT, 0)) AS QUAL_TOT_WGT,    ");
            hql.AppendLine("             SUM(DECODE(CPD.PRC, 'XA', CPD.TOT_WGT, 0)) AS DISP_TOT_WGT     ");
            hql.AppendLine("        FROM TELMEREX.CP_PRC_DET CPD                                           ");
            hql.AppendLine("       GROUP BY CPD.ORD_NO, CPD.ORD_ITEM) C                                 ");
            hql.AppendLine("       ON C.ORD_NO = BOI.ORD_NO  AND C.ORD_ITEM = BOI.ORD_ITEM              ");

            // The always-true 1 = 1 lets every following condition, fixed or optional, begin with
            // AND.
            hql.AppendLine("WHERE 1 = 1                          ");

            // Oracle does not allow select-list aliases in the same query's WHERE, so the
            // SUB_LACK_NUM expression is written out again. Its value is a whole number of at
            // least 0, so the test against 0.95 keeps only items with a result of 1 or more. That
            // means at least one open request row or enough shortfall weight for one full piece.
            hql.AppendLine(" AND                                 ");
            hql.AppendLine(" (SELECT COUNT(A.REQ_SEQ_NO)         ");
            hql.AppendLine(" FROM TELMEREX.EP_REQ_SLAB_D A, TELMEREX.EP_REQ_SLAB B");
            hql.AppendLine(" WHERE                                          ");
            hql.AppendLine(" 1 = 1 AND A.ORD_NO = BOI.ORD_NO AND A.ORD_ITEM = BOI.ORD_ITEM");
            hql.AppendLine(" AND A.BLOCK_SEQ >= '01'                                      ");
            hql.AppendLine(" AND A.SEQ >= '01'                                            ");
            hql.AppendLine(" And B.REQ_SEQ_NO = A.REQ_SEQ_NO                              ");
            hql.AppendLine(" AND B.REC_STS = '1') + GREATEST(FLOOR((NVL(CPP.ORD_REM_WGT, 0) - CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100) / TRUNC(((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85, 3)),0) >= 0.95");

            // Fixed scope: product code 'PP', record status '2', order status 'E' and order kind
            // 'A' or 'T'.
            hql.AppendLine("   AND boi.PROD_CD = 'PP'                                                                                                                                                                            ");
            hql.AppendLine("AND boi.REC_STS = '2'                                                                                                                                                                                ");
            hql.AppendLine("and boi.ORD_STS IN('E')                                                                                                                                                                         ");
            hql.AppendLine(" AND (boi.ord_knd ='A' OR boi.ord_knd ='T')     ");

            // Each optional filter is added only when its field is non-empty. A null BOI argument
            // throws on this line, before the try block, so the exception reaches the caller
            // instead of being logged.
            if (!string.IsNullOrEmpty(BOI.ORD_NO))
            {
                // Single quotes are doubled so the value stays inside the SQL literal. The match
                // is a substring match, and any % or _ typed by the caller still acts as a LIKE
                // wildcard.
                hql.AppendLine("AND boi.ord_no like '%" + BOI.ORD_NO.Replace("'", "''") + "%'");
            }
            if (!string.IsNullOrEmpty(BOI.ORD_ITEM))
            {
                hql.AppendLine("AND boi.ord_item like '%" + BOI.ORD_ITEM.Replace("'", "''") + "%'");
            }
            if (!string.IsNullOrEmpty(BOI.STLGRD))
            {
                // The steel-grade filter matches against the looked-up detail text, the same value
                // returned in the STLGRD column, not against the stored grade code.
                hql.AppendLine("AND (SELECT  STEEL_GRD_DETAIL FROM  TELMEREX.QP_TELMEREX_CHMC WHERE  STLGRD = BOI.STLGRD ) like '%" + BOI.STLGRD.Replace("'", "''") + "%'");
            }
            if (!string.IsNullOrEmpty(BOI.PLT))
            {
                // The plant filter is an exact match on the confirmed mill plant.
                hql.AppendLine("AND boi.CFM_MILL_PLT = '" + BOI.PLT.Replace("'", "''") + "'");
            }
            // Both thickness bounds are inclusive and are inserted as quoted literals. Supplying
            // only one of them leaves the other side open.
            if (!string.IsNullOrEmpty(BOI.THK_MIN))
            {
                hql.AppendLine("AND boi.ORD_THK >= '" + BOI.THK_MIN.Replace("'", "''") + "'");
            }
            if (!string.IsNullOrEmpty(BOI.THK_MAX))
            {
                hql.AppendLine("AND boi.ORD_THK <= '" + BOI.THK_MAX.Replace("'", "''") + "'");
            }
            if (!string.IsNullOrEmpty(BOI.STDSPEC_STLGRD))
            {
                // This condition needs a QSH row, so items without a standard header are dropped
                // whenever the filter is used.
                hql.AppendLine("AND QSH.STDSPEC_STLGRD like '%" + BOI.STDSPEC_STLGRD.Replace("'", "''") + "%'");
            }
            try
            {
                // The context is resolved per call and disposed by the using block, so no
                // connection state is kept between requests.
                using (IDbContext DbContext = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // Replaces the empty default list only when the query completes.
                    list = DbContext.Query<TB_APPOINT_ORDER_INFO>(hql.ToString());
                }
            }
            catch (Exception e)
            {
                // The exception is passed to the logger and not rethrown. The method then returns
                // the empty list created at the start.
                logger.Error("GetBOIInfo 报错", e);
            }
            return list;
        }

        /// <summary>
        /// 获取订单信息
        /// </summary>
        /// <remarks></remarks>
        /// <param name="BOI"></param>
        /// <returns></returns>
        public IList<TB_APPOINT_ORDER_INFO> getOrderInfo(string BOI)
        {
            // Returns a reduced column set for the same order-item and cp_prc join. Row selection
            // comes only from the SQL text in BOI, appended after a WHERE that matches nothing by
            // itself. Error handling and the returned list behave as in the other overload.
            StringBuilder hql = new StringBuilder();
            IList<TB_APPOINT_ORDER_INFO> list = new List<TB_APPOINT_ORDER_INFO>();
            hql.AppendLine("SELECT  DISTINCT ");
            // XY_FLG is an empty literal, which Oracle treats as NULL. ORD_WGT here is the
            // single-piece weight rounded, not truncated, to three decimals. Example: 20, 2000 and
            // 10000 give 3.14. PROD_WGT carries CPP.ORD_WGT.
            hql.AppendLine("             BOI.ord_no,BOI.ord_item,'' AS XY_FLG, BOI.ORD_STS,BOI.STDSPEC,BOI.STLGRD,BOI.ORD_THK,BOI.ORD_WID,BOI.ORD_LEN,ROUND(BOI.ORD_THK/1000*BOI.ORD_WID/1000*BOI.ORD_LEN/1000*7.85,3) AS ORD_WGT  ,BOI.SIZE_KND,BOI.DEL_TO_DATE,CPP.ORD_WGT as PROD_WGT   ");
            // Same computed weights as in the other overload: remaining weight, and remaining
            // weight less the tolerance band.
            hql.AppendLine(",NVL(CPP.ORD_REM_WGT, 0)  DEL_TOL_MAX, NVL(CPP.ORD_REM_WGT, 0) - CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100   DEL_TOL_MIN                          ");
            hql.AppendLine("  ,NVL(C.SMS_TOT_WGT, 0)  SMS_TOT_WGT-- - 炼钢                                                                                                                       ");
            hql.AppendLine(", NVL(C.CCM_TOT_WGT, 0)   CCM_TOT_WGT-- 连铸                                                                                                                         ");
            // Same rolling-wait figure as in the other overload. It subtracts the matching FP_SLAB
            // weight only when IS_JC is 'Y'.
            hql.AppendLine(",NVL(C.MILL_TOT_WGT, 0)                                                                                                                                              ");
            hql.AppendLine("                 - DECODE(BOI.IS_JC,                                                                                                                                 ");
            hql.AppendLine("                   'Y',                                                                                                                                              ");
            hql.AppendLine("                   (SELECT NVL(SUM(WGT), 0)                                                                                                                          ");
            hql.AppendLine("                     FROM TELMEREX.FP_SLAB                                                                                                                              ");
            hql.AppendLine("                    WHERE REC_STS = '2'                                                                                                                              ");
            hql.AppendLine("                      AND ORD_FL = '1'                                                                                                                               ");
            hql.AppendLine("                      AND PROC_CD IN('CAA', 'CAD')                                                                                                                   ");
            hql.AppendLine("                      AND ORD_NO = BOI.ORD_NO                                                                                                                        ");
            hql.AppendLine("                      AND ORD_ITEM = BOI.ORD_ITEM                                                                                                                    ");
            hql.AppendLine("                      AND INGOT_FL = 'A'),                                                                                                                           ");
            hql.AppendLine("                      0)        ZGDD-- 轧钢等待                                                                                                                      ");

            // Same CADPL sum of 'CAD' slab-design weights for this item as in the other overload.
            hql.AppendLine(",(SELECT NVL(SUM(E.WGT), 0)                                                                                                                                          ");
            hql.AppendLine("                    FROM TELMEREX.FP_SLAB F, TELMEREX.FP_SLAB_DES E                                                                                                        ");
            hql.AppendLine("                   WHERE E.ORD_NO = BOI.ORD_NO                                                                                                                       ");
            hql.AppendLine("                     AND E.ORD_ITEM = BOI.ORD_ITEM                                                                                                                   ");
            hql.AppendLine("                     AND E.BLOCK_SEQ > '00'                                                                                                                          ");
            hql.AppendLine("                     AND E.SEQ > '00'                                                                                                                                ");
            hql.AppendLine("                     AND E.REC_STS = '2'                                                                                                                             ");
            hql.AppendLine("                     AND F.SLAB_NO = E.SLAB_NO                                                                                                                       ");
            hql.AppendLine("                     AND F.ORD_FL = '1'                                                                                                                              ");
            hql.AppendLine("                     AND E.PROC_CD = 'CAD')  CADPL-- CAD                                                                                                             ");


            hql.AppendLine(",BOI.CFM_MILL_PLT,BOI.COLOR_STROKE,BOI.CUST_CD                                                                                                                       ");

            // Items without a cp_prc row, or with a zero dimension, are excluded here, just as in
            // the other overload.
            hql.AppendLine("FROM TELMEREX.cp_prc CPP                                                                                                                                                ");
            hql.AppendLine("INNER JOIN                                                                                                                                                           ");
            hql.AppendLine("TELMEREX.BP_ORDER_ITEM boi                                                                                                                                              ");
            hql.AppendLine("ON BOI.ORD_NO = CPP.ORD_NO                                                                                                                                           ");
            hql.AppendLine("AND BOI.ORD_ITEM = CPP.ORD_ITEM                                                                                                                                      ");
            hql.AppendLine("AND BOI.ORD_WID <> 0                                                                                                                                                 ");
            hql.AppendLine("AND BOI.ORD_LEN <> 0                                                                                                                                                 ");
            hql.AppendLine("AND BOI.ORD_THK <> 0                                                                                                                                                 ");
            // This version of the pivot computes only the steelmaking, casting and mill totals.
            hql.AppendLine("LEFT JOIN(SELECT CPD.ORD_NO, CPD.ORD_ITEM,                                                                                                                           ");
            hql.AppendLine("             SUM(DECODE(CPD.PRC, 'BC', CPD.TOT_WGT, 0) +                                                                                                             ");
            hql.AppendLine("                 DECODE(CPD.PRC, 'BD', CPD.TOT_WGT, 0) +                                                                                                             ");
            hql.AppendLine("                 DECODE(CPD.PRC, 'BE', CPD.TOT_WGT, 0)) AS SMS_TOT_WGT,                                                                                              ");
            hql.AppendLine("             SUM(DECODE(CPD.PRC, 'BF', CPD.TOT_WGT, 0)) AS CCM_TOT_WGT,                                                                                              ");
            hql.AppendLine("              SUM(DECODE(CPD.PRC, 'CA', CPD.TOT_WGT, 0) +                                                                                                            ");
            hql.AppendLine("     DECODE(CPD.PRC, 'CB', CPD.TOT_WGT, 0)) AS MILL_TOT_WGT                                                                                                          ");
            hql.AppendLine("        FROM TELMEREX.CP_PRC_DET CPD                                                                                                                                    ");
            hql.AppendLine("       GROUP BY CPD.ORD_NO, CPD.ORD_ITEM) C                                                                                                                          ");
            hql.AppendLine("       ON C.ORD_NO = BOI.ORD_NO  AND C.ORD_ITEM = BOI.ORD_ITEM                                                                                                       ");


            // 1!=1 is always false, so the query returns rows only when the appended text adds an
            // alternative such as an OR condition.
            hql.AppendLine("WHERE 1!=1  ");
    
            // The caller's text is appended unchanged and must be complete, correctly quoted SQL.
            // A null or empty string adds only a line break, so the query returns no rows.
            hql.AppendLine(BOI);
        
            try
            {
                using (IDbContext DbContext = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    list = DbContext.Query<TB_APPOINT_ORDER_INFO>(hql.ToString());
                }
            }
            catch (Exception e)
            {
                // Failures are logged under the same message as in the other overload, and the
                // empty list is returned.
                logger.Error("GetBOIInfo 报错", e);
            }
            // Returns the query result, or the empty list if the query threw.
            return list;
        }
    }

}
