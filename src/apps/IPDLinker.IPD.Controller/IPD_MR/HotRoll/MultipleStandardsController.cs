/*
 * Exposes HTTP POST endpoints under ipd/ipdMr/hotRoll that list, add, update and delete rows of
 * the CP_TELMEREX_CHMC_SL table. Each endpoint returns a RequestEntity whose code is "1" on
 * success and "0" on failure, along with a message. SQL is built as text: string values pass
 * through EscapeSqlValue, and numeric filters are appended only after CommonUtils.IsNumber accepts
 * them. GetPrimaryKeyString identifies a row by five columns (STLGRD, STDSPEC, THK_MIN, THK_MAX,
 * ZZ_PLT), and the add check, the update check, the update and the delete all attach that clause
 * after WHERE 1=1. Add and update run ParameterCalibration first, then use GetCheckString to look
 * for an existing row with the same key before writing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web.Http;
using SOA.Objects;
using SOA.Persistent;
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.HotRoll;
using dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs;
using log4net;

namespace dorrodor.IPD.Controller.IPD_MR.HotRoll
{
    /// <summary>
    /// 多标准码_
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class MultipleStandardsController : ApiController
    {
        /// <summary>
        /// One logger for the class, named after the declaring type; each endpoint's catch block
        /// writes its exception here before returning the error message.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        ///     获取多标准码_列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/getMultipleStandards")]
        public RequestEntity GetMultipleStandards(CpTelmerexChmcSlQueryArgs queryArgs)
        {
            RequestEntity result = new RequestEntity();
            // Filters are appended as extra AND clauses after WHERE 1 = 1, so any subset of them,
            // including none, still yields valid SQL.
            StringBuilder sqlBuilder = new StringBuilder();
            DataTable dataTable = new DataTable();
            // Both date columns are built by joining the date text and time text before to_date;
            // when INS_DATE or INS_TIME is null, the fixed NVL defaults are used so the expression
            // still has text to parse.
            sqlBuilder.AppendLine(
                "SELECT STLGRD  , STEEL_GRD_DETAIL ,STL_SEQ , STDSPEC , THK_MIN ,  THK_MAX , STLGRD_FL , ZZ_PLT , ZZ_PLT_DESP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP,TO_DATE(NVL(INS_DATE, '19910101') || NVL(INS_TIME, '000000'), 'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP FROM  CP_TELMEREX_CHMC_SL WHERE 1 = 1 ");

            // A null queryArgs skips every filter, so the whole table is returned.
            if (queryArgs != null)
            {
                if (!string.IsNullOrWhiteSpace(queryArgs.STLGRD))
                    sqlBuilder.AppendLine(" AND STLGRD LIKE '%" + EscapeSqlValue(queryArgs.STLGRD) + "%'");

                if (!string.IsNullOrWhiteSpace(queryArgs.STEEL_GRD_DETAIL))
                    sqlBuilder.AppendLine(" AND STEEL_GRD_DETAIL LIKE '%" + EscapeSqlValue(queryArgs.STEEL_GRD_DETAIL) + "%'");

                // Numeric filters are inserted without quotes, and only when the text passes
                // CommonUtils.IsNumber; text that fails is dropped from the query rather than
                // reported.
                if (!string.IsNullOrWhiteSpace(queryArgs.THK_MIN) && CommonUtils.IsNumber(queryArgs.THK_MIN))
                    sqlBuilder.AppendLine(" AND THK_MIN  >=" + queryArgs.THK_MIN );

                if (!string.IsNullOrWhiteSpace(queryArgs.THK_MAX) && CommonUtils.IsNumber(queryArgs.THK_MAX))
                    sqlBuilder.AppendLine(" AND THK_MAX  <=" + queryArgs.THK_MAX );

                // STL_SEQ acts as a lower bound: a value of 5 keeps rows whose STL_SEQ is 5 or
                // more.
                if (!string.IsNullOrWhiteSpace(queryArgs.STL_SEQ) && CommonUtils.IsNumber(queryArgs.STL_SEQ))
                    sqlBuilder.AppendLine(" AND STL_SEQ  >=" + queryArgs.STL_SEQ );

                if (!string.IsNullOrWhiteSpace(queryArgs.STLGRD))
                    sqlBuilder.AppendLine(" AND STLGRD LIKE '%" + EscapeSqlValue(queryArgs.STLGRD) + "%'");

                if (!string.IsNullOrWhiteSpace(queryArgs.STDSPEC))
                    sqlBuilder.AppendLine(" AND STDSPEC LIKE '%" + EscapeSqlValue(queryArgs.STDSPEC) + "%'");

                if (!string.IsNullOrWhiteSpace(queryArgs.ZZ_PLT))
                    sqlBuilder.AppendLine(" AND ZZ_PLT LIKE '%" + EscapeSqlValue(queryArgs.ZZ_PLT) + "%'");

                if (!string.IsNullOrWhiteSpace(queryArgs.STLGRD_FL))
                    sqlBuilder.AppendLine(" AND STLGRD_FL LIKE '%" + EscapeSqlValue(queryArgs.STLGRD_FL) + "%'");

                // The start time is compared with INS_DATE joined to INS_TIME; the filter is
                // skipped when the converted text is blank or equals the literal 0001/1/1 0:00:00.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) &&
                    CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sqlBuilder.AppendLine(" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" +
                                          EscapeSqlValue(CommonUtils.ObjectToStr(queryArgs.START_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");

                // The end bound parses INS_DATE alone, without INS_TIME, and uses the same skip
                // rule as the start time.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sqlBuilder.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" +
                                          EscapeSqlValue(CommonUtils.ObjectToStr(queryArgs.END_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
            }

            try
            {
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY has to be the last clause, so it is appended only after every
                    // filter has been added.
                    sqlBuilder.AppendLine("Order By ZZ_PLT,STL_SEQ");
                    // The same SQL runs twice: the untyped DataTable supplies the row count, and
                    // the typed query fills result.data for the caller.
                    dataTable = db.Query(sqlBuilder.ToString());
                    result.data = db.Query<CP_TELMEREX_CHMC_SL>(sqlBuilder.ToString()); //查询列表给前端

                    if (dataTable.Rows.Count > 0)
                    {
                        result.msg = "操作成功！";
                        result.code = "1";
                    }
                    else
                    {
                        result.msg = "未找到查询所需数据！";
                        // An empty result still returns code 1; only the message differs from the
                        // found case.
                        result.code = "1";
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, whether from the connection or from the SQL, becomes code 0 with
                // a generic message, and result.data stays unset if either query throws.
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetMultipleStandards 报错",e);
            }

            return result;
        }

        /// <summary>
        ///     新增多标准码_
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/addMultipleStandards")]
        public RequestEntity AddMultipleStandards(CP_TELMEREX_CHMC_SL insertModel)
        {
            RequestEntity result = new RequestEntity();
            // Taken once so that INS_DATE and INS_TIME come from the same instant.
            DateTime now = DateTime.Now;

            // Validation runs inside the try, so a null insertModel, which makes
            // ParameterCalibration throw, is reported as a database error.
            try
            {
                //参数校验
                if (!ParameterCalibration(insertModel, result))
                    return result;

                // Insert stamps use compact yyyyMMdd and HHmmss text; UPD_DATE and UPD_TIME are
                // stored as the client sent them.
                insertModel.INS_DATE = now.ToString("yyyyMMdd");
                insertModel.INS_TIME = now.ToString("HHmmss");

                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Looks up the five key columns of the new row; any match means the key is
                    // already taken.
                    DataTable dataTable = db.Query(GetCheckString(insertModel));

                    if (dataTable.Rows.Count > 0)
                    {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }

                    // If Insert reports zero rows, msg and code are not set here and keep whatever
                    // RequestEntity starts with.
                    if (db.Insert(insertModel) > 0)
                    {
                        result.msg = "操作成功";
                        result.code = "1";
                    }
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddMultipleStandards 报错 : ", e);
            }
            return result;
        }

        /// <summary>
        ///     修改多标准码_
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/updMultipleStandards")]
        public RequestEntity UpdMultipleStandards(IList<CP_TELMEREX_CHMC_SL> requestData)
        {
            RequestEntity result = new RequestEntity();
            DataTable repeatData = new DataTable();
            DataTable originalData = new DataTable();
            StringBuilder sqlBuilder = new StringBuilder();

            DateTime now = DateTime.Now;
            // requestData must hold at least two items. Index 0 is the row as it was, and its key
            // locates the row; index 1 is the edited row, and only index 1 receives the update
            // stamp and is validated.
            requestData[1].UPD_DATE = now.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = now.ToString("HHmmss");

            //参数校验
            if (!ParameterCalibration(requestData[1], result))
                return result;

            try
            {
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // repeatData holds rows already using the new key; originalData holds the row
                    // under the old key.
                    repeatData = db.Query(GetCheckString(requestData[1]));
                    originalData = db.Query(GetCheckString(requestData[0]));

                    // The edit is refused only when the new key is in use and
                    // CommonUtils.CompareDataTable does not match the two results. For example,
                    // editing only ZZ_PLT_DESP keeps the key, so both queries select the same row.
                    if (repeatData.Rows.Count > 0 && !CommonUtils.CompareDataTable(repeatData, originalData ))
                    {
                        result.msg = "主键数据已存在，请确认后重试！";
                        result.code = "0";
                    }
                    else
                    {
                        // Every column, key columns included, is overwritten from index 1, and all
                        // values are written as quoted text, including STL_SEQ and the
                        // thicknesses.
                        sqlBuilder.Append("UPDATE CP_TELMEREX_CHMC_SL SET " + 

                                              $@"  STLGRD = '{EscapeSqlValue(requestData[1].STLGRD)}' , STEEL_GRD_DETAIL = '{EscapeSqlValue(requestData[1].STEEL_GRD_DETAIL)}' , STL_SEQ = '{EscapeSqlValue(requestData[1].STL_SEQ)}' , THK_MIN = '{EscapeSqlValue(requestData[1].THK_MIN)}' , THK_MAX = '{EscapeSqlValue(requestData[1].THK_MAX)}',STDSPEC = '{EscapeSqlValue(requestData[1].STDSPEC)}' ,STLGRD_FL = '{EscapeSqlValue(requestData[1].STLGRD_FL)}' , ZZ_PLT = '{EscapeSqlValue(requestData[1].ZZ_PLT)}' , ZZ_PLT_DESP = '{EscapeSqlValue(requestData[1].ZZ_PLT_DESP)}' , UPD_DATE = '{EscapeSqlValue(requestData[1].UPD_DATE)}' , UPD_TIME='{EscapeSqlValue(requestData[1].UPD_TIME)}',UPD_EMP = '{EscapeSqlValue(requestData[1].UPD_EMP)}' " +
                                              "  WHERE 1 = 1 ");
                        // The WHERE clause uses the key of index 0, so changing a key column moves
                        // the row to its new key instead of matching nothing.
                        sqlBuilder.Append(GetPrimaryKeyString(requestData[0]));

                        if (db.Execute(sqlBuilder.ToString()) > 0 )
                        {
                            result.msg = "操作成功";
                            result.code = "1";
                        }
                        else
                        {
                            // Zero affected rows happens when no row has index 0's key, and it is
                            // returned as code 0.
                            result.msg = "数据未发生改变，请确认后重试！";
                            result.code = "0";
                        }
                    }
                    
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("UpdMultipleStandards 报错",e);
            }
            return result;
        }

        /// <summary>
        ///     删除多标准码_
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/delMultipleStandards")]
        public RequestEntity DelMultipleStandards(CP_TELMEREX_CHMC_SL delModel)
        {
            RequestEntity result = new RequestEntity();
            StringBuilder sqlBuilder = new StringBuilder();

            try
            {
                sqlBuilder.AppendLine("DELETE FROM CP_TELMEREX_CHMC_SL WHERE 1=1 ");
                // The key clause starts with AND, so it must follow the WHERE 1=1 line.
                sqlBuilder.AppendLine(GetPrimaryKeyString(delModel));

                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The affected-row count is not checked, so a key that matches no row still
                    // returns code 1.
                    db.Execute(sqlBuilder.ToString());
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelMultipleStandards 报错",e);
            }
            return result;
        }

        /// <summary>
        /// 参数校验
        /// </summary>
        /// <param name="cncs"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool ParameterCalibration(CP_TELMEREX_CHMC_SL cncs, RequestEntity result)
        {
            // Checks stop at the first failure, which writes its message and code 0 into the
            // caller's result. The required fields are STLGRD, STDSPEC, THK_MIN, THK_MAX and
            // ZZ_PLT.
            if (string.IsNullOrEmpty(cncs.STLGRD) || cncs.STLGRD.Length > 11 )
            {
                result.msg = "钢种不可为空且长度不可超过11！";
                result.code = "0";
                return false;
            }

            if (!string.IsNullOrEmpty(cncs.STEEL_GRD_DETAIL))
            {
                if (cncs.STEEL_GRD_DETAIL.Length > 200)
                {
                    result.msg = "钢种描述长度不可超过200！";
                    result.code = "0";
                    return false;
                }
            }

            if (!string.IsNullOrEmpty(cncs.STL_SEQ))
            {
                // STL_SEQ is optional, but when given it must be at most three characters and
                // numeric, so 999 passes and 1000 fails.
                if (cncs.STL_SEQ.Length > 3 || !CommonUtils.IsNumber(cncs.STL_SEQ))
                {
                    result.msg = "优先顺序长度不可超过3 或不是数字！";
                    result.code = "0";
                    return false;
                }

            }


            if (string.IsNullOrEmpty(cncs.STDSPEC) || cncs.STDSPEC.Length > 60)
            {
                result.msg = "替代标准不可为空且长度不可超过60！";
                result.code = "0";
                return false;
            }

            // Length counts characters of the text, so 12.345 (six characters) passes the length
            // check while 123.456 fails it.
            if ( string.IsNullOrEmpty(cncs.THK_MIN) || cncs.THK_MIN.Length > 6 || !CommonUtils.IsNumber(cncs.THK_MIN))
            {
                result.msg = "厚度最小 ( > ) 不可为空且长度不可超过6！";
                result.code = "0";
                return false;
            }

            if ( string.IsNullOrEmpty(cncs.THK_MAX) || cncs.THK_MAX.Length > 6 || !CommonUtils.IsNumber(cncs.THK_MAX)) 
            {
                result.msg = "厚度最大 ( <= ) 不可为空且长度不可超过6！";
                result.code = "0";
                return false;
            }

            if (!string.IsNullOrEmpty(cncs.STLGRD_FL))
            {
                // The comparison is exact and case-sensitive: lowercase y or n is rejected, while
                // an empty value is accepted.
                if (!"Y".Equals(cncs.STLGRD_FL) && !"N".Equals(cncs.STLGRD_FL))
                {
                    result.msg = "是否在用只能是 Y 或 N ！";
                    result.code = "0";
                    return false;
                }
            }

            if (string.IsNullOrEmpty(cncs.ZZ_PLT) || cncs.ZZ_PLT.Length > 30)
            {
                result.msg = "轧制工厂代码不可为空且长度不可超过30！";
                result.code = "0";
                return false;
            }

            if (!string.IsNullOrEmpty(cncs.ZZ_PLT_DESP))
            {
                if (cncs.ZZ_PLT_DESP.Length > 80)
                {
                    result.msg = "轧制工厂简称长度不可超过80！";
                    result.code = "0";
                    return false;
                }
            }

            // Reached only when every rule held; in that case result is left untouched.
            return true;
        }

        /// <summary>
        /// 组合主键
        /// </summary>
        /// <param name="primaryKeyEntity"></param>
        /// <returns></returns>
        public string GetPrimaryKeyString(CP_TELMEREX_CHMC_SL primaryKeyEntity)
        {
            // Builds the five-column key filter with each value quoted and escaped. A null
            // property becomes an empty string in the interpolation, giving for example STDSPEC =
            // ''.
            return $@"AND STLGRD = '{EscapeSqlValue(primaryKeyEntity.STLGRD)}' AND STDSPEC = '{EscapeSqlValue(primaryKeyEntity.STDSPEC)}' AND THK_MIN = '{EscapeSqlValue(primaryKeyEntity.THK_MIN)}' AND THK_MAX = '{EscapeSqlValue(primaryKeyEntity.THK_MAX)}' AND ZZ_PLT = '{EscapeSqlValue(primaryKeyEntity.ZZ_PLT)}' ";
        }

        /// <summary>
        /// 组合查询语句
        /// </summary>
        /// <param name="checkEntity"></param>
        /// <returns></returns>
        public string GetCheckString(CP_TELMEREX_CHMC_SL checkEntity)
        {
            // The selected rows are used only to test whether any match, in the add and update
            // checks.
            string sqlStr = "SELECT * FROM CP_TELMEREX_CHMC_SL WHERE 1=1 " + GetPrimaryKeyString(checkEntity);

            return sqlStr;
        }

        /// <summary>
        /// 转义 SQL 字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value stays inside its quoted literal, so A'B
            // becomes A''B; null stays null.
            return value?.Replace("'", "''");
        }
    }
}
