/*
 * Web API actions that list, add, update and delete rows of the PRO_ROUTE table, keyed in the SQL
 * by the six text columns KR, BOF, LF, RH, CC and STLGRD and, for update and delete, by PK. Each
 * action builds its SQL as text, passes string inputs through EscapeSql and takes an IDbContext
 * named "db" from ObjectContainer. Every result goes back in a RequestEntity whose code is "1" on
 * success and "0" on failure, plus a message. Add and update first run ParameterCalibration, then
 * look for a row with the same six values through GetCheckString and GetPrimaryKeyString.
 */
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.CapacityAndTime;
using dorrodor.IPD.Entity.IPD_MR.CapacityAndTime.QueryArgs;
using log4net;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Web.Http;
using dorrodor.IPD.Common;
using System.Collections.Generic;

namespace dorrodor.IPD.Controller.IPD_MR.CapacityAndTime
{
    [RoutePrefix("ipd/ipdMr")]
    public class SteelProcessRouteController : ApiController
    {
        /// <summary>
        /// 日志
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles every single quote, so a'b becomes a''b inside a quoted SQL literal. Null
            // stays null, which concatenation and string.Format then render as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 参数校验
        /// </summary>
        /// <param name="cncs"></param>
        /// <param name="result"></param>
        /// <returns></returns>

        public bool ParameterCalibration(PRO_ROUTE cncs, dorrodor.IPD.Entity.RequestEntity result)
        {

            // KR, BOF, LF, RH and CC may each weigh at most 1 by CommonUtils.GetLength: one ASCII
            // character other than '?'. A non-ASCII character weighs 3 and is rejected, while null
            // or empty values skip the check.
            if (!string.IsNullOrEmpty(cncs.KR))
                if (CommonUtils.GetLength(cncs.KR) > 1)
                {
                    // Checks run in field order, and the first failure writes its message and code
                    // "0" into the caller's RequestEntity and returns false, so only one problem
                    // is reported at a time.
                    result.msg = "脱硫长度不可超过1！";
                    result.code = "0";
                    return false;
                }
            if (!string.IsNullOrEmpty(cncs.BOF))
                if (CommonUtils.GetLength(cncs.BOF) > 1)
                {
                    result.msg = "转炉长度不可超过1！";
                    result.code = "0";
                    return false;
                }
            if (!string.IsNullOrEmpty(cncs.LF))
                if (CommonUtils.GetLength(cncs.LF) > 1)
                {
                    result.msg = "精炼长度不可超过1！";
                    result.code = "0";
                    return false;
                }
            if (!string.IsNullOrEmpty(cncs.RH))
                if (CommonUtils.GetLength(cncs.RH) > 1)
                {
                    result.msg = "RH长度不可超过1！";
                    result.code = "0";
                    return false;
                }
            if (!string.IsNullOrEmpty(cncs.CC))
                if (CommonUtils.GetLength(cncs.CC) > 1)
                {
                    result.msg = "连铸长度不可超过1！";
                    result.code = "0";
                    return false;
                }
            // STLGRD allows a weight of 100: for example 100 ASCII characters, or 33 non-ASCII
            // ones (99), but not 34 (102).
            if (!string.IsNullOrEmpty(cncs.STLGRD))
                if (CommonUtils.GetLength(cncs.STLGRD) > 100)
                {
                    result.msg = "钢种长度不可超过100！";
                    result.code = "0";
                    return false;
                }
            return true;

        }
        /// <summary>
        /// 主键拼接
        /// </summary>
        /// <param name="primaryKeyEntity"></param>
        /// <returns></returns>

        public string GetPrimaryKeyString(PRO_ROUTE primaryKeyEntity)
        {
            // Each of the six columns adds one AND line. An empty or null value becomes IS NULL
            // and anything else an equality test, so KR "A" with the rest empty gives AND KR = 'A'
            // followed by five IS NULL lines.
            StringBuilder primaryKeyString = new StringBuilder();
            primaryKeyString.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.KR) ? " AND KR IS NULL" : " AND KR = '" + EscapeSql(primaryKeyEntity.KR) + "'");
            primaryKeyString.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.BOF) ? " AND BOF IS NULL" : " AND BOF = '" + EscapeSql(primaryKeyEntity.BOF) + "'");
            primaryKeyString.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.LF) ? " AND LF IS NULL" : " AND LF = '" + EscapeSql(primaryKeyEntity.LF) + "'");
            primaryKeyString.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.RH) ? " AND RH IS NULL" : " AND RH = '" + EscapeSql(primaryKeyEntity.RH) + "'");
            primaryKeyString.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.CC) ? " AND CC IS NULL" : " AND CC = '" + EscapeSql(primaryKeyEntity.CC) + "'");
            primaryKeyString.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.STLGRD) ? " AND STLGRD IS NULL" : " AND STLGRD = '" + EscapeSql(primaryKeyEntity.STLGRD) + "'");
            return primaryKeyString.ToString();
        }
        /// <summary>
        /// 查重拼接
        /// </summary>
        /// <param name="checkEntity"></param>
        /// <returns></returns>
        public string GetCheckString(PRO_ROUTE checkEntity)
        {
            // WHERE 1=1 lets every condition from GetPrimaryKeyString start with AND; any returned
            // row means those exact six values are already stored.
            string checkString = "SELECT * FROM PRO_ROUTE WHERE 1=1 " + GetPrimaryKeyString(checkEntity);
            return checkString;
        }
        /// <summary>
        /// 钢种工艺路径表管理-查询
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("capacityAndTime/getSteelProcessRoute")]
        public RequestEntity GetSteelProcessRoute(ProRouteQueryArgs queryArgs)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder queryString = new StringBuilder();
            DataTable dt = new DataTable();
            //拼接查询语句
            queryString.AppendLine("SELECT PK , KR , BOF , LF , RH , CC , STLGRD FROM  PRO_ROUTE WHERE 1 = 1 ");
            // A null queryArgs, or one whose fields are all blank, returns every row. Each
            // non-blank field adds a substring match LIKE '%value%', and the conditions are joined
            // with AND.
            if (queryArgs != null)
            {
                if (!string.IsNullOrWhiteSpace(queryArgs.KR))
                    queryString.AppendLine(" AND KR LIKE '%" + EscapeSql(queryArgs.KR) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.BOF))
                    queryString.AppendLine(" AND BOF LIKE '%" + EscapeSql(queryArgs.BOF) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.LF))
                    queryString.AppendLine(" AND LF LIKE '%" + EscapeSql(queryArgs.LF) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.RH))
                    queryString.AppendLine(" AND RH LIKE '%" + EscapeSql(queryArgs.RH) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.CC))
                    queryString.AppendLine(" AND CC LIKE '%" + EscapeSql(queryArgs.CC) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.STLGRD))
                    queryString.AppendLine(" AND STLGRD LIKE '%" + EscapeSql(queryArgs.STLGRD) + "%'");
            }

            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The same SQL runs twice: the DataTable is used only to count rows for the
                    // message, and the typed Query<PRO_ROUTE> result becomes the response data.
                    dt = context.Query(queryString.ToString());
                    requestEntity.data = context.Query<PRO_ROUTE>(queryString.ToString());
                    if (dt.Rows.Count > 0)
                    {
                        requestEntity.msg = "操作成功！";
                        requestEntity.code = "1";
                    }
                    else
                    {
                        // An empty result still gets code "1"; only the message tells the caller
                        // that nothing matched.
                        requestEntity.msg = "未找到查询所需数据！";
                        requestEntity.code = "1";
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from ObjectContainer or the query ends here, with code "0" and a
                // generic message for the client while the details go to the log.
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetSteelProcessRoute 报错", e);
            }
            return requestEntity;
        }
        /// <summary>
        ///  钢种工艺路径表管理-新增
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("capacityAndTime/addSteelProcessRoute")]
        public RequestEntity AddSteelProcessRoute(PRO_ROUTE insertModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            try
            {
                //参数校验与数据重复查询
                if (!ParameterCalibration(insertModel, requestEntity))
                    return requestEntity;
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Any row with the same six values stops the insert with code "0" before
                    // anything is written.
                    DataTable dt = context.Query(GetCheckString(insertModel));
                    if (dt.Rows.Count > 0)
                    {
                        requestEntity.msg = "数据已存在，请确认后重试！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }
                    // If Insert reports zero rows, msg and code keep the values a new
                    // RequestEntity starts with.
                    if (context.Insert(insertModel) > 0)
                    {
                        requestEntity.msg = "操作成功";
                        requestEntity.code = "1";
                    }
                }
            }
            catch (Exception e)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("AddSteelProcessRoute 报错 : ", e);
            }
            return requestEntity;
        }
        /// <summary>
        ///钢种工艺路径表管理-修改
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("capacityAndTime/updSteelProcessRoute")]
        public RequestEntity UpdSteelProcessRoute(IList<PRO_ROUTE> requestData)
        {
            // requestData must hold at least two entries. Index 0 is the stored row and supplies
            // PK and the old six values; index 1 holds the new values. Only index 1 is validated,
            // and this runs before the try, so exceptions there are not turned into a
            // RequestEntity.
            RequestEntity requestEntity = new RequestEntity();
            DataTable ptdt = new DataTable();
            DataTable ptdt1 = new DataTable();
            StringBuilder dbUpdateSql = new StringBuilder();
            StringBuilder dbCheckSql = new StringBuilder();
            DateTime date = DateTime.Now;
            //参数校验
            if (!ParameterCalibration(requestData[1], requestEntity))
                return requestEntity;
            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    //重复查询
                    ptdt = context.Query(GetCheckString(requestData[1]));
                    ptdt1 = context.Query(GetCheckString(requestData[0]));
                    if (ptdt.Rows.Count > 0)
                    {
                        // ptdt holds the rows that already have the new values, and ptdt1 the rows
                        // with the old ones. If new-value rows exist, they must be exactly the
                        // old-value rows, as when nothing was changed; otherwise another row
                        // already holds the new combination and the update is refused.
                        if (!CommonUtils.CompareDataTable(ptdt, ptdt1)) //新值与其他已有数据重复
                        {
                            requestEntity.msg = "数据已存在，请确认后重试！";
                            requestEntity.code = "0";
                            return requestEntity;
                        }
                    }
                    //更新语句拼接
                    dbUpdateSql.Append("UPDATE PRO_ROUTE SET " + string.Format(
                    "  KR = '{0}' , BOF = '{1}' , LF = '{2}', RH = '{3}', CC = '{4}' , STLGRD = '{5}'" +
                    "    WHERE 1 = 1 ",
                    EscapeSql(requestData[1].KR), EscapeSql(requestData[1].BOF), EscapeSql(requestData[1].LF), EscapeSql(requestData[1].RH), EscapeSql(requestData[1].CC), EscapeSql(requestData[1].STLGRD)));
                    // All six columns are overwritten with index 1's quoted, escaped values, so a
                    // null becomes an empty string. The row is found only by index 0's PK, which
                    // is written in unquoted.
                    dbUpdateSql.Append(string.Format(" AND PK = {0}", requestData[0].PK));
                    // If Execute reports zero affected rows, for instance when no row has that PK,
                    // the caller gets code "0".
                    if (context.Execute(dbUpdateSql.ToString()) > 0)
                    {
                        requestEntity.msg = "操作成功";
                        requestEntity.code = "1";
                        return requestEntity;
                    }
                    else
                    {
                        requestEntity.msg = "数据未发生改变，请确认后重试！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }
                }
            }
            catch (Exception e)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("UpdSteelProcessRoute 报错", e);
                return requestEntity;
            }
        }
        /// <summary>
        ///钢种工艺路径表管理-删除
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>

        [HttpPost]
        [Route("capacityAndTime/delSteelProcessRoute")]
        public RequestEntity DelSteelProcessRoute(PRO_ROUTE delModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder queryString = new StringBuilder();
            try
            {
                //删除SQL
                queryString.AppendLine("DELETE FROM PRO_ROUTE WHERE 1=1 AND");
                // Produces DELETE FROM PRO_ROUTE WHERE 1=1 AND, then PK = value on the next line,
                // with PK unquoted.
                queryString.AppendLine(string.Format("PK = {0}", delModel.PK));
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The count returned by Execute is not read, so success is reported whenever
                    // the statement runs without throwing, whether or not a row had that PK.
                    context.Execute(queryString.ToString());
                    requestEntity.msg = "操作成功";
                    requestEntity.code = "1";
                }
            }
            catch (Exception e)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("DelSteelProcessRoute 报错", e);
            }
            return requestEntity;
        }
    }

}
