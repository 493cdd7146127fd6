/*
 * Serves HTTP POST endpoints that list, add, edit and delete rows of the MILL_PLT_SLAB table,
 * which holds a plant code, a sequence number, a slab thickness, a rolling-thickness range and
 * min/max lengths for a blank's short and long sides. Each request builds its SQL as text and runs
 * it through an IDbContext fetched from ObjectContainer as "db" and disposed at the end of the
 * call. Add and edit go through ParameterCalibration first, then use GetCheckString (built on
 * GetPrimaryKeyString and KeyCondition) to detect an existing row with the same key values.
 * Results return in a RequestEntity with code "1" for success and "0" for rejected input, a
 * conflict or a caught exception.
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
    /// 热轧作业区按厚度范围的板材定义管理
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class SlabDefinitionController : ApiController
    {
        /// <summary>
        /// Shared static logger for the exceptions the endpoints catch.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles single quotes for use inside a quoted SQL literal: 10'5 becomes 10''5. Null
            // is returned unchanged and contributes nothing when concatenated.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 可空字段的主键条件
        /// </summary>
        private static string KeyCondition(string column, string value)
        {
            // Used for the optional key fields. An empty value yields IS NULL, so a row stored
            // without that field can still be matched: NO empty gives AND NO IS NULL, while NO = 3
            // gives AND NO = '3'.
            return string.IsNullOrEmpty(value) ? " AND " + column + " IS NULL" : " AND " + column + " = '" + EscapeSql(value) + "'";
        }

        /// <summary>
        /// 参数校验
        /// </summary>
        /// <param name="cncs"></param>
        public bool ParameterCalibration(MILL_PLT_SLAB cncs, RequestEntity result)
        {
            // Checks stop at the first failure, which sets msg and code "0" on the caller's result
            // and returns false. PLT and the four side lengths are required; NO, SLAB_THICK,
            // THK_MIN and THK_MAX are checked only when present.
            if (string.IsNullOrEmpty(cncs.PLT) || cncs.PLT.Length > 2)
            {
                result.msg = "工厂代码不可为空且长度不可超过2！";
                result.code = "0"; return false;
            }
            // NO is limited to two characters but, unlike the other fields, is not tested with
            // CommonUtils.IsNumber.
            if (!string.IsNullOrEmpty(cncs.NO))
                if (cncs.NO.Length > 2)
                {
                    result.msg = "序号长度不可超过2！";
                    result.code = "0"; return false;
                }
            // The limits count characters, so "1234.5" (6 chars) passes the 6-char rule for
            // THK_MIN and THK_MAX, while "12345.6" (7 chars) fails.
            if (!string.IsNullOrEmpty(cncs.SLAB_THICK))
                if (!CommonUtils.IsNumber(cncs.SLAB_THICK) || cncs.SLAB_THICK.Length > 8)
                {
                    result.msg = "坯料厚度是不可超过8的数字！";
                    result.code = "0"; return false;
                }
            if (!string.IsNullOrEmpty(cncs.THK_MIN))
                if (!CommonUtils.IsNumber(cncs.THK_MIN) || cncs.THK_MIN.Length > 6)
                {
                    result.msg = "轧制厚度最小值是不可超过6的数字！";
                    result.code = "0"; return false;
                }
            if (!string.IsNullOrEmpty(cncs.THK_MAX))
                if (!CommonUtils.IsNumber(cncs.THK_MAX) || cncs.THK_MAX.Length > 6)
                {
                    result.msg = "轧制厚度最大值是不可超过6的数字！";
                    result.code = "0"; return false;
                }
            // The four side lengths must all be non-empty numbers of at most 6 characters, which
            // lets GetPrimaryKeyString compare them with plain equality instead of KeyCondition.
            if (string.IsNullOrEmpty(cncs.SHORT_SIDE_MIN_LEN) || !CommonUtils.IsNumber(cncs.SHORT_SIDE_MIN_LEN) || cncs.SHORT_SIDE_MIN_LEN.Length > 6)
            {
                result.msg = "坯料短边最小长度是不可为空且长度不可超过6的数字！";
                result.code = "0"; return false;
            }
            if (string.IsNullOrEmpty(cncs.SHORT_SIDE_MAX_LEN) || !CommonUtils.IsNumber(cncs.SHORT_SIDE_MAX_LEN) || cncs.SHORT_SIDE_MAX_LEN.Length > 6)
            {
                result.msg = "坯料短边最大长度是不可为空且长度不可超过6的数字！";
                result.code = "0"; return false;
            }
            if (string.IsNullOrEmpty(cncs.LEN_SIDE_MIN_LEN) || !CommonUtils.IsNumber(cncs.LEN_SIDE_MIN_LEN) || cncs.LEN_SIDE_MIN_LEN.Length > 6)
            {
                result.msg = "坯料长边最小长度是不可为空且长度不可超过6的数字！";
                result.code = "0"; return false;
            }
            if (string.IsNullOrEmpty(cncs.LEN_SIDE_MAX_LEN) || !CommonUtils.IsNumber(cncs.LEN_SIDE_MAX_LEN) || cncs.LEN_SIDE_MAX_LEN.Length > 6)
            {
                result.msg = "坯料长边最大长度是不可为空且长度不可超过6的数字！";
                result.code = "0"; return false;
            }
            return true;
        }


        /// <summary>
        /// 主键SQL字符串
        /// </summary>
        /// <returns></returns>
        public string GetPrimaryKeyString(MILL_PLT_SLAB primaryKeyEntity)
        {
            // Produces the AND clauses of the duplicate-check key; the caller places them after
            // WHERE 1=1. Each AppendLine adds a newline, which the SQL treats as whitespace.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(" AND PLT = '" + EscapeSql(primaryKeyEntity.PLT) + "'");
            // NO, SLAB_THICK, THK_MIN and THK_MAX may be empty after validation, so they go
            // through KeyCondition to match NULL.
            sb.AppendLine(KeyCondition("NO", primaryKeyEntity.NO));
            sb.AppendLine(KeyCondition("SLAB_THICK", primaryKeyEntity.SLAB_THICK));
            sb.AppendLine(KeyCondition("THK_MIN", primaryKeyEntity.THK_MIN));
            sb.AppendLine(KeyCondition("THK_MAX", primaryKeyEntity.THK_MAX));
            // The side lengths are required by ParameterCalibration, so they always hold a value
            // here when that check has passed.
            sb.AppendLine(" AND SHORT_SIDE_MIN_LEN = '" + EscapeSql(primaryKeyEntity.SHORT_SIDE_MIN_LEN) + "'");
            sb.AppendLine(" AND SHORT_SIDE_MAX_LEN = '" + EscapeSql(primaryKeyEntity.SHORT_SIDE_MAX_LEN) + "'");
            sb.AppendLine(" AND LEN_SIDE_MIN_LEN = '" + EscapeSql(primaryKeyEntity.LEN_SIDE_MIN_LEN) + "'");
            sb.AppendLine(" AND LEN_SIDE_MAX_LEN = '" + EscapeSql(primaryKeyEntity.LEN_SIDE_MAX_LEN) + "'");

            return sb.ToString();
        }

        /// <summary>
        /// 检查重复SQL字符串
        /// </summary>
        /// <param name="checkEntity"></param>
        /// <returns></returns>
        public string GetCheckString(MILL_PLT_SLAB checkEntity)
        {
            // Names the key columns explicitly rather than using *, so the edit path passes tables
            // with just these columns to CommonUtils.CompareDataTable.
            string tableColumn = " PLT , NO , SLAB_THICK , THK_MIN , THK_MAX , SHORT_SIDE_MIN_LEN , SHORT_SIDE_MAX_LEN , LEN_SIDE_MIN_LEN , LEN_SIDE_MAX_LEN ";
            string sql = " SELECT " + tableColumn + " FROM  MILL_PLT_SLAB " + "WHERE 1=1 " + this.GetPrimaryKeyString(checkEntity);
            return sql;
        }

        /// <summary>
        /// 板材定义
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/getSlabDefinition")]
        public RequestEntity GetBlankDefinition(MillPltSlabQueryArgs queryArgs)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder sqlStr = new StringBuilder();
            DataTable query = new DataTable();
            // The insert date and time are merged into one date, with NVL filling a fixed fallback
            // for either missing part. The update pair has no fallback, so it stays null when the
            // parts are null.
            sqlStr.AppendLine("SELECT   PK , PLT , NO , SLAB_THICK , THK_MIN , THK_MAX , SHORT_SIDE_MIN_LEN , SHORT_SIDE_MAX_LEN , LEN_SIDE_MIN_LEN , LEN_SIDE_MAX_LEN ,TO_DATE(NVL(INS_DATE, '19910101') || NVL(INS_TIME, '000000'), 'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  MILL_PLT_SLAB WHERE 1 = 1 ");
            if (queryArgs != null)
            {
                // PLT and NO are substring matches, e.g. NO = 1 also returns 10 and 21.
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    sqlStr.AppendLine(" AND PLT LIKE '%" + EscapeSql(queryArgs.PLT) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.NO))
                    sqlStr.AppendLine(" AND NO LIKE '%" + EscapeSql(queryArgs.NO) + "%'");
                // Numeric bounds are written without quotes, so each is added only when it is
                // non-blank and CommonUtils.IsNumber accepts it; otherwise that filter is left
                // out.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_SLAB_THICK) && CommonUtils.IsNumber(queryArgs.START_SLAB_THICK))
                    sqlStr.AppendLine(" AND SLAB_THICK  >=" + queryArgs.START_SLAB_THICK);
                if (!string.IsNullOrWhiteSpace(queryArgs.END_SLAB_THICK) && CommonUtils.IsNumber(queryArgs.END_SLAB_THICK))
                    sqlStr.AppendLine(" AND SLAB_THICK  <=" + queryArgs.END_SLAB_THICK);
                // Each min column is bounded from below and each max column from above, so a row
                // is kept when its range lies inside the given one. For example, THK_MIN 2 and
                // THK_MAX 10 keep a row stored with 3–8 but not one with 1–8.
                if (!string.IsNullOrWhiteSpace(queryArgs.THK_MIN) && CommonUtils.IsNumber(queryArgs.THK_MIN))
                    sqlStr.AppendLine(" AND THK_MIN  >=" + queryArgs.THK_MIN);
                if (!string.IsNullOrWhiteSpace(queryArgs.THK_MAX) && CommonUtils.IsNumber(queryArgs.THK_MAX))
                    sqlStr.AppendLine(" AND THK_MAX  <=" + queryArgs.THK_MAX);
                // The side-length filters follow the same inside-the-range rule as the thickness
                // pair above.
                if (!string.IsNullOrWhiteSpace(queryArgs.SHORT_SIDE_MIN_LEN) && CommonUtils.IsNumber(queryArgs.SHORT_SIDE_MIN_LEN))
                    sqlStr.AppendLine(" AND SHORT_SIDE_MIN_LEN  >=" + queryArgs.SHORT_SIDE_MIN_LEN);
                if (!string.IsNullOrWhiteSpace(queryArgs.SHORT_SIDE_MAX_LEN) && CommonUtils.IsNumber(queryArgs.SHORT_SIDE_MAX_LEN))
                    sqlStr.AppendLine(" AND SHORT_SIDE_MAX_LEN  <=" + queryArgs.SHORT_SIDE_MAX_LEN);
                if (!string.IsNullOrWhiteSpace(queryArgs.LEN_SIDE_MIN_LEN) && CommonUtils.IsNumber(queryArgs.LEN_SIDE_MIN_LEN))
                    sqlStr.AppendLine(" AND LEN_SIDE_MIN_LEN  >=" + queryArgs.LEN_SIDE_MIN_LEN);
                if (!string.IsNullOrWhiteSpace(queryArgs.LEN_SIDE_MAX_LEN) && CommonUtils.IsNumber(queryArgs.LEN_SIDE_MAX_LEN))
                    sqlStr.AppendLine(" AND LEN_SIDE_MAX_LEN  <=" + queryArgs.LEN_SIDE_MAX_LEN);
                //查询时间
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sqlStr.AppendLine(" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                // A time bound is skipped if its text is empty or equals the year-1 midnight
                // literal. The start bound compares the combined INS_DATE and INS_TIME, while this
                // end bound converts INS_DATE alone, giving midnight of that day.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sqlStr.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
            }
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Rows are sorted by plant code only, so rows with the same PLT come back in
                    // no guaranteed order.
                    sqlStr.AppendLine("Order By PLT   ");
                    // The statement is executed twice: once into a DataTable to count rows, and
                    // once into typed MILL_PLT_SLAB objects returned as data.
                    query = db.Query(sqlStr.ToString());
                    requestEntity.data = db.Query<MILL_PLT_SLAB>(sqlStr.ToString());
                    if (query.Rows.Count > 0)
                    {
                        requestEntity.msg = "操作成功！";
                        requestEntity.code = "1";
                    }
                    else
                    {
                        requestEntity.msg = "未找到查询所需数据！";
                        // An empty result is still code "1", with msg telling the caller that no
                        // data matched.
                        requestEntity.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetBlankDefinition 报错", ex);
            }
            return requestEntity;
        }

        /// <summary>
        /// 添加板材定义
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/addSlabDefinition")]
        public RequestEntity AddBlankDefinition(MILL_PLT_SLAB insertModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            // A single clock read keeps the date and time stamps consistent, e.g. 8-digit yyyyMMdd
            // and 6-digit HHmmss from the same instant.
            DateTime getTime = DateTime.Now;
            try
            {
                // Validation runs inside the try, so an exception it raises is reported as the
                // database error below rather than escaping.
                if (!this.ParameterCalibration(insertModel, requestEntity))
                { return requestEntity; }
                insertModel.INS_DATE = getTime.ToString("yyyyMMdd");
                insertModel.INS_TIME = getTime.ToString("HHmmss");
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    //先检查库中是否已存在待插入的板材定义
                    string checkSqlStr = this.GetCheckString(insertModel);
                    // A row with identical key values, NULL matching empty fields, stops the
                    // insert with code "0".
                    DataTable check = db.Query(checkSqlStr);
                    if (check.Rows.Count > 0)
                    {
                        requestEntity.msg = "数据已存在，请确认后重试！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }
                    else
                    {
                        // When Insert affects no rows, msg and code are left as RequestEntity
                        // initialised them.
                        if (db.Insert<MILL_PLT_SLAB>(insertModel) > 0)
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
                logger.Error("AddBlankDefinition 报错 : ", ex);
            }
            return requestEntity;
        }

        /// <summary>
        /// 修改板材定义
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/updSlabDefinition")]
        public RequestEntity UpdBlankDefinition(IList<MILL_PLT_SLAB> requestData)
        {
            // requestData[0] holds the row before editing, and only its PK is used to locate the
            // row; requestData[1] holds the edited values. The list is indexed outside the try, so
            // it must contain at least two items.
            RequestEntity requestEntity = new RequestEntity();
            DataTable check = new DataTable();
            DataTable oldData = new DataTable();
            StringBuilder oldSqlStr = new StringBuilder();
            StringBuilder checkSqlStr = new StringBuilder();
            DateTime updateTime = DateTime.Now;
            // Setting the update stamps before validation puts them in the UPDATE text together
            // with the edited values.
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
                        //检查要修改的板材定义
                        check = db.Query(GetCheckString(requestData[1]));
                        // The query by the new key values runs first, then the one by the old
                        // values. A hit for the new values blocks the edit unless
                        // CommonUtils.CompareDataTable reports the two tables as matching.
                        oldData = db.Query(GetCheckString(requestData[0])); ;
                        if (check.Rows.Count > 0 && !CommonUtils.CompareDataTable(check, oldData))
                        {
                            requestEntity.msg = "相同数据已存在，请确认后重试！";
                            requestEntity.code = "0";
                        }
                        else
                        {
                            // All twelve columns are overwritten from requestData[1] as quoted
                            // literals, so an empty optional field is written as ''. The target
                            // row is the one whose PK equals requestData[0].PK, inserted unquoted.
                            // An update that touches no rows returns code "0".
                            if (db.Execute("UPDATE MILL_PLT_SLAB SET " +
                              String.Format(
                                  "  PLT = '{0}' , NO = '{1}' , SLAB_THICK = '{2}' , THK_MIN = '{3}' ,THK_MAX = '{4}' ,SHORT_SIDE_MIN_LEN = '{5}' ,SHORT_SIDE_MAX_LEN = '{6}' ,LEN_SIDE_MIN_LEN = '{7}' ,LEN_SIDE_MAX_LEN = '{8}' ,  UPD_DATE = '{9}' , UPD_TIME='{10}',UPD_EMP = '{11}'   WHERE 1 = 1 "
                                  , EscapeSql(requestData[1].PLT), EscapeSql(requestData[1].NO), EscapeSql(requestData[1].SLAB_THICK), EscapeSql(requestData[1].THK_MIN), EscapeSql(requestData[1].THK_MAX), EscapeSql(requestData[1].SHORT_SIDE_MIN_LEN), EscapeSql(requestData[1].SHORT_SIDE_MAX_LEN), EscapeSql(requestData[1].LEN_SIDE_MIN_LEN), EscapeSql(requestData[1].LEN_SIDE_MAX_LEN), requestData[1].UPD_DATE, requestData[1].UPD_TIME, EscapeSql(requestData[1].UPD_EMP))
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
                        // Returning inside the using disposes the context after the result is
                        // built; the catch has its own return.
                        return requestEntity;
                    }
                }
                catch (Exception ex)
                {
                    requestEntity.msg = "数据库错误！";
                    requestEntity.code = "0";
                    logger.Error("UpdBlankDefinition 报错", ex);
                    return requestEntity;
                }
            }

        }

        /// <summary>
        ///  删除板材定义
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/delSlabDefinition")]
        public RequestEntity DelBlankDefinition(MILL_PLT_SLAB delModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder sql = new StringBuilder();
            try
            {
                // The statement is split over two appended lines, the first ending in AND and the
                // second supplying the unquoted PK condition.
                sql.AppendLine("DELETE FROM MILL_PLT_SLAB WHERE 1=1 AND");
                sql.AppendLine(String.Format("PK = {0}", delModel.PK));
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The count Execute returns is ignored, so code "1" is sent whenever no
                    // exception occurs, even if nothing was deleted.
                    db.Execute(sql.ToString());
                    requestEntity.msg = "操作成功";
                    requestEntity.code = "1";
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("DelBlankDefinition 报错", ex);
            }
            return requestEntity;
        }

    }
}
