/*
 * Serves a grid of steel-grade grouping rows stored in CP_TELMEREX_CHMC_NEW, with HTTP POST
 * endpoints to query, insert, update and delete rows keyed by STLGRD. Every endpoint builds SQL
 * text, escaping quotes with EscapeSql, and opens its own "db" IDbContext from ObjectContainer
 * inside a using block. Each one returns a RequestEntity whose code is "1" on success and "0" on a
 * validation or database failure, with a message in msg. Insert and update share the same field
 * rules and stamp their own date and time columns. Any exception is logged through the shared
 * logger and turned into a generic database-error reply.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.StdMgt.QueryArgs;
using dorrodor.IPD.Entity.IpdMr;
using dorrodor.IPD.Entity.IpdMr.StdMgt;
using log4net;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_MR.StdMgt
{
    /// <summary>
    /// 异钢种合炉标准
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class MultiGroupFurnaceController : ApiController
    {
        /// <summary>
        /// log4net日志
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'K
            // becomes O''K; a null input stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取异钢种合炉表单
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost, Route("stdMgt/getMultiGroupFurnace")]
        public RequestEntity GetMultiGroupFurnace(CpTelmerexChmcNewQueryArgs queryArgs)
        {
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            // Joins qp_telmerex_chmc on STLGRD only to fetch STEEL_GRD_DETAIL, and joins the
            // stored date and time text into one date per row; "WHERE 1=1" lets every later filter
            // begin with AND.
            sb.AppendLine("SELECT t.STLGRD,t.STLGRD_GRP,  qnc.STEEL_GRD_DETAIL,t.STL_SEQ,to_date(t.INS_DATE || t.INS_TIME,'yyyy-mm-dd hh24:mi:ss') as INS_DATE,t.INS_TIME,t.INS_EMP,to_date(t.UPD_DATE || t.UPD_TIME,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,t.UPD_TIME,t.UPD_EMP , t.STLGRD_FL , t.STL_LQUID_TEMP FROM CP_TELMEREX_CHMC_NEW t left join qp_telmerex_chmc  qnc on  qnc.stlgrd=t.stlgrd WHERE 1=1");
            // With no query arguments no filters are added, so every row is returned.
            if (queryArgs != null)
            {
                // The text filters match substrings, e.g. STLGRD "AB" becomes LIKE '%AB%' and
                // matches "XAB1".
                if (!string.IsNullOrWhiteSpace(queryArgs.STLGRD))
                    sb.AppendLine(" AND t.STLGRD LIKE '%" + EscapeSql(queryArgs.STLGRD) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.STLGRD_GRP))
                    sb.AppendLine(" AND t.STLGRD_GRP LIKE '%" + EscapeSql(queryArgs.STLGRD_GRP) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.STEEL_GRD_DETAIL))
                    sb.AppendLine(" AND qnc.STEEL_GRD_DETAIL LIKE '%" + EscapeSql(queryArgs.STEEL_GRD_DETAIL) + "%'");
                // The sequence bounds are inclusive and are only added when IsNumber accepts them;
                // START 10 and END 20 keep rows with STL_SEQ from 10 through 20.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_STL_SEQ) && CommonUtils.IsNumber(queryArgs.START_STL_SEQ))
                    sb.AppendLine(" AND t.STL_SEQ >= " + queryArgs.START_STL_SEQ);
                if (!string.IsNullOrWhiteSpace(queryArgs.END_STL_SEQ) && CommonUtils.IsNumber(queryArgs.END_STL_SEQ))
                    sb.AppendLine(" AND t.STL_SEQ <= " + queryArgs.END_STL_SEQ);
                // The time filters compare against the combined insert date and time, and are
                // skipped when the converted value is blank or equals the text of the default
                // minimum date.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sb.AppendLine(" AND to_date(t.INS_DATE || t.INS_TIME,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sb.AppendLine(" AND to_date(t.INS_DATE || t.INS_TIME,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
            }

            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The ordering clause goes after all filters, so rows come back sorted by
                    // group and then by sequence.
                    sb.AppendLine("Order By STLGRD_GRP,STL_SEQ");
                    // Rows mapped to CP_TELMEREX_CHMC_NEW become the response payload.
                    result.data = dbContext.Query<CP_TELMEREX_CHMC_NEW>(sb.ToString());
                    // The same SQL runs again as a DataTable, whose row count only picks the
                    // message.
                    DataTable dt = dbContext.Query(sb.ToString(), Array.Empty<object>());
                    if (dt.Rows.Count > 0)
                    {
                        result.msg = "操作成功！";
                        result.code = "1";
                    }
                    else
                    {
                        // An empty result is still reported with code "1"; only an exception gives
                        // "0".
                        result.msg = "未找到查询所需数据！";
                        result.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetMultiGroupFurnace 报错 : ", ex);
            }

            return result;
        }

        /// <summary>
        /// 新增异钢种合炉数据，选项卡保存动作
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost, Route("stdMgt/addMultiGroupFurnace")]
        public RequestEntity AddMultiGroupFurnace(CP_TELMEREX_CHMC_NEW insertModel)
        {
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // One timestamp feeds both INS_DATE and INS_TIME so the two fields agree.
            DateTime time = DateTime.Now;
            try
            {
                // STLGRD is the key and is required; this check comes first so the length check
                // below never reads a null.
                if (string.IsNullOrEmpty(insertModel.STLGRD))
                {
                    result.msg = "钢种不可为空！";
                    result.code = "0";
                    return result;
                }
                // A key longer than 11 characters is rejected, e.g. 12 characters fails.
                if (insertModel.STLGRD.Length > 11)
                {
                    result.msg = "钢种长度不可超过11！";
                    result.code = "0";
                    return result;
                }
                // Optional fields are checked only when they are non-empty, so missing values pass
                // through to the insert.
                if (!string.IsNullOrEmpty(insertModel.STLGRD_GRP))
                    if (insertModel.STLGRD_GRP.Length > 11)
                    {
                        result.msg = "一炉多钢种组长度不可超过11！";
                        result.code = "0";
                        return result;
                    }
                if (!string.IsNullOrEmpty(insertModel.STEEL_GRD_DETAIL))
                    if (insertModel.STEEL_GRD_DETAIL.Length > 200)
                    {
                        result.msg = "钢种描述长度不可超过200！";
                        result.code = "0";
                        return result;
                    }
                // STL_SEQ must be at most 3 characters and numeric by IsNumber, e.g. "999" passes
                // and "1000" fails.
                if (!string.IsNullOrEmpty(insertModel.STL_SEQ))
                    if (insertModel.STL_SEQ.Length > 3 || !CommonUtils.IsNumber(insertModel.STL_SEQ))
                    {
                        result.msg = "优先顺序长度不可超过3或者不是数字！";
                        result.code = "0";
                        return result;
                    }
                // The flag accepts only "N" or "H", compared case-sensitively, so "n" is rejected.
                if (!string.IsNullOrEmpty(insertModel.STLGRD_FL))
                    if (insertModel.STLGRD_FL != "N"&&insertModel.STLGRD_FL != "H")
                    {
                        result.msg = "是否在用只能是 N 或 H ！";
                        result.code = "0";
                        return result;
                    }
                // STL_LQUID_TEMP must be at most 4 characters and numeric, e.g. "1520" passes.
                if (!string.IsNullOrEmpty(insertModel.STL_LQUID_TEMP))
                    if (insertModel.STL_LQUID_TEMP.Length > 4 || !CommonUtils.IsNumber(insertModel.STL_LQUID_TEMP))
                    {
                        result.msg = "STL_LQUID_TEMP长度不可超过4或者不是数字！";
                        result.code = "0";
                        return result;
                    }

                // Checks for an existing row with the same STLGRD before inserting.
                sb.AppendLine("SELECT * FROM CP_TELMEREX_CHMC_NEW WHERE 1=1 ");
                sb.AppendLine(string.Format("AND STLGRD = '{0}'  ", EscapeSql(insertModel.STLGRD)));
                // The stamps are an 8-digit date and a 6-digit 24-hour time, e.g. 2:05:09 PM gives
                // "140509".
                insertModel.INS_DATE = time.ToString("yyyyMMdd");
                insertModel.INS_TIME = time.ToString("HHmmss");
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dt = context.Query(sb.ToString(), Array.Empty<object>());
                    // An existing key stops the call before the insert, so nothing is written.
                    if (dt.Rows.Count > 0)
                    {
                        result.msg = "主键数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }
                    // Only a positive affected count sets success; a zero count leaves msg and
                    // code as the new RequestEntity set them.
                    if (context.Insert(insertModel) > 0)
                    {
                        result.msg = "操作成功";
                        result.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddMultiGroupFurnace 报错", ex);
            }

            return result;
        }

        /// <summary>
        /// 修改异钢种合炉数据，选项卡保存动作
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost, Route("stdMgt/updMultiGroupFurnace")]
        public RequestEntity UpdMultiGroupFurnace(IList<CP_TELMEREX_CHMC_NEW> requestData)
        {
            RequestEntity result = new RequestEntity();
            DataTable dt = new DataTable();
            DataTable beforeDt = new DataTable();
            StringBuilder sb = new StringBuilder();
            StringBuilder beforeSb = new StringBuilder();
            DateTime beginTime = DateTime.Now;
            try
            {
                // A body that cannot bind to the list arrives as null and is rejected here.
                if (requestData == null)
                {
                    result.msg = "传入的参数与需求参数不一致！";
                    result.code = "0";
                    return result;
                }
                // The list must hold exactly two rows: index 0 is the row as it was before editing
                // and supplies the key to update, and index 1 holds the new values.
                if (requestData.Count != 2)
                {
                    result.msg = "数组类型参数不一致,应为2！";
                    result.code = "0";
                    return result;
                }
                // Only the new values at index 1 are validated, with the same rules as the insert;
                // index 0 is used only for its STLGRD.
                if (string.IsNullOrEmpty(requestData[1].STLGRD))
                {
                    result.msg = "钢种不可为空！";
                    result.code = "0";
                    return result;
                }
                if (requestData[1].STLGRD.Length > 11)
                {
                    result.msg = "钢种长度不可超过11！";
                    result.code = "0";
                    return result;
                }
                if (!string.IsNullOrEmpty(requestData[1].STLGRD_GRP))
                    if (requestData[1].STLGRD_GRP.Length > 11)
                    {
                        result.msg = "一炉多钢种组长度不可超过11！";
                        result.code = "0";
                        return result;
                    }
                if (!string.IsNullOrEmpty(requestData[1].STEEL_GRD_DETAIL))
                    if (requestData[1].STEEL_GRD_DETAIL.Length > 200)
                    {
                        result.msg = "钢种描述长度不可超过200！";
                        result.code = "0";
                        return result;
                    }
                if (!string.IsNullOrEmpty(requestData[1].STL_SEQ))
                    if (requestData[1].STL_SEQ.Length > 3 || !CommonUtils.IsNumber(requestData[1].STL_SEQ))
                    {
                        result.msg = "优先顺序长度不可超过3或者不是数字！";
                        result.code = "0";
                        return result;
                    }
                if (!string.IsNullOrEmpty(requestData[1].STLGRD_FL))
                    if (!requestData[1].STLGRD_FL.Equals("H")&&!requestData[1].STLGRD_FL.Equals("N"))
                    {
                        result.msg = "是否在用只能是 N 或 H ！";
                        result.code = "0";
                        return result;
                    }
                if (!string.IsNullOrEmpty(requestData[1].STL_LQUID_TEMP))
                    if (requestData[1].STL_LQUID_TEMP.Length > 4 || !CommonUtils.IsNumber(requestData[1].STL_LQUID_TEMP))
                    {
                        result.msg = "STL_LQUID_TEMP长度不可超过4或者不是数字！";
                        result.code = "0";
                        return result;
                    }

                // The update stamps go on the new-values row so the UPDATE below writes them.
                requestData[1].UPD_DATE = beginTime.ToString("yyyyMMdd");
                requestData[1].UPD_TIME = beginTime.ToString("HHmmss");
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Looks up rows under both the new key and the old key to detect a rename onto
                    // another existing row.
                    sb.AppendLine("SELECT * FROM CP_TELMEREX_CHMC_NEW WHERE 1=1 ");
                    sb.AppendLine(string.Format("AND STLGRD = '{0}' ", EscapeSql(requestData[1].STLGRD)));
                    beforeSb.AppendLine("SELECT * FROM CP_TELMEREX_CHMC_NEW WHERE 1=1 ");
                    beforeSb.AppendLine(string.Format("AND STLGRD = '{0}' ", EscapeSql(requestData[0].STLGRD)));
                    dt = context.Query(sb.ToString(), Array.Empty<object>());
                    beforeDt = context.Query(beforeSb.ToString(), Array.Empty<object>());
                    // The request is rejected when the new key already exists and CompareDataTable
                    // returns false for the two lookups; e.g. renaming X to Y while Y exists is
                    // refused, but keeping key X queries the same row twice and goes ahead.
                    if (dt.Rows.Count > 0 && !CommonUtils.CompareDataTable(dt, beforeDt))
                    {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                    }
                    else
                    {
                        // Overwrites every editable column from index 1 on the row whose STLGRD
                        // matches index 0, so the key itself can change; a null field is formatted
                        // by string.Format as an empty string and written as ''.
                        if (context.Execute("UPDATE CP_TELMEREX_CHMC_NEW SET " +
                            string.Format("STLGRD = '{0}' , STLGRD_GRP = '{1}' , STEEL_GRD_DETAIL = '{2}' , STL_SEQ = '{3}', UPD_DATE = '{4}',UPD_TIME='{5}',UPD_EMP = '{6}',STLGRD_FL = '{7}',STL_LQUID_TEMP='{8}' ", EscapeSql(requestData[1].STLGRD), EscapeSql(requestData[1].STLGRD_GRP), EscapeSql(requestData[1].STEEL_GRD_DETAIL), EscapeSql(requestData[1].STL_SEQ), EscapeSql(requestData[1].UPD_DATE), EscapeSql(requestData[1].UPD_TIME), EscapeSql(requestData[1].UPD_EMP), EscapeSql(requestData[1].STLGRD_FL), EscapeSql(requestData[1].STL_LQUID_TEMP))
                                               + string.Format("WHERE 1=1 AND STLGRD = '{0}'  ", EscapeSql(requestData[0].STLGRD))
                            , Array.Empty<object>()) > 0)
                        {
                            result.msg = "操作成功";
                            result.code = "1";
                        }
                        else
                        {
                            // Zero affected rows, e.g. when no row has the old key, gives this
                            // failure reply.
                            result.msg = "数据未发生改变，请确认后重试！";
                            result.code = "0";
                        }
                    }
                    // Both branches of the check return from inside the using block, so the
                    // context is disposed first.
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("UpdMultiGroupFurnace 报错", ex);
                // This return covers exceptions from validation and database calls alike.
                return result;
            }
        }

        /// <summary>
        /// 删除单条主键数据
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost, Route("stdMgt/delMultiGroupFurnace")]
        public RequestEntity DelMultiGroupFurnace(CP_TELMEREX_CHMC_NEW delModel)
        {
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendLine("DELETE FROM CP_TELMEREX_CHMC_NEW WHERE 1=1 ");
                // Deletes by STLGRD alone; no other column narrows the match.
                sb.AppendLine(string.Format("AND STLGRD = '{0}' ", EscapeSql(delModel.STLGRD)));
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The affected count is not read, so success is reported whether or not a row
                    // was removed.
                    context.Execute(sb.ToString(), Array.Empty<object>());
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelMultiGroupFurnace 报错", ex);
            }

            return result;
        }
    }
}
