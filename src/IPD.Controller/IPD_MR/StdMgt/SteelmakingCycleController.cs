/*
 * Exposes POST endpoints that list, add, update and delete rows of the EP_SMS_TTT table, where a
 * row is identified by the four columns PLT, PRC, PRC_LINE and STLGRD_GRP. Every action builds its
 * SQL text by concatenation, passing string values through EscapeSql, and opens an IDbContext
 * named "db" from ObjectContainer inside a using block. Each action answers with a RequestEntity
 * whose code is "1" for success and "0" for a rejected request or a caught exception. Add and
 * update first validate field lengths, then query by the key to refuse duplicates before writing,
 * and caught exceptions are logged through the shared static logger.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IpdMr.StdMgt;
using dorrodor.IPD.Entity.IpdMr.StdMgt.QueryArgs;
using Newtonsoft.Json;
using SOA.Persistent;
using SOA.Objects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web.Http;
using System.Windows.Forms;
using log4net;
using System.Net.Http;
using System.Reflection;

namespace dorrodor.IPD.Controller.IPD_MR.StdMgt {
    /// <summary>
    /// Combined with each action's Route, the endpoints resolve to ipd/ipdMr/stdMgt/&lt;action&gt;
    /// and accept only POST.
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class SteelmakingCycleController : ApiController {
        /// <summary>
        /// One logger shared by all requests, named after this controller's type, which is taken
        /// from the declaring type of the static initializer found through reflection.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'K
        /// becomes O''K. Null stays null, which the interpolated strings below render as nothing,
        /// giving ''.
        /// </summary>
        private static string EscapeSql(string value) {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the matching rows newest first. Every filter is optional, and a null queryArgs
        /// applies no filter and returns the whole table. Both an empty and a non-empty result give
        /// code "1"; only the message differs, so callers tell them apart by data or msg.
        /// </summary>
        [HttpPost, Route("stdMgt/getSteelmakingCycle")]
        public RequestEntity GetSteelmakingCycle(EpSmsTttQueryArgs queryArgs) {
            RequestEntity result = new RequestEntity();
            StringBuilder sqlSb = new StringBuilder();
            // WHERE 1=1 lets each optional filter below start with AND, whichever ones are
            // present. The date columns are rebuilt from the separate date and time text columns
            // with to_date.
            sqlSb.AppendLine("SELECT PLT,PRC ,PRC_LINE,STLGRD_GRP,NEED_TME,to_date(UPD_DATE || UPD_TIME,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,UPD_TIME,UPD_EMP,to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP FROM EP_SMS_TTT WHERE 1=1");

            if (queryArgs != null) {
                // Text filters are substring matches: PLT "A" yields LIKE '%A%' and matches any
                // plant code containing A.
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT)) sqlSb.AppendLine(" AND PLT LIKE '%" + EscapeSql(queryArgs.PLT) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.PRC)) sqlSb.AppendLine(" AND PRC  LIKE '%" + EscapeSql(queryArgs.PRC) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.PRC_LINE)) sqlSb.AppendLine(" AND PRC_LINE LIKE '%" + EscapeSql(queryArgs.PRC_LINE) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.STLGRD_GRP)) sqlSb.AppendLine(" AND STLGRD_GRP LIKE '%" + EscapeSql(queryArgs.STLGRD_GRP) + "%'");
                // NEED_TME bounds are inlined without quotes, so they are added only when IsNumber
                // passes and the text has at most 7 characters. Any other value drops that bound
                // instead of rejecting the request.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_NEED_TME) && CommonUtils.IsNumber(queryArgs.START_NEED_TME) && queryArgs.START_NEED_TME.Length < 8) sqlSb.AppendLine(" AND NEED_TME >= " + queryArgs.START_NEED_TME);
                if (!string.IsNullOrWhiteSpace(queryArgs.END_NEED_TME) && CommonUtils.IsNumber(queryArgs.END_NEED_TME) && queryArgs.END_NEED_TME.Length < 8) sqlSb.AppendLine(" AND NEED_TME <= " + queryArgs.END_NEED_TME);
                // The time filter is skipped when ObjectToStr yields empty text or exactly
                // "0001/1/1 0:00:00". Otherwise the printed text is quoted and handed to to_date
                // with a year-month-day hour-minute-second mask.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00") sqlSb.AppendLine(" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.START_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00") sqlSb.AppendLine(" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.END_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
            }
            try {
                using(IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db")) {
                    // ORDER BY is appended only after all filters, so it follows the whole WHERE
                    // clause.
                    sqlSb.AppendLine("Order By INS_DATE DESC");
                    // The same SQL runs twice: once mapped to EP_SMS_TTT objects for the reply,
                    // and once as a DataTable used only to count rows for the message.
                    result.data = dbContext.Query<EP_SMS_TTT>(sqlSb.ToString());
                    DataTable querData = dbContext.Query(sqlSb.ToString());
                    if(querData.Rows.Count > 0) {
                        result.msg = "操作成功！";
                        result.code = "1";
                    } else {
                        result.msg = "未找到查询所需数据！";
                        result.code = "1";
                    }
                }
            } catch (Exception e) {
                // Any failure gives code "0" and a generic database message, and the exception is
                // logged. data may already hold rows if only the second query failed.
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetSteelmakingCycle 报错 : ", e);
                return result;
            }
            return result;
        }

        /// <summary>
        /// Inserts one row after checking field lengths and making sure no row already has the same
        /// four key values. INS_DATE and INS_TIME are stamped from the server clock, replacing
        /// whatever the caller sent.
        /// </summary>
        [HttpPost, Route("stdMgt/addSteelmakingCycle")]
        public RequestEntity AddSteelmakingCycle(EP_SMS_TTT insertModel) {
            RequestEntity result = new RequestEntity();
            StringBuilder sqlWhere = new StringBuilder();
           
            DateTime date = DateTime.Now;
            try {
                // Key limits are: PLT and PRC 1 to 2 characters, PRC_LINE exactly 1, STLGRD_GRP 1
                // to 11. A null insertModel throws here inside the try and is reported as the
                // database error reply.
                if(string.IsNullOrEmpty(insertModel.PLT) || insertModel.PLT.Length > 2) {
                    result.msg = "工厂不可为空且长度不可超过2！";
                    result.code = "0";
                    return result;
                }
                if(string.IsNullOrEmpty(insertModel.PRC) || insertModel.PRC.Length > 2) {
                    result.msg = "工序不可为空且长度不可超过2！";
                    result.code = "0";
                    return result;
                }
                if(string.IsNullOrEmpty(insertModel.PRC_LINE) || insertModel.PRC_LINE.Length > 1) {
                    result.msg = "机号不可为空且长度不可超过1！";
                    result.code = "0";
                    return result;
                }
                if(string.IsNullOrEmpty(insertModel.STLGRD_GRP) || insertModel.STLGRD_GRP.Length > 11) {
                    result.msg = "钢种组不可为空且长度不可超过11或不是数字！";
                    result.code = "0";
                    return result;
                }
                // NEED_TME may be empty. When present it must be numeric and at most 4 characters,
                // e.g. "120" passes and "12345" fails.
                if(!string.IsNullOrEmpty(insertModel.NEED_TME))
                    if(insertModel.NEED_TME.Length > 4 || !CommonUtils.IsNumber(insertModel.NEED_TME)) {
                    result.msg = "需要时间长度不可超过4或不是数字！";
                    result.code = "0";
                    return result;
                }
                sqlWhere.AppendLine("SELECT * FROM EP_SMS_TTT WHERE 1=1 ");
                sqlWhere.AppendLine($"AND PLT = '{EscapeSql(insertModel.PLT)}' AND PRC_LINE = '{EscapeSql(insertModel.PRC_LINE)}' AND PRC = '{EscapeSql(insertModel.PRC)}' AND STLGRD_GRP = '{EscapeSql(insertModel.STLGRD_GRP)}'  ");
                
                // Stored as compact text, e.g. a clock time of 14:05:09 becomes INS_TIME "140509".
                insertModel.INS_DATE = date.ToString("yyyyMMdd");
                insertModel.INS_TIME = date.ToString("HHmmss");
                using(IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db")) {
                    // A match on all four keys rejects the insert with code "0". This check
                    // compares exact values, unlike the LIKE filters of the query endpoint.
                    DataTable sqlConditionData = dbContext.Query(sqlWhere.ToString());
                    if(sqlConditionData.Rows.Count > 0) {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }
                    // Success is set only when Insert reports a positive count.
                    int state = dbContext.Insert(insertModel);
                    if(state > 0) {
                        result.msg = "操作成功";
                        result.code = "1";
                    }
                }
            } catch (Exception e) {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddSteelmakingCycle 报错 : ", e);
                return result;
            }
            return result;
        }

        /// <summary>
        /// Expects a two-element list: element 0 holds the current key of the row to change, and
        /// element 1 holds the new values. Only element 1 is validated, with the same limits as
        /// AddSteelmakingCycle, and only it receives the UPD_DATE and UPD_TIME stamps.
        /// </summary>
        [HttpPost, Route("stdMgt/updSteelmakingCycle")]
        public RequestEntity UpdSteelmakingCycle(IList<EP_SMS_TTT> requestData) {
            RequestEntity result = new RequestEntity();
            DataTable newKeyData = new DataTable();
            DataTable oldKeyData = new DataTable();
            StringBuilder newKeySql = new StringBuilder();
            StringBuilder oldKeySql = new StringBuilder();
            DateTime date = DateTime.Now;
            // These rejections happen before the try block, so they return without logging.
            if(requestData == null) {
                result.msg = "传入的参数与需求参数不一致！";
                result.code = "0";
                return result;
            }
            if(requestData.Count != 2) {
                result.msg = "数组类型参数不一致,应为2！";
                result.code = "0";
                return result;
            }
            if(string.IsNullOrEmpty(requestData[1].PLT) || requestData[1].PLT.Length > 2) {
                result.msg = "工厂不可为空且长度不可超过2！";
                result.code = "0";
                return result;
            }
            if(string.IsNullOrEmpty(requestData[1].PRC) || requestData[1].PRC.Length > 2) {
                result.msg = "工序不可为空且长度不可超过2！";
                result.code = "0";
                return result;
            }
            if(string.IsNullOrEmpty(requestData[1].PRC_LINE) || requestData[1].PRC_LINE.Length > 1) {
                result.msg = "机号不可为空且长度不可超过1！";
                result.code = "0";
                return result;
            }
            if(string.IsNullOrEmpty(requestData[1].STLGRD_GRP) || requestData[1].STLGRD_GRP.Length > 11) {
                result.msg = "钢种组不可为空且长度不可超过11或不是数字！";
                result.code = "0";
                return result;
            }
            if(!string.IsNullOrEmpty(requestData[1].NEED_TME))
                if(requestData[1].NEED_TME.Length > 4 || !CommonUtils.IsNumber(requestData[1].NEED_TME)) {
                    result.msg = "需要时间长度不可超过4或不是数字！";
                    result.code = "0";
                    return result;
                }

            requestData[1].UPD_DATE = date.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = date.ToString("HHmmss");
            try {
                using(IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db")) {
                    newKeySql.AppendLine("SELECT * FROM EP_SMS_TTT WHERE 1=1 ");
                    newKeySql.AppendLine($"AND PLT = '{EscapeSql(requestData[1].PLT)}' AND PRC_LINE = '{EscapeSql(requestData[1].PRC_LINE)}' AND PRC = '{EscapeSql(requestData[1].PRC)}' AND STLGRD_GRP = '{EscapeSql(requestData[1].STLGRD_GRP)}' ");
                    oldKeySql.AppendLine("SELECT * FROM EP_SMS_TTT WHERE 1=1 ");
                    oldKeySql.AppendLine($"AND PLT = '{EscapeSql(requestData[0].PLT)}' AND PRC_LINE = '{EscapeSql(requestData[0].PRC_LINE)}' AND PRC = '{EscapeSql(requestData[0].PRC)}' AND STLGRD_GRP = '{EscapeSql(requestData[0].STLGRD_GRP)}' ");

                    // newKeyData finds any row already holding the target key, and oldKeyData
                    // finds the row being edited. Rows found under the new key count as a clash
                    // only if CompareDataTable reports them different from the old-key rows.
                    newKeyData = dbContext.Query(newKeySql.ToString());
                    oldKeyData = dbContext.Query(oldKeySql.ToString());
                    if(newKeyData.Rows.Count > 0 && !CommonUtils.CompareDataTable(newKeyData, oldKeyData)) {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }
                    // Rewrites all four key columns plus NEED_TME and the update audit fields on
                    // rows matching the old key. A null NEED_TME or UPD_EMP is written as the
                    // empty literal ''.
                    int state = dbContext.Execute("UPDATE EP_SMS_TTT SET " +
                        $"  PLT = '{EscapeSql(requestData[1].PLT)}' , PRC_LINE = '{EscapeSql(requestData[1].PRC_LINE)}' , PRC = '{EscapeSql(requestData[1].PRC)}' , STLGRD_GRP = '{EscapeSql(requestData[1].STLGRD_GRP)}' , NEED_TME = '{EscapeSql(requestData[1].NEED_TME)}' , UPD_DATE = '{requestData[1].UPD_DATE}',UPD_TIME='{requestData[1].UPD_TIME}',UPD_EMP = '{EscapeSql(requestData[1].UPD_EMP)}' "
                        + $"WHERE 1=1 AND PLT = '{EscapeSql(requestData[0].PLT)}' AND PRC_LINE = '{EscapeSql(requestData[0].PRC_LINE)}' AND PRC = '{EscapeSql(requestData[0].PRC)}'AND STLGRD_GRP = '{EscapeSql(requestData[0].STLGRD_GRP)}' ");
                    // A count of 0 means no row matched the old key, and it is returned as code
                    // "0".
                    if(state > 0) {
                        result.msg = "操作成功";
                        result.code = "1";
                    } else {
                        result.msg = "数据未发生改变，请确认后重试！";
                        result.code = "0";
                    }
                }
            } catch (Exception e) {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("UpdSteelmakingCycle 报错", e);
                return result;
            }
            return result;
        }

        /// <summary>
        /// Deletes rows whose four key columns equal the given values exactly, with no length
        /// checks. A null delModel throws inside the try and returns the database error reply.
        /// </summary>
        [HttpPost, Route("stdMgt/delSteelmakingCycle")]
        public RequestEntity DelSteelmakingCycle(EP_SMS_TTT delModel) {
            RequestEntity result = new RequestEntity();
            StringBuilder sqlDelete = new StringBuilder();
           
            try {
                sqlDelete.AppendLine("DELETE FROM EP_SMS_TTT WHERE 1=1 ");
                sqlDelete.AppendLine($"AND PLT = '{EscapeSql(delModel.PLT)}' AND PRC_LINE = '{EscapeSql(delModel.PRC_LINE)}' AND PRC = '{EscapeSql(delModel.PRC)}' AND STLGRD_GRP = '{EscapeSql(delModel.STLGRD_GRP)}' ");
                using(IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db")) {
                    int state = dbContext.Execute(sqlDelete.ToString());
                    result.msg = "操作成功";
                    result.code = "1";
                }
            } catch (Exception e) {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelSteelmakingCycle 报错", e);
                return result;
            }
            return result;
        }
    }
}
