/*
 * Builds a per-day report comparing history rows whose UPD_PGMID starts with CEF against rows
 * written by the fixed program id 'WEC4003C'. It runs one aggregate query and one list query on
 * the "db_sur" context, then one slab-statistics query on the "db" context, all over the same day
 * range. From a fixed cutoff day on, it recounts the CEF materials in memory, keeping only those
 * with a slab-statistics row whose GRP_CNT is non-null and non-zero, then recomputes SYS_PERCENT
 * from that count. Any failure is logged, and the list is returned as built so far.
 */
using dorrodor.IPD.Entity.IPD_PS.QueryArgs;
using dorrodor.IPD.Entity.IPD_SS;
using dorrodor.IPD.Service.IPD_SS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace dorrodor.IPD.Service.IPD_PS {
    public partial class SurMatSubService {
        /// <summary>
        /// Returns one TB_SUB_RESULT per day. START_TIME and END_TIME bound the days inclusively,
        /// and DateTime.MinValue leaves a bound off in the aggregate query only.
        /// </summary>
        public IList<TB_SUB_RESULT> GetHisC3RATE_ALL(GpPlateQueryArgs QAGP) {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSqlSurface = new StringBuilder();
            StringBuilder strSqlSlabInfo = new StringBuilder();
            IList<TB_SUB_RESULT> list = new List<TB_SUB_RESULT>();
            IList<SLAB_DATE> listSurface = new List<SLAB_DATE>();
            IList<TB_SLAB_STAT> listSlabInfo = new List<TB_SLAB_STAT>();
            try {
                // The innermost select ranks rows per mat_no, newest ins_date first. The date and
                // order filters appended below sit inside the same WHERE, so rank 1 is the newest
                // row within the range. wgt1 sums the WGT of the block rows, those with BLOCK_SEQ
                // and SEQ not '00'. wgt2 is the '00'/'00' row's slab_wgt, skipping PROC_CD 'CAC'.
                // Each yield is sum(wgt1)/sum(wgt2) and is 0 when the divisor is 0. SYS_PERCENT is
                // the system count over all rows, so 3 CEF rows and 1 system row give 0.25,
                // formatted as "25.00".
                strSql.AppendLine(@"
                SELECT ManmMde_COUNT, SYS_COUNT, nvl(TO_CHAR(ManmMde_Yield * 100, 'FM9999999990.00'), 0) ManmMde_Yield, nvl(TO_CHAR(SYS_Yield * 100, 'FM9999999990.00'), 0) SYS_Yield, nvl(TO_CHAR(SYS_PERCENT * 100, 'FM9999999990.00'), 0) SYS_PERCENT , SUB_DATE              
FROM                                                                                                                                                                                                                                    
(                                                                                                                                                                                                                                       
select count(case when UPD_PGMID LIKE 'CEF%' then 1 else null end)  ManmMde_COUNT                                                                                                                                                       
,count(case when UPD_PGMID IN('WEC4003C') then 1 else null end) SYS_COUNT                                                                                                                                                               
,case when sum(case when UPD_PGMID LIKE 'CEF%' then wgt2 else 0 end ) != 0 then sum(case when UPD_PGMID LIKE 'CEF%' then wgt1 else 0 end )/ sum(case when UPD_PGMID LIKE 'CEF%' then wgt2 else 0 end ) else 0 end ManmMde_Yield         
,case when sum(case when UPD_PGMID IN ('WEC4003C') then wgt2 else 0 end ) != 0 then sum(case when UPD_PGMID IN ('WEC4003C') then wgt1 else 0 end )/ sum(case when UPD_PGMID IN('WEC4003C') then wgt2 else 0 end ) else 0 end SYS_Yield  
,case when count(1) != 0 then count(case when UPD_PGMID IN ('WEC4003C') then 1 else null end)/ count(1) else 0 end SYS_PERCENT                                                                                                                 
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
AND UPD_PGMID LIKE 'CEF%')                                                                                                                                                                                                              
or UPD_PGMID IN('WEC4003C'))                                                                                                                                                                                                            ");
                // Both sides are reduced to yyyyMMdd text, so whole days are compared and the end
                // day is included.
                if (QAGP.START_TIME != DateTime.MinValue) {
                    strSql.AppendLine(@" AND TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + @"','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                if (QAGP.END_TIME != DateTime.MinValue) {
                    strSql.AppendLine(@" AND TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('" + QAGP.END_TIME.ToString("yyyy-MM-dd") + @"','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                }
                // A row is dropped only when its after-update order has no BP_ODER_XY row and its
                // order item kind is 'T'. If the ORD_KND lookup finds nothing while the count is
                // below one, NOT of an unknown result is also unknown, so that row is dropped as
                // well.
                strSql.AppendLine(@"and not ((select count(1) from TELMEREX.BP_ODER_XY BOXY   where order_no = UPD_AFT_ORD AND ORDER_ITEM=UPD_AFT_ORD_ITEM) < 1  AND  (select ORD_KND from TELMEREX.BP_ORDER_ITEM   where ord_no = UPD_AFT_ORD AND ORD_ITEM=UPD_AFT_ORD_ITEM)='T'    )                                                                                    ");

                // Rows are grouped by day as yyyy-MM-dd, so the C# code below removes the dashes
                // from SUB_DATE to match the yyyyMMdd day keys.
                strSql.AppendLine(@") p                                                                                                                                                                                                                                     
where rank = 1                                                                                                                                                                                                                          
)                                                                                                                                                                                                                                       
GROUP BY TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd')                                                                                                                                                              
order by TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd')                                                                                                                                                              
)                                                                                                                                                                                                                                       ");
                // Both "db_sur" queries share this context, which is disposed once the material
                // list has loaded.
                using (SOA.Persistent.IDbContext drIPD = global::SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db_sur")) {
                    list = drIPD.Query<TB_SUB_RESULT>(strSql.ToString());
                    // Distinct material/day pairs for the CEF rows. The first eight characters of
                    // INS_DATE become the day key. Unlike the aggregate query, this one has no
                    // rank, letter or order filter, and it always applies both bounds, so an unset
                    // START_TIME becomes the day 0001-01-01.
                    strSqlSurface.AppendLine("SELECT DISTINCT CRH.MAT_NO, SUBSTR(CRH.INS_DATE,1,8) INS_DATE FROM TELMEREX.CP_REP_HIS CRH");
                    strSqlSurface.AppendLine("WHERE  prod_cd = 'SL' and rep_typ = '2' AND UPD_PGMID LIKE 'CEF%'");
                    strSqlSurface.AppendLine("AND TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + "', 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                    strSqlSurface.AppendLine("AND TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <= TO_CHAR(TO_DATE('" + QAGP.END_TIME.ToString("yyyy-MM-dd") + "', 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                    listSurface = drIPD.Query<SLAB_DATE>(strSqlSurface.ToString());
                }

                using (SOA.Persistent.IDbContext drIPD = global::SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db")) {
                    // Slab statistics come from a separate database. Their SUB_DATE is reformatted
                    // to yyyyMMdd, and the rows are filtered to the same day range.
                    strSqlSlabInfo.AppendLine(@"SELECT SLAB_NO                                           
, GRP_CNT                                                                    
, TO_CHAR(TO_DATE(SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') SUB_DATE   
, ORI_ORD_CNT                                                                
, F_CNT                                                                      
, S_CNT                                                                      
, T_CNT                                                                      
, REMARK                                                                     
, RESULT_CNT FROM TB_SLAB_STAT WHERE 1 = 1                                   ");
                    strSqlSlabInfo.AppendLine("AND TO_CHAR(TO_DATE(SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('" + QAGP.START_TIME.ToString("yyyy-MM-dd") + "', 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                    strSqlSlabInfo.AppendLine("AND TO_CHAR(TO_DATE(SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <= TO_CHAR(TO_DATE('" + QAGP.END_TIME.ToString("yyyy-MM-dd") + "', 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");
                    listSlabInfo = drIPD.Query<TB_SLAB_STAT>(strSqlSlabInfo.ToString());

                }
                // Grouping by day key and taking the first row yields one representative pair per
                // day.
                foreach (SLAB_DATE iDate in listSurface.GroupBy(r => r.INS_DATE).Select(r => r.FirstOrDefault()))
                {
                    // The count starts as the number of distinct CEF materials on that day and is
                    // only decremented below.
                    decimal ManmMde_COUNT = listSurface.Where(r => r.INS_DATE == iDate.INS_DATE).Count();
                    // The day keys are compared as decimals, so eight-digit yyyyMMdd strings order
                    // numerically. Days before the cutoff keep the SQL values untouched.
                    if (Convert.ToDecimal(iDate.INS_DATE) >= Convert.ToDecimal("20230821"))
                    {
                        try
                        {
                            // A material counts only if its first slab-statistics row has a
                            // non-null, non-zero GRP_CNT. For example, 5 materials with one
                            // unmatched and one at GRP_CNT 0 leave 3.
                            foreach (var iSlabDate in listSurface.Where(r => r.INS_DATE == iDate.INS_DATE).ToList())
                            {
                                int slabCount = listSlabInfo.Where(r => r.SLAB_NO == iSlabDate.MAT_NO).Count();
                                if (slabCount > 0)
                                {
                                    decimal? grpCount = listSlabInfo.Where(r => r.SLAB_NO == iSlabDate.MAT_NO).FirstOrDefault().GRP_CNT;
                                    // The empty branch is the kept case, and it leaves the count
                                    // unchanged.
                                    if (grpCount != null && grpCount != 0)
                                    {
                                    }
                                    else
                                    {
                                        ManmMde_COUNT--;
                                    }
                                }
                                else
                                {
                                    // A material with no slab-statistics row at all is subtracted.
                                    ManmMde_COUNT--;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // The report row is matched by removing the dashes from SUB_DATE. If no
                        // report row exists for this day, the null dereference jumps to the outer
                        // catch, and the remaining days are not processed.
                        list.Where(r => r.SUB_DATE.Replace("-", "") == iDate.INS_DATE).FirstOrDefault().MANMMDE_COUNT = ManmMde_COUNT;
                        // The new total is system rows plus recounted CEF materials. It is null
                        // whenever SYS_COUNT is null.
                        decimal? SysCount = list.Where(r => r.SUB_DATE.Replace("-", "") == iDate.INS_DATE).FirstOrDefault().SYS_COUNT + ManmMde_COUNT;
                        // A zero total sets the percentage to 0. A null total is not equal to 0,
                        // so it falls through to the else branch.
                        if (SysCount == 0)
                        {
                            list.Where(r => r.SUB_DATE.Replace("-", "") == iDate.INS_DATE).FirstOrDefault().SYS_PERCENT = 0;
                        }
                        else
                        {
                            decimal? SYS_COUNT = list.Where(r => r.SUB_DATE.Replace("-", "") == iDate.INS_DATE).FirstOrDefault().SYS_COUNT;
                            SysCount = list.Where(r => r.SUB_DATE.Replace("-", "") == iDate.INS_DATE).FirstOrDefault().SYS_COUNT + ManmMde_COUNT;
                            // Lifted decimal division yields null if either side is null, and that
                            // case also stores 0.
                            if (!(SYS_COUNT / SysCount == null))
                            {
                                // The ratio is rounded to four places and then scaled, so 2 system
                                // and 3 CEF gives 0.4 and stores 40.0000. The stored value
                                // replaces the SQL figure, whose divisor counted every latest row.
                                list.Where(r => r.SUB_DATE.Replace("-", "") == iDate.INS_DATE).FirstOrDefault().SYS_PERCENT = Math.Round(Convert.ToDecimal(SYS_COUNT / SysCount), 4) * 100;
                            }
                            else
                            {
                                list.Where(r => r.SUB_DATE.Replace("-", "") == iDate.INS_DATE).FirstOrDefault().SYS_PERCENT = 0;
                            }
                        }
                    }
                }

            } catch (Exception ex) {
                // Errors are only logged. The caller still receives the list, which may be empty
                // or only partly adjusted.
                logger.Error("GetHisC3RATE_ 报错", ex);
            }
            return list;
        }
    }
}
