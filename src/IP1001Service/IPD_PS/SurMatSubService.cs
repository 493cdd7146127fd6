/*
 * Reports per-day comparison figures between rows whose UPD_PGMID starts with ACE and rows whose
 * UPD_PGMID is WEC4005C, plus a plain table read. GetHisC1RATE_ALL works the figures out live: it
 * aggregates CP_REP_HIS per day through the db_sur context, pulls per-slab day pairs and
 * TB_SLAB_STAT_C1 rows, then recalculates each day's ACE count and SYS_PERCENT in memory. The
 * three _NEW methods instead read stored rows from TB_SUB_RESULT for plt C1, C2 or C3, optionally
 * bounded by date, and sort them by SUB_DATE. Every method catches its own exceptions, logs them
 * and returns whatever its list holds at that point.
 */
using System;

using System.Collections.Generic;

using System.Data;

using System.Linq;

using System.Text;

using dorrodor.IPD.Entity.IPD_MR;

using dorrodor.IPD.Entity.IPD_MR.HotRoll;

using System.Collections;







using Newtonsoft.Json.Linq;

using System.Web;



using dorrodor.IPD.Entity.IPD_PS.QueryArgs;

using dorrodor.IPD.Entity.IPD_SS;

using dorrodor.IPD.Service.IPD_SS;

using SOA.Persistent;

using SOA.Objects;



namespace dorrodor.IPD.Service.IPD_PS

{
    public partial class SurMatSubService

    {

        /// <summary>
        /// Runs three queries in order, then adjusts the first query's rows day by day. Query one
        /// gives one aggregate row per day. Query two gives distinct slab and day pairs for ACE
        /// rows. Query three gives TB_SLAB_STAT_C1 rows in the same range. The returned rows are
        /// the query-one rows, with MANMMDE_COUNT and SYS_PERCENT overwritten for days on or after
        /// the cutoff.
        /// </summary>
        public IList<TB_SUB_RESULT> GetHisC1RATE_ALL(GpPlateQueryArgs QAGP)

        {

            // sqlsb builds the TB_SLAB_STAT_C1 query, sqlsbsurmat builds the daily aggregate and s
            // builds the slab/day pair query; each is used once.
            StringBuilder sqlsb = new StringBuilder();

            StringBuilder sqlsbsurmat = new StringBuilder();

            StringBuilder s = new StringBuilder();

            IList<TB_SUB_RESULT> list = new List<TB_SUB_RESULT>();

            IList<SLAB_DATE> lis_date = new List<SLAB_DATE>();

            IList<TB_SLAB_STAT_C1> lis_c1_stat = new List<TB_SLAB_STAT_C1>();

            try

            {



                #region 计算主体

                // The outer select turns each ratio into text scaled by 100 with exactly two
                // decimals, and nvl maps a null to 0; for example a ratio of 0.9512 becomes
                // '95.12'.
                sqlsbsurmat.AppendLine("                SELECT ManmMde_COUNT, SYS_COUNT, nvl(TO_CHAR(ManmMde_Yield * 100, 'FM9999999990.00'), 0) ManmMde_Yield, nvl(TO_CHAR(SYS_Yield * 100, 'FM9999999990.00'), 0) SYS_Yield, nvl(TO_CHAR(SYS_PERCENT * 100, 'FM9999999990.00'), 0) SYS_PERCENT , SUB_DATE              ");

                sqlsbsurmat.AppendLine("FROM                                                                                                                                                                                                                                    ");

                sqlsbsurmat.AppendLine("(                                                                                                                                                                                                                                       ");

                // Per day, counts the rows in each group: ACE-prefixed programs and WEC4005C.
                sqlsbsurmat.AppendLine("select count(case when UPD_PGMID LIKE 'ACE%' then 1 else null end)  ManmMde_COUNT                                                                                                                                                       ");

                sqlsbsurmat.AppendLine(",count(case when UPD_PGMID IN('WEC4005C') then 1 else null end) SYS_COUNT                                                                                                                                                               ");

                // Yield for a group is sum(wgt1) / sum(wgt2) over that group's rows. If the wgt2
                // sum is zero, or null because every value is null, the comparison fails and the
                // yield is 0 rather than a division error.
                sqlsbsurmat.AppendLine(",case when sum(case when UPD_PGMID LIKE 'ACE%' then wgt2 else 0 end ) != 0 then sum(case when UPD_PGMID LIKE 'ACE%' then wgt1 else 0 end )/ sum(case when UPD_PGMID LIKE 'ACE%' then wgt2 else 0 end ) else 0 end ManmMde_Yield         ");

                sqlsbsurmat.AppendLine(",case when sum(case when UPD_PGMID IN ('WEC4005C') then wgt2 else 0 end ) != 0 then sum(case when UPD_PGMID IN ('WEC4005C') then wgt1 else 0 end )/ sum(case when UPD_PGMID IN('WEC4005C') then wgt2 else 0 end ) else 0 end SYS_Yield  ");

                // Share of the day's rows that came from WEC4005C; for example 3 such rows out of
                // 4 gives 0.75, shown as '75.00'.
                sqlsbsurmat.AppendLine(",case when count(1) != 0 then count(case when UPD_PGMID IN ('WEC4005C') then 1 else null end)/ count(1) else 0 end SYS_PERCENT                                                                                                                 ");

                // Day key in yyyy-MM-dd form; later C# code matches it to yyyyMMdd keys by
                // stripping the dashes.
                sqlsbsurmat.AppendLine(", TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd') SUB_DATE                                                                                                                                                            ");

                sqlsbsurmat.AppendLine("from(select  p.*                                                                                                                                                                                                                        ");

                // wgt1 sums WGT over this slab's FP_slab_des rows where both BLOCK_SEQ and SEQ
                // differ from '00'. wgt2, below, sums slab_wgt over the rows where both are '00'
                // and PROC_CD is not 'CAC'.
                sqlsbsurmat.AppendLine(", (select sum(WGT) from telmerex.FP_slab_des FSD where FSD.slab_no = P.MAT_NO AND FSD.BLOCK_SEQ != '00' AND FSD.SEQ != '00') wgt1                                                                                                          ");

                sqlsbsurmat.AppendLine(",(select sum(slab_wgt) from telmerex.FP_slab_des FSD where FSD.slab_no = P.MAT_NO AND FSD.BLOCK_SEQ = '00' AND FSD.SEQ = '00' AND FSD.PROC_CD != 'CAC') wgt2                                                                                    ");

                sqlsbsurmat.AppendLine("from                                                                                                                                                                                                                                    ");

                // Numbers each material's rows newest first by ins_date, after the WHERE below has
                // filtered them. The rank = 1 filter further down keeps only the latest qualifying
                // row per MAT_NO. Rows tied on ins_date share rank 1 and all stay.
                sqlsbsurmat.AppendLine("                (select rank() over(partition by mat_no order by ins_date desc) rank, t.* from                                                                                                                                          ");

                sqlsbsurmat.AppendLine(" telmerex.CP_REP_HIS t                                                                                                                                                                                                                     ");

                // The parentheses make two branches. One is prod_cd SL, rep_typ 2, a MAT_NO with
                // no letters and an ACE-prefixed program. The other is any WEC4005C row. Date and
                // order conditions appended after the closing parenthesis apply to both branches.
                sqlsbsurmat.AppendLine("WHERE((prod_cd = 'SL'                                                                                                                                                                                                                   ");

                sqlsbsurmat.AppendLine("and rep_typ = '2'                                                                                                                                                                                                                       ");

                sqlsbsurmat.AppendLine("AND NOT REGEXP_LIKE(T.MAT_NO, '[A-Za-z]')                                                                                                                                                                                               ");

                sqlsbsurmat.AppendLine("AND UPD_PGMID LIKE 'ACE%')                                                                                                                                                                                                              ");

                sqlsbsurmat.AppendLine("or UPD_PGMID IN('WEC4005C'))                                                                                                                                                                                                            ");

                // DateTime.MinValue means no lower bound, so the condition is left out. Both sides
                // are compared as yyyyMMdd strings, so time of day is ignored and string order
                // matches date order.
                if (QAGP.START_TIME != DateTime.MinValue)

                {

                    sqlsbsurmat.AppendLine($" AND TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('{QAGP.START_TIME.ToString("yyyy-MM-dd")}','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");

                }

                if (QAGP.END_TIME != DateTime.MinValue)

                {

                    sqlsbsurmat.AppendLine($" AND TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('{QAGP.END_TIME.ToString()}','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");

                }

                // Drops a row when its after-update order and item have no BP_ODER_XY row and the
                // matching BP_ORDER_ITEM has ORD_KND 'T'.
                sqlsbsurmat.AppendLine("and not ((select count(1) from TELMEREX.BP_ODER_XY BOXY   where order_no = UPD_AFT_ORD AND ORDER_ITEM=UPD_AFT_ORD_ITEM) < 1  AND  (select ORD_KND from TELMEREX.BP_ORDER_ITEM   where ord_no = UPD_AFT_ORD AND ORD_ITEM=UPD_AFT_ORD_ITEM)='T'    )                                                                                    ");

                sqlsbsurmat.AppendLine(") p                                                                                                                                                                                                                                     ");

                sqlsbsurmat.AppendLine("where rank = 1                                                                                                                                                                                                                          ");

                sqlsbsurmat.AppendLine(")                                                                                                                                                                                                                                       ");

                // One output row per calendar day that has at least one qualifying row, in
                // ascending day order.
                sqlsbsurmat.AppendLine("GROUP BY TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd')                                                                                                                                                              ");

                sqlsbsurmat.AppendLine("order by TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyy-MM-dd')                                                                                                                                                              ");

                sqlsbsurmat.AppendLine(")                                                                                                                                                                                                                                       ");

                #endregion



                // The aggregate and slab/day queries run on the db_sur context, while the stat
                // query below uses the separate db context; each context is disposed when its
                // block ends.
                using (IDbContext db_sur = ObjectContainer.GetObject<IDbContext>("db_sur"))

                {

                    list = db_sur.Query<TB_SUB_RESULT>(sqlsbsurmat.ToString());

                    // DISTINCT on MAT_NO plus the first eight characters of INS_DATE counts a slab
                    // once per day, however many ACE rows it has that day. The later code strips
                    // dashes from SUB_DATE to match this value and converts it to a decimal, so it
                    // is expected as yyyyMMdd digits. This query applies both date bounds
                    // unconditionally and has none of the rank, letter or order conditions of the
                    // aggregate query.
                    s.AppendLine("SELECT DISTINCT CRH.MAT_NO,SUBSTR(CRH.INS_DATE,1,8) INS_DATE FROM TELMEREX.CP_REP_HIS CRH");

                    s.AppendLine("WHERE  prod_cd = 'SL' and rep_typ = '2' AND UPD_PGMID LIKE 'ACE%'");

                    s.AppendLine($"AND TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('{QAGP.START_TIME.ToString("yyyy-MM-dd")}', 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");

                    s.AppendLine($"AND TO_CHAR(TO_DATE(ins_date, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <= TO_CHAR(TO_DATE('{QAGP.END_TIME.ToString("yyyy-MM-dd")}', 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");

                    lis_date = db_sur.Query<SLAB_DATE>(s.ToString());

                }

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))

                {

                    // Reads stat rows in the date range, with SUB_DATE rewritten to yyyyMMdd so
                    // the in-memory ordering by SUB_DATE follows date order.
                    sqlsb.AppendLine("SELECT SLAB_NO                                           ");

                    sqlsb.AppendLine(", GRP_CNT                                                                    ");

                    sqlsb.AppendLine(", TO_CHAR(TO_DATE(SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') SUB_DATE   ");

                    sqlsb.AppendLine(", GRP_CNT_JZ                                                                ");

                    sqlsb.AppendLine(", REMARK                                                                     ");

                    sqlsb.AppendLine(", RESULT_CNT FROM TB_SLAB_STAT_C1 WHERE 1 = 1                                   ");

                    sqlsb.AppendLine($"AND TO_CHAR(TO_DATE(SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('{QAGP.START_TIME.ToString("yyyy-MM-dd")}', 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");

                    sqlsb.AppendLine($"AND TO_CHAR(TO_DATE(SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <= TO_CHAR(TO_DATE('{QAGP.END_TIME.ToString("yyyy-MM-dd")}', 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");

                    lis_c1_stat = db.Query<TB_SLAB_STAT_C1>(sqlsb.ToString());

                }



                // Groups the slab/day pairs by day and keeps one pair per group as that day's key.
                foreach (var iDate in lis_date.GroupBy(it => it.INS_DATE).Select(m=>m.FirstOrDefault()))

                {

                    // Starts the day's ACE count at its number of distinct slabs; each slab
                    // without usable stats then takes one away.
                    var Dkqty = Convert.ToDecimal(lis_date.Where(it => it.INS_DATE == iDate.INS_DATE).Count());

                    //20230826较早数据不计算在内

                    if (Convert.ToDecimal(iDate.INS_DATE) >= Convert.ToDecimal(20230826))

                    {

                        // INS_DATE is compared numerically with the cutoff just above, so a
                        // non-numeric value throws there and ends the whole loop through the outer
                        // catch.
                        try

                        {

                            foreach (var iSlabDate in lis_date.Where(it => it.INS_DATE == iDate.INS_DATE).ToList())

                            {

                                // A slab with no TB_SLAB_STAT_C1 row at all is taken out of the
                                // count in the else branch.
                                if (lis_c1_stat.Where(it => it.SLAB_NO == iSlabDate.MAT_NO).Count() > 0)

                                {



                                    // Takes GRP_CNT and GRP_CNT_JZ from the slab's newest stat row
                                    // by SUB_DATE.
                                    decimal? val1 = lis_c1_stat.Where(it => it.SLAB_NO == iSlabDate.MAT_NO).OrderByDescending(it => it.SUB_DATE).FirstOrDefault().GRP_CNT;

                                    decimal? val2 = lis_c1_stat.Where(it => it.SLAB_NO == iSlabDate.MAT_NO).OrderByDescending(it => it.SUB_DATE).FirstOrDefault().GRP_CNT_JZ;

                                    // A slab stays counted only if at least one of the two values
                                    // is non-null and non-zero. Example: 5 slabs on a day, one
                                    // with no stat row and one whose newest row has GRP_CNT 0 and
                                    // GRP_CNT_JZ null, gives Dkqty 3.
                                    if ((val1 == null || val1.Value == 0) && (val2 == null || val2.Value == 0))

                                    {

                                        Dkqty = Dkqty - 1;

                                    }

                                    else

                                    {

                                    }

                                }

                                else

                                {

                                    Dkqty = Dkqty - 1;

                                }



                            }

                        }

                        catch (Exception ex)

                        {
                            // Rethrowing keeps the stack trace and passes the error to the outer
                            // catch. Days already adjusted keep their new values in the returned
                            // list.
                            throw;
                        }

                        // The day key '2023-09-01' from the aggregate becomes '20230901' after
                        // dash removal, which is how it is matched to INS_DATE. The SQL count of
                        // ACE rows is replaced by the adjusted slab count.
                        list.Where(it => it.SUB_DATE?.Replace("-", "") == iDate.INS_DATE).FirstOrDefault().MANMMDE_COUNT = Dkqty;



                        var lis_date_item = list.Where(it => it.SUB_DATE?.Replace("-", "") == iDate.INS_DATE).FirstOrDefault();

                        // Denominator is the day's WEC4005C row count plus the adjusted ACE slab
                        // count.
                        var val = list.Where(it => it.SUB_DATE?.Replace("-", "") == iDate.INS_DATE).FirstOrDefault().SYS_COUNT + Dkqty;

                        // Replaces the SQL share with SYS_COUNT / (SYS_COUNT + Dkqty), rounded to
                        // four places and scaled to a percentage. For example SYS_COUNT 6 and
                        // Dkqty 2 give 6 / 8 = 0.75, stored as 75.00.
                        lis_date_item.SYS_PERCENT = Math.Round(Convert.ToDecimal(list.Where(it => it.SUB_DATE?.Replace("-", "") == iDate.INS_DATE).FirstOrDefault().SYS_COUNT / val), 4) * 100;

                    }

                }







            }

            catch (Exception ex)

            {

                // Errors are logged and not rethrown, so callers get the list as it stood when the
                // failure happened. That list is empty if the first query itself failed.
                logger.Error("GetHisC1RATE_ 报错", ex);

            }

            return list;

        }





        /// <summary>
        /// Reads stored daily rows for plt C3. Each ratio is rounded to two decimals and null
        /// becomes 0; either date bound is skipped when it is DateTime.MinValue.
        /// </summary>
        public IList<TB_SUB_RESULT> GetHisC3RATE_NEW(GpPlateQueryArgs QAGP)

        {

            StringBuilder s = new StringBuilder();

            IList<TB_SUB_RESULT> list = new List<TB_SUB_RESULT>();

            try {

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))

                {

                    s.AppendLine($"select ManmMde_COUNT, SYS_COUNT, nvl(ROUND(ManmMde_Yield , 2), 0) ManmMde_Yield, nvl(ROUND(SYS_Yield , 2), 0) SYS_Yield, nvl(ROUND(SYS_PERCENT , 2), 0) SYS_PERCENT , SUB_DATE");

                    s.AppendLine($"from TB_SUB_RESULT where 1=1 and plt='C3'");

                    if (QAGP.START_TIME != DateTime.MinValue)

                    {

                        s.AppendLine($" AND TO_CHAR(TO_DATE(SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('{QAGP.START_TIME.ToString("yyyy-MM-dd")}','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");

                    }

                    if (QAGP.END_TIME != DateTime.MinValue)

                    {

                        s.AppendLine($" AND TO_CHAR(TO_DATE(SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('{QAGP.END_TIME.ToString()}','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");

                    }

                    list = db.Query<TB_SUB_RESULT>(s.ToString());

                }



            }

            catch (Exception ex)

            {

                logger.Error("GetHisC3RATE_ 报错", ex);

            }

            // Sorting happens in memory on the SUB_DATE string and also runs after a logged
            // failure, when it yields an empty list.
            var data = list.OrderBy(p => p.SUB_DATE).ToList();

            return data;

        }



        /// <summary>
        /// Same stored-row read as the C3 method, restricted to plt C2, with the same optional date
        /// bounds and in-memory SUB_DATE sort.
        /// </summary>
        public IList<TB_SUB_RESULT> GetHisC2RATE_NEW(GpPlateQueryArgs QAGP)

        {

            StringBuilder s = new StringBuilder();

            IList<TB_SUB_RESULT> list = new List<TB_SUB_RESULT>();

            try

            {



                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))

                {

                    s.AppendLine($"select ManmMde_COUNT, SYS_COUNT, nvl(ROUND(ManmMde_Yield , 2), 0) ManmMde_Yield, nvl(ROUND(SYS_Yield , 2), 0) SYS_Yield, nvl(ROUND(SYS_PERCENT , 2), 0) SYS_PERCENT , SUB_DATE");

                    s.AppendLine($"from TB_SUB_RESULT where 1=1 and plt='C2'");

                    if (QAGP.START_TIME != DateTime.MinValue)

                    {

                        s.AppendLine($" AND TO_CHAR(TO_DATE(SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('{QAGP.START_TIME.ToString("yyyy-MM-dd")}','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");



                    }

                    if (QAGP.END_TIME != DateTime.MinValue)

                    {

                        s.AppendLine($" AND TO_CHAR(TO_DATE(SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('{QAGP.END_TIME.ToString()}','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");



                    }

                    list = db.Query<TB_SUB_RESULT>(s.ToString());



                }



            }

            catch (Exception ex)

            {

                logger.Error("GetHisC2RATE_ 报错", ex);

            }

            var data = list.OrderBy(p=>p.SUB_DATE).ToList();

            return data;

        }





        

        /// <summary>
        /// Same stored-row read restricted to plt C1. Unlike GetHisC1RATE_ALL, it does no
        /// slab-level recalculation and returns TB_SUB_RESULT values as stored apart from rounding.
        /// </summary>
        public IList<TB_SUB_RESULT> GetHisC1RATE_NEW(GpPlateQueryArgs QAGP)

        {

            StringBuilder s = new StringBuilder();

            IList<TB_SUB_RESULT> list = new List<TB_SUB_RESULT>();

            try

            {



                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))

                {

                    s.AppendLine($"select ManmMde_COUNT, SYS_COUNT, nvl(ROUND(ManmMde_Yield , 2), 0) ManmMde_Yield, nvl(ROUND(SYS_Yield , 2), 0) SYS_Yield, nvl(ROUND(SYS_PERCENT, 2), 0) SYS_PERCENT , SUB_DATE");

                    s.AppendLine($"from TB_SUB_RESULT where 1=1 and plt='C1'");

                    if (QAGP.START_TIME != DateTime.MinValue)

                    {

                        s.AppendLine($" AND TO_CHAR(TO_DATE(SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') >= TO_CHAR(TO_DATE('{QAGP.START_TIME.ToString("yyyy-MM-dd")}','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");



                    }

                    if (QAGP.END_TIME != DateTime.MinValue)

                    {

                        s.AppendLine($" AND TO_CHAR(TO_DATE(SUB_DATE, 'yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd') <=  TO_CHAR(TO_DATE('{QAGP.END_TIME.ToString()}','yyyy-MM-dd HH24:mi:ss'), 'yyyyMMdd')");



                    }

                    list = db.Query<TB_SUB_RESULT>(s.ToString());



                }



            }

            catch (Exception ex)

            {

                logger.Error("GetHisC1RATE_ 报错", ex);

            }

            var data = list.OrderBy(p => p.SUB_DATE).ToList();

            return data;

        }



        /// <summary>
        /// Returns every row of REMA_PLA_SUBSI_WAREH_MANAGE with no filter or ordering.
        /// </summary>
        public IList<REMA_PLA_SUBSI_WAREH_MANAGE> GetWarDiffDays()

        {

            StringBuilder s = new StringBuilder();

            // The list starts as null here rather than empty, so a logged failure makes this
            // method return null, while the other methods return an empty list.
            IList<REMA_PLA_SUBSI_WAREH_MANAGE> list = null;

            try

            {

                s.AppendLine($"SELECT  *  FROM REMA_PLA_SUBSI_WAREH_MANAGE");



                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))

                {



                    list = db.Query<REMA_PLA_SUBSI_WAREH_MANAGE>(s.ToString());



                }



            }

            catch (Exception ex)

            {

                logger.Error("GetWarDiffDays 报错", ex);

            }

            return list;

        }

    }

}
