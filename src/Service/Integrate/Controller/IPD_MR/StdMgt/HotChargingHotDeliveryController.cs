/*
 * Serves four POST endpoints under ipd/ipdMr/stdMgt that list, add, update and delete rows of
 * DELI_CHARGE_SPECI. Each endpoint builds SQL text, opens its own IDbContext from ObjectContainer
 * under the key "db" in a using block, and reports the outcome in a RequestEntity: code "1" with a
 * message on success, code "0" with a message on rejection or error. Add and update first check
 * field lengths, then refuse any PLT, PRC_LINE, THICK and PROCESS combination that already exists.
 * Update takes a two-element list: index 0 supplies the PK of the row to change and index 1 the
 * new values. Every quoted string value passes through EscapeSql.
 */
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Data;
using System.Text;
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using log4net;
using System.Collections.Generic;
using System.Reflection;
using System.Web.Http;
using dorrodor.IPD.Entity.IpdMr.StdMgt;
using dorrodor.IPD.Entity.IPD_MR.StdMgt.QueryArgs;

namespace dorrodor.IPD.Controller.IPD_MR.StdMgt
{
    #region 热装热送控制器

    [RoutePrefix("ipd/ipdMr")]
    public class HotChargingHotDeliveryController : ApiController
    {
        /// <summary>
        /// Shared by all endpoints and written to only from their catch blocks, which log the
        /// exception together with the endpoint name.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(object value)
        {
            // Convert.ToString turns null into an empty string, so a missing field is written as
            // ''. Doubling each quote keeps the value inside its SQL literal, for example O'Neil
            // becomes O''Neil.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 获取热装热送数据
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("stdMgt/getHotChargingHotDelivery")]
        public RequestEntity GetHotChargingHotDelivery(DeliChargeSpeciQueryArgs queryArgs)
        {
            RequestEntity responseResult = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // INS_DATE and INS_TIME, and likewise UPD_DATE and UPD_TIME, are concatenated and
            // converted to a date under the same aliases, while INS_TIME and UPD_TIME are also
            // returned raw. WHERE 1=1 lets every optional filter below start with AND.
            sb.AppendLine("SELECT PK,PLT,PRC_LINE,THICK,PROCESS,to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP,to_date(UPD_DATE || UPD_TIME,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,UPD_TIME,UPD_EMP FROM DELI_CHARGE_SPECI WHERE 1=1");
            // A null queryArgs adds no filters, so every row is returned.
            if (queryArgs != null)
            {
                // Text filters are substring matches: a PLT of "A" matches both "A1" and "BA".
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    sb.AppendLine(" AND PLT LIKE '%" + EscapeSql(queryArgs.PLT) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.PRC_LINE))
                    sb.AppendLine(" AND PRC_LINE LIKE '%" + EscapeSql(queryArgs.PRC_LINE) + "%'");
                // Thickness bounds are added only when the text passes CommonUtils.IsNumber, and
                // they are written unquoted. Both bounds are inclusive, so START_THICK 100 with
                // END_THICK 200 yields THICK >= 100 AND THICK <= 200.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_THICK) && CommonUtils.IsNumber(queryArgs.START_THICK))
                    sb.AppendLine(" AND THICK >= " + queryArgs.START_THICK + "");
                if (!string.IsNullOrWhiteSpace(queryArgs.END_THICK) && CommonUtils.IsNumber(queryArgs.END_THICK))
                    sb.AppendLine(" AND THICK <= " + queryArgs.END_THICK + "");
                if (!string.IsNullOrWhiteSpace(queryArgs.PROCESS))
                    sb.AppendLine(" AND PROCESS LIKE '%" + EscapeSql(queryArgs.PROCESS) + "%'");
                // The time bound is compared as text from CommonUtils.ObjectToStr. An empty
                // result, or one equal to "0001/1/1 0:00:00", means no lower bound. Otherwise the
                // same text is handed to to_date with the mask shown.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sb.AppendLine(" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.START_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
                // Same rule as the start time, giving an inclusive upper bound on the combined
                // insert date and time.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sb.AppendLine(" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.END_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
            }
            try
            {
                using (IDbContext dc = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // 创建DataTable
                    sb.AppendLine("Order By INS_DATE DESC");
                    // ORDER BY is appended only after every filter so that it ends the statement.
                    // The same SQL then runs twice: once into a DataTable, used only for its row
                    // count, and once mapped to DELI_CHARGE_SPECI objects returned as data.
                    dt = dc.Query(sb.ToString());
                    responseResult.data = dc.Query<DELI_CHARGE_SPECI>(sb.ToString());
                    // An empty result still returns code "1"; only the message differs.
                    if (dt.Rows.Count > 0)
                    {
                        responseResult.msg = "操作成功！";
                        responseResult.code = "1";
                    }
                    else
                    {
                        responseResult.msg = "未找到查询所需数据！";
                        responseResult.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from getting the context or running either query lands here. The
                // caller sees only a generic message; the detail goes to the log.
                responseResult.msg = "数据库错误！";
                responseResult.code = "0";
                logger.Error("GetHotChargingHotDelivery 报错 : ", ex);
            }
            return responseResult;
        }
        /// <summary>
        /// 插入热装热送数据
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("stdMgt/addHotChargingHotDelivery")]
        public RequestEntity AddHotChargingHotDelivery(dorrodor.IPD.Entity.IpdMr.StdMgt.DELI_CHARGE_SPECI insertModel)
        {
            RequestEntity responseResult = new RequestEntity();
            DataTable dt = new DataTable();
            StringBuilder sqlQuery = new StringBuilder();
            // A single timestamp feeds both INS_DATE and INS_TIME so the two always agree.
            DateTime now = DateTime.Now;
            try
            {
                // Checks run in the order PLT (at most 2 chars), PRC_LINE (1), THICK (at most 6,
                // numeric), PROCESS (at most 20). The first failure returns code "0" before any
                // database call. The checks sit inside the try, so a null insertModel ends in the
                // database-error response.
                if (string.IsNullOrEmpty(insertModel.PLT) || insertModel.PLT.Length > 2)
                {
                    responseResult.msg = "工厂不可为空且长度不可超过2！";
                    responseResult.code = "0";
                    return responseResult;
                }
                if (string.IsNullOrEmpty(insertModel.PRC_LINE) || insertModel.PRC_LINE.Length > 1)
                {
                    responseResult.msg = "机号不可为空且长度不可超过1！";
                    responseResult.code = "0";
                    return responseResult;
                }
                // THICK stays a string. "1234567" fails on length (7), and a non-numeric value
                // fails IsNumber.
                if (string.IsNullOrEmpty(insertModel.THICK) || insertModel.THICK.Length > 6 || !CommonUtils.IsNumber(insertModel.THICK))
                {
                    responseResult.msg = "板坯厚度不可为空,长度不可超过6位或者不是数字！";
                    responseResult.code = "0";
                    return responseResult;
                }
                if (string.IsNullOrEmpty(insertModel.PROCESS) || insertModel.PROCESS.Length > 20)
                {
                    responseResult.msg = "热装热送工艺不可为空,长度不可超过20！";
                    responseResult.code = "0";
                    return responseResult;
                }

                sqlQuery.AppendLine("SELECT * FROM DELI_CHARGE_SPECI WHERE 1=1 ");
                // The duplicate check needs an exact match on all four fields, with THICK compared
                // as quoted text.
                sqlQuery.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND THICK = '{2}' AND PROCESS = '{3}'", EscapeSql(insertModel.PLT), EscapeSql(insertModel.PRC_LINE), EscapeSql(insertModel.THICK), EscapeSql(insertModel.PROCESS)));

                // The stamps are set before Insert so the stored row carries them: an 8-digit date
                // and a 6-digit time, for example 14:05:09 becomes "140509".
                insertModel.INS_DATE = now.ToString("yyyyMMdd");
                insertModel.INS_TIME = now.ToString("HHmmss");

                using (IDbContext dc = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // 创建DataTable
                    dt = dc.Query(sqlQuery.ToString());
                    // The existence query and the insert share one context. A match returns code
                    // "0" before Insert runs.
                    if (dt.Rows.Count > 0)
                    {
                        responseResult.msg = "数据已存在，请确认后重试！";
                        responseResult.code = "0";
                        return responseResult;
                    }
                    // Only a positive Insert result sets success. If it returns 0, msg and code
                    // keep whatever RequestEntity starts with.
                    if (dc.Insert(insertModel) > 0)
                    {
                        responseResult.msg = "操作成功";
                        responseResult.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached on any failure during the checks, the duplicate query or the insert.
                responseResult.msg = "数据库错误！";
                responseResult.code = "0";
                logger.Error("AddHotChargingHotDelivery 报错 : ", ex);
            }
            return responseResult;
        }
        /// <summary>
        /// 更新热装热送数据
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("stdMgt/updHotChargingHotDelivery")]
        public RequestEntity UpdHotChargingHotDelivery(IList<dorrodor.IPD.Entity.IpdMr.StdMgt.DELI_CHARGE_SPECI> requestData)
        {
            RequestEntity responseResult = new RequestEntity();
            DataTable dt = new DataTable();
            StringBuilder sqlquery = new StringBuilder();
            DateTime now = DateTime.Now;
            // Index 1 carries the new values and gets the update stamps; index 0 is read only for
            // its PK. This stamping and the checks below run before the try, so an exception here
            // does not become the database-error response.
            requestData[1].UPD_DATE = now.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = now.ToString("HHmmss");
            // Same limits and order as AddHotChargingHotDelivery: PLT 2, PRC_LINE 1, THICK 6 and
            // numeric, PROCESS 20.
            if (string.IsNullOrEmpty(requestData[1].PLT) || requestData[1].PLT.Length > 2)
            {
                responseResult.msg = "工厂不可为空且长度不可超过2！";
                responseResult.code = "0";
                return responseResult;
            }
            if (string.IsNullOrEmpty(requestData[1].PRC_LINE) || requestData[1].PRC_LINE.Length > 1)
            {
                responseResult.msg = "机号不可为空且长度不可超过1！";
                responseResult.code = "0";
                return responseResult;
            }
            if (string.IsNullOrEmpty(requestData[1].THICK) || requestData[1].THICK.Length > 6 || !CommonUtils.IsNumber(requestData[1].THICK))
            {
                responseResult.msg = "板坯厚度不可为空,长度不可超过6位或者不是数字！";
                responseResult.code = "0";
                return responseResult;
            }
            if (string.IsNullOrEmpty(requestData[1].PROCESS) || requestData[1].PROCESS.Length > 20)
            {
                responseResult.msg = "热装热送工艺不可为空,长度不可超过20！";
                responseResult.code = "0";
                return responseResult;
            }
            try
            {
                using (IDbContext dc = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    sqlquery.AppendLine("SELECT * FROM DELI_CHARGE_SPECI WHERE 1=1 ");
                    // The duplicate check looks at the new values alone. Any matching row blocks
                    // the update, including the row being edited, so resubmitting the same four
                    // fields with only UPD_EMP changed returns "数据已存在".
                    sqlquery.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND THICK = '{2}' AND PROCESS = '{3}'  ", EscapeSql(requestData[1].PLT), EscapeSql(requestData[1].PRC_LINE), EscapeSql(requestData[1].THICK), EscapeSql(requestData[1].PROCESS)));

                    dt = dc.Query(sqlquery.ToString());
                    if (dt.Rows.Count > 0)
                    {
                        responseResult.msg = "数据已存在，请确认后重试！";
                        responseResult.code = "0";
                    }
                    else
                    {
                        // SET takes the four fields plus UPD_DATE, UPD_TIME and UPD_EMP from index
                        // 1, and WHERE matches the PK from index 0. INS_DATE, INS_TIME and INS_EMP
                        // are left as stored.
                        if (dc.Execute("UPDATE DELI_CHARGE_SPECI SET " +
                                                    string.Format("  PLT = '{0}' , PRC_LINE = '{1}' , THICK = '{2}' , PROCESS = '{3}' , UPD_DATE = '{4}',UPD_TIME='{5}',UPD_EMP = '{6}' ", EscapeSql(requestData[1].PLT), EscapeSql(requestData[1].PRC_LINE), EscapeSql(requestData[1].THICK), EscapeSql(requestData[1].PROCESS), EscapeSql(requestData[1].UPD_DATE), EscapeSql(requestData[1].UPD_TIME), EscapeSql(requestData[1].UPD_EMP)) +
                                                    string.Format("WHERE  PK = '{0}'  ", EscapeSql(requestData[0].PK))) > 0)
                        {
                            responseResult.msg = "操作成功";
                            responseResult.code = "1";
                        }
                        else
                        {
                            // Zero affected rows, for example when no row has the PK from index 0.
                            responseResult.msg = "数据未发生改变，请确认后重试！";
                            responseResult.code = "0";
                        }
                    }
                    // Returning inside the using disposes the context before the response goes
                    // back.
                    return responseResult;
                }
            }
            catch (Exception ex)
            {
                responseResult.msg = "数据库错误！";
                responseResult.code = "0";
                logger.Error("UpdHotChargingHotDelivery 报错", ex);
                return responseResult;
            }
        }
        /// <summary>
        /// 删除热装热送数据
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("stdMgt/delHotChargingHotDelivery")]
        public RequestEntity DelHotChargingHotDelivery(dorrodor.IPD.Entity.IpdMr.StdMgt.DELI_CHARGE_SPECI delModel)
        {
            RequestEntity responseResult = new RequestEntity();
            StringBuilder sqlquery = new StringBuilder();
            try
            {
                // Deletes by PK alone. The count returned by Execute is ignored, so a PK that
                // matches nothing still reports "操作成功".
                sqlquery.AppendLine("DELETE FROM DELI_CHARGE_SPECI WHERE 1=1 ");
                sqlquery.AppendLine(string.Format("AND PK = '{0}'  ", EscapeSql(delModel.PK)));
                using (IDbContext dc = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dc.Execute(sqlquery.ToString());
                    responseResult.msg = "操作成功";
                    responseResult.code = "1";
                }
            }
            catch (Exception ex)
            {
                // Covers failures from building the statement, opening the context or executing
                // the delete.
                responseResult.msg = "数据库错误！";
                responseResult.code = "0";
                logger.Error("DelHotChargingHotDelivery 报错", ex);
            }
            return responseResult;
        }
    }
    #endregion
}
