/*
 * Serves HTTP POST endpoints under ipd/ipdMr/hotTreatment that list, add, change and delete rows
 * of HEAT_TREAT_PREP_WARN_SPECI, each holding a heat-treatment class, area code, numeric warning
 * level, reserve area and finishing preparation area. Add and update share ParameterCalibration
 * for length and number checks, and GetCheckString for a SELECT that matches all five fields, with
 * empty fields matching NULL. Each action builds SQL text, quotes text values with SqlText, and
 * opens and disposes its own IDbContext from ObjectContainer. It answers with a RequestEntity
 * carrying code "1" on success or "0" on refusal or error, and logs caught exceptions through the
 * static logger.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Web.Http;
using log4net;
using System.Data;

using SOA.Objects;
using SOA.Persistent;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Common;

//参数一
//参数二
using dorrodor.IPD.Entity.IPD_MR.HotTreatment;
using dorrodor.IPD.Entity.IPD_MR.HotTreatment.QueryArgs;


namespace dorrodor.IPD.Controller.IPD_MR.HotTreatment
{
    #region 规范区
    /// <summary>
    /// 热备料区预警规范区
    /// </summary>
    #endregion
    [RoutePrefix("ipd/ipdMr")]
    public class ReserveAreaWarnController : ApiController
    {
        #region 校验区

        /// <summary>
        /// 参数校验
        /// </summary>
        /// <param name="cncs">实体</param>
        /// <param name="result">返回值</param>
        /// <returns>判断条件</returns>
        public bool ParameterCalibration(HEAT_TREAT_PREP_WARN_SPECI cncs, RequestEntity result)
        {

            // Every field is optional here: an empty value skips its check. Lengths are measured
            // with CommonUtils.GetLength, except WARNING, which uses the plain character count.
            if (!string.IsNullOrEmpty(cncs.HEAT_TREAT_CLASS))
                if (CommonUtils.GetLength(cncs.HEAT_TREAT_CLASS) > 20)
                {
                    result.msg = "热处理类别长度不可超过20！";
                    result.code = "0";
                    return false;
                }

            if (!string.IsNullOrEmpty(cncs.AREA_CODE))
                if (CommonUtils.GetLength(cncs.AREA_CODE) > 10)
                {
                    result.msg = "区域代码长度不可超过10！";
                    result.code = "0";
                    return false;
                }

            // WARNING is held as text but must pass CommonUtils.IsNumber and have at most 5
            // characters; "12345" passes, "123456" and "1a" fail.
            if (!string.IsNullOrEmpty(cncs.WARNING))
                if (!CommonUtils.IsNumber(cncs.WARNING) || cncs.WARNING.Length > 5)
                {
                    result.msg = "警戒量是长度不可超过5的数字！";
                    result.code = "0";
                    return false;
                }

            // Both area fields are held to a GetLength of 15.
            if (!string.IsNullOrEmpty(cncs.RESERVE_AREA))
                if (CommonUtils.GetLength(cncs.RESERVE_AREA) > 15)
                {
                    result.msg = "备料区长度不可超过20！";
                    result.code = "0";
                    return false;
                }

            if (!string.IsNullOrEmpty(cncs.FINISH_PRE_AREA))
                if (CommonUtils.GetLength(cncs.FINISH_PRE_AREA) > 15)
                {
                    result.msg = "精整准备区长度不可超过10！";
                    result.code = "0";
                    return false;
                }

            // A true result leaves result untouched. On false, result already carries msg and code
            // "0", so callers can return it directly.
            return true;
        }
        /// <summary>
        /// 拼凑主键条件
        /// </summary>
        /// <param name="primaryKeyEntity">实体</param>
        /// <returns>条件字符串</returns>
        public string GetPrimaryKeyString(HEAT_TREAT_PREP_WARN_SPECI primaryKeyEntity)
        {
            // Builds one AND clause per field, each on its own line, ready to follow WHERE 1=1; a
            // null or empty field becomes IS NULL instead of an equality test. HEAT_TREAT_CLASS
            // "A1" with all other fields empty yields AND HEAT_TREAT_CLASS = 'A1' followed by four
            // IS NULL lines.
            StringBuilder PrimaryKeyString = new StringBuilder();
            PrimaryKeyString.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.HEAT_TREAT_CLASS) ? " AND HEAT_TREAT_CLASS IS NULL" : " AND HEAT_TREAT_CLASS = '" + SqlText(primaryKeyEntity.HEAT_TREAT_CLASS) + "'");
            PrimaryKeyString.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.AREA_CODE) ? " AND AREA_CODE IS NULL" : " AND AREA_CODE = '" + SqlText(primaryKeyEntity.AREA_CODE) + "'");
            // WARNING is compared here as a quoted text literal, unlike the unquoted range filters
            // in GetReserveAreaWarn.
            PrimaryKeyString.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.WARNING) ? " AND WARNING IS NULL" : " AND WARNING = '" + SqlText(primaryKeyEntity.WARNING) + "'");
            PrimaryKeyString.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.RESERVE_AREA) ? " AND RESERVE_AREA IS NULL" : " AND RESERVE_AREA = '" + SqlText(primaryKeyEntity.RESERVE_AREA) + "'");
            PrimaryKeyString.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.FINISH_PRE_AREA) ? " AND FINISH_PRE_AREA IS NULL" : " AND FINISH_PRE_AREA = '" + SqlText(primaryKeyEntity.FINISH_PRE_AREA) + "'");

            return PrimaryKeyString.ToString();
        }
        /// <summary>
        /// 拼凑校验条件
        /// </summary>
        /// <param name="checkEntity">实体</param>
        /// <returns>校验字符串</returns>
        public string GetCheckString(HEAT_TREAT_PREP_WARN_SPECI checkEntity)
        {
            // Matches rows equal on all five fields. Add uses it as the duplicate probe, and
            // update runs it for both the new values and the original values.
            string CheckSql = "SELECT * FROM HEAT_TREAT_PREP_WARN_SPECI WHERE 1=1 " + GetPrimaryKeyString(checkEntity);
            return CheckSql;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>可放入单引号内的字符串</returns>
        private static string SqlText(object value)
        {
            // Doubles each single quote so the value fits inside a SQL literal, e.g. a'b becomes
            // a''b; null yields an empty string.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }
        #endregion
        #region 查询区
        /// <summary>
        /// 查询目标数据
        /// </summary>
        /// <param name="queryArgs">查询参数</param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotTreatment/getReserveAreaWarn")]
        public RequestEntity GetReserveAreaWarn(HeatTreatPrepWarnSpeciQueryArgs queryArgs)
        {
            RequestEntity RQ = new RequestEntity();
            StringBuilder CommonSql = new StringBuilder();
            //dt用作条数判断
            DataTable dt = new DataTable();

            // Insert and update timestamps are rebuilt from their separate date and time columns
            // and returned under the INS_DATE and UPD_DATE aliases.
            CommonSql.AppendLine("SELECT PK , HEAT_TREAT_CLASS , AREA_CODE , WARNING , RESERVE_AREA , ");
            CommonSql.AppendLine("FINISH_PRE_AREA ,to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE ,INS_TIME,INS_EMP , ");
            CommonSql.AppendLine("to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP ");
            // WHERE 1 = 1 lets every optional filter below begin with AND.
            CommonSql.AppendLine("FROM  HEAT_TREAT_PREP_WARN_SPECI WHERE 1 = 1 ");

            // A null body returns every row; blank fields add no filter, and text fields match as
            // substrings through LIKE '%value%'.
            if (queryArgs != null)
            {
                if (!string.IsNullOrWhiteSpace(queryArgs.HEAT_TREAT_CLASS))
                    CommonSql.AppendLine(" AND HEAT_TREAT_CLASS LIKE '%" + SqlText(queryArgs.HEAT_TREAT_CLASS) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.AREA_CODE))
                    CommonSql.AppendLine(" AND AREA_CODE LIKE '%" + SqlText(queryArgs.AREA_CODE) + "%'");
                // Warning bounds are appended without quotes, and only after IsNumber accepts
                // them, so the comparison is numeric: START_WARNING "10" and END_WARNING "50" add
                // WARNING >=10 and WARNING <=50. A bound that fails IsNumber is dropped silently.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_WARNING) && CommonUtils.IsNumber(queryArgs.START_WARNING))
                    CommonSql.AppendLine(" AND WARNING  >=" + queryArgs.START_WARNING);
                if (!string.IsNullOrWhiteSpace(queryArgs.END_WARNING) && CommonUtils.IsNumber(queryArgs.END_WARNING))
                    CommonSql.AppendLine(" AND WARNING  <=" + queryArgs.END_WARNING);
                if (!string.IsNullOrWhiteSpace(queryArgs.RESERVE_AREA))
                    CommonSql.AppendLine(" AND RESERVE_AREA LIKE '%" + SqlText(queryArgs.RESERVE_AREA) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.FINISH_PRE_AREA))
                    CommonSql.AppendLine(" AND FINISH_PRE_AREA LIKE '%" + SqlText(queryArgs.FINISH_PRE_AREA) + "%'");
                // The start bound is skipped when its text equals the literal "0001/1/1 0:00:00";
                // otherwise that text is parsed with 'yyyy-mm-dd hh24:mi:ss' and compared with the
                // combined insert timestamp.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME))
                    && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    CommonSql.AppendLine(" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('"
                        + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME))
                    && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    CommonSql.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('"
                        + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
            }

            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Appended last so it follows every filter; rows come back newest insert date
                    // first.
                    CommonSql.AppendLine("Order By INS_DATE DESC  ");
                    // The query runs twice: the DataTable serves only the row count, and the typed
                    // result becomes the response data.
                    dt = db.Query(CommonSql.ToString());
                    RQ.data = db.Query<HEAT_TREAT_PREP_WARN_SPECI>(CommonSql.ToString());
                    // No matching rows still gives code "1"; only msg and the empty data mark that
                    // case.
                    if (dt.Rows.Count > 0)
                    {
                        RQ.msg = "操作成功！";
                        RQ.code = "1";
                    }
                    else
                    {
                        RQ.msg = "未找到查询所需数据！";
                        RQ.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any database or mapping failure becomes code "0", with the exception logged
                // under this method's name.
                RQ.msg = "数据库错误！";
                RQ.code = "0";
                logger.Error("GetReserveAreaWarn 报错", ex);
            }
            return RQ;
        }
        #endregion
        #region 插入区
        /// <summary>
        /// 插入目标数据 表头有的用表头，没的用Model
        /// </summary>
        /// <param name="insertModel">插入的数据实体</param>
        /// <returns>执行情况</returns>
        [HttpPost]
        [Route("hotTreatment/addReserveAreaWarn")]
        public RequestEntity AddReserveAreaWarn(HEAT_TREAT_PREP_WARN_SPECI insertModel)
        {
            RequestEntity RQ = new RequestEntity();
            // A single clock reading supplies both stamps so they describe the same instant.
            DateTime CurTime = DateTime.Now;

            try
            {
                //参数校验
                if (!ParameterCalibration(insertModel, RQ)) return RQ;
                // Stamps are set only after validation passes and are written onto the model, so
                // db.Insert stores them with the caller's fields.
                insertModel.INS_DATE = CurTime.ToString("yyyyMMdd");
                insertModel.INS_TIME = CurTime.ToString("HHmmss");

                //用Model的数据来插入
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {

                    // Refuses an insert whose five fields equal an existing row's, with empty
                    // fields matching NULL columns.
                    DataTable dt = db.Query(GetCheckString(insertModel));
                    if (dt.Rows.Count > 0)
                    {
                        RQ.msg = "数据已存在，请确认后重试！";
                        RQ.code = "0";
                        return RQ;
                    }

                    var Data = db.Insert(insertModel);

                    // A non-positive insert count leaves RQ without msg or code set in this
                    // method.
                    if (Data > 0)
                    {
                        RQ.msg = "操作成功";
                        RQ.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                RQ.msg = "数据库错误！";
                RQ.code = "0";
                logger.Error("AddReserveAreaWarn 报错 : ", ex);
            }
            return RQ;
        }

        #endregion
        #region 修改区
        /// <summary>
        /// 修改目标数据
        /// </summary>
        /// <param name="requestData">修改的数据实体</param>
        /// <returns>执行情况</returns>
        [HttpPost]
        [Route("hotTreatment/updReserveAreaWarn")]
        public RequestEntity UpdReserveAreaWarn(IList<HEAT_TREAT_PREP_WARN_SPECI> requestData)
        {
            // requestData[0] is the row as it was, giving its PK and original field values;
            // requestData[1] carries the new values, so the list needs at least two items.
            RequestEntity RQ = new RequestEntity();
            DataTable dt = new DataTable();
            // upddt will hold the rows that match the original values and is used only in the
            // CompareDataTable call.
            DataTable upddt = new DataTable();
            StringBuilder InsertSql = new StringBuilder();
            StringBuilder Sql = new StringBuilder();
            DateTime CurTime = DateTime.Now;
            // Stamping and validation run before the try, so an exception here is not converted
            // into the database-error reply.
            requestData[1].UPD_DATE = CurTime.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = CurTime.ToString("HHmmss");

            if (!ParameterCalibration(requestData[1], RQ)) return RQ;
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // dt holds the rows already carrying the new values. The update is refused
                    // only when dt has rows and CommonUtils.CompareDataTable(dt, upddt) returns
                    // false; when it returns true, the update goes ahead.
                    dt = db.Query(GetCheckString(requestData[1]));
                    upddt = db.Query(GetCheckString(requestData[0]));
                    //修改后的数据已存在且不是原数据时，需要拦截
                    if (dt.Rows.Count > 0 && !CommonUtils.CompareDataTable(dt, upddt))
                    {
                        RQ.msg = "数据已存在，请确认后重试！";
                        RQ.code = "0";
                    }
                    else
                    {
                        // Every field is written as a quoted text literal, empty ones included,
                        // while PK is placed unquoted, so it is compared as a number.
                        int result = db.Execute("UPDATE HEAT_TREAT_PREP_WARN_SPECI SET "
                            + string.Format("  HEAT_TREAT_CLASS = '{0}' , AREA_CODE = '{1}' , WARNING = '{2}'"
                                    + ", RESERVE_AREA = '{3}', FINISH_PRE_AREA = '{4}'  , UPD_DATE = '{5}' , UPD_TIME='{6}',UPD_EMP = '{7}'  "
                                 , SqlText(requestData[1].HEAT_TREAT_CLASS), SqlText(requestData[1].AREA_CODE)
                                        , SqlText(requestData[1].WARNING), SqlText(requestData[1].RESERVE_AREA)
                                        , SqlText(requestData[1].FINISH_PRE_AREA), requestData[1].UPD_DATE, requestData[1].UPD_TIME
                                        , SqlText(requestData[1].UPD_EMP))
                            + "  WHERE 1 = 1 " + string.Format(" AND PK = {0}", requestData[0].PK));
                        // A count of zero, for example when no row has that PK, returns code "0".
                        if (result > 0)
                        {
                            RQ.msg = "操作成功";
                            RQ.code = "1";
                        }
                        else
                        {
                            RQ.msg = "数据未发生改变，请确认后重试！";
                            RQ.code = "0";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures inside the try end as code "0", and the exception is logged.
                RQ.msg = "数据库错误！";
                RQ.code = "0";
                logger.Error("UpdReserveAreaWarn 报错", ex);
            }
            return RQ;
        }

        #endregion

        #region 删除区
        /// <summary>
        /// 删除目标数据
        /// </summary>
        /// <returns>执行情况</returns>
        [HttpPost]
        [Route("hotTreatment/delReserveAreaWarn")]
        public RequestEntity DelReserveAreaWarn(HEAT_TREAT_PREP_WARN_SPECI delModel)
        {
            RequestEntity RQ = new RequestEntity();
            StringBuilder Sql = new StringBuilder();
            try
            {
                // The AND ends this line and the PK condition follows on the next, so the two
                // appended lines form a single WHERE clause.
                Sql.AppendLine("DELETE FROM HEAT_TREAT_PREP_WARN_SPECI WHERE 1=1 AND");
                // PK is inserted unquoted; success is reported once Execute returns, whatever
                // number of rows it removed.
                Sql.AppendLine(string.Format("PK = {0}", delModel.PK));
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    db.Execute(Sql.ToString());
                    RQ.msg = "操作成功";
                    RQ.code = "1";
                }
            }
            catch (Exception e)
            {
                // Any exception from building or executing the delete becomes code "0" and is
                // logged.
                RQ.msg = "数据库错误！";
                RQ.code = "0";
                logger.Error("DelReserveAreaWarn 报错", e);
            }
            return RQ;
        }
        #endregion

        #region 全局变量区

        /// <summary>
        /// log4net的初始化
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion
    }
}
