/*
 * Reads metallographic test result rows from five TELMEREX tables (HK, HM, HN, HR and HZ) for the
 * samples of plates in TELMEREX.GP_PLATE that pass one fixed filter. Every method builds the same
 * SQL: an outer SELECT on its own result table, restricted by SMP_NO to an IN subquery over
 * GP_PLATE, with the caller's strWHerePlate text appended verbatim inside that subquery. Each call
 * opens the "db_sur" context and disposes it before returning. The methods share no state, so they
 * can be called in any order. On any exception the error is logged and an empty list is returned,
 * so a caller cannot tell a failure from a query with no matching rows.
 */
using dorrodor.IPD.Entity.IpdPs;
using dorrodor.IPD.Service.IPD_SS;
using log4net;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;

namespace dorrodor.IPD.Service.IPD_PS
{
    /// <summary>
    /// 金属组织实验成绩
    /// </summary>
    public partial class SurMatSubService
    {


        /// <summary>
        /// 获取钢板晶力组织形态检验
        /// </summary>
        /// <param name="strWHerePlate">钢板物料号前10位的SQL部分</param>
        /// <returns>钢板晶力组织形态检验集合</returns>
        public IList<QP_TEST_RSLT_HK> GetQP_TEST_RSLT_HK(string strWHerePlate)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable gw_tbl = new DataTable();
            IList<QP_TEST_RSLT_HK> tmp_lst = new List<QP_TEST_RSLT_HK>();
            // SMP_NO is matched through IN, so each result row comes back at most once even when
            // several plates share its sample. The DISTINCT in the subquery only trims the list of
            // sample numbers.
            strSql.AppendLine("SELECT* FROM TELMEREX.QP_TEST_RSLT_HK ");
            strSql.AppendLine(" WHERE SMP_NO IN");
            strSql.AppendLine("(SELECT DISTINCT  GP.SMP_NO FROM TELMEREX.GP_PLATE GP");
            // Only plates with one of the four process codes, PROD_CD 'PP', REC_STS '2' and ord_fl
            // '2' are considered. The CASE below then adds a grade condition that depends on the
            // process code.
            strSql.AppendLine(" WHERE GP.proc_cd IN('DZB','DZE','QAB','XAC') AND GP.PROD_CD = 'PP' AND GP.REC_STS = '2'  and GP.ord_fl='2'                     ");
            // The CASE yields 1 only when the plate's grades fit its process code. For example, a
            // 'QAB' plate with SURF_GRD '1' passes whatever its PROD_GRD, and a 'DZB' plate passes
            // only with SURF_GRD '4'. An 'XAC' plate with SURF_GRD '1' but PROD_GRD '2' yields 0
            // and is dropped.
            strSql.AppendLine("AND(CASE WHEN GP.proc_cd = 'XAC' AND GP.PROD_GRD = '1' AND GP.SURF_GRD = '1' THEN 1                                           ");
            strSql.AppendLine("WHEN GP.proc_cd = 'QAB' AND GP.SURF_GRD = '1' THEN 1                                                                          ");
            strSql.AppendLine("WHEN GP.proc_cd = 'DZB' AND GP.SURF_GRD = '4' THEN 1                                                                          ");
            strSql.AppendLine("WHEN GP.proc_cd = 'DZE' AND GP.SURF_GRD = '1' AND GP.PROD_GRD = '4' THEN 1  ELSE 0 END) = 1                                   ");
            // The caller's text lands inside the subquery right after the CASE condition, so it
            // must begin with a connective such as AND and may refer to the GP alias. An empty
            // argument applies only the fixed filter.
            strSql.AppendLine(strWHerePlate);
            // Closes the IN subquery. It must come after strWHerePlate so that the caller's
            // condition narrows the plates rather than the result table.
            strSql.AppendLine(")    ");
            try
            {
                // The using block disposes the context even when Query throws, so no connection is
                // held open across calls.
                using (IDbContext ctx = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // The query result replaces the empty list created above; mapping columns onto
                    // entity properties is left to Query.
                    tmp_lst = ctx.Query<QP_TEST_RSLT_HK>(strSql.ToString());//根据SQL语句从数据库中查询数据
                }
            }
            catch (Exception ex)
            {
                // The exception is logged rather than rethrown, so the method still returns the
                // empty list initialized before the try.
                logger.Error("GetQP_TEST_RSLT_HK 报错 : ", ex);
            }
            return tmp_lst;

        }

        /// <summary>
        /// 获取钢板管线钢晶粒度管线钢片状铁素体铁素体加珠光体
        /// </summary>
        /// <param name="strWHerePlate">钢板物料号前10位的SQL部分</param>
        /// <returns>钢板管线钢晶粒度管线钢片状铁素体铁素体加珠光体集合</returns>
        public IList<QP_TEST_RSLT_HM> GetQP_TEST_RSLT_HM(string strWHerePlate)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable gw_tbl = new DataTable();
            IList<QP_TEST_RSLT_HM> tmp_lst = new List<QP_TEST_RSLT_HM>();
            // Same plate filter as the HK query, but the rows are read from the HM table.
            strSql.AppendLine("SELECT* FROM TELMEREX.QP_TEST_RSLT_HM ");
            strSql.AppendLine(" WHERE SMP_NO IN");
            strSql.AppendLine("(SELECT DISTINCT  GP.SMP_NO FROM TELMEREX.GP_PLATE GP");
            strSql.AppendLine(" WHERE GP.proc_cd IN('DZB','DZE','QAB','XAC') AND GP.PROD_CD = 'PP' AND GP.REC_STS = '2'  and GP.ord_fl='2'                     ");
            strSql.AppendLine("AND(CASE WHEN GP.proc_cd = 'XAC' AND GP.PROD_GRD = '1' AND GP.SURF_GRD = '1' THEN 1                                           ");
            strSql.AppendLine("WHEN GP.proc_cd = 'QAB' AND GP.SURF_GRD = '1' THEN 1                                                                          ");
            strSql.AppendLine("WHEN GP.proc_cd = 'DZB' AND GP.SURF_GRD = '4' THEN 1                                                                          ");
            strSql.AppendLine("WHEN GP.proc_cd = 'DZE' AND GP.SURF_GRD = '1' AND GP.PROD_GRD = '4' THEN 1  ELSE 0 END) = 1                                   ");
            // As in the other queries, this text must continue the WHERE clause of the GP_PLATE
            // subquery.
            strSql.AppendLine(strWHerePlate);
            strSql.AppendLine(")    ");
            try
            {
                using (IDbContext ctx = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // Executed on the same "db_sur" context name as the other four queries.
                    tmp_lst = ctx.Query<QP_TEST_RSLT_HM>(strSql.ToString());//根据SQL语句从数据库中查询数据
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetQP_TEST_RSLT_HM 报错 : ", ex);
            }
            // Holds the query result, or the empty initial list if opening the context or running
            // the query failed.
            return tmp_lst;

        }


        /// <summary>
        /// 获取钢板管线钢夹杂物
        /// </summary>
        /// <param name="strWHerePlate">钢板物料号前10位的SQL部分</param>
        /// <returns>钢板管线钢夹杂物集合</returns>
        public IList<QP_TEST_RSLT_HN> GetQP_TEST_RSLT_HN(string strWHerePlate)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable gw_tbl = new DataTable();
            IList<QP_TEST_RSLT_HN> tmp_lst = new List<QP_TEST_RSLT_HN>();
            // Reads the HN table with the plate filter used by every method here. Any change to
            // the grade rules must be repeated in all five methods to keep their results
            // consistent.
            strSql.AppendLine("SELECT* FROM TELMEREX.QP_TEST_RSLT_HN ");
            strSql.AppendLine(" WHERE SMP_NO IN");
            strSql.AppendLine("(SELECT DISTINCT  GP.SMP_NO FROM TELMEREX.GP_PLATE GP");
            strSql.AppendLine(" WHERE GP.proc_cd IN('DZB','DZE','QAB','XAC') AND GP.PROD_CD = 'PP' AND GP.REC_STS = '2'  and GP.ord_fl='2'                     ");
            strSql.AppendLine("AND(CASE WHEN GP.proc_cd = 'XAC' AND GP.PROD_GRD = '1' AND GP.SURF_GRD = '1' THEN 1                                           ");
            strSql.AppendLine("WHEN GP.proc_cd = 'QAB' AND GP.SURF_GRD = '1' THEN 1                                                                          ");
            strSql.AppendLine("WHEN GP.proc_cd = 'DZB' AND GP.SURF_GRD = '4' THEN 1                                                                          ");
            strSql.AppendLine("WHEN GP.proc_cd = 'DZE' AND GP.SURF_GRD = '1' AND GP.PROD_GRD = '4' THEN 1  ELSE 0 END) = 1                                   ");
            // The caller's condition is applied to GP_PLATE, not to QP_TEST_RSLT_HN, so it selects
            // plates, and through their samples the rows.
            strSql.AppendLine(strWHerePlate);
            strSql.AppendLine(")    ");
            try
            {
                using (IDbContext ctx = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    tmp_lst = ctx.Query<QP_TEST_RSLT_HN>(strSql.ToString());//根据SQL语句从数据库中查询数据
                }
            }
            catch (Exception ex)
            {
                // Failure is only logged, and the empty list from the initialization is returned.
                logger.Error("GetQP_TEST_RSLT_HN 报错 : ", ex);
            }
            return tmp_lst;

        }

        /// <summary>
        /// 获取钢板管线钢断裂面S率平均面积
        /// </summary>
        /// <param name="strWHerePlate">钢板物料号前10位的SQL部分</param>
        /// <returns>钢板管线钢断裂面S率平均面积集合</returns>
        public IList<QP_TEST_RSLT_HR> GetQP_TEST_RSLT_HR(string strWHerePlate)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable gw_tbl = new DataTable();
            IList<QP_TEST_RSLT_HR> tmp_lst = new List<QP_TEST_RSLT_HR>();
            // Reads the HR table; the only difference from the other methods is the table name and
            // the entity type.
            strSql.AppendLine("SELECT* FROM TELMEREX.QP_TEST_RSLT_HR ");
            strSql.AppendLine(" WHERE SMP_NO IN");
            strSql.AppendLine("(SELECT DISTINCT  GP.SMP_NO FROM TELMEREX.GP_PLATE GP");
            strSql.AppendLine(" WHERE GP.proc_cd IN('DZB','DZE','QAB','XAC') AND GP.PROD_CD = 'PP' AND GP.REC_STS = '2'  and GP.ord_fl='2'                     ");
            strSql.AppendLine("AND(CASE WHEN GP.proc_cd = 'XAC' AND GP.PROD_GRD = '1' AND GP.SURF_GRD = '1' THEN 1                                           ");
            strSql.AppendLine("WHEN GP.proc_cd = 'QAB' AND GP.SURF_GRD = '1' THEN 1                                                                          ");
            strSql.AppendLine("WHEN GP.proc_cd = 'DZB' AND GP.SURF_GRD = '4' THEN 1                                                                          ");
            strSql.AppendLine("WHEN GP.proc_cd = 'DZE' AND GP.SURF_GRD = '1' AND GP.PROD_GRD = '4' THEN 1  ELSE 0 END) = 1                                   ");
            // Appended before the closing parenthesis, like the other methods, so it must be valid
            // SQL inside the subquery.
            strSql.AppendLine(strWHerePlate);
            strSql.AppendLine(")    ");
            try
            {
                using (IDbContext ctx = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    tmp_lst = ctx.Query<QP_TEST_RSLT_HR>(strSql.ToString());//根据SQL语句从数据库中查询数据
                }
            }
            catch (Exception ex)
            {
                // A failed query yields an empty list here as well, the same as a query that
                // matches no rows.
                logger.Error("GetQP_TEST_RSLT_HR 报错 : ", ex);
            }
            return tmp_lst;
        }

        /// <summary>
        /// 获取钢板管线钢氢致裂纹
        /// </summary>
        /// <param name="strWHerePlate">钢板物料号前10位的SQL部分</param>
        /// <returns>钢板管线钢氢致裂纹集合</returns>
        public IList<QP_TEST_RSLT_HZ> GetQP_TEST_RSLT_HZ(string strWHerePlate)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable gw_tbl = new DataTable();
            IList<QP_TEST_RSLT_HZ> tmp_lst = new List<QP_TEST_RSLT_HZ>();
            // Reads the HZ table for the samples of plates that pass the shared filter.
            strSql.AppendLine("SELECT* FROM TELMEREX.QP_TEST_RSLT_HZ ");
            strSql.AppendLine(" WHERE SMP_NO IN");
            strSql.AppendLine("(SELECT DISTINCT  GP.SMP_NO FROM TELMEREX.GP_PLATE GP");
            strSql.AppendLine(" WHERE GP.proc_cd IN('DZB','DZE','QAB','XAC') AND GP.PROD_CD = 'PP' AND GP.REC_STS = '2'  and GP.ord_fl='2'                     ");
            strSql.AppendLine("AND(CASE WHEN GP.proc_cd = 'XAC' AND GP.PROD_GRD = '1' AND GP.SURF_GRD = '1' THEN 1                                           ");
            strSql.AppendLine("WHEN GP.proc_cd = 'QAB' AND GP.SURF_GRD = '1' THEN 1                                                                          ");
            strSql.AppendLine("WHEN GP.proc_cd = 'DZB' AND GP.SURF_GRD = '4' THEN 1                                                                          ");
            strSql.AppendLine("WHEN GP.proc_cd = 'DZE' AND GP.SURF_GRD = '1' AND GP.PROD_GRD = '4' THEN 1  ELSE 0 END) = 1                                   ");
            // Must extend the subquery's WHERE clause, as in the methods above.
            strSql.AppendLine(strWHerePlate);
            strSql.AppendLine(")    ");
            try
            {
                using (IDbContext ctx = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // The context is obtained fresh for this call and disposed when the using
                    // block ends.
                    tmp_lst = ctx.Query<QP_TEST_RSLT_HZ>(strSql.ToString());//根据SQL语句从数据库中查询数据
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetQP_TEST_RSLT_HZ 报错 : ", ex);
            }
            // Either the rows returned by Query or the empty list if an exception was caught.
            return tmp_lst;
        }
    }

}
