/*
 * Builds Oracle SQL text for substitution-history reports, dashboard charts and one config update,
 * runs it through an IDbContext taken from ObjectContainer, and hands back a DataTable or an
 * entity list. Date bounds come from GpPlateQueryArgs, where DateTime.MinValue means "no bound",
 * or as strings from TB_PROCESS_DATA. Plant and ID strings go through EscapeSql before being
 * spliced in. Each method opens and disposes its own session under the "db" or "db_sur" key,
 * shares nothing but the logger, and can be called in any order. Failures are logged and
 * swallowed. Two timing queries pass their result through RunTiming, which turns raw millisecond
 * and time columns into display values.
 */
using dorrodor.IPD.Entity.IPD_PS.QueryArgs;
using dorrodor.IPD.Entity.IpdPs;
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dorrodor.IPD.Service.IPD_PS
{
    /// <summary>
    /// Static and instance methods are mixed, but none of them reads instance fields, so an
    /// instance holds no state. Every query method follows the same pattern: append SQL lines to a
    /// StringBuilder, open a session, then run it.
    /// </summary>
    public class SlabSubstitutionService
    {
        /// <summary>
        /// A single logger named after SlabSubstitutionService, found by reflection on the
        /// declaring type, and shared by every method.
        /// </summary>
        private static readonly ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Doubles each single quote so a value stays inside an SQL string literal: O'K becomes
        /// O''K. Null comes back as null, and concatenating that yields an empty literal ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 历史反馈->合计计算方法
        /// </summary>
        /// <param name="QAGP"></param>
        /// <returns></returns>
        public static DataTable GetHisDataTol(GpPlateQueryArgs QAGP)
        {
            // Counts slabs per day from fp_slab_des, counting each slab once on the day of its
            // most recent record. The result has SUB_DATE as yyyy-MM-dd text and SUB_NUM as a
            // count. It returns null if the query throws.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            DataTable dt = null;
            try
            {
                builder.AppendLine(" select TO_CHAR(TO_DATE(s.INS_DATE||s.INS_TIME ,'yyyy-MM-dd HH24:mi:ss'),'yyyy-MM-dd') SUB_DATE,count(*) SUB_NUM from ");
                // Numbers each slab's rows newest-first by the concatenated INS_DATE||INS_TIME
                // text. This only sorts chronologically if both parts are fixed-width text.
                builder.AppendLine("(select row_number() over(partition by slab_no order by INS_DATE||INS_TIME desc ) rank,t.* from fp_slab_des t) s");
                // rank=1 keeps only the newest row per slab_no. A slab revised on several days is
                // counted only on its last day.
                builder.AppendLine("WHERE 1=1 and rank=1 ");
                


                //发送时间从
                if (QAGP.START_TIME != DateTime.MinValue)
                {
                    // Both sides are reduced to yyyyMMdd text, so the compare is by whole day and
                    // the time of day in START_TIME is ignored. The text compare works because
                    // yyyyMMdd sorts the same way as the date.
                    builder.AppendLine(" AND TO_CHAR(TO_DATE(s.INS_DATE||s.INS_TIME, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')  >= TO_CHAR(TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                //发送时间
                if (QAGP.END_TIME != DateTime.MinValue)
                {
                    // The end day is inclusive: any record on that day passes, whatever its time,
                    // because only the yyyyMMdd part is compared.
                    builder.AppendLine(" AND TO_CHAR(TO_DATE(s.INS_DATE||s.INS_TIME, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + QAGP.END_TIME.ToString() + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
               

                builder.AppendLine("GROUP BY TO_CHAR(TO_DATE(s.INS_DATE||s.INS_TIME, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd') ");
                

                // The day text is converted back to a DATE, so the days come out in chronological
                // order.
                builder.AppendLine("  order by TO_DATE(TO_CHAR(TO_DATE(s.INS_DATE||s.INS_TIME, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd') , 'yyyy-MM-dd')  ");

                // The session is disposed when the using block ends, even if Query throws. The
                // catch below then logs the error, and dt is still null.
                using (SOA.Persistent.IDbContext session = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    dt = session.Query(builder.ToString());
                }
            }
            catch (Exception e)
            {
                logger.Error("GetHisDataTol 报错", e);
            }
            return dt;
        }

        /// <summary>
        /// 历史反馈->倒换率横坐标日期
        /// </summary>
        /// <param name="QAGP"></param>
        /// <returns></returns>
        public static DataTable GetHisDataRate(GpPlateQueryArgs QAGP)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            DataTable dt = null;
            try
            {
                // Averages, per day, the ratio of a slab's sub-piece weight (set b) to its
                // main-record weight (set a), as a percentage rounded to 2 places. For example,
                // with a.WGT 20 and b.WGT 15 the ratio is 0.75, which gives 75.00.
                builder.AppendLine(" select ROUND(AVG(b.WGT/ a.WGT)*100, 2) SUB_RATE,a.SUB_DATE from( ");
                // Set a sums, for each slab and day, the weight of the rows whose BLOCK_SEQ and
                // SEQ are both '00'. NVL makes a null WGT count as 0.
                builder.AppendLine(" select SLAB_NO, SUM(nvl(WGT, 0))  WGT, TO_CHAR(TO_DATE(s.INS_DATE || s.INS_TIME, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd') SUB_DATE from FP_SLAB_DES s ");
                // Only successful rows (HAN_RSL 'S') count toward the base weight, and proc_cd
                // 'CAC' is excluded. In SQL, a row with a null proc_cd also fails the != test and
                // is dropped.
                builder.AppendLine(" where BLOCK_SEQ = '00' and SEQ = '00' AND HAN_RSL = 'S' and proc_cd !='CAC' ");
                builder.AppendLine(" GROUP BY  TO_CHAR(TO_DATE(s.INS_DATE || s.INS_TIME, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd') ,SLAB_NO ");
                builder.AppendLine(" ) a ");
                builder.AppendLine(" LEFT JOIN( ");
                builder.AppendLine(" select SLAB_NO, SUM(nvl(WGT, 0))  WGT, TO_CHAR(TO_DATE(s.INS_DATE || s.INS_TIME, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd') SUB_DATE from FP_SLAB_DES s ");
                // Set b takes the rows where BLOCK_SEQ and SEQ both differ from '00'. A row with
                // only one of them at '00' falls into neither set.
                builder.AppendLine(" where BLOCK_SEQ <> '00' and SEQ <> '00' AND HAN_RSL = 'S' ");
                builder.AppendLine(" GROUP BY TO_CHAR(TO_DATE(s.INS_DATE || s.INS_TIME, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd'), SLAB_NO ");
                // The join matches on SLAB_NO only, not on the day. Each a row pairs with every b
                // row for the same slab, whatever day the b row carries.
                builder.AppendLine(" ) b on a.SLAB_NO = b.SLAB_NO ");
                // Slabs with no b rows keep a null b.WGT, so their ratio is null and AVG skips
                // them. A zero a.WGT makes Oracle raise a divide-by-zero error, which the catch
                // logs, and the method returns null.
                builder.AppendLine(" where a.SUB_DATE is not null ");
                /***************添加查询条件******************/
                //发送时间从
                if (QAGP.START_TIME != DateTime.MinValue)
                {
                    // The date bounds are applied after the join, to the a side's day only. Set b
                    // rows from days outside the range can still feed the ratio.
                    builder.AppendLine(" AND TO_DATE(a.SUB_DATE, 'yyyy-mm-dd') >= TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + "','yyyy-MM-dd')");
                }
                //发送时间
                if (QAGP.END_TIME != DateTime.MinValue)
                {
                    builder.AppendLine(" AND TO_DATE(a.SUB_DATE, 'yyyy-mm-dd') <=  TO_DATE('" + QAGP.END_TIME.ToString() + "','yyyy-MM-dd HH24:mi:ss')");
                }

                // Groups the joined rows into one average per day. The day string alone is enough
                // for ordering here because yyyy-MM-dd sorts chronologically.
                builder.AppendLine(" GROUP BY a.SUB_DATE");
                builder.AppendLine(" ORDER BY a.SUB_DATE");

                using (SOA.Persistent.IDbContext session = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    dt = session.Query(builder.ToString());
                }
            }
            catch (Exception e)
            {
                logger.Error("GetTBSubRules 报错", e);
            }
            return dt;
        }

        /// <summary>
        /// 历史反馈->面表
        /// </summary>
        /// <param name="QAGP"></param>
        /// <returns></returns>
        public DataTable GetHisDataTotal(GpPlateQueryArgs QAGP)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            DataTable dt = null;
            try
            {
                // Instance method that summarizes SUPERSEDE_HISTORY per day. SUB_RATE is the mean
                // EFF_RATE as text with two decimals and no padding, so 12.5 becomes '12.50' and
                // 0.3 becomes '0.30'.
                builder.AppendLine("SELECT distinct TO_CHAR(TO_DATE(s.SUB_DATE ,'yyyy-MM-dd HH24:mi:ss'),'yyyy-MM-dd') SUB_DATE,TO_CHAR(AVG(EFF_RATE),'FM9999999990.00') SUB_RATE");
                //反馈数量
                builder.AppendLine(", SUM(nvl(SUB_NUM, 0)) SUB_NUM,sum((case WHEN GP_PLT = 'C1' AND HAN_RSL = 'S' THEN 1 else 0 end)) C1,sum((case WHEN GP_PLT = 'C2' AND HAN_RSL = 'S' THEN 1 else 0 end)) C2");
                // C1, C2 and C3 count rows per GP_PLT value, and IS_END counts rows where IS_END
                // is '是'. Because the WHERE clause already keeps only HAN_RSL 'S', each CASE
                // decides on its first test alone.
                builder.AppendLine(",sum((case WHEN GP_PLT = 'C3' AND HAN_RSL = 'S' THEN 1 else 0 end)) C3,sum((case WHEN IS_END = '是' AND HAN_RSL = 'S' THEN 1 else 0 end)) IS_END");
                // SUB_NUM sums the stored SUB_NUM column, with nulls counted as 0.
                builder.AppendLine("FROM  SUPERSEDE_HISTORY s");
                builder.AppendLine("WHERE 1=1 AND HAN_RSL='S'");
                /***************添加查询条件******************/
                //发送时间从
                if (QAGP.START_TIME != DateTime.MinValue)
                {
                    builder.AppendLine("AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                //发送时间
                if (QAGP.END_TIME != DateTime.MinValue)
                {
                    builder.AppendLine("AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + QAGP.END_TIME.ToString() + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
               

                // One row per calendar day of SUB_DATE, so DISTINCT in the select adds no further
                // reduction.
                builder.AppendLine("GROUP BY TO_CHAR(TO_DATE(s.SUB_DATE,'yyyy-MM-dd HH24:mi:ss'),'yyyy-MM-dd')");
               

                // Sorts by the selected yyyy-MM-dd day text converted back to a DATE, giving
                // chronological order.
                builder.AppendLine("  order by TO_DATE((SUB_DATE), 'yyyy-MM-dd') ");

                using (SOA.Persistent.IDbContext session = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    dt = session.Query(builder.ToString());
                }
            }
            catch (Exception e)
            {
                logger.Error("GetTBSubRules 报错", e);
            }
            // Returns null when the query fails, or an empty table when no rows match the bounds.
            return dt;
        }

        /// <summary>
        /// 历史反馈->实绩报文面表
        /// </summary>
        /// <param name="QAGP"></param>
        /// <returns></returns>
        public DataTable GetHisDataWGT(GpPlateQueryArgs QAGP)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            DataTable dt = null;
            try
            {
                // Same per-day shape as GetHisDataTotal, but SUB_NUM, C1, C2 and C3 are sums of
                // CUTTING_WGT rendered as two-decimal text instead of row counts.
                builder.AppendLine("SELECT distinct TO_CHAR(TO_DATE(s.SUB_DATE ,'yyyy-MM-dd HH24:mi:ss'),'yyyy-MM-dd') SUB_DATE,TO_CHAR(AVG(EFF_RATE),'FM9999999990.00') SUB_RATE");
                //反馈数量
                builder.AppendLine(", TO_CHAR(sum((case WHEN  HAN_RSL = 'S'  THEN CUTTING_WGT*1   else 0 end)),'FM9999999990.00') SUB_NUM");
                // SUM ignores null CUTTING_WGT values. A plant with only null weights on a day
                // yields null, and TO_CHAR leaves it null rather than '0.00'.
                builder.AppendLine(",TO_CHAR(sum((case WHEN GP_PLT = 'C1' AND HAN_RSL = 'S'  THEN CUTTING_WGT*1   else 0 end)),'FM9999999990.00') C1");
                builder.AppendLine(",TO_CHAR(sum((case WHEN GP_PLT = 'C2' AND HAN_RSL = 'S'  THEN CUTTING_WGT*1   else 0 end)),'FM9999999990.00') C2");
                builder.AppendLine(",TO_CHAR(sum((case WHEN GP_PLT = 'C3' AND HAN_RSL = 'S'  THEN CUTTING_WGT*1   else 0 end)),'FM9999999990.00') C3");
                // IS_END stays a row count, not a weight, unlike the four columns above it.
                builder.AppendLine(",sum((case WHEN IS_END = '是' AND HAN_RSL = 'S' THEN 1 else 0 end)) IS_END ");

                builder.AppendLine("FROM  SUPERSEDE_HISTORY s");
                // Rows are restricted to HAN_RSL 'S' here and again inside every CASE, so the sums
                // and counts cover only successful rows.
                builder.AppendLine("WHERE 1=1 AND HAN_RSL='S'");
                /***************添加查询条件******************/
                //发送时间从
                if (QAGP.START_TIME != DateTime.MinValue)
                {
                    builder.AppendLine("AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                //发送时间
                if (QAGP.END_TIME != DateTime.MinValue)
                {
                    builder.AppendLine("AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + QAGP.END_TIME.ToString() + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }


                // Grouping by the formatted day merges all times within one calendar day into a
                // single row.
                builder.AppendLine("GROUP BY TO_CHAR(TO_DATE(s.SUB_DATE,'yyyy-MM-dd HH24:mi:ss'),'yyyy-MM-dd')");


                builder.AppendLine("  order by TO_DATE((SUB_DATE), 'yyyy-MM-dd') ");


                using (SOA.Persistent.IDbContext session = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    dt = session.Query(builder.ToString());
                }
            }
            catch (Exception e)
            {
                logger.Error("GetTBSubRules 报错", e);
            }
            return dt;
        }
        
        /// <summary>
        /// 历史反馈->倒换率
        /// </summary>
        /// <param name="QAGP"></param>
        /// <returns></returns>
        public DataTable GetHisRATE(GpPlateQueryArgs QAGP)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            DataTable dt = null;
            try
            {
                // Returns one overall average EFF_RATE as two-decimal text for the chosen range,
                // with no per-day breakdown.
                builder.AppendLine("SELECT TO_CHAR(AVG(EFF_RATE),'FM9999999990.00') SUB_RATE");
                builder.AppendLine("FROM  SUPERSEDE_HISTORY s");
                // With no GROUP BY, Oracle always returns exactly one row. When no row matches the
                // bounds, SUB_RATE in that row is null.
                builder.AppendLine("WHERE 1=1 AND HAN_RSL='S'");
                /***************添加查询条件******************/
                //发送时间从
                if (QAGP.START_TIME != DateTime.MinValue)
                {
                    builder.AppendLine("AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                //发送时间
                if (QAGP.END_TIME != DateTime.MinValue)
                {
                    builder.AppendLine("AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + QAGP.END_TIME.ToString() + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
               

                // With a single result row, this ordering has no visible effect.
                builder.AppendLine("  order by SUB_RATE ");

                using (SOA.Persistent.IDbContext session = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    dt = session.Query(builder.ToString());
                }
            }
            catch (Exception e)
            {
                logger.Error("GetTBSubRules 报错", e);
            }
            // A caller gets null only if the query throws. Otherwise the table always has one row.
            return dt;
        }
        
        /// <summary>
        /// 获取库址代时间统计
        /// </summary>
        /// <returns></returns>
        public IList<dorrodor.IPD.Entity.IPD_MR.HotRoll.REMA_PLA_SUBSI_WAREH_MANAGE> GetWarDiffDays()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            IList<dorrodor.IPD.Entity.IPD_MR.HotRoll.REMA_PLA_SUBSI_WAREH_MANAGE> prTBSubRules = null;
            try
            {
                // Reads every row of REMA_PLA_SUBSI_WAREH_MANAGE, with no filter, into entity
                // objects. The query is mapped into entities by the generic Query<T> of the
                // session.
                builder.AppendLine("SELECT  *  FROM REMA_PLA_SUBSI_WAREH_MANAGE");
                using (SOA.Persistent.IDbContext session = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    prTBSubRules = session.Query<dorrodor.IPD.Entity.IPD_MR.HotRoll.REMA_PLA_SUBSI_WAREH_MANAGE>(builder.ToString());
                }
            }
            catch (Exception e)
            {
                logger.Error("GetWarDiffDays 报错", e);
            }
            // Null on failure, otherwise the list from the session, which may be empty.
            return prTBSubRules;
        }

        /// <summary>
        /// 修改tb_ps_config
        /// </summary>
        /// <param name="prTBSubRules"></param>
        public void UpdateTbPSConf(dorrodor.IPD.Entity.IpdPs.TB_PS_CONFIG prTBSubRules)
        {
            // Builds and runs an UPDATE of TB_PS_CONFIG for the row whose ID matches. Only the
            // fields that are non-null and non-empty are written, so this method cannot clear a
            // column to empty.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            try
            {
                using (SOA.Persistent.IDbContext session = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    System.Text.StringBuilder builder1 = new System.Text.StringBuilder();
                    // An empty ID skips building the statement, so Execute receives an empty
                    // string. Whatever the session does with that is caught and logged below.
                    if (prTBSubRules.ID != string.Empty)
                    {
                        // ID is set to itself first so the SET list is never empty and every
                        // optional field can start with a comma. A null ID passes this check and
                        // becomes ID='', which Oracle treats as NULL, so the WHERE matches no row.
                        builder1.AppendLine("UPDATE TB_PS_CONFIG SET ID='" + EscapeSql(prTBSubRules.ID) + "'");
                        // Each optional column is appended only when it has text. Values are
                        // written as quoted strings whatever the column type, leaving any
                        // conversion to Oracle.
                        if (!string.IsNullOrEmpty(prTBSubRules.LOOP_CYC))
                        {
                            builder1.AppendLine(", LOOP_CYC='" + EscapeSql(prTBSubRules.LOOP_CYC) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.EFF_LEN))
                        {
                            builder1.AppendLine(", EFF_LEN='" + EscapeSql(prTBSubRules.EFF_LEN) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.EFF_WID))
                        {
                            builder1.AppendLine(", EFF_WID='" + EscapeSql(prTBSubRules.EFF_WID) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.ORD_DAYS_DIFF))
                        {
                            builder1.AppendLine(", ORD_DAYS_DIFF='" + EscapeSql(prTBSubRules.ORD_DAYS_DIFF) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.PLATE_DAYS_DIFF))
                        {
                            builder1.AppendLine(", PLATE_DAYS_DIFF='" + EscapeSql(prTBSubRules.PLATE_DAYS_DIFF) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SUB_RATE))
                        {
                            builder1.AppendLine(", SUB_RATE='" + EscapeSql(prTBSubRules.SUB_RATE) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SUB_REM))
                        {
                            builder1.AppendLine(", SUB_REM='" + EscapeSql(prTBSubRules.SUB_REM) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SPLITTING_LEN))
                        {
                            builder1.AppendLine(", SPLITTING_LEN='" + EscapeSql(prTBSubRules.SPLITTING_LEN) + "'");
                        }
                        // The WHERE uses the same escaped ID as the SET, so the statement touches
                        // only rows with that exact key.
                        builder1.AppendLine("WHERE ID='" + EscapeSql(prTBSubRules.ID) + "'");
                    }
                    // Nothing is returned. A failed update is visible only in the log, so callers
                    // cannot tell success from failure.
                    session.Execute(builder1.ToString());
                }

                

            }
            catch (Exception e)
            {
                logger.Error("UpdateParaConf 报错", e);
            }
           
        }

        /// <summary>
        /// 获取钢种规格
        /// </summary>
        /// <returns></returns>
        public IList<dorrodor.IPD.Entity.IPD_PS.QP_STD_HEAD> GetQPSTDHEAD()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            IList<dorrodor.IPD.Entity.IPD_PS.QP_STD_HEAD> prTBSubRules = null;
            try
            {
                // Reads the whole TELMEREX.QP_STD_HEAD table through the "db_sur" connection
                // rather than "db".
                builder.AppendLine("SELECT  *  FROM TELMEREX.QP_STD_HEAD");
                using (SOA.Persistent.IDbContext session = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db_sur"))
                {
                    prTBSubRules = session.Query<dorrodor.IPD.Entity.IPD_PS.QP_STD_HEAD>(builder.ToString());
                }
            }
            catch (Exception e)
            {
                logger.Error("GetQPSTDHEAD 报错", e);
            }
            // Null on failure, otherwise the mapped list.
            return prTBSubRules;
        }

        /// <summary>
        /// 获取预处理
        /// </summary>
        /// <returns></returns>
        public IList<dorrodor.IPD.Entity.IPD_PS.GP_THK_ADD> GetGPTHKADD()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            IList<dorrodor.IPD.Entity.IPD_PS.GP_THK_ADD> prTBSubRules = null;
            try
            {
                // Reads every TELMEREX.GP_THK_ADD row via "db_sur", with the same null-on-failure
                // result as GetQPSTDHEAD.
                builder.AppendLine("SELECT  *  FROM TELMEREX.GP_THK_ADD");
                using (SOA.Persistent.IDbContext session = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db_sur"))
                {
                    prTBSubRules = session.Query<dorrodor.IPD.Entity.IPD_PS.GP_THK_ADD>(builder.ToString());
                }
            }
            catch (Exception e)
            {
                logger.Error("GetGPTHKADD 报错", e);
            }
            return prTBSubRules;
        }

        /// <summary>
        /// 历史反馈->实绩报文面表
        /// </summary>
        /// <param name="QAGP"></param>
        /// <returns></returns>
        public static DataTable GetHisWGT(GpPlateQueryArgs QAGP)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            DataTable dt = null;
            try
            {
                // substr(…,6,5) takes characters 6 to 10 of the yyyy-MM-dd text, which is the
                // MM-dd part, so the year is dropped from the label.
                builder.AppendLine("SELECT distinct substr(TO_CHAR(TO_DATE(s.SUB_DATE ,'yyyy-MM-dd HH24:mi:ss'),'yyyy-MM-dd'),6,5) SUB_DATE");
                //反馈数量
                builder.AppendLine(", ROUND(sum((case WHEN  HAN_RSL = 'S'  THEN CUTTING_WGT*1   else 0 end)), 2) SUB_NUM");
                // SUB_NUM sums CUTTING_WGT rounded to 2 places as a number, and CNT counts the
                // successful rows per day.
                builder.AppendLine(",sum((case WHEN  HAN_RSL = 'S' THEN 1 else 0 end)) CNT");
                

                builder.AppendLine("FROM  SUPERSEDE_HISTORY s");
                builder.AppendLine("WHERE 1=1 AND HAN_RSL='S'");
                /***************添加查询条件******************/
                //发送时间从
                if (QAGP.START_TIME != DateTime.MinValue)
                {
                    builder.AppendLine("AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                //发送时间
                if (QAGP.END_TIME != DateTime.MinValue)
                {
                    builder.AppendLine("AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + QAGP.END_TIME.ToString() + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }

                // Grouping still uses the full yyyy-MM-dd day, so the same month-day in two
                // different years stays as two rows, even though both carry the same MM-dd label.
                builder.AppendLine("GROUP BY TO_CHAR(TO_DATE(s.SUB_DATE,'yyyy-MM-dd HH24:mi:ss'),'yyyy-MM-dd')");


                // This sorts by the MM-dd label text. In a range spanning a year end, January days
                // sort before December days.
                builder.AppendLine(" order by SUB_DATE  ");


                using (SOA.Persistent.IDbContext session = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    dt = session.Query(builder.ToString());
                }
            }
            catch (Exception e)
            {
                logger.Error("GetHisWGT 报错", e);
            }
            // Null if the query throws.
            return dt;
        }

        /// <summary>
        /// 历史反馈->=倒换率
        /// </summary>
        /// <param name="QAGP"></param>
        /// <returns></returns>
        public static DataTable GetHisRate(GpPlateQueryArgs QAGP)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            DataTable dt = null;
            try
            {
                // Per-day mean EFF_RATE rounded to 2 places as a number, labelled MM-dd the same
                // way as GetHisWGT.
                builder.AppendLine("SELECT distinct substr(TO_CHAR(TO_DATE(s.SUB_DATE ,'yyyy-MM-dd HH24:mi:ss'),'yyyy-MM-dd'),6,5) SUB_DATE,ROUND(AVG(EFF_RATE), 2) SUB_RATE ");
                builder.AppendLine(" FROM  SUPERSEDE_HISTORY s");
                builder.AppendLine(" WHERE 1=1 AND HAN_RSL='S'");
                /***************添加查询条件******************/
                //发送时间从
                if (QAGP.START_TIME != DateTime.MinValue)
                {
                    builder.AppendLine("AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                //发送时间
                if (QAGP.END_TIME != DateTime.MinValue)
                {
                    builder.AppendLine("AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + QAGP.END_TIME.ToString() + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }


                builder.AppendLine("GROUP BY TO_CHAR(TO_DATE(s.SUB_DATE,'yyyy-MM-dd HH24:mi:ss'),'yyyy-MM-dd')");
                
                // As in GetHisWGT, the order follows the MM-dd text, not the full date.
                builder.AppendLine("  order BY SUB_DATE ");
                using (SOA.Persistent.IDbContext session = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    dt = session.Query(builder.ToString());
                }
            }
            catch (Exception e)
            {
                logger.Error("GetHisWGT 报错", e);
            }
            return dt;
        }

        /// <summary>
        /// 发送时间（epoch 加 send_date 列的 TIMESTAMP 毫秒；format 为 null 时是日期，否则是该格式的文字）与用时秒数
        /// （seconds 列的 END_TIME 减 START_FULL 列的 START_TIME；seconds 为 null 时不算），在 C# 中计算。
        /// 值放入同名、同位置的新列（TIMESTAMP 在数据库里是数字，原列放不下文字），START_FULL 列随后去掉
        /// </summary>
        internal static void RunTiming(DataTable dt, DateTime epoch, string format, string seconds)
        {
            // Replaces the column named name with a column of the given type holding value(row)
            // for each row. Nulls are carried over as DBNull, and the column keeps its old name
            // and position.
            void Replace(string name, Type type, Func<DataRow, object> value)
            {
                // The new column is added without a name, so name lookups inside value still find
                // the original column during the fill. DataColumnCollection gives it a default
                // name.
                DataColumn old = dt.Columns[name], col = dt.Columns.Add(null, type);
                // Only the column being replaced is checked for DBNull. Any other column that
                // value reads must already hold a usable value.
                foreach (DataRow row in dt.Rows) row[col] = row[old] is DBNull ? DBNull.Value : value(row);
                // The old column must be removed before its name is reused, because column names
                // in a DataTable must be unique. SetOrdinal then moves the new column back to
                // where the old one stood.
                int at = old.Ordinal; dt.Columns.Remove(old); col.ColumnName = old.ColumnName; col.SetOrdinal(at);
            }
            // send_date holds milliseconds that are added to epoch. With the callers' 16:00 epoch,
            // a value of 3,600,000 becomes 17:00 on the epoch's day, formatted as "yyyy-MM-dd
            // HH:mm" text, or kept as a DateTime when format is null.
            Replace("send_date", format == null ? typeof(DateTime) : typeof(string), row => { DateTime at = epoch.AddMilliseconds(Convert.ToDouble(row["send_date"])); return format == null ? (object)at : at.ToString(format); });
            // Without a seconds column the method stops here, and START_FULL remains in the table.
            if (seconds == null) return;
            // Parses the end time in the seconds column and START_FULL, then stores the difference
            // as whole seconds. For example, 10:00:30 minus 10:00:00 gives 30. Math.Round uses
            // banker's rounding, so 2.5 becomes 2. A null or unparsable START_FULL makes Parse
            // throw out of RunTiming.
            Replace(seconds, typeof(double), row => Math.Round((DateTime.Parse(row[seconds].ToString()) - DateTime.Parse(row["START_FULL"].ToString())).TotalSeconds));
            // START_FULL is dropped only after the lambda above has read it. Doing this step
            // earlier would break the parse.
            dt.Columns.Remove("START_FULL");
        }

        /// <summary>
        /// 看板历史反馈图
        /// </summary>
        /// <returns></returns>
        public static DataTable GetPeriodOftime(dorrodor.IPD.Entity.IPD_PS.TB_PROCESS_DATA data)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            // dt starts as an empty table, so a failure before the query runs returns an empty
            // table rather than null.
            DataTable dt = new DataTable();
            try
            {
                // Returns the raw timestamp as send_date, the start clock time, the result count,
                // end_time under the name scnt, the type label, and the full START_TIME as
                // START_FULL for RunTiming to use. Rows are limited to non-zero RESULTS_CNT and
                // type 0, so every type label shown is '实时'.
                builder.AppendLine("SELECT " +
                    " timestamp send_date, " +
                    "TO_CHAR(TO_DATE(START_TIME, 'yyyy-MM-dd HH24:mi:ss'), 'HH24:mi:ss') start_time, " +
                    " RESULTS_CNT, " +
                    "end_time scnt, " +
                    "case type when '0' then '实时' when '1' then '批量' end type, START_TIME START_FULL" +
                    " FROM TB_PROCESS_DATA where 1=1 and RESULTS_CNT<>0 and type = 0 ");

                // The lower bound is a string in data.START_TIME, parsed by Oracle with the
                // 'yyyy-MM-dd HH24:mi:ss' mask and compared by whole day against each row's
                // START_TIME.
                if (!string.IsNullOrEmpty(data.START_TIME))
                {
                    builder.AppendLine(" AND TO_CHAR(TO_DATE(START_TIME, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + EscapeSql(data.START_TIME) + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }

                // The upper bound is compared against each row's END_TIME, not START_TIME. A run
                // starting inside the range but ending after the last day is excluded.
                if (!string.IsNullOrEmpty(data.END_TIME))
                {
                    builder.AppendLine("AND TO_CHAR(TO_DATE(END_TIME, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + EscapeSql(data.END_TIME) + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }

                // Orders by minute of the day after a 16-hour shift, because 57,600,000 ms is 16
                // hours and 86,400,000 ms is one day. A timestamp of 0 gives 57,600,000 / 60,000 =
                // 960, which is 16:00. That matches the 16:00 epoch RunTiming uses, so rows run by
                // displayed clock time across all days.
                builder.AppendLine("    order by FLOOR(MOD(timestamp + 57600000, 86400000) / 60000) ");
                using (SOA.Persistent.IDbContext session = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    dt = session.Query(builder.ToString());
                    // RunTiming runs inside the using block on the freshly queried table. It
                    // rewrites send_date to text, turns scnt into a duration in seconds, and
                    // removes START_FULL.
                    RunTiming(dt, new DateTime(1970, 1, 1, 16, 0, 0), "yyyy-MM-dd HH:mm", "scnt");
                }
            }
            catch (Exception e)
            {
                logger.Error("GetPeriodOftime 报错", e);
            }
            // If RunTiming throws partway through, the catch still returns dt, so some columns may
            // already have been converted.
            return dt;
        }

        /// <summary>
        /// Returns one row with the number of distinct plate records and their total CUTTING_WGT,
        /// for successful rows only. The only filter is the optional plant code in QAGP.PLT. The
        /// dates in QAGP are not read.
        /// </summary>
        public static DataTable GetPlateTotal(GpPlateQueryArgs QAGP)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            DataTable dt = null;
            try
            {
                builder.AppendLine("SELECT count(plate_no) cnt, ");
                builder.AppendLine(" ROUND(sum((case WHEN  HAN_RSL = 'S'  THEN CUTTING_WGT*1   else 0 end)), 2) SUB_NUM ");

                // DISTINCT runs over plate_no together with weight, date, result and plant. A
                // plate recorded on two different SUB_DATEs therefore still counts twice.
                builder.AppendLine(" FROM  (SELECT DISTINCT plate_no,CUTTING_WGT,SUB_DATE,HAN_RSL,GP_PLT  from SUPERSEDE_HISTORY) s");
                builder.AppendLine("WHERE 1=1 AND HAN_RSL='S'");

                // An empty or null PLT means all plants. Otherwise only the plant that matches
                // exactly is kept.
                if (!string.IsNullOrEmpty(QAGP.PLT ))
                {
                    builder.AppendLine("AND GP_PLT = '" + EscapeSql(QAGP.PLT) + "'");
                }
                

                // The aggregate always yields a single row, so the order has no effect.
                builder.AppendLine("  order by cnt ");

                using (SOA.Persistent.IDbContext session = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    dt = session.Query(builder.ToString());
                }
            }
            catch (Exception e)
            {
                logger.Error("GetHisWGT 报错", e);
            }
            return dt;
        }

        /// <summary>
        /// Like GetPlateTotal, but counts distinct order-number and item combinations (with weight,
        /// date, result and plant) and also applies the date bounds from QAGP.
        /// </summary>
        public static DataTable GetOrderTotal(GpPlateQueryArgs QAGP)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            DataTable dt = null;
            try
            {
                builder.AppendLine("SELECT count(*) cnt, ");
                builder.AppendLine("  ROUND(sum((case WHEN  HAN_RSL = 'S'  THEN CUTTING_WGT*1   else 0 end)), 2) SUB_NUM");

                // Because SUB_DATE is part of the DISTINCT, the same order item on different days
                // counts once per day.
                builder.AppendLine(" FROM  (SELECT DISTINCT boi_ord_no,boi_ord_item,CUTTING_WGT,SUB_DATE,HAN_RSL ,GP_PLT from SUPERSEDE_HISTORY) s");
                builder.AppendLine("WHERE 1=1 AND HAN_RSL='S'");

                if (!string.IsNullOrEmpty(QAGP.PLT))
                {
                    builder.AppendLine("AND GP_PLT = '" + EscapeSql(QAGP.PLT) + "'");
                }


                // The bounds compare whole days, as in the history queries. Both are optional and
                // independent of the plant filter.
                if (QAGP.START_TIME != DateTime.MinValue)
                {
                    builder.AppendLine("AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
               
                if (QAGP.END_TIME != DateTime.MinValue)
                {
                    builder.AppendLine("AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + QAGP.END_TIME.ToString() + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
               

                builder.AppendLine("  order by cnt ");

                using (SOA.Persistent.IDbContext session = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    dt = session.Query(builder.ToString());
                }
            }
            catch (Exception e)
            {
                logger.Error("GetHisWGT 报错", e);
            }
            return dt;
        }

        /// <summary>
        /// Lists TB_STOCK rows with the date as MM-dd and plate_cnt as cnt. There is no
        /// aggregation, so several rows on one day all come back.
        /// </summary>
        public static DataTable GetStockDate(GpPlateQueryArgs QAGP)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            DataTable dt = null;
            try
            {
                // substr(…,6,5) keeps the MM-dd part of the yyyy-MM-dd text.
                builder.AppendLine(" SELECT  substr(TO_CHAR(TO_DATE(stock_date,'yyyy-MM-dd HH24:mi:ss'),'yyyy-MM-dd'),6,5) stock_date,plate_cnt cnt FROM  TB_STOCK ");
                builder.AppendLine(" WHERE 1=1 ");

                if (QAGP.START_TIME != DateTime.MinValue)
                {
                    builder.AppendLine("AND TO_CHAR(TO_DATE(stock_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }

                if (QAGP.END_TIME != DateTime.MinValue)
                {
                    builder.AppendLine("AND TO_CHAR(TO_DATE(stock_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + QAGP.END_TIME.ToString() + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }


                // With a range crossing a year end, month-day labels from different years may
                // interleave in this ordering.
                builder.AppendLine("  order by stock_date ");

                using (SOA.Persistent.IDbContext session = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    dt = session.Query(builder.ToString());
                }
            }
            catch (Exception e)
            {
                logger.Error("GetHisWGT 报错", e);
            }
            return dt;
        }


        /// <summary>
        /// Builds the query outside the try block, then runs it on "db_sur" for per-day counts and
        /// weights of CP_REP_HIS rows from three UPD_PGMID codes. The codes appear as C3 for
        /// WEC4003C, C2 for WEC4004C and C1 for WEC4005C.
        /// </summary>
        public static DataTable GetSlabWgt()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            DataTable dt = new DataTable();
            // The window covers the day six days back through today, compared by whole day. That
            // gives at most seven day rows.
            DateTime dateTime = DateTime.Now.AddDays(-6);
            // The outer select rounds each weight to a whole number and relabels the day as MM-dd.
            builder.AppendLine("select countC3, Round(WgtC3) WgtC3, countC2, Round(WgtC2) WgtC2,countC1, Round(WgtC1) WgtC1, TO_CHAR(TO_DATE(ins_date2, 'yyyy-MM-dd HH24:mi:ss'), 'MM-dd') ins_date from");
            builder.AppendLine(" (select                                                      ");
            // The CASE yields null for non-matching rows, and COUNT skips nulls, so each count
            // covers only its own program code.
            builder.AppendLine("count(case when UPD_PGMID IN('WEC4003C') then 1 else null end) countC3              ");
            builder.AppendLine(",sum(case when UPD_PGMID IN('WEC4003C') then t.upd_bef_wgt else 0 end ) WgtC3       ");
            builder.AppendLine(",count(case when UPD_PGMID IN('WEC4004C') then 1 else null end) countC2             ");
            builder.AppendLine(",sum(case when UPD_PGMID IN('WEC4004C') then t.upd_bef_wgt else 0 end ) WgtC2       ");
            builder.AppendLine(",count(case when UPD_PGMID IN('WEC4005C') then 1 else null end) countC1             ");
            builder.AppendLine(",sum(case when UPD_PGMID IN('WEC4005C') then t.upd_bef_wgt else 0 end ) WgtC1       ");
            builder.AppendLine(",TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd') ins_date2        ");
            builder.AppendLine("from telmerex.CP_REP_HIS t                                                             ");
            builder.AppendLine("WHERE UPD_PGMID IN('WEC4003C', 'WEC4004C', 'WEC4005C')                              ");
            // The bound comes from the server clock (DateTime.Now) formatted as yyyy-MM-dd, so the
            // window starts at midnight six days ago.
            builder.AppendLine(" AND TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('"+ dateTime.ToString("yyyy-MM-dd") + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
            builder.AppendLine("GROUP BY TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd')          ");
            builder.AppendLine("order by TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd')        )  ");
            try
            {
                // dt was created as an empty table above, so failure here returns an empty table,
                // not null.
                using (SOA.Persistent.IDbContext session = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db_sur"))
                {
                    dt = session.Query(builder.ToString());
                }
            }
            catch (Exception e)
            {
                logger.Error("GetSlabWgt 报错", e);
            }
            return dt;
        }
        /// <summary>
        /// Per day over the same seven-day window, computes for each of C1, C2 and C3 the weight of
        /// non-'00' slab pieces as a percentage of the '00' base weight, rounded to 2 places. For
        /// example, 30 over 40 gives 75.00.
        /// </summary>
        public static DataTable GetSlabCcl()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            DataTable dt = new DataTable();
            DateTime dateTime = DateTime.Now.AddDays(-6);
            // A zero denominator yields 0 instead of a division error. A null denominator (no
            // matching slab rows) fails the != 0 test and also yields 0.
            builder.AppendLine(" SELECT ROUND((CASE WHEN SUM_WC1 != 0 THEN SUM_W2C1 / SUM_WC1*100 ELSE 0 END), 2) c1,                                                                ");
            builder.AppendLine(" ROUND((CASE WHEN SUM_WC2 != 0 THEN SUM_W2C2 / SUM_WC2*100 ELSE 0 END), 2) c2,                                                                        ");
            builder.AppendLine(" ROUND((CASE WHEN SUM_WC3 != 0 THEN SUM_W2C3 / SUM_WC3*100 ELSE 0 END), 2) c3                                                                         ");
            builder.AppendLine(" ,TO_CHAR(TO_DATE(ins_date,'yyyy-MM-dd HH24:mi:ss'),'MM-dd') INS_DATE                                                                                                                           ");
            builder.AppendLine(" FROM(                                                                                                                                ");
            builder.AppendLine(" select                                                                                                                               ");
            builder.AppendLine(" sum(case when UPD_PGMID IN('WEC4005C') then SUM_W else 0 end ) SUM_WC1                                                               ");
            builder.AppendLine(" ,sum(case when UPD_PGMID IN('WEC4005C') then SUM_W2 else 0 end ) SUM_W2C1                                                            ");
            builder.AppendLine(" ,sum(case when UPD_PGMID IN('WEC4004C') then SUM_W else 0 end ) SUM_WC2                                                              ");
            builder.AppendLine(" ,sum(case when UPD_PGMID IN('WEC4004C') then SUM_W2 else 0 end ) SUM_W2C2                                                            ");
            builder.AppendLine(" ,sum(case when UPD_PGMID IN('WEC4003C') then SUM_W else 0 end ) SUM_WC3                                                              ");
            builder.AppendLine(" ,sum(case when UPD_PGMID IN('WEC4003C') then SUM_W2 else 0 end ) SUM_W2C3                                                            ");
            builder.AppendLine(" ,TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd') INS_DATE                                                          ");
            builder.AppendLine(" from(select                                                                                                                          ");
            // SUM_W is a correlated subquery per CP_REP_HIS row, summing the weight of all
            // '00'/'00' FP_SLAB_DES rows whose SLAB_NO equals mat_no. It is null when none exist.
            builder.AppendLine(" (SELECT SUM(FSD_1.WGT) FROM TELMEREX.FP_SLAB_DES FSD_1 WHERE FSD_1.SLAB_NO = t.mat_no AND BLOCK_SEQ = '00' AND SEQ = '00') SUM_W        ");
            // SUM_W2 sums the rows where both BLOCK_SEQ and SEQ differ from '00'. A mat_no
            // appearing in several history rows adds its slab weights once per row.
            builder.AppendLine(" , (SELECT SUM(FSD_1.WGT) FROM TELMEREX.FP_SLAB_DES FSD_1 WHERE FSD_1.SLAB_NO = t.mat_no AND BLOCK_SEQ != '00' AND SEQ != '00') SUM_W2   ");
            builder.AppendLine(" ,t.*                                                                                                                                 ");
            builder.AppendLine(" from telmerex.CP_REP_HIS t                                                                                                              ");
            builder.AppendLine(" WHERE UPD_PGMID IN('WEC4003C','WEC4004C','WEC4005C')                                                                                 ");
            // Same day-level lower bound as GetSlabWgt, computed from the server clock six days
            // back.
            builder.AppendLine(" AND TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + dateTime.ToString("yyyy-MM-dd") + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
            builder.AppendLine(" )                                                                                                                                    ");
            builder.AppendLine(" GROUP BY TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd')                                                           ");
            builder.AppendLine(" order by TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd')                                                           ");
            builder.AppendLine(" )                                                                                                                                    ");
            try
            {
                using (SOA.Persistent.IDbContext session = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db_sur"))
                {
                    // Queried through "db_sur". An empty table comes back on failure.
                    dt = session.Query(builder.ToString());
                }
            }
            catch (Exception e)
            {
                logger.Error("GetSlabCcl 报错", e);
            }
            return dt;
        }
        
        /// <summary>
        /// Returns one row of counts and rounded base weights for C3, C2 and C1, over all time.
        /// Only the latest CP_REP_HIS row per mat_no is used.
        /// </summary>
        public static DataTable GetSlabWgtSum()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            DataTable dt = new DataTable();
            builder.AppendLine("            select                                                                                                                                                                                       ");
            builder.AppendLine("count(case when UPD_PGMID IN('WEC4003C') then 1 else null end) countC3                                                                                                                                   ");
            // The weight of each kept row is the sum of slab_wgt over its '00'/'00' FP_SLAB_DES
            // rows, excluding PROC_CD 'CAC'. A null PROC_CD also fails the != test, so those rows
            // drop out too.
            builder.AppendLine(",Round(sum(case when UPD_PGMID IN('WEC4003C') then(select sum(slab_wgt) from telmerex.fp_slab_des where block_seq = '00' and seq = '00' and slab_no = mat_no and(PROC_CD != 'CAC')) else 0 end )) WgtC3     ");
            builder.AppendLine(",count(case when UPD_PGMID IN('WEC4004C') then 1 else null end) countC2                                                                                                                                  ");
            builder.AppendLine(",Round(sum(case when UPD_PGMID IN('WEC4004C') then(select sum(slab_wgt) from telmerex.fp_slab_des where block_seq = '00' and seq = '00' and slab_no = mat_no and(PROC_CD != 'CAC')) else 0 end )) WgtC2     ");
            builder.AppendLine(",count(case when UPD_PGMID IN('WEC4005C') then 1 else null end) countC1                                                                                                                                  ");
            builder.AppendLine(",Round(sum(case when UPD_PGMID IN('WEC4005C') then(select sum(slab_wgt) from telmerex.fp_slab_des where block_seq = '00' and seq = '00' and slab_no = mat_no  and(PROC_CD != 'CAC')) else 0 end )) WgtC1    ");
            builder.AppendLine("from                                                                                                                                                                                                     ");
            // rank() gives tied rows the same number. If two rows of one mat_no share the latest
            // ins_date, both are kept and counted.
            builder.AppendLine("(select * from(select t.* , rank() over(partition by mat_no order by ins_date desc) rank from telmerex.CP_REP_HIS t                                                                                         ");
            builder.AppendLine("WHERE UPD_PGMID IN('WEC4003C', 'WEC4004C', 'WEC4005C')                                                                                                                                                   ");
            // Only the top-ranked rows reach the counts, so a slab moved between programs is
            // counted under its latest program only.
            builder.AppendLine(") where rank = 1)                                                                                                                                                                                        ");
            try
            {
                using (SOA.Persistent.IDbContext session = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db_sur"))
                {
                    dt = session.Query(builder.ToString());
                }
            }
            catch (Exception e)
            {
                logger.Error("GetSlabWgt 报错", e);
            }
            return dt;
        }
        
        /// <summary>
        /// Sums yc_total per plant (C1, C2, C3) for each PLCK_DATE in TELMEREX.PLKC1 over the last
        /// seven days, with dates labelled MM-dd.
        /// </summary>
        public static DataTable GetSlabStock()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            DataTable dt = new DataTable();
            // The window starts six days before today by the server clock and is compared by whole
            // day.
            DateTime dateTime = DateTime.Now.AddDays(-6);
            builder.AppendLine("            SELECT                                                                                 ");
            builder.AppendLine(" C3, C2, C1,TO_CHAR(TO_DATE(PLCK_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'MM-dd')     PLCK_DATE             ");
            builder.AppendLine("FROM(                                                                                              ");
            builder.AppendLine("select                                                                                             ");
            // Rows whose plt is none of C1, C2 or C3 add 0 to every column, and so drop out of the
            // totals.
            builder.AppendLine("sum(case when plt = 'C1' then yc_total else 0 end) C1                                                ");
            builder.AppendLine(",sum(case when plt = 'C2' then yc_total else 0 end) C2                                               ");
            builder.AppendLine(",sum(case when plt = 'C3' then yc_total else 0 end) C3                                               ");
            builder.AppendLine(",PLCK_DATE                                                                                         ");
            builder.AppendLine(" from(                                                                                             ");
            // The numbered rows are fed into the grouping, but the outer query neither filters nor
            // reads the number.
            builder.AppendLine("SELECT row_number() over(partition by PLCK_DATE order by PLCK_DATE) rank, t.*                      ");
            builder.AppendLine("FROM TELMEREX.PLKC1 t)                                                                                ");
            // PLCK_DATE is parsed with the 'yyyy-MM-dd HH24:mi:ss' mask, so values in the table
            // have to fit that mask or Oracle raises an error. The catch then logs it and returns
            // an empty table.
            builder.AppendLine(" WHERE TO_CHAR(TO_DATE(PLCK_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + dateTime.ToString("yyyy-MM-dd") + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
            builder.AppendLine("GROUP BY PLCK_DATE                                                                                 ");
            builder.AppendLine("ORDER BY PLCK_DATE)                                                                                ");
            try
            {
                using (SOA.Persistent.IDbContext session = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db_sur"))
                {
                    dt = session.Query(builder.ToString());
                }
            }
            catch (Exception e)
            {
                logger.Error("GetSlabWgt 报错", e);
            }
            return dt;
        }

        /// <summary>
        /// 看板历史反馈图
        /// </summary>
        /// <returns></returns>
        public static DataTable GetSlabOftime(dorrodor.IPD.Entity.IPD_PS.TB_PROCESS_DATA data)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            DataTable dt = new DataTable();
            try
            {
                // Selects the same columns and applies the same filters as GetPeriodOftime. Only
                // the row order differs.
                builder.AppendLine("SELECT " +
                    " timestamp send_date, " +
                    "TO_CHAR(TO_DATE(START_TIME, 'yyyy-MM-dd HH24:mi:ss'), 'HH24:mi:ss') start_time, " +
                    " RESULTS_CNT, " +
                    "end_time scnt, " +
                    "case type when '0' then '实时' when '1' then '批量' end type, START_TIME START_FULL" +
                    " FROM TB_PROCESS_DATA where 1=1 and RESULTS_CNT<>0 and type = 0 ");

                if (!string.IsNullOrEmpty(data.START_TIME))
                {
                    builder.AppendLine(" AND TO_CHAR(TO_DATE(START_TIME, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + EscapeSql(data.START_TIME) + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }

                if (!string.IsNullOrEmpty(data.END_TIME))
                {
                    builder.AppendLine("AND TO_CHAR(TO_DATE(END_TIME, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + EscapeSql(data.END_TIME) + "','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }

                // Oracle division keeps fractions, so timestamp / 86,400,000 orders exactly as
                // timestamp descending, with the newest runs first.
                builder.AppendLine("  order by timestamp / 86400000 desc");
                using (SOA.Persistent.IDbContext session = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    dt = session.Query(builder.ToString());
                    // The same RunTiming call as GetPeriodOftime, so send_date, scnt and
                    // START_FULL end up in the same shape for both methods.
                    RunTiming(dt, new DateTime(1970, 1, 1, 16, 0, 0), "yyyy-MM-dd HH:mm", "scnt");
                }
            }
            catch (Exception e)
            {
                logger.Error("GetPeriodOftime 报错", e);
            }
            // An empty table comes back if the query fails before assignment. If RunTiming throws
            // after the query, the returned table may be partly converted.
            return dt;
        }



    }

}
