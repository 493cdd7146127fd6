/*
 * Serves web API endpoints for manually registered surplus plates kept in TB_PLATE_MANUAL, plus
 * two static physical-property checks. The query endpoint reads matching rows with SQL built from
 * the filters. It then gathers the rows' plate numbers and order keys into IN and OR conditions,
 * fetches plate and order details through SerSurMatSubService, and copies dimensions and specs
 * into extra DataTable columns. Insert, delete and cutting-flag endpoints write through an
 * IDbContext from ObjectContainer. Two endpoints pass plate numbers to an external program named
 * in configuration and serialize on the shared LOCK object. Results go back in a RequestEntity,
 * with code "1" for success and "0" for failure.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_PS;
using dorrodor.IPD.Entity.IPD_PS.QueryArgs;
using dorrodor.IPD.Entity.IpdPs;
using dorrodor.IPD.Service.IPD_PS;
using log4net;
using log4net.Config;
using Newtonsoft.Json.Linq;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection.Emit;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_PS
{
    /// <summary>
    /// 报表管理3 - 余料查询
    /// </summary>
    public partial class SurMatSubController : ApiController
    {
        /// <summary>
        /// 校验HK物理性能
        /// </summary>
        /// <param name="prP_PLATE"></param>
        /// <param name="prorder"></param>
        /// <returns></returns>
        public static Boolean ChkPhyHK(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorder)
        {

            // Finds the HK quality requirements for the order item and the HK test results for the
            // plate's sample. Only the first record of each list is compared further on.
            List<QP_QLTY_MATR_HK> lstp = gQP_QLTY_MATR_HK.Where(p => p.ORD_NO == prorder.ORD_NO && p.ORD_ITEM == prorder.ORD_ITEM).ToList();
            List<QP_TEST_RSLT_HK> lstP1 = gQP_TEST_RSLT_HK.Where(p => p.SMP_NO == prP_PLATE.SMP_NO).ToList();

            // An order item with no HK requirement passes unconditionally.
            if (lstp.Count == 0)
            {
                return true;
            }


            // When a requirement exists but the sample has no result yet, the plate is still
            // accepted. It is marked "P" in SUB_FULL, and the HK tag is appended to its
            // SUB_LACK_CON list so callers can see what is outstanding.
            if (lstP1.Count == 0)
            {
                prP_PLATE.SUB_FULL = "P";
                prP_PLATE.SUB_LACK_CON = prP_PLATE.SUB_LACK_CON + "/物理性能HK";
                return true;
            }

            // A minimum of zero means no crystallinity limit. Otherwise a result below the minimum
            // fails the plate: with a minimum of 50, a result of 45 returns false and 50 returns
            // true.
            if (ConverDataToDecimal(lstp[0].CRYSTALLINITY_MIN) != 0)
            {
                if (ConverDataToDecimal(lstP1[0].CRYSTALLINITY_RSLT) < ConverDataToDecimal(lstp[0].CRYSTALLINITY_MIN))
                {
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// 校验HM物理性能
        /// </summary>
        /// <param name="prP_PLATE"></param>
        /// <param name="prorder"></param>
        /// <returns></returns>
        public static Boolean ChkPhyHM(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorder)
        {

            // Same flow as ChkPhyHK, but it reads the HM requirement and result lists and compares
            // an upper limit instead of a lower one.
            List<QP_QLTY_MATR_HM> lstp = gQP_QLTY_MATR_HM.Where(p => p.ORD_NO == prorder.ORD_NO && p.ORD_ITEM == prorder.ORD_ITEM).ToList();
            List<QP_TEST_RSLT_HM> lstP1 = gQP_TEST_RSLT_HM.Where(p => p.SMP_NO == prP_PLATE.SMP_NO).ToList();

            if (lstp.Count == 0)
            {
                return true;
            }


            // A missing HM result marks the plate "P" and appends the HM tag to SUB_LACK_CON, but
            // still returns true.
            if (lstP1.Count == 0)
            {
                prP_PLATE.SUB_FULL = "P";
                prP_PLATE.SUB_LACK_CON = prP_PLATE.SUB_LACK_CON + "/物理性能HM";
                return true;
            }

            // A BR_MAX of zero disables the check. Otherwise a result above the maximum fails:
            // with a maximum of 3, a result of 4 returns false and 3 returns true.
            if (ConverDataToDecimal(lstp[0].BR_MAX) != 0)
            {
                if (ConverDataToDecimal(lstP1[0].BR_RST) > ConverDataToDecimal(lstp[0].BR_MAX))
                {
                    return false;
                }
            }
            return true;

        }
        /// <summary>
        /// 获取板材基本信息
        /// </summary>
        /// <param name="queryArgs"></param> 
        /// <returns></returns>
        [HttpPost, Route("getTbPLATEManual")]
        public RequestEntity getTbPLATEManual(TB_PLATE_MANUALQueryArgs queryArgs)
        {
            RequestEntity info = new RequestEntity();
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            // The SQL is in Oracle syntax. SUB_DATE joins the INS_DATE and INS_TIME text into one
            // timestamp, which is used both for output and for the time filters. "WHERE 1=1" lets
            // each filter below start with AND.
            sbSql.AppendLine("SELECT  FSD.*,TO_DATE(INS_DATE||INS_TIME, 'yyyy-mm-dd hh24:mi:ss') SUB_DATE  FROM   TB_PLATE_MANUAL  FSD WHERE 1=1 ");
            // A null argument object means no filters, so every row of the table is returned.
            if (queryArgs != null)
            {
                // Each text filter doubles single quotes before it is embedded in the quoted SQL
                // literal. Blank or whitespace-only values add no condition.
                if (!string.IsNullOrWhiteSpace(queryArgs.PLATE_NO))
                {
                    sbSql.AppendLine(" AND  FSD.PLATE_NO = '" + queryArgs.PLATE_NO.Replace("'", "''") + "'");
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.ORD_NO))
                {
                    sbSql.AppendLine(" AND  FSD.ORD_NO = '" + queryArgs.ORD_NO.Replace("'", "''") + "'");
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.ORD_ITEM))
                {
                    sbSql.AppendLine(" AND  FSD.ORD_ITEM = '" + queryArgs.ORD_ITEM.Replace("'", "''") + "'");
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                {
                    sbSql.AppendLine(" AND  FSD.PLT = '" + queryArgs.PLT.Replace("'", "''") + "'");
                }
                // A time whose text is empty or equals the default-date string adds no bound, so
                // an unset start or end time does not filter.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sbSql.AppendLine($" AND to_date(INS_DATE || INS_TIME  ,'yyyy-mm-dd hh24:mi:ss') >= to_date('{CommonUtils.ObjectToStr(queryArgs.START_TIME)}','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sbSql.AppendLine($" AND to_date(INS_DATE || INS_TIME  ,'yyyy-mm-dd hh24:mi:ss') <= to_date('{CommonUtils.ObjectToStr(queryArgs.END_TIME)}','yyyy-mm-dd hh24:mi:ss')");
            }
            sbSql.AppendLine(" ORDER BY TO_DATE(INS_DATE||INS_TIME, 'yyyy-mm-dd hh24:mi:ss') desc ");


            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    #region 初次获取基本信息，连带余料信息 一起获取
                    dt = context.Query(sbSql.ToString());

                    // Four condition strings are built from the result rows. The plate ones begin
                    // an IN list, and the order ones chain (ORD_NO, ORD_ITEM) pairs with OR. Each
                    // comes in two forms: one starts with OR and uses the GP/boi aliases, and the
                    // other starts with where and has no alias.
                    string platewheresql = " OR GP.PLATE_NO in ('";
                    string platesql = " where PLATE_NO in ('";
                    string ordwheresql = " OR (boi.ORD_NO = '";
                    string ordsql = " where (ORD_NO = '";
                    // These columns are not in TB_PLATE_MANUAL. They are filled from the plate and
                    // order lookups below, and they stay empty for rows with no match.
                    dt.Columns.Add("LEN");
                    dt.Columns.Add("WID");
                    dt.Columns.Add("THK");
                    dt.Columns.Add("APLY_STDSPEC");
                    dt.Columns.Add("ORD_LEN");
                    dt.Columns.Add("ORD_WID");
                    dt.Columns.Add("ORD_THK");
                    dt.Columns.Add("STDSPEC");
                    dt.Columns.Add("SUB_LACK_NUM");
                    if (dt.Rows.Count > 0)
                    {
                        int ileft = 0, iplate = 0;
                        foreach (DataRow row in dt.Rows)
                        {
                            // ileft counts the plates written into the current IN list. The first
                            // plate of a list needs no leading separator.
                            if (ileft == 0)
                            {
                                platewheresql += row["PLATE_NO"].ToString().Replace("'", "''");
                                platesql += row["PLATE_NO"].ToString().Replace("'", "''");
                            }
                            else
                            {
                                platewheresql += "','" + row["PLATE_NO"].ToString().Replace("'", "''");
                                platesql += "','" + row["PLATE_NO"].ToString().Replace("'", "''");
                            }
                            // After more than 900 plates, the current IN list is closed and a new
                            // one is opened with an OR, so that no single list reaches Oracle's
                            // 1000-item cap. At index 901 ileft becomes 1, and the increment below
                            // takes it to 2.
                            if (ileft > 900)
                            {
                                ileft = ileft - 900;
                                platewheresql += "') or GP.PLATE_NO in ('" + row["PLATE_NO"].ToString().Replace("'", "''");
                                platesql += "') or GP.PLATE_NO in ('" + row["PLATE_NO"].ToString().Replace("'", "''");
                            }
                            // The order condition is one long OR chain. Each row adds a closing
                            // "')" for the previous pair and then opens a new pair, so the final
                            // "')" below closes the last pair.
                            if (iplate == 0)
                            {
                                ordwheresql += row["ORD_NO"].ToString().Replace("'", "''") + "' and  boi.ORD_ITEM = '" + row["ORD_ITEM"].ToString().Replace("'", "''");
                                ordsql += row["ORD_NO"].ToString().Replace("'", "''") + "' and  ORD_ITEM = '" + row["ORD_ITEM"].ToString().Replace("'", "''");
                            }
                            else
                            {
                                ordwheresql += "') or  (boi.ORD_NO ='" + row["ORD_NO"].ToString().Replace("'", "''") + "' and  boi.ORD_ITEM = '" + row["ORD_ITEM"].ToString().Replace("'", "''");
                                ordsql += "') or  (ORD_NO ='" + row["ORD_NO"].ToString().Replace("'", "''") + "' and  ORD_ITEM = '" + row["ORD_ITEM"].ToString().Replace("'", "''");
                            }
                            ileft++;
                            iplate++;
                        }
                        platewheresql += "')";
                        platesql += "')";
                        ordwheresql += "')";
                        ordsql += "')";
                        // Both lookups catch and log their own errors and return an empty list. A
                        // failed plate lookup skips the whole enrichment loop, including the order
                        // columns.
                        IList<GP_PLATE> plates = GetSurplusMaterial(platewheresql, platesql);
                        IList<BP_ORDER_ITEM> lstBp_order_items = GetOrders(ordwheresql, ordsql);
                        if (plates.Count > 0)
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                // Uses the first plate whose PLATE_NO equals the row's value. Rows
                                // with no match keep empty plate columns.
                                GP_PLATE model = plates.Where(p => p.PLATE_NO == row["PLATE_NO"].ToString()).ToList().Count > 0 ? plates.Where(p => p.PLATE_NO == row["PLATE_NO"].ToString()).FirstOrDefault() : null;
                                if (model != null)
                                {
                                    row["LEN"] = model.LEN;
                                    row["WID"] = model.WID;
                                    row["THK"] = model.THK;
                                    row["APLY_STDSPEC"] = model.APLY_STDSPEC;
                                }
                                // Matches the order item on both ORD_NO and ORD_ITEM, and uses the
                                // first hit to fill the order dimensions, STDSPEC and
                                // SUB_LACK_NUM.
                                BP_ORDER_ITEM model1 = lstBp_order_items.Where(p => p.ORD_NO == row["ORD_NO"].ToString() && p.ORD_ITEM == row["ORD_ITEM"].ToString()).ToList().Count > 0 ? lstBp_order_items.Where(p => p.ORD_NO == row["ORD_NO"].ToString() && p.ORD_ITEM == row["ORD_ITEM"].ToString()).FirstOrDefault() : null;
                                if (model1 != null)
                                {
                                    row["ORD_LEN"] = model1.ORD_LEN;
                                    row["ORD_WID"] = model1.ORD_WID;
                                    row["ORD_THK"] = model1.ORD_THK;
                                    row["STDSPEC"] = model1.STDSPEC;
                                    row["SUB_LACK_NUM"] = model1.SUB_LACK_NUM;
                                }
                            }
                        }
                    }
                    #endregion
                    info.data = dt;
                    // An empty result is still code "1"; only the message differs. A database
                    // exception is what yields code "0".
                    if (dt.Rows.Count > 0)
                    {
                        info.msg = "操作成功！";
                        info.code = "1";
                    }
                    else
                    {
                        info.msg = "未找到查询所需数据！";
                        info.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                info.msg = "数据库错误！";
                info.code = "0";
                logger.Error("GetPLATESub 报错", ex);
            }
            return info;
        }
        /// <summary>
        /// 余料单件入库
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost, Route("AddSingleSup1")]
        public RequestEntity AddSingleSup1(IList<TB_PLATE_MANUAL> insertModel)
        {
            // LOCK is shared with TB_PLATE_MANUALVerification, so only one external plate-handling
            // run happens at a time across both endpoints.
            lock (LOCK)
            {
                RequestEntity info = new RequestEntity();
                DataTable dt = new DataTable();


                try
                {

                    string plateNos = string.Empty;
                    // Builds the argument text as quoted, comma-separated plate numbers: plates P1
                    // and P2 give 'P1','P2'. An empty list gives an empty argument string.
                    for (int i = 0; i < insertModel.Count; i++)
                    {
                        if (i == 0)
                        {
                            plateNos += "'" + insertModel[i].PLATE_NO.ToString() + "'";
                        }
                        else
                        {
                            plateNos += ",'" + insertModel[i].PLATE_NO.ToString() + "'";
                        }

                    }
                    Process pro = new Process();

                    // The executable path comes from the SinglePlateHandle appSettings entry. The
                    // plate list is passed as its command-line arguments.
                    pro.StartInfo.FileName = System.Configuration.ConfigurationManager.AppSettings["SinglePlateHandle"];
                    pro.StartInfo.Arguments = plateNos;
                    pro.Start();
                    // Polls HasExited until the external process ends, holding the lock for the
                    // whole run.
                    while (!pro.HasExited)
                    {
                    }
                    // Only exit code 1 counts as success; every other exit code is reported as a
                    // failure.
                    if (pro.ExitCode == 1)
                    {
                        info.msg = "操作成功！";
                        info.code = "1";
                    }
                    else
                    {
                        info.msg = "操作失败！";
                        info.code = "0";
                    }

                }
                catch (Exception ex)
                {
                    info.msg = "数据库错误！";
                    info.code = "0";
                    logger.Error("AddSingleSup 报错", ex);
                }
                return info;
            }
        }
        /// <summary>
        /// 删除余料基本信息
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost, Route("DelTbPLATEManual")]
        public RequestEntity DelTbPLATEManual(IList<TB_PLATE_MANUAL> delModel)
        {
            RequestEntity info = new RequestEntity();
            StringBuilder sbSql = new StringBuilder();

            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {


                    #region 删除余料实绩信息
                    // Each record is deleted in its own try block with no transaction. A failed
                    // delete is logged and flips isSuc, but deletes that already ran stay in
                    // effect and later records are still processed.
                    var isSuc = true;
                    foreach (var model in delModel)
                    {

                        try
                        {
                            //删除余料实绩信息
                            sbSql.Length = 0;
                            sbSql.AppendLine("DELETE FROM TB_PLATE_MANUAL WHERE 1=1 ");
                            // The row is matched on plate, order number and order item together. A
                            // null field is formatted as an empty string, so it compares against
                            // ''.
                            sbSql.AppendLine(string.Format(" AND PLATE_NO='{0}' AND ORD_NO = '{1}' AND ORD_ITEM = '{2}'  ", model.PLATE_NO?.Replace("'", "''"), model.ORD_NO?.Replace("'", "''"), model.ORD_ITEM?.Replace("'", "''")));
                            context.Execute(sbSql.ToString());
                            sbSql.Length = 0;
                        }
                        catch
                        {

                            logger.Error("该条记录删除失败: " + delModel.ToString());
                            isSuc = false;

                        }
                    }
                    // A single failure makes the whole call report code "0", even if other records
                    // were deleted.
                    info.msg = isSuc ? "操作成功" : "操作失败！";
                    info.code = isSuc ? "1" : "0";
                    #endregion
                }
            }
            catch (Exception ex)
            {
                info.msg = "数据库错误！";
                info.code = "0";
                logger.Error("DelTbOrdSpe 报错", ex);
            }
            return info;
        }
        /// <summary>
        /// 修改是否切割
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost, Route("UpdateTbPLATEManual")]
        public RequestEntity UpdateTbPLATEManual(IList<TB_PLATE_MANUAL> model)
        {
            RequestEntity info = new RequestEntity();

            StringBuilder sbSql = new StringBuilder();

            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    var isSuc = true;
                    // Each record is updated separately with no transaction, so partial success is
                    // possible. isSuc records whether any statement failed.
                    foreach (var item in model)
                    {
                        try
                        {
                            //修改制定板材的是其切割状态
                            sbSql.AppendLine("Update TB_PLATE_MANUAL  ");

                            sbSql.AppendLine(string.Format("set IS_CUTTING = '{0}' where PLATE_NO = '{1}' and ORD_NO = '{2}' and ORD_ITEM = '{3}'  ", item.IS_CUTTING?.Replace("'", "''"), item.PLATE_NO?.Replace("'", "''"), item.ORD_NO?.Replace("'", "''"), item.ORD_ITEM?.Replace("'", "''")));

                            context.Execute(sbSql.ToString());

                            // The builder is cleared after each statement and in the catch block.
                            // Otherwise the next record's UPDATE would be appended to the previous
                            // SQL text.
                            sbSql.Length = 0;   
                        }
                        catch
                        {
                            sbSql.Length = 0;
                            logger.Error("该条记录修改失败: " + model.ToString());
                            isSuc = false;
                        }
                    }
                    info.msg = isSuc ? "操作成功" : "操作失败！";
                    info.code = isSuc ? "1" : "0";
                }
            }
            catch (Exception ex)
            {
                info.msg = "数据库错误！";
                info.code = "0";
                logger.Error("UpdateTbPLATEManual 报错", ex);
            }
            return info;
        }

        /// <summary>
        /// 余料基础信息批量入库
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost, Route("AddTbPLATEManual")]
        public RequestEntity AddTbPLATEManual(IList<TB_PLATE_MANUAL> insertModel)
        {
            RequestEntity info = new RequestEntity();
            #region MyRegion
            DateTime dtNow = DateTime.Now;
            #endregion
            try
            {
                bool isSuccess = true;
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // All inserts share one transaction. The first insert that affects zero rows
                    // stops the loop and rolls back every earlier insert.
                    context.BeginTransaction();
                    foreach (TB_PLATE_MANUAL model in insertModel)
                    {
                        // Records without an order number or item are skipped silently and do not
                        // count as a failure. An empty or all-skipped list still commits and
                        // reports success.
                        if (string.IsNullOrEmpty(model.ORD_NO) || string.IsNullOrEmpty(model.ORD_ITEM))
                        {
                            continue;
                        }
                        // A null PLATE_NO throws here, and the catch below reports it as a
                        // database error.
                        model.PLATE_NO = model.PLATE_NO.Trim();
                        model.ORD_NO = model.ORD_NO.Trim();
                        // Left-pads the order item to three characters: "7" becomes "007", while
                        // "1234" stays as it is.
                        model.ORD_ITEM = model.ORD_ITEM.ToString().PadLeft(3, '0');
                        // Every record in the batch gets the same insert and update stamp, taken
                        // once before the loop. It is written as yyyyMMdd and HHmmss text, which
                        // the query endpoint later joins back into SUB_DATE.
                        model.INS_DATE = dtNow.ToString("yyyyMMdd");
                        model.INS_TIME = dtNow.ToString("HHmmss");
                        model.UPD_DATE = dtNow.ToString("yyyyMMdd");
                        model.UPD_TIME = dtNow.ToString("HHmmss");
                        if (context.Insert(model) == 0)
                        {
                            isSuccess = false;
                            break;
                        }
                    }

                    if (isSuccess)
                    {
                        info.msg = "操作成功！";
                        info.code = "1";
                        context.Commit();
                    }
                    else
                    {
                        info.msg = "操作失败！";
                        info.code = "0";
                        context.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                info.msg = "数据库错误！";
                info.code = "0";
                logger.Error("AddTbPLATEManual 报错 : ", ex);
                // When the exception text contains "00001", the generic error message is replaced
                // with the duplicate-insert message. The code stays "0".
                if (ex.ToString().Contains("00001"))
                {
                    info.msg = "重复插入！";
                }
            }
            return info;
        }

        /// <summary>
        /// 余料基础信息单个入库
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost, Route("AddTbPLATEManualOne")]
        public RequestEntity AddTbPLATEManualOne(TB_PLATE_MANUAL model)
        {
            RequestEntity info = new RequestEntity();
            #region MyRegion
            DateTime dtNow = DateTime.Now;
            #endregion
            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    context.BeginTransaction();
                    // With the order number or item missing, the transaction is rolled back and
                    // info is returned with neither msg nor code set.
                    if (string.IsNullOrEmpty(model.ORD_NO) || string.IsNullOrEmpty(model.ORD_ITEM))
                    {
                        context.Rollback();
                        return info;
                    }
                    model.ORD_NO = model.ORD_NO.Trim();
                    // The single-record path trims ORD_ITEM but does not zero-pad it, unlike the
                    // batch insert: "7" is stored as "7".
                    model.ORD_ITEM = model.ORD_ITEM.Trim();
                    model.PLATE_NO = model.PLATE_NO.Trim();
                    model.INS_DATE = dtNow.ToString("yyyyMMdd");
                    model.INS_TIME = dtNow.ToString("HHmmss");
                    model.UPD_DATE = dtNow.ToString("yyyyMMdd");
                    model.UPD_TIME = dtNow.ToString("HHmmss");
                    // Commits only when the insert reports at least one affected row; otherwise it
                    // rolls back and reports code "0".
                    if (context.Insert(model) > 0)
                    {
                        info.msg = "操作成功！";
                        info.code = "1";
                        context.Commit();
                    }
                    else
                    {
                        info.msg = "操作失败！";
                        info.code = "0";
                        context.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                info.msg = "数据库错误！";
                info.code = "0";
                logger.Error("AddTbPLATEManualOne 报错 : ", ex);
                // Applies the same duplicate-insert message rule as the batch insert.
                if (ex.ToString().Contains("00001"))
                {
                    info.msg = "重复插入！";
                }
            }
            return info;
        }

        /// <summary>
        /// 余料查询
        /// </summary>
        /// <param name="strWHerePlate"></param>
        /// <param name="strplate"></param>
        /// <returns></returns>
        public static IList<GP_PLATE> GetSurplusMaterial(string strWHerePlate, string strplate)
        {
            // Starts as an empty list, so a failure inside the try still returns Count 0 rather
            // than null.
            IList<GP_PLATE> gP_PLATEs = new List<GP_PLATE>();
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))//初始化
                {
                    // The two condition strings from getTbPLATEManual are passed on unchanged, and
                    // the service call runs inside the scope of the context opened here.
                    gP_PLATEs = SerSurMatSubService.GetAllMat(strWHerePlate, strplate);
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetSurplusMaterial 报错 : ", ex);
            }
            return gP_PLATEs;
        }
        /// <summary>
        /// 订单查询
        /// </summary>
        /// <param name="strWHereOrd"></param>
        /// <param name="strord"></param>
        /// <returns></returns>
        public static IList<BP_ORDER_ITEM> GetOrders(string strWHereOrd, string strord)
        {
            // Same pattern as GetSurplusMaterial: any exception is logged, and the empty list is
            // returned.
            IList<BP_ORDER_ITEM> gP_PLATEs = new List<BP_ORDER_ITEM>();
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))//初始化
                {
                    // Receives the OR-chained order-key conditions in their aliased and bare
                    // forms.
                    gP_PLATEs = SerSurMatSubService.GetOrder(strWHereOrd, strord);
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetSurplusMaterial 报错 : ", ex);
            }
            return gP_PLATEs;

        }
        /// <summary>
        /// Passes the given plates to the same external program as AddSingleSup1, under the same
        /// lock, and reports success only when it exits with code 1.
        /// </summary>
        [HttpPost, Route("TB_PLATE_MANUALVerification")]
        public RequestEntity TB_PLATE_MANUALVerification(IList<TB_PLATE_MANUAL> ltmanual)
        {
            lock (LOCK)
            {
                RequestEntity info = new RequestEntity();
                DataTable dt = new DataTable();
                try
                {
                    string plateNos = string.Empty;
                    // Produces the same quoted list as AddSingleSup1: "'P1", then "','P2", then a
                    // closing quote gives 'P1','P2'. An empty list gives an empty string.
                    for (int i = 0; i < ltmanual.Count; i++)
                    {
                        if (i == 0)
                        {
                            plateNos += "'" + ltmanual[i].PLATE_NO;
                        }
                        else
                        {
                            plateNos += "','" + ltmanual[i].PLATE_NO;
                        }
                        if (i == ltmanual.Count - 1)
                        {
                            plateNos += "'";
                        }
                    }
                    Process pro = new Process();
                    pro.StartInfo.FileName = System.Configuration.ConfigurationManager.AppSettings["SinglePlateHandle"];
                    pro.StartInfo.Arguments = plateNos;
                    pro.Start();
                    // Waits by polling until the external process has exited before it reads
                    // ExitCode.
                    while (!pro.HasExited)
                    {
                    }
                    if (pro.ExitCode == 1)
                    {
                        info.msg = "操作成功！";
                        info.code = "1";
                    }
                    else
                    {
                        info.msg = "操作失败！";
                        info.code = "0";
                    }
                }
                catch (Exception ex)
                {
                    // Unlike the other endpoints, the failure message returned here is the
                    // exception's own message, not a fixed text.
                    info.msg = ex.Message;
                    info.code = "0";
                    logger.Error("AddSingleSup 报错", ex);
                }
                return info;
            }
        }

    }
}
