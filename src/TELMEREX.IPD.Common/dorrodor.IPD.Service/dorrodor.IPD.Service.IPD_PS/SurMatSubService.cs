/*
 * Reads quality-material rows and test-result rows from the db_sur database. Each method builds
 * one Oracle SQL string, runs it through an IDbContext, and maps the rows onto the entity named in
 * its return type. The six QP_QLTY_MATR_* readers share one query shape: the table's rows are
 * tagged with a rank by knd and limited to order items that pass fixed order filters and a
 * weight-ratio test, with the caller's text added inside that order-item subquery. The seven
 * QP_TEST_RSLT_* readers return rows whose SMP_NO appears on GP_PLATE rows that pass a
 * process-and-grade CASE, with the caller's text added to that plate subquery. Each call resolves
 * and disposes its own context, and any failure is logged and answered with an empty list.
 */
using dorrodor.IPD.Entity.IpdPs;
using log4net;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace dorrodor.IPD.Service.IPD_PS
{
    /// <summary>
    /// 偏差材料适用  service层
    /// </summary>
    public partial class SurMatSubService
    {
        /// <summary>
        /// 根据条件获取 QP_QLTY_MATR_HJ
        /// </summary>
        public IList<QP_QLTY_MATR_HJ> GetQP_QLTY_MATR_HJ(string strWHereOrd)
        {
            // The SQL is built with AppendLine, so every fragment ends in a line break and
            // adjacent fragments never run together, even where one lacks a leading space.
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            // Starts as an empty list so that a failed query still returns a non-null, empty
            // result.
            IList<QP_QLTY_MATR_HJ> lstResult = new List<QP_QLTY_MATR_HJ>();

            // The outer select wraps the ranked rows as an inline view but adds no filter of its
            // own, so rk comes back as an extra column on every row rather than limiting the
            // result to the top rank.
            sbSql.AppendLine("  select * from (SELECT t.*,");
            // rk is 1 for the rows with the highest knd in each ord_no/ord_item pair. Equal knd
            // values share a rank and the next rank is skipped, so knd values 5, 5, 3 give rk 1,
            // 1, 3. Under Oracle's default ordering a null knd sorts first when descending and
            // also gets rank 1.
            sbSql.AppendLine(" rank() over(partition by t.ord_no,t.ord_item order by knd desc) rk from telmerex.QP_QLTY_MATR_HJ t ");
            // A row is kept only if its (ord_no, ord_item) pair is among the order items selected
            // below; the pair is compared as a tuple, so both columns must match the same order
            // item.
            sbSql.AppendLine(" where 1=1 and (ord_no,ord_item) in(select BOI.ORD_NO,BOI.ORD_ITEM from TELMEREX.BP_ORDER_ITEM boi ");
            // The inner join drops order items with no cp_prc row, and an order item with several
            // cp_prc rows is tested once per row, qualifying if any of them passes the ratio.
            sbSql.AppendLine(" INNER JOIN TELMEREX.cp_prc CPP ");
            sbSql.AppendLine(" ON BOI.ORD_NO = CPP.ORD_NO ");
            sbSql.AppendLine(" AND BOI.ORD_ITEM = CPP.ORD_ITEM ");
            // These three non-zero size conditions exclude order items whose width, length or
            // thickness would make the divisor of the ratio below zero.
            sbSql.AppendLine("AND BOI.ORD_WID<> 0                                 ");
            sbSql.AppendLine("AND BOI.ORD_LEN<> 0                                 ");
            sbSql.AppendLine("AND BOI.ORD_THK<> 0                                 ");
            sbSql.AppendLine("WHERE 1=1 ");
            // Remaining weight, less ORD_WGT times the tolerance band in percent, is divided by
            // the three dimensions in thousandths times 7.85, and the result must reach 0.95.
            // Example: ORD_REM_WGT 20, ORD_WGT 100, DEL_TOL_MAX 5 and DEL_TOL_MIN -3 give 20 -
            // 100*8/100 = 12. Width 2000, length 10000 and thickness 20 give 2*10*0.02*7.85 =
            // 3.14, and 12/3.14 ≈ 3.82 passes. A null ORD_REM_WGT counts as 0, but a null ORD_WGT
            // or tolerance makes the ratio null and the item fails.
            sbSql.AppendLine("AND (NVL(CPP.ORD_REM_WGT, 0) -  CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100)/(((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85)>=0.95");
            // These product code, record status, order status and order kind filters are always
            // part of the subquery, whatever text the caller appends after them.
            sbSql.AppendLine(" AND boi.PROD_CD = 'PP'       ");
            sbSql.AppendLine(" AND boi.REC_STS = '2'        ");
            sbSql.AppendLine(" and boi.ORD_STS IN('E', 'D') ");
            sbSql.AppendLine(" AND boi.ord_knd IN('A')      ");
            // strWHereOrd is inserted verbatim after the fixed filters, so it must start with AND
            // or be empty, and it may refer to the aliases boi and CPP. A null value appends only
            // a line break, which leaves just the fixed conditions.
            sbSql.AppendLine(strWHereOrd);
            // The first parenthesis closes the IN subquery and the second closes the inline view
            // opened on the first line, so caller text that leaves a parenthesis unbalanced breaks
            // the statement.
            sbSql.AppendLine(" ))");
            try
            {
                // A context for the named connection db_sur is resolved from ObjectContainer on
                // each call and disposed by the using block once the query returns or throws.
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // The result rows are mapped onto QP_QLTY_MATR_HJ, and the empty list is
                    // replaced only if Query returns normally.
                    lstResult = context.Query<QP_QLTY_MATR_HJ>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                // Any failure, from resolving the context to an SQL error caused by the caller's
                // text, is only logged, so the caller gets the empty list and cannot tell an error
                // from a query with no matches.
                logger.Error("GetQP_QLTY_MATR_HJ 报错 : ", ex);
            }
            return lstResult;
        }

        /// <summary>
        /// 根据条件获取 QP_QLTY_MATR_HK
        /// </summary>
        public IList<QP_QLTY_MATR_HK> GetQP_QLTY_MATR_HK(string strWHereOrd)
        {
            // Builds the same statement as GetQP_QLTY_MATR_HJ and differs only in the ranked table
            // QP_QLTY_MATR_HK, so a change to the order filters here affects this reader alone.
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            // The empty list is what the caller sees after a logged failure.
            IList<QP_QLTY_MATR_HK> lstResult = new List<QP_QLTY_MATR_HK>();

            sbSql.AppendLine("  select * from (SELECT t.*,");
            // Ranking runs over QP_QLTY_MATR_HK alone, and rk restarts at 1 for every
            // ord_no/ord_item pair.
            sbSql.AppendLine(" rank() over(partition by t.ord_no,t.ord_item order by knd desc) rk from telmerex.QP_QLTY_MATR_HK t ");
            sbSql.AppendLine(" where 1=1 and (ord_no,ord_item) in(select BOI.ORD_NO,BOI.ORD_ITEM from TELMEREX.BP_ORDER_ITEM boi ");
            sbSql.AppendLine(" INNER JOIN TELMEREX.cp_prc CPP ");
            sbSql.AppendLine(" ON BOI.ORD_NO = CPP.ORD_NO ");
            sbSql.AppendLine(" AND BOI.ORD_ITEM = CPP.ORD_ITEM ");
            sbSql.AppendLine("AND BOI.ORD_WID<> 0                                 ");
            sbSql.AppendLine("AND BOI.ORD_LEN<> 0                                 ");
            sbSql.AppendLine("AND BOI.ORD_THK<> 0                                 ");
            sbSql.AppendLine("WHERE 1=1 ");
            // Same ratio test. With remaining weight 10, ORD_WGT 50 and tolerances 2 and -2, the
            // numerator is 10 - 50*4/100 = 8. A 1000 x 2000 x 10 order item gives 1*2*0.01*7.85 =
            // 0.157, so 8/0.157 ≈ 50.96 passes; a numerator of 0.1 would give about 0.64 and fail.
            sbSql.AppendLine("AND (NVL(CPP.ORD_REM_WGT, 0) -  CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100)/(((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85)>=0.95");
            sbSql.AppendLine(" AND boi.PROD_CD = 'PP'       ");
            sbSql.AppendLine(" AND boi.REC_STS = '2'        ");
            sbSql.AppendLine(" and boi.ORD_STS IN('E', 'D') ");
            sbSql.AppendLine(" AND boi.ord_knd IN('A')      ");
            // strWHereOrd sits inside the order-item subquery, so it narrows which order items
            // count, not which HK rows come back for an order item that matches.
            sbSql.AppendLine(strWHereOrd);
            sbSql.AppendLine(" ))");
            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // Rows are mapped onto QP_QLTY_MATR_HK, rk column included in the select list.
                    lstResult = context.Query<QP_QLTY_MATR_HK>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                // The error is logged under this method's name, and the empty list from the start
                // is returned.
                logger.Error("GetQP_QLTY_MATR_HK 报错 : ", ex);
            }
            return lstResult;
        }

        /// <summary>
        /// 根据条件获取 QP_QLTY_MATR_HM
        /// </summary>
        public IList<QP_QLTY_MATR_HM> GetQP_QLTY_MATR_HM(string strWHereOrd)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            IList<QP_QLTY_MATR_HM> lstResult = new List<QP_QLTY_MATR_HM>();

            sbSql.AppendLine("  select * from (SELECT t.*,");
            // Same ranking, applied to QP_QLTY_MATR_HM.
            sbSql.AppendLine(" rank() over(partition by t.ord_no,t.ord_item order by knd desc) rk from telmerex.QP_QLTY_MATR_HM t ");
            sbSql.AppendLine(" where 1=1 and (ord_no,ord_item) in(select BOI.ORD_NO,BOI.ORD_ITEM from TELMEREX.BP_ORDER_ITEM boi ");
            sbSql.AppendLine(" INNER JOIN TELMEREX.cp_prc CPP ");
            sbSql.AppendLine(" ON BOI.ORD_NO = CPP.ORD_NO ");
            sbSql.AppendLine(" AND BOI.ORD_ITEM = CPP.ORD_ITEM ");
            sbSql.AppendLine("AND BOI.ORD_WID<> 0                                 ");
            sbSql.AppendLine("AND BOI.ORD_LEN<> 0                                 ");
            sbSql.AppendLine("AND BOI.ORD_THK<> 0                                 ");
            sbSql.AppendLine("WHERE 1=1 ");
            // With positive dimensions, a tolerance allowance larger than the remaining weight
            // makes the numerator negative and the ratio negative, so such order items never pass.
            sbSql.AppendLine("AND (NVL(CPP.ORD_REM_WGT, 0) -  CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100)/(((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85)>=0.95");
            sbSql.AppendLine(" AND boi.PROD_CD = 'PP'       ");
            sbSql.AppendLine(" AND boi.REC_STS = '2'        ");
            sbSql.AppendLine(" and boi.ORD_STS IN('E', 'D') ");
            sbSql.AppendLine(" AND boi.ord_knd IN('A')      ");
            // An empty string is accepted and leaves only the fixed order filters in force.
            sbSql.AppendLine(strWHereOrd);
            sbSql.AppendLine(" ))");
            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // Rows are mapped onto QP_QLTY_MATR_HM.
                    lstResult = context.Query<QP_QLTY_MATR_HM>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                // On failure only the log entry records the error.
                logger.Error("GetQP_QLTY_MATR_HM 报错 : ", ex);
            }
            return lstResult;
        }

        /// <summary>
        /// 根据条件获取 QP_QLTY_MATR_HN
        /// </summary>
        public IList<QP_QLTY_MATR_HN> GetQP_QLTY_MATR_HN(string strWHereOrd)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            IList<QP_QLTY_MATR_HN> lstResult = new List<QP_QLTY_MATR_HN>();

            sbSql.AppendLine("  select * from (SELECT t.*,");
            // Same ranking, applied to QP_QLTY_MATR_HN.
            sbSql.AppendLine(" rank() over(partition by t.ord_no,t.ord_item order by knd desc) rk from telmerex.QP_QLTY_MATR_HN t ");
            sbSql.AppendLine(" where 1=1 and (ord_no,ord_item) in(select BOI.ORD_NO,BOI.ORD_ITEM from TELMEREX.BP_ORDER_ITEM boi ");
            sbSql.AppendLine(" INNER JOIN TELMEREX.cp_prc CPP ");
            sbSql.AppendLine(" ON BOI.ORD_NO = CPP.ORD_NO ");
            sbSql.AppendLine(" AND BOI.ORD_ITEM = CPP.ORD_ITEM ");
            sbSql.AppendLine("AND BOI.ORD_WID<> 0                                 ");
            sbSql.AppendLine("AND BOI.ORD_LEN<> 0                                 ");
            sbSql.AppendLine("AND BOI.ORD_THK<> 0                                 ");
            sbSql.AppendLine("WHERE 1=1 ");
            // The divisions by 1000 are done by Oracle, whose / does not truncate, so a width of
            // 1500 becomes 1.5 rather than the 1 that integer division in C# would give.
            sbSql.AppendLine("AND (NVL(CPP.ORD_REM_WGT, 0) -  CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100)/(((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85)>=0.95");
            sbSql.AppendLine(" AND boi.PROD_CD = 'PP'       ");
            sbSql.AppendLine(" AND boi.REC_STS = '2'        ");
            sbSql.AppendLine(" and boi.ORD_STS IN('E', 'D') ");
            sbSql.AppendLine(" AND boi.ord_knd IN('A')      ");
            // The caller's filter is appended after the fixed conditions and must start with AND
            // when it is not empty.
            sbSql.AppendLine(strWHereOrd);
            sbSql.AppendLine(" ))");
            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // Rows are mapped onto QP_QLTY_MATR_HN.
                    lstResult = context.Query<QP_QLTY_MATR_HN>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed here.
                logger.Error("GetQP_QLTY_MATR_HN 报错 : ", ex);
            }
            return lstResult;
        }

        /// <summary>
        /// 根据条件获取 QP_QLTY_MATR_HR
        /// </summary>
        public IList<QP_QLTY_MATR_HR> GetQP_QLTY_MATR_HR(string strWHereOrd)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            IList<QP_QLTY_MATR_HR> lstResult = new List<QP_QLTY_MATR_HR>();

            sbSql.AppendLine("  select * from (SELECT t.*,");
            // Same ranking, applied to QP_QLTY_MATR_HR.
            sbSql.AppendLine(" rank() over(partition by t.ord_no,t.ord_item order by knd desc) rk from telmerex.QP_QLTY_MATR_HR t ");
            sbSql.AppendLine(" where 1=1 and (ord_no,ord_item) in(select BOI.ORD_NO,BOI.ORD_ITEM from TELMEREX.BP_ORDER_ITEM boi ");
            sbSql.AppendLine(" INNER JOIN TELMEREX.cp_prc CPP ");
            sbSql.AppendLine(" ON BOI.ORD_NO = CPP.ORD_NO ");
            sbSql.AppendLine(" AND BOI.ORD_ITEM = CPP.ORD_ITEM ");
            sbSql.AppendLine("AND BOI.ORD_WID<> 0                                 ");
            sbSql.AppendLine("AND BOI.ORD_LEN<> 0                                 ");
            sbSql.AppendLine("AND BOI.ORD_THK<> 0                                 ");
            sbSql.AppendLine("WHERE 1=1 ");
            // The 0.95 threshold is inclusive, so a ratio of exactly 0.95 passes.
            sbSql.AppendLine("AND (NVL(CPP.ORD_REM_WGT, 0) -  CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100)/(((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85)>=0.95");
            sbSql.AppendLine(" AND boi.PROD_CD = 'PP'       ");
            sbSql.AppendLine(" AND boi.REC_STS = '2'        ");
            sbSql.AppendLine(" and boi.ORD_STS IN('E', 'D') ");
            sbSql.AppendLine(" AND boi.ord_knd IN('A')      ");
            // Caller text may use the aliases boi and CPP, because it lands inside their subquery.
            sbSql.AppendLine(strWHereOrd);
            sbSql.AppendLine(" ))");
            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // Rows are mapped onto QP_QLTY_MATR_HR.
                    lstResult = context.Query<QP_QLTY_MATR_HR>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                // Any exception ends here, and the method returns the empty list.
                logger.Error("GetQP_QLTY_MATR_HR 报错 : ", ex);
            }
            return lstResult;
        }

        /// <summary>
        /// 根据条件获取 QP_QLTY_MATR_HZ
        /// </summary>
        public IList<QP_QLTY_MATR_HZ> GetQP_QLTY_MATR_HZ(string strWHereOrd)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            IList<QP_QLTY_MATR_HZ> lstResult = new List<QP_QLTY_MATR_HZ>();

            sbSql.AppendLine("  select * from (SELECT t.*,");
            // Same ranking, applied to QP_QLTY_MATR_HZ.
            sbSql.AppendLine(" rank() over(partition by t.ord_no,t.ord_item order by knd desc) rk from telmerex.QP_QLTY_MATR_HZ t ");
            sbSql.AppendLine(" where 1=1 and (ord_no,ord_item) in(select BOI.ORD_NO,BOI.ORD_ITEM from TELMEREX.BP_ORDER_ITEM boi ");
            sbSql.AppendLine(" INNER JOIN TELMEREX.cp_prc CPP ");
            sbSql.AppendLine(" ON BOI.ORD_NO = CPP.ORD_NO ");
            sbSql.AppendLine(" AND BOI.ORD_ITEM = CPP.ORD_ITEM ");
            sbSql.AppendLine("AND BOI.ORD_WID<> 0                                 ");
            sbSql.AppendLine("AND BOI.ORD_LEN<> 0                                 ");
            sbSql.AppendLine("AND BOI.ORD_THK<> 0                                 ");
            sbSql.AppendLine("WHERE 1=1 ");
            // ABS on DEL_TOL_MIN means a minimum tolerance stored as -3 or as 3 widens the band by
            // the same 3 points.
            sbSql.AppendLine("AND (NVL(CPP.ORD_REM_WGT, 0) -  CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100)/(((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85)>=0.95");
            sbSql.AppendLine(" AND boi.PROD_CD = 'PP'       ");
            sbSql.AppendLine(" AND boi.REC_STS = '2'        ");
            sbSql.AppendLine(" and boi.ORD_STS IN('E', 'D') ");
            sbSql.AppendLine(" AND boi.ord_knd IN('A')      ");
            // Because the text is placed before the two closing parentheses, it filters order
            // items and cannot refer to the alias t of the ranked table.
            sbSql.AppendLine(strWHereOrd);
            sbSql.AppendLine(" ))");
            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // Rows are mapped onto QP_QLTY_MATR_HZ.
                    lstResult = context.Query<QP_QLTY_MATR_HZ>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetQP_QLTY_MATR_HZ 报错 : ", ex);
            }
            // Returns either the rows from Query or, after a logged error, the empty list.
            return lstResult;
        }

        /// <summary>
        /// 根据条件获取 QP_TEST_RSLT_HA
        /// </summary>
        public IList<QP_TEST_RSLT_HA> GetQP_TEST_RSLT_HA(string strWHerePlate)
        {
            // Builds a single-level statement that returns every QP_TEST_RSLT_HA row whose SMP_NO
            // appears on at least one qualifying GP_PLATE row, with no ranking.
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            // Stays empty if the query throws.
            IList<QP_TEST_RSLT_HA> lstResult = new List<QP_TEST_RSLT_HA>();

            // Only columns of the result table are returned, because GP_PLATE appears only inside
            // the IN subquery.
            sbSql.AppendLine("SELECT* FROM TELMEREX.QP_TEST_RSLT_HA ");
            // Matching is by SMP_NO membership: a plate with a null SMP_NO matches nothing, and a
            // sample shared by several plates still returns each result row once.
            sbSql.AppendLine(" WHERE SMP_NO IN");
            sbSql.AppendLine("(SELECT DISTINCT  GP.SMP_NO FROM TELMEREX.GP_PLATE GP");
            // A plate must have one of the four listed process codes plus the fixed product code,
            // record status and ord_fl value before the CASE is considered.
            sbSql.AppendLine(" WHERE GP.proc_cd IN('DZB','DZE','QAB','XAC') AND GP.PROD_CD = 'PP' AND GP.REC_STS = '2'  and GP.ord_fl='2'                   ");
            // The CASE is 1 only for four process/grade pairs: XAC needs PROD_GRD and SURF_GRD
            // both '1', QAB needs SURF_GRD '1' whatever PROD_GRD is, DZB needs SURF_GRD '4', and
            // DZE needs SURF_GRD '1' with PROD_GRD '4'. Example: a QAB plate with SURF_GRD '1' and
            // PROD_GRD '3' passes, while an XAC plate with the same grades fails.
            sbSql.AppendLine("AND(CASE WHEN GP.proc_cd = 'XAC' AND GP.PROD_GRD = '1' AND GP.SURF_GRD = '1' THEN 1                                           ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'QAB' AND GP.SURF_GRD = '1' THEN 1                                                                          ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'DZB' AND GP.SURF_GRD = '4' THEN 1                                                                          ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'DZE' AND GP.SURF_GRD = '1' AND GP.PROD_GRD = '4' THEN 1  ELSE 0 END) = 1                                   ");
            // strWHerePlate goes inside the GP_PLATE subquery after the CASE test, so it must
            // start with AND or be empty, it may use the alias GP, and it selects which plates'
            // samples count rather than filtering result columns.
            sbSql.AppendLine(strWHerePlate);
            // Closes the SMP_NO subquery, so the caller's text must leave its parentheses
            // balanced.
            sbSql.AppendLine(")    ");

            try
            {
                // A context for db_sur is resolved per call and disposed by the using block.
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // Rows are mapped onto QP_TEST_RSLT_HA.
                    lstResult = context.Query<QP_TEST_RSLT_HA>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the empty list is returned.
                logger.Error("GetQP_TEST_RSLT_HA 报错 : ", ex);
            }
            return lstResult;
        }

        /// <summary>
        /// 根据条件获取 QP_TEST_RSLT_HB
        /// </summary>
        public IList<QP_TEST_RSLT_HB> GetQP_TEST_RSLT_HB(string strWHerePlate)
        {
            // Same statement as GetQP_TEST_RSLT_HA, run against QP_TEST_RSLT_HB; the plate
            // conditions are repeated in each test-result reader, so a change made here applies
            // only to this method.
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            IList<QP_TEST_RSLT_HB> lstResult = new List<QP_TEST_RSLT_HB>();

            // Reads all columns of QP_TEST_RSLT_HB.
            sbSql.AppendLine("SELECT* FROM TELMEREX.QP_TEST_RSLT_HB ");
            sbSql.AppendLine(" WHERE SMP_NO IN");
            sbSql.AppendLine("(SELECT DISTINCT  GP.SMP_NO FROM TELMEREX.GP_PLATE GP");
            sbSql.AppendLine(" WHERE GP.proc_cd IN('DZB','DZE','QAB','XAC') AND GP.PROD_CD = 'PP' AND GP.REC_STS = '2'  and GP.ord_fl='2'                     ");
            sbSql.AppendLine("AND(CASE WHEN GP.proc_cd = 'XAC' AND GP.PROD_GRD = '1' AND GP.SURF_GRD = '1' THEN 1                                           ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'QAB' AND GP.SURF_GRD = '1' THEN 1                                                                          ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'DZB' AND GP.SURF_GRD = '4' THEN 1                                                                          ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'DZE' AND GP.SURF_GRD = '1' AND GP.PROD_GRD = '4' THEN 1  ELSE 0 END) = 1                                   ");
            // The plate filter from the caller narrows the sample set, not the result rows
            // directly.
            sbSql.AppendLine(strWHerePlate);
            sbSql.AppendLine(")    ");

            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // Rows are mapped onto QP_TEST_RSLT_HB.
                    lstResult = context.Query<QP_TEST_RSLT_HB>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the empty list is returned.
                logger.Error("GetQP_TEST_RSLT_HB 报错 : ", ex);
            }
            return lstResult;
        }

        /// <summary>
        /// 根据条件获取 QP_TEST_RSLT_HC
        /// </summary>
        public IList<QP_TEST_RSLT_HC> GetQP_TEST_RSLT_HC(string strWHerePlate)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            IList<QP_TEST_RSLT_HC> lstResult = new List<QP_TEST_RSLT_HC>();

            // Reads all columns of QP_TEST_RSLT_HC for the qualifying samples.
            sbSql.AppendLine("SELECT* FROM TELMEREX.QP_TEST_RSLT_HC ");
            sbSql.AppendLine(" WHERE SMP_NO IN");
            sbSql.AppendLine("(SELECT DISTINCT  GP.SMP_NO FROM TELMEREX.GP_PLATE GP");
            sbSql.AppendLine(" WHERE GP.proc_cd IN('DZB','DZE','QAB','XAC') AND GP.PROD_CD = 'PP' AND GP.REC_STS = '2'  and GP.ord_fl='2'                     ");
            sbSql.AppendLine("AND(CASE WHEN GP.proc_cd = 'XAC' AND GP.PROD_GRD = '1' AND GP.SURF_GRD = '1' THEN 1                                           ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'QAB' AND GP.SURF_GRD = '1' THEN 1                                                                          ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'DZB' AND GP.SURF_GRD = '4' THEN 1                                                                          ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'DZE' AND GP.SURF_GRD = '1' AND GP.PROD_GRD = '4' THEN 1  ELSE 0 END) = 1                                   ");
            // A null strWHerePlate appends only a line break, which leaves the fixed plate
            // conditions alone in force.
            sbSql.AppendLine(strWHerePlate);
            sbSql.AppendLine(")    ");

            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // Rows are mapped onto QP_TEST_RSLT_HC.
                    lstResult = context.Query<QP_TEST_RSLT_HC>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the empty list is returned.
                logger.Error("GetQP_TEST_RSLT_HC 报错 : ", ex);
            }
            return lstResult;
        }

        /// <summary>
        /// 根据条件获取 QP_TEST_RSLT_HD
        /// </summary>
        public IList<QP_TEST_RSLT_HD> GetQP_TEST_RSLT_HD(string strWHerePlate)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            IList<QP_TEST_RSLT_HD> lstResult = new List<QP_TEST_RSLT_HD>();

            // Reads all columns of QP_TEST_RSLT_HD for the qualifying samples.
            sbSql.AppendLine("SELECT* FROM TELMEREX.QP_TEST_RSLT_HD ");
            sbSql.AppendLine(" WHERE SMP_NO IN");
            sbSql.AppendLine("(SELECT DISTINCT  GP.SMP_NO FROM TELMEREX.GP_PLATE GP");
            // A plate whose process code is outside the IN list fails before the CASE, while one
            // inside the list that misses its grade pair fails on the CASE's ELSE 0.
            sbSql.AppendLine(" WHERE GP.proc_cd IN('DZB','DZE','QAB','XAC') AND GP.PROD_CD = 'PP' AND GP.REC_STS = '2'  and GP.ord_fl='2'                     ");
            sbSql.AppendLine("AND(CASE WHEN GP.proc_cd = 'XAC' AND GP.PROD_GRD = '1' AND GP.SURF_GRD = '1' THEN 1                                           ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'QAB' AND GP.SURF_GRD = '1' THEN 1                                                                          ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'DZB' AND GP.SURF_GRD = '4' THEN 1                                                                          ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'DZE' AND GP.SURF_GRD = '1' AND GP.PROD_GRD = '4' THEN 1  ELSE 0 END) = 1                                   ");
            // The caller's text is appended after the CASE comparison and must begin with AND.
            sbSql.AppendLine(strWHerePlate);
            sbSql.AppendLine(")    ");

            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // Rows are mapped onto QP_TEST_RSLT_HD.
                    lstResult = context.Query<QP_TEST_RSLT_HD>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the empty list is returned.
                logger.Error("GetQP_TEST_RSLT_HD 报错 : ", ex);
            }
            return lstResult;
        }

        /// <summary>
        /// 根据条件获取 QP_TEST_RSLT_HE
        /// </summary>
        public IList<QP_TEST_RSLT_HE> GetQP_TEST_RSLT_HE(string strWHerePlate)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            IList<QP_TEST_RSLT_HE> lstResult = new List<QP_TEST_RSLT_HE>();

            // Reads all columns of QP_TEST_RSLT_HE for the qualifying samples.
            sbSql.AppendLine("SELECT* FROM TELMEREX.QP_TEST_RSLT_HE ");
            sbSql.AppendLine(" WHERE SMP_NO IN");
            sbSql.AppendLine("(SELECT DISTINCT  GP.SMP_NO FROM TELMEREX.GP_PLATE GP");
            sbSql.AppendLine(" WHERE GP.proc_cd IN('DZB','DZE','QAB','XAC') AND GP.PROD_CD = 'PP' AND GP.REC_STS = '2'  and GP.ord_fl='2'                     ");
            sbSql.AppendLine("AND(CASE WHEN GP.proc_cd = 'XAC' AND GP.PROD_GRD = '1' AND GP.SURF_GRD = '1' THEN 1                                           ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'QAB' AND GP.SURF_GRD = '1' THEN 1                                                                          ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'DZB' AND GP.SURF_GRD = '4' THEN 1                                                                          ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'DZE' AND GP.SURF_GRD = '1' AND GP.PROD_GRD = '4' THEN 1  ELSE 0 END) = 1                                   ");
            // Caller text may refer to GP columns, since it lands in the plate subquery.
            sbSql.AppendLine(strWHerePlate);
            sbSql.AppendLine(")    ");

            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // Rows are mapped onto QP_TEST_RSLT_HE.
                    lstResult = context.Query<QP_TEST_RSLT_HE>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the empty list is returned.
                logger.Error("GetQP_TEST_RSLT_HE 报错 : ", ex);
            }
            return lstResult;
        }

        /// <summary>
        /// 根据条件获取 QP_TEST_RSLT_HF
        /// </summary>
        public IList<QP_TEST_RSLT_HF> GetQP_TEST_RSLT_HF(string strWHerePlate)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            IList<QP_TEST_RSLT_HF> lstResult = new List<QP_TEST_RSLT_HF>();

            // Reads all columns of QP_TEST_RSLT_HF for the qualifying samples.
            sbSql.AppendLine("SELECT* FROM TELMEREX.QP_TEST_RSLT_HF ");
            sbSql.AppendLine(" WHERE SMP_NO IN");
            sbSql.AppendLine("(SELECT DISTINCT  GP.SMP_NO FROM TELMEREX.GP_PLATE GP");
            sbSql.AppendLine(" WHERE GP.proc_cd IN('DZB','DZE','QAB','XAC') AND GP.PROD_CD = 'PP' AND GP.REC_STS = '2'  and GP.ord_fl='2'                     ");
            sbSql.AppendLine("AND(CASE WHEN GP.proc_cd = 'XAC' AND GP.PROD_GRD = '1' AND GP.SURF_GRD = '1' THEN 1                                           ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'QAB' AND GP.SURF_GRD = '1' THEN 1                                                                          ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'DZB' AND GP.SURF_GRD = '4' THEN 1                                                                          ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'DZE' AND GP.SURF_GRD = '1' AND GP.PROD_GRD = '4' THEN 1  ELSE 0 END) = 1                                   ");
            // The caller's plate filter is placed before the closing parenthesis of the subquery.
            sbSql.AppendLine(strWHerePlate);
            sbSql.AppendLine(")    ");

            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // Rows are mapped onto QP_TEST_RSLT_HF.
                    lstResult = context.Query<QP_TEST_RSLT_HF>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the empty list is returned.
                logger.Error("GetQP_TEST_RSLT_HF 报错 : ", ex);
            }
            return lstResult;
        }

        /// <summary>
        /// 根据条件获取 QP_TEST_RSLT_HJ
        /// </summary>
        public IList<QP_TEST_RSLT_HJ> GetQP_TEST_RSLT_HJ(string strWHerePlate)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            IList<QP_TEST_RSLT_HJ> lstResult = new List<QP_TEST_RSLT_HJ>();

            // This reads QP_TEST_RSLT_HJ, matched by sample number from plates, whereas
            // GetQP_QLTY_MATR_HJ reads QP_QLTY_MATR_HJ matched by order number and item.
            sbSql.AppendLine("SELECT* FROM TELMEREX.QP_TEST_RSLT_HJ ");
            sbSql.AppendLine(" WHERE SMP_NO IN");
            sbSql.AppendLine("(SELECT DISTINCT  GP.SMP_NO FROM TELMEREX.GP_PLATE GP");
            sbSql.AppendLine(" WHERE GP.proc_cd IN('DZB','DZE','QAB','XAC') AND GP.PROD_CD = 'PP' AND GP.REC_STS = '2'  and GP.ord_fl='2'                     ");
            sbSql.AppendLine("AND(CASE WHEN GP.proc_cd = 'XAC' AND GP.PROD_GRD = '1' AND GP.SURF_GRD = '1' THEN 1                                           ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'QAB' AND GP.SURF_GRD = '1' THEN 1                                                                          ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'DZB' AND GP.SURF_GRD = '4' THEN 1                                                                          ");
            sbSql.AppendLine("WHEN GP.proc_cd = 'DZE' AND GP.SURF_GRD = '1' AND GP.PROD_GRD = '4' THEN 1  ELSE 0 END) = 1                                   ");
            // The text must begin with AND if it is not empty, because it follows the CASE
            // comparison directly.
            sbSql.AppendLine(strWHerePlate);
            sbSql.AppendLine(")    ");

            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // Rows are mapped onto QP_TEST_RSLT_HJ.
                    lstResult = context.Query<QP_TEST_RSLT_HJ>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the empty list is returned.
                logger.Error("GetQP_TEST_RSLT_HJ 报错 : ", ex);
            }
            // The caller receives either the mapped rows or the empty list created at the start.
            return lstResult;
        }

    }
}
