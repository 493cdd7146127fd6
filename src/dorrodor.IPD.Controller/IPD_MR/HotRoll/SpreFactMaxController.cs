/*
 * Exposes HTTP POST endpoints under ipd/ipdMr/hotRoll that list, add, update and delete rows of
 * SPRE_FACT_MAX_GRID, each returning a RequestEntity whose code is "1" on success and "0" on a
 * validation or database failure. Every statement is built as SQL text: filters are appended to a
 * "WHERE 1 = 1" base, and quoted string values pass through EscapeSql first. Add and update run
 * ParameterCalibration first, then look up the exact PLT/THK_MIN/THK_MAX/SPRE_FACT_MAX combination
 * through GetCheckString to reject duplicates before writing. Each endpoint opens its own
 * IDbContext from ObjectContainer and disposes it when the call ends.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.HotRoll;
using dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs;
using log4net;
using log4net.Config;
using Newtonsoft.Json;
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
    [RoutePrefix("ipd/ipdMr")]
    public class SpreFactMaxController : ApiController
    {
        /// <summary>
        /// Keyed to this controller type and written to only from the catch blocks, which log the
        /// exception while the caller just gets a generic database-error message.
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'B
        /// becomes O''B; null stays null and interpolates as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Stops at the first failing field, writes its message and code "0" into result and
        /// returns false, so callers can return result as is. PLT is required with 1 or 2
        /// characters; the other three may be empty, but if given must satisfy CommonUtils.IsNumber
        /// and a length cap, e.g. THK_MIN "12.345" (6 chars) passes while "123.456" (7) fails, and
        /// SPRE_FACT_MAX "1.25" passes.
        /// </summary>
        public bool ParameterCalibration(SPRE_FACT_MAX_GRID cncs, RequestEntity result)
        {
            if (string.IsNullOrEmpty(cncs.PLT) || cncs.PLT.Length > 2)
            {
                result.msg = "工厂代码不可为空且长度不可超过2！";
                result.code = "0";
                return false;
            }

            if (!string.IsNullOrEmpty(cncs.THK_MIN) )
            {
                if(!CommonUtils.IsNumber(cncs.THK_MIN) || cncs.THK_MIN.Length > 6)
                {
                    result.msg = "轧制最小厚度是长度不可超过6的数字！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.THK_MAX))
            {
                if(!CommonUtils.IsNumber(cncs.THK_MAX) || cncs.THK_MAX.Length > 6)
                {
                    result.msg = "轧制最大厚度是长度不可超过6的数字！";
                    result.code = "0";
                    return false;
                }

            }
            if (!string.IsNullOrEmpty(cncs.SPRE_FACT_MAX))
            {
                if (!CommonUtils.IsNumber(cncs.SPRE_FACT_MAX) || cncs.SPRE_FACT_MAX.Length > 4)
                {
                    result.msg = "允许最大宽展系数是长度不可超过4的数字！";
                    result.code = "0";
                    return false;
                }

            }

            return true;
        }
        /// <summary>
        /// Matches on the four value columns only, each compared as a quoted literal, so rows with
        /// different PK or audit fields but the same four values count as the same entry.
        /// </summary>
        public string GetPrimaryKeyString(SPRE_FACT_MAX_GRID primaryKeyEntity)
        {
            StringBuilder primaryKeyString = new StringBuilder();
            primaryKeyString.AppendLine($@" AND PLT = '{EscapeSql(primaryKeyEntity.PLT)}'");
            primaryKeyString.AppendLine($@" AND THK_MIN = '{EscapeSql(primaryKeyEntity.THK_MIN)}'");
            primaryKeyString.AppendLine($@" AND THK_MAX = '{EscapeSql(primaryKeyEntity.THK_MAX)}'");
            primaryKeyString.AppendLine($@" AND SPRE_FACT_MAX = '{EscapeSql(primaryKeyEntity.SPRE_FACT_MAX)}'");
            return primaryKeyString.ToString();
        }
        public string GetCheckString(SPRE_FACT_MAX_GRID checkEntity)
        {
            // The always-true 1=1 lets every clause from GetPrimaryKeyString start with AND.
            string checkString = $@"SELECT * FROM SPRE_FACT_MAX_GRID WHERE 1=1 " + GetPrimaryKeyString(checkEntity);
            return checkString;
        }
        [HttpPost]
        [Route("hotRoll/getSpreFactMax")]
        public RequestEntity GetSpreFactMax(SpreFactMaxGridQueryArgs queryArgs)
        {
            // Every filter is optional; with null queryArgs all rows come back, newest insert
            // first.
            RequestEntity request = new RequestEntity();
            StringBuilder sqlString = new StringBuilder();
            DataTable dt = new DataTable();
            // NVL fills a missing INS_DATE or INS_TIME so TO_DATE gets a full string, e.g. both
            // null gives '19910101' || '000000'.
            sqlString.AppendLine($@"SELECT   PK , PLT ,  SPRE_FACT_MAX , THK_MIN , THK_MAX ,TO_DATE(NVL(INS_DATE, '19910101') || NVL(INS_TIME, '000000'), 'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  SPRE_FACT_MAX_GRID WHERE 1 = 1 ");
            if (queryArgs != null)
            {
                // Plant is a substring match, so "1" matches both "01" and "12".
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT)) sqlString.AppendLine($@" AND PLT LIKE '%{EscapeSql(queryArgs.PLT)}%'");
                // Numeric bounds are appended unquoted and only when IsNumber accepts them; other
                // text is ignored. THK_MIN bounds the THK_MIN column and THK_MAX the THK_MAX
                // column, so for query 2..10 a row 3..8 is kept and 1..8 is dropped.
                if (!string.IsNullOrWhiteSpace(queryArgs.THK_MIN) && CommonUtils.IsNumber(queryArgs.THK_MIN)) sqlString.AppendLine($@" AND THK_MIN  >={queryArgs.THK_MIN}");
                if (!string.IsNullOrWhiteSpace(queryArgs.THK_MAX) && CommonUtils.IsNumber(queryArgs.THK_MAX)) sqlString.AppendLine($@" AND THK_MAX  <={queryArgs.THK_MAX}");
                // Start and end bound the same SPRE_FACT_MAX column from below and above.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_SPRE_FACT_MAX) && CommonUtils.IsNumber(queryArgs.START_SPRE_FACT_MAX)) sqlString.AppendLine($@" AND SPRE_FACT_MAX  >={queryArgs.START_SPRE_FACT_MAX}");
                if (!string.IsNullOrWhiteSpace(queryArgs.END_SPRE_FACT_MAX) && CommonUtils.IsNumber(queryArgs.END_SPRE_FACT_MAX)) sqlString.AppendLine($@" AND SPRE_FACT_MAX  <={queryArgs.END_SPRE_FACT_MAX}");
                // A time filter is skipped when its text is empty or equals "0001/1/1 0:00:00",
                // which is taken as unset; otherwise the text is handed to to_date with a
                // 'yyyy-mm-dd hh24:mi:ss' mask. The upper bound converts INS_DATE alone rather
                // than INS_DATE || INS_TIME.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00") sqlString.AppendLine($@" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('{CommonUtils.ObjectToStr(queryArgs.START_TIME)}','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00") sqlString.AppendLine($@" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('{CommonUtils.ObjectToStr(queryArgs.END_TIME)}','yyyy-mm-dd hh24:mi:ss')");
            }
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Appended after all filters so ORDER BY stays the last clause.
                    sqlString.AppendLine($@"Order By INS_DATE DESC  ");
                    // The same SQL runs twice: the DataTable only supplies the row count, the
                    // typed list becomes the response data. No rows still gives code "1"; only msg
                    // tells the cases apart.
                    dt = db.Query(sqlString.ToString());
                    request.data = db.Query<SPRE_FACT_MAX_GRID>(sqlString.ToString());

                    if (dt.Rows.Count > 0)
                    {
                        request.msg = "操作成功！";
                        request.code = "1";
                    }
                    else
                    {
                        request.msg = "未找到查询所需数据！";
                        request.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                request.msg = "数据库错误！";
                request.code = "0";
                logger.Error("GetSpreFactMax 报错", ex);
            }

            return request;
        }
        [HttpPost]
        [Route("hotRoll/addSpreFactMax")]
        public RequestEntity AddSpreFactMax(SPRE_FACT_MAX_GRID insertModel)
        {
            RequestEntity request = new RequestEntity();
            var date = DateTime.Now;
            try
            {
                // A failed check returns the request already filled with code "0", before any
                // database access.
                if (!ParameterCalibration(insertModel, request)) return request;
                // Stamps are split into date and time text, e.g. 14:05:09 gives INS_TIME "140509".
                insertModel.INS_DATE = date.ToString("yyyyMMdd");
                insertModel.INS_TIME = date.ToString("HHmmss");
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {

                    // Rejects the insert when a row already has the same four values.
                    var checkData = db.Query(GetCheckString(insertModel));
                    if (checkData.Rows.Count > 0)
                    {
                        request.msg = "数据已存在，请确认后重试！";
                        request.code = "0";
                        return request;
                    }

                    // If Insert returns 0 without throwing, msg and code keep their defaults.
                    if (db.Insert<SPRE_FACT_MAX_GRID>(insertModel) > 0)
                    {
                        request.msg = "操作成功";
                        request.code = "1";
                    }
                }

            }
            catch (Exception ex)
            {
                request.msg = "数据库错误！";
                request.code = "0";
                logger.Error("AddSpreFactMax 报错 : ", ex);
            }
            return request;
        }
        [HttpPost]
        [Route("hotRoll/updSpreFactMax")]
        public RequestEntity UpdSpreFactMax(IList<SPRE_FACT_MAX_GRID> requestData)
        {
            // Index 0 holds the row as it was before editing (its PK and old values), index 1 the
            // edited values. Both indexes are read before the try, so a list of fewer than two
            // rows throws out of the method. The update stamp is set on index 1 before it is
            // validated.
            RequestEntity request = new RequestEntity();
            DataTable checkNewResult = new DataTable();
            DataTable checkOldResult = new DataTable();
            StringBuilder updSql = new StringBuilder();
            StringBuilder sbSql = new StringBuilder();
            var date = DateTime.Now;
            requestData[1].UPD_DATE = date.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = date.ToString("HHmmss");
            //主键参数
            if (!ParameterCalibration(requestData[1], request)) return request;
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The save is refused only when some row matches the new values and
                    // CommonUtils.CompareDataTable returns false for the new and old lookups.
                    checkNewResult = db.Query(GetCheckString(requestData[1]));
                    checkOldResult = db.Query(GetCheckString(requestData[0]));
                    //修改后的数据查到条数为1条且数据和修改前的不一致或为多条
                    if (checkNewResult.Rows.Count > 0
                        && !CommonUtils.CompareDataTable(checkNewResult, checkOldResult))
                    {
                        request.msg = "相同数据已存在，请确认后重试！";
                        request.code = "0";
                        return request;
                    }

                    // The row is located by the old PK, so changing the four value columns does
                    // not lose it; UPD_DATE and UPD_TIME come from the stamps set above.
                    updSql.AppendLine($@"UPDATE SPRE_FACT_MAX_GRID SET "
                        + $@"  PLT = '{EscapeSql(requestData[1].PLT)}' , SPRE_FACT_MAX = '{EscapeSql(requestData[1].SPRE_FACT_MAX)}' , THK_MIN = '{EscapeSql(requestData[1].THK_MIN)}' ,THK_MAX = '{EscapeSql(requestData[1].THK_MAX)}' ,  "
                        + $@"  UPD_DATE = '{requestData[1].UPD_DATE}' , UPD_TIME='{requestData[1].UPD_TIME}',UPD_EMP = '{EscapeSql(requestData[1].UPD_EMP)}'   WHERE 1 = 1 "
                        + $@" AND PK = {requestData[0].PK}");
                    // Zero affected rows, e.g. the PK no longer exists, yields code "0".
                    if (db.Execute(updSql.ToString()) > 0)
                    {
                        request.msg = "操作成功";
                        request.code = "1";
                    }
                    else
                    {
                        request.msg = "数据未发生改变，请确认后重试！";
                        request.code = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                request.msg = "数据库错误！";
                request.code = "0";
                logger.Error("UpdSpreFactMax 报错", ex);
            }
            return request;
        }
        [HttpPost]
        [Route("hotRoll/delSpreFactMax")]
        public RequestEntity DelSpreFactMax(SPRE_FACT_MAX_GRID delModel)
        {
            // Deletes by PK alone and reports success without checking Execute's count, so a
            // missing PK also returns code "1".
            RequestEntity request = new RequestEntity();
            StringBuilder sbSql = new StringBuilder();
            try
            {
                sbSql.AppendLine($@"DELETE FROM SPRE_FACT_MAX_GRID WHERE 1=1 AND");
                sbSql.AppendLine($@"PK = {delModel.PK}");
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    db.Execute(sbSql.ToString());
                    request.msg = "操作成功";
                    request.code = "1";
                }
            }
            catch (Exception ex)
            {
                request.msg = "数据库错误！";
                request.code = "0";
                logger.Error("DelSpreFactMax 报错", ex);
            }
            return request;
        }
    }
}
