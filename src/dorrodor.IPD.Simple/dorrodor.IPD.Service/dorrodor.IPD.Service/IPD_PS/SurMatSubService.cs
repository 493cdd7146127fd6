/*
 * Builds a per-day report from CP_REP_HIS history rows that compares rows with UPD_PGMID LIKE
 * 'WEF%' against rows with UPD_PGMID 'WEC4004C'. A first query on the db_sur context aggregates
 * counts, weight yields and a system share for each day. A second db_sur query lists distinct WEF%
 * slabs per day, and a query on the db context loads TB_SLAB_STAT_C2 rows for the same range. For
 * days from 20230824 on, the WEF% count is recomputed from those two lists and the system share is
 * derived again, overwriting fields of that day's aggregated row. Errors are logged and the list
 * built so far is returned.
 */
using dorrodor.IPD.Entity.IPD_SS;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using dorrodor.IPD.Entity.IPD_PS.QueryArgs;
using dorrodor.IPD.Service.IPD_SS;

namespace dorrodor.IPD.Service.IPD_PS
{
    public partial class SurMatSubService
    {
        /// <summary>
        /// Shared log4net logger for the declaring type; only the outer catch writes to it.
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns one TB_SUB_RESULT per day that has qualifying rows in the QAGP range, ordered by
        /// day. The list from the first query is the one returned, and later steps only change its
        /// elements. On an uncaught error the list is returned as it stood, which is empty if the
        /// first query failed.
        /// </summary>
        public IList<TB_SUB_RESULT> GetHisC2RATE_ALL(GpPlateQueryArgs QAGP)
        {
            var sql = new StringBuilder();
            var CP_REP_HIS_ADD_SQL = new StringBuilder();
            var TB_SLAB_STAT_C2_SQL = new StringBuilder();
            IList<TB_SUB_RESULT> ilist = new List<TB_SUB_RESULT>();
            IList<SLAB_DATE> DateList = new List<SLAB_DATE>();
            IList<TB_SLAB_STAT_C2> C2List = new List<TB_SLAB_STAT_C2>();
            try
            {
                // The innermost select keeps rows from either the WEF% branch (SL product, type 2,
                // letter-free MAT_NO) or the WEC4004C branch, and ranks each MAT_NO's rows newest
                // first. The next level keeps rank 1 and attaches wgt1 and wgt2 from FP_slab_des.
                // The daily aggregation guards every division against zero. Example: 3 WEC4004C
                // rows and 1 WEF row give a SYS_PERCENT of 0.75, shown as '75.00'; a wgt1 of 90
                // over a wgt2 of 100 gives a yield of '90.00'.
                sql.AppendLine(@"
                SELECT ManmMde_COUNT, SYS_COUNT, nvl(TO_CHAR(ManmMde_Yield * 100, 'FM9999999990.00'), 0) ManmMde_Yield, nvl(TO_CHAR(SYS_Yield * 100, 'FM9999999990.00'), 0) SYS_Yield, nvl(TO_CHAR(SYS_PERCENT * 100, 'FM9999999990.00'), 0) SYS_PERCENT , SUB_DATE              
FROM                                                                                                                                                                                                                                    
(                                                                                                                                                                                                                                       
select count(case when UPD_PGMID LIKE 'WEF%' then 1 else null end)  ManmMde_COUNT                                                                                                                                                       
,count(case when UPD_PGMID IN('WEC4004C') then 1 else null end) SYS_COUNT                                                                                                                                                               
,case when sum(case when UPD_PGMID LIKE 'WEF%' then wgt2 else 0 end ) != 0 then sum(case when UPD_PGMID LIKE 'WEF%' then wgt1 else 0 end )/ sum(case when UPD_PGMID LIKE 'WEF%' then wgt2 else 0 end ) else 0 end ManmMde_Yield         
,case when sum(case when UPD_PGMID IN ('WEC4004C') then wgt2 else 0 end ) != 0 then sum(case when UPD_PGMID IN ('WEC4004C') then wgt1 else 0 end )/ sum(case when UPD_PGMID IN('WEC4004C') then wgt2 else 0 end ) else 0 end SYS_Yield  
,case when count(1) != 0 then count(case when UPD_PGMID IN ('WEC4004C') then 1 else null end)/ count(1) else 0 end SYS_PERCENT                                                                                                                 
, TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd') SUB_DATE                                                                                                                                                            
from(select  p.*                                                                                                                                                                                                                        
, (select sum(WGT) from telmerex.FP_slab_des FSD where FSD.slab_no = P.MAT_NO AND FSD.BLOCK_SEQ != '00' AND FSD.SEQ != '00') wgt1                                                                                                          
,(select sum(slab_wgt) from telmerex.FP_slab_des FSD where FSD.slab_no = P.MAT_NO AND FSD.BLOCK_SEQ = '00' AND FSD.SEQ = '00' AND FSD.PROC_CD != 'CAC') wgt2                                                                                    
from                                                                                                                                                                                                                                    
                (select rank() over(partition by mat_no order by ins_date desc) rank, t.* from                                                                                                                                          
 telmerex.CP_REP_HIS t                                                                                                                                                                                                                     
WHERE((prod_cd = 'SL'                                                                                                                                                                                                                   
and rep_typ = '2'                                                                                                                                                                                                                       
AND NOT REGEXP_LIKE(T.MAT_NO, '[A-Za-z]')                                                                                                                                                                                               
AND UPD_PGMID LIKE 'WEF%')                                                                                                                                                                                                              
or UPD_PGMID IN('WEC4004C'))                                                                                                                                                                                                            ");
                // DateTime.MinValue means no bound. Days are compared as yyyyMMdd text, so both
                // ends are inclusive. Because the two branches above are parenthesized, these
                // bounds apply to both. They are applied before rank(), so "latest" means latest
                // within the range.
                if (QAGP.START_TIME != DateTime.MinValue)
                {
                    sql.AppendLine($@" AND TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('{QAGP.START_TIME.ToString("yyyy-MM-dd")}','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                if (QAGP.END_TIME != DateTime.MinValue)
                {
                    sql.AppendLine($@" AND TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('{QAGP.END_TIME.ToString("yyyy-MM-dd")}','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                // Drops a row when its after-order item has no BP_ODER_XY row and its ORD_KND is
                // 'T'. Under SQL three-valued logic, a row with no BP_ORDER_ITEM match and no
                // BP_ODER_XY match is also filtered out, since NOT of an unknown condition does
                // not pass.
                sql.AppendLine($@"and not ((select count(1) from TELMEREX.BP_ODER_XY BOXY   where order_no = UPD_AFT_ORD AND ORDER_ITEM=UPD_AFT_ORD_ITEM) < 1  AND  (select ORD_KND from TELMEREX.BP_ORDER_ITEM   where ord_no = UPD_AFT_ORD AND ORD_ITEM=UPD_AFT_ORD_ITEM)='T'    )                                                                                    ");
                sql.AppendLine(@") p                                                                                                                                                                                                                                     
where rank = 1                                                                                                                                                                                                                          
)                                                                                                                                                                                                                                       
GROUP BY TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd')                                                                                                                                                              
order by TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd')                                                                                                                                                              
)                                                                                                                                                                                                                                       
");
                // Both db_sur queries share this one context, which is disposed at the end of the
                // block.
                using (var dbc2 = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    ilist = dbc2.Query<TB_SUB_RESULT>(sql.ToString());
                    // Lists each WEF% slab once per day, keyed by the first eight characters of
                    // INS_DATE; the loop below treats that key as yyyyMMdd text. This query has no
                    // rank, letter or order conditions, so a slab appears once for each day it has
                    // rows. Its date bounds are added without the MinValue check used above.
                    CP_REP_HIS_ADD_SQL.AppendLine("SELECT DISTINCT CRH.MAT_NO,SUBSTR(CRH.INS_DATE,1,8) INS_DATE FROM TELMEREX.CP_REP_HIS CRH");
                    CP_REP_HIS_ADD_SQL.AppendLine("WHERE  prod_cd = 'SL' and rep_typ = '2' AND UPD_PGMID LIKE 'WEF%'");
                    CP_REP_HIS_ADD_SQL.AppendLine($@"AND TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('{QAGP.START_TIME.ToString("yyyy-MM-dd")}', 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                    CP_REP_HIS_ADD_SQL.AppendLine($@"AND TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <= TO_CHAR(TO_DATE('{QAGP.END_TIME.ToString("yyyy-MM-dd")}', 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                    DateList = dbc2.Query<SLAB_DATE>(CP_REP_HIS_ADD_SQL.ToString());
                }
                // TB_SLAB_STAT_C2 is read from the db context, with SUB_DATE returned as yyyyMMdd.
                // The loop below matches these rows by SLAB_NO alone, so a slab's rows from any
                // day in the range count.
                using (var dbc = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
                {
                    TB_SLAB_STAT_C2_SQL.AppendLine($@"SELECT SLAB_NO                                           ");
                    TB_SLAB_STAT_C2_SQL.AppendLine($@", GRP_CNT                                                                    ");
                    TB_SLAB_STAT_C2_SQL.AppendLine($@", TO_CHAR(TO_DATE(SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') SUB_DATE   ");
                    TB_SLAB_STAT_C2_SQL.AppendLine($@", ORI_ORD_CNT                                                                ");
                    TB_SLAB_STAT_C2_SQL.AppendLine($@", REMARK                                                                     ");
                    TB_SLAB_STAT_C2_SQL.AppendLine($@", RESULT_CNT FROM TB_SLAB_STAT_C2 WHERE 1 = 1                                   ");
                    TB_SLAB_STAT_C2_SQL.AppendLine($@"AND TO_CHAR(TO_DATE(SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('{QAGP.START_TIME.ToString("yyyy-MM-dd")}', 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                    TB_SLAB_STAT_C2_SQL.AppendLine($@"AND TO_CHAR(TO_DATE(SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <= TO_CHAR(TO_DATE('{QAGP.END_TIME.ToString("yyyy-MM-dd")}', 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                    C2List = dbc.Query<TB_SLAB_STAT_C2>(TB_SLAB_STAT_C2_SQL.ToString());
                }
                // Each distinct date key is processed once. SLAB_COUNT starts as the number of
                // distinct slabs that day and loses one for each slab that does not qualify.
                foreach (var iDate in DateList.GroupBy(o => o.INS_DATE).Select(o => o.Key))
                {
                    decimal? SLAB_COUNT = DateList.Where(o => o.INS_DATE == iDate).Count();
                    // Only days from 20230824 on are recounted; earlier days keep the SQL values.
                    // Convert.ToDecimal throws on a key that is not numeric, which ends the whole
                    // loop through the outer catch.
                    if (Convert.ToDecimal(iDate) >= Convert.ToDecimal(20230824))
                    {
                        // An exception inside the slab loop is swallowed, leaving SLAB_COUNT at
                        // whatever it had reached, and processing moves on to the day's result
                        // row.
                        try
                        {
                            // A slab qualifies when its TB_SLAB_STAT_C2 row with the highest
                            // RESULT_CNT has a GRP_CNT that is neither null nor 0. Example: 5
                            // slabs, one with no C2 rows and one whose top row has GRP_CNT 0,
                            // leave SLAB_COUNT at 3.
                            foreach (var iSlabDate in DateList.Where(o => o.INS_DATE == iDate).ToList())
                            {
                                if (!C2List.Where(o => o.SLAB_NO == iSlabDate.MAT_NO).Count().Equals(0))
                                {
                                    var iSlatC2Cnt = C2List.Where(o => o.SLAB_NO == iSlabDate.MAT_NO).OrderByDescending(o => o.RESULT_CNT).FirstOrDefault().GRP_CNT;
                                    if (iSlatC2Cnt != null)
                                    {
                                        // Same row and value as iSlatC2Cnt; this second test adds
                                        // the zero check.
                                        var iFKCnt = C2List.Where(o => o.SLAB_NO == iSlabDate.MAT_NO).OrderByDescending(o => o.RESULT_CNT).FirstOrDefault().GRP_CNT;
                                        if (iFKCnt != null && iFKCnt != 0)
                                        {
                                        }
                                        else
                                        {
                                            SLAB_COUNT--;
                                        }
                                    }
                                    else
                                    {
                                        SLAB_COUNT--;
                                    }
                                }
                                else
                                {
                                    SLAB_COUNT--;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // Matches the day by stripping dashes from the yyyy-MM-dd SUB_DATE so it
                        // equals the yyyyMMdd key. Days that appear only in the slab list are
                        // skipped.
                        var result = ilist.Where(o => o.SUB_DATE != null && o.SUB_DATE.Replace("-", "") == iDate).FirstOrDefault();
                        if (result == null) continue;
                        // Only MANMMDE_COUNT and SYS_PERCENT are overwritten; SYS_COUNT and both
                        // yields keep their SQL values.
                        result.MANMMDE_COUNT = SLAB_COUNT;
                        var SYS_COUNT = result.SYS_COUNT;
                        // SYS_PERCENT becomes the system share of the recounted total, rounded to
                        // four decimals before scaling. Example: a SYS_COUNT of 30 and a
                        // SLAB_COUNT of 10 give 30/40 = 0.75, stored as 75. A zero total leaves
                        // the SQL value in place.
                        var S_Count = (result.SYS_COUNT + SLAB_COUNT);
                        if (S_Count != 0)
                            result.SYS_PERCENT = Math.Round(Convert.ToDecimal(SYS_COUNT / S_Count), 4) * 100;
                    }
                }
            }
            catch (Exception e)
            {
                // Logs the message with the exception attached; execution then falls through to
                // return ilist.
                logger.Error($"GetHisC2RATE_ 报错", e);
            }
            return ilist;
        }
    }
}
