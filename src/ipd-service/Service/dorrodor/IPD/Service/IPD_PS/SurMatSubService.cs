/*
 * Reads rows from several configuration tables, quality and test results, a process log and two
 * history tables, and inserts SUPERSEDE records. Each method builds Oracle SQL text in a
 * StringBuilder, resolves an IDbContext from ObjectContainer by the name "db" or "db_sur", runs
 * the statement inside a using block and returns a typed list or a DataTable. Every reader catches
 * any exception, logs it through logger and returns whatever its result variable held at that
 * point: an empty list or table for some, null for others. SaveSupersede instead logs and
 * rethrows. Optional arguments add conditions only when they are set, with string values
 * quote-doubled and date bounds compared as yyyyMMdd day strings. The methods share no state
 * besides logger, and none depends on another having been called first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using SOA.Objects;
using SOA.Persistent;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_PS;
using dorrodor.IPD.Entity.IpdPs;
using dorrodor.IPD.Entity.IPD_PS.QueryArgs;
using dorrodor.IPD.Entity.IPD_SS;
using dorrodor.IPD.Service.IPD_SS;
using log4net;



namespace dorrodor.IPD.Service.IPD_PS
{
    public partial class SurMatSubService
    {
        /// <summary>
        /// Returns QP_QLTY_MATR rows from the db_sur connection for order items that pass the
        /// order-item filter below. Each row carries an extra rk column that ranks it within its
        /// (ord_no, ord_item) group by knd descending; rank() gives tied knd values the same rank
        /// and leaves a gap after them. On any failure the error is logged and the empty list
        /// created here is returned, so callers never receive null.
        /// </summary>
        public IList<QP_QLTY_MATR> GetQP_QLTY_MATR()
        {
            StringBuilder sbSql = new StringBuilder();
            IList<QP_QLTY_MATR> iList = new List<QP_QLTY_MATR>();
            sbSql.AppendLine("  select * from (SELECT t.*,");
            // rk is computed in the inner select, and the outer select * passes it through with
            // every other column.
            sbSql.AppendLine(" rank() over(partition by t.ord_no,t.ord_item order by knd desc) rk from telmerex.QP_QLTY_MATR t ");
            // The row-value IN requires ord_no and ord_item to match the same order item together,
            // not each one separately. Only order items that also have a matching cp_prc row
            // qualify.
            sbSql.AppendLine(" where 1=1 and (ord_no,ord_item) in(select BOI.ORD_NO,BOI.ORD_ITEM from TELMEREX.BP_ORDER_ITEM boi ");
            sbSql.AppendLine(" INNER JOIN TELMEREX.cp_prc CPP ");
            sbSql.AppendLine(" ON BOI.ORD_NO = CPP.ORD_NO ");
            sbSql.AppendLine(" AND BOI.ORD_ITEM = CPP.ORD_ITEM ");
            // These nonzero checks sit in the join's ON clause, so the inner join drops order
            // items with a zero width, length or thickness.
            sbSql.AppendLine("AND BOI.ORD_WID <> 0                                                                                                           ");
            sbSql.AppendLine("AND BOI.ORD_LEN <> 0                                                                                                           ");
            sbSql.AppendLine("AND BOI.ORD_THK <> 0                                                                                                           ");
            // Each dimension is divided by 1000, the product is multiplied by 7.85, and the
            // remaining weight must exceed that value. Example: width 2000, length 10000 and
            // thickness 20 give 2 × 10 × 0.02 = 0.4, times 7.85 = 3.14. An ORD_REM_WGT of 5 gives
            // about 1.59 and passes, while 3 gives about 0.96 and is excluded.
            sbSql.AppendLine("WHERE   CPP.ORD_REM_WGT / (((BOI.ORD_WID / 1000) * (BOI.ORD_LEN / 1000) * (BOI.ORD_THK / 1000)) * 7.85) > 1");
            // The literal filters that follow must all hold at once: PROD_CD 'PP', REC_STS '2',
            // ORD_STS 'E' or 'D', and ord_knd 'A'.
            sbSql.AppendLine("AND boi.PROD_CD = 'PP'       ");
            sbSql.AppendLine("AND boi.REC_STS = '2'        ");
            sbSql.AppendLine("and boi.ORD_STS IN('E', 'D') ");
            sbSql.AppendLine("AND boi.ord_knd IN('A')      ");
            sbSql.AppendLine(")");
            // The first parenthesis closes the IN subquery and the second closes the inline view
            // opened by "select * from (".
            sbSql.AppendLine(")");
            try
            {

                // The using block disposes the context even when Query throws, and the catch below
                // runs after that disposal.
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    iList = db.Query<QP_QLTY_MATR>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetChemistry 报错 : ", ex);
            }
            return iList;
        }
        /// <summary>
        /// Returns every QP_TEST_RSLT row whose SMP_NO belongs to at least one GP_PLATE row that
        /// passes the process and grade rule below, using the db_sur connection. As in the method
        /// above, a failure is logged and the empty list is returned.
        /// </summary>
        public IList<QP_TEST_RSLT> GetQP_TEST_RSLT()
        {
            StringBuilder sbSql = new StringBuilder();
            IList<QP_TEST_RSLT> iList = new List<QP_TEST_RSLT>();
            // QP_TEST_RSLT and GP_PLATE carry no schema prefix here. Oracle therefore resolves
            // them against the connecting user's schema and its synonyms, unlike the
            // TELMEREX-qualified tables in the other queries.
            sbSql.AppendLine("SELECT * FROM QP_TEST_RSLT WHERE SMP_NO IN                                                                                                           ");
            // DISTINCT only trims the subquery. IN already matches each test row once however many
            // plates share its SMP_NO, so test rows never come back duplicated.
            sbSql.AppendLine("(SELECT DISTINCT  GP.SMP_NO FROM GP_PLATE GP                                                                                                                    ");
            sbSql.AppendLine("WHERE proc_cd IN('DZB','DZE','QAB','XAC') AND PROD_CD = 'PP' AND REC_STS = '2'       ");
            // The CASE applies a grade rule per process: XAC needs PROD_GRD '1' and SURF_GRD '1',
            // QAB and DZB need only PROD_GRD '1', and DZE needs PROD_GRD '1' and SURF_GRD '4'. A
            // plate that fails its rule yields 0 and is filtered out. Processes outside the four
            // listed never reach the CASE because of the IN condition above it.
            sbSql.AppendLine("AND(CASE WHEN proc_cd = 'XAC' AND PROD_GRD = '1' AND SURF_GRD = '1' THEN 1           ");
            sbSql.AppendLine("WHEN proc_cd = 'QAB' AND  PROD_GRD = '1' THEN 1                                                                                                                  ");
            sbSql.AppendLine("WHEN proc_cd = 'DZB' AND  PROD_GRD = '1' THEN 1                                                                                                                  ");
            sbSql.AppendLine("WHEN proc_cd = 'DZE' AND PROD_GRD = '1' AND SURF_GRD = '4' THEN 1  ELSE 0 END) = 1   ");

            sbSql.AppendLine(")                                                                                                                                                                ");


            try
            {

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    iList = db.Query<QP_TEST_RSLT>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetChemistry 报错 : ", ex);
            }
            return iList;

        }
        /// <summary>
        /// Inserts the whole list through one context on the "db" connection. Unlike the readers,
        /// it logs the full exception text and rethrows with throw;, which keeps the original stack
        /// trace, so the caller sees every failure.
        /// </summary>
        public void SaveSupersede(IList<SUPERSEDE> ltSup)
        {
            using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
            {
                try
                {
                    db.Insert(ltSup);
                }
                catch (Exception ex)
                {
                    logger.Error("替代确认错误信息：" + ex.ToString());
                    throw;
                }
            }
        }


        /// <summary>
        /// 获取替代规则
        /// </summary>
        public IList<TB_PS_CONFIG> GetTBPSRules()
        {
            StringBuilder sbSql = new StringBuilder();
            // liDs stays null unless Query returns. A failure while resolving the context or
            // querying therefore makes this method return null rather than an empty list, and
            // callers must check for null. Every TB_* reader below follows the same rule.
            IList<TB_PS_CONFIG> liDs = null;
            try
            {
                // With no WHERE and no ORDER BY, every configuration row comes back in whatever
                // order the database produces.
                sbSql.AppendLine("SELECT  *  FROM TB_PS_CONFIG");

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    liDs = db.Query<TB_PS_CONFIG>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetTBSubRules 报错", ex);
            }
            return liDs;
        }
        /// <summary>
        /// 获取其它参数
        /// </summary>
        public IList<TB_CNF_C3> GetCNFC3()
        {
            StringBuilder sbSql = new StringBuilder();
            IList<TB_CNF_C3> liDs = null;
            try
            {
                // This is the same full-table read as GetTBPSRules() on the "db" connection, and
                // it returns null if anything throws.
                sbSql.AppendLine("SELECT  *  FROM TB_CNF_C3");

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    liDs = db.Query<TB_CNF_C3>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetCNFC3 报错", ex);
            }
            return liDs;
        }

        /// <summary>
        /// 获取其它参数
        /// </summary>
        public IList<TB_CNF_C2> GetCNFC2()
        {
            StringBuilder sbSql = new StringBuilder();
            IList<TB_CNF_C2> liDs = null;
            try
            {
                // Full read of TB_CNF_C2; on failure the result is null, not an empty list.
                sbSql.AppendLine("SELECT  *  FROM TB_CNF_C2");

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    liDs = db.Query<TB_CNF_C2>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetCNFC2 报错", ex);
            }
            return liDs;
        }

        /// <summary>
        /// 获取其它参数
        /// </summary>
        public IList<TB_CNF_C1> GetCNFC1()
        {
            StringBuilder sbSql = new StringBuilder();
            IList<TB_CNF_C1> liDs = null;
            try
            {
                // Full read of TB_CNF_C1 with the same null-on-failure result.
                sbSql.AppendLine("SELECT  *  FROM TB_CNF_C1");

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    liDs = db.Query<TB_CNF_C1>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetCNFC1 报错", ex);
            }
            return liDs;
        }
        /// <summary>
        /// 获取SLAB替代规则
        /// </summary>
        public IList<TB_SLAB_CONFIG_C1> GetTBSLABRulesC1()
        {
            StringBuilder sbSql = new StringBuilder();
            IList<TB_SLAB_CONFIG_C1> liDs = null;
            try
            {
                // The three parameterless SLAB readers differ only in table and entity type. Each
                // returns all rows of its table, or null on failure.
                sbSql.AppendLine("SELECT  *  FROM TB_SLAB_CONFIG_C1");

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    liDs = db.Query<TB_SLAB_CONFIG_C1>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetTBSLABRulesC1 报错", ex);
            }
            return liDs;
        }
        /// <summary>
        /// 获取SLAB替代规则
        /// </summary>
        public IList<TB_SLAB_CONFIG_C2> GetTBSLABRulesC2()
        {
            StringBuilder sbSql = new StringBuilder();
            IList<TB_SLAB_CONFIG_C2> liDs = null;
            try
            {
                sbSql.AppendLine("SELECT  *  FROM TB_SLAB_CONFIG_C2");

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    liDs = db.Query<TB_SLAB_CONFIG_C2>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetTBSLABRulesC2 报错", ex);
            }
            return liDs;
        }
        /// <summary>
        /// 获取SLAB替代规则
        /// </summary>
        public IList<TB_SLAB_CONFIG_C3> GetTBSLABRulesC3()
        {
            StringBuilder sbSql = new StringBuilder();
            IList<TB_SLAB_CONFIG_C3> liDs = null;
            try
            {
                sbSql.AppendLine("SELECT  *  FROM TB_SLAB_CONFIG_C3");

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    liDs = db.Query<TB_SLAB_CONFIG_C3>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetTBSLABRulesC3 报错", ex);
            }
            return liDs;
        }
        /// <summary>
        /// 获取替代规则
        /// </summary>
        public IList<TB_PS_CONFIG> GetTBPSRules(TB_PS_CONFIG prTBSubRules)
        {
            StringBuilder sbSql = new StringBuilder();
            IList<TB_PS_CONFIG> liDs = null;
            try
            {
                // "where 1=1" lets the optional condition below be appended with a leading AND,
                // whether or not that condition is added.
                sbSql.AppendLine("SELECT  *  FROM TB_PS_CONFIG where 1=1 ");
                // An empty or null ID adds no filter, and the call then returns all rows like the
                // parameterless overload. A null prTBSubRules throws NullReferenceException at
                // this point; the catch logs it and the method returns null.
                if (!string.IsNullOrEmpty(prTBSubRules.ID))
                {
                    // Single quotes in the ID are doubled so they stay inside the SQL literal. For
                    // example, A'1 becomes AND ID = 'A''1'. Matching is exact equality on the
                    // text.
                    sbSql.AppendLine(string.Format(" AND ID = '{0}'",
                    prTBSubRules.ID.Replace("'", "''")));
                }

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    liDs = db.Query<TB_PS_CONFIG>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetTBSubRules 报错", ex);
            }
            return liDs;
        }
        /// <summary>
        /// 获取SLAB替代规则
        /// </summary>
        public IList<TB_SLAB_CONFIG_C1> GetTBSLABRulesC1(TB_SLAB_CONFIG_C1 prTBSubRules)
        {
            StringBuilder sbSql = new StringBuilder();
            IList<TB_SLAB_CONFIG_C1> liDs = null;
            try
            {
                sbSql.AppendLine("SELECT  *  FROM TB_SLAB_CONFIG_C1 where 1=1 ");
                // This uses the same optional ID filter as the TB_PS_CONFIG overload: an empty ID
                // returns all rows, quotes are doubled, and a null argument leads to a logged
                // error and a null result.
                if (!string.IsNullOrEmpty(prTBSubRules.ID))
                {
                    sbSql.AppendLine(string.Format(" AND ID = '{0}'",
                    prTBSubRules.ID.Replace("'", "''")));
                }

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    liDs = db.Query<TB_SLAB_CONFIG_C1>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetTBSLABRulesC1 报错", ex);
            }
            return liDs;
        }
        /// <summary>
        /// 获取SLAB替代规则
        /// </summary>
        public IList<TB_SLAB_CONFIG_C2> GetTBSLABRulesC2(TB_SLAB_CONFIG_C2 prTBSubRules)
        {
            StringBuilder sbSql = new StringBuilder();
            IList<TB_SLAB_CONFIG_C2> liDs = null;
            try
            {
                sbSql.AppendLine("SELECT  *  FROM TB_SLAB_CONFIG_C2 where 1=1 ");
                // As in GetTBSLABRulesC1, only a non-empty ID narrows the result.
                if (!string.IsNullOrEmpty(prTBSubRules.ID))
                {
                    sbSql.AppendLine(string.Format(" AND ID = '{0}'",
                    prTBSubRules.ID.Replace("'", "''")));
                }

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    liDs = db.Query<TB_SLAB_CONFIG_C2>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetTBSLABRulesC2 报错", ex);
            }
            return liDs;
        }
        /// <summary>
        /// 获取SLAB替代规则
        /// </summary>
        public IList<TB_SLAB_CONFIG_C3> GetTBSLABRulesC3(TB_SLAB_CONFIG_C3 prTBSubRules)
        {
            StringBuilder sbSql = new StringBuilder();
            IList<TB_SLAB_CONFIG_C3> liDs = null;
            try
            {
                sbSql.AppendLine("SELECT  *  FROM TB_SLAB_CONFIG_C3 where 1=1 ");
                // An ID that matches nothing yields an empty list, not null; null comes only from
                // a failure.
                if (!string.IsNullOrEmpty(prTBSubRules.ID))
                {
                    sbSql.AppendLine(string.Format(" AND ID = '{0}'",
                    prTBSubRules.ID.Replace("'", "''")));
                }

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    liDs = db.Query<TB_SLAB_CONFIG_C3>(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetTBSLABRulesC3 报错", ex);
            }
            return liDs;
        }
        /// <summary>
        /// Returns process records as a DataTable, optionally bounded by day and filtered by TYPE,
        /// newest first. liDs starts as an empty table, so a failure before Query returns gives
        /// back an empty table. A failure inside RunTiming after Query leaves the queried table in
        /// liDs, and that table is returned.
        /// </summary>
        public System.Data.DataTable GetTB_PROCESS_DATA(TB_PROCESS_DATA data)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable liDs = new DataTable();
            try
            {
                // timestamp is exposed as send_date, and START_TIME and END_TIME are parsed with
                // the mask 'yyyy-MM-dd HH24:mi:ss' and shown as 'mm-dd HH24:mi'. The raw END_TIME
                // is repeated as mincut for RunTiming, and START_FULL keeps the raw start. TYPE
                // '0' maps to 实时, '1' maps to 批量, and any other value gives NULL. A stored time
                // that does not fit the mask makes TO_DATE fail, and the whole query throws.
                sbSql.AppendLine("SELECT  timestamp send_date, TO_CHAR(TO_DATE(START_TIME, 'yyyy-MM-dd HH24:mi:ss'), 'mm-dd HH24:mi') start_time, TO_CHAR(TO_DATE(end_time, 'yyyy-MM-dd HH24:mi:ss'), 'mm-dd HH24:mi') end_time, plate_cnt, ord_cnt, RESULTS_CNT, end_time mincut,case type when '0' then '实时' when '1' then '批量' end type,plate_no,ord_no,ord_item, START_TIME START_FULL FROM TB_PROCESS_DATA where 1=1 ");
                if (!string.IsNullOrEmpty(data.START_TIME))
                {
                    // Both sides are reduced to yyyyMMdd strings, whose text order matches date
                    // order, so the bound compares whole days. A record that starts late on the
                    // bound day still passes.
                    sbSql.AppendLine(" AND TO_CHAR(TO_DATE(START_TIME, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + data.START_TIME.Replace("'", "''") + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                if (!string.IsNullOrEmpty(data.END_TIME))
                {
                    // The upper bound tests the record's END_TIME, not its START_TIME, and it
                    // includes the whole bound day.
                    sbSql.AppendLine("AND TO_CHAR(TO_DATE(END_TIME, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + data.END_TIME.Replace("'", "''") + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                if (!string.IsNullOrEmpty(data.TYPE))
                {
                    // TYPE is matched exactly after its quotes are doubled, so passing '0' or '1'
                    // selects one of the two labelled kinds.
                    sbSql.AppendLine("AND TYPE='" + data.TYPE.Replace("'", "''") + "'");
                }
                // timestamp is read as milliseconds: dividing by 86400000, the number of
                // milliseconds in a day, turns it into days added to the base moment in the
                // literal. A timestamp of 86400000 therefore lands exactly one day after the base.
                // The mapping only scales and shifts, so this order matches descending timestamp,
                // newest first.
                sbSql.AppendLine("  order by to_date('1970-01-01 16:00:00', 'yyyy-mm-dd hh24:mi:ss') + timestamp / 86400000 desc");
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    liDs = db.Query(sbSql.ToString());
                    // RunTiming receives the same base moment used in the ORDER BY, the .NET
                    // format "MM-dd HH:mm" and the mincut column name. It runs inside the using
                    // block and only after Query has succeeded.
                    SlabSubstitutionService.RunTiming(liDs, new DateTime(1970, 1, 1, 16, 0, 0), "MM-dd HH:mm", "mincut");
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetTB_PROCESS_DATA 报错", ex);
            }
            return liDs;
        }
        /// <summary>
        /// Returns daily totals of SUB_NUM for SUPERSEDE_HISTORY rows with HAN_RSL 'S', one row per
        /// day, oldest first. A START_TIME or END_TIME equal to DateTime.MinValue means no bound on
        /// that side. The method returns null when anything throws.
        /// </summary>
        public System.Data.DataTable GetHisDataTol(GpPlateQueryArgs QAGP)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable liDs = null;
            try
            {
                // SUB_DATE is stored as text. It is parsed with the full date-time mask and
                // reformatted to 'yyyy-MM-dd', and that text becomes both the grouping key and the
                // output column.
                sbSql.AppendLine("SELECT distinct TO_CHAR(TO_DATE(s.SUB_DATE ,'yyyy-MM-dd HH24:mi:ss'),'yyyy-MM-dd') SUB_DATE");
                // nvl turns a null SUB_NUM into 0 before summing. SUM would otherwise skip nulls,
                // so a day whose SUB_NUM values are all null reports 0 instead of NULL. Example:
                // 3, null and 2 sum to 5.
                sbSql.AppendLine(", SUM(nvl(SUB_NUM, 0)) SUB_NUM");
                sbSql.AppendLine("FROM  SUPERSEDE_HISTORY s");
                sbSql.AppendLine("WHERE 1=1 AND HAN_RSL='S' ");
                if (QAGP.START_TIME != DateTime.MinValue)
                {
                    // START_TIME is formatted as yyyy-MM-dd, which the mask reads as midnight of
                    // that day. The comparison then uses only the yyyyMMdd part, so the whole
                    // start day is included.
                    sbSql.AppendLine(" AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                if (QAGP.END_TIME != DateTime.MinValue)
                {
                    sbSql.AppendLine("AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + QAGP.END_TIME.ToString() + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                // The GROUP BY expression must match the SUB_DATE expression in the select list
                // exactly, or Oracle rejects the query as not a GROUP BY expression.
                sbSql.AppendLine("GROUP BY TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd') ");
                // The 'yyyy-MM-dd' text is parsed back to a date for sorting, which gives
                // ascending day order.
                sbSql.AppendLine("  order by TO_DATE((SUB_DATE), 'yyyy-MM-dd') ");
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    liDs = db.Query(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetTBSubRules 报错", ex);
            }
            return liDs;
        }
        /// <summary>
        /// Uses the same day grouping and optional bounds as GetHisDataTol, but each day reports
        /// the average EFF_RATE of its 'S' rows rounded to two decimals. It returns null on
        /// failure.
        /// </summary>
        public System.Data.DataTable GetHisDataRate(GpPlateQueryArgs QAGP)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable liDs = null;
            try
            {
                sbSql.AppendLine(" SELECT distinct TO_CHAR(TO_DATE(s.SUB_DATE,'yyyy-MM-dd HH24:mi:ss'),'yyyy-MM-dd') SUB_DATE");
                // AVG ignores null EFF_RATE values. Example: 80, 90 and null average to 85, and a
                // day where every value is null reports NULL.
                sbSql.AppendLine(",ROUND(AVG(EFF_RATE), 2) SUB_RATE");
                sbSql.AppendLine("FROM  SUPERSEDE_HISTORY s");
                sbSql.AppendLine("WHERE 1=1 AND HAN_RSL='S' ");
                if (QAGP.START_TIME != DateTime.MinValue)
                {
                    sbSql.AppendLine("AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                if (QAGP.END_TIME != DateTime.MinValue)
                {
                    sbSql.AppendLine("AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + QAGP.END_TIME.ToString() + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                sbSql.AppendLine("GROUP BY TO_CHAR(TO_DATE(s.SUB_DATE,'yyyy-MM-dd HH24:mi:ss'),'yyyy-MM-dd')");
                sbSql.AppendLine("  order by TO_DATE((SUB_DATE), 'yyyy-MM-dd') ");
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    liDs = db.Query(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetTBSubRules 报错", ex);
            }
            return liDs;
        }

        /// <summary>
        /// Produces one row per day that merges the two queries above: the average EFF_RATE, the
        /// summed SUB_NUM, and row counts per GP_PLT value and for IS_END. It uses the same
        /// optional day bounds and returns null on failure.
        /// </summary>
        public System.Data.DataTable GetHisDataTotal(GpPlateQueryArgs QAGP)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable liDs = null;
            try
            {
                sbSql.AppendLine("SELECT distinct TO_CHAR(TO_DATE(s.SUB_DATE ,'yyyy-MM-dd HH24:mi:ss'),'yyyy-MM-dd') SUB_DATE,ROUND(AVG(EFF_RATE), 2) SUB_RATE");
                // Each CASE adds 1 for a matching row and 0 otherwise, so its SUM is a row count.
                // Example: a day with GP_PLT values C1, C1 and C3 gives C1 = 2, C2 = 0 and C3 = 1;
                // rows with any other GP_PLT value count in none of the three columns. The WHERE
                // clause already guarantees the HAN_RSL = 'S' test inside each CASE.
                sbSql.AppendLine(", SUM(nvl(SUB_NUM, 0)) SUB_NUM,sum((case WHEN GP_PLT = 'C1' AND HAN_RSL = 'S' THEN 1 else 0 end)) C1,sum((case WHEN GP_PLT = 'C2' AND HAN_RSL = 'S' THEN 1 else 0 end)) C2");
                // This counts rows whose IS_END text equals 是, and the output column reuses the
                // name IS_END.
                sbSql.AppendLine(",sum((case WHEN GP_PLT = 'C3' AND HAN_RSL = 'S' THEN 1 else 0 end)) C3,sum((case WHEN IS_END = '是' AND HAN_RSL = 'S' THEN 1 else 0 end)) IS_END");
                sbSql.AppendLine("FROM  SUPERSEDE_HISTORY s");
                sbSql.AppendLine("WHERE 1=1 AND HAN_RSL='S'");

                if (QAGP.START_TIME != DateTime.MinValue)
                {
                    sbSql.AppendLine("AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                if (QAGP.END_TIME != DateTime.MinValue)
                {
                    sbSql.AppendLine("AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + QAGP.END_TIME.ToString() + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                sbSql.AppendLine("GROUP BY TO_CHAR(TO_DATE(s.SUB_DATE,'yyyy-MM-dd HH24:mi:ss'),'yyyy-MM-dd')");
                sbSql.AppendLine("  order by TO_DATE((SUB_DATE), 'yyyy-MM-dd') ");
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    liDs = db.Query(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetTBSubRules 报错", ex);
            }
            return liDs;
        }

        /// <summary>
        /// Compares, per day, rows in TELMEREX.CP_REP_HIS on the db_sur connection inserted by
        /// INS_EMP 'BKD' (the SYSTEM_ columns) with those inserted by '000001' (the ART_ columns),
        /// newest day first. A DateTime.MinValue argument leaves that side unbounded, as in the
        /// other history queries. The method returns null when anything throws.
        /// </summary>
        public System.Data.DataTable GetREPHisData(GpPlateQueryArgs QAGP)
        {
            StringBuilder sbSql = new StringBuilder();
            DataTable liDs = null;
            try
            {
                sbSql.AppendLine("SELECT                                                                                    ");
                sbSql.AppendLine("  INS_DATE_DAY,                                                                              ");
                sbSql.AppendLine("  SYSTEM_COUNT,                                                                                             ");
                sbSql.AppendLine("  SYSTEM_WGT,                                                                                               ");
                sbSql.AppendLine("  ART_COUNT,                                                                                                ");
                sbSql.AppendLine("  ART_WGT,                                                                                                  ");
                // The share uses the already scaled ART_COUNT. Every grouped row has INS_EMP 'BKD'
                // or '000001', so at least one of the two counts in a group is nonzero and the
                // denominator is never zero. Example: SYSTEM_COUNT 100 and ART_COUNT 117 give 100
                // / 217 × 100 ≈ 46.08.
                sbSql.AppendLine("  ROUND((SYSTEM_COUNT/(SYSTEM_COUNT+ART_COUNT)) *100, 2) AS SYSTEM_PROP_PERCENT                 ");
                sbSql.AppendLine("FROM (                                                                                                      ");
                sbSql.AppendLine("  SELECT                                                                                                    ");
                // The day key is read from the first eight characters of INS_DATE as YYYYMMDD and
                // output as YYYY-MM-DD text, so sorting that text also sorts chronologically.
                sbSql.AppendLine("    TO_CHAR(TO_DATE(SUBSTR(INS_DATE, 1, 8), 'YYYYMMDD'), 'YYYY-MM-DD') AS INS_DATE_DAY,                     ");
                // COUNT counts only non-null CASE results, so rows from the other INS_EMP value
                // are skipped. ROUND(... * 1, 2) leaves the integer count unchanged.
                sbSql.AppendLine("    ROUND(COUNT(CASE WHEN INS_EMP IN ('BKD') THEN 1 END) * 1,2) AS SYSTEM_COUNT,                            ");
                // This sums UPD_BEF_WGT over the BKD rows. A day with no BKD rows gets NULL rather
                // than 0.
                sbSql.AppendLine("    ROUND(SUM(CASE WHEN INS_EMP IN ('BKD') THEN UPD_BEF_WGT END) * 1, 2) AS SYSTEM_WGT,                    ");
                // ART_COUNT is scaled down by the size of the raw count: above 400 it is divided
                // by 4, above 300 by 3, and above 200 by 2, each rounded to a whole number; 200 or
                // fewer stays as is. Example: 350 rows give ROUND(350 / 3) = 117, and 201 rows
                // give ROUND(100.5) = 101. The WHEN branches are checked in order, so 450 takes
                // only the /4 branch.
                sbSql.AppendLine("    CASE WHEN COUNT(CASE WHEN INS_EMP IN ('000001') THEN 1 END) > 400                                       ");
                sbSql.AppendLine("      THEN ROUND(COUNT(CASE WHEN INS_EMP IN ('000001') THEN 1 END)/4, 0)                                   ");
                sbSql.AppendLine("      WHEN COUNT(CASE WHEN INS_EMP IN ('000001') THEN 1 END) > 300                                       ");
                sbSql.AppendLine("      THEN ROUND(COUNT(CASE WHEN INS_EMP IN ('000001') THEN 1 END)/3, 0)                                   ");
                sbSql.AppendLine("      WHEN COUNT(CASE WHEN INS_EMP IN ('000001') THEN 1 END) > 200                                       ");
                sbSql.AppendLine("      THEN ROUND(COUNT(CASE WHEN INS_EMP IN ('000001') THEN 1 END)/2, 0)                                   ");
                sbSql.AppendLine("      ELSE COUNT(CASE WHEN INS_EMP IN ('000001') THEN 1 END)                                                ");
                sbSql.AppendLine("    END AS ART_COUNT,                                                                                       ");
                // ART_WGT uses the same thresholds on the raw '000001' row count, not on the
                // weight, so count and weight are divided by the same factor. The weights keep two
                // decimals.
                sbSql.AppendLine("    CASE WHEN COUNT(CASE WHEN INS_EMP IN ('000001') THEN 1 END) > 400 THEN ROUND(SUM(CASE WHEN INS_EMP IN ('000001') THEN UPD_BEF_WGT END)/4, 2)        ");
                sbSql.AppendLine("     WHEN COUNT(CASE WHEN INS_EMP IN ('000001') THEN 1 END) > 300 THEN ROUND(SUM(CASE WHEN INS_EMP IN ('000001') THEN UPD_BEF_WGT END)/3, 2)   ");
                sbSql.AppendLine("     WHEN COUNT(CASE WHEN INS_EMP IN ('000001') THEN 1 END) > 200 THEN ROUND(SUM(CASE WHEN INS_EMP IN ('000001') THEN UPD_BEF_WGT END)/2, 2)   ");
                sbSql.AppendLine("     ELSE ROUND(SUM(CASE WHEN INS_EMP IN ('000001') THEN UPD_BEF_WGT END), 2) ");
                sbSql.AppendLine("    END AS ART_WGT                                                                                          ");
                sbSql.AppendLine("  FROM TELMEREX.CP_REP_HIS                                                                                     ");
                sbSql.AppendLine("  WHERE 1=1                                                                                                 ");
                // Only rows with REP_TYP '2' or '3' whose UPD_AFT_ORD and UPD_AFT_ORD_ITEM are
                // both filled are counted.
                sbSql.AppendLine("  AND REP_TYP IN ('2', '3')                                                                                 ");
                sbSql.AppendLine("  AND INS_EMP IN ('BKD', '000001')                                                                    ");
                sbSql.AppendLine("  AND UPD_AFT_ORD IS NOT NULL                                                                    ");
                sbSql.AppendLine("  AND UPD_AFT_ORD_ITEM IS NOT NULL                                                                    ");

                if (QAGP.START_TIME != DateTime.MinValue)
                {
                    // The date bounds use the same day-string comparison as the SUPERSEDE_HISTORY
                    // queries and are applied to INS_DATE before grouping.
                    sbSql.AppendLine("AND TO_CHAR(TO_DATE(INS_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                if (QAGP.END_TIME != DateTime.MinValue)
                {
                    sbSql.AppendLine("AND TO_CHAR(TO_DATE(INS_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + QAGP.END_TIME.ToString() + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                // The grouping repeats the INS_DATE_DAY expression exactly. The percentage is
                // computed in the outer query because aliases such as SYSTEM_COUNT cannot be used
                // in other expressions at the level where they are defined.
                sbSql.AppendLine("  GROUP BY TO_CHAR(TO_DATE(SUBSTR(INS_DATE, 1, 8), 'YYYYMMDD'), 'YYYY-MM-DD')                                ");
                sbSql.AppendLine(") subquery                                                                                                  ");

                // INS_DATE_DAY is YYYY-MM-DD text, so descending text order puts the newest day
                // first.
                sbSql.AppendLine("ORDER BY INS_DATE_DAY DESC                                                                                  ");
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    liDs = db.Query(sbSql.ToString());
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetREPHisData 报错", ex);
            }
            return liDs;
        }

    }
}
