/*
 * Exposes HTTP POST endpoints for slab substitution. SendSlab archives, copies or deletes slab
 * rows inside one database transaction. ManualSlabC1 runs an external program named in app
 * settings and waits for it to finish. The remaining endpoints pass their arguments to
 * SlabSubstitutionService and wrap the result. Each endpoint returns a RequestEntity with code "1"
 * on success and "0" when an exception is caught and logged, and SendSlab and ManualSlabC1 run
 * their bodies under the same LOCK so they never overlap on that lock object.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_SS;
using dorrodor.IPD.Entity.IPD_PS;
using dorrodor.IPD.Entity.IPD_PS.QueryArgs;
using dorrodor.IPD.Entity.IpdPs;
using dorrodor.IPD.Service.IPD_PS;
using dorrodor.IPD.Service.IPD_SS;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_SS
{
    public partial class SlabSubstitutionController : ApiController
    {

        /// <summary>
        /// 单行插入板坯代用
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("SendSlab")]
        public RequestEntity SendSlab(IList<TB_SLAB_DES_Args> listdelAddModel)
        {
            // The whole request, including the database work, holds LOCK, so a concurrent
            // ManualSlabC1 or another SendSlab waits until this one returns.
            lock (LOCK)
            {
                RequestEntity RE = new RequestEntity();
                List<FP_SLAB_DES> DelResmodel = new List<FP_SLAB_DES>();
                //提交
                using (var cnn = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
                {
                    try
                    {
                        // Every history insert, copy insert, update or delete below belongs to
                        // this one transaction, so a failure partway through undoes the earlier
                        // rows of the same request as well.
                        cnn.BeginTransaction();
                        bool ok = true;
                        // The mode comes from the first element only: STATE "Y" archives and
                        // copies every qualifying row, and any other value, including null,
                        // deletes them. An empty list throws here after the transaction has begun;
                        // the catch block rolls it back and reports "数据库错误！".
                        if (listdelAddModel[0].STATE == "Y")//手动、插入
                        {
                            foreach (TB_SLAB_DES_Args dr in listdelAddModel)
                            {
                                // Only entries whose BLOCK_SEQ is exactly "00" are processed, and
                                // the rest are skipped without affecting the result code.
                                if (dr.BLOCK_SEQ != "00") continue;
                                // The update is only built here and is executed after the history
                                // and copy inserts. Those inserts therefore read the row before
                                // HAN_DATE and HAN_RSL change. DateTime.Now.ToString() uses the
                                // server's current culture, so the stored text format depends on
                                // that setting.
                                string strSqldate = string.Format("UPDATE FP_SLAB_DES SET HAN_DATE='{0}',HAN_RSL='{1}' WHERE SLAB_NO = '{2}'", DateTime.Now.ToString(), "N", EscapeSqlLiteral(dr.SLAB_NO));
                                string strSql = string.Format("SELECT * FROM FP_SLAB_DES WHERE SLAB_NO = '{0}'", EscapeSqlLiteral(dr.SLAB_NO));
                                // All rows sharing this SLAB_NO are read, so a slab number stored
                                // more than once produces one history row per match.
                                DelResmodel = cnn.Query<FP_SLAB_DES>(strSql).ToList();
                                // The timestamp is taken once per slab, so every history row
                                // written for the same slab gets an identical SUB_TIME.
                                DateTime dt = System.DateTime.Now;
                                foreach (var drt in DelResmodel)
                                {
                                    var Dealmodel = new FP_SLAB_DES_HIS();
                                    Dealmodel = CopyToModel<FP_SLAB_DES, FP_SLAB_DES_HIS>(drt);
                                    Dealmodel.SUB_TIME = dt.ToString();
                                    cnn.Insert(Dealmodel);
                                }

                                FP_SLAB_DES slabmodel = new FP_SLAB_DES();
                                // The row to copy is looked up by the request's ID, not by
                                // SLAB_NO, so the two request fields must refer to the same record
                                // for the copy and the archived rows to match.
                                string strSql1 = "SELECT * FROM FP_SLAB_DES WHERE ID ='" + EscapeSqlLiteral(Convert.ToString(dr.ID)) + "'";
                                slabmodel = cnn.QuerySingle<FP_SLAB_DES>(strSql1);

                                // The fetched row is converted by GetTBDIBKDPDO and the converted
                                // object is inserted inside the same transaction.
                                var slabmodelTB = GetTBDIBKDPDO(slabmodel);
                                cnn.Insert(slabmodelTB);
                                // The HAN_DATE/HAN_RSL update runs last for this slab, after the
                                // history copy and the insert that read the original values.
                                cnn.Execute(strSqldate);

                            }
                        }
                        else//删除
                        {
                            // In delete mode, every FP_SLAB_DES row with the slab number of a "00"
                            // entry is removed, whatever its ID.
                            foreach (TB_SLAB_DES_Args dr in listdelAddModel)
                            {
                                if (dr.BLOCK_SEQ != "00") continue;
                                string strSql = string.Format("DELETE FROM FP_SLAB_DES  WHERE SLAB_NO = '{0}'", EscapeSqlLiteral(dr.SLAB_NO));
                                cnn.Execute(strSql);
                            }
                        }
                        // ok is not changed anywhere above, so the request reaches Commit whenever
                        // no exception is thrown, and any failure goes through the catch block
                        // instead.
                        if (ok)
                        {
                            RE.msg = "操作成功！";
                            RE.code = "1";
                            cnn.Commit();
                        }
                        else
                        {
                            RE.msg = "操作失败！";
                            RE.code = "0";
                            cnn.Rollback();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from a query, insert or execute rolls back the whole
                        // request, so no partial archive or delete remains.
                        cnn.Rollback();
                        RE.msg = "数据库错误！";
                        RE.code = "0";
                        logger.Error("DelSupAddSupersedeConfiram 报错", ex);
                    }
                }
                return RE;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal: A'B
        /// becomes A''B. A null becomes an empty string, so a missing slab number matches only rows
        /// whose SLAB_NO is ''.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Wraps one value in double quotes following the Windows command-line parsing convention,
        /// so the receiving program sees it as a single argument even with spaces or quotes. For
        /// example, a\"b becomes "a\\\"b", and C:\dir\ becomes "C:\dir\\".
        /// </summary>
        internal static string QuoteArgument(string value)
        {
            // Null and empty values come back unchanged rather than as "", so an empty PLT passes
            // no argument at all.
            if (string.IsNullOrEmpty(value)) return value;
            var sb = new System.Text.StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value)
            {
                // Backslashes are counted and held back, because how many to write depends on
                // whether a quote follows them.
                if (c == '\\') { backslashes++; continue; }
                if (c == '"')
                {
                    // Backslashes before a quote are doubled and one more is added to escape the
                    // quote itself: one backslash followed by a quote is written as three
                    // backslashes and the quote.
                    sb.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    // Backslashes not followed by a quote are literal to the parser and are
                    // written back unchanged.
                    sb.Append('\\', backslashes);
                }
                sb.Append(c);
                backslashes = 0;
            }
            // Trailing backslashes are doubled so that the closing quote appended next is not read
            // as escaped.
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        /// <summary>
        /// 手动执行板坯代用程序
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("ManualSlabC1")]
        public RequestEntity ManualSlabC1(TB_SLAB_DES_Args queryArgs)
        {
            lock (LOCK)
            {
                RequestEntity RE = new RequestEntity();
                try
                {
                    System.Diagnostics.Process noteProcess = new System.Diagnostics.Process();
                    // The executable path is read from the SlabHandle app setting on each call. If
                    // the setting is absent, Start throws, and the catch block reports failure.
                    noteProcess.StartInfo.FileName = System.Configuration.ConfigurationManager.AppSettings["SlabHandle"];
                    // PLT is quoted so that a plant value containing spaces or quotes reaches the
                    // program as exactly one argument.
                    noteProcess.StartInfo.Arguments = QuoteArgument(queryArgs.PLT);
                    noteProcess.Start();
                    // The thread polls HasExited without sleeping until the program ends, while
                    // still holding LOCK, so SendSlab requests wait for the external run too.
                    while (!noteProcess.HasExited)
                    {

                    }

                    // Exit code 1 is the only value treated as success. Code 0 or any other exit
                    // code returns code "0" and "操作失败！".
                    if (noteProcess.ExitCode == 1)
                    {
                        RE.msg = "操作成功！";
                        RE.code = "1";
                    }
                    else
                    {
                        RE.msg = "操作失败！";
                        RE.code = "0";
                    }
                }
                catch (Exception ex)
                {
                    RE.msg = "数据库错误！";
                    RE.code = "0";
                    logger.Error("AddSingleSup 报错", ex);
                }
                return RE;

            }
        }

        //查询板坯代用 历史数据共计

        [HttpPost]
        [Route("GetHisDataTol")]
        public RequestEntity GetHisDataTol(GpPlateQueryArgs QAGP)
        {
            // The service result is passed back unchanged as data.
            RequestEntity RE = new RequestEntity();
            try
            {
                // When the caller leaves both times unset (DateTime.MinValue), the window defaults
                // to the last six days up to now. For example, a call at 09:00 on the 10th queries
                // from 09:00 on the 4th. If only one time is set, both are passed on as received.
                if (QAGP.START_TIME == DateTime.MinValue && QAGP.END_TIME == DateTime.MinValue)
                {
                    QAGP.START_TIME = DateTime.Now.AddDays(-6);
                    QAGP.END_TIME = DateTime.Now;
                }
                var Temp = SlabSubstitutionService.GetHisDataTol(QAGP);
                RE.data = Temp;
                RE.msg = "操作成功！";
                RE.code = "1";
            }
            catch (Exception ex)
            {
                RE.msg = "数据库错误！";
                RE.code = "0";
                logger.Error("GetOrder 报错 : ", ex);
            }
            return RE;
        }

        //查询板坯代用 代用率
        [HttpPost]
        [Route("GetHisDataRate")]
        public RequestEntity GetHisDataRate(GpPlateQueryArgs QAGP)
        {
            RequestEntity RE = new RequestEntity();
            try
            {
                // This endpoint uses the same six-day default window, applied only when both times
                // are unset.
                if (QAGP.START_TIME == DateTime.MinValue && QAGP.END_TIME == DateTime.MinValue)
                {
                    QAGP.START_TIME = DateTime.Now.AddDays(-6);
                    QAGP.END_TIME = DateTime.Now;
                }
                var Temp = SlabSubstitutionService.GetHisDataRate(QAGP);
                RE.data = Temp;
                RE.msg = "操作成功！";
                RE.code = "1";
            }
            catch (Exception ex)
            {
                RE.msg = "数据库错误！";
                RE.code = "0";
                logger.Error("GetHisDataRate 报错 : ", ex);
            }
            return RE;
        }


        //查询板坯代用  理计重量占比
        [HttpPost]
        [Route("GetHisWGT")]
        public RequestEntity GetHisWGT(GpPlateQueryArgs QAGP)
        {
            RequestEntity RE = new RequestEntity();
            try
            {
                if (QAGP.START_TIME == DateTime.MinValue && QAGP.END_TIME == DateTime.MinValue)
                {
                    // The weight-share query defaults to a 30-day window instead of six days.
                    QAGP.START_TIME = DateTime.Now.AddDays(-30);
                    QAGP.END_TIME = DateTime.Now;
                }
                var Temp = SlabSubstitutionService.GetHisWGT(QAGP);
                RE.data = Temp;
                RE.msg = "操作成功！";
                RE.code = "1";
            }
            catch (Exception ex)
            {
                RE.msg = "数据库错误！";
                RE.code = "0";
                logger.Error("GetHisDataRate 报错 : ", ex);
            }
            return RE;
        }


        //查询板坯代用  饼图代用率占比

        [HttpPost]
        [Route("GetHisRate")]
        public RequestEntity GetHisRate(GpPlateQueryArgs QAGP)
        {
            RequestEntity RE = new RequestEntity();
            try
            {
                if (QAGP.START_TIME == DateTime.MinValue && QAGP.END_TIME == DateTime.MinValue)
                {
                    // The pie-chart rate also defaults to the last 30 days when both times are
                    // unset.
                    QAGP.START_TIME = DateTime.Now.AddDays(-30);
                    QAGP.END_TIME = DateTime.Now;
                }
                var Temp = SlabSubstitutionService.GetHisRate(QAGP);
                RE.data = Temp;
                RE.msg = "操作成功！";
                RE.code = "1";
            }
            catch (Exception ex)
            {
                RE.msg = "数据库错误！";
                RE.code = "0";
                logger.Error("GetHisDataRate 报错 : ", ex);
            }
            return RE;
        }



        //查询  计划时间范围
        [HttpPost]
        [Route("GetPeriodOftime")]
        public RequestEntity GetPeriodOftime(TB_PROCESS_DATA data)
        {
            RequestEntity RE = new RequestEntity();
            try
            {
                // The Chinese labels for real-time and batch are replaced by the codes "0" and "1"
                // before the service query. Any other TYPE value is passed through unchanged.
                if (data.TYPE == "实时") data.TYPE = "0";
                if (data.TYPE == "批量") data.TYPE = "1";

                // Here the times are yyyyMMdd strings, and the default covers seven days back from
                // today, applied only when both are null.
                if (data.START_TIME == null && data.END_TIME == null)
                {
                    data.START_TIME = DateTime.Now.AddDays(-7).ToString("yyyyMMdd");
                    data.END_TIME = DateTime.Now.ToString("yyyyMMdd");
                }
                DataTable source = SlabSubstitutionService.GetPeriodOftime(data);
                ArrayList arrlist = new ArrayList();
                if (source != null)
                {
                    if (source.Rows.Count > 0)
                    {
                        foreach (DataRow dr in source.Rows)
                        {
                            // Each row becomes a two-element pair: column 1 and column 3 as text.
                            // The columns are read by position, so the service query's column
                            // order decides what the caller receives.
                            string[] arrdata = new string[2];
                            arrdata[0] = dr[1].ToString();
                            arrdata[1] = dr[3].ToString();
                            arrlist.Add(arrdata);
                        }
                    }
                }
                // A null or empty table still returns success, with an empty list as data.
                RE.data = arrlist;
                RE.msg = "操作成功！";
                RE.code = "1";
            }
            catch (Exception ex)
            {
                RE.msg = "数据库错误！";
                RE.code = "0";
                logger.Error("GetOrder 报错 : ", ex);
            }
            return RE;
        }

        //查询炉次

        [HttpPost]
        [Route("GetPlateTotal")]
        public RequestEntity GetPlateTotal(GpPlateQueryArgs QAGP)
        {
            RequestEntity RE = new RequestEntity();
            try
            {
                // Unlike the neighbouring history queries, no default time window is applied, so
                // the arguments reach the service exactly as posted.
                var Temp = SlabSubstitutionService.GetPlateTotal(QAGP);
                RE.data = Temp;
                RE.msg = "操作成功！";
                RE.code = "1";
            }
            catch (Exception ex)
            {
                RE.msg = "数据库错误！";
                RE.code = "0";
                logger.Error("GetOrder 报错 : ", ex);
            }
            return RE;
        }

        //查询订单共计
        [HttpPost]
        [Route("GetOrderTotal")]
        public RequestEntity GetOrderTotal(GpPlateQueryArgs QAGP)
        {
            RequestEntity RE = new RequestEntity();
            try
            {
                // Order totals default to the same six-day window when both times are unset.
                if (QAGP.START_TIME == DateTime.MinValue && QAGP.END_TIME == DateTime.MinValue)
                {
                    QAGP.START_TIME = DateTime.Now.AddDays(-6);
                    QAGP.END_TIME = DateTime.Now;
                }
                var Temp = SlabSubstitutionService.GetOrderTotal(QAGP);
                RE.data = Temp;
                RE.msg = "操作成功！";
                RE.code = "1";
            }
            catch (Exception ex)
            {
                RE.msg = "数据库错误！";
                RE.code = "0";
                logger.Error("GetOrder 报错 : ", ex);
            }
            return RE;
        }

        //查询定植奇数合同
        [HttpPost]
        [Route("GetStockDate")]
        public RequestEntity GetStockDate(GpPlateQueryArgs QAGP)
        {
            RequestEntity RE = new RequestEntity();
            try
            {
                if (QAGP.START_TIME == DateTime.MinValue && QAGP.END_TIME == DateTime.MinValue)
                {
                    // Stock data defaults to a 30-day window when both times are unset.
                    QAGP.START_TIME = DateTime.Now.AddDays(-30);
                    QAGP.END_TIME = DateTime.Now;
                }
                var Temp = SlabSubstitutionService.GetStockDate(QAGP);
                RE.data = Temp;
                RE.msg = "操作成功！";
                RE.code = "1";
            }
            catch (Exception ex)
            {
                RE.msg = "数据库错误！";
                RE.code = "0";
                logger.Error("GetOrder 报错 : ", ex);
            }
            return RE;
        }



        /// <summary>
        // 当前数量，当前重量，计划重量，整支数
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("GetSlabWGT")]
        public RequestEntity GetSlabWGT()
        {
            RequestEntity RE = new RequestEntity();
            try
            {
                // The parameterless endpoints from here on take no filter and return whatever the
                // matching service call yields.
                var Temp = SlabSubstitutionService.GetSlabWgt();
                RE.data = Temp;
                RE.msg = "操作成功！";
                RE.code = "1";
            }
            catch (Exception ex)
            {
                RE.msg = "数据库错误！";
                RE.code = "0";
                logger.Error("GetHisDataRate 报错 : ", ex);
            }
            return RE;
        }


        /// <summary>
        // 板坯代用执行
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("GetSlabCcl")]
        public RequestEntity GetSlabCcl()
        {
            RequestEntity RE = new RequestEntity();
            try
            {
                // Returns the service's slab substitution execution data without reshaping it.
                var Temp = SlabSubstitutionService.GetSlabCcl();
                RE.data = Temp;
                RE.msg = "操作成功！";
                RE.code = "1";
            }
            catch (Exception ex)
            {
                RE.msg = "数据库错误！";
                RE.code = "0";
                logger.Error("GetHisDataRate 报错 : ", ex);
            }
            return RE;
        }
        /// <summary>
        // 板坯代用合同重量统计
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("GetSlabWgtSum")]
        public RequestEntity GetSlabWgtSum()
        {
            RequestEntity RE = new RequestEntity();
            try
            {
                // Returns the service's contract weight totals as data, with no arguments and no
                // date window.
                var Temp = SlabSubstitutionService.GetSlabWgtSum();
                RE.data = Temp;
                RE.msg = "操作成功！";
                RE.code = "1";
            }
            catch (Exception ex)
            {
                RE.msg = "数据库错误！";
                RE.code = "0";
                logger.Error("GetHisDataRate 报错 : ", ex);
            }
            return RE;
        }
        /// <summary>
        // 查询 板坯库存
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("GetSlabStock")]
        public RequestEntity GetSlabStock()
        {
            RequestEntity RE = new RequestEntity();
            try
            {
                // Returns the service's slab stock data as received.
                var Temp = SlabSubstitutionService.GetSlabStock();
                RE.data = Temp;
                RE.msg = "操作成功！";
                RE.code = "1";
            }
            catch (Exception ex)
            {
                RE.msg = "数据库错误！";
                RE.code = "0";
                logger.Error("GetHisDataRate 报错 : ", ex);
            }
            return RE;
        }

        //查询 时间范围   合同重量

        [HttpPost]
        [Route("GetSlabOftime")]
        public RequestEntity GetSlabOftime(TB_PROCESS_DATA data)
        {
            RequestEntity RE = new RequestEntity();
            try
            {
                // Uses the same TYPE mapping and seven-day yyyyMMdd default as GetPeriodOftime, so
                // both endpoints cover the same default period.
                if (data.TYPE == "实时") data.TYPE = "0";
                if (data.TYPE == "批量") data.TYPE = "1";

                if (data.START_TIME == null && data.END_TIME == null)
                {
                    data.START_TIME = DateTime.Now.AddDays(-7).ToString("yyyyMMdd");
                    data.END_TIME = DateTime.Now.ToString("yyyyMMdd");
                }
                DataTable source = SlabSubstitutionService.GetSlabOftime(data);
                ArrayList arrlist = new ArrayList();
                if (source != null)
                {
                    if (source.Rows.Count > 0)
                    {
                        foreach (DataRow dr in source.Rows)
                        {
                            string[] arrdata = new string[2];
                            arrdata[0] = dr[1].ToString();
                            // Column 3 passes through CommonUtils.ObjToInt before formatting, so
                            // this series carries its integer form rather than the raw text that
                            // GetPeriodOftime returns.
                            arrdata[1] = CommonUtils.ObjToInt(dr[3]).ToString();
                            arrlist.Add(arrdata);
                        }
                    }
                }
                RE.data = arrlist;
                RE.msg = "操作成功！";
                RE.code = "1";
            }
            catch (Exception ex)
            {
                RE.msg = "数据库错误！";
                RE.code = "0";
                logger.Error("GetOrder 报错 : ", ex);
            }
            return RE;
        }

        //查找合同
        [HttpPost]
        [Route("getBpOrderInfo")]
        public RequestEntity getBpOrderInfo(BP_ORDER_ITEM_QUERY BOI)
        {
            
            RequestEntity RE = new RequestEntity();
            try
            {
                // The query object goes to getOrderInfo, and its result becomes the response data
                // as it is.
                RE.data = getOrderInfo(BOI);
                RE.msg = "操作成功！";
                RE.code = "1";
            }
            catch (Exception ex)
            {
                RE.msg = "数据库错误！";
                RE.code = "0";
                logger.Error("GetSurplusMaterials 报错 : ", ex);
            }
            return RE;
        }

    }
}
