/*
 * Serves HTTP POST endpoints that list, add, edit and delete rows of the LONG_TRANS_ROLLING_LIMIT
 * table. Each endpoint builds its SQL as text and runs it through an IDbContext taken from
 * ObjectContainer under the name "db". Add and edit first pass the entity through
 * ParameterCalibration. They then use GetCheckString, which wraps GetPrimaryKeyString, to look for
 * a row with the same key values before writing. Every endpoint returns a RequestEntity whose code
 * is "1" on success and "0" on a validation failure, a conflict or a caught exception, and whose
 * msg holds the text for the caller. Each call opens and disposes its own context, and the static
 * logger is the only thing shared between requests.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.HotRoll;
using dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs;
using log4net;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_MR.HotRoll
{
    /// <summary>
    /// 热轧作业区纵轧轧制限制管理（LONG_TRANS_ROLLING_LIMIT）
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class LongTransRollingLimitController : ApiController
    {
        /// <summary>
        /// One logger per class, named after the declaring type, receives the exceptions caught by
        /// the endpoints.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so a value can sit inside a quoted SQL literal: O'K
            // becomes O''K. Null is passed through, and concatenating null in C# adds nothing, so
            // the literal becomes ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 参数校验
        /// </summary>
        /// <param name="cncs"></param>
        public bool ParameterCalibration(LONG_TRANS_ROLLING_LIMIT cncs, RequestEntity result)
        {
            // Checks run in order and stop at the first failure, writing msg and code "0" into the
            // caller's result and returning false. Only PLT is required; each numeric field may be
            // empty and is checked only when present.
            if (string.IsNullOrEmpty(cncs.PLT) || cncs.PLT.Length > 2)
            {
                result.msg = "工厂代码不可为空且长度不可超过2！";
                result.code = "0"; return false;
            }
            // Length limits count characters, so a sign or decimal point counts too: "12.5" (4
            // chars) passes, while "123456789" (9 chars) fails even if CommonUtils.IsNumber
            // accepts it.
            if (!string.IsNullOrEmpty(cncs.SLAB_THICK))
                if (!CommonUtils.IsNumber(cncs.SLAB_THICK) || cncs.SLAB_THICK.Length > 8)
                {
                    result.msg = "板坯厚度是长度不可超过8的数字！";
                    result.code = "0"; return false;
                }
            if (!string.IsNullOrEmpty(cncs.SLAB_WIDTH_MIN))
                if (!CommonUtils.IsNumber(cncs.SLAB_WIDTH_MIN) || cncs.SLAB_WIDTH_MIN.Length > 6)
                {
                    result.msg = "板坯最小宽度是长度不可超过6的数字！";
                    result.code = "0"; return false;
                }
            if (!string.IsNullOrEmpty(cncs.SLAB_WIDTH_MAX))
                if (!CommonUtils.IsNumber(cncs.SLAB_WIDTH_MAX) || cncs.SLAB_WIDTH_MAX.Length > 6)
                {
                    result.msg = "板坯最大宽度是长度不可超过6的数字！";
                    result.code = "0"; return false;
                }
            if (!string.IsNullOrEmpty(cncs.THK_MAX_ALLOW))
                if (!CommonUtils.IsNumber(cncs.THK_MAX_ALLOW) || cncs.THK_MAX_ALLOW.Length > 8)
                {
                    result.msg = "允许轧制最大厚度是长度不可超过8的数字！";
                    result.code = "0"; return false;
                }
            return true;
        }


        /// <summary>
        /// 主键SQL字符串
        /// </summary>
        /// <returns></returns>
        public string GetPrimaryKeyString(LONG_TRANS_ROLLING_LIMIT primaryKeyEntity)
        {
            // Builds the AND clauses for the key used in duplicate checks. GetCheckString appends
            // them after WHERE 1=1, so every clause can start with AND and none has to come first.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(" AND PLT = '" + EscapeSql(primaryKeyEntity.PLT) + "'");
            // An empty or null field matches only NULL columns instead of being compared with '':
            // an empty SLAB_THICK gives AND SLAB_THICK IS NULL, while 200 gives AND SLAB_THICK =
            // '200'.
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.SLAB_THICK) ? " AND SLAB_THICK IS NULL" : " AND SLAB_THICK = '" + EscapeSql(primaryKeyEntity.SLAB_THICK) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.SLAB_WIDTH_MIN) ? " AND SLAB_WIDTH_MIN IS NULL" : " AND SLAB_WIDTH_MIN = '" + EscapeSql(primaryKeyEntity.SLAB_WIDTH_MIN) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.SLAB_WIDTH_MAX) ? " AND SLAB_WIDTH_MAX IS NULL" : " AND SLAB_WIDTH_MAX = '" + EscapeSql(primaryKeyEntity.SLAB_WIDTH_MAX) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.THK_MAX_ALLOW) ? " AND THK_MAX_ALLOW IS NULL" : " AND THK_MAX_ALLOW = '" + EscapeSql(primaryKeyEntity.THK_MAX_ALLOW) + "'");

            return sb.ToString();
        }

        /// <summary>
        /// 检查重复SQL字符串
        /// </summary>
        /// <param name="checkEntity"></param>
        /// <returns></returns>
        public string GetCheckString(LONG_TRANS_ROLLING_LIMIT checkEntity)
        {
            string tableColumn = " * ";
            // Selects all columns of rows whose key fields equal the entity's. Add reads only the
            // row count; edit also passes the table to CommonUtils.CompareDataTable.
            string sql = " SELECT " + tableColumn + " FROM  LONG_TRANS_ROLLING_LIMIT " + "WHERE 1=1 " + this.GetPrimaryKeyString(checkEntity);
            return sql;
        }

        /// <summary>
        /// 纵轧轧制限制
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/getLongTransRollingLimit")]
        public RequestEntity GetLongTransRollingLimit(LongTransRollingLimitQueryArgs queryArgs)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder sqlStr = new StringBuilder();
            DataTable query = new DataTable();
            // INS_DATE and INS_TIME are joined and converted to one date, with NVL supplying a
            // fixed fallback for either missing part. The UPD pair has no fallback, so a null pair
            // stays null in the output.
            sqlStr.AppendLine("SELECT   PK ,PLT , SLAB_THICK , SLAB_WIDTH_MIN , SLAB_WIDTH_MAX , THK_MAX_ALLOW ,TO_DATE(NVL(INS_DATE, '19910101') || NVL(INS_TIME, '000000'), 'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  LONG_TRANS_ROLLING_LIMIT WHERE 1 = 1 ");
            // A null query body adds no filters, so every row is returned, sorted.
            if (queryArgs != null)
            {
                // PLT is a substring match: a value of 1 matches any code that contains 1.
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    sqlStr.AppendLine(" AND PLT LIKE '%" + EscapeSql(queryArgs.PLT) + "%'");
                // Range bounds are appended without quotes, so each is added only when it is
                // non-blank and CommonUtils.IsNumber accepts it. A bound that fails the check is
                // dropped from the query, not reported back.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_SLAB_THICK) && CommonUtils.IsNumber(queryArgs.START_SLAB_THICK))
                    sqlStr.AppendLine(" AND SLAB_THICK  >=" + queryArgs.START_SLAB_THICK);
                if (!string.IsNullOrWhiteSpace(queryArgs.END_SLAB_THICK) && CommonUtils.IsNumber(queryArgs.END_SLAB_THICK))
                    sqlStr.AppendLine(" AND SLAB_THICK  <=" + queryArgs.END_SLAB_THICK);
                // SLAB_WIDTH_MIN bounds its own column from below and SLAB_WIDTH_MAX bounds its
                // own column from above. Together they keep rows whose width range lies inside the
                // given values, e.g. 1000 and 1500 keep a row with 1100–1400.
                if (!string.IsNullOrWhiteSpace(queryArgs.SLAB_WIDTH_MIN) && CommonUtils.IsNumber(queryArgs.SLAB_WIDTH_MIN))
                    sqlStr.AppendLine(" AND SLAB_WIDTH_MIN  >=" + queryArgs.SLAB_WIDTH_MIN);
                if (!string.IsNullOrWhiteSpace(queryArgs.SLAB_WIDTH_MAX) && CommonUtils.IsNumber(queryArgs.SLAB_WIDTH_MAX))
                    sqlStr.AppendLine(" AND SLAB_WIDTH_MAX  <=" + queryArgs.SLAB_WIDTH_MAX);
                if (!string.IsNullOrWhiteSpace(queryArgs.START_THK_MAX_ALLOW) && CommonUtils.IsNumber(queryArgs.START_THK_MAX_ALLOW))
                    sqlStr.AppendLine(" AND THK_MAX_ALLOW  >=" + queryArgs.START_THK_MAX_ALLOW);
                if (!string.IsNullOrWhiteSpace(queryArgs.END_THK_MAX_ALLOW) && CommonUtils.IsNumber(queryArgs.END_THK_MAX_ALLOW))
                    sqlStr.AppendLine(" AND THK_MAX_ALLOW  <=" + queryArgs.END_THK_MAX_ALLOW);
                //查询时间
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sqlStr.AppendLine(" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                // Each time bound is skipped when its converted text is empty or equals the year-1
                // midnight literal. The start bound compares the joined INS_DATE and INS_TIME,
                // while this end bound converts INS_DATE alone, so the time part it compares is
                // midnight.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sqlStr.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
            }
            try
            {
                // The context is obtained and disposed per request. Any failure inside it,
                // including SQL the database rejects, lands in the catch and returns code "0".
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Appended here, after all filters, so ORDER BY ends the statement.
                    sqlStr.AppendLine("Order By INS_DATE DESC  ");
                    // The same SQL runs twice: the untyped table supplies the row count, and the
                    // typed list becomes the response data.
                    query = db.Query(sqlStr.ToString());
                    requestEntity.data = db.Query<LONG_TRANS_ROLLING_LIMIT>(sqlStr.ToString());
                    if (query.Rows.Count > 0)
                    {
                        requestEntity.msg = "操作成功！";
                        requestEntity.code = "1";
                    }
                    else
                    {
                        // An empty result still returns code "1"; only msg tells the caller that
                        // nothing matched.
                        requestEntity.msg = "未找到查询所需数据！";
                        requestEntity.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetLongTransRollingLimit 报错", ex);
            }
            return requestEntity;
        }

        /// <summary>
        /// 添加纵轧轧制限制
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/addLongTransRollingLimit")]
        public RequestEntity AddLongTransRollingLimit(LONG_TRANS_ROLLING_LIMIT insertModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            // The clock is read once so INS_DATE (8 digits, yyyyMMdd) and INS_TIME (6 digits,
            // HHmmss) come from the same instant.
            DateTime getTime = DateTime.Now;
            try
            {
                // Validation runs inside the try and before the timestamps are set. On failure the
                // result already holds the message and code "0".
                if (!this.ParameterCalibration(insertModel, requestEntity))
                { return requestEntity; }
                insertModel.INS_DATE = getTime.ToString("yyyyMMdd");
                insertModel.INS_TIME = getTime.ToString("HHmmss");
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    //先检查库中是否已存在待插入的纵轧轧制限制
                    string checkSqlStr = this.GetCheckString(insertModel);
                    // Any row with the same key values blocks the insert, with empty key fields
                    // matching NULL columns as GetPrimaryKeyString builds them.
                    DataTable check = db.Query(checkSqlStr);
                    if (check.Rows.Count > 0)
                    {
                        requestEntity.msg = "数据已存在，请确认后重试！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }
                    else
                    {
                        // If Insert reports zero rows, neither branch sets msg or code, so the
                        // response keeps RequestEntity's initial values.
                        if (db.Insert<LONG_TRANS_ROLLING_LIMIT>(insertModel) > 0)
                        {
                            requestEntity.msg = "操作成功";
                            requestEntity.code = "1";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("AddLongTransRollingLimit 报错 : ", ex);
            }
            return requestEntity;
        }

        /// <summary>
        /// 修改纵轧轧制限制
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/updLongTransRollingLimit")]
        public RequestEntity UpdLongTransRollingLimit(IList<LONG_TRANS_ROLLING_LIMIT> requestData)
        {
            // The body is a pair: requestData[0] is the row as it was, and its PK selects the row
            // to change; requestData[1] carries the new values. The list must hold at least two
            // items, because it is indexed before the try.
            RequestEntity requestEntity = new RequestEntity();
            DataTable check = new DataTable();
            DataTable oldData = new DataTable();
            StringBuilder oldSqlStr = new StringBuilder();
            StringBuilder checkSqlStr = new StringBuilder();
            DateTime updateTime = DateTime.Now;
            // The update stamps are set on the new values before validation, so they go into the
            // SET clause.
            requestData[1].UPD_DATE = updateTime.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = updateTime.ToString("HHmmss");
            if (!this.ParameterCalibration(requestData[1], requestEntity))
            { return requestEntity; }
            else
            {
                try
                {
                    using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                    {
                        //检查要修改的纵轧规格
                        check = db.Query(GetCheckString(requestData[1]));
                        // The new key values are looked up, then the old ones. The conflict branch
                        // is taken only when the new values find a row and
                        // CommonUtils.CompareDataTable does not report that result as matching the
                        // old one.
                        oldData = db.Query(GetCheckString(requestData[0])); ;
                        if (check.Rows.Count > 0 && !CommonUtils.CompareDataTable(check, oldData))
                        {
                            requestEntity.msg = "相同数据已存在，请确认后重试！";
                            requestEntity.code = "0";
                        }
                        else
                        {
                            // Every column is rewritten from requestData[1] as a quoted literal,
                            // and the WHERE uses requestData[0].PK unquoted. Changing key fields
                            // therefore alters the same row instead of adding one. Zero affected
                            // rows, e.g. no row with that PK, gives code "0".
                            if (db.Execute("UPDATE LONG_TRANS_ROLLING_LIMIT SET " +
                              String.Format(
                                  "  PLT = '{0}' , SLAB_THICK = '{1}' , SLAB_WIDTH_MIN = '{2}' ,SLAB_WIDTH_MAX = '{3}',THK_MAX_ALLOW = '{4}' ,  UPD_DATE = '{5}' , UPD_TIME='{6}',UPD_EMP = '{7}'   WHERE 1 = 1 "
                                  , EscapeSql(requestData[1].PLT), EscapeSql(requestData[1].SLAB_THICK), EscapeSql(requestData[1].SLAB_WIDTH_MIN), EscapeSql(requestData[1].SLAB_WIDTH_MAX), EscapeSql(requestData[1].THK_MAX_ALLOW), requestData[1].UPD_DATE, requestData[1].UPD_TIME, EscapeSql(requestData[1].UPD_EMP))
                                  + String.Format(" AND PK = {0}", requestData[0].PK)) > 0)
                            {
                                requestEntity.msg = "操作成功";
                                requestEntity.code = "1";
                            }
                            else
                            {
                                requestEntity.msg = "数据未发生改变，请确认后重试！";
                                requestEntity.code = "0";
                            }
                        }
                        // The return sits inside the using, so the context is disposed after the
                        // result is built. Both branches and the catch return, so nothing runs
                        // after the try.
                        return requestEntity;
                    }
                }
                catch (Exception ex)
                {
                    requestEntity.msg = "数据库错误！";
                    requestEntity.code = "0";
                    logger.Error("UpdLongTransRollingLimit 报错", ex);
                    return requestEntity;
                }
            }

        }

        /// <summary>
        ///  删除纵轧轧制限制
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/delLongTransRollingLimit")]
        public RequestEntity DelLongTransRollingLimit(LONG_TRANS_ROLLING_LIMIT delModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder sql = new StringBuilder();
            try
            {
                // The DELETE text spans two lines, ending with AND so the next line's PK condition
                // completes it; the PK is written unquoted.
                sql.AppendLine("DELETE FROM LONG_TRANS_ROLLING_LIMIT WHERE 1=1 AND");
                sql.AppendLine(String.Format("PK = {0}", delModel.PK));
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The affected-row count is not read, so success is reported whenever Execute
                    // does not throw, including when no row had that PK.
                    db.Execute(sql.ToString());
                    requestEntity.msg = "操作成功";
                    requestEntity.code = "1";
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("DelLongTransRollingLimit 报错", ex);
            }
            return requestEntity;
        }

    }
}
