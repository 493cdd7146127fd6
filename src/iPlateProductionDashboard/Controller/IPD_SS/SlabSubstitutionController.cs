/*
 * Exposes HTTP POST endpoints that query, insert and delete rows in an appointed-order table and
 * in steel-grade chemistry tables, plus one endpoint that raises a trigger flag. Each endpoint
 * opens an IDbContext from ObjectContainer, named "db" or, for the TELMEREX chemistry view,
 * "db_sur". It builds SQL text with a StringBuilder and wraps the outcome in a RequestEntity whose
 * code is "1" on success and "0" on failure. Read endpoints delegate to public Get methods that
 * log and swallow their own query errors, so a failed query returns an empty or partial list
 * rather than an exception. Write endpoints process the whole batch in one transaction and commit
 * only at the end, and the C1 variants pin the PLT column to "C1" on both insert and delete.
 */
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IpdPs;
using dorrodor.IPD.Entity.IpdMr.StdMgt;
using dorrodor.IPD.Service.IPD_PS;
using dorrodor.IPD.Service.IPD_SS;
using log4net;
using Microsoft.Win32;
using SOA.Persistent;
using SOA.Objects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Http;
using System.Text;

namespace dorrodor.IPD.Controller.IPD_SS
{
    public partial class SlabSubstitutionController: ApiController
    {
        #region SampleStandardInquiry APPOINT
        /// <summary>
        /// Wraps GetAPPOINT in a RequestEntity. GetAPPOINT catches errors from its own query, so a
        /// failed query still yields code "1" with an empty list. This catch mostly sees failures
        /// raised before that try, such as a null tB_SLAB being dereferenced while the filters are
        /// built.
        /// </summary>
        [HttpPost]
        [Route("getAPPOINT")]
        public RequestEntity getAllAPPOINT( TB_SLAB_QUERY tB_SLAB)
        {
            RequestEntity re = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            try
            {
                re.data = GetAPPOINT(tB_SLAB);
                re.msg = "操作成功！";
                re.code = "1";
            }
            catch (Exception ex)
            {
                re.msg = "数据库错误！";
                re.code = "0";
                logger.Error("GetAPPOINT 报错 : ", ex);
            }
            return re;
        }

        /// <summary>
        /// Finds appointed orders that match the filters, loads their detail rows through
        /// getOrderInfo, and copies each order's XY_FLG onto the matching detail row. The returned
        /// list is the one from getOrderInfo, and this method copies only XY_FLG into it, not the
        /// joined SLAB_NO. Any error inside the try is logged, and whatever has been built so far,
        /// possibly an empty list, is returned.
        /// </summary>
        public IList<TB_APPOINT_ORDER_INFO> GetAPPOINT(TB_SLAB_QUERY tB_SLAB)
        {
            IList<TB_APPOINT_ORDER> list = new List<TB_APPOINT_ORDER>();
            IList<TB_APPOINT_ORDER_INFO> listinfo = new List<TB_APPOINT_ORDER_INFO>();
            StringBuilder sb = new StringBuilder();
            IList<TB_APPOINT_ORDER> updatelist = new List<TB_APPOINT_ORDER>();
            // DISTINCT runs over order, item, flag, insert date and the joined slab list, so rows
            // that differ in any of these columns stay separate.
            sb.AppendLine("SELECT DISTINCT A.ORD_NO ,A.ORD_ITEM,A.XY_FLG,A.INS_DATE  ,b.SLAB_NO FROM  TB_APPOINT_ORDER A");
            //关联排程表，取SLAB_NO
            sb.AppendLine("LEFT  JOIN(");
            // The subquery collapses all slab numbers for one order item into a single
            // comma-separated SLAB_NO with Oracle's wm_concat, grouped by ORD_NO and ORD_ITEM. As
            // a result the outer join adds at most one row per order item.
            sb.AppendLine("SELECT FSD.ORD_NO, FSD.ORD_ITEM, wmsys.wm_concat(FSD.SLAB_NO) AS SLAB_NO   FROM  FP_SLAB_DES FSD"); 
            // Schedule rows whose BLOCK_SEQ or SEQ equals 0 are left out of the slab list.
            sb.AppendLine("WHERE FSD.BLOCK_SEQ <> 0 AND FSD.SEQ <> 0  AND                                                                                   ");
            // Order and item are compared as one 'ORD_NO-ORD_ITEM' string so the IN list can test
            // both columns at once; for example, order A1 item 007 becomes 'A1-007'. This only
            // narrows the subquery, and the actual pairing is done by the ON clause.
            sb.AppendLine("FSD.ORD_NO || '-' || FSD.ORD_ITEM                                                                                                ");
            sb.AppendLine("IN(                                                                                                                              ");
            sb.AppendLine("SELECT T.ORD_NO || '-' || T.ORD_ITEM FROM TB_APPOINT_ORDER T                                                                     ");
            sb.AppendLine(")                                                                                                                                ");
            sb.AppendLine("GROUP  BY  FSD.ORD_NO, FSD.ORD_ITEM                                                                                              ");
            sb.AppendLine(")  B                                                                                                                             ");
            // LEFT JOIN keeps orders that have no qualifying schedule rows; for those orders
            // SLAB_NO comes back null.
            sb.AppendLine("ON  B.ORD_NO = A.ORD_NO                                                                                                          ");
            sb.AppendLine("AND B.ORD_ITEM = A.ORD_ITEM                                                                                                ");
            
            // WHERE 1=1 lets every optional filter below start with AND, whichever filters are
            // present.
            sb.AppendLine("WHERE 1=1 ");
            // ORD_NO and ORD_ITEM are substring matches, so '12' also finds 'A123', and a null or
            // empty filter adds no condition. Single quotes are doubled, so a value such as O'K is
            // sent as O''K inside the literal.
            if (!string.IsNullOrEmpty(tB_SLAB.ORD_NO))
            {
                sb.AppendLine("AND A.ORD_NO LIKE '%" + tB_SLAB.ORD_NO.Replace("'", "''") + "%'");
            }
            if (!string.IsNullOrEmpty(tB_SLAB.ORD_ITEM))
            {
                sb.AppendLine("AND A.ORD_ITEM LIKE '%" + tB_SLAB.ORD_ITEM.Replace("'", "''") + "%'");
            }
            // XY_FLG must match exactly, so the value has to equal one of the labels written by
            // AddAPPOINT or AddAPPOINTXYB.
            if (!string.IsNullOrEmpty(tB_SLAB.XY_FLG))
            {
                sb.AppendLine("AND A.XY_FLG = '" + tB_SLAB.XY_FLG.Replace("'", "''") + "'");
            }
            try
            {
                // The connection is disposed when this using block ends, before getOrderInfo runs.
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    list = dbContext.Query<TB_APPOINT_ORDER>(sb.ToString());
                }
                // Builds one " or (...)" fragment per matched order and passes the joined text to
                // getOrderInfo. For orders A1/001 and A2/002 the text is " or (boi.ORD_NO = 'A1'
                // and  boi.ORD_ITEM = '001') or (boi.ORD_NO = 'A2' and  boi.ORD_ITEM = '002')".
                // With no matches it stays empty, and null keys are written as empty strings.
                string sqltac = string.Empty;
                foreach (var item in list)
                {
                    sqltac += string.Format(" or (boi.ORD_NO = '{0}' and  boi.ORD_ITEM = '{1}')", (item.ORD_NO ?? string.Empty).Replace("'", "''"), (item.ORD_ITEM ?? string.Empty).Replace("'", "''"));
                }
                listinfo = getOrderInfo(sqltac);
                // Each detail row takes the flag of the first order row with the same ORD_NO and
                // ORD_ITEM. Detail rows with no such order keep the XY_FLG they already had.
                foreach(TB_APPOINT_ORDER_INFO item in listinfo)
                {
                    if(list.Where(p => p.ORD_NO ==item.ORD_NO && p.ORD_ITEM == item.ORD_ITEM).Count() > 0)
                    {
                        item.XY_FLG = list.Where(p => p.ORD_NO == item.ORD_NO && p.ORD_ITEM == item.ORD_ITEM).FirstOrDefault().XY_FLG;
                    }
                }

            }
            catch (Exception ex)
            {
                logger.Error("GetAPPOINT 报错", ex);

            }
            return listinfo;
        }

        /// <summary>
        /// Inserts a batch of appointed orders under the non-agreement flag label, all in one
        /// transaction. Rows missing ORD_NO or ORD_ITEM are skipped without error. If any Insert
        /// reports 0 rows, the loop stops and the whole batch is rolled back. An empty list commits
        /// nothing and reports success, while a null list throws inside the try and reports a
        /// database error.
        /// </summary>
        [HttpPost]
        [Route("AddAPPOINT")]
        public RequestEntity AddAPPOINT(IList<TB_APPOINT_ORDER> insertModel)
        {
            RequestEntity re = new RequestEntity();

            // Taken once so that every row in the batch gets the same INS_DATE.
            DateTime creat_date = DateTime.Now;

            try
            {

                bool flag = true;
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // One transaction spans the batch, so a failed insert also undoes the rows
                    // inserted before it.
                    dbContext.BeginTransaction();
                    foreach (TB_APPOINT_ORDER tB_APPOINT_ORDER in insertModel)
                    {
                        if (string.IsNullOrEmpty(tB_APPOINT_ORDER.ORD_NO) ||
                            string.IsNullOrEmpty(tB_APPOINT_ORDER.ORD_ITEM)
                            )
                        {

                        }
                        else
                        {
                            // Keys are normalised before they are stored: ORD_NO is trimmed and
                            // ORD_ITEM is left-padded with zeros to three characters. For example,
                            // '7' becomes '007' and '12' becomes '012', while '1234' is unchanged.
                            // DelAPPOINT applies the same rule so its keys match the stored rows.
                            tB_APPOINT_ORDER.ORD_NO = tB_APPOINT_ORDER.ORD_NO.Trim();
                            tB_APPOINT_ORDER.ORD_ITEM = tB_APPOINT_ORDER.ORD_ITEM.ToString().PadLeft(3, '0');
                            // SLAB_NO is stored empty, because GetAPPOINT derives slab numbers
                            // from FP_SLAB_DES instead.
                            tB_APPOINT_ORDER.SLAB_NO = "";
                            tB_APPOINT_ORDER.XY_FLG = "非协议";
                            // INS_DATE is stored as text in yyyy-MM-dd HH:mm:ss form with a
                            // 24-hour clock, so an afternoon time appears as, for example,
                            // 14:05:09.
                            tB_APPOINT_ORDER.INS_DATE = creat_date.ToString("yyyy-MM-dd HH:mm:ss");
                            if (dbContext.Insert<TB_APPOINT_ORDER>(tB_APPOINT_ORDER) == 0)
                            {

                                flag = false;
                                break;
                            }
                        }
                    }
                    // Commit happens only when the loop finished without any insert returning a
                    // count of 0.
                    if (flag)
                    {
                        re.msg = "操作成功！";
                        re.code = "1";
                        dbContext.Commit();
                    }
                    else
                    {
                        re.msg = "操作失败！";
                        re.code = "0";
                        dbContext.Rollback();
                    }

                }
            }
            catch (Exception ex)
            {
                // An exception skips both Commit and Rollback, and the context is disposed as the
                // using block unwinds.
                re.msg = "数据库错误！";
                re.code = "0";
                logger.Error("AddAPPOINT 报错 : ", ex);
                // When the exception text contains "00001", the generic message is replaced by the
                // duplicate-insert message, and the code stays "0".
                if (ex.ToString().Contains("00001"))
                {
                    re.msg = "重复插入！";
                }
            }
            return re;
        }

        /// <summary>
        /// Follows the same flow as AddAPPOINT, including key normalisation and the all-or-nothing
        /// commit. Only the XY_FLG label written to each row differs.
        /// </summary>
        [HttpPost]
        [Route("AddAPPOINTXYB")]
        public RequestEntity AddAPPOINTXYB(IList<TB_APPOINT_ORDER> insertModel)
        {
            RequestEntity re = new RequestEntity();

            DateTime creat_date = DateTime.Now;

            try
            {

                bool flag = true;
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dbContext.BeginTransaction();
                    foreach (TB_APPOINT_ORDER tB_APPOINT_ORDER in insertModel)
                    {
                        if (string.IsNullOrEmpty(tB_APPOINT_ORDER.ORD_NO) ||
                            string.IsNullOrEmpty(tB_APPOINT_ORDER.ORD_ITEM)
                            )
                        {

                        }
                        else
                        {
                            tB_APPOINT_ORDER.ORD_NO = tB_APPOINT_ORDER.ORD_NO.Trim();
                            tB_APPOINT_ORDER.ORD_ITEM = tB_APPOINT_ORDER.ORD_ITEM.ToString().PadLeft(3, '0');
                            tB_APPOINT_ORDER.SLAB_NO = "";
                            // This label is what separates these rows from AddAPPOINT's rows when
                            // GetAPPOINT filters on XY_FLG by exact match.
                            tB_APPOINT_ORDER.XY_FLG = "协议（XYB）";
                            tB_APPOINT_ORDER.INS_DATE = creat_date.ToString("yyyy-MM-dd HH:mm:ss");
                            if (dbContext.Insert<TB_APPOINT_ORDER>(tB_APPOINT_ORDER) == 0)
                            {

                                flag = false;
                                break;
                            }
                        }
                    }
                    if (flag)
                    {
                        re.msg = "操作成功！";
                        re.code = "1";
                        dbContext.Commit();
                    }
                    else
                    {
                        re.msg = "操作失败！";
                        re.code = "0";
                        dbContext.Rollback();
                    }

                }
            }
            catch (Exception ex)
            {
                re.msg = "数据库错误！";
                re.code = "0";
                logger.Error("AddAPPOINTXYB 报错 : ", ex);
                if (ex.ToString().Contains("00001"))
                {
                    re.msg = "重复插入！";
                }
            }
            return re;
        }

        /// <summary>
        /// Deletes appointed orders by ORD_NO and ORD_ITEM in one transaction, skipping rows that
        /// lack either key. A key that matches no row deletes nothing and raises no error, so the
        /// call still reports success. Any failing delete is logged and rethrown to the outer
        /// catch, and the commit is never reached.
        /// </summary>
        [HttpPost]
        [Route("DelAPPOINT")]
        public RequestEntity DelAPPOINT(IList<TB_APPOINT_ORDER> insertModel)
        {
            RequestEntity re = new RequestEntity();
            DateTime creat_date = DateTime.Now;
            StringBuilder str = new StringBuilder();
            try
            {

                bool flag = true;
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dbContext.BeginTransaction();
                    foreach (TB_APPOINT_ORDER tB_APPOINT_ORDER1 in insertModel)
                    {
                        if (string.IsNullOrEmpty(tB_APPOINT_ORDER1.ORD_NO) ||
                            string.IsNullOrEmpty(tB_APPOINT_ORDER1.ORD_ITEM)
                            )
                        {

                        }
                        else
                        {
                            // Uses the same normalisation as the insert endpoints, so a caller
                            // sending item '7' deletes the row stored as '007'.
                            tB_APPOINT_ORDER1.ORD_NO = tB_APPOINT_ORDER1.ORD_NO.Trim();
                            tB_APPOINT_ORDER1.ORD_ITEM = tB_APPOINT_ORDER1.ORD_ITEM.ToString().PadLeft(3, '0');
                            try
                            {
                                str = new StringBuilder();
                                str.AppendLine("DELETE FROM TB_APPOINT_ORDER WHERE 1=1 ");
                                str.AppendLine(string.Format(" AND ORD_NO='{0}' AND ORD_ITEM = '{1}'  ", tB_APPOINT_ORDER1.ORD_NO.Replace("'", "''"), tB_APPOINT_ORDER1.ORD_ITEM.Replace("'", "''")));
                                dbContext.Execute(str.ToString());
                            }
                            catch
                            {
                                logger.Error("该条记录删除失败 ");
                                // The rethrow leaves the loop before Commit, so the deletes
                                // already run in this batch are not committed.
                                throw;
                            }
                        }
                    }
                        // Reached only when every delete ran without an exception. No affected-row
                        // count is checked here, unlike the insert loops.
                        re.msg = "操作成功！";
                        re.code = "1";
                        dbContext.Commit();
                    }
                
            }
            catch (Exception ex)
            {
                re.msg = "数据库错误！";
                re.code = "0";
                logger.Error("DelAPPOINT 报错 : ", ex);
                if (ex.ToString().Contains("00001"))
                {
                    re.msg = "重复插入！";
                }
            }
            return re;
        }

        /// <summary>
        /// Sets FLG to '1' on the row with ID 1 of TB_MANUAL_TRIGGER and reports the outcome. The
        /// lock on LOCK makes concurrent calls within this process run one at a time, and the
        /// RequestEntity is returned while the lock is still held. Repeated calls leave the flag at
        /// '1'.
        /// </summary>
        [HttpPost]
        [Route("ManualTriggering")]
        public RequestEntity ManualTriggering(dorrodor.IPD.Entity.IPD_PS.QueryArgs.SupersedeQueryArgs ArgsSupersede)
        {
            lock (LOCK)
            {
                RequestEntity re = new RequestEntity();
                DataTable dt = new DataTable();
                try
                {
                    using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                    {
                        dbContext.BeginTransaction();
                        StringBuilder str = new StringBuilder();
                        str = new StringBuilder();
                        str.AppendLine("UPDATE TB_MANUAL_TRIGGER SET FLG='1' WHERE ID=1 ");
                        dbContext.Execute(str.ToString());
                        re.msg = "操作成功！";
                        re.code = "1";
                        dbContext.Commit();
                    }
                }
                catch (Exception ex)
                {
                    re.msg = "数据库错误！";
                    re.code = "0";
                    logger.Error("ManualTriggering 报错", ex);

                }
                return re;
            }
        }
        #endregion

        #region SampleStandardInquiry TB_STLGRD_CHMC
        /// <summary>
        /// Lists rows from the TELMEREX chemistry view through GetQP_TELMEREX_CHMC. A query failure
        /// there is logged and swallowed, so this still returns code "1" with an empty list.
        /// </summary>
        [HttpPost]
        [Route("getQP_TELMEREX_CHMC")]
        public RequestEntity getAllQP_TELMEREX_CHMC(TB_SLAB_QUERY tB_SLAB)
        {
            RequestEntity re = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            try
            {
                re.data = GetQP_TELMEREX_CHMC(tB_SLAB);
                re.msg = "操作成功！";
                re.code = "1";
            }
            catch (Exception ex)
            {
                re.msg = "数据库错误！";
                re.code = "0";
                logger.Error("GetSurplusMaterials 报错 : ", ex);
            }
            return re;
        }

        /// <summary>
        /// Reads QP_TELMEREX_CHMC through the "db_sur" context rather than "db", with an optional
        /// substring filter on STEEL_GRD_DETAIL. Errors are logged and the empty list is returned.
        /// </summary>
        public IList<QP_TELMEREX_CHMC> GetQP_TELMEREX_CHMC(TB_SLAB_QUERY tB_SLAB)
        {
            IList<QP_TELMEREX_CHMC> list = new List<QP_TELMEREX_CHMC>();
            StringBuilder sb = new StringBuilder();
            IList<QP_TELMEREX_CHMC> outList = new List<QP_TELMEREX_CHMC>();
            // The table name is qualified with the TELMEREX schema, so it resolves there whatever
            // the connection's default schema is.
            sb.AppendLine(" SELECT  * FROM  TELMEREX.QP_TELMEREX_CHMC WHERE 1=1 ");
            if (!string.IsNullOrEmpty(tB_SLAB.STEEL_GRD_DETAIL))
            {
                sb.AppendLine("AND STEEL_GRD_DETAIL like '%" + tB_SLAB.STEEL_GRD_DETAIL.Replace("'", "''") + "%'");
            }
          
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    list = dbContext.Query<QP_TELMEREX_CHMC>(sb.ToString());
                }

            }
            catch (Exception ex)
            {
                logger.Error("GetSlabInfo 报错", ex);

            }
            return list;
        }

        /// <summary>
        /// Wraps GetTB_STLGRD_CHMC. As with the other read wrappers, a query error shows up as an
        /// empty list with code "1".
        /// </summary>
        [HttpPost]
        [Route("getTB_STLGRD_CHMC")]
        public RequestEntity getAllTB_STLGRD_CHMC(TB_SLAB_QUERY tB_SLAB)
        {
            RequestEntity re = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            try
            {
                re.data = GetTB_STLGRD_CHMC(tB_SLAB);
                re.msg = "操作成功！";
                re.code = "1";
            }
            catch (Exception ex)
            {
                re.msg = "数据库错误！";
                re.code = "0";
                logger.Error("GetTB_STLGRD_CHMC 报错 : ", ex);
            }
            return re;
        }

        /// <summary>
        /// Returns TB_STLGRD_CHMC rows for every PLT value, unlike GetTB_STLGRD_CHMC_C1. DISTINCT *
        /// drops rows that are identical in every column.
        /// </summary>
        public IList<TB_STLGRD_CHMC> GetTB_STLGRD_CHMC(TB_SLAB_QUERY tB_SLAB)
        {
            IList<TB_STLGRD_CHMC> list = new List<TB_STLGRD_CHMC>();
            StringBuilder sb = new StringBuilder();
            IList<TB_STLGRD_CHMC> outList = new List<TB_STLGRD_CHMC>();
            sb.AppendLine(" SELECT DISTINCT * FROM  TB_STLGRD_CHMC WHERE 1=1 ");
            if (!string.IsNullOrEmpty(tB_SLAB.STEEL_GRD_DETAIL))
            {
                sb.AppendLine("AND STEEL_GRD_DETAIL like '%" + tB_SLAB.STEEL_GRD_DETAIL.Replace("'", "''") + "%'");
            }

            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    list = dbContext.Query<TB_STLGRD_CHMC>(sb.ToString());
                }

            }
            catch (Exception ex)
            {
                logger.Error("GetTB_STLGRD_CHMC 报错", ex);

            }
            return list;
        }

        /// <summary>
        /// Inserts steel-grade chemistry rows in one transaction, keeping PLT exactly as sent. A
        /// row must have STLGRD, STLGRD_GRP and STEEL_GRD_DETAIL, or it is skipped without error.
        /// An Insert returning 0 stops the loop and rolls back the batch.
        /// </summary>
        [HttpPost]
        [Route("AddTB_STLGRD_CHMC")]
        public RequestEntity AddTB_STLGRD_CHMC(IList<TB_STLGRD_CHMC> insertModel)
        {
            RequestEntity re = new RequestEntity();

            DateTime creat_date = DateTime.Now;

            try
            {

                bool flag = true;
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {

                    dbContext.BeginTransaction();
                    foreach (TB_STLGRD_CHMC tB_STLGRD_CHMC in insertModel)
                    {

                        if (string.IsNullOrEmpty(tB_STLGRD_CHMC.STLGRD)  ||
                            string.IsNullOrEmpty(tB_STLGRD_CHMC.STLGRD_GRP) ||
                            string.IsNullOrEmpty(tB_STLGRD_CHMC.STEEL_GRD_DETAIL)
                            )
                        {

                        }
                        else
                        {
                            if (dbContext.Insert<TB_STLGRD_CHMC>(tB_STLGRD_CHMC) == 0)
                            {

                                flag = false;
                                break;
                            }
                        }
                    }
                    if (flag)
                    {
                        re.msg = "操作成功！";
                        re.code = "1";
                        dbContext.Commit();
                    }
                    else
                    {
                        re.msg = "操作失败！";
                        re.code = "0";
                        dbContext.Rollback();
                    }

                }
            }
            catch (Exception ex)
            {
                re.msg = "数据库错误！";
                re.code = "0";
                logger.Error("AddTB_STLGRD_CHMC 报错 : ", ex);
                if (ex.ToString().Contains("00001"))
                {
                    re.msg = "重复插入！";
                }
            }
            return re;
        }

        /// <summary>
        /// Deletes by STLGRD only, so one entry removes every row with that grade across all PLT
        /// values, C1 rows included. Only a missing STLGRD makes an entry skip, and a failing
        /// delete is rethrown, which prevents the commit.
        /// </summary>
        [HttpPost]
        [Route("DelTB_STLGRD_CHMC")]
        public RequestEntity DelTB_STLGRD_CHMC(IList<TB_STLGRD_CHMC> insertModel)
        {
            RequestEntity re = new RequestEntity();
            DateTime creat_date = DateTime.Now;
            StringBuilder str = new StringBuilder();
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dbContext.BeginTransaction();
                    foreach (TB_STLGRD_CHMC tB_STLGRD_CHMC1 in insertModel)
                    {
                        if (string.IsNullOrEmpty(tB_STLGRD_CHMC1.STLGRD)
                            )
                        {

                        }
                        else
                        {
                            try
                            {
                                str = new StringBuilder();
                                str.AppendLine("DELETE FROM TB_STLGRD_CHMC WHERE 1=1 ");
                                str.AppendLine(string.Format(" AND STLGRD='{0}'   ", tB_STLGRD_CHMC1.STLGRD.Replace("'", "''")));
                                dbContext.Execute(str.ToString());
                            }
                            catch
                            {
                                logger.Error("该条记录删除失败 ");
                                throw;
                            }
                        }
                    }
                    re.msg = "操作成功！";
                    re.code = "1";
                    dbContext.Commit();
                }

            }
            catch (Exception ex)
            {
                re.msg = "数据库错误！";
                re.code = "0";
                logger.Error("DelAPPOINT 报错 : ", ex);
                if (ex.ToString().Contains("00001"))
                {
                    re.msg = "重复插入！";
                }
            }
            return re;
        }
        #endregion

        #region SampleStandardInquiry QP_TELMEREX_CHMC_C1

        /// <summary>
        /// Same as getAllQP_TELMEREX_CHMC: both read the same view with the same filter.
        /// </summary>
        [HttpPost]
        [Route("getQP_TELMEREX_CHMC_C1")]
        public RequestEntity getAllQP_TELMEREX_CHMC_C1(TB_SLAB_QUERY tB_SLAB)
        {
            RequestEntity re = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            try
            {
                re.data = GetQP_TELMEREX_CHMC_C1(tB_SLAB);
                re.msg = "操作成功！";
                re.code = "1";
            }
            catch (Exception ex)
            {
                re.msg = "数据库错误！";
                re.code = "0";
                logger.Error("GetSurplusMaterials 报错 : ", ex);
            }
            return re;
        }

        /// <summary>
        /// Runs the same query as GetQP_TELMEREX_CHMC. No PLT restriction is applied to the view
        /// here, unlike GetTB_STLGRD_CHMC_C1 for the local table.
        /// </summary>
        public IList<QP_TELMEREX_CHMC> GetQP_TELMEREX_CHMC_C1(TB_SLAB_QUERY tB_SLAB)
        {
            IList<QP_TELMEREX_CHMC> list = new List<QP_TELMEREX_CHMC>();
            StringBuilder sb = new StringBuilder();
            IList<QP_TELMEREX_CHMC> outList = new List<QP_TELMEREX_CHMC>();
            sb.AppendLine(" SELECT  * FROM  TELMEREX.QP_TELMEREX_CHMC WHERE 1=1 ");
            if (!string.IsNullOrEmpty(tB_SLAB.STEEL_GRD_DETAIL))
            {
                sb.AppendLine("AND STEEL_GRD_DETAIL like '%" + tB_SLAB.STEEL_GRD_DETAIL.Replace("'", "''") + "%'");
            }

            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    list = dbContext.Query<QP_TELMEREX_CHMC>(sb.ToString());
                }

            }
            catch (Exception ex)
            {
                logger.Error("GetSlabInfo 报错", ex);

            }
            return list;
        }

       

        /// <summary>
        /// Wraps GetTB_STLGRD_CHMC_C1 with the same success and error handling as the other read
        /// wrappers.
        /// </summary>
        [HttpPost]
        [Route("getTB_STLGRD_CHMC_C1")]
        public RequestEntity getAllTB_STLGRD_CHMC_C1(TB_SLAB_QUERY tB_SLAB)
        {
            RequestEntity re = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            try
            {
                re.data = GetTB_STLGRD_CHMC_C1(tB_SLAB);
                re.msg = "操作成功！";
                re.code = "1";
            }
            catch (Exception ex)
            {
                re.msg = "数据库错误！";
                re.code = "0";
                logger.Error("GetTB_STLGRD_CHMC 报错 : ", ex);
            }
            return re;
        }

        public IList<TB_STLGRD_CHMC> GetTB_STLGRD_CHMC_C1(TB_SLAB_QUERY tB_SLAB)
        {
            IList<TB_STLGRD_CHMC> list = new List<TB_STLGRD_CHMC>();
            StringBuilder sb = new StringBuilder();
            IList<TB_STLGRD_CHMC> outList = new List<TB_STLGRD_CHMC>();
            // PLT = 'C1' limits the result to rows written by AddTB_STLGRD_CHMC_C1, or sent with
            // that PLT to AddTB_STLGRD_CHMC.
            sb.AppendLine(" SELECT DISTINCT * FROM  TB_STLGRD_CHMC WHERE 1=1 AND PLT= 'C1' ");
            if (!string.IsNullOrEmpty(tB_SLAB.STEEL_GRD_DETAIL))
            {
                sb.AppendLine("AND STEEL_GRD_DETAIL like '%" + tB_SLAB.STEEL_GRD_DETAIL.Replace("'", "''") + "%'");
            }

            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    list = dbContext.Query<TB_STLGRD_CHMC>(sb.ToString());
                }

            }
            catch (Exception ex)
            {
                logger.Error("GetTB_STLGRD_CHMC_C1 报错", ex);

            }
            return list;
        }

        /// <summary>
        /// Applies the same required-field checks and all-or-nothing commit as AddTB_STLGRD_CHMC.
        /// </summary>
        [HttpPost]
        [Route("AddTB_STLGRD_CHMC_C1")]
        public RequestEntity AddTB_STLGRD_CHMC_C1(IList<TB_STLGRD_CHMC> insertModel)
        {
            RequestEntity re = new RequestEntity();

            DateTime creat_date = DateTime.Now;

            try
            {

                bool flag = true;
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {

                    dbContext.BeginTransaction();
                    foreach (TB_STLGRD_CHMC tB_STLGRD_CHMC in insertModel)
                    {

                        if (string.IsNullOrEmpty(tB_STLGRD_CHMC.STLGRD) ||
                            string.IsNullOrEmpty(tB_STLGRD_CHMC.STLGRD_GRP) ||
                            string.IsNullOrEmpty(tB_STLGRD_CHMC.STEEL_GRD_DETAIL)
                            )
                        {

                        }
                        else
                        {
                            // PLT is overwritten after the required-field check, so whatever the
                            // caller sent is replaced and the row becomes visible to
                            // GetTB_STLGRD_CHMC_C1.
                            tB_STLGRD_CHMC.PLT = "C1";
                            if (dbContext.Insert<TB_STLGRD_CHMC>(tB_STLGRD_CHMC) == 0)
                            {

                                flag = false;
                                break;
                            }
                        }
                    }
                    if (flag)
                    {
                        re.msg = "操作成功！";
                        re.code = "1";
                        dbContext.Commit();
                    }
                    else
                    {
                        re.msg = "操作失败！";
                        re.code = "0";
                        dbContext.Rollback();
                    }

                }
            }
            catch (Exception ex)
            {
                re.msg = "数据库错误！";
                re.code = "0";
                logger.Error("AddTB_STLGRD_CHMC_C1 报错 : ", ex);
                if (ex.ToString().Contains("00001"))
                {
                    re.msg = "重复插入！";
                }
            }
            return re;
        }

        /// <summary>
        /// Deletes C1 rows by STLGRD in one transaction. Entries without STLGRD are skipped, and
        /// any failing delete is rethrown before Commit.
        /// </summary>
        [HttpPost]
        [Route("DelTB_STLGRD_CHMC_C1")]
        public RequestEntity DelTB_STLGRD_CHMC_C1(IList<TB_STLGRD_CHMC> insertModel)
        {
            RequestEntity re = new RequestEntity();
            DateTime creat_date = DateTime.Now;
            StringBuilder str = new StringBuilder();
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dbContext.BeginTransaction();
                    foreach (TB_STLGRD_CHMC tB_STLGRD_CHMC1 in insertModel)
                    {
                        if (string.IsNullOrEmpty(tB_STLGRD_CHMC1.STLGRD)
                            )
                        {

                        }
                        else
                        {
                            try
                            {
                                str = new StringBuilder();
                                // The PLT ='C1' condition leaves untouched the rows with the same
                                // STLGRD under other PLT values, which DelTB_STLGRD_CHMC would
                                // also remove.
                                str.AppendLine("DELETE FROM TB_STLGRD_CHMC WHERE 1=1 AND PLT ='C1' ");
                                str.AppendLine(string.Format(" AND STLGRD='{0}'   ", tB_STLGRD_CHMC1.STLGRD.Replace("'", "''")));
                                dbContext.Execute(str.ToString());
                            }
                            catch
                            {
                                logger.Error("该条记录删除失败 ");
                                throw;
                            }
                        }
                    }
                    re.msg = "操作成功！";
                    re.code = "1";
                    dbContext.Commit();
                }

            }
            catch (Exception ex)
            {
                re.msg = "数据库错误！";
                re.code = "0";
                logger.Error("DelAPPOINT_C1 报错 : ", ex);
                if (ex.ToString().Contains("00001"))
                {
                    re.msg = "重复插入！";
                }
            }
            return re;
        }
        #endregion


        #region SampleStandardInquiry QP_TELMEREX_CHMC_C2
         
        /// <summary>
        /// Wraps GetQP_TELMEREX_CHMC_C2 in the same RequestEntity pattern: code "1" on success, or
        /// "0" plus a logged error if the call throws.
        /// </summary>
        [HttpPost]
        [Route("getQP_TELMEREX_CHMC_C2")]
        public RequestEntity getAllQP_TELMEREX_CHMC_C2(TB_SLAB_QUERY tB_SLAB)
        {
            RequestEntity re = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            try
            {
                re.data = GetQP_TELMEREX_CHMC_C2(tB_SLAB);
                re.msg = "操作成功！";
                re.code = "1";
            }
            catch (Exception ex)
            {
                re.msg = "数据库错误！";
                re.code = "0";
                logger.Error("GetSurplusMaterials 报错 : ", ex);
            }
            return re;
        }

        #endregion
    }
}
