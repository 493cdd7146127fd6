/*
 * Serves HTTP POST endpoints under the ipd/ipdMr prefix that query, add, change and delete rows of
 * TEST_EQU_PROCESS_CAP, mostly by building SQL text by hand. Add and update both call
 * ParameterCalibration first. It writes its failure message into the RequestEntity it is given,
 * and the action then returns that object unchanged. The duplicate check goes through
 * GetCheckString, which puts the six-column filter from GetPrimaryKeyString after a SELECT; any
 * returned row means a matching record already exists. Each action opens its own IDbContext named
 * "db" from ObjectContainer in a using block. It reports through RequestEntity, with code "1" for
 * success and "0" for a rejected request or a caught exception.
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
    public class TestEquProcessCapController : ApiController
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

        public bool ParameterCalibration(TEST_EQU_PROCESS_CAP cncs, RequestEntity result)
        {
            // Checks run in a fixed order and stop at the first failure, so a request with several
            // bad fields reports only the first one. Lengths come from CommonUtils.GetLength, not
            // string.Length.
            if (string.IsNullOrEmpty(cncs.EQU_MODEL) || CommonUtils.GetLength(cncs.EQU_MODEL) > 6)
            {
                result.msg = "设备型号不可为空且长度不可超过6！";
                result.code = "0";
                return false;
            }
            if (string.IsNullOrEmpty(cncs.TEST_TYPE) || CommonUtils.GetLength(cncs.TEST_TYPE) > 20)
            {
                result.msg = "试验类型不可为空且长度不可超过20！";
                result.code = "0";
                return false;
            }
            if (string.IsNullOrEmpty(cncs.STEEL_GRADE) || CommonUtils.GetLength(cncs.STEEL_GRADE) > 200)
            {
                result.msg = "钢种不可为空且长度不可超过200！";
                result.code = "0";
                return false;
            }
            // A thickness bound must be present, pass CommonUtils.IsNumber and have a GetLength of
            // at most 6, so "12.5" passes while "abc" or an empty value is rejected.
            if (string.IsNullOrEmpty(cncs.THICK_MIN) || (!string.IsNullOrEmpty(cncs.THICK_MIN) && !CommonUtils.IsNumber(cncs.THICK_MIN)) || CommonUtils.GetLength(cncs.THICK_MIN) > 6)
            {
                result.msg = "厚度最小值是长度不可超过6的数字！";
                result.code = "0";
                return false;
            }
            if (string.IsNullOrEmpty(cncs.THICK_MAX) || (!string.IsNullOrEmpty(cncs.THICK_MAX) && !CommonUtils.IsNumber(cncs.THICK_MAX)) || CommonUtils.GetLength(cncs.THICK_MAX) > 6)
            {
                result.msg = "厚度最大值是长度不可超过6的数字！";
                result.code = "0";
                return false;
            }
            // The cycle is checked only for presence and length, not with IsNumber, so any text of
            // length up to 4 passes.
            if (string.IsNullOrEmpty(cncs.STANDARD_PROCESS_CYCLE) || CommonUtils.GetLength(cncs.STANDARD_PROCESS_CYCLE) > 4)
            {
                result.msg = "标准加工周期不可为空且长度不可超过4！";
                result.code = "0";
                return false;
            }
            // Success leaves msg and code untouched; the caller goes on and sets them itself.
            return true;

        }
        /// <summary>
        /// SQL 字符串转义
        /// </summary>
        /// <param name="value">原始值</param>
        private static string EscapeSql(object value)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal, so a'b
            // becomes a''b. Convert.ToString turns null into an empty string, so a missing field
            // yields ''.
            return Convert.ToString(value).Replace("'", "''");
        }
        /// <summary>
        /// 获取主键Code
        /// </summary>
        /// <param name="primaryKeyEntity">主键实体</param>
        public string GetPrimaryKeyString(TEST_EQU_PROCESS_CAP primaryKeyEntity)
        {
            // Each line starts with AND so the text can follow a WHERE 1=1 directly. All six
            // business columns, including the thickness bounds and the cycle, are compared as
            // quoted strings.
            StringBuilder sqlKey = new StringBuilder();
            sqlKey.AppendLine(" AND EQU_MODEL = '" + EscapeSql(primaryKeyEntity.EQU_MODEL) + "'");
            sqlKey.AppendLine(" AND TEST_TYPE = '" + EscapeSql(primaryKeyEntity.TEST_TYPE) + "'");
            sqlKey.AppendLine(" AND STEEL_GRADE = '" + EscapeSql(primaryKeyEntity.STEEL_GRADE) + "'");
            sqlKey.AppendLine(" AND THICK_MIN = '" + EscapeSql(primaryKeyEntity.THICK_MIN) + "'");
            sqlKey.AppendLine(" AND THICK_MAX = '" + EscapeSql(primaryKeyEntity.THICK_MAX) + "'");
            sqlKey.AppendLine(" AND STANDARD_PROCESS_CYCLE = '" + EscapeSql(primaryKeyEntity.STANDARD_PROCESS_CYCLE) + "'");
            return sqlKey.ToString();
        }
        /// <summary>
        /// 获取查重Code
        /// </summary>
        /// <param name="checkEntity">数据实体</param>
        public string GetCheckString(TEST_EQU_PROCESS_CAP checkEntity)
        {
            // WHERE 1=1 gives the AND-prefixed key lines something to attach to; add and update
            // treat any row returned here as a duplicate.
            string sqlCheck = "SELECT " +
                                    "* FROM " +
                                    "TEST_EQU_PROCESS_CAP " +
                                    "WHERE 1=1 " +
                                    GetPrimaryKeyString(checkEntity);
            return sqlCheck;
        }
        /// <summary>
        /// 试验加工周期
        /// </summary>
        /// <param name="queryArgs">查询参数</param>

        [HttpPost]
        [Route("inspectionCycle/getTestEquProcessCap")]
        public RequestEntity GetTestEquProcessCap(TestEquProcessCapQueryArgs queryArgs)
        {
            RequestEntity result = new RequestEntity();
            StringBuilder sql = new StringBuilder();
            DataTable dt = new DataTable();
            // INS_DATE and INS_TIME are joined and parsed with to_date so the caller gets one
            // timestamp under the INS_DATE alias, and UPD_DATE is built the same way. The add and
            // update actions store an 8-digit yyyyMMdd date and a 6-digit HHmmss time, so the
            // joined text is 14 digits.
            sql.AppendLine("SELECT PK , " +
                "EQU_MODEL , " +
                "TEST_TYPE , " +
                "STEEL_GRADE , " +
                "THICK_MIN , " +
                "THICK_MAX , " +
                "STANDARD_PROCESS_CYCLE ," +
                "to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE ," +
                "INS_TIME,INS_EMP , " +
                "to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  " +
                "UPD_TIME,UPD_EMP " +
                "FROM " +
                " TEST_EQU_PROCESS_CAP WHERE 1 = 1 ");
            // A null body adds no filter, and the whole table is returned.
            if (queryArgs != null)
            {
                // Text filters are substring matches: the value is escaped and wrapped in %
                // wildcards, and blank or whitespace-only values add no condition.
                if (!string.IsNullOrWhiteSpace(queryArgs.EQU_MODEL))
                {
                    sql.AppendLine(" AND EQU_MODEL LIKE '%" + EscapeSql(queryArgs.EQU_MODEL) + "%'");
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.TEST_TYPE))
                {
                    sql.AppendLine(" AND TEST_TYPE LIKE '%" + EscapeSql(queryArgs.TEST_TYPE) + "%'");
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.STEEL_GRADE))
                {
                    sql.AppendLine(" AND STEEL_GRADE LIKE '%" + EscapeSql(queryArgs.STEEL_GRADE) + "%'");
                }
                // Thickness filters are ranges rather than LIKE, and the value is appended
                // unquoted only when it passes IsNumber. A THICK_MIN of 5 keeps rows whose
                // THICK_MIN is at least 5; a non-numeric value is dropped without any message.
                if (!string.IsNullOrWhiteSpace(queryArgs.THICK_MIN) && CommonUtils.IsNumber(queryArgs.THICK_MIN))
                {
                    sql.AppendLine(" AND THICK_MIN  >=" + queryArgs.THICK_MIN);
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.THICK_MAX) && CommonUtils.IsNumber(queryArgs.THICK_MAX))
                {

                    // A THICK_MAX of 10 keeps rows whose THICK_MAX is at most 10.
                    sql.AppendLine(" AND THICK_MAX  <=" + queryArgs.THICK_MAX);
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.STANDARD_PROCESS_CYCLE))
                {
                    sql.AppendLine(" AND STANDARD_PROCESS_CYCLE LIKE '%" + EscapeSql(queryArgs.STANDARD_PROCESS_CYCLE) + "%'");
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
                    // ORDER BY is appended after every filter so that it always ends the
                    // statement.
                    sql.AppendLine("Order By INS_DATE DESC  ");
                    // The same SQL runs twice. The DataTable is used only for its row count, and
                    // the typed list becomes result.data.
                    dt = _db.Query(sql.ToString());
                    result.data = _db.Query<TEST_EQU_PROCESS_CAP>(sql.ToString());
                    if (dt.Rows.Count > 0)
                    {
                        result.msg = "操作成功！";
                        result.code = "1";
                    }
                    else
                    {
                        // No matching rows still gives code "1"; only the message differs from a
                        // hit.
                        result.msg = "未找到查询所需数据！";
                        result.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from opening the context or from either query gives code "0" and a
                // generic message, and the detail goes only to the log.
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetTestEquProcessCap 报错", ex);
            }
            return result;
        }
        /// <summary>
        /// 新增试验加工周期
        /// </summary>
        /// <param name="insertModel">新增数据实体</param>
        [HttpPost]
        [Route("inspectionCycle/addTestEquProcessCap")]
        public RequestEntity AddTestEquProcessCap(TEST_EQU_PROCESS_CAP insertModel)
        {
            RequestEntity result = new RequestEntity();
            // DateTime.Now is read once so that INS_DATE and INS_TIME come from the same moment.
            DateTime dt = DateTime.Now;
            try
            {
                // Validation runs before the stamps are set or the database is opened.
                if (!ParameterCalibration(insertModel, result))
                {
                    return result;
                }
                insertModel.INS_DATE = dt.ToString("yyyyMMdd");
                insertModel.INS_TIME = dt.ToString("HHmmss");
                using (IDbContext _db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // All six business columns are matched, so a row that differs from an existing
                    // one only in STANDARD_PROCESS_CYCLE still counts as new.
                    DataTable dtcheckResult = _db.Query(GetCheckString(insertModel));
                    if (dtcheckResult.Rows.Count > 0)
                    {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }
                    // If Insert returns 0 without throwing, neither msg nor code is set, and the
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
                logger.Error("AddTestEquProcessCap 报错 : " , ex);
            }
            return result;
        }
        /// <summary>
        /// 修改试验加工周期
        /// </summary>
        /// <param name="requestData">修改数据实体</param>
        [HttpPost]
        [Route("inspectionCycle/updTestEquProcessCap")]
        public RequestEntity UpdTestEquProcessCap(IList<TEST_EQU_PROCESS_CAP> requestData)
        {
            RequestEntity result = new RequestEntity();
            DataTable checkResult = new DataTable();
            DataTable dtee = new DataTable();
            DateTime dt = DateTime.Now;
            // The list is read by position. Index 0 is the row as it was and supplies the PK and
            // the old key. Index 1 holds the new values, which are stamped, validated and written.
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
                        // Both key lookups run so that a match on the new key counts as a conflict
                        // only when CommonUtils.CompareDataTable reports it differs from the rows
                        // found for the old key. A save that leaves the key columns unchanged
                        // finds the same row twice and goes ahead.
                        checkResult = _db.Query(GetCheckString(requestData[1]));
                        dtee = _db.Query(GetCheckString(requestData[0]));
                        if (checkResult.Rows.Count > 0 && !CommonUtils.CompareDataTable(checkResult, dtee))
                        {
                            result.msg = "数据已存在，请确认后重试！";
                            result.code = "0";
                        }
                        else
                        {
                            // SET writes every business column and the update stamp from index 1,
                            // while WHERE targets index 0's PK, so the key columns themselves can
                            // change; the PK is formatted without quotes.
                            if (_db.Execute("UPDATE TEST_EQU_PROCESS_CAP SET " +
                                String.Format(
                                      "  EQU_MODEL = '{0}' " +
                                      ", TEST_TYPE = '{1}' " +
                                      ", STEEL_GRADE = '{2}' " +
                                      ", THICK_MIN = '{3}' " +
                                      ", THICK_MAX = '{4}' " +
                                      ", STANDARD_PROCESS_CYCLE = '{5}' " +
                                      "  , UPD_DATE = '{6}' , UPD_TIME='{7}',UPD_EMP = '{8}' " +
                                      "  WHERE 1 = 1 ",
                                        EscapeSql(requestData[1].EQU_MODEL)
                                        , EscapeSql(requestData[1].TEST_TYPE)
                                        , EscapeSql(requestData[1].STEEL_GRADE)
                                        , EscapeSql(requestData[1].THICK_MIN)
                                        , EscapeSql(requestData[1].THICK_MAX)
                                        , EscapeSql(requestData[1].STANDARD_PROCESS_CYCLE)
                                        , requestData[1].UPD_DATE, requestData[1].UPD_TIME, EscapeSql(requestData[1].UPD_EMP)
                                )
                                + String.Format(" AND PK = {0}", requestData[0].PK)) > 0)
                            {
                                result.msg = "操作成功";
                                result.code = "1";
                            }
                            else
                            {
                                // A zero affected-row count, for example when no row has that PK,
                                // is reported as unchanged data with code "0".
                                result.msg = "数据未发生改变，请确认后重试！";
                                result.code = "0";
                            }
                        }
                        // Both branches return inside the using block, so the context is disposed
                        // before the result is returned.
                        return result;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the lookups or the UPDATE end here with code "0"; the
                    // validation failure path returns earlier without touching the database.
                    result.msg = "数据库错误！";
                    result.code = "0";
                    logger.Error("UpdTestEquProcessCap 报错", ex);
                    return result;
                }
            }
        }
        /// <summary>
        /// 删除试验加工周期
        /// </summary>
        /// <param name="delModel">删除数据实体</param>
        [HttpPost]
        [Route("inspectionCycle/delTestEquProcessCap")]
        public RequestEntity DelTestEquProcessCap(TEST_EQU_PROCESS_CAP delModel)
        {
            RequestEntity result = new RequestEntity();
            StringBuilder sql = new StringBuilder();
            try
            {
                // WHERE 1=1 AND on one line and PK = value on the next form one condition, so the
                // delete matches on the key value alone.
                sql.AppendLine("DELETE FROM TEST_EQU_PROCESS_CAP WHERE 1=1 AND");
                sql.AppendLine(String.Format("PK = {0}", delModel.PK));
                using (IDbContext _db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The count from Execute is not inspected, so code "1" comes back whether or
                    // not a row with that PK existed.
                    _db.Execute(sql.ToString());
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception ex)
            {
                // Only exceptions from opening the context or from Execute produce code "0".
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelTestEquProcessCap 报错", ex);
            }
            return result;
        }
    }
}
