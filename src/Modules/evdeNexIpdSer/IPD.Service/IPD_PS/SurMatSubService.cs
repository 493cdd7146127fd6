/*
 * Builds Oracle SQL for steel plates and for a steel-grade standard table, then runs it through an
 * IDbContext that ObjectContainer supplies under the name "db_sur". Both GetAllMat overloads use
 * the same query. It joins each plate to its current and original order items, its delivery
 * tolerances, its replacement dimensions and its inspection data. It then filters by process code,
 * grade and price rules and appends caller SQL. The two-argument form wraps that query in an
 * inline view so a second fragment can act on the sorted result. Each method opens and disposes
 * its own context, and on an exception it logs through logger and returns an empty list instead of
 * throwing.
 */
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text;
using dorrodor.IPD.Entity.IPD_MR.HotRoll;
using log4net;
using dorrodor.IPD.Entity.IpdPs;

namespace dorrodor.IPD.Service.IPD_PS
{
    public partial class SurMatSubService
    {
        /// <summary>
        /// 获取所有尺寸板
        /// </summary>
        public IList<GP_PLATE> GetAllMat(string strWHerePlate)
        {
            // The statement is assembled one line at a time. The list starts as an empty List, so
            // a caller gets an empty collection rather than an exception when the query fails.
            StringBuilder sbSQL = new StringBuilder();
            IList<GP_PLATE> list = new List<GP_PLATE>();
            sbSQL.AppendLine("SELECT");
            sbSQL.AppendLine("  GP.PLATE_NO                    ");
            sbSQL.AppendLine(",GI.INSP_B_DEP_FLAW2                       ");
            // GU_CNT is a correlated count of GP_USTRESULT rows whose PLATE_NO equals the trimmed
            // plate number and whose UST_DEC is 'Y'. A plate with no such rows gets 0 rather than
            // NULL, because COUNT(*) over no rows yields 0.
            sbSQL.AppendLine(",(SELECT COUNT(*)                          ");
            sbSQL.AppendLine("      FROM TELMEREX.GP_USTRESULT GU           ");
            sbSQL.AppendLine("     WHERE GU.PLATE_NO = TRIM(GP.PLATE_NO) ");
            sbSQL.AppendLine("       AND GU.UST_DEC = 'Y')  GU_CNT       ");
            // THK_TOL_MIN and THK_TOL_MAX come from QP_QLTY_DELV, matched on the original order
            // pair (ORG_ORD_NO, ORG_ORD_ITEM) rather than the current order. They are NULL when no
            // delivery row matches.
            sbSQL.AppendLine(", QQD.THK_TOL_MIN ,QQD.THK_TOL_MAX , GP.OCCR_CD, GP.PLT, GP.PRC_LINE, GP.REC_STS, GP.PROC_CD, GP.BEF_PROC_CD, GP.PROD_CD, GP.STLGRD");
            // Replacement dimensions win only when they are positive and the plate is not at
            // 'XAC'. For example, gpr.THK 20 and gp.THK 22 give 20 for 'QAB' but 22 for 'XAC'.
            // With no replacement row, gpr.THK is NULL, "NULL > 0" is not true, and gp.THK is
            // used. WID and LEN follow the same rule.
            sbSQL.AppendLine(", CASE WHEN gpr.THK > 0 and gp.PROC_CD <> 'XAC' THEN  gpr.THK ELSE gp.THK  END THK");
            sbSQL.AppendLine(", CASE WHEN gpr.WID > 0 and gp.PROC_CD <> 'XAC' THEN  gpr.WID ELSE gp.WID  END WID");
            sbSQL.AppendLine(", CASE WHEN gpr.LEN > 0 and gp.PROC_CD <> 'XAC' THEN  gpr.LEN ELSE gp.LEN  END LEN");
            sbSQL.AppendLine(", GP.WGT, GP.CAL_WGT, GP.THK_GRP, GP.WID_GRP, GP.OVER_FL, GP.ORD_FL, GP.WOO_RSN                   ");
            sbSQL.AppendLine(", GP.ORD_NO, GP.ORD_ITEM, GP.ORG_ORD_NO, GP.ORG_ORD_ITEM, GP.ENDUSE_CD, GP.DEL_TO_DATE, GP.PROD_DATE                      ");
            sbSQL.AppendLine(", GP.PROD_TIME, GP.SHIFT, GP.GROUP_CD, GP.LOC, GP.BED_PILE_DATE, GP.SMP_FL, GP.SMP_LOC, GP.SMP_LEN                        ");
            sbSQL.AppendLine(", GP.SMP_NO, GP.INSP_EMP, GP.DSC_DATE, GP.DSC_TIME, GP.PROD_GRD, GP.SURF_GRD, GP.QUALITY_GRD                              ");
            sbSQL.AppendLine(", GP.QUALITY_UPD_GRD, GP.APLY_STDSPEC, GP.APLY_ENDUSE_CD, GP.IN_PLT_CD, GP.IN_PLT, GP.IN_PLT_DATE                         ");
            sbSQL.AppendLine(", GP.IN_PLT_TIME, GP.IN_CAR_NO, GP.SLAB_NO, GP.IN_PLT_CO, GP.OUT_PLT_CD, GP.OUT_PLT, GP.OUT_PLT_DATE                      ");
            sbSQL.AppendLine(", GP.OUT_PLT_TIME, GP.OUT_CAR_NO, GP.OUT_SHEET_NO, GP.HOUSING_DATE, GP.HOUSING_TIME, GP.SHP_IST_NO                        ");
            sbSQL.AppendLine(", GP.SHP_IST_DATE, GP.SHP_IST_TIME, GP.SHP_DATE, GP.SHP_TIME, GP.TRNS_NO, GP.CAR_NO, GP.TRNS_CMPY_CD                      ");
            sbSQL.AppendLine(", GP.SHP_EMP, GP.TRAIN_LINE_NAME, GP.DEST_DETAIL, GP.CERT_RPT_FL, GP.CERT_RPT_DATE, GP.CERT_RPT_TIME                      ");
            sbSQL.AppendLine(", GP.SHP_IST_CAN_DATE, GP.SHP_IST_CAN_TIME, GP.SHP_IST_CAN_FL, GP.INS_DATE, GP.INS_EMP_CD, GP.INS_PGMID                   ");
            sbSQL.AppendLine(", GP.UPD_DATE, GP.UPD_EMP_CD, GP.UPD_PGM, GP.PLATE_SEC, GP.CR_CD, GP.PILE_NO, GP.PRC, GP.SF_ORNOT, GP.UST_FL              ");
            sbSQL.AppendLine(", GP.TRIM_FL, GP.END_RES, GP.ORG_PLATE, GP.ORD_THK, GP.ORD_WID, GP.ORD_LEN, GP.ORD_WGT, GP.NEXT_PROC                      ");
            sbSQL.AppendLine(", GP.ACT_SMP_FL, GP.ACT_SMP_LEN, GP.CUST_CD, GP.CUR_INV, GP.BEF_APLY_STDSPEC, GP.STDSPEC_UPD_FL                           ");
            sbSQL.AppendLine(", GP.SIZE_KND, GP.BAOXIN_IF_DATE, GP.SLAB_WGT, GP.CUST_SPEC_NO, GP.LOAD_WGT, GP.PRICE_GRD                                 ");
            sbSQL.AppendLine(", GP.PRICE_GRD_DATE, GP.PRICE_GRD_TIME, GP.PRICE_GRD_EMP_CD, GP.CHG_GRD_RES, GP.MARKING_FL                                ");
            sbSQL.AppendLine(", GP.MAT_OWNER_FL, GP.MAT_OWNER_CUST_CD, GP.RSLT_PROC_CD, GP.UST_RLT_CD, GP.UST_STATUS                                    ");
            sbSQL.AppendLine(", GP.HTM_SHOT_BLAST, GP.HTM_SHOT_BLAST_RLT, GP.HTM_RSLT_FL, GP.HTM_METH1, GP.HTM_COND1                                    ");
            sbSQL.AppendLine(", GP.HTM_RLT_METH1, GP.HTM_METH2, GP.HTM_COND2, GP.HTM_RLT_METH2, GP.HTM_METH3, GP.HTM_COND3                              ");
            sbSQL.AppendLine(", GP.HTM_RLT_METH3, GP.HTM_METH4, GP.HTM_COND4, GP.HTM_RLT_METH4, GP.HTM_METH5, GP.HTM_COND5                              ");
            sbSQL.AppendLine(", GP.HTM_RLT_METH5, GP.GRID_FL, GP.GRID_RSLT, GP.CL_FL, GP.CL_RSLT, GP.GAS_FL, GP.GAS_RSLT, GP.UST_CNT                    ");
            sbSQL.AppendLine(", GP.CUT_CNT, GP.HTM_CNT, GP.CL_CNT, GP.SB_CNT, GP.GRD_CNT, GP.CLAIM_RES, GP.CLAIM_DATE, GP.CLAIM_THK                     ");
            sbSQL.AppendLine(", GP.CLAIM_WID, GP.CLAIM_LEN, GP.CLAIM_WGT, GP.ERP_IF_DATE, GP.NEXT_PLAN_HTM, GP.NEXT_PLAN_HTM_COND                       ");
            sbSQL.AppendLine(", GP.PLAN_CUT_CNT, GP.SMP_SET_FL, GP.FP_FL, GP.FP_RSLT, GP.FP_CNT, GP.ACT_SMP_FL_R, GP.ACT_SMP_LEN_R                      ");
            sbSQL.AppendLine(", GP.SMP_NO_R, GP.ERP_MPLATE_CHK, GP.ERP_PLATE_IN                                                                         ");
            // The SUB_ columns are not read from any table. They are constant empty literals, so
            // every returned row carries them with no data, and they exist only so the GP_PLATE
            // mapping finds these column names.
            sbSQL.AppendLine(", '' SUB_PRO_STA, '' SUB_CON_STA, '' SUB_CUT_POS_1,'' SUB_FULL,'' SUB_LACK_CON                                             ");
            sbSQL.AppendLine(", '' SUB_CUT_POS_2, '' SUB_ORD_NO, '' SUB_ORD_ITEM, '' SUB_ORD_REM, '' SUB_SUR_LEN_1, '' SUB_SUR_WID_1                     ");
            sbSQL.AppendLine(", '' SUB_SUR_LEN_2, '' SUB_SUR_WID_2, '' SUB_SUR_STA_1, '' SUB_SUR_STA_2, '' SUB_LOS_WGT, '' SUB_DATE                     ");
            sbSQL.AppendLine(", '' SUB_NUM, '' SUB_DIR, '' SUB_US_WID, '' SUB_US_LEN, '' SUB_CUT_X, '' SUB_CUT_Y, '' SUB_USER                           ");
            // Both the bob and boo groups read BP_ORDER_ITEM. bob is matched on ORD_NO/ORD_ITEM
            // and boo on ORG_ORD_NO/ORG_ORD_ITEM, and the aliases keep the two copies apart. Each
            // group is NULL when its order item is absent, and boo has no ENDUSE_CD or ORD_KND
            // column.
            sbSQL.AppendLine(",bob.ORD_NO BOB_ORD_NO        -- //--替代前订单订单号 ");
            sbSQL.AppendLine(",bob.ORD_ITEM BOB_ORD_ITEM    -- //--替代前订单序列   ");
            sbSQL.AppendLine(",bob.STDSPEC BOB_STDSPEC      -- //--替代前订单订单标准");
            sbSQL.AppendLine(",bob.ORD_THK BOB_ORD_THK      -- //--替代前订单厚度   ");
            sbSQL.AppendLine(",bob.ORD_WID BOB_ORD_WID      -- //--替代前订单宽度   ");
            sbSQL.AppendLine(",bob.ORD_LEN BOB_ORD_LEN      -- //--替代前订单长度   ");
            sbSQL.AppendLine(",bob.PROD_WGT BOB_WGT_UNIT    -- //--替代前订单重量   ");
            sbSQL.AppendLine(",bob.CUST_CD BOB_CUST_CD      -- //--替代前订单客户名称");
            sbSQL.AppendLine(",bob.ENDUSE_CD BOB_ENDUSE_CD  -- //--替代前订单订单用途");
            sbSQL.AppendLine(",bob.ORD_KND BOB_ORD_KND      -- //--替代前订单订单种类");
            sbSQL.AppendLine(",boo.ORD_NO BOO_ORD_NO        -- //--原始订单订单号   ");
            sbSQL.AppendLine(",boo.ORD_ITEM BOO_ORD_ITEM    -- //--原始订单序列     ");
            sbSQL.AppendLine(",boo.STDSPEC BOO_STDSPEC      -- //--原始订单订单标准 ");
            sbSQL.AppendLine(",boo.ORD_THK BOO_ORD_THK      -- //--原始订单厚度     ");
            sbSQL.AppendLine(",boo.ORD_WID BOO_ORD_WID      -- //--原始订单宽度     ");
            sbSQL.AppendLine(",boo.ORD_LEN BOO_ORD_LEN      -- //--原始订单长度     ");
            sbSQL.AppendLine(",boo.PROD_WGT BOO_WGT_UNIT    -- //--原始订单重量     ");
            sbSQL.AppendLine(",boo.CUST_CD BOO_CUST_CD      -- //--原始订单客户名称 ");
            sbSQL.AppendLine("FROM TELMEREX.GP_PLATE GP                                ");
            sbSQL.AppendLine("LEFT JOIN   TELMEREX.BP_ORDER_ITEM bob ON gp.ORD_NO = bob.ORD_NO AND gp.ORD_ITEM = bob.ORD_ITEM-- // ");
            sbSQL.AppendLine("LEFT JOIN   TELMEREX.BP_ORDER_ITEM boo ON gp.ORG_ORD_NO = boo.ORD_NO AND gp.ORG_ORD_ITEM = boo.ORD_ITEM-- // ");
            sbSQL.AppendLine("LEFT JOIN   TELMEREX.QP_QLTY_DELV QQD ON gp.ORG_ORD_NO = QQD.ORD_NO AND gp.ORG_ORD_ITEM = QQD.ORD_ITEM-- // ");
            // Every join is LEFT, so a plate is kept even without an order, delivery, replacement
            // or inspection row. If GP_PLATE_REPLACE or GP_INSPPLATE holds several rows for one
            // plate number, that plate appears once per combination.
            sbSQL.AppendLine("LEFT JOIN   TELMEREX.GP_PLATE_REPLACE gpr  ON gpr.PLATE_NO = gp.PLATE_NO");
            sbSQL.AppendLine("LEFT JOIN   TELMEREX.GP_INSPPLATE  GI ON GI.MAT_NO = GP.PLATE_NO");
            // WHERE 1=1 lets every later condition, the appended fragment included, start with
            // AND.
            sbSQL.AppendLine("WHERE 1=1 ");
            // A plate must meet all of these at once: process code among the four listed, PROD_CD
            // 'PP', REC_STS '2' and ord_fl '2'. These are compared as strings exactly as written.
            sbSQL.AppendLine("AND GP.proc_cd IN('DZB','DZE','QAB','XAC') AND GP.PROD_CD = 'PP' AND GP.REC_STS = '2'  and GP.ord_fl='2'                   ");
            // Grade requirements depend on the process code. 'XAC' needs PROD_GRD '1' and SURF_GRD
            // '1'. 'QAB' needs SURF_GRD '1'. 'DZB' and 'DZE' need SURF_GRD '4'. Any other
            // combination yields 0 and the plate is dropped, for example a 'QAB' plate with
            // SURF_GRD '4'.
            sbSQL.AppendLine("AND(CASE WHEN GP.proc_cd = 'XAC' AND GP.PROD_GRD = '1' AND GP.SURF_GRD = '1' THEN 1                                           ");
            sbSQL.AppendLine("WHEN GP.proc_cd = 'QAB' AND GP.SURF_GRD = '1' THEN 1                                                                          ");
            sbSQL.AppendLine("WHEN GP.proc_cd = 'DZB' AND GP.SURF_GRD = '4' THEN 1                                                                          ");
            sbSQL.AppendLine("WHEN GP.proc_cd = 'DZE' AND GP.SURF_GRD = '4' THEN 1  ELSE 0 END) = 1                                   ");
            // Plates not at 'XAC' always pass this test. An 'XAC' plate passes if PRICE_GRD is '1'
            // or NULL. It also passes if PRICE_GRD is '2' and whole months since PROD_DATE (read
            // as yyyymmdd) are under 3, so 2.9 months truncates to 2 and passes, while 3.1
            // truncates to 3 and fails. An 'XAC' plate with PRICE_GRD '2' and no PROD_DATE gets
            // NULL months, matches no branch, and is excluded.
            sbSQL.AppendLine("AND(CASE WHEN GP.proc_cd = 'XAC' AND GP.PRICE_GRD = '2' AND trunc(months_between(sysdate,to_date(PROD_DATE,'yyyymmdd')), 0) <'3' THEN 1                                ");
            sbSQL.AppendLine("WHEN GP.proc_cd <> 'XAC'  THEN 1                                                                           ");
            sbSQL.AppendLine("WHEN GP.proc_cd = 'XAC' AND GP.PRICE_GRD = '1'   THEN 1                                                                    ");
            sbSQL.AppendLine("WHEN GP.proc_cd = 'XAC' AND GP.PRICE_GRD is null  THEN 1    ELSE 0 END) = 1                                ");
            // A NULL APLY_STDSPEC makes NOT LIKE unknown, so plates without an applied standard
            // are excluded along with those containing 'NG-XY'.
            sbSQL.AppendLine("AND GP.APLY_STDSPEC  NOT LIKE '%NG-XY%'");
            // This tests the plate's own LEN column, not the LEN produced by the CASE above. A
            // plate whose replacement length is below 50000 but whose GP.LEN is not is still
            // dropped.
            sbSQL.AppendLine("AND GP.Len <50000 ");
            // The caller fragment lands after the fixed conditions and before ORDER BY. It must
            // therefore be empty or a condition beginning with AND, such as "AND GP.PLATE_NO =
            // '...'", and must not contain its own ORDER BY.
            sbSQL.AppendLine(strWHerePlate);
            // Rows come back sorted by plate number, and that order reaches the list unchanged
            // through Query.
            sbSQL.AppendLine("ORDER BY  GP.PLATE_NO");

            try
            {
                // The using block disposes the context even when Query throws, so each call holds
                // its connection only for the one query.
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // Query maps each result column onto the matching GP_PLATE member, which is
                    // why the SELECT aliases (THK, BOB_ORD_NO, GU_CNT and so on) must keep these
                    // exact names.
                    list = dbContext.Query<GP_PLATE>(sbSQL.ToString());
                }
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed. list still holds the empty List created
                // above, because the assignment from Query never ran.
                logger.Error("GetAllMat 报错", e);
            }

            // This is either the mapped rows or, after a failure, an empty list.
            return list;
        }
        /// <summary>
        /// 获取所有尺寸板
        /// </summary>
        public IList<GP_PLATE> GetAllMat(string strWHerePlate,string strplate)
        {
            StringBuilder sbSQL = new StringBuilder();
            IList<GP_PLATE> list = new List<GP_PLATE>();
            // The query is the same as in the single-argument overload but wrapped as an inline
            // view. A second fragment can then filter the already sorted rows. For example, "WHERE
            // ROWNUM <= 100" would keep the first 100 plates by PLATE_NO, because the inner ORDER
            // BY runs before the outer ROWNUM test.
            sbSQL.AppendLine("SELECT * from (");
            sbSQL.AppendLine("SELECT");
            sbSQL.AppendLine("  GP.PLATE_NO                    ");
            sbSQL.AppendLine(",GI.INSP_B_DEP_FLAW2                       ");
            sbSQL.AppendLine(",(SELECT COUNT(*)                          ");
            sbSQL.AppendLine("      FROM TELMEREX.GP_USTRESULT GU           ");
            sbSQL.AppendLine("     WHERE GU.PLATE_NO = TRIM(GP.PLATE_NO) ");
            sbSQL.AppendLine("       AND GU.UST_DEC = 'Y')  GU_CNT       ");
            sbSQL.AppendLine(", QQD.THK_TOL_MIN ,QQD.THK_TOL_MAX , GP.OCCR_CD, GP.PLT, GP.PRC_LINE, GP.REC_STS, GP.PROC_CD, GP.BEF_PROC_CD, GP.PROD_CD, GP.STLGRD");
            sbSQL.AppendLine(", CASE WHEN gpr.THK > 0 and gp.PROC_CD <> 'XAC' THEN  gpr.THK ELSE gp.THK  END THK");
            sbSQL.AppendLine(", CASE WHEN gpr.WID > 0 and gp.PROC_CD <> 'XAC' THEN  gpr.WID ELSE gp.WID  END WID");
            sbSQL.AppendLine(", CASE WHEN gpr.LEN > 0 and gp.PROC_CD <> 'XAC' THEN  gpr.LEN ELSE gp.LEN  END LEN");
            sbSQL.AppendLine(", GP.WGT, GP.CAL_WGT, GP.THK_GRP, GP.WID_GRP, GP.OVER_FL, GP.ORD_FL, GP.WOO_RSN                   ");
            sbSQL.AppendLine(", GP.ORD_NO, GP.ORD_ITEM, GP.ORG_ORD_NO, GP.ORG_ORD_ITEM, GP.ENDUSE_CD, GP.DEL_TO_DATE, GP.PROD_DATE                      ");
            sbSQL.AppendLine(", GP.PROD_TIME, GP.SHIFT, GP.GROUP_CD, GP.LOC, GP.BED_PILE_DATE, GP.SMP_FL, GP.SMP_LOC, GP.SMP_LEN                        ");
            sbSQL.AppendLine(", GP.SMP_NO, GP.INSP_EMP, GP.DSC_DATE, GP.DSC_TIME, GP.PROD_GRD, GP.SURF_GRD, GP.QUALITY_GRD                              ");
            sbSQL.AppendLine(", GP.QUALITY_UPD_GRD, GP.APLY_STDSPEC, GP.APLY_ENDUSE_CD, GP.IN_PLT_CD, GP.IN_PLT, GP.IN_PLT_DATE                         ");
            sbSQL.AppendLine(", GP.IN_PLT_TIME, GP.IN_CAR_NO, GP.SLAB_NO, GP.IN_PLT_CO, GP.OUT_PLT_CD, GP.OUT_PLT, GP.OUT_PLT_DATE                      ");
            sbSQL.AppendLine(", GP.OUT_PLT_TIME, GP.OUT_CAR_NO, GP.OUT_SHEET_NO, GP.HOUSING_DATE, GP.HOUSING_TIME, GP.SHP_IST_NO                        ");
            sbSQL.AppendLine(", GP.SHP_IST_DATE, GP.SHP_IST_TIME, GP.SHP_DATE, GP.SHP_TIME, GP.TRNS_NO, GP.CAR_NO, GP.TRNS_CMPY_CD                      ");
            sbSQL.AppendLine(", GP.SHP_EMP, GP.TRAIN_LINE_NAME, GP.DEST_DETAIL, GP.CERT_RPT_FL, GP.CERT_RPT_DATE, GP.CERT_RPT_TIME                      ");
            sbSQL.AppendLine(", GP.SHP_IST_CAN_DATE, GP.SHP_IST_CAN_TIME, GP.SHP_IST_CAN_FL, GP.INS_DATE, GP.INS_EMP_CD, GP.INS_PGMID                   ");
            sbSQL.AppendLine(", GP.UPD_DATE, GP.UPD_EMP_CD, GP.UPD_PGM, GP.PLATE_SEC, GP.CR_CD, GP.PILE_NO, GP.PRC, GP.SF_ORNOT, GP.UST_FL              ");
            sbSQL.AppendLine(", GP.TRIM_FL, GP.END_RES, GP.ORG_PLATE, GP.ORD_THK, GP.ORD_WID, GP.ORD_LEN, GP.ORD_WGT, GP.NEXT_PROC                      ");
            sbSQL.AppendLine(", GP.ACT_SMP_FL, GP.ACT_SMP_LEN, GP.CUST_CD, GP.CUR_INV, GP.BEF_APLY_STDSPEC, GP.STDSPEC_UPD_FL                           ");
            sbSQL.AppendLine(", GP.SIZE_KND, GP.BAOXIN_IF_DATE, GP.SLAB_WGT, GP.CUST_SPEC_NO, GP.LOAD_WGT, GP.PRICE_GRD                                 ");
            sbSQL.AppendLine(", GP.PRICE_GRD_DATE, GP.PRICE_GRD_TIME, GP.PRICE_GRD_EMP_CD, GP.CHG_GRD_RES, GP.MARKING_FL                                ");
            sbSQL.AppendLine(", GP.MAT_OWNER_FL, GP.MAT_OWNER_CUST_CD, GP.RSLT_PROC_CD, GP.UST_RLT_CD, GP.UST_STATUS                                    ");
            sbSQL.AppendLine(", GP.HTM_SHOT_BLAST, GP.HTM_SHOT_BLAST_RLT, GP.HTM_RSLT_FL, GP.HTM_METH1, GP.HTM_COND1                                    ");
            sbSQL.AppendLine(", GP.HTM_RLT_METH1, GP.HTM_METH2, GP.HTM_COND2, GP.HTM_RLT_METH2, GP.HTM_METH3, GP.HTM_COND3                              ");
            sbSQL.AppendLine(", GP.HTM_RLT_METH3, GP.HTM_METH4, GP.HTM_COND4, GP.HTM_RLT_METH4, GP.HTM_METH5, GP.HTM_COND5                              ");
            sbSQL.AppendLine(", GP.HTM_RLT_METH5, GP.GRID_FL, GP.GRID_RSLT, GP.CL_FL, GP.CL_RSLT, GP.GAS_FL, GP.GAS_RSLT, GP.UST_CNT                    ");
            sbSQL.AppendLine(", GP.CUT_CNT, GP.HTM_CNT, GP.CL_CNT, GP.SB_CNT, GP.GRD_CNT, GP.CLAIM_RES, GP.CLAIM_DATE, GP.CLAIM_THK                     ");
            sbSQL.AppendLine(", GP.CLAIM_WID, GP.CLAIM_LEN, GP.CLAIM_WGT, GP.ERP_IF_DATE, GP.NEXT_PLAN_HTM, GP.NEXT_PLAN_HTM_COND                       ");
            sbSQL.AppendLine(", GP.PLAN_CUT_CNT, GP.SMP_SET_FL, GP.FP_FL, GP.FP_RSLT, GP.FP_CNT, GP.ACT_SMP_FL_R, GP.ACT_SMP_LEN_R                      ");
            sbSQL.AppendLine(", GP.SMP_NO_R, GP.ERP_MPLATE_CHK, GP.ERP_PLATE_IN                                                                         ");
            sbSQL.AppendLine(", '' SUB_PRO_STA, '' SUB_CON_STA, '' SUB_CUT_POS_1,'' SUB_FULL,'' SUB_LACK_CON                                             ");
            sbSQL.AppendLine(", '' SUB_CUT_POS_2, '' SUB_ORD_NO, '' SUB_ORD_ITEM, '' SUB_ORD_REM, '' SUB_SUR_LEN_1, '' SUB_SUR_WID_1                     ");
            sbSQL.AppendLine(", '' SUB_SUR_LEN_2, '' SUB_SUR_WID_2, '' SUB_SUR_STA_1, '' SUB_SUR_STA_2, '' SUB_LOS_WGT, '' SUB_DATE                     ");
            sbSQL.AppendLine(", '' SUB_NUM, '' SUB_DIR, '' SUB_US_WID, '' SUB_US_LEN, '' SUB_CUT_X, '' SUB_CUT_Y, '' SUB_USER                           ");
            sbSQL.AppendLine(",bob.ORD_NO BOB_ORD_NO        -- //--替代前订单订单号 ");
            sbSQL.AppendLine(",bob.ORD_ITEM BOB_ORD_ITEM    -- //--替代前订单序列   ");
            sbSQL.AppendLine(",bob.STDSPEC BOB_STDSPEC      -- //--替代前订单订单标准");
            sbSQL.AppendLine(",bob.ORD_THK BOB_ORD_THK      -- //--替代前订单厚度   ");
            sbSQL.AppendLine(",bob.ORD_WID BOB_ORD_WID      -- //--替代前订单宽度   ");
            sbSQL.AppendLine(",bob.ORD_LEN BOB_ORD_LEN      -- //--替代前订单长度   ");
            sbSQL.AppendLine(",bob.PROD_WGT BOB_WGT_UNIT    -- //--替代前订单重量   ");
            sbSQL.AppendLine(",bob.CUST_CD BOB_CUST_CD      -- //--替代前订单客户名称");
            sbSQL.AppendLine(",bob.ENDUSE_CD BOB_ENDUSE_CD  -- //--替代前订单订单用途");
            sbSQL.AppendLine(",bob.ORD_KND BOB_ORD_KND      -- //--替代前订单订单种类");
            sbSQL.AppendLine(",boo.ORD_NO BOO_ORD_NO        -- //--原始订单订单号   ");
            sbSQL.AppendLine(",boo.ORD_ITEM BOO_ORD_ITEM    -- //--原始订单序列     ");
            sbSQL.AppendLine(",boo.STDSPEC BOO_STDSPEC      -- //--原始订单订单标准 ");
            sbSQL.AppendLine(",boo.ORD_THK BOO_ORD_THK      -- //--原始订单厚度     ");
            sbSQL.AppendLine(",boo.ORD_WID BOO_ORD_WID      -- //--原始订单宽度     ");
            sbSQL.AppendLine(",boo.ORD_LEN BOO_ORD_LEN      -- //--原始订单长度     ");
            sbSQL.AppendLine(",boo.PROD_WGT BOO_WGT_UNIT    -- //--原始订单重量     ");
            sbSQL.AppendLine(",boo.CUST_CD BOO_CUST_CD      -- //--原始订单客户名称 ");
            sbSQL.AppendLine("FROM TELMEREX.GP_PLATE GP                                ");
            sbSQL.AppendLine("LEFT JOIN   TELMEREX.BP_ORDER_ITEM bob ON gp.ORD_NO = bob.ORD_NO AND gp.ORD_ITEM = bob.ORD_ITEM-- // ");
            sbSQL.AppendLine("LEFT JOIN   TELMEREX.BP_ORDER_ITEM boo ON gp.ORG_ORD_NO = boo.ORD_NO AND gp.ORG_ORD_ITEM = boo.ORD_ITEM-- // ");
            sbSQL.AppendLine("LEFT JOIN   TELMEREX.QP_QLTY_DELV QQD ON gp.ORG_ORD_NO = QQD.ORD_NO AND gp.ORG_ORD_ITEM = QQD.ORD_ITEM-- // ");
            sbSQL.AppendLine("LEFT JOIN   TELMEREX.GP_PLATE_REPLACE gpr  ON gpr.PLATE_NO = gp.PLATE_NO");
            sbSQL.AppendLine("LEFT JOIN   TELMEREX.GP_INSPPLATE  GI ON GI.MAT_NO = GP.PLATE_NO");
            sbSQL.AppendLine("WHERE 1=1 ");
            sbSQL.AppendLine("AND GP.proc_cd IN('DZB','DZE','QAB','XAC') AND GP.PROD_CD = 'PP' AND GP.REC_STS = '2'  and GP.ord_fl='2'                   ");
            sbSQL.AppendLine("AND(CASE WHEN GP.proc_cd = 'XAC' AND GP.PROD_GRD = '1' AND GP.SURF_GRD = '1' THEN 1                                           ");
            sbSQL.AppendLine("WHEN GP.proc_cd = 'QAB' AND GP.SURF_GRD = '1' THEN 1                                                                          ");
            sbSQL.AppendLine("WHEN GP.proc_cd = 'DZB' AND GP.SURF_GRD = '4' THEN 1                                                                          ");
            sbSQL.AppendLine("WHEN GP.proc_cd = 'DZE' AND GP.SURF_GRD = '4' THEN 1  ELSE 0 END) = 1                                   ");
            sbSQL.AppendLine("AND(CASE WHEN GP.proc_cd = 'XAC' AND GP.PRICE_GRD = '2' AND trunc(months_between(sysdate,to_date(PROD_DATE,'yyyymmdd')), 0) <'3' THEN 1                                ");
            sbSQL.AppendLine("WHEN GP.proc_cd <> 'XAC'  THEN 1                                                                           ");
            sbSQL.AppendLine("WHEN GP.proc_cd = 'XAC' AND GP.PRICE_GRD = '1'   THEN 1                                                                    ");
            sbSQL.AppendLine("WHEN GP.proc_cd = 'XAC' AND GP.PRICE_GRD is null  THEN 1    ELSE 0 END) = 1                                ");
            sbSQL.AppendLine("AND GP.APLY_STDSPEC  NOT LIKE '%NG-XY%'");
            sbSQL.AppendLine("AND GP.Len <50000 ");
            // As in the other overload, this fragment must be empty or begin with AND, and it
            // applies inside the inline view before sorting.
            sbSQL.AppendLine(strWHerePlate);
            sbSQL.AppendLine("ORDER BY  GP.PLATE_NO");
            // Closing the inline view here means strplate can refer only to the columns in the
            // inner select list, by their aliases.
            sbSQL.AppendLine(") ");
            // Unlike strWHerePlate, strplate is skipped when null or empty, leaving a bare SELECT
            // * over the sorted view.
            if(!string.IsNullOrEmpty(strplate))
            {
                sbSQL.AppendLine(strplate);
            }

            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    list = dbContext.Query<GP_PLATE>(sbSQL.ToString());
                }
            }
            catch (Exception e)
            {
                // The log text is the same as in the other overload, so log entries alone do not
                // show which GetAllMat failed.
                logger.Error("GetAllMat 报错", e);
            }

            // This is the mapped rows of the outer query, or an empty list if the query threw.
            return list;
        }

        /// <summary>
        /// 获取钢种标准分组
        /// </summary>
        public IList<CP_TELMEREX_CHMC_SL> GetStandGroup()
        {
            // Reads every steel-grade standard row with no filter and no ORDER BY, so row order is
            // whatever the database returns.
            StringBuilder sbSQL = new StringBuilder();
            IList<CP_TELMEREX_CHMC_SL> list = new List<CP_TELMEREX_CHMC_SL>();
            sbSQL.AppendLine("SELECT                    ");
            sbSQL.AppendLine("    STLGRD                ");
            sbSQL.AppendLine("    , STEEL_GRD_DETAIL    ");
            sbSQL.AppendLine("    , STL_SEQ             ");
            sbSQL.AppendLine("    , STDSPEC             ");
            sbSQL.AppendLine("    , THK_MIN             ");
            sbSQL.AppendLine("    , THK_MAX             ");
            sbSQL.AppendLine("    , INS_DATE            ");
            sbSQL.AppendLine("    , INS_TIME            ");
            sbSQL.AppendLine("    , INS_EMP             ");
            sbSQL.AppendLine("    , UPD_DATE            ");
            sbSQL.AppendLine("    , UPD_TIME            ");
            sbSQL.AppendLine("    , UPD_EMP             ");
            sbSQL.AppendLine("    , STLGRD_FL           ");
            sbSQL.AppendLine("    , ZZ_PLT              ");
            sbSQL.AppendLine("    , ZZ_PLT_DESP         ");
            // The query has no WHERE clause, so any grouping or matching by STLGRD, STDSPEC or the
            // THK_MIN/THK_MAX range has to be done on the returned list.
            sbSQL.AppendLine("FROM TELMEREX.CP_TELMEREX_CHMC_SL     ");


            try
            {
                // This uses the same "db_sur" context as GetAllMat and disposes it when the query
                // ends.
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    list = dbContext.Query<CP_TELMEREX_CHMC_SL>(sbSQL.ToString());
                }
            }
            catch (Exception e)
            {
                // As with GetAllMat, a failure is logged and swallowed, and the method carries on
                // to return the empty list.
                logger.Error("GetStandGroup 报错", e);
            }

            // This is all rows mapped to CP_TELMEREX_CHMC_SL, or an empty list after an exception.
            return list;
        }

    }
}
