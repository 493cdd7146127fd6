/*
 * Maintains the CAST_WORK_TIME table through four POST endpoints under ipd/ipdMr/capacityAndTime
 * for query, add, edit and delete, replying with a RequestEntity carrying code "1" or "0" and a
 * message. A row's business identity is six fields: PLT, PRC_LINE, SLAB_WID_MAX, SLAB_WID_MIN,
 * STLGRD_GRP and CAST_SPEED. GetPrimaryKeyString turns them into AND conditions, and
 * GetCheckString wraps those in a SELECT that add and edit use to refuse a second row with the
 * same six values. Add and edit validate input with ParameterCalibration before touching the
 * database and stamp creation or update time from the server clock. Each endpoint obtains its own
 * IDbContext "db" in a using block and logs exceptions before replying with a database error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web.Http;
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.CapacityAndTime;
using dorrodor.IPD.Entity.IPD_MR.CapacityAndTime.QueryArgs;
using log4net;
using SOA.Objects;
using SOA.Persistent;

namespace dorrodor.IPD.Controller.IPD_MR.CapacityAndTime
{
    /// <summary>
    /// 浇铸速度表维护
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class CastWorkTimeController : ApiController
    {
        /// <summary>
        /// Shared by all instances and used only in the catch blocks, each of which logs with its
        /// endpoint name.
        /// </summary>
        private static readonly ILog logger =
            LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// SQL 字符串转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Makes text fit inside a single-quoted SQL literal by doubling quotes, so a'b becomes
            // a''b. Numbers that are appended unquoted do not pass through here.
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// 参数校验(WEB API的参数校验)
        /// </summary>
        /// <param name="cncs"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool ParameterCalibration(CAST_WORK_TIME cncs, RequestEntity result)
        {
            //工厂长度不可超过2
            if (!string.IsNullOrEmpty(cncs.PLT))
                if (CommonUtils.GetLength(cncs.PLT) > 2)
                {
                    // Checks stop at the first failure, which sets its message with code "0" and
                    // returns false. Fields that are null or empty are not checked at all.
                    result.msg = "工厂长度不可超过2！";
                    result.code = "0";
                    return false;
                }

            //机号长度不可超过1
            if (!string.IsNullOrEmpty(cncs.PRC_LINE))
                if (CommonUtils.GetLength(cncs.PRC_LINE) > 1)
                {
                    result.msg = "机号长度不可超过1！";
                    result.code = "0";
                    return false;
                }

            //板坯宽度上限是长度不可超过6的数字！
            if (!string.IsNullOrEmpty(cncs.SLAB_WID_MAX))
                if (!CommonUtils.IsNumber(cncs.SLAB_WID_MAX) ||
                    CommonUtils.GetLength(cncs.SLAB_WID_MAX) > 6)
                {
                    // The width bounds and the cast speed must each satisfy CommonUtils.IsNumber
                    // and stay within their length limit; failing either part rejects the value.
                    result.msg = "板坯宽度上限是长度不可超过6的数字！";
                    result.code = "0";
                    return false;
                }

            //板坯宽度下限是长度不可超过6的数字！
            if (!string.IsNullOrEmpty(cncs.SLAB_WID_MIN))
                if (!CommonUtils.IsNumber(cncs.SLAB_WID_MIN) ||
                    CommonUtils.GetLength(cncs.SLAB_WID_MIN) > 6)
                {
                    result.msg = "板坯宽度下限是长度不可超过6的数字！";
                    result.code = "0";
                    return false;
                }

            //钢种组长度不可超过11
            if (!string.IsNullOrEmpty(cncs.STLGRD_GRP))
                if (CommonUtils.GetLength(cncs.STLGRD_GRP) > 11)
                {
                    result.msg = "钢种组长度不可超过11！";
                    result.code = "0";
                    return false;
                }

            //浇铸速度是长度不可超过4的数字！
            if (!string.IsNullOrEmpty(cncs.CAST_SPEED))
                if (!CommonUtils.IsNumber(cncs.CAST_SPEED) || CommonUtils.GetLength(cncs.CAST_SPEED) > 4)
                {
                    result.msg = "浇铸速度是长度不可超过4的数字！";
                    result.code = "0";
                    return false;
                }

            // True leaves result unchanged, so the caller can go on filling it.
            return true;
        }

        /// <summary>
        /// 主健字符串
        /// </summary>
        /// <param name="primaryKeyEntity"></param>
        /// <returns></returns>
        public string GetPrimaryKeyString(CAST_WORK_TIME primaryKeyEntity)
        {
            // Produces six lines, one per business field, each starting with " AND " for use after
            // WHERE 1=1. Empty input maps to IS NULL, so a row stored with NULL in that column
            // matches an entity whose field is empty.
            var sb = new StringBuilder();
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.PLT) ? " AND PLT IS NULL" : " AND PLT = '" + EscapeSql(primaryKeyEntity.PLT) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.PRC_LINE) ? " AND PRC_LINE IS NULL" : " AND PRC_LINE = '" + EscapeSql(primaryKeyEntity.PRC_LINE) + "'");
            // SLAB_WID_MAX, SLAB_WID_MIN and CAST_SPEED are compared here as quoted text, while
            // the query endpoint compares them as unquoted numbers.
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.SLAB_WID_MAX) ? " AND SLAB_WID_MAX IS NULL" : " AND SLAB_WID_MAX = '" + EscapeSql(primaryKeyEntity.SLAB_WID_MAX) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.SLAB_WID_MIN) ? " AND SLAB_WID_MIN IS NULL" : " AND SLAB_WID_MIN = '" + EscapeSql(primaryKeyEntity.SLAB_WID_MIN) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.STLGRD_GRP) ? " AND STLGRD_GRP IS NULL" : " AND STLGRD_GRP = '" + EscapeSql(primaryKeyEntity.STLGRD_GRP) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.CAST_SPEED) ? " AND CAST_SPEED IS NULL" : " AND CAST_SPEED = '" + EscapeSql(primaryKeyEntity.CAST_SPEED) + "'");
            // Example: PLT "A1" and PRC_LINE "2" with the rest empty gives AND PLT = 'A1', AND
            // PRC_LINE = '2' and four IS NULL lines.
            return sb.ToString();
        }


        /// <summary>
        /// 检索  数据 是否存在
        /// </summary>
        /// <param name="checkEntity"></param>
        /// <returns></returns>
        public string GetCheckString(CAST_WORK_TIME checkEntity)
        {
            // Returns the full-column SELECT whose row count tells add and edit whether these six
            // values already exist. PK is ignored, so any record with equal values counts.
            var str = "SELECT * FROM CAST_WORK_TIME WHERE 1=1 " + GetPrimaryKeyString(checkEntity);

            return str;
        }


        /// <summary>
        /// 浇铸速度表查询
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("capacityAndTime/getCastWorkTime")]
        public RequestEntity GetCastWorkTime(CastWorkTimeQueryArgs queryArgs)
        {
            // The result code is "1" whether or not rows match; only the message marks an empty
            // result.
            var result = new RequestEntity();
            var strSql = new StringBuilder();
            var dt = new DataTable();
            // The select rebuilds INS_DATE and UPD_DATE as dates from their stored date and time
            // texts under the same names. It still returns the separate time columns.
            strSql.AppendLine(
                "SELECT  PK , PLT , PRC_LINE , SLAB_WID_MAX , SLAB_WID_MIN , STLGRD_GRP , CAST_SPEED ,to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE ,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  CAST_WORK_TIME WHERE 1 = 1 ");

            // Without query args the statement has no filters and lists every row.
            if (queryArgs != null)
            {
                // PLT, PRC_LINE and STLGRD_GRP filter by substring, using escaped values between %
                // wildcards; blank input is skipped.
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    strSql.AppendLine(" AND PLT LIKE '%" + EscapeSql(queryArgs.PLT) + "%'");

                if (!string.IsNullOrWhiteSpace(queryArgs.PRC_LINE))
                    strSql.AppendLine(" AND PRC_LINE LIKE '%" + EscapeSql(queryArgs.PRC_LINE) + "%'");

                // SLAB_WID_MAX and SLAB_WID_MIN are not one range: each arg filters its own
                // column. Rows are kept when their upper width limit is at least the given value
                // and their lower limit is at most it. Example: both set to 1200 keeps rows whose
                // width span covers 1200. The numbers go in unquoted, hence the IsNumber guard.
                if (!string.IsNullOrWhiteSpace(queryArgs.SLAB_WID_MAX) && CommonUtils.IsNumber(queryArgs.SLAB_WID_MAX))
                    strSql.AppendLine(" AND SLAB_WID_MAX  >=" + queryArgs.SLAB_WID_MAX);

                if (!string.IsNullOrWhiteSpace(queryArgs.SLAB_WID_MIN) && CommonUtils.IsNumber(queryArgs.SLAB_WID_MIN))
                    strSql.AppendLine(" AND SLAB_WID_MIN  <=" + queryArgs.SLAB_WID_MIN);

                if (!string.IsNullOrWhiteSpace(queryArgs.STLGRD_GRP))
                    strSql.AppendLine(" AND STLGRD_GRP LIKE '%" + EscapeSql(queryArgs.STLGRD_GRP) + "%'");

                // START_CAST_SPEED and END_CAST_SPEED bound the single CAST_SPEED column. Each
                // applies alone when the other is missing or not numeric.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_CAST_SPEED) &&
                    CommonUtils.IsNumber(queryArgs.START_CAST_SPEED))
                    strSql.AppendLine(" AND CAST_SPEED  >=" + queryArgs.START_CAST_SPEED);

                if (!string.IsNullOrWhiteSpace(queryArgs.END_CAST_SPEED) &&
                    CommonUtils.IsNumber(queryArgs.END_CAST_SPEED))
                    strSql.AppendLine(" AND CAST_SPEED  <=" + queryArgs.END_CAST_SPEED);

                // A time bound is skipped when its text form is blank or equals the fixed string
                // tested here.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) &&
                    CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    strSql.AppendLine(
                        " AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" +
                        CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");

                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) &&
                    CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    strSql.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" +
                                      CommonUtils.ObjectToStr(queryArgs.END_TIME) +
                                      "','yyyy-mm-dd hh24:mi:ss')");
            }

            // Filters are built outside try. From here on, opening the context and both queries
            // are covered by the catch.
            try
            {
                using (var context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // 添加排序
                    strSql.AppendLine("Order By INS_DATE DESC  ");
                    // Ordering by INS_DATE is appended last, after every filter. The statement
                    // then runs twice: once into a DataTable used only for its row count, and once
                    // through Query<CAST_WORK_TIME> to give the typed rows returned as data.
                    dt = context.Query(strSql.ToString());
                    result.data = context.Query<CAST_WORK_TIME>(strSql.ToString());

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
            catch (Exception e)
            {
                // Any database failure gives code "0" with a generic message; the details go only
                // to the log.
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetCastWorkTime 报错", e);
                return result;
            }

            return result;
        }


        /// <summary>
        /// 浇铸速度表新增
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("capacityAndTime/addCastWorkTime")]
        public RequestEntity AddCastWorkTime(CAST_WORK_TIME insertModel)
        {
            // The order is validate, stamp INS_DATE and INS_TIME, look for an existing row with
            // the same six fields, then insert. Validation failures return before a context is
            // opened.
            var result = new RequestEntity();

            var now = DateTime.Now;
            try
            {
                if (!ParameterCalibration(insertModel, result))
                    return result;

                // The stamps are plain text from one DateTime.Now reading. yyyyMMdd gives eight
                // digits and HHmmss gives six 24-hour digits, so 09:30:00 becomes "093000".
                insertModel.INS_DATE = now.ToString("yyyyMMdd");
                insertModel.INS_TIME = now.ToString("HHmmss");


                using (var context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // A duplicate gives code "0", and nothing is inserted.
                    var dt = context.Query(GetCheckString(insertModel));
                    if (dt.Rows.Count > 0)
                    {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }
                    else
                    {
                        // Only a positive count from Insert writes the success message; a
                        // non-positive count returns result as created.
                        var ret = context.Insert(insertModel);
                        if (ret > 0)
                        {
                            result.msg = "操作成功";
                            result.code = "1";
                        }
                    }
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddCastWorkTime 报错 : ", e);
                return result;
            }

            return result;
        }


        /// <summary>
        /// 浇铸速度表修改
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("capacityAndTime/updCastWorkTime")]
        public RequestEntity UpdCastWorkTime(IList<CAST_WORK_TIME> requestData)
        {
            // Expects a list of at least two items. Item 0 is the record before the edit: its PK
            // selects the row and its six fields are its current identity. Item 1 holds the edited
            // values.
            var result = new RequestEntity();
            var alreadyData = new DataTable();
            var selfData = new DataTable();
            var strSql = new StringBuilder();

            //获取服务器时间
            var now = DateTime.Now;

            // The update date and time go onto item 1 so they are included in the SET clause
            // below.
            requestData[1].UPD_DATE = now.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = now.ToString("HHmmss");


            // Validation covers item 1 only; item 0 is used as given.
            if (!ParameterCalibration(requestData[1], result))
                return result;

            try
            {
                using (var context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // alreadyData holds rows that already carry the edited six values, and
                    // selfData holds rows carrying the old values. When the six fields are
                    // unchanged, the two queries are the same text, so an edit of other columns is
                    // not refused because of the row itself.
                    alreadyData = context.Query(GetCheckString(requestData[1]));
                    selfData = context.Query(GetCheckString(requestData[0]));
                    //存在相同数据
                    if (alreadyData.Rows.Count > 0 && !CommonUtils.CompareDataTable(alreadyData, selfData))
                    {
                        // Refused when the edited values already exist and
                        // CommonUtils.CompareDataTable finds those rows different from the
                        // old-value rows.
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                    }
                    else
                    {
                        // Writes all six business fields plus UPD_DATE, UPD_TIME and UPD_EMP from
                        // item 1, and the INS_* columns stay as they were. Null arguments format
                        // as empty text and end up as ''. The numeric columns are written as
                        // quoted text.
                        strSql.AppendLine("UPDATE CAST_WORK_TIME SET " +
                                          string.Format(
                                              "  PLT = '{0}' , PRC_LINE = '{1}' , SLAB_WID_MAX = '{2}' , SLAB_WID_MIN = '{3}' , STLGRD_GRP = '{4}' , CAST_SPEED = '{5}'  , UPD_DATE = '{6}' , UPD_TIME='{7}',UPD_EMP = '{8}'   WHERE 1 = 1 ",
                                              EscapeSql(requestData[1].PLT),
                                              EscapeSql(requestData[1].PRC_LINE),
                                              EscapeSql(requestData[1].SLAB_WID_MAX),
                                              EscapeSql(requestData[1].SLAB_WID_MIN),
                                              EscapeSql(requestData[1].STLGRD_GRP),
                                              EscapeSql(requestData[1].CAST_SPEED),
                                              requestData[1].UPD_DATE,
                                              requestData[1].UPD_TIME,
                                              EscapeSql(requestData[1].UPD_EMP)
                                          ));
                        // The target row is chosen by item 0's PK only, inserted without quotes.
                        strSql.AppendLine(string.Format(" AND PK = {0}",
                            requestData[0].PK));


                        var aRet = context.Execute(strSql.ToString());

                        if (aRet > 0)
                        {
                            result.msg = "操作成功";
                            result.code = "1";
                        }
                        else
                        {
                            // No affected row, for example an unknown PK, is reported as code "0".
                            result.msg = "数据未发生改变，请确认后重试！";
                            result.code = "0";
                        }
                    }

                    // Both branches end here with the reply built above, and leaving the using
                    // block disposes the context.
                    return result;
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("UpdCastWorkTime 报错", e);
                return result;
            }
        }


        /// <summary>
        /// 浇铸速度表删除
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("capacityAndTime/delCastWorkTime")]
        public RequestEntity DelCastWorkTime(CAST_WORK_TIME delModel)
        {
            var result = new RequestEntity();
            var strSql = new StringBuilder();
            try
            {
                // The keyword AND ends the first line and the PK condition starts the next. The
                // newline from AppendLine separates them in the SQL.
                strSql.AppendLine("DELETE FROM CAST_WORK_TIME WHERE 1=1 AND");
                strSql.AppendLine(string.Format("PK = {0}", delModel.PK));

                using (var context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Rows affected are not checked, so success is reported even when no row had
                    // that PK.
                    context.Execute(strSql.ToString());
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelCastWorkTime 报错", e);
                return result;
            }

            return result;
        }
    }
}
