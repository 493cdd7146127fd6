/*
 * Builds Oracle SQL text against the TELMEREX schema and runs it through an IDbContext resolved
 * under the key "db_sur". Each method returns either a DataTable or a typed entity list. Two
 * methods report plates by their latest REP_TYP '2' history row in CP_REP_HIS, with before and
 * after weights and a category label; the second wraps the first's query and adds lock flags. The
 * other three splice a caller-written SQL fragment into a subquery and return QP_QLTY_CHEM,
 * QP_CHEM_RSLT or FP_SLAB rows. Every method opens and disposes its own context, and on any
 * exception logs it and returns the empty result it started with.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SOA.Persistent;
using SOA.Objects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using dorrodor.IPD.Entity.IpdPs;
using dorrodor.IPD.Entity.IPD_PS;
using log4net;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System.Data.OleDb;

namespace dorrodor.IPD.Service.IPD_PS
{
    public partial class SurMatSubService
    {
        /// <summary>
        /// Returns one row per PP plate, newest history timestamp first. Empty or null PLATE_NO or
        /// ORD_KND adds no filter. The date filter is added only when both starttime and endtime
        /// are non-empty.
        /// </summary>
        public DataTable GetMES(string PLATE_NO, string starttime, string endtime, string ORD_KND)
        {
            StringBuilder strSql = new StringBuilder();
            // This empty, column-less table is what the caller gets back if the query throws.
            DataTable dt = new DataTable();

            strSql.AppendLine("   SELECT P.PLATE_NO,P.PLT,P.CUR_INV, to_char( to_date(A.INS_DATE ,'yyyy-mm-dd hh24:mi:ss'),'yyyy-mm-dd hh24:mi') INS_DATE, ");
            // Each scalar subquery finds the plate's history row by MAT_NO plus the latest
            // INS_DATE taken from A, and reads the after-change order number, item, program id or
            // kind from it.
            strSql.AppendLine("   (SELECT UPD_AFT_ORD FROM TELMEREX.CP_REP_HIS WHERE REP_TYP = '2'AND MAT_NO = P.PLATE_NO AND INS_DATE = A.INS_DATE) ORD_NO, ");
            strSql.AppendLine("   (SELECT UPD_AFT_ORD_ITEM FROM TELMEREX.CP_REP_HIS WHERE REP_TYP = '2'AND MAT_NO = P.PLATE_NO AND INS_DATE = A.INS_DATE) ORD_ITEM, ");
            // WGT_H uses the plate's own WGT when the history row's UPD_PGMID is 'ARC0020P'.
            // Otherwise it takes WGT from a GP_INF_CHG_HIST row for the same plate in the same
            // six-character INS_DATE prefix, skipping rows from 'BKDCREP' and any program starting
            // with 'ACE'. ROWNUM = 1 takes whichever matching row Oracle returns first.
            strSql.AppendLine("CASE WHEN(SELECT UPD_PGMID FROM TELMEREX.CP_REP_HIS WHERE REP_TYP = '2'AND MAT_NO = P.PLATE_NO AND INS_DATE = A.INS_DATE) = 'ARC0020P' THEN ");
            strSql.AppendLine(" P.WGT ELSE ");
            strSql.AppendLine("NVL((SELECT G.WGT FROM TELMEREX.GP_INF_CHG_HIST G");
            strSql.AppendLine("    WHERE G.MAT_NO = P.PLATE_NO ");
            strSql.AppendLine("  AND G.INS_DATE LIKE  SUBSTR(A.INS_DATE, 1, 6) || '%' ");
            strSql.AppendLine(" AND G.INS_PGM <> 'BKDCREP' ");
            strSql.AppendLine(" AND G.INS_PGM  NOT LIKE  'ACE%' ");
            strSql.AppendLine("  AND   ROWNUM = 1 ");
            // When no change-history row matches, NVL falls back to a value computed from the
            // original order's size. For example, thickness 20, width 2000 and length 10000 give
            // 20*2000*10000*7.85/1000000000 = 3.14, rounded to three places.
            strSql.AppendLine("  ),ROUND(O.ORD_THK * O.ORD_WID * O.ORD_LEN * 7.85 / 1000000000, 3)) END AS WGT_H, ");
            // WGT_Q follows the same branches as WGT_H but reads WGT_OLD from the change history.
            strSql.AppendLine("CASE WHEN(SELECT UPD_PGMID FROM TELMEREX.CP_REP_HIS WHERE REP_TYP = '2'AND MAT_NO = P.PLATE_NO AND INS_DATE = A.INS_DATE) = 'ARC0020P' THEN ");
            strSql.AppendLine("  P.WGT ELSE");
            strSql.AppendLine("  NVL((SELECT G.WGT_OLD FROM TELMEREX.GP_INF_CHG_HIST G ");
            strSql.AppendLine("            WHERE G.MAT_NO = P.PLATE_NO");
            strSql.AppendLine("         AND G.INS_DATE LIKE  SUBSTR(A.INS_DATE, 1, 6) || '%' ");
            strSql.AppendLine("        AND G.INS_PGM <> 'BKDCREP'");
            strSql.AppendLine("      AND G.INS_PGM  NOT LIKE  'ACE%'");
            strSql.AppendLine("    AND   ROWNUM = 1");
            strSql.AppendLine("   ),ROUND(O.ORD_THK * O.ORD_WID * O.ORD_LEN * 7.85 / 1000000000, 3)) END AS WGT_Q,");
            // ORD_KND comes from BP_ORDER_ITEM for the after-change order and item, not for the
            // plate's original order held in O.
            strSql.AppendLine("  (SELECT J.ORD_KND FROM TELMEREX.CP_REP_HIS Y, TELMEREX.BP_ORDER_ITEM J ");
            strSql.AppendLine(" WHERE Y.REP_TYP = '2' AND Y.MAT_NO = P.PLATE_NO AND Y.INS_DATE = A.INS_DATE ");
            strSql.AppendLine(" AND Y.UPD_AFT_ORD = J.ORD_NO AND Y.UPD_AFT_ORD_ITEM = J.ORD_ITEM  ) AS ORD_KND, ");
            // PLATE_REPLACE rows and BP_ORDER_ERP rows (with MFC standing in as the type column)
            // are unioned, then matched on the history row's plate, after-change order and item.
            strSql.AppendLine("CASE WHEN(SELECT REPLACE_TYPE FROM(SELECT  I.PLATE_NO      PLATE_NO ");
            strSql.AppendLine("       , I.ORD_NO        ORD_NO ");
            strSql.AppendLine("        , I.ORD_ITEM      ORD_ITEM ");
            strSql.AppendLine("        , I.REPLACE_TYPE  REPLACE_TYPE ");
            strSql.AppendLine("    FROM  TELMEREX.PLATE_REPLACE   I ");
            strSql.AppendLine("     UNION ALL ");
            strSql.AppendLine("       SELECT  O.MAT_NO    PLATE_NO ");
            strSql.AppendLine("             , O.ORD_NO        ORD_NO ");
            strSql.AppendLine("           , O.ORD_ITEM      ORD_ITEM ");
            strSql.AppendLine("           , O.MFC   REPLACE_TYPE ");
            strSql.AppendLine("    FROM  TELMEREX.BP_ORDER_ERP O) X ");
            strSql.AppendLine("    , TELMEREX.CP_REP_HIS Y ");
            strSql.AppendLine("  WHERE Y.REP_TYP = '2'AND Y.MAT_NO = P.PLATE_NO ");
            strSql.AppendLine("  AND Y.INS_DATE = A.INS_DATE ");
            strSql.AppendLine("   AND X.PLATE_NO = Y.MAT_NO ");
            strSql.AppendLine("  AND X.ORD_NO = Y.UPD_AFT_ORD ");
            strSql.AppendLine("  AND X.ORD_ITEM = Y.UPD_AFT_ORD_ITEM ");

            // A matched type of '2' or 'T' yields the first label. No match gives NULL, which is
            // not IN the list, so the CASE falls to ELSE.
            strSql.AppendLine("   AND ROWNUM = 1) IN('2', 'T')  THEN  '余材替代' ");

            // This CASE column has no alias, so its DataTable column name is whatever Oracle
            // derives from the expression.
            strSql.AppendLine("   ELSE  '终结订单'   END ");
            strSql.AppendLine("  FROM TELMEREX.GP_PLATE P ");
            // A holds one row per material: its latest INS_DATE among REP_TYP '2' history rows.
            // Only that latest change is reported for each plate.
            strSql.AppendLine("   , (SELECT MAT_NO AS MAT_NO, ");
            strSql.AppendLine("    MAX(INS_DATE) AS INS_DATE ");
            strSql.AppendLine("   FROM TELMEREX.CP_REP_HIS ");
            strSql.AppendLine("   WHERE REP_TYP = '2' ");
            strSql.AppendLine("    GROUP  BY MAT_NO ) A ");
            // C unions GP_ROLLING and GP_ROLLINGW, filling the columns missing from the second
            // table with empty strings. A plate is kept only if its slab appears in at least one
            // of them. A slab present in both gives a duplicate row.
            strSql.AppendLine("     , (SELECT  X.SLAB_NO SLAB_NO ");
            strSql.AppendLine("           , X.MILL_OCCR_DATE MILL_OCCR_DATE ");
            strSql.AppendLine("            , X.RM_GROUP_CD RM_GROUP_CD ");
            strSql.AppendLine("             , X.GROUP_CD GROUP_CD ");
            strSql.AppendLine("             , X.RM_EMP_CD1 RM_EMP_CD1 ");
            strSql.AppendLine("            , X.FM_EMP_CD1 FM_EMP_CD1 ");
            strSql.AppendLine("      FROM TELMEREX.GP_ROLLING X ");
            strSql.AppendLine("    UNION ALL ");
            strSql.AppendLine("    SELECT Y.SLAB_NO SLAB_NO ");
            strSql.AppendLine("        , Y.MILL_END_DATE MILL_OCCR_DATE ");
            strSql.AppendLine("         , ''                 RM_GROUP_CD ");
            strSql.AppendLine("       , Y.GROUP_CD GROUP_CD ");
            strSql.AppendLine("       , ''                 RM_EMP_CD1 ");
            strSql.AppendLine("        , Y.EMP_CD FM_EMP_CD1 ");
            strSql.AppendLine("  FROM TELMEREX.GP_ROLLINGW Y )           C ");
            // FP_SLAB is inner-joined too, so plates whose slab has no FP_SLAB row are dropped.
            strSql.AppendLine("   , TELMEREX.FP_SLAB F ");
            strSql.AppendLine("  , TELMEREX.BP_ORDER_ITEM O ");
            // O is joined on the plate's original order, and it supplies the dimensions for the
            // computed weight fallback.
            strSql.AppendLine("    LEFT JOIN TELMEREX.QP_STD_HEAD Q ON O.STDSPEC = Q.STDSPEC AND O.STDSPEC_YY = Q.STDSPEC_YY ");
            strSql.AppendLine(" WHERE P.PLATE_NO = A.MAT_NO ");
            strSql.AppendLine("  AND P.SLAB_NO = C.SLAB_NO ");
            strSql.AppendLine("  AND P.SLAB_NO = F.SLAB_NO ");
            strSql.AppendLine("  AND P.ORG_ORD_NO = O.ORD_NO ");
            strSql.AppendLine("  AND P.ORG_ORD_ITEM = O.ORD_ITEM ");
            // Rows whose latest change was entered by 'BKD' or 'DI' are excluded. If MAX(INS_EMP)
            // is NULL, NOT IN is unknown and the row is also dropped.
            strSql.AppendLine("  AND(SELECT MAX(INS_EMP) FROM  TELMEREX.CP_REP_HIS  WHERE MAT_NO = P.PLATE_NO  AND INS_DATE = A.INS_DATE)  NOT IN( 'BKD','DI') ");
            // Only products whose PROD_CD starts with 'PP' are kept.
            strSql.AppendLine("  AND P.PROD_CD LIKE   '" + "PP" + "' || '%' ");
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                // This compares the first eight characters of INS_DATE as strings, so the bounds
                // must use that same leading format to sort correctly. Single quotes are doubled
                // so the value stays inside the literal.
                strSql.AppendLine("  AND SUBSTR(A.INS_DATE,1,8) BETWEEN '" + starttime.Replace("'", "''") + "' AND '" + endtime.Replace("'", "''") + "'");
            }
            // Changes to orders starting with 'QMA' are excluded. A NULL after-change order also
            // fails NOT LIKE, so that row is dropped too.
            strSql.AppendLine("  AND (SELECT UPD_AFT_ORD FROM TELMEREX.CP_REP_HIS WHERE REP_TYP = '2' AND MAT_NO = P.PLATE_NO AND INS_DATE = A.INS_DATE)  NOT LIKE 'QMA' || '%' ");
            if (!string.IsNullOrEmpty(ORD_KND))
            {
                // ORD_KND is inserted as one quoted literal. 'A' matches kind A, while 'A,S' would
                // be compared as the single string "A,S".
                strSql.AppendLine("  AND (SELECT J.ORD_KND FROM TELMEREX.CP_REP_HIS Y, TELMEREX.BP_ORDER_ITEM J " +
                    " WHERE Y.REP_TYP = '2' AND Y.MAT_NO = P.PLATE_NO AND Y.INS_DATE = A.INS_DATE " +
                    "AND Y.UPD_AFT_ORD = J.ORD_NO AND Y.UPD_AFT_ORD_ITEM = J.ORD_ITEM) in ('" + ORD_KND.Replace("'", "''") + "') ");
            }
            if (!string.IsNullOrEmpty(PLATE_NO))
            {
                // This is a substring match. Only quotes are escaped, so % or _ in the input still
                // act as LIKE wildcards.
                strSql.AppendLine(" AND  P.PLATE_NO LIKE '%" + PLATE_NO.Replace("'", "''") + "%'");
            }
            strSql.AppendLine(" order by to_date(A.INS_DATE ,'yyyy-mm-dd hh24:mi:ss') desc ");

            try
            {
                // The context comes from the object container under "db_sur". The using block
                // disposes it even when Query throws.
                using (IDbContext ctx = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    dt = ctx.Query(strSql.ToString());
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged, and the caller cannot tell a failure from an empty
                // result.
                logger.Error("GetStandGroup 报错", ex);
            }
            return dt;
        } 
        /// <summary>
        /// Runs GetMES's plate query as an inner table "a" with extra columns, then adds
        /// replacement and standard lookups. It keeps only rows whose final order is kind A, or
        /// kind S with the one listed order number.
        /// </summary>
        public DataTable GetREP_HIS(string PLATE_NO, string starttime, string endtime, string ORD_KND)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();

            // STDSPEC_IS_LOCK is 'Y' when YCTD_WH pairs the plate's applied spec with the final
            // order's spec, or when the two specs are equal. IS_LOCK is 'Y' only for PROC_CD DZB,
            // QAB, DZE or QAH with TD_FL 'N'; XAA and XAC give 'N', the same as every other code.
            strSql.AppendLine(" SELECT D.STDSPEC,D.ORD_KND, CASE  WHEN c.STANDARD_NO is not null THEN 'Y'  WHEN a.APLY_STDSPEC = D.STDSPEC THEN 'Y' else 'N'  END STDSPEC_IS_LOCK, CASE WHEN a.PROC_CD='DZB' and b.TD_FL='N' THEN  'Y' WHEN a.PROC_CD='QAB' and b.TD_FL='N'  THEN  'Y' WHEN a.PROC_CD='DZE' and b.TD_FL='N' THEN  'Y' WHEN a.PROC_CD='QAH' and b.TD_FL='N' THEN  'Y'  WHEN a.PROC_CD='XAA' THEN  'N'  WHEN a.PROC_CD='XAC' THEN  'N'  ELSE 'N'  END     ");
            // a.* carries every inner column, including TYPE and a second ORD_KND next to
            // D.ORD_KND.
            strSql.AppendLine(" IS_LOCK, b.TD_FL, a.* from (  ");

            // Unlike GetMES, the inner select also exposes PROC_CD and APLY_STDSPEC for the outer
            // lock columns.
            strSql.AppendLine(" SELECT P.PROC_CD, P.PLATE_NO,P.APLY_STDSPEC,P.PLT,P.CUR_INV, to_char( to_date(A.INS_DATE ,'yyyy-mm-dd hh24:mi:ss'),'yyyy-mm-dd hh24:mi') INS_DATE,  ");
            strSql.AppendLine("   (SELECT UPD_AFT_ORD FROM TELMEREX.CP_REP_HIS WHERE REP_TYP = '2'AND MAT_NO = P.PLATE_NO AND INS_DATE = A.INS_DATE) ORD_NO, ");
            strSql.AppendLine("   (SELECT UPD_AFT_ORD_ITEM FROM TELMEREX.CP_REP_HIS WHERE REP_TYP = '2'AND MAT_NO = P.PLATE_NO AND INS_DATE = A.INS_DATE) ORD_ITEM, ");
            strSql.AppendLine("CASE WHEN(SELECT UPD_PGMID FROM TELMEREX.CP_REP_HIS WHERE REP_TYP = '2'AND MAT_NO = P.PLATE_NO AND INS_DATE = A.INS_DATE) = 'ARC0020P' THEN ");
            strSql.AppendLine(" P.WGT ELSE ");
            strSql.AppendLine("NVL((SELECT G.WGT FROM TELMEREX.GP_INF_CHG_HIST G");
            strSql.AppendLine("    WHERE G.MAT_NO = P.PLATE_NO ");
            strSql.AppendLine("  AND G.INS_DATE LIKE  SUBSTR(A.INS_DATE, 1, 6) || '%' ");
            strSql.AppendLine(" AND G.INS_PGM <> 'BKDCREP' ");
            strSql.AppendLine(" AND G.INS_PGM  NOT LIKE  'ACE%' ");
            strSql.AppendLine("  AND   ROWNUM = 1 ");
            strSql.AppendLine("  ),ROUND(O.ORD_THK * O.ORD_WID * O.ORD_LEN * 7.85 / 1000000000, 3)) END AS WGT_H, ");
            strSql.AppendLine("CASE WHEN(SELECT UPD_PGMID FROM TELMEREX.CP_REP_HIS WHERE REP_TYP = '2'AND MAT_NO = P.PLATE_NO AND INS_DATE = A.INS_DATE) = 'ARC0020P' THEN ");
            strSql.AppendLine("  P.WGT ELSE");
            strSql.AppendLine("  NVL((SELECT G.WGT_OLD FROM TELMEREX.GP_INF_CHG_HIST G ");
            strSql.AppendLine("            WHERE G.MAT_NO = P.PLATE_NO");
            strSql.AppendLine("         AND G.INS_DATE LIKE  SUBSTR(A.INS_DATE, 1, 6) || '%' ");
            strSql.AppendLine("        AND G.INS_PGM <> 'BKDCREP'");
            strSql.AppendLine("      AND G.INS_PGM  NOT LIKE  'ACE%'");
            strSql.AppendLine("    AND   ROWNUM = 1");
            strSql.AppendLine("   ),ROUND(O.ORD_THK * O.ORD_WID * O.ORD_LEN * 7.85 / 1000000000, 3)) END AS WGT_Q,");
            strSql.AppendLine("  (SELECT J.ORD_KND FROM TELMEREX.CP_REP_HIS Y, TELMEREX.BP_ORDER_ITEM J ");
            strSql.AppendLine(" WHERE Y.REP_TYP = '2' AND Y.MAT_NO = P.PLATE_NO AND Y.INS_DATE = A.INS_DATE ");
            strSql.AppendLine(" AND Y.UPD_AFT_ORD = J.ORD_NO AND Y.UPD_AFT_ORD_ITEM = J.ORD_ITEM  ) AS ORD_KND, ");
            strSql.AppendLine("CASE WHEN(SELECT REPLACE_TYPE FROM(SELECT  I.PLATE_NO      PLATE_NO ");
            strSql.AppendLine("       , I.ORD_NO        ORD_NO ");
            strSql.AppendLine("        , I.ORD_ITEM      ORD_ITEM ");
            strSql.AppendLine("        , I.REPLACE_TYPE  REPLACE_TYPE ");
            strSql.AppendLine("    FROM  TELMEREX.PLATE_REPLACE   I ");
            strSql.AppendLine("     UNION ALL ");
            strSql.AppendLine("       SELECT  O.MAT_NO    PLATE_NO ");
            strSql.AppendLine("             , O.ORD_NO        ORD_NO ");
            strSql.AppendLine("           , O.ORD_ITEM      ORD_ITEM ");
            strSql.AppendLine("           , O.MFC   REPLACE_TYPE ");
            strSql.AppendLine("    FROM  TELMEREX.BP_ORDER_ERP O) X ");
            strSql.AppendLine("    , TELMEREX.CP_REP_HIS Y ");
            strSql.AppendLine("  WHERE Y.REP_TYP = '2'AND Y.MAT_NO = P.PLATE_NO ");
            strSql.AppendLine("  AND Y.INS_DATE = A.INS_DATE ");
            strSql.AppendLine("   AND X.PLATE_NO = Y.MAT_NO ");
            strSql.AppendLine("  AND X.ORD_NO = Y.UPD_AFT_ORD ");
            strSql.AppendLine("  AND X.ORD_ITEM = Y.UPD_AFT_ORD_ITEM ");

            strSql.AppendLine("   AND ROWNUM = 1) IN('2', 'T')  THEN  '余材替代' ");
            // This second branch is tested only when the first branch did not match. It accepts
            // history rows of REP_TYP '2' or '3', and it also requires the replacement row's
            // UPD_DATE to equal the first eight characters of INS_DATE.
            strSql.AppendLine(" \t  WHEN (SELECT REPLACE_TYPE FROM  ( SELECT  I.PLATE_NO      PLATE_NO ");
            strSql.AppendLine("                   ,I.ORD_NO        ORD_NO ");
            strSql.AppendLine("                ,I.ORD_ITEM      ORD_ITEM ");
            strSql.AppendLine("                 ,I.REPLACE_TYPE  REPLACE_TYPE");
            strSql.AppendLine("                ,I.UPD_DATE      UPD_DATE ");
            strSql.AppendLine("    FROM  TELMEREX.PLATE_REPLACE   I ");
            strSql.AppendLine("    UNION ALL ");
            strSql.AppendLine("  SELECT  O.MAT_NO    PLATE_NO ");
            strSql.AppendLine("     ,O.ORD_NO        ORD_NO ");
            strSql.AppendLine("       ,O.ORD_ITEM      ORD_ITEM ");
            strSql.AppendLine("    ,O.MFC   REPLACE_TYPE ");
            strSql.AppendLine("  ,O.UPD_DATE  UPD_DATE ");
            strSql.AppendLine("  FROM  TELMEREX.BP_ORDER_ERP O ) X ");
            strSql.AppendLine("  ,TELMEREX.CP_REP_HIS Y ");
            strSql.AppendLine("  WHERE Y.REP_TYP IN( '2','3')AND Y.MAT_NO = P.PLATE_NO  ");
            strSql.AppendLine("  AND Y.INS_DATE = A.INS_DATE ");
            strSql.AppendLine("  AND X.UPD_DATE = SUBSTR(A.INS_DATE,1,8)  ");
            strSql.AppendLine("  AND X.PLATE_NO = Y.MAT_NO  ");
            strSql.AppendLine("  AND X.ORD_NO = Y.UPD_AFT_ORD  ");
            strSql.AppendLine("  AND X.ORD_ITEM = Y.UPD_AFT_ORD_ITEM  ");
            // A matched type of '1' or 'Z' yields the middle label. Otherwise the ELSE label
            // applies.
            strSql.AppendLine("  AND ROWNUM = 1  ) IN  ('1','Z')  THEN  '转单' ");
            // Unlike GetMES, this category column is aliased TYPE.
            strSql.AppendLine("   ELSE  '终结订单'   END  TYPE ");
            strSql.AppendLine("  FROM TELMEREX.GP_PLATE P ");
            strSql.AppendLine("   , (SELECT MAT_NO AS MAT_NO, ");
            strSql.AppendLine("    MAX(INS_DATE) AS INS_DATE ");
            strSql.AppendLine("   FROM TELMEREX.CP_REP_HIS ");
            strSql.AppendLine("   WHERE REP_TYP = '2' ");
            strSql.AppendLine("    GROUP  BY MAT_NO ) A ");
            strSql.AppendLine("     , (SELECT  X.SLAB_NO SLAB_NO ");
            strSql.AppendLine("           , X.MILL_OCCR_DATE MILL_OCCR_DATE ");
            strSql.AppendLine("            , X.RM_GROUP_CD RM_GROUP_CD ");
            strSql.AppendLine("             , X.GROUP_CD GROUP_CD ");
            strSql.AppendLine("             , X.RM_EMP_CD1 RM_EMP_CD1 ");
            strSql.AppendLine("            , X.FM_EMP_CD1 FM_EMP_CD1 ");
            strSql.AppendLine("      FROM TELMEREX.GP_ROLLING X ");
            strSql.AppendLine("    UNION ALL ");
            strSql.AppendLine("    SELECT Y.SLAB_NO SLAB_NO ");
            strSql.AppendLine("        , Y.MILL_END_DATE MILL_OCCR_DATE ");
            strSql.AppendLine("         , ''                 RM_GROUP_CD ");
            strSql.AppendLine("       , Y.GROUP_CD GROUP_CD ");
            strSql.AppendLine("       , ''                 RM_EMP_CD1 ");
            strSql.AppendLine("        , Y.EMP_CD FM_EMP_CD1 ");
            strSql.AppendLine("  FROM TELMEREX.GP_ROLLINGW Y )           C ");
            strSql.AppendLine("   , TELMEREX.FP_SLAB F ");
            strSql.AppendLine("  , TELMEREX.BP_ORDER_ITEM O ");
            strSql.AppendLine("    LEFT JOIN TELMEREX.QP_STD_HEAD Q ON O.STDSPEC = Q.STDSPEC AND O.STDSPEC_YY = Q.STDSPEC_YY ");
            // The joins and filters from here to the ORDER BY repeat GetMES, so both methods
            // select the same plates before the outer filters.
            strSql.AppendLine(" WHERE P.PLATE_NO = A.MAT_NO ");
            strSql.AppendLine("  AND P.SLAB_NO = C.SLAB_NO ");
            strSql.AppendLine("  AND P.SLAB_NO = F.SLAB_NO ");
            strSql.AppendLine("  AND P.ORG_ORD_NO = O.ORD_NO ");
            strSql.AppendLine("  AND P.ORG_ORD_ITEM = O.ORD_ITEM ");
            strSql.AppendLine("  AND(SELECT MAX(INS_EMP) FROM  TELMEREX.CP_REP_HIS  WHERE MAT_NO = P.PLATE_NO  AND INS_DATE = A.INS_DATE)  NOT IN( 'BKD','DI') ");
            strSql.AppendLine("  AND P.PROD_CD LIKE   '" + "PP" + "' || '%' ");
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                strSql.AppendLine("  AND SUBSTR(A.INS_DATE,1,8) BETWEEN '" + starttime.Replace("'", "''") + "' AND '" + endtime.Replace("'", "''") + "'");
            }
            strSql.AppendLine("  AND (SELECT UPD_AFT_ORD FROM TELMEREX.CP_REP_HIS WHERE REP_TYP = '2' AND MAT_NO = P.PLATE_NO AND INS_DATE = A.INS_DATE)  NOT LIKE 'QMA' || '%' ");
            if (!string.IsNullOrEmpty(ORD_KND))
            {
                strSql.AppendLine("  AND (SELECT J.ORD_KND FROM TELMEREX.CP_REP_HIS Y, TELMEREX.BP_ORDER_ITEM J " +
                    " WHERE Y.REP_TYP = '2' AND Y.MAT_NO = P.PLATE_NO AND Y.INS_DATE = A.INS_DATE " +
                    "AND Y.UPD_AFT_ORD = J.ORD_NO AND Y.UPD_AFT_ORD_ITEM = J.ORD_ITEM) in ('" + ORD_KND.Replace("'", "''") + "') ");
            }
            if (!string.IsNullOrEmpty(PLATE_NO))
            {
                strSql.AppendLine(" AND  P.PLATE_NO LIKE '%" + PLATE_NO.Replace("'", "''") + "%'");
            }
            // This ORDER BY sorts the inner result, and the outer query adds no ORDER BY of its
            // own.
            strSql.AppendLine(" order by to_date(A.INS_DATE ,'yyyy-mm-dd hh24:mi:ss') desc ");
            // Each GP_PLATE_REPLACE row for a plate yields its own output row. A plate with no
            // such row gets NULL TD_FL and therefore IS_LOCK 'N'.
            strSql.AppendLine("  ) a LEFT JOIN TELMEREX.GP_PLATE_REPLACE b on a.PLATE_NO=b.PLATE_NO ");
            // d is the final order item, which is a different join from the original order used
            // inside the inner query.
            strSql.AppendLine("  LEFT JOIN TELMEREX.BP_ORDER_ITEM d on d.ORD_NO=a.ORD_NO and d.ORD_ITEM=a.ORD_ITEM ");
            // c matches only when the plate's applied spec and the final order's spec form a pair
            // in YCTD_WH.
            strSql.AppendLine("  LEFT JOIN TELMEREX.YCTD_WH c on a.APLY_STDSPEC=c.STANDARD_NO and d.STDSPEC=c.TD_STANDARD_NO ");
            // These conditions test d's columns, so rows with no matching order item are dropped
            // even though the join is a LEFT JOIN.
            strSql.AppendLine("  where  (d.ORD_KND='A' ");
            strSql.AppendLine("  or(d.ORD_KND='S' and D.ORD_NO='OMB22110001')) ");
            // Final order numbers containing 'OM8' anywhere are excluded.
            strSql.AppendLine("  and d.ORD_NO not like '%OM8%' ");

            try
            {
                using (IDbContext ctx = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    dt = ctx.Query(strSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetStandGroup 报错", ex);
            }
            // Returns the populated table, or the empty column-less table if the query failed.
            return dt;
        }
        /// <summary>
        /// Maps QP_QLTY_CHEM rows to entities for the order items selected by a fixed filter plus
        /// strWHereOrd. It keeps only the rows of each item's highest KND that is not above '2'.
        /// </summary>
        public IList<dorrodor.IPD.Entity.IPD_PS.QP_QLTY_CHEM> GetOrderChemistry(string strWHereOrd)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();
            // This list is replaced only when the query succeeds. Otherwise it is returned empty.
            IList<dorrodor.IPD.Entity.IPD_PS.QP_QLTY_CHEM> lstOrder = new List<dorrodor.IPD.Entity.IPD_PS.QP_QLTY_CHEM>();
            strSql.AppendLine("  select t.* from ");
            strSql.AppendLine(" (select t.ord_no,t.ord_item,t.knd,chem_comp_cd,chem_comp_min,chem_comp_max,                                                           ");
            // rank() restarts for each order and item and orders KND descending. For example, an
            // item with KND '1' and '2' rows keeps all its '2' rows, because tied rows share rank
            // 1.
            strSql.AppendLine("  rank() over(partition by t.ord_no,t.ord_item order by knd desc) rk from telmerex.QP_QLTY_CHEM t  ");
            // KND <= '2' is a string comparison.
            strSql.AppendLine(" where t.knd<='2' and (ord_no,ord_item) in(select BOI.ORD_NO,BOI.ORD_ITEM from TELMEREX.BP_ORDER_ITEM boi  ");
            strSql.AppendLine(" INNER JOIN TELMEREX.cp_prc CPP ");
            strSql.AppendLine(" ON BOI.ORD_NO = CPP.ORD_NO ");
            strSql.AppendLine(" AND BOI.ORD_ITEM = CPP.ORD_ITEM  ");
            // The zero checks on width, length and thickness keep the divisor in the ratio below
            // from being zero.
            strSql.AppendLine(" WHERE  BOI.ORD_WID <> 0 ");
            strSql.AppendLine(" AND BOI.ORD_LEN <> 0 ");
            strSql.AppendLine(" AND BOI.ORD_THK <> 0 ");
            strSql.AppendLine(" AND BOI.PROD_CD = 'PP' ");
            strSql.AppendLine(" AND BOI.REC_STS = '2' ");
            strSql.AppendLine(" AND boi.ORD_STS IN('E', 'D')  ");
            strSql.AppendLine(" AND boi.ord_knd IN('A')   ");
            // The remaining weight (0 if NULL), minus ORD_WGT times the summed delivery tolerances
            // divided by 100, is divided by the size-based weight and must be at least 0.95. For
            // example, with width 2000, length 10000 and thickness 20 the divisor is
            // 2*10*0.02*7.85 = 3.14. A remaining weight of 10 with ORD_WGT 100 and tolerances 3
            // and -2 gives (10 - 5) / 3.14 ≈ 1.59, so that item passes.
            strSql.AppendLine(" AND (NVL(CPP.ORD_REM_WGT, 0) -  CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100)/(((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85)>=0.95 ");


            // strWHereOrd is appended as-is inside the IN subquery before it closes. It must be
            // empty or start with AND and may use the BOI and CPP aliases.
            strSql.AppendLine(strWHereOrd);
            strSql.AppendLine(") ");
            // Keeps only rank 1, meaning the top KND rows of each order item.
            strSql.AppendLine("   ) t where rk = 1 ");
            try
            {
                using (IDbContext ctx = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    lstOrder = ctx.Query<dorrodor.IPD.Entity.IPD_PS.QP_QLTY_CHEM>(strSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetSurplusMaterial 报错 : ", ex);
            }
            return lstOrder;
        }
        /// <summary>
        /// Returns every QP_CHEM_RSLT row for heats of slabs belonging to qualifying PP plates,
        /// narrowed by the caller's strWHerePlate fragment.
        /// </summary>
        public IList<dorrodor.IPD.Entity.IPD_PS.QP_CHEM_RSLT> GetChemistry(string strWHerePlate)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();
            IList<dorrodor.IPD.Entity.IPD_PS.QP_CHEM_RSLT> lstOrder = new List<dorrodor.IPD.Entity.IPD_PS.QP_CHEM_RSLT>();
            // The nesting runs plate to slab to heat: GP_PLATE gives SLAB_NO, FP_SLAB maps it to
            // HEAT_NO, and all chemistry rows of those heats are returned.
            strSql.AppendLine("SELECT* FROM TELMEREX.QP_CHEM_RSLT WHERE HEAT_NO IN                                       ");
            strSql.AppendLine("(SELECT DISTINCT HEAT_NO FROM TELMEREX.FP_SLAB WHERE SLAB_NO IN                           ");
            strSql.AppendLine("(SELECT DISTINCT  GP.SLAB_NO FROM TELMEREX.GP_PLATE GP                                    ");
            // Plates must have one of four PROC_CD values, PROD_CD 'PP', REC_STS '2' and ord_fl
            // '2'.
            strSql.AppendLine(" WHERE GP.proc_cd IN('DZB','DZE','QAB','XAC') AND GP.PROD_CD = 'PP' AND GP.REC_STS = '2'  and GP.ord_fl='2'        ");
            // The CASE adds a grade rule for each process code. For example, an XAC plate needs
            // PROD_GRD and SURF_GRD both '1', and a DZB plate needs SURF_GRD '4'. Any other
            // combination gives 0 and the plate is skipped.
            strSql.AppendLine("AND(CASE WHEN GP.proc_cd = 'XAC' AND GP.PROD_GRD = '1' AND GP.SURF_GRD = '1' THEN 1                                           ");
            strSql.AppendLine("WHEN GP.proc_cd = 'QAB' AND GP.SURF_GRD = '1' THEN 1                                                                          ");
            strSql.AppendLine("WHEN GP.proc_cd = 'DZB' AND GP.SURF_GRD = '4' THEN 1                                                                          ");
            strSql.AppendLine("WHEN GP.proc_cd = 'DZE' AND GP.SURF_GRD = '1' AND GP.PROD_GRD = '4' THEN 1  ELSE 0 END) = 1                                   ");
            // strWHerePlate lands inside the innermost plate subquery before both closing
            // parentheses. It must be empty or start with AND and may use the GP alias.
            strSql.AppendLine(strWHerePlate);
            strSql.AppendLine(")                                                                                      ");
            strSql.AppendLine(")                                                                                      ");
            // This is an SQL line comment. AppendLine ends it with a newline, so it has no effect
            // on the query.
            strSql.AppendLine("-- 76136 行 - 4.24s(+1m 4s)                                                             ");
            try
            {
                using (IDbContext ctx = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // Rows are mapped to QP_CHEM_RSLT entities. On failure the empty list created
                    // above is returned.
                    lstOrder = ctx.Query<dorrodor.IPD.Entity.IPD_PS.QP_CHEM_RSLT>(strSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetChemistry 报错 : ", ex);
            }
            return lstOrder;
        }
        /// <summary>
        /// Returns FP_SLAB rows for the same plate selection GetChemistry uses, so with the same
        /// strWHerePlate both cover the same set of slabs.
        /// </summary>
        public IList<dorrodor.IPD.Entity.IpdPs.FP_SLAB> GetHeat(string strWHerePlate)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();
            IList<dorrodor.IPD.Entity.IpdPs.FP_SLAB> lstOrder = new List<dorrodor.IPD.Entity.IpdPs.FP_SLAB>();
            // Only one level of nesting is needed here because the slab rows themselves are
            // returned, not their heats.
            strSql.AppendLine("SELECT* FROM TELMEREX.FP_SLAB WHERE SLAB_NO IN                                        ");
            strSql.AppendLine("(SELECT DISTINCT  GP.SLAB_NO FROM TELMEREX.GP_PLATE GP                                ");
            strSql.AppendLine(" WHERE GP.proc_cd IN('DZB','DZE','QAB','XAC') AND GP.PROD_CD = 'PP' AND GP.REC_STS = '2'  and GP.ord_fl='2'                     ");
            strSql.AppendLine("AND(CASE WHEN GP.proc_cd = 'XAC' AND GP.PROD_GRD = '1' AND GP.SURF_GRD = '1' THEN 1                                           ");
            strSql.AppendLine("WHEN GP.proc_cd = 'QAB' AND GP.SURF_GRD = '1' THEN 1                                                                          ");
            strSql.AppendLine("WHEN GP.proc_cd = 'DZB' AND GP.SURF_GRD = '4' THEN 1                                                                          ");
            strSql.AppendLine("WHEN GP.proc_cd = 'DZE' AND GP.SURF_GRD = '1' AND GP.PROD_GRD = '4' THEN 1  ELSE 0 END) = 1                                   ");
            // The fragment is placed just as in GetChemistry, inside the plate subquery with GP as
            // the alias, but only one parenthesis closes after it.
            strSql.AppendLine(strWHerePlate);
            strSql.AppendLine(")                                                                                  ");
            strSql.AppendLine("-- 4065 行 - 3.481s(+3.828s)                                                        ");
            try
            {
                using (IDbContext ctx = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // Rows are mapped to the IpdPs FP_SLAB entity. On failure the empty list
                    // created above is returned.
                    lstOrder = ctx.Query<dorrodor.IPD.Entity.IpdPs.FP_SLAB>(strSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetChemistry 报错 : ", ex);
            }
            return lstOrder;
        }
    }
}
