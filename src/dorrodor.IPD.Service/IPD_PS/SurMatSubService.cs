/*
 * Builds Oracle SQL text for daily and overall reports on substitution history and returns each
 * result as a DataTable. GetHisDataWGT and GetHisRATE read SUPERSEDE_HISTORY through the "db"
 * context. GetHisC1RATE, GetHisC2RATE and GetHisC3RATE share one query over CP_REP_HIS and
 * FP_slab_des through "db_sur", and differ only in the UPD_PGMID prefix and the single program id
 * they compare. Each method appends SQL lines to a StringBuilder, adds a date bound from
 * GpPlateQueryArgs only when START_TIME or END_TIME differs from DateTime.MinValue, runs the text
 * and disposes the context. Any exception is logged and the method returns null instead of
 * throwing, so callers must treat null as failure and an empty table as no data.
 */
using dorrodor.IPD.Entity.IPD_PS.QueryArgs;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Data;
using System.Text;

namespace dorrodor.IPD.Service.IPD_PS
{
    public partial class SurMatSubService
    {
        /// <summary>
        /// Returns one row per calendar day of SUB_DATE for successful rows, with total PROFIT,
        /// average EFF_RATE, total cutting weight, that weight split by GP_PLT, and a count of
        /// finished rows.
        /// </summary>
        public DataTable GetHisDataWGT(GpPlateQueryArgs QAGP)
        {
            // AppendLine ends each fragment with a newline, so keywords in consecutive fragments
            // never run together.
            StringBuilder A = new StringBuilder();
            // Stays null if building or running the query throws, which is the failure signal the
            // caller sees.
            DataTable result = null;
            try
            {
                // SUB_DATE is stored as text in 'yyyy-MM-dd HH24:mi:ss' form; parsing it and
                // formatting back to 'yyyy-MM-dd' drops the time, so every row from one day falls
                // into one group. nvl makes PROFIT 0 rather than null when a day's PROFIT values
                // are all null.
                A.AppendLine(@"SELECT distinct nvl(sum(PROFIT),0) PROFIT, TO_CHAR(TO_DATE(s.SUB_DATE ,'yyyy-MM-dd HH24:mi:ss'),'yyyy-MM-dd') SUB_DATE,ROUND(AVG(EFF_RATE), 2) SUB_RATE");
                // Sums CUTTING_WGT and rounds the total, not each row: weights 1.234 and 2.5 give
                // 3.734, reported as 3.73.
                A.AppendLine(@", ROUND(sum((case WHEN  HAN_RSL = 'S'  THEN CUTTING_WGT*1   else 0 end)), 2) SUB_NUM");
                // C1, C2 and C3 repeat the SUB_NUM sum for one GP_PLT value each; rows with any
                // other GP_PLT count only in SUB_NUM, so C1 + C2 + C3 can be less than SUB_NUM.
                A.AppendLine(@",ROUND(sum((case WHEN GP_PLT = 'C1' AND HAN_RSL = 'S'  THEN CUTTING_WGT*1   else 0 end)), 2) C1");
                A.AppendLine(@",ROUND(sum((case WHEN GP_PLT = 'C2' AND HAN_RSL = 'S'  THEN CUTTING_WGT*1   else 0 end)), 2) C2");
                A.AppendLine(@",ROUND(sum((case WHEN GP_PLT = 'C3' AND HAN_RSL = 'S'  THEN CUTTING_WGT*1   else 0 end)), 2) C3");
                // Counts rows, not weight: a day with three successful rows whose IS_END is '是'
                // reports 3.
                A.AppendLine(@",sum((case WHEN IS_END = '是' AND HAN_RSL = 'S' THEN 1 else 0 end)) IS_END ");
                // Rows whose HAN_USER is '降级' are dropped before any sum; under SQL comparison
                // rules a null HAN_USER also fails <> and is dropped.
                A.AppendLine(@"FROM   (SELECT * from SUPERSEDE_HISTORY where  HAN_USER<>'降级') s");
                // The constant 1=1 lets every optional condition below start with AND whether or
                // not another condition came before it.
                A.AppendLine(@"WHERE 1=1 AND HAN_RSL='S'");
                // DateTime.MinValue means no lower bound, so no start condition is added.
                if (QAGP.START_TIME != DateTime.MinValue)
                {
                    // Both sides become 'yyyyMMdd' strings, whose text order matches date order
                    // because all fields are fixed-width digits; the bound is inclusive and
                    // ignores the time of day.
                    A.AppendLine(@"AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + @"','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                // DateTime.MinValue means no upper bound.
                if (QAGP.END_TIME != DateTime.MinValue)
                {
                    // Inclusive upper bound compared per day, the same way as the start bound.
                    A.AppendLine(@"AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + QAGP.END_TIME + @"','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                // Groups by the same day expression as the select list, which Oracle requires for
                // a non-aggregated column.
                A.AppendLine(@"GROUP BY TO_CHAR(TO_DATE(s.SUB_DATE,'yyyy-MM-dd HH24:mi:ss'),'yyyy-MM-dd')");
                // SUB_DATE here must name the 'yyyy-MM-dd' day value, since the raw column is not
                // grouped; parsing it back to a date sorts the days in time order.
                A.AppendLine("  order by TO_DATE((SUB_DATE), 'yyyy-MM-dd') ");
                // Resolves the context registered as "db"; the using block disposes it even when
                // Query throws.
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    result = context.Query(A.ToString());
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so result is still null when the method
                // returns.
                logger.Error("GetTBSubRules 报错", ex);
            }
            // Null after a failure; otherwise a table with one row per matching day, which may be
            // empty.
            return result;
        }

        /// <summary>
        /// Returns the average EFF_RATE, rounded to two decimals, over every successful row in the
        /// date range. Unlike GetHisDataWGT, rows whose HAN_USER is '降级' are included.
        /// </summary>
        public DataTable GetHisRATE(GpPlateQueryArgs QAGP)
        {
            StringBuilder A = new StringBuilder();
            DataTable result = null;
            try
            {
                // An aggregate without GROUP BY returns exactly one row, even when no row matches;
                // SUB_RATE is then null.
                A.AppendLine(@"SELECT ROUND(AVG(EFF_RATE), 2) SUB_RATE");
                A.AppendLine(@"FROM  SUPERSEDE_HISTORY s");
                // Only rows with HAN_RSL 'S' enter the average.
                A.AppendLine(@"WHERE 1=1 AND HAN_RSL='S'");
                // DateTime.MinValue means no lower bound.
                if (QAGP.START_TIME != DateTime.MinValue)
                {
                    // Inclusive lower bound compared as 'yyyyMMdd' day strings, ignoring time of
                    // day.
                    A.AppendLine(@"AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + @"','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                if (QAGP.END_TIME != DateTime.MinValue)
                {
                    // Inclusive upper bound, also compared per day.
                    A.AppendLine(@"AND TO_CHAR(TO_DATE(s.SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + QAGP.END_TIME + @"','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                A.AppendLine("  order by SUB_RATE ");
                // Uses the same "db" context as GetHisDataWGT and disposes it after the query.
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    result = context.Query(A.ToString());
                }
            }
            catch (Exception ex)
            {
                // Logs and swallows the error, leaving result null.
                logger.Error("GetTBSubRules 报错", ex);
            }
            // Null on failure, otherwise a single-row table.
            return result;
        }

        /// <summary>
        /// Returns one row per day of ins_date comparing rows whose UPD_PGMID starts with 'ACE'
        /// (reported as ManmMde) against rows whose UPD_PGMID is 'WEC4005C' (reported as SYS): the
        /// count of each, each group's weight ratio wgt1 / wgt2, and SYS's share of the rows. Only
        /// the latest CP_REP_HIS row per MAT_NO is used.
        /// </summary>
        public DataTable GetHisC1RATE(GpPlateQueryArgs QAGP)
        {
            StringBuilder A = new StringBuilder();
            DataTable result = null;
            try
            {
                // Ratios are multiplied by 100 and formatted as text with two decimals; 'FM'
                // removes the padding TO_CHAR adds. A yield of 0.98765 becomes '98.77', and nvl
                // turns a null ratio into 0.
                A.AppendLine(@"                SELECT ManmMde_COUNT, SYS_COUNT, nvl(TO_CHAR(ManmMde_Yield * 100, 'FM9999999990.00'), 0) ManmMde_Yield, nvl(TO_CHAR(SYS_Yield * 100, 'FM9999999990.00'), 0) SYS_Yield, nvl(TO_CHAR(SYS_PERCENT * 100, 'FM9999999990.00'), 0) SYS_PERCENT , SUB_DATE                 ");
                A.AppendLine(@"FROM                                                                                                                                                                                                                                    ");
                A.AppendLine(@"(                                                                                                                                                                                                                                       ");
                // COUNT skips nulls, so a CASE that yields 1 for a match and null otherwise counts
                // only matching rows.
                A.AppendLine(@"select count(case when UPD_PGMID LIKE 'ACE%' then 1 else null end)  ManmMde_COUNT                                                                                                                                                       ");
                A.AppendLine(@",count(case when UPD_PGMID IN('WEC4005C') then 1 else null end) SYS_COUNT                                                                                                                                                               ");
                // Divides the ManmMde group's summed wgt1 by its summed wgt2, returning 0 when
                // wgt2 sums to 0 so the query never divides by zero: wgt1 95 and wgt2 100 give
                // 0.95, shown as '95.00'.
                A.AppendLine(@",case when sum(case when UPD_PGMID LIKE 'ACE%' then wgt2 else 0 end ) != 0 then sum(case when UPD_PGMID LIKE 'ACE%' then wgt1 else 0 end )/ sum(case when UPD_PGMID LIKE 'ACE%' then wgt2 else 0 end ) else 0 end ManmMde_Yield         ");
                // The same ratio for the SYS rows.
                A.AppendLine(@",case when sum(case when UPD_PGMID IN ('WEC4005C') then wgt2 else 0 end ) != 0 then sum(case when UPD_PGMID IN ('WEC4005C') then wgt1 else 0 end )/ sum(case when UPD_PGMID IN('WEC4005C') then wgt2 else 0 end ) else 0 end SYS_Yield  ");
                // count(1) counts every row of the day. The inner filter admits only the two
                // groups, so this is SYS / (ManmMde + SYS): 1 ManmMde row and 3 SYS rows give
                // 0.75, shown as '75.00'.
                A.AppendLine(@",case when count(1) != 0 then count(case when UPD_PGMID IN ('WEC4005C') then 1 else null end)/ count(1) else 0 end SYS_PERCENT                                                                                                                 ");
                // Day key built from ins_date text in 'yyyy-MM-dd HH24:mi:ss' form; it must match
                // the GROUP BY expression exactly.
                A.AppendLine(@", TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd') SUB_DATE                                                                                                                                                            ");
                A.AppendLine(@"from(select  p.*                                                                                                                                                                                                                        ");
                // wgt1 sums WGT over the FP_slab_des rows of this MAT_NO where both BLOCK_SEQ and
                // SEQ are not '00'. It is null when no such row exists, and SUM in the outer query
                // then skips it.
                A.AppendLine(@", (select sum(WGT) from telmerex.FP_slab_des FSD where FSD.slab_no = P.MAT_NO AND FSD.BLOCK_SEQ != '00' AND FSD.SEQ != '00') wgt1                                                                                                          ");
                // wgt2 sums slab_wgt over the rows where both BLOCK_SEQ and SEQ are '00', leaving
                // out PROC_CD 'CAC'.
                A.AppendLine(@",(select sum(slab_wgt) from telmerex.FP_slab_des FSD where FSD.slab_no = P.MAT_NO AND FSD.BLOCK_SEQ = '00' AND FSD.SEQ = '00' AND FSD.PROC_CD != 'CAC') wgt2                                                                                    ");
                A.AppendLine(@"from                                                                                                                                                                                                                                    ");
                // rank() is computed after the WHERE below, so it orders only rows that passed the
                // filters and date bounds. Rows tied on the latest ins_date all get rank 1, so one
                // MAT_NO can survive more than once.
                A.AppendLine(@"                (select rank() over(partition by mat_no order by ins_date desc) rank, t.* from                                                                                                                                          ");
                A.AppendLine(@" telmerex.CP_REP_HIS t                                                                                                                                                                                                                     ");
                // The outer parentheses matter: prod_cd 'SL', rep_typ '2' and the letter check
                // apply only to 'ACE%' rows, while 'WEC4005C' rows pass on UPD_PGMID alone.
                A.AppendLine(@"WHERE((prod_cd = 'SL'                                                                                                                                                                                                                   ");
                A.AppendLine(@"and rep_typ = '2'                                                                                                                                                                                                                       ");
                // Keeps only MAT_NO values with no ASCII letter.
                A.AppendLine(@"AND NOT REGEXP_LIKE(T.MAT_NO, '[A-Za-z]')                                                                                                                                                                                               ");
                A.AppendLine(@"AND UPD_PGMID LIKE 'ACE%')                                                                                                                                                                                                              ");
                A.AppendLine(@"or UPD_PGMID IN('WEC4005C'))                                                                                                                                                                                                            ");
                // The date conditions come after the closing parenthesis of the OR, so they apply
                // to both groups.
                if (QAGP.START_TIME != DateTime.MinValue)
                {
                    // Inclusive lower bound on ins_date, compared as 'yyyyMMdd' strings.
                    A.AppendLine(@" AND TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + @"','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                if (QAGP.END_TIME != DateTime.MinValue)
                {
                    // Inclusive upper bound on ins_date, also per day.
                    A.AppendLine(@" AND TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + QAGP.END_TIME + @"','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                // Drops rows whose UPD_AFT_ORD / UPD_AFT_ORD_ITEM has no BP_ODER_XY row and has
                // ORD_KND 'T'. Under SQL null logic, a row with no BP_ODER_XY match whose ORD_KND
                // is null or missing is also dropped, because NOT of an unknown is not true. A
                // second ORD_KND row for one item makes Oracle raise an error, which ends in the
                // catch block.
                A.AppendLine(@"and not ((select count(1) from TELMEREX.BP_ODER_XY BOXY   where order_no = UPD_AFT_ORD AND ORDER_ITEM=UPD_AFT_ORD_ITEM) < 1  AND  (select ORD_KND from TELMEREX.BP_ORDER_ITEM   where ord_no = UPD_AFT_ORD AND ORD_ITEM=UPD_AFT_ORD_ITEM)='T'    )                                                                                    ");
                A.AppendLine(@") p                                                                                                                                                                                                                                     ");
                // Keeps only the latest history row per MAT_NO, as ranked above.
                A.AppendLine(@"where rank = 1                                                                                                                                                                                                                          ");
                A.AppendLine(@")                                                                                                                                                                                                                                       ");
                // One output row per day of ins_date.
                A.AppendLine(@"GROUP BY TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd')                                                                                                                                                              ");
                // 'yyyy-MM-dd' text sorts in the same order as the dates it represents.
                A.AppendLine(@"order by TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd')                                                                                                                                                              ");
                A.AppendLine(@")                                                                                                                                                                                                                                       ");
                // Uses the "db_sur" context, not "db"; the three GetHisC*RATE methods read the
                // same tables through it.
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    result = context.Query(A.ToString());
                }
            }
            catch (Exception ex)
            {
                // Logs and swallows the error, so the caller receives null.
                logger.Error("GetHisC1RATE 报错", ex);
            }
            // Null on failure, otherwise one row per day, which may be empty.
            return result;
        }

        /// <summary>
        /// Same query as GetHisC1RATE, with 'WEF%' as the ManmMde prefix and 'WEC4004C' as the SYS
        /// program; a change to the shared template must be made in all three methods.
        /// </summary>
        public DataTable GetHisC2RATE(GpPlateQueryArgs QAGP)
        {
            StringBuilder A = new StringBuilder();
            DataTable result = null;
            try
            {
                A.AppendLine(@"                SELECT ManmMde_COUNT, SYS_COUNT, nvl(TO_CHAR(ManmMde_Yield * 100, 'FM9999999990.00'), 0) ManmMde_Yield, nvl(TO_CHAR(SYS_Yield * 100, 'FM9999999990.00'), 0) SYS_Yield, nvl(TO_CHAR(SYS_PERCENT * 100, 'FM9999999990.00'), 0) SYS_PERCENT , SUB_DATE                 ");
                A.AppendLine(@"FROM                                                                                                                                                                                                                                    ");
                A.AppendLine(@"(                                                                                                                                                                                                                                       ");
                // Counts rows whose UPD_PGMID starts with 'WEF'.
                A.AppendLine(@"select count(case when UPD_PGMID LIKE 'WEF%' then 1 else null end)  ManmMde_COUNT                                                                                                                                                       ");
                // Counts rows whose UPD_PGMID is 'WEC4004C'.
                A.AppendLine(@",count(case when UPD_PGMID IN('WEC4004C') then 1 else null end) SYS_COUNT                                                                                                                                                               ");
                A.AppendLine(@",case when sum(case when UPD_PGMID LIKE 'WEF%' then wgt2 else 0 end ) != 0 then sum(case when UPD_PGMID LIKE 'WEF%' then wgt1 else 0 end )/ sum(case when UPD_PGMID LIKE 'WEF%' then wgt2 else 0 end ) else 0 end ManmMde_Yield         ");
                A.AppendLine(@",case when sum(case when UPD_PGMID IN ('WEC4004C') then wgt2 else 0 end ) != 0 then sum(case when UPD_PGMID IN ('WEC4004C') then wgt1 else 0 end )/ sum(case when UPD_PGMID IN('WEC4004C') then wgt2 else 0 end ) else 0 end SYS_Yield  ");
                // This group's share of the day's rows, guarded against a zero count.
                A.AppendLine(@",case when count(1) != 0 then count(case when UPD_PGMID IN ('WEC4004C') then 1 else null end)/ count(1) else 0 end SYS_PERCENT                                                                                                                 ");
                A.AppendLine(@", TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd') SUB_DATE                                                                                                                                                            ");
                A.AppendLine(@"from(select  p.*                                                                                                                                                                                                                        ");
                A.AppendLine(@", (select sum(WGT) from telmerex.FP_slab_des FSD where FSD.slab_no = P.MAT_NO AND FSD.BLOCK_SEQ != '00' AND FSD.SEQ != '00') wgt1                                                                                                          ");
                A.AppendLine(@",(select sum(slab_wgt) from telmerex.FP_slab_des FSD where FSD.slab_no = P.MAT_NO AND FSD.BLOCK_SEQ = '00' AND FSD.SEQ = '00' AND FSD.PROC_CD != 'CAC') wgt2                                                                                    ");
                A.AppendLine(@"from                                                                                                                                                                                                                                    ");
                A.AppendLine(@"                (select rank() over(partition by mat_no order by ins_date desc) rank, t.* from                                                                                                                                          ");
                A.AppendLine(@" telmerex.CP_REP_HIS t                                                                                                                                                                                                                     ");
                // As in GetHisC1RATE, the 'SL', '2' and letter conditions bind only to the 'WEF%'
                // branch.
                A.AppendLine(@"WHERE((prod_cd = 'SL'                                                                                                                                                                                                                   ");
                A.AppendLine(@"and rep_typ = '2'                                                                                                                                                                                                                       ");
                A.AppendLine(@"AND NOT REGEXP_LIKE(T.MAT_NO, '[A-Za-z]')                                                                                                                                                                                               ");
                A.AppendLine(@"AND UPD_PGMID LIKE 'WEF%')                                                                                                                                                                                                              ");
                // 'WEC4004C' rows enter on UPD_PGMID alone.
                A.AppendLine(@"or UPD_PGMID IN('WEC4004C'))                                                                                                                                                                                                            ");
                if (QAGP.START_TIME != DateTime.MinValue)
                {
                    // The date bounds apply to both branches because they follow the closing
                    // parenthesis.
                    A.AppendLine(@" AND TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + @"','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                if (QAGP.END_TIME != DateTime.MinValue)
                {
                    A.AppendLine(@" AND TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + QAGP.END_TIME + @"','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                // Same exclusion by order item as in GetHisC1RATE, including dropping rows whose
                // ORD_KND is null or missing.
                A.AppendLine(@"and not ((select count(1) from TELMEREX.BP_ODER_XY BOXY   where order_no = UPD_AFT_ORD AND ORDER_ITEM=UPD_AFT_ORD_ITEM) < 1  AND  (select ORD_KND from TELMEREX.BP_ORDER_ITEM   where ord_no = UPD_AFT_ORD AND ORD_ITEM=UPD_AFT_ORD_ITEM)='T'    )                                                                                    ");
                A.AppendLine(@") p                                                                                                                                                                                                                                     ");
                // Keeps the latest row per MAT_NO.
                A.AppendLine(@"where rank = 1                                                                                                                                                                                                                          ");
                A.AppendLine(@")                                                                                                                                                                                                                                       ");
                A.AppendLine(@"GROUP BY TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd')                                                                                                                                                              ");
                A.AppendLine(@"order by TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd')                                                                                                                                                              ");
                A.AppendLine(@")                                                                                                                                                                                                                                       ");
                // Runs against "db_sur" and disposes the context afterwards.
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    result = context.Query(A.ToString());
                }
            }
            catch (Exception ex)
            {
                // Logs and swallows the error, leaving result null.
                logger.Error("GetHisC2RATE 报错", ex);
            }
            // Null on failure, otherwise one row per day.
            return result;
        }

        /// <summary>
        /// Same query as GetHisC1RATE, with 'CEF%' as the ManmMde prefix and 'WEC4003C' as the SYS
        /// program.
        /// </summary>
        public DataTable GetHisC3RATE(GpPlateQueryArgs QAGP)
        {
            StringBuilder A = new StringBuilder();
            DataTable result = null;
            try
            {
                A.AppendLine(@"                SELECT ManmMde_COUNT, SYS_COUNT, nvl(TO_CHAR(ManmMde_Yield * 100, 'FM9999999990.00'), 0) ManmMde_Yield, nvl(TO_CHAR(SYS_Yield * 100, 'FM9999999990.00'), 0) SYS_Yield, nvl(TO_CHAR(SYS_PERCENT * 100, 'FM9999999990.00'), 0) SYS_PERCENT , SUB_DATE                 ");
                A.AppendLine(@"FROM                                                                                                                                                                                                                                    ");
                A.AppendLine(@"(                                                                                                                                                                                                                                       ");
                // Counts rows whose UPD_PGMID starts with 'CEF'.
                A.AppendLine(@"select count(case when UPD_PGMID LIKE 'CEF%' then 1 else null end)  ManmMde_COUNT                                                                                                                                                       ");
                // Counts rows whose UPD_PGMID is 'WEC4003C'.
                A.AppendLine(@",count(case when UPD_PGMID IN('WEC4003C') then 1 else null end) SYS_COUNT                                                                                                                                                               ");
                A.AppendLine(@",case when sum(case when UPD_PGMID LIKE 'CEF%' then wgt2 else 0 end ) != 0 then sum(case when UPD_PGMID LIKE 'CEF%' then wgt1 else 0 end )/ sum(case when UPD_PGMID LIKE 'CEF%' then wgt2 else 0 end ) else 0 end ManmMde_Yield         ");
                A.AppendLine(@",case when sum(case when UPD_PGMID IN ('WEC4003C') then wgt2 else 0 end ) != 0 then sum(case when UPD_PGMID IN ('WEC4003C') then wgt1 else 0 end )/ sum(case when UPD_PGMID IN('WEC4003C') then wgt2 else 0 end ) else 0 end SYS_Yield  ");
                // SYS share of the day's rows; count(1) cannot be 0 for a day that produced a
                // group.
                A.AppendLine(@",case when count(1) != 0 then count(case when UPD_PGMID IN ('WEC4003C') then 1 else null end)/ count(1) else 0 end SYS_PERCENT                                                                                                                 ");
                A.AppendLine(@", TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd') SUB_DATE                                                                                                                                                            ");
                A.AppendLine(@"from(select  p.*                                                                                                                                                                                                                        ");
                A.AppendLine(@", (select sum(WGT) from telmerex.FP_slab_des FSD where FSD.slab_no = P.MAT_NO AND FSD.BLOCK_SEQ != '00' AND FSD.SEQ != '00') wgt1                                                                                                          ");
                A.AppendLine(@",(select sum(slab_wgt) from telmerex.FP_slab_des FSD where FSD.slab_no = P.MAT_NO AND FSD.BLOCK_SEQ = '00' AND FSD.SEQ = '00' AND FSD.PROC_CD != 'CAC') wgt2                                                                                    ");
                A.AppendLine(@"from                                                                                                                                                                                                                                    ");
                A.AppendLine(@"                (select rank() over(partition by mat_no order by ins_date desc) rank, t.* from                                                                                                                                          ");
                A.AppendLine(@" telmerex.CP_REP_HIS t                                                                                                                                                                                                                     ");
                A.AppendLine(@"WHERE((prod_cd = 'SL'                                                                                                                                                                                                                   ");
                A.AppendLine(@"and rep_typ = '2'                                                                                                                                                                                                                       ");
                A.AppendLine(@"AND NOT REGEXP_LIKE(T.MAT_NO, '[A-Za-z]')                                                                                                                                                                                               ");
                // The 'SL', '2' and letter conditions bind only to the 'CEF%' branch.
                A.AppendLine(@"AND UPD_PGMID LIKE 'CEF%')                                                                                                                                                                                                              ");
                // 'WEC4003C' rows enter on UPD_PGMID alone.
                A.AppendLine(@"or UPD_PGMID IN('WEC4003C'))                                                                                                                                                                                                            ");
                if (QAGP.START_TIME != DateTime.MinValue)
                {
                    // Inclusive lower bound that applies to both branches.
                    A.AppendLine(@" AND TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + @"','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                if (QAGP.END_TIME != DateTime.MinValue)
                {
                    // Inclusive upper bound, compared per day.
                    A.AppendLine(@" AND TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + QAGP.END_TIME + @"','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                // Same exclusion by order item as in the other two rate queries.
                A.AppendLine(@"and not ((select count(1) from TELMEREX.BP_ODER_XY BOXY   where order_no = UPD_AFT_ORD AND ORDER_ITEM=UPD_AFT_ORD_ITEM) < 1  AND  (select ORD_KND from TELMEREX.BP_ORDER_ITEM   where ord_no = UPD_AFT_ORD AND ORD_ITEM=UPD_AFT_ORD_ITEM)='T'    )                                                                                    ");
                A.AppendLine(@") p                                                                                                                                                                                                                                     ");
                // Keeps the latest row per MAT_NO.
                A.AppendLine(@"where rank = 1                                                                                                                                                                                                                          ");
                A.AppendLine(@")                                                                                                                                                                                                                                       ");
                A.AppendLine(@"GROUP BY TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd')                                                                                                                                                              ");
                A.AppendLine(@"order by TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd')                                                                                                                                                              ");
                A.AppendLine(@")                                                                                                                                                                                                                                       ");
                // Runs against "db_sur" and disposes the context afterwards.
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    result = context.Query(A.ToString());
                }
            }
            catch (Exception ex)
            {
                // Logs and swallows the error, leaving result null.
                logger.Error("GetHisC3RATE 报错", ex);
            }
            // Null on failure, otherwise one row per day, which may be empty.
            return result;
        }
    }
}
