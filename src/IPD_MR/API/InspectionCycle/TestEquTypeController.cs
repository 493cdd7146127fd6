/*
 * Serves HTTP POST endpoints under the ipd/ipdMr prefix that query, add, change and delete rows of
 * TEST_EQU_TYPE, mostly through hand-built SQL text. Add and update validate through
 * ParameterCalibration, which writes its failure message into the shared RequestEntity. Duplicates
 * are found with GetCheckString, which matches only the three code columns from
 * GetPrimaryKeyString, so the descriptive name columns never affect uniqueness. Each action opens
 * its own IDbContext named "db" from ObjectContainer in a using block and reports through
 * RequestEntity, with code "1" for success and "0" for a rejected request or a caught exception.
 */
using System;
using System.Data;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json;
using SOA.Persistent;
using SOA.Objects;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Common;
using System.Text;
using System.Collections.Generic;
using System.Reflection;
using log4net;
using dorrodor.IPD.Entity.IPD_MR.InspectionCycle.QueryArgs;
using dorrodor.IPD.Entity.IPD_MR.InspectionCycle;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Data.Common;
using System.Collections.Concurrent;
namespace dorrodor.IPD.Controller.IPD_MR.InspectionCycle
{
    [RoutePrefix("ipd/ipdMr")]
    public class TestEquTypeController : ApiController
    {
        /// <summary>
        /// One static logger shared by every instance and named after the declaring controller
        /// type; only the catch blocks write to it.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 增 改参数校验
        /// </summary>
        /// <param name="cncs">数据实体</param>
        /// <param name="result">请求追踪</param>

        public bool ParameterCalibration(TEST_EQU_TYPE cncs, RequestEntity result)
        {
            // The first failing check writes its message and code "0" into the caller's result and
            // stops, so only one problem is reported per request. Lengths come from
            // CommonUtils.GetLength.
            if (string.IsNullOrEmpty(cncs.EQU_MODEL) || CommonUtils.GetLength(cncs.EQU_MODEL) > 6)
            {
                result.msg = "设备型号不可为空且长度不可超过6！";
                result.code = "0";
                return false;
            }
            // The name fields are optional: an empty or null name skips its check, and a present
            // one only needs a GetLength of at most 200.
            if (!string.IsNullOrEmpty(cncs.EQU_MODEL_NAME))
            {
                if (CommonUtils.GetLength(cncs.EQU_MODEL_NAME) > 200)
                {
                    result.msg = "设备型号名称长度不可超过200！";
                    result.code = "0";
                    return false;
                }
            }
            // The three code fields, model, deal type and detail category, are required; these are
            // also the columns the duplicate check matches on.
            if (string.IsNullOrEmpty(cncs.DEAL_TYPE) || CommonUtils.GetLength(cncs.DEAL_TYPE) > 20)
            {
                result.msg = "处理大类不可为空且长度不可超过20！";
                result.code = "0";
                return false;
            }
            if (!string.IsNullOrEmpty(cncs.DEAL_TYPE_NAME))
            {
                if (CommonUtils.GetLength(cncs.DEAL_TYPE_NAME) > 200)
                {
                    result.msg = "处理大类名称长度不可超过200！";
                    result.code = "0";
                    return false;
                }
            }
            if (string.IsNullOrEmpty(cncs.TEST_DETAIL_CATE) || CommonUtils.GetLength(cncs.TEST_DETAIL_CATE) > 20)
            {
                result.msg = "试验详细类别不可为空且长度不可超过20！";
                result.code = "0";
                return false;
            }
            if (!string.IsNullOrEmpty(cncs.TEST_DETAIL_CATE_NAME))
            {
                if (CommonUtils.GetLength(cncs.TEST_DETAIL_CATE_NAME) > 200)
                {
                    result.msg = "试验详细类别名称长度不可超过200！";
                    result.code = "0";
                    return false;
                }
            }

            // Success leaves msg and code untouched so that the calling action can set them.
            return true;

        }
        /// <summary>
        /// SQL 字符串转义
        /// </summary>
        /// <param name="value">原始值</param>
        private static string EscapeSql(object value)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal, so a'b
            // becomes a''b; Convert.ToString turns null into an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }
        /// <summary>
        /// 获取主键Code
        /// </summary>
        /// <param name="primaryKeyEntity">主键实体</param>
        public string GetPrimaryKeyString(TEST_EQU_TYPE primaryKeyEntity)
        {
            // Each line begins with AND so the text can follow WHERE 1=1 directly. Only the three
            // code columns are matched, so two rows with the same codes but different names count
            // as duplicates.
            StringBuilder sqlKey = new StringBuilder();
            sqlKey.AppendLine(" AND EQU_MODEL = '" + EscapeSql(primaryKeyEntity.EQU_MODEL) + "'");
            sqlKey.AppendLine(" AND DEAL_TYPE = '" + EscapeSql(primaryKeyEntity.DEAL_TYPE) + "'");
            sqlKey.AppendLine(" AND TEST_DETAIL_CATE = '" + EscapeSql(primaryKeyEntity.TEST_DETAIL_CATE) + "'");
            return sqlKey.ToString();
        }
        /// <summary>
        /// 获取查重Code
        /// </summary>
        /// <param name="checkEntity">数据实体</param>
        public string GetCheckString(TEST_EQU_TYPE checkEntity)
        {
            // Add and update treat any row returned by this SELECT as an existing record with the
            // same key.
            string sqlCheck = "SELECT " +
                                    "* FROM " +
                                    "TEST_EQU_TYPE " +
                                    "WHERE 1=1 " +
                                    GetPrimaryKeyString(checkEntity);
            return sqlCheck;
        }
        /// <summary>
        /// 试验设备类别
        /// </summary>
        /// <param name="queryArgs">查询参数</param>

        [HttpPost]
        [Route("inspectionCycle/getTestEquType")]
        public RequestEntity GetTestEquType(TestEquTypeQueryArgs queryArgs)
        {
            RequestEntity result = new RequestEntity();
            StringBuilder sql = new StringBuilder();
            DataTable dt = new DataTable();
            // INS_DATE and INS_TIME, then UPD_DATE and UPD_TIME, are joined and parsed with
            // to_date, so each pair reaches the caller as one timestamp under the date alias. Add
            // and update store an 8-digit yyyyMMdd date and a 6-digit HHmmss time, 14 digits once
            // joined.
            sql.AppendLine("SELECT " +
                " PK , " + 
                "EQU_MODEL , " +
                "EQU_MODEL_NAME , " +
                "DEAL_TYPE , " +
                "DEAL_TYPE_NAME , " +
                "TEST_DETAIL_CATE , " +
                "TEST_DETAIL_CATE_NAME ," +
                "to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE ," +
                "INS_TIME,INS_EMP , " +
                "to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  " +
                "UPD_TIME,UPD_EMP " +
                "FROM " +
                " TEST_EQU_TYPE WHERE 1 = 1 ");
            // A null body adds no filter, and the whole table is returned.
            if (queryArgs != null)
            {
                // Every text filter, codes and names alike, is a substring match: the escaped
                // value is wrapped in % wildcards, and blank or whitespace-only values are
                // skipped. Unlike the process-cycle query, there are no numeric range filters.
                if (!string.IsNullOrWhiteSpace(queryArgs.EQU_MODEL))
                {
                    sql.AppendLine(" AND EQU_MODEL LIKE '%" + EscapeSql(queryArgs.EQU_MODEL) + "%'");
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.EQU_MODEL_NAME))
                {
                    sql.AppendLine(" AND EQU_MODEL_NAME LIKE '%" + EscapeSql(queryArgs.EQU_MODEL_NAME) + "%'");
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.DEAL_TYPE))
                {
                    sql.AppendLine(" AND DEAL_TYPE LIKE '%" + EscapeSql(queryArgs.DEAL_TYPE) + "%'");
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.DEAL_TYPE_NAME))
                {
                    sql.AppendLine(" AND DEAL_TYPE_NAME LIKE '%" + EscapeSql(queryArgs.DEAL_TYPE_NAME) + "%'");
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.TEST_DETAIL_CATE))
                {
                    sql.AppendLine(" AND TEST_DETAIL_CATE LIKE '%" + EscapeSql(queryArgs.TEST_DETAIL_CATE) + "%'");
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.TEST_DETAIL_CATE_NAME))
                {
                    sql.AppendLine(" AND TEST_DETAIL_CATE_NAME LIKE '%" + EscapeSql(queryArgs.TEST_DETAIL_CATE_NAME) + "%'");
                }
                // The compared string is how an unset DateTime prints here, so only a real start
                // time adds a filter on the joined insert date and time.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                {
                    sql.AppendLine(" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                }
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                {
                    // The end bound is compared against INS_DATE alone, without INS_TIME.
                    sql.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                }
            }
            try
            {
                using (IDbContext _db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY goes after every filter so that it ends the statement.
                    sql.AppendLine("Order By INS_DATE DESC  ");
                    // The query runs twice. The DataTable supplies only the row count that picks
                    // the message, and the typed list becomes result.data.
                    dt = _db.Query(sql.ToString());
                    result.data = _db.Query<TEST_EQU_TYPE>(sql.ToString());
                    if (dt.Rows.Count > 0)
                    {
                        result.msg = "操作成功！";
                        result.code = "1";
                    }
                    else
                    {
                        // An empty result still gives code "1"; the caller tells it from a hit
                        // only by the message.
                        result.msg = "未找到查询所需数据！";
                        result.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the context or either query gives code "0" with a generic
                // message, and the detail goes to the log.
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetTestEquType 报错", ex);
            }
            return result;
        }
        /// <summary>
        /// 新增试验设备类别
        /// </summary>
        /// <param name="insertModel">新增数据实体</param>
        [HttpPost]
        [Route("inspectionCycle/addTestEquType")]
        public RequestEntity AddTestEquType(TEST_EQU_TYPE insertModel)
        {
            RequestEntity result = new RequestEntity();
            // One reading of DateTime.Now, so the insert date and time agree.
            DateTime dt = DateTime.Now;
            try
            {
                // Validation happens before the stamps are set and before any database work.
                if (!ParameterCalibration(insertModel, result))
                {
                    return result;
                }
                insertModel.INS_DATE = dt.ToString("yyyyMMdd");
                insertModel.INS_TIME = dt.ToString("HHmmss");
                using (IDbContext _db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // A row with the same three codes blocks the insert even if its name fields
                    // differ.
                    DataTable dtcheckResult = _db.Query(GetCheckString(insertModel));
                    if (dtcheckResult.Rows.Count > 0)
                    {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }
                    // An Insert that returns 0 without throwing sets neither msg nor code, and the
                    // default RequestEntity is returned.
                    int iResult = _db.Insert(insertModel);
                    if (iResult > 0)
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
                logger.Error("AddTestEquType 报错 : " , ex);
            }
            return result;
        }
        /// <summary>
        /// 修改试验设备类别
        /// </summary>
        /// <param name="requestData">修改数据实体</param>
        [HttpPost]
        [Route("inspectionCycle/updTestEquType")]
        public RequestEntity UpdTestEquType(IList<TEST_EQU_TYPE> requestData)
        {
            RequestEntity result = new RequestEntity();
            DataTable checkResult = new DataTable();
            DataTable dtee = new DataTable();
            DateTime dt = DateTime.Now;
            // Index 0 is the row as it was, used for its PK and old key; index 1 carries the new
            // values that are stamped, validated and written.
            requestData[1].UPD_DATE = dt.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = dt.ToString("HHmmss");
            if (!ParameterCalibration(requestData[1], result))
            {
                return result;
            }
            else
            {
                try
                {
                    using (IDbContext _db = ObjectContainer.GetObject<IDbContext>("db"))
                    {
                        // A match on the new key is a conflict only when CompareDataTable says it
                        // differs from what the old key finds. Changing just a name field finds
                        // the same row in both lookups, and the update proceeds.
                        checkResult = _db.Query(GetCheckString(requestData[1]));
                        dtee = _db.Query(GetCheckString(requestData[0]));
                        if (checkResult.Rows.Count > 0 && !CommonUtils.CompareDataTable(checkResult, dtee))
                        {
                            result.msg = "数据已存在，请确认后重试！";
                            result.code = "0";
                        }
                        else
                        {
                            // SET writes all six columns, including the optional names, plus the
                            // update stamp from index 1; WHERE targets index 0's PK, unquoted.
                            if (_db.Execute("UPDATE TEST_EQU_TYPE SET " +
                                String.Format(
                                      "  EQU_MODEL = '{0}' " +
                                      ", EQU_MODEL_NAME = '{1}' " +
                                      ", DEAL_TYPE = '{2}' " +
                                      ", DEAL_TYPE_NAME = '{3}' " +
                                      ", TEST_DETAIL_CATE = '{4}' " +
                                      ", TEST_DETAIL_CATE_NAME = '{5}' " +
                                      "  , UPD_DATE = '{6}' , UPD_TIME='{7}',UPD_EMP = '{8}' " +
                                      "  WHERE 1 = 1 ",
                                        EscapeSql(requestData[1].EQU_MODEL)
                                        , EscapeSql(requestData[1].EQU_MODEL_NAME)
                                        , EscapeSql(requestData[1].DEAL_TYPE)
                                        , EscapeSql(requestData[1].DEAL_TYPE_NAME)
                                        , EscapeSql(requestData[1].TEST_DETAIL_CATE)
                                        , EscapeSql(requestData[1].TEST_DETAIL_CATE_NAME)
                                        , requestData[1].UPD_DATE, requestData[1].UPD_TIME, EscapeSql(requestData[1].UPD_EMP)
                                )
                                + String.Format(" AND PK = {0}", requestData[0].PK)) > 0)
                            {
                                result.msg = "操作成功";
                                result.code = "1";
                            }
                            else
                            {
                                // A zero affected-row count, for instance when no row has that PK,
                                // is reported as unchanged data with code "0".
                                result.msg = "数据未发生改变，请确认后重试！";
                                result.code = "0";
                            }
                        }
                        // Returning inside the using block disposes the context before the result
                        // leaves.
                        return result;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the lookups or the UPDATE end here; a validation failure
                    // returned earlier without opening the database.
                    result.msg = "数据库错误！";
                    result.code = "0";
                    logger.Error("UpdTestEquType 报错", ex);
                    return result;
                }
            }
        }
        /// <summary>
        /// 删除试验设备类别
        /// </summary>
        /// <param name="delModel">删除数据实体</param>
        [HttpPost]
        [Route("inspectionCycle/delTestEquType")]
        public RequestEntity DelTestEquType(TEST_EQU_TYPE delModel)
        {
            RequestEntity result = new RequestEntity();
            StringBuilder sql = new StringBuilder();
            try
            {
                // WHERE 1=1 AND on one line and PK = value on the next form the single condition,
                // so the delete matches on the key value alone.
                sql.AppendLine("DELETE FROM TEST_EQU_TYPE WHERE 1=1 AND");
                sql.AppendLine(String.Format("PK = {0}", delModel.PK));
                using (IDbContext _db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The count from Execute is not inspected, so code "1" is returned even when
                    // no row had that PK.
                    _db.Execute(sql.ToString());
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception ex)
            {
                // Only exceptions from opening the context or from Execute give code "0".
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelTestEquType 报错", ex);
            }
            return result;
        }
    }
}
