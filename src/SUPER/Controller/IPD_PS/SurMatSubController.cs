/*
 * Exposes Web API POST endpoints and static helpers for matching surplus plate material against
 * orders, for reading and updating the order-splitting configuration, and for reporting that
 * configuration's history. Each endpoint wraps its work in a try/catch and answers with a
 * RequestEntity. Its code is "1" on success and "0", with a database-error message, when anything
 * throws. UpdateTBPSConf also returns "2" when nothing changed. Exceptions are logged through the
 * class logger and never reach the client. Most data access goes through SerSurMatSubService,
 * while AddOrder, GetOrder and AddPDO open an IDbContext named "db" from ObjectContainer
 * themselves and release it with using; the static Get* helpers log failures and fall back to an
 * empty list.
 */
using dorrodor.IPD.Entity.IpdPs;
using dorrodor.IPD.Entity.IPD_PS;
using dorrodor.IPD.Service.IPD_PS;
using log4net;
using NPOI.HSSF.Record;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web.Http;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_PS.QueryArgs;
using dorrodor.IPD.Entity.IPD_MR.HotRoll;
using QP_STD_HEAD = dorrodor.IPD.Entity.IPD_PS.QP_STD_HEAD;
using System.Linq.Expressions;
using dorrodor.IPD.Entity.IPD_PS.RequestArgs;

namespace dorrodor.IPD.Controller.IPD_PS
{
    /// <summary>
    /// 管理厚板订单剩余materials和订单的
    /// </summary>
    public partial class SurMatSubController : ApiController
    {
        /// <summary>
        /// 添加余材
        /// </summary>
        /// <param name="gP_PLATE"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("addSurplusMaterial")]
        public RequestEntity AddSurplusMaterial(GP_PLATE gP_PLATE)
        {
            RequestEntity request = new RequestEntity();
            StringBuilder strWhere = new StringBuilder();
            DataTable dt = new DataTable();
            try
            {
                
                // AddSupersede receives the posted plate as it arrived and does all the work;
                // whatever it throws is turned into code "0" below, so the client never sees the
                // exception itself.
                AddSupersede(gP_PLATE);
                request.msg = "操作成功！";
                request.code = "1";
            }
            catch (Exception ex)
            {
                // Any failure, not only a database one, is reported with this same message; the
                // full exception goes only to the error log.
                request.msg = "数据库错误！";
                request.code = "0";
                logger.Error("AddSurplusMaterial 报错 : ", ex);
            }
            return request;
        }
        /// <summary>
        /// 添加重置
        /// </summary>
        /// <param name="gP_PLATE"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("addSurplusMaterialReset")]
        public RequestEntity AddSurplusMaterialReset(GP_PLATE gP_PLATE)
        {
            RequestEntity request = new RequestEntity();
            StringBuilder strWhere = new StringBuilder();
            DataTable dt = new DataTable();
            try
            {
                // ResetData is called without the posted plate, so the body's content has no
                // effect on what this endpoint does.
                ResetData();
                request.msg = "操作成功！";
                request.code = "1";
            }
            catch (Exception ex)
            {
                request.msg = "数据库错误！";
                request.code = "0";
                // This endpoint logs under the AddSurplusMaterial tag, so errors from both
                // endpoints appear under one name in the log.
                logger.Error("AddSurplusMaterial 报错 : ", ex);
            }
            return request;
        }

        /// <summary>
        /// 添加订单
        /// </summary>
        /// <param name="boi"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("addOrder")]
        public RequestEntity AddOrder(BP_ORDER_ITEM boi)
        {
            RequestEntity request = new RequestEntity();
            StringBuilder strWhere = new StringBuilder();
            DataTable dt = new DataTable();
            try
            {
                // The using block disposes the context on every path, including when the insert
                // throws and control jumps to the outer catch.
                using (IDbContext ctx = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    try
                    {
                        // The insert runs first; if it throws, the order is written to the info
                        // log and the exception is rethrown, so the outer catch still logs it and
                        // returns code "0".
                        ctx.Insert<BP_ORDER_ITEM>(boi);
                    }
                    catch
                    {
                        logger.Info("订单插入失败了:  "+boi.ToString());
                        throw;
                    }
                    
                    if (boi.PROD_CD == "PP")
                    {
                        if (boi.REC_STS == "2")
                        {
                            if (boi.ORD_STS == "E" || boi.ORD_STS == "D")
                            {
                                if (boi.ORD_KND == "A")
                                {
                                    lock (LOCK)
                                    {

                                    }
                                }
                            }
                        }
                    }
                    // Reached only after a successful insert; the status checks above do not
                    // change the response.
                    request.msg = "操作成功！";
                    request.code = "1";
                }
            }
            catch (Exception ex)
            {
                request.msg = "数据库错误！";
                request.code = "0";
                logger.Error("AddOrder 报错 : ", ex);
            }
            return request;
        }
        /// <summary>
        /// 获取订单
        /// </summary>
        /// <param name="gP_PLATE"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("getOrder")]
        public RequestEntity GetOrder(GP_PLATE gP_PLATE)
        {
            RequestEntity request = new RequestEntity();
            // Starts as an empty list, so when no candidate order matches the posted plate the
            // client receives an empty list in data.
            request.data = new List<BP_ORDER_ITEM>();
            StringBuilder strWhere = new StringBuilder();
            DataTable dt = new DataTable();
            // Base query for candidate items: PROD_CD 'PP', REC_STS '2', ORD_STS E or D and
            // ORD_KND 'A'. WHERE 1=1 lets every condition, including the two appended later, begin
            // with AND.
            strWhere.AppendLine("SELECT T.* from BP_ORDER_ITEM T  WHERE 1=1");
            strWhere.AppendLine(" AND T.PROD_CD = 'PP'");
            strWhere.AppendLine(" AND T.REC_STS = '2'");
            strWhere.AppendLine(" AND T.ORD_STS  IN('E', 'D') ");
            strWhere.AppendLine(" AND T.ORD_KND = 'A' ");
            try
            {
                using (IDbContext ctx = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Loads every candidate order once, then scans them in memory for the first
                    // whose thickness, width and length all equal the posted plate's.
                    IList<BP_ORDER_ITEM> objList = ctx.Query<BP_ORDER_ITEM>(strWhere.ToString());
                    foreach (BP_ORDER_ITEM obj in objList)
                    {
                        // Comparisons are exact equality; for example a plate with THK 20, WID
                        // 2500 and LEN 12000 matches only an order with exactly those three
                        // values, so an order differing in any one dimension is skipped.
                        if (gP_PLATE.THK == obj.ORD_THK)
                        {
                            if (gP_PLATE.WID == obj.ORD_WID)
                            {
                                if (gP_PLATE.LEN == obj.ORD_LEN)
                                {
                                    // Narrows the same base query to the matched item's ORD_NO and
                                    // ORD_ITEM. Prefixing with "" turns a null into an empty
                                    // string, and doubling each single quote keeps the value
                                    // inside its SQL literal.
                                    strWhere.AppendLine(" AND T.ORD_NO  =  '" + ("" + obj.ORD_NO).Replace("'", "''") + "' ");
                                    strWhere.AppendLine(" AND T.ORD_ITEM  =  '" + ("" + obj.ORD_ITEM).Replace("'", "''") + "' ");
                                    // The re-query replaces the empty list with the matching rows;
                                    // break ends the scan at the first candidate that matched, so
                                    // later matching orders are never considered.
                                    request.data = ctx.Query<BP_ORDER_ITEM>(strWhere.ToString());
                                    break;
                                }
                            }
                        }
                    }
                    // request.data was set to an empty list above, so this branch is taken only if
                    // ctx.Query returns null; an empty result still reports plain success.
                    if (request.data == null) {
                        request.msg = "操作成功未找到符合条件的数据！";
                        request.code = "1";
                    }
                    else
                    {
                        request.msg = "操作成功！";
                        request.code = "1";
                    }
                   
                }
            }
            catch (Exception ex)
            {
                request.msg = "数据库错误！";
                request.code = "0";
                logger.Error("GetOrder 报错 : ", ex);
            }
            return request;
        }
        /// <summary>
        /// 加载余材信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("AddSurTest")]
        public RequestEntity AddSurTest()
        {
            RequestEntity request = new RequestEntity();
            try
            {
                // Null is passed as the plate condition. Because GetSurplusMaterial catches its
                // own errors and returns an empty list, a failed load logs a count of 0 here
                // instead of reaching the catch below.
                gP_PLATEs = GetSurplusMaterial(null);
                // The loaded plates replace whatever gP_PLATEs held before this call.
                logger.Info("【余材信息】："+ gP_PLATEs.Count);
                request.msg = "操作成功！";
                request.code = "1";
            }
            catch (Exception ex)
            {
                request.msg = "数据库错误！";
                request.code = "0";
                logger.Error("GetOrder 报错 : ", ex);
            }
            return request;
        }
        /// <summary>
        /// 添加PDO
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("AddPDO")]
        public RequestEntity AddPDO(SupersedeRequestArgs delAddModel)
        {
            RequestEntity request = new RequestEntity();
            try
            {
                SUPERSEDE sUPERSEDE = new SUPERSEDE();
                // The posted ID is embedded as a quoted literal; "" + turns a null ID into an
                // empty string and doubled single quotes keep the value inside the literal.
                string strWHere = "SELECT * FROM SUPERSEDE WHERE ID ='" + ("" + delAddModel.ID).Replace("'", "''") + "'";
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // QuerySingle loads the SUPERSEDE row for that ID; GetTBDIBKDPDO maps it to a
                    // TBDIPDO, which is inserted through the same context before the using block
                    // disposes it.
                    sUPERSEDE = context.QuerySingle<SUPERSEDE>(strWHere);
                    //插入订单
                    TBDIPDO tBDIPDO = GetTBDIBKDPDO(sUPERSEDE);
                    context.Insert<TBDIPDO>(tBDIPDO);
                }
                request.msg = "操作成功！";
                request.code = "1";

            }
            catch (Exception ex)
            {
                request.msg = "数据库错误！";
                request.code = "0";
                logger.Error("GetOrder 报错 : ", ex);
            }
            return request;
        }


        /// <summary>
        /// 获取订单切分配置
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("GetTBPSConf")]
        public RequestEntity GetTBPSConf()
        {
            RequestEntity request = new RequestEntity();
            try
            {
                // Uses the parameterless overload, which returns the rule rows without a posted
                // filter; UpdateTBPSConf uses the overload that takes a config.
                request.data = SerSurMatSubService.GetTBPSRules();
                request.msg = "操作成功！";
                request.code = "1";

            }
            catch (Exception ex)
            {
                request.msg = "数据库错误！";
                request.code = "0";
                logger.Error("GetOrder 报错 : ", ex);
            }
            return request;
        }

        /// <summary>
        /// 获取处理数据
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("GetTB_PROCESS_DATA")]
        public RequestEntity GetTB_PROCESS_DATA(TB_PROCESS_DATA data)
        {
            RequestEntity request = new RequestEntity();
            try
            {
                //实时0 批量1
                if (data.TYPE == "实时")
                {
                    data.TYPE = "0";
                }
                // Only these two exact labels are translated; any other value, including an
                // already numeric code or null, reaches the service unchanged.
                if (data.TYPE == "批量")
                {
                    data.TYPE = "1";
                }
                request.data = SerSurMatSubService.GetTB_PROCESS_DATA(data);
                request.msg = "操作成功！";
                request.code = "1";

            }
            catch (Exception ex)
            {
                request.msg = "数据库错误！";
                request.code = "0";
                logger.Error("GetOrder 报错 : ", ex);
            }
            return request;
        }
        /// <summary>
        /// 修改订单切分配置表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("UpdateTBPSConf")]
        public RequestEntity UpdateTBPSConf(TB_PS_CONFIG prTBSubRules)
        {
            RequestEntity request = new RequestEntity();
            try
            {
                //查看订单切分配置表是否进行修改，如果一样则不需要操作
                IList<TB_PS_CONFIG> tB_PS_CONFIGs = SerSurMatSubService.GetTBPSRules(prTBSubRules);
                // Compares the first returned row field by field with the posted config. If the
                // service returns no rows, indexing [0] throws and the catch returns code "0"
                // without updating anything.
                if (tB_PS_CONFIGs[0].ID == prTBSubRules.ID && tB_PS_CONFIGs[0].LOOP_CYC== prTBSubRules.LOOP_CYC &&
                    tB_PS_CONFIGs[0].ORD_DAYS_DIFF == prTBSubRules.ORD_DAYS_DIFF && tB_PS_CONFIGs[0].PLATE_DAYS_DIFF == prTBSubRules.PLATE_DAYS_DIFF 
                    && tB_PS_CONFIGs[0].SUB_RATE == prTBSubRules.SUB_RATE && tB_PS_CONFIGs[0].SPLITTING_LEN == prTBSubRules.SPLITTING_LEN
                    && tB_PS_CONFIGs[0].SUB_RATE_SPEC == prTBSubRules.SUB_RATE_SPEC && tB_PS_CONFIGs[0].GENUINE_PRICE == prTBSubRules.GENUINE_PRICE
                    && tB_PS_CONFIGs[0].SCRAP_PRICE == prTBSubRules.SCRAP_PRICE && tB_PS_CONFIGs[0].CUTTING_COSTS == prTBSubRules.CUTTING_COSTS
                    && tB_PS_CONFIGs[0].TRANSPORT_COSTS == prTBSubRules.TRANSPORT_COSTS && tB_PS_CONFIGs[0].INSPECT_COSTS == prTBSubRules.INSPECT_COSTS
                    && tB_PS_CONFIGs[0].NI_CUTTING_COSTS == prTBSubRules.NI_CUTTING_COSTS && tB_PS_CONFIGs[0].HOISTING_WAREHOUSE == prTBSubRules.HOISTING_WAREHOUSE
                    && tB_PS_CONFIGs[0].HOISTING_COSTS == prTBSubRules.HOISTING_COSTS && tB_PS_CONFIGs[0].NI_STEEL_SCRAP_COSTS_5 == prTBSubRules.NI_STEEL_SCRAP_COSTS_5
                    && tB_PS_CONFIGs[0].NI_STEEL_SCRAP_COSTS_9 == prTBSubRules.NI_STEEL_SCRAP_COSTS_9 && tB_PS_CONFIGs[0].MINIMUM_PROFIT == prTBSubRules.MINIMUM_PROFIT)
                {
                    // The update still runs when every field matches; code "2" tells the client
                    // that no value actually changed.
                    SerSurMatSubService.UpdateTbPSConf(prTBSubRules);
                    request.msg = "数据未变更无需确认";
                    request.code = "2";
                    return request;
                }
                // Reached when at least one compared field differs, or when the first row's ID
                // differs from the posted ID.
                SerSurMatSubService.UpdateTbPSConf(prTBSubRules);
                request.msg = "操作成功！";
                request.code = "1";
            }
            catch (Exception ex)
            {
                request.msg = "数据库错误！";
                request.code = "0";
                logger.Error("GetOrder 报错 : ", ex);
            }
            return request;
        }


        /// <summary>
        /// 获取订单切分历史数据total
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("GetHisDataTol")]
        public RequestEntity GetHisDataTol(GpPlateQueryArgs QAGP)
        {
            RequestEntity request = new RequestEntity();
            try
            {
                // The default window applies only when both bounds are unset (DateTime.MinValue).
                // A request made at noon then covers noon six days earlier until now. If only one
                // bound is sent, both pass to the service as they are.
                if (QAGP.START_TIME == DateTime.MinValue && QAGP.END_TIME == DateTime.MinValue)
                {
                    QAGP.START_TIME = DateTime.Now.AddDays(-6);
                    QAGP.END_TIME = DateTime.Now;
                }
                request.data = SerSurMatSubService.GetHisDataTol(QAGP);
                request.msg = "操作成功！";
                request.code = "1";
            }
            catch (Exception ex)
            {
                request.msg = "数据库错误！";
                request.code = "0";
                logger.Error("GetOrder 报错 : ", ex);
            }
            return request;
        }
        /// <summary>
        /// 获取订单切分历史数据RATE
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("GetHisDataRate")]
        public RequestEntity GetHisDataRate(GpPlateQueryArgs QAGP)
        {
            RequestEntity request = new RequestEntity();
            try
            {
                // Same defaulting rule as GetHisDataTol: both bounds must be unset before the
                // six-day window is filled in.
                if (QAGP.START_TIME == DateTime.MinValue && QAGP.END_TIME == DateTime.MinValue)
                {
                    QAGP.START_TIME = DateTime.Now.AddDays(-6);
                    QAGP.END_TIME = DateTime.Now;
                }
                request.data = SerSurMatSubService.GetHisDataRate(QAGP);
                request.msg = "操作成功！";
                request.code = "1";

            }
            catch (Exception ex)
            {
                request.msg = "数据库错误！";
                request.code = "0";
                logger.Error("GetHisDataRate 报错 : ", ex);
            }
            return request;
        }
        /// <summary>
        /// 获取订单切分历史数据RATE和WGT
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("GetHisDataTotal")]
        public RequestEntity GetHisDataTotal(GpPlateQueryArgs QAGP)
        {
            RequestEntity request = new RequestEntity();
            try
            {
                // Same defaulting rule; a request with only one bound keeps the other at
                // DateTime.MinValue.
                if (QAGP.START_TIME == DateTime.MinValue && QAGP.END_TIME == DateTime.MinValue)
                {
                    QAGP.START_TIME = DateTime.Now.AddDays(-6);
                    QAGP.END_TIME = DateTime.Now;
                }
                request.data = SerSurMatSubService.GetHisDataTotal(QAGP);
                request.msg = "操作成功！";
                request.code = "1";
            }
            catch (Exception ex)
            {
                request.msg = "数据库错误！";
                request.code = "0";
                logger.Error("GetHisDataTotal 报错 : ", ex);
            }
            return request;
        }
        /// <summary>
        /// 获取订单切分历史数据重量
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("GetHisDataWGT")]
        public RequestEntity GetHisDataWGT(GpPlateQueryArgs QAGP)
        {
            RequestEntity request = new RequestEntity();
            try
            {
                // Same defaulting rule. The three queries below all receive this one QAGP, so they
                // cover the same window.
                if (QAGP.START_TIME == DateTime.MinValue && QAGP.END_TIME == DateTime.MinValue)
                {
                    QAGP.START_TIME = DateTime.Now.AddDays(-6);
                    QAGP.END_TIME = DateTime.Now;
                }
                // dtTol supplies one row per SUB_DATE with C1 to C3, SUB_NUM, IS_END, SUB_RATE and
                // PROFIT. dtREP supplies rows keyed by INS_DATE_DAY that are summed into each day.
                // dtRate supplies the rate shown on the total row.
                DataTable dtTol = SerSurMatSubService.GetHisDataWGT(QAGP);
                DataTable dtREP = SerSurMatSubService.GetREPHisData(QAGP);
                DataTable dtRate = SerSurMatSubService.GetHisRATE(QAGP);

                // Running totals across all days, used only to build the final summary row.
                double totSUB_NUM = 0;
                double totIS_END = 0;
                double totSYSTEM_COUNT = 0;
                double totSYSTEM_WGT = 0;
                double totSYSTEM_PROP_PERCENT = 0;
                double totART_COUNT = 0;
                double totART_WGT = 0;
                double totC1 = 0;
                double totC2 = 0;
                double totC3 = 0;
                double totPROFIT = 0;
                // The output has one row per dtTol row in dtTol's order, followed by one 合计
                // summary row.
                DataTable dataTable = new DataTable();
                dataTable.Columns.Add("SUB_DATE", typeof(string));
                dataTable.Columns.Add("SUB_RATE", typeof(double));
                dataTable.Columns.Add("SYSTEM_COUNT", typeof(double));
                dataTable.Columns.Add("SYSTEM_WGT", typeof(double));
                dataTable.Columns.Add("ART_COUNT", typeof(double));
                dataTable.Columns.Add("ART_WGT", typeof(double));
                dataTable.Columns.Add("SYSTEM_PROP_PERCENT", typeof(double));
                dataTable.Columns.Add("C1", typeof(double));
                dataTable.Columns.Add("C2", typeof(double));
                dataTable.Columns.Add("C3", typeof(double));
                dataTable.Columns.Add("SUB_NUM", typeof(double));
                dataTable.Columns.Add("PROFIT", typeof(double));
                dataTable.Columns.Add("IS_END", typeof(double));

                foreach (DataRow dr in dtTol.Rows)
                {
                    // Per-day sums, reset to zero for each dtTol row, so a day with no dtREP rows
                    // shows 0 in these five columns.
                    double SYSTEM_COUNT = 0;
                    double SYSTEM_WGT = 0;
                    double ART_COUNT = 0;
                    double ART_WGT = 0;
                    double SYSTEM_PROP_PERCENT = 0;
                    //汇总每一天的数据
                    foreach (DataRow drREP in dtREP.Rows)
                    { 
                        // Days are matched by their string forms, so INS_DATE_DAY and SUB_DATE
                        // must be formatted identically. The inner loop visits every dtREP row for
                        // every day.
                        if (drREP["INS_DATE_DAY"].ToString() == dr["SUB_DATE"].ToString())
                        {
                            if(!string.IsNullOrEmpty(drREP["SYSTEM_COUNT"].ToString()))
                            {
                                SYSTEM_COUNT = SYSTEM_COUNT + Convert.ToDouble(drREP["SYSTEM_COUNT"]);
                                totSYSTEM_COUNT = totSYSTEM_COUNT + Convert.ToDouble(drREP["SYSTEM_COUNT"]);
                            }
                            if (!string.IsNullOrEmpty(drREP["SYSTEM_WGT"].ToString()))
                            {
                                SYSTEM_WGT = SYSTEM_WGT + Convert.ToDouble(drREP["SYSTEM_WGT"]);
                                totSYSTEM_WGT = totSYSTEM_WGT + Convert.ToDouble(drREP["SYSTEM_WGT"]);
                            }
                            if (!string.IsNullOrEmpty(drREP["ART_COUNT"].ToString()))
                            {
                                ART_COUNT = ART_COUNT + Convert.ToDouble(drREP["ART_COUNT"]);
                                totART_COUNT = totART_COUNT + Convert.ToDouble(drREP["ART_COUNT"]);
                            }
                            if (!string.IsNullOrEmpty(drREP["ART_WGT"].ToString()))
                            {
                                ART_WGT = ART_WGT + Convert.ToDouble(drREP["ART_WGT"]);
                                totART_WGT = totART_WGT + Convert.ToDouble(drREP["ART_WGT"]);
                            }
                            if (!string.IsNullOrEmpty(drREP["SYSTEM_PROP_PERCENT"].ToString()))
                            {
                                // Day percentages are added, not averaged; two dtREP rows of 40
                                // and 60 for the same day show 100 for that day.
                                SYSTEM_PROP_PERCENT = SYSTEM_PROP_PERCENT + Convert.ToDouble(drREP["SYSTEM_PROP_PERCENT"]);
                                totSYSTEM_PROP_PERCENT = totSYSTEM_PROP_PERCENT + Convert.ToDouble(drREP["SYSTEM_PROP_PERCENT"]);
                            }
                        }
                    }
                   
                    double C1 = Convert.ToDouble(dr["C1"].ToString());
                    double C2 = Convert.ToDouble(dr["C2"].ToString());
                    double C3 = Convert.ToDouble(dr["C3"].ToString());
                    double SUB_NUM = Convert.ToDouble(dr["SUB_NUM"].ToString());
                    double IS_END = Convert.ToDouble(dr["IS_END"].ToString());
                    double SUB_RATE = Convert.ToDouble(dr["SUB_RATE"].ToString());
                    // Profit is rounded to two decimals per day before entering the total, so the
                    // total equals the sum of the displayed day values.
                    double PROFIT = Math.Round(Convert.ToDouble(dr["PROFIT"].ToString()),2);
                    totPROFIT = totPROFIT + PROFIT;
                    DataRow newRow = dataTable.NewRow();
                    // SUB_DATE is copied as is into a string column, which also lets the summary
                    // row hold its label there.
                    newRow["SUB_DATE"] = dr["SUB_DATE"];
                    newRow["SUB_RATE"] = SUB_RATE;
                    newRow["SYSTEM_COUNT"] = SYSTEM_COUNT;
                    newRow["SYSTEM_WGT"] = SYSTEM_WGT;
                    newRow["ART_COUNT"] = ART_COUNT;
                    newRow["ART_WGT"] = ART_WGT;
                    newRow["SYSTEM_PROP_PERCENT"] = SYSTEM_PROP_PERCENT;
                    newRow["C1"] = C1;
                    newRow["C2"] = C2;
                    newRow["C3"] = C3;
                    newRow["SUB_NUM"] = SUB_NUM;
                    newRow["PROFIT"] = PROFIT;
                    newRow["IS_END"] = IS_END;
                    dataTable.Rows.Add(newRow);

                    // Totals for these columns come only from dtTol, while the count and weight
                    // totals above come only from dtREP.
                    totSUB_NUM = totSUB_NUM + SUB_NUM;
                    totIS_END = totIS_END + IS_END;
                    totC1 = totC1 + C1;
                    totC2 = totC2 + C2;
                    totC3 = totC3 + C3;

                }
                // The summary row is appended even when dtTol has no rows, in which case all its
                // totals are zero.
                DataRow totRow = dataTable.NewRow();
                totRow["SUB_DATE"] = "合计";
                // The total rate is read from dtRate's first row and not derived from the days. An
                // empty dtRate throws here, and the request fails with code "0".
                totRow["SUB_RATE"] = Convert.ToDouble(dtRate.Rows[0]["SUB_RATE"].ToString());
                totRow["SYSTEM_COUNT"] = totSYSTEM_COUNT;
                totRow["SYSTEM_WGT"] = Math.Round(totSYSTEM_WGT,2);
                totRow["ART_COUNT"] = totART_COUNT;
                totRow["ART_WGT"] = totART_WGT;
                // The total share is recomputed from the counts: 30 SYSTEM_COUNT and 10 ART_COUNT
                // give 30/40*100 = 75.00. If both counts are 0, the double division yields NaN
                // instead of throwing.
                totRow["SYSTEM_PROP_PERCENT"] = Math.Round(totSYSTEM_COUNT/(totSYSTEM_COUNT+totART_COUNT)*100,2);
                totRow["C1"] = Math.Round(totC1, 2);
                totRow["C2"] = Math.Round(totC2, 2);
                totRow["C3"] = Math.Round(totC3, 2);
                totRow["SUB_NUM"] = Math.Round(totSUB_NUM, 2);
                totRow["PROFIT"] = Math.Round(totPROFIT, 2);
                totRow["IS_END"] = totIS_END;
               
                dataTable.Rows.Add(totRow);
                request.data = dataTable;
                request.msg = "操作成功！";
                request.code = "1";
            }
            catch (Exception ex)
            {
               
                request.msg = "数据库错误！";
                request.code = "0";
                logger.Error("GetHisDataTotal 报错 : ", ex);
            }
            return request;
        }

        /// <summary>
        /// 获取钢种厚度提前天数
        /// </summary>
        /// <returns></returns>
        public static IList<GP_THK_ADD> GetGPTHKADD()
        {
            //原始数据
            IList<GP_THK_ADD> tBPSConfigs = new List<GP_THK_ADD>();
            try
            {
                // Delegates directly to SerSurMatSubService.GetGPTHKADD without opening a context;
                // errors are logged under the GetTBPSRules tag.
                tBPSConfigs = SerSurMatSubService.GetGPTHKADD();
            }
            catch (Exception ex)
            {
                logger.Error("GetTBPSRules 报错 : ", ex);
            }
            return tBPSConfigs;
        }

        /// <summary>
        /// 获取牌号组扩展
        /// </summary>
        /// <returns></returns>
        public static IList<QP_STD_HEAD> GetQPSTDHEAD()
        {
            //原始数据
            IList<QP_STD_HEAD> tBPSConfigs = new List<QP_STD_HEAD>();
            try
            {
                // Delegates directly to SerSurMatSubService.GetQPSTDHEAD; a failure leaves the
                // empty list assigned above as the return value.
                tBPSConfigs = SerSurMatSubService.GetQPSTDHEAD();
            }
            catch (Exception ex)
            {
                logger.Error("GetTBPSRules 报错 : ", ex);
            }
            return tBPSConfigs;
        }

        /// <summary>
        /// 获取订单厚板订单切分规则数量
        /// </summary>
        /// <returns></returns>
        public static IList<TB_PS_CONFIG> GetTBPSRules()
        {
            //原始数据
            IList<TB_PS_CONFIG> tBPSConfigs = new List<TB_PS_CONFIG>();
            try
            {
                using (IDbContext ctx = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Calls the same parameterless service method as the GetTBPSConf endpoint, but
                    // a failure here yields an empty list instead of an error code.
                    tBPSConfigs = SerSurMatSubService.GetTBPSRules();
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetTBPSRules 报错 : ", ex);
            }
            return tBPSConfigs;
        }

        /// <summary>
        /// 获取厂内厚度提前天数
        /// </summary>
        /// <returns></returns>
        public static IList<REMA_PLA_SUBSI_WAREH_MANAGE> GetWarDiffDays()
        {
            //原始数据
            IList<REMA_PLA_SUBSI_WAREH_MANAGE> tBPSConfigs = new List<REMA_PLA_SUBSI_WAREH_MANAGE>();
            try
            {
                using (IDbContext ctx = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The service result replaces the empty list only when the call succeeds;
                    // errors log under the GetTBPSRules tag.
                    tBPSConfigs = SerSurMatSubService.GetWarDiffDays();
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetTBPSRules 报错 : ", ex);
            }
            return tBPSConfigs;
        }
        /// <summary>
        /// 获取未确认的订单
        /// </summary>
        /// <returns></returns>
        public static IList<SUPERSEDE> GetUnConSUPERSEDE()
        {
            //原始数据
            IList<SUPERSEDE> tBPSConfigs = new List<SUPERSEDE>();
            try
            {
                using (IDbContext ctx = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Errors log under the GetSurplusMaterial tag, not this method's name.
                    tBPSConfigs = SerSurMatSubService.GetUnConSUPERSEDE();
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetSurplusMaterial 报错 : ", ex);
            }
            return tBPSConfigs;
        }

        /// <summary>
        /// 返回Surplus_Material表，余材的表
        /// </summary>
        /// <returns></returns>
        public static IList<GP_PLATE> GetSurplusMaterial(string strWHerePlate)
        {
            //原始数据
            IList<GP_PLATE> tBPSConfigs = new List<GP_PLATE>();
            try
            {
                using (IDbContext ctx = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // strWHerePlate is passed unchanged to GetAllMat; AddSurTest supplies null
                    // here.
                    tBPSConfigs = SerSurMatSubService.GetAllMat(strWHerePlate);
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetSurplusMaterial 报错 : ", ex);
            }
            return tBPSConfigs;
        }
        /// <summary>
        /// 返回订单
        /// </summary>
        /// <returns></returns>
        public static IList<BP_ORDER_ITEM> GetOrders(string strWHereOrd)
        {
            //原始数据
            IList<BP_ORDER_ITEM> tBPSConfigs = new List<BP_ORDER_ITEM>();
            try
            {
                using (IDbContext ctx = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // strWHereOrd is passed unchanged to SerSurMatSubService.GetOrder; failures
                    // log under the GetSurplusMaterial tag.
                    tBPSConfigs = SerSurMatSubService.GetOrder(strWHereOrd);
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetSurplusMaterial 报错 : ", ex);
            }
            return tBPSConfigs;
        }
        /// <summary>
        /// 返回标准库的钢种组
        /// </summary>
        /// <returns></returns>
        public static IList<CP_TELMEREX_CHMC_SL> GetStandGroup()
        {
            //原始数据
            IList<CP_TELMEREX_CHMC_SL> tBPSConfigs = new List<CP_TELMEREX_CHMC_SL>();
            try
            {
                using (IDbContext ctx = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Takes no condition and returns whatever SerSurMatSubService.GetStandGroup
                    // yields, or an empty list on error.
                    tBPSConfigs = SerSurMatSubService.GetStandGroup();
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetStandGroup 报错 : ", ex);
            }
            return tBPSConfigs;
        }
        /// <summary>
        /// 返回化学成分
        /// </summary>
        /// <returns></returns>
        public static IList<QP_CHEM_RSLT> GetChemistry(string strWHereOrd)
        {
            //原始数据
            IList<QP_CHEM_RSLT> tBPSConfigs = new List<QP_CHEM_RSLT>();
            try
            {
                using (IDbContext ctx = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // strWHereOrd is passed unchanged to SerSurMatSubService.GetChemistry.
                    tBPSConfigs = SerSurMatSubService.GetChemistry(strWHereOrd);
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetChemistry 报错 : ", ex);
            }
            return tBPSConfigs;
        }
        /// <summary>
        /// 返回熔炼号
        /// </summary>
        /// <returns></returns>
        public static IList<FP_SLAB> GetHeat(string strWHerePlate)
        {
            //原始数据
            IList<FP_SLAB> tBPSConfigs = new List<FP_SLAB>();
            try
            {
                using (IDbContext ctx = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // strWHerePlate is passed unchanged to SerSurMatSubService.GetHeat; failures
                    // log under the GetChemistry tag.
                    tBPSConfigs = SerSurMatSubService.GetHeat(strWHerePlate);
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetChemistry 报错 : ", ex);
            }
            return tBPSConfigs;
        }

    }
}
