/*
 * Serves four HTTP POST endpoints under ipd/ipdMr/stdMgt that query, insert, update and delete
 * rows of the EP_SLAB_SIZE table. Each returns a RequestEntity whose code is "1" on success and
 * "0" on rejection or error, with a Chinese message. The query assembles a SELECT from optional
 * filters. Add and update check plant, line and the numeric bound fields with identical rules
 * before writing, and delete removes a row by ID. Every endpoint gets a new IDbContext named "db"
 * from the object container and disposes it in a using block. Exceptions thrown inside each try
 * are logged and reported as code "0".
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IpdMr.StdMgt;
using log4net;
using Newtonsoft.Json;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller
{
    // ========================查询==========================


    // 板坯尺寸维护
    [RoutePrefix("ipd/ipdMr")]
    public class SlabDimensionsController : ApiController
    {
        /// <summary>
        /// One logger for the whole controller, named after its type; every catch block writes to
        /// it.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Doubles each single quote so the value stays inside one SQL string literal, for example
        /// O'Neil becomes O''Neil. Null passes through as null; string.Format then renders it as an
        /// empty string, and a null appended with + adds nothing.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the SELECT text step by step and returns the matching rows in data, sorted by
        /// PLT. Called with null arguments, it returns every row of the table.
        /// </summary>
        [HttpPost]
        [Route("stdMgt/getSlabDimensions")]                 // 获取板坯尺寸维护
        public RequestEntity GetSlabDimensions(EpSlabSizeQueryArgs queryArgs)
        {
            RequestEntity result = new RequestEntity();

            StringBuilder sb = new StringBuilder();

            // Joins the stored date and time text into one date value, returned under the INS_DATE
            // and UPD_DATE aliases; the raw time columns are returned too. WHERE 1=1 lets every
            // optional filter below start with AND, whichever of them are present.
            sb.AppendLine("SELECT " +
                          "PLT," +
                          "PRC_LINE," +
                          "THK_MIN," +
                          "THK_MAX," +
                          "CON_THK_MAX," +
                          "WID_MIN," +
                          "WID_MAX," +
                          "LEN_MIN," +
                          "LEN_MAX," +
                          "WGT_MIN," +
                          "WGT_MAX," +
                          "CON_WID_MIN," +
                          "CON_WID_MAX," +
                          "CON_LEN_MIN," +
                          "CON_LEN_MAX," +
                          "BAN_LEN_MIN_1," +
                          "BAN_LEN_MAX_1," +
                          "USE_FL," +
                          "to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') as INS_DATE," +
                          "INS_TIME," +
                          "INS_EMP," +
                          "to_date(UPD_DATE || UPD_TIME,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE," +
                          "UPD_TIME," +
                          "UPD_EMP " +
                          ", ID " +
                          "FROM EP_SLAB_SIZE WHERE 1=1");
            // Null arguments skip every filter rather than throwing.
            if (queryArgs != null)
            {
                // Plant and line filters match substrings with LIKE '%…%', so a PLT filter of "A"
                // keeps both "A1" and "BA".
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    sb.AppendLine(" AND PLT LIKE '%" + EscapeSql(queryArgs.PLT) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.PRC_LINE))
                    sb.AppendLine(" AND PRC_LINE LIKE '%" + EscapeSql(queryArgs.PRC_LINE) + "%'");
                // Numeric bounds are pasted into the SQL unquoted, so each is applied only when
                // IsNumber accepts it; anything else drops that filter without an error. Each
                // bound compares the column of the same name: THK_MIN "200" adds "AND THK_MIN >=
                // 200", which keeps rows whose own lower bound is at least 200, and THK_MAX adds a
                // <= test on THK_MAX.
                if (!string.IsNullOrWhiteSpace(queryArgs.THK_MIN) && CommonUtils.IsNumber(queryArgs.THK_MIN) )
                    sb.AppendLine(" AND THK_MIN >= " + queryArgs.THK_MIN + "");
                if (!string.IsNullOrWhiteSpace(queryArgs.THK_MAX) && CommonUtils.IsNumber(queryArgs.THK_MAX))
                    sb.AppendLine(" AND THK_MAX <= " + queryArgs.THK_MAX + "");
                if (!string.IsNullOrWhiteSpace(queryArgs.WID_MIN) && CommonUtils.IsNumber(queryArgs.WID_MIN))
                    sb.AppendLine(" AND WID_MIN >= " + queryArgs.WID_MIN + "");
                if (!string.IsNullOrWhiteSpace(queryArgs.WID_MAX) && CommonUtils.IsNumber(queryArgs.WID_MAX))
                    sb.AppendLine(" AND WID_MAX <= " + queryArgs.WID_MAX + "");
                if (!string.IsNullOrWhiteSpace(queryArgs.LEN_MIN) && CommonUtils.IsNumber(queryArgs.LEN_MIN))
                    sb.AppendLine(" AND LEN_MIN >= " + queryArgs.LEN_MIN + "");
                if (!string.IsNullOrWhiteSpace(queryArgs.LEN_MAX) && CommonUtils.IsNumber(queryArgs.LEN_MAX))
                    sb.AppendLine(" AND LEN_MAX <= " + queryArgs.LEN_MAX + "");
                if (!string.IsNullOrWhiteSpace(queryArgs.WGT_MIN) && CommonUtils.IsNumber(queryArgs.WGT_MIN))
                    sb.AppendLine(" AND WGT_MIN >= " + queryArgs.WGT_MIN + "");
                if (!string.IsNullOrWhiteSpace(queryArgs.WGT_MAX) && CommonUtils.IsNumber(queryArgs.WGT_MAX))
                    sb.AppendLine(" AND WGT_MAX <= " + queryArgs.WGT_MAX + "");
                // START_TIME is turned into text with ObjectToStr and skipped when that text is
                // blank or equals the fixed literal compared here. Otherwise it becomes an
                // inclusive lower bound on the combined insert date and time.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sb.AppendLine(" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.START_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
                // END_TIME works the same way and gives an inclusive upper bound on the insert
                // moment.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sb.AppendLine(" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.END_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
            }

            try
            {
                using (IDbContext context = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY is appended after all filters so it ends the statement.
                    sb.AppendLine("Order By PLT ASC");
                    // The same SQL runs twice: once mapped to EP_SLAB_SIZE objects for the
                    // response, and once as a DataTable used only to count rows.
                    result.data = context.Query<EP_SLAB_SIZE>(sb.ToString());
                    DataTable dt = context.Query(sb.ToString());
                    // An empty result still returns code "1", so callers tell "no data" apart only
                    // by msg.
                    if (dt.Rows.Count > 0)
                    {
                        result.msg = "操作成功！";
                        result.code = "1";
                    }
                    else
                    {
                        result.msg = "未找到查询所需数据！";
                        result.code = "1";
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception from the context or either query lands here, and data stays as it
                // was before the failure.
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("getSlabDimensions 报错 : ", err);
            }
            return result;
        }

        // ========================新增==========================

        // 板坯尺寸维护
        [HttpPost]
        [Route("stdMgt/addSlabDimensions")]                  // 新增板坯尺寸维护
        public RequestEntity AddSlabDimensions(EP_SLAB_SIZE insertModel)
        {
            // Gives the model a new GUID as ID, checks its fields, stamps the insert date and time
            // and inserts it. The first failing check returns at once with code "0", so each
            // response carries only one message.
            RequestEntity result = new RequestEntity();
            // Read once, so the date and the time come from the same instant.
            DateTime now = DateTime.Now;
            // PLT must be non-empty and at most 2 characters, and PRC_LINE non-empty and at most
            // 1. The ID is assigned before these checks, but a rejected model is never written.
            try
            {
                // GUID
                insertModel.ID = CommonUtils.getGuid();
                // 判断输入是否为空
                if (String.IsNullOrEmpty(insertModel.PLT) || insertModel.PLT.Length > 2)
                {
                    result.msg = "工厂不可为空或长度不可超过2！";
                    result.code = "0";
                    return result;
                }
                else if (String.IsNullOrEmpty(insertModel.PRC_LINE) || insertModel.PRC_LINE.Length > 1)
                {
                    result.msg = "机号不可为空或长度不可超过1！";
                    result.code = "0";
                    return result;
                }
                // Each bound field is optional: an empty value is skipped. A filled value must
                // pass IsNumber and fit a character limit of 6 for thickness and width, 8 for
                // length and 15 for weight. For example, THK_MIN "1234567" fails because it has 7
                // characters. Sign and decimal point count toward the limit.
                if (!String.IsNullOrEmpty(insertModel.THK_MIN))
                {
                    if (!CommonUtils.IsNumber(insertModel.THK_MIN) || insertModel.THK_MIN.Length > 6)
                    {
                        result.msg = "厚度下限长度不可超过6或不是数字！";
                        result.code = "0";
                        return result;
                    }
                }
                if (!String.IsNullOrEmpty(insertModel.THK_MAX))
                {
                    if (!CommonUtils.IsNumber(insertModel.THK_MAX) || insertModel.THK_MAX.Length > 6)
                    {
                        result.msg = "厚度上限长度不可超过6或不是数字！";
                        result.code = "0";
                        return result;
                    }
                }
                if (!String.IsNullOrEmpty(insertModel.WID_MIN))
                {
                    if (!CommonUtils.IsNumber(insertModel.WID_MIN) || insertModel.WID_MIN.Length > 6)
                    {
                        result.msg = "宽度下限长度不可超过6或不是数字！";
                        result.code = "0";
                        return result;
                    }
                }
                if (!String.IsNullOrEmpty(insertModel.WID_MAX))
                {
                    if (!CommonUtils.IsNumber(insertModel.WID_MAX) || insertModel.WID_MAX.Length > 6)
                    {
                        result.msg = "宽度上限长度不可超过6或不是数字！";
                        result.code = "0";
                        return result;
                    }
                }
                if (!String.IsNullOrEmpty(insertModel.LEN_MIN))
                {
                    if (!CommonUtils.IsNumber(insertModel.LEN_MIN) || insertModel.LEN_MIN.Length > 8)
                    {
                        result.msg = "长度下限长度不可超过8或不是数字！";
                        result.code = "0";
                        return result;
                    }
                }
                if (!String.IsNullOrEmpty(insertModel.LEN_MAX))
                {
                    if (!CommonUtils.IsNumber(insertModel.LEN_MAX) || insertModel.LEN_MAX.Length > 8)
                    {
                        result.msg = "长度上限长度不可超过8或不是数字！";
                        result.code = "0";
                        return result;
                    }
                }
                if (!String.IsNullOrEmpty(insertModel.WGT_MIN))
                {
                    if (!CommonUtils.IsNumber(insertModel.WGT_MIN) || insertModel.WGT_MIN.Length > 15)
                    {
                        result.msg = "重量下限长度不可超过15或不是数字！";
                        result.code = "0";
                        return result;
                    }
                }
                if (!String.IsNullOrEmpty(insertModel.WGT_MAX))
                {
                    if (!CommonUtils.IsNumber(insertModel.WGT_MAX) || insertModel.WGT_MAX.Length > 15)
                    {
                        result.msg = "重量上限长度不可超过15或不是数字！";
                        result.code = "0";
                        return result;
                    }
                }

                // Stored as eight-digit date text and six-digit time text; a time of 14:05:09
                // becomes "140509".
                insertModel.INS_DATE = now.ToString("yyyyMMdd");
                insertModel.INS_TIME = now.ToString("HHmmss");
                using (IDbContext context = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Insert returns the affected row count; zero is reported as a failure with
                    // code "0".
                    if (context.Insert<EP_SLAB_SIZE>(insertModel) > 0)
                    {
                        result.msg = "操作成功";
                        result.code = "1";
                    }
                    else
                    {
                        result.msg = "操作失败";
                        result.code = "0";
                    }

                }
            }
            catch (Exception err)
            {
                // A null model also ends up here, because reading its ID or PLT inside the try
                // throws.
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddSlabDimensions 报错", err);
            }
            return result;
        }


        // ========================更新==========================

        // 板坯尺寸维护
        [HttpPost]
        [Route("stdMgt/updSlabDimensions")]                  // 更新板坯尺寸维护
        public RequestEntity UpdSlabDimensions(IList<EP_SLAB_SIZE> requestData)
        {
            // Expects at least two elements. Element 1 supplies the new values and element 0 only
            // the ID of the row to change. The indexing and checks run before the try, so a short
            // list or a null element throws out of the method instead of returning code "0".
            RequestEntity result = new RequestEntity();

            // Update date and time are stamped on element 1, the element whose values get written.
            DateTime now = DateTime.Now;
            requestData[1].UPD_DATE = now.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = now.ToString("HHmmss");

            // 判断输入是否为空或符合长度
            if (String.IsNullOrEmpty(requestData[1].PLT) || requestData[1].PLT.Length > 2)
            {
                // The checks that follow repeat the add rules exactly: plant at most 2 characters,
                // line at most 1, and numeric limits of 6, 6, 8 and 15.
                result.msg = "工厂不可为空或长度不可超过2！";
                result.code = "0";
                return result;
            }
            else if (String.IsNullOrEmpty(requestData[1].PRC_LINE) || requestData[1].PRC_LINE.Length > 1)
            {
                result.msg = "机号不可为空或长度不可超过1！";
                result.code = "0";
                return result;
            }
            if (!String.IsNullOrEmpty(requestData[1].THK_MIN))
            {
                if (!CommonUtils.IsNumber(requestData[1].THK_MIN) || requestData[1].THK_MIN.Length > 6)
                {
                    result.msg = "厚度下限长度不可超过6或不是数字！";
                    result.code = "0";
                    return result;
                }
            }
            if (!String.IsNullOrEmpty(requestData[1].THK_MAX))
            {
                if (!CommonUtils.IsNumber(requestData[1].THK_MAX) || requestData[1].THK_MAX.Length > 6)
                {
                    result.msg = "厚度上限长度不可超过6或不是数字！";
                    result.code = "0";
                    return result;
                }
            }
            if (!String.IsNullOrEmpty(requestData[1].WID_MIN))
            {
                if (!CommonUtils.IsNumber(requestData[1].WID_MIN) || requestData[1].WID_MIN.Length > 6)
                {
                    result.msg = "宽度下限长度不可超过6或不是数字！";
                    result.code = "0";
                    return result;
                }
            }
            if (!String.IsNullOrEmpty(requestData[1].WID_MAX))
            {
                if (!CommonUtils.IsNumber(requestData[1].WID_MAX) || requestData[1].WID_MAX.Length > 6)
                {
                    result.msg = "宽度上限长度不可超过6或不是数字！";
                    result.code = "0";
                    return result;
                }
            }
            if (!String.IsNullOrEmpty(requestData[1].LEN_MIN))
            {
                if (!CommonUtils.IsNumber(requestData[1].LEN_MIN) || requestData[1].LEN_MIN.Length > 8)
                {
                    result.msg = "长度下限长度不可超过8或不是数字！";
                    result.code = "0";
                    return result;
                }
            }
            if (!String.IsNullOrEmpty(requestData[1].LEN_MAX))
            {
                if (!CommonUtils.IsNumber(requestData[1].LEN_MAX) || requestData[1].LEN_MAX.Length > 8)
                {
                    result.msg = "长度上限长度不可超过8或不是数字！";
                    result.code = "0";
                    return result;
                }
            }
            if (!String.IsNullOrEmpty(requestData[1].WGT_MIN))
            {
                if (!CommonUtils.IsNumber(requestData[1].WGT_MIN) || requestData[1].WGT_MIN.Length > 15)
                {
                    result.msg = "重量下限长度不可超过15或不是数字！";
                    result.code = "0";
                    return result;
                }
            }
            if (!String.IsNullOrEmpty(requestData[1].WGT_MAX))
            {
                if (!CommonUtils.IsNumber(requestData[1].WGT_MAX) || requestData[1].WGT_MAX.Length > 15)
                {
                    result.msg = "重量上限长度不可超过15或不是数字！";
                    result.code = "0";
                    return result;
                }
            }
            try
            {
                using (IDbContext context = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Every value is written as a quoted string literal, numeric bounds included.
                    // A null bound is written as an empty literal, because string.Format renders
                    // null as "". The WHERE clause uses element 0's ID; element 1's ID is never
                    // read. The CON_*, BAN_* and USE_FL columns are left unchanged.
                    if (context.Execute("UPDATE EP_SLAB_SIZE SET " +
                            string.Format(" PLT = '{0}' , PRC_LINE = '{1}' , THK_MIN = '{2}' , THK_MAX = '{3}' , WID_MIN = '{4}' , WID_MAX = '{5}' ,  LEN_MIN = '{6}' , LEN_MAX = '{7}',WGT_MIN = '{8}', WGT_MAX = '{9}', UPD_DATE = '{10}',UPD_TIME='{11}',UPD_EMP = '{12}' ",
                                EscapeSql(requestData[1].PLT), EscapeSql(requestData[1].PRC_LINE), EscapeSql(requestData[1].THK_MIN), EscapeSql(requestData[1].THK_MAX), EscapeSql(requestData[1].WID_MIN), EscapeSql(requestData[1].WID_MAX), EscapeSql(requestData[1].LEN_MIN), EscapeSql(requestData[1].LEN_MAX), EscapeSql(requestData[1].WGT_MIN), EscapeSql(requestData[1].WGT_MAX), requestData[1].UPD_DATE, requestData[1].UPD_TIME, EscapeSql(requestData[1].UPD_EMP)) +
                            string.Format("WHERE 1=1 AND ID = '{0}'  ", EscapeSql(requestData[0].ID))
                            ) > 0)
                    {
                        result.msg = "操作成功";
                        result.code = "1";
                    }
                    else
                    {
                        // Zero affected rows means no row has element 0's ID, and that case
                        // returns code "0".
                        result.msg = "数据未发生改变，请确认后重试！";
                        result.code = "0";
                    }
                }
                // Both branches inside the try return the result built above.
                return result;
            }
            catch (Exception err)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                // The log text names a different operation, so search by this message when tracing
                // update failures.
                logger.Error("UpdStdMgtInfos 报错", err);
                return result;
            }
        }

        // ========================删除==========================

        // 板坯尺寸维护
        [HttpPost]
        [Route("stdMgt/delSlabDimensions")]                  // 删除板坯尺寸维护
        public RequestEntity DelSlabDimensions(EP_SLAB_SIZE delModel)
        {
            // Deletes the single row whose ID matches the model's, with the ID escaped and quoted.
            RequestEntity result = new RequestEntity();

            StringBuilder sb = new StringBuilder();
            try
            {
                // WHERE 1=1 keeps the ID condition in the same AND form the query endpoint uses.
                sb.AppendLine("DELETE FROM EP_SLAB_SIZE WHERE 1=1 ");
                // A null model throws here inside the try and is reported as a database error with
                // code "0". A null ID renders as '' and so matches only a row whose ID is that
                // empty literal.
                sb.AppendLine(string.Format("AND ID = '{0}' ", EscapeSql(delModel.ID)));
                using (IDbContext context = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The affected-row count is ignored, so "操作成功" with code "1" is returned even
                    // when no row had that ID.
                    context.Execute(sb.ToString());
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception err)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                // The log text names a different operation, so search by this message when tracing
                // delete failures.
                logger.Error("AddStdMgtInfos 报错", err);
            }
            return result;
        }
    }
}
