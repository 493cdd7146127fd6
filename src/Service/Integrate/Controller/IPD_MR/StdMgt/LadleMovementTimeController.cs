/*
 * Serves four POST endpoints under ipd/ipdMr/stdMgt that list, add, update and delete
 * EP_LADLE_TIME rows, following the same pattern as the hot-charging controller: SQL text built
 * per request, a fresh IDbContext from ObjectContainer key "db", and a RequestEntity carrying code
 * "1" or "0" with a message. Rows are identified by the four-field key PLT, PRC_LINE, STR_PROC and
 * END_PROC rather than a PK column. Update takes a two-element list where index 0 holds the
 * current key and index 1 the new values. Its duplicate check compares the rows found under the
 * new and old keys. LADLE_MOVE_TME is optional, but when present it must be numeric and short.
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
    #region 钢包移动时间控制器
    [RoutePrefix("ipd/ipdMr")]
    public class LadleMovementTimeController : ApiController
    {
        /// <summary>
        /// Written to only in the catch blocks, tagged with the endpoint name.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(object value)
        {
            // Null becomes an empty string, and each quote is doubled so the value stays inside
            // its literal: A'B becomes A''B.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 获取钢包移动时间数据
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("stdMgt/getLadleMovementTime")]
        public RequestEntity GetLadleMovementTime(EpLadleTimeQueryArgs queryArgs)
        {
            RequestEntity responseResult = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            // No PK column is selected; rows are told apart by the four key fields. The date and
            // time pairs are concatenated and converted under the INS_DATE and UPD_DATE aliases,
            // and WHERE 1=1 lets each filter start with AND.
            sb.AppendLine("SELECT PLT,PRC_LINE,STR_PROC,END_PROC , LADLE_MOVE_TME,to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP,to_date(UPD_DATE || UPD_TIME,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,UPD_TIME,UPD_EMP FROM EP_LADLE_TIME WHERE 1=1");
            // A null queryArgs returns every row.
            if (queryArgs != null)
            {
                // PLT, PRC_LINE, STR_PROC and END_PROC filters are substring matches, each added
                // only when non-blank.
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    sb.AppendLine(" AND PLT LIKE '%" + EscapeSql(queryArgs.PLT) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.PRC_LINE))
                    sb.AppendLine(" AND PRC_LINE LIKE '%" + EscapeSql(queryArgs.PRC_LINE) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.STR_PROC))
                    sb.AppendLine(" AND STR_PROC LIKE '%" + EscapeSql(queryArgs.STR_PROC) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.END_PROC))
                    sb.AppendLine(" AND END_PROC LIKE '%" + EscapeSql(queryArgs.END_PROC) + "%'");
                // Move-time bounds are added only when numeric per CommonUtils.IsNumber, unquoted
                // and inclusive. START 5 with END 10 keeps rows with LADLE_MOVE_TME from 5 through
                // 10.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_LADLE_MOVE_TME) && CommonUtils.IsNumber(queryArgs.START_LADLE_MOVE_TME))
                    sb.AppendLine(" AND LADLE_MOVE_TME >= " + queryArgs.START_LADLE_MOVE_TME + "");
                if (!string.IsNullOrWhiteSpace(queryArgs.END_LADLE_MOVE_TME) && CommonUtils.IsNumber(queryArgs.END_LADLE_MOVE_TME))
                    sb.AppendLine(" AND LADLE_MOVE_TME <= " + queryArgs.END_LADLE_MOVE_TME + "");
                // A blank ObjectToStr result, or the text "0001/1/1 0:00:00", skips the bound.
                // Otherwise the text is parsed by to_date and compared with the combined insert
                // date and time.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sb.AppendLine(" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.START_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sb.AppendLine(" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.END_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
            }
            try
            {
                using (IDbContext dc = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // 创建DataTable
                    sb.AppendLine("Order By INS_DATE DESC");
                    // The sorted SQL runs twice: mapped to EP_LADLE_TIME objects for data, then
                    // into a DataTable used only to count rows.
                    responseResult.data = dc.Query<EP_LADLE_TIME>(sb.ToString());
                    DataTable dt = dc.Query(sb.ToString());
                    // An empty result still returns code "1", with a different message.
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
                // Any failure in getting the context or in either query returns code "0"; the
                // detail is logged.
                responseResult.msg = "数据库错误！";
                responseResult.code = "0";
                logger.Error("GetLadleMovementTime 报错 : ", ex);
            }
            return responseResult;
        }
        /// <summary>
        /// 插入钢包移动时间
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("stdMgt/addLadleMovementTime")]
        public RequestEntity AddLadleMovementTime(dorrodor.IPD.Entity.IpdMr.StdMgt.EP_LADLE_TIME insertModel)
        {
            RequestEntity responseResult = new RequestEntity();
            StringBuilder sqlquery = new StringBuilder();
            // One timestamp feeds both INS_DATE and INS_TIME.
            DateTime now = DateTime.Now;
            try
            {
                // The key fields are checked in order, each required: PLT at most 2 chars,
                // PRC_LINE 1, STR_PROC 2, END_PROC 2. The first failure returns code "0" before
                // the database is touched.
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
                if (string.IsNullOrEmpty(insertModel.STR_PROC) || insertModel.STR_PROC.Length > 2)
                {
                    responseResult.msg = "离开工序不可为空且长度不可超过2！";
                    responseResult.code = "0";
                    return responseResult;
                }
                if (string.IsNullOrEmpty(insertModel.END_PROC) || insertModel.END_PROC.Length > 2)
                {
                    responseResult.msg = "到达工序不可为空且长度不可超过2！";
                    responseResult.code = "0";
                    return responseResult;
                }
                // LADLE_MOVE_TME may be empty. When given, "12345" fails on length (5) and a
                // non-numeric value fails IsNumber.
                if (!string.IsNullOrEmpty(insertModel.LADLE_MOVE_TME))
                {
                    if (insertModel.LADLE_MOVE_TME.Length > 4 || !CommonUtils.IsNumber(insertModel.LADLE_MOVE_TME))
                    {
                        responseResult.msg = "钢包移动时间长度不可超过4或不是数字！";
                        responseResult.code = "0";
                        return responseResult;
                    }
                }




                // The duplicate check uses only the four key fields, so a second row with the same
                // key but a different move time is refused.
                sqlquery.AppendLine("SELECT * FROM EP_LADLE_TIME WHERE 1=1 ");
                sqlquery.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND STR_PROC = '{2}' AND END_PROC = '{3}'  ", EscapeSql(insertModel.PLT), EscapeSql(insertModel.PRC_LINE), EscapeSql(insertModel.STR_PROC), EscapeSql(insertModel.END_PROC)));

                // Stamps are set after validation and before Insert: an 8-digit date and a 6-digit
                // time.
                insertModel.INS_DATE = now.ToString("yyyyMMdd");
                insertModel.INS_TIME = now.ToString("HHmmss");

                using (IDbContext dc = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // 创建DataTable
                    DataTable dt = dc.Query(sqlquery.ToString());
                    // A match on the key returns code "0" before Insert, on the same context.
                    if (dt.Rows.Count > 0)
                    {
                        responseResult.msg = "数据已存在，请确认后重试！";
                        responseResult.code = "0";
                        return responseResult;
                    }
                    // Only a positive Insert result sets success. A zero result leaves msg and
                    // code at RequestEntity's starting values.
                    if (dc.Insert(insertModel) > 0)
                    {
                        responseResult.msg = "操作成功";
                        responseResult.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the checks, the existence query or the insert, including a
                // null insertModel.
                responseResult.msg = "数据库错误！";
                responseResult.code = "0";
                logger.Error("AddLadleMovementTime 报错 : ", ex);
            }
            return responseResult;
        }
        /// <summary>
        /// 更新钢包移动时间
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("stdMgt/updLadleMovementTime")]
        public RequestEntity UpdLadleMovementTime(IList<dorrodor.IPD.Entity.IpdMr.StdMgt.EP_LADLE_TIME> requestData)
        {
            RequestEntity responseResult = new RequestEntity();
            // dt_query holds the rows found under the new key, and dt_query_after the rows found
            // under the old key; both feed the duplicate decision below.
            DataTable dt_query = new DataTable();
            DataTable dt_query_after = new DataTable();
            StringBuilder sqlquery = new StringBuilder();
            StringBuilder sqlquery_after = new StringBuilder();
            DateTime now = DateTime.Now;
            // Index 1 supplies the new values and receives the update stamps, while index 0
            // supplies the current key. Stamping and validation run before the try.
            requestData[1].UPD_DATE = now.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = now.ToString("HHmmss");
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
            if (string.IsNullOrEmpty(requestData[1].STR_PROC) || requestData[1].STR_PROC.Length > 2)
            {
                responseResult.msg = "离开工序不可为空且长度不可超过2！";
                responseResult.code = "0";
                return responseResult;
            }
            if (string.IsNullOrEmpty(requestData[1].END_PROC) || requestData[1].END_PROC.Length > 2)
            {
                responseResult.msg = "到达工序不可为空且长度不可超过2！";
                responseResult.code = "0";
                return responseResult;
            }
            // Same optional rule as on insert: an empty move time is allowed, otherwise at most 4
            // chars and numeric.
            if (!string.IsNullOrEmpty(requestData[1].LADLE_MOVE_TME))
            {
                if (requestData[1].LADLE_MOVE_TME.Length > 4 || !CommonUtils.IsNumber(requestData[1].LADLE_MOVE_TME))
                {
                    responseResult.msg = "钢包移动时间长度不可超过4或不是数字！";
                    responseResult.code = "0";
                    return responseResult;
                }
            }
            try
            {
                using (IDbContext dc = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Looks up rows under the new key taken from index 1.
                    sqlquery.AppendLine("SELECT * FROM EP_LADLE_TIME WHERE 1=1 ");
                    sqlquery.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND STR_PROC = '{2}' AND END_PROC = '{3}' ", EscapeSql(requestData[1].PLT), EscapeSql(requestData[1].PRC_LINE), EscapeSql(requestData[1].STR_PROC), EscapeSql(requestData[1].END_PROC)));

                    // Looks up rows under the old key taken from index 0.
                    sqlquery_after.AppendLine("SELECT * FROM EP_LADLE_TIME WHERE 1=1 ");
                    sqlquery_after.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND STR_PROC = '{2}' AND END_PROC = '{3}' ", EscapeSql(requestData[0].PLT), EscapeSql(requestData[0].PRC_LINE), EscapeSql(requestData[0].STR_PROC), EscapeSql(requestData[0].END_PROC)));


                    dt_query = dc.Query(sqlquery.ToString());
                    dt_query_after = dc.Query(sqlquery_after.ToString());
                    // The update is refused only when the new key finds rows and
                    // CommonUtils.CompareDataTable reports those rows as not matching the old
                    // key's rows. When the key is unchanged, both queries run identical SQL
                    // against the same rows, so only the move time or UPD_EMP is being edited.
                    // Moving to a key held by another row finds that other row instead.
                    if (dt_query.Rows.Count > 0 && ( !CommonUtils.CompareDataTable(dt_query, dt_query_after) ))
                    {
                        responseResult.msg = "数据已存在，请确认后重试！";
                        responseResult.code = "0";
                    }
                    else
                    {
                        // SET writes all fields from index 1, with LADLE_MOVE_TME as quoted text
                        // (empty when null). WHERE matches the old key from index 0, so every row
                        // under that key is changed.
                        if(dc.Execute("UPDATE EP_LADLE_TIME SET " +
                                                    string.Format(" PLT = '{0}' , PRC_LINE = '{1}' , STR_PROC = '{2}' , END_PROC = '{3}' , LADLE_MOVE_TME = '{4}' , UPD_DATE = '{5}',UPD_TIME='{6}',UPD_EMP = '{7}' ", EscapeSql(requestData[1].PLT), EscapeSql(requestData[1].PRC_LINE), EscapeSql(requestData[1].STR_PROC), EscapeSql(requestData[1].END_PROC), EscapeSql(requestData[1].LADLE_MOVE_TME), EscapeSql(requestData[1].UPD_DATE), EscapeSql(requestData[1].UPD_TIME), EscapeSql(requestData[1].UPD_EMP)) +
                                                    string.Format("WHERE 1=1 AND PLT = '{0}' AND PRC_LINE = '{1}' AND STR_PROC = '{2}' AND END_PROC = '{3}' ", EscapeSql(requestData[0].PLT), EscapeSql(requestData[0].PRC_LINE), EscapeSql(requestData[0].STR_PROC), EscapeSql(requestData[0].END_PROC))
                            ) > 0
                        )
                        {
                            responseResult.msg = "操作成功";
                            responseResult.code = "1";
                        }
                        else
                        {
                            // No row matched the old key, so nothing was updated.
                            responseResult.msg = "数据未发生改变，请确认后重试！";
                            responseResult.code = "0";
                        }
                    }
                    // Returning inside the using disposes the context first.
                    return responseResult;
                }
            }
            catch (Exception ex)
            {
                // Covers failures of either lookup, the comparison or the update.
                responseResult.msg = "数据库错误！";
                responseResult.code = "0";
                logger.Error("UpdLadleMovementTime 报错", ex);
                return responseResult;
            }
        }
        /// <summary>
        /// 删除钢包移动时间
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("stdMgt/delLadleMovementTime")]
        public RequestEntity DelLadleMovementTime(dorrodor.IPD.Entity.IpdMr.StdMgt.EP_LADLE_TIME delModel)
        {
            RequestEntity responseResult = new RequestEntity();
            StringBuilder sqlquery = new StringBuilder();
            try
            {
                sqlquery.AppendLine("DELETE FROM EP_LADLE_TIME WHERE 1=1 ");
                // Deletes every row matching the four key fields. The Execute count is ignored, so
                // a key that matches nothing still reports success.
                sqlquery.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND STR_PROC = '{2}' AND END_PROC = '{3}' ", EscapeSql(delModel.PLT), EscapeSql(delModel.PRC_LINE), EscapeSql(delModel.STR_PROC), EscapeSql(delModel.END_PROC)));
                using (IDbContext dc = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dc.Execute(sqlquery.ToString());
                    responseResult.msg = "操作成功";
                    responseResult.code = "1";
                }
            }
            catch (Exception ex)
            {
                // Any failure in building the statement, opening the context or executing it ends
                // here with code "0".
                responseResult.msg = "数据库错误！";
                responseResult.code = "0";
                logger.Error("DelLadleMovementTime 报错", ex);
            }
            return responseResult;
        }    
    }
    #endregion
}
