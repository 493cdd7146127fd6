/*
 * Serves HTTP POST endpoints that list, add, update and delete rows of ONWAY_PLA_FUNGIBLE_SPECI.
 * Each endpoint builds SQL text and runs it through an IDbContext taken from ObjectContainer under
 * the name "db", which a using block disposes. Every endpoint answers with a RequestEntity whose
 * code is "1" for success and "0" for a rejected request or a caught exception, with a Chinese
 * message in msg. Caller text enters SQL only through EscapeSql. Dates are stored as separate
 * yyyyMMdd and HHmmss strings. The list query joins them back into one date and shows SUB_TYPE "C"
 * as 完全替代 and anything else as 部分替代, the labels the update endpoint maps back.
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
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_MR.HotRoll
{
    /// <summary>
    /// 现货可替换表
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class ReplaceableOnWaySteelPlateController : ApiController
    {
        /// <summary>
        /// Shared by all requests; each endpoint writes a caught exception here before returning
        /// code "0".
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Turns any value into text, with null becoming an empty string, and doubles each single
        /// quote so the value stays inside a '...' SQL literal: A'B becomes A''B. The characters %
        /// and _ pass through unchanged, so they still act as LIKE wildcards in the list filters.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value)?.Replace("'", "''");
        }

        /// <summary>
        /// 查询现货可替换表数据
        /// </summary>
        /// <returns></returns>
        [HttpPost, Route("hotRoll/getReplaceableOnWaySteelPlate")]
        public RequestEntity GetReplaceableOnWaySteelPlate(OnwayPlaFungibleSpeciQueryArgs queryArgs)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder querySql = new StringBuilder();
            DataTable dt = new DataTable();
            // WHERE 1=1 lets every optional filter below begin with AND, whichever of them are
            // present.
            querySql.AppendLine(@"SELECT PK,START_LIBRARY,END_LIBRARY,CUT_ABILITY,to_date(UPD_DATE || UPD_TIME,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,UPD_TIME,UPD_EMP,to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP " +
                ",case SUB_TYPE when 'C' then '完全替代' else '部分替代' end SUB_TYPE from ONWAY_PLA_FUNGIBLE_SPECI WHERE 1=1");
            // A null body returns all rows. Each filter is added only when its field is non-empty,
            // and the three text filters match anywhere inside the column through %...%.
            if (queryArgs != null)
            {
                if (!string.IsNullOrEmpty(queryArgs.START_LIBRARY))
                    querySql.AppendLine($" AND START_LIBRARY LIKE '%{EscapeSql(queryArgs.START_LIBRARY)}%'");
                if (!string.IsNullOrEmpty(queryArgs.END_LIBRARY))
                    querySql.AppendLine($" AND END_LIBRARY LIKE '%{EscapeSql(queryArgs.END_LIBRARY)}%'");
                if (!string.IsNullOrEmpty(queryArgs.CUT_ABILITY))
                    querySql.AppendLine($" AND CUT_ABILITY LIKE '%{EscapeSql(queryArgs.CUT_ABILITY)}%'");
                // Both bounds are compared with INS_DATE joined to INS_TIME, so they filter on
                // creation time, not update time, and both are inclusive. A bound is skipped when
                // its text is blank or equals the text of a default DateTime, so an unset field
                // adds no filter.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    querySql.AppendLine($" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') >= to_date('{EscapeSql(CommonUtils.ObjectToStr(queryArgs.START_TIME))}','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    querySql.AppendLine($" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') <= to_date('{EscapeSql(CommonUtils.ObjectToStr(queryArgs.END_TIME))}','yyyy-mm-dd hh24:mi:ss')");
            }
            try
            {
                // The context is created for this request alone and disposed when the using block
                // ends, also when Query throws.
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Appended after every filter so that ORDER BY follows the complete WHERE
                    // clause; the newest rows come first.
                    querySql.AppendLine("Order By INS_DATE DESC");
                    dt = db.Query(querySql.ToString());
                    // An empty result still gets code "1"; only msg differs and data stays unset,
                    // so callers tell "no rows" from success by msg or data, not by code.
                    if (dt.Rows.Count > 0)
                    {
                        requestEntity.data = dt;
                        requestEntity.msg = "操作成功！";
                        requestEntity.code = "1";
                    }
                    else
                    {
                        requestEntity.msg = "未找到查询所需数据！";
                        requestEntity.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while creating the context or running the query becomes code "0"
                // with a generic message; the details go only to the log.
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetReplaceableOnWaySteelPlate 报错", ex);
            }
            return requestEntity;
        }

        /// <summary>
        /// 增加单条 现货可替换数据
        /// </summary>
        /// <returns></returns>
        [HttpPost, Route("hotRoll/addReplaceableOnWaySteelPlate")]
        public RequestEntity AddReplaceableOnWaySteelPlate(ONWAY_PLA_FUNGIBLE_SPECI insertModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder insertSql = new StringBuilder();
            DateTime now = DateTime.Now;

            try
            {
                #region 数据有效性验证
                // Both library fields are required and limited to 10 characters. The first failing
                // check returns at once, so a request reports only one message.
                if (string.IsNullOrEmpty(insertModel.START_LIBRARY) || insertModel.START_LIBRARY.Length > 10)
                {
                    requestEntity.msg = "起始库不可为空且长度不可超过10！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (string.IsNullOrEmpty(insertModel.END_LIBRARY) || insertModel.END_LIBRARY.Length > 10)
                {
                    requestEntity.msg = "目标库不可为空且长度不可超过10！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                #endregion
                #region 相同数据校验
                insertSql.AppendLine($"SELECT * FROM ONWAY_PLA_FUNGIBLE_SPECI WHERE 1=1 ");
                // A row counts as a duplicate only when START_LIBRARY, END_LIBRARY and CUT_ABILITY
                // all match exactly; a row that differs in any one of them is accepted.
                insertSql.AppendLine($"AND START_LIBRARY = '{EscapeSql(insertModel.START_LIBRARY)}' AND END_LIBRARY = '{EscapeSql(insertModel.END_LIBRARY)}' AND CUT_ABILITY = '{EscapeSql(insertModel.CUT_ABILITY)}' ");
                // The creation stamp comes from the server clock in the split date and time format
                // that the list query joins back together.
                insertModel.INS_DATE = now.ToString("yyyyMMdd");
                insertModel.INS_TIME = now.ToString("HHmmss");
                #endregion
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    DataTable dt = db.Query(insertSql.ToString());
                    if (dt.Rows.Count > 0)
                    {
                        requestEntity.msg = "数据已存在，请确认后重试！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }
                    // db.Insert maps the model to the table itself. If it reports zero rows, msg
                    // and code keep the values a new RequestEntity holds.
                    if (db.Insert(insertModel) > 0)
                    {
                        requestEntity.msg = "操作成功";
                        requestEntity.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("AddReplaceableOnWaySteelPlate 报错 : ", ex);
            }
            return requestEntity;
        }

        /// <summary>
        /// 更新 现货可替换数据
        /// </summary>
        /// <returns></returns>
        [HttpPost, Route("hotRoll/updReplaceableOnWaySteelPlate")]
        public RequestEntity UpdReplaceableOnWaySteelPlate(IList<ONWAY_PLA_FUNGIBLE_SPECI> requestData)
        {
            RequestEntity requestEntity = new RequestEntity();
            DataTable dt = new DataTable();
            StringBuilder updateSql = new StringBuilder();
            DateTime now = DateTime.Now;
            // requestData carries two items: item 0 names the row by its PK and item 1 holds the
            // new values, so the list needs at least two elements. The stamp and the checks run
            // before the try block, so an index or null error here does not become a code "0"
            // response.
            requestData[1].UPD_DATE = now.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = now.ToString("HHmmss");
            #region 数据有效性验证
            if (string.IsNullOrEmpty(requestData[1].START_LIBRARY) || requestData[1].START_LIBRARY.Length > 10)
            {
                requestEntity.msg = "起始库不可为空且长度不可超过10！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (string.IsNullOrEmpty(requestData[1].END_LIBRARY) || requestData[1].END_LIBRARY.Length > 10)
            {
                requestEntity.msg = "目标库不可为空且长度不可超过10！";
                requestEntity.code = "0";
                return requestEntity;
            }
            #endregion
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    #region 相同数据校验
                    updateSql.AppendLine($"SELECT * FROM ONWAY_PLA_FUNGIBLE_SPECI WHERE 1=1 ");
                    updateSql.AppendLine($"AND START_LIBRARY = '{EscapeSql(requestData[1].START_LIBRARY)}' AND END_LIBRARY = '{EscapeSql(requestData[1].END_LIBRARY)}'  ");
                    #endregion
                    // Only START_LIBRARY, END_LIBRARY, SUB_TYPE and the UPD_* fields are
                    // rewritten; CUT_ABILITY and the INS_* fields keep their stored values.
                    // SUB_TYPE maps the label 完全替代 to "C" and every other value, null included, to
                    // "P".
                    string updateSql2 = "UPDATE ONWAY_PLA_FUNGIBLE_SPECI SET " +
                            $"  START_LIBRARY = '{EscapeSql(requestData[1].START_LIBRARY)}' , END_LIBRARY = '{EscapeSql(requestData[1].END_LIBRARY)}'  , UPD_DATE = '{EscapeSql(requestData[1].UPD_DATE)}',UPD_TIME='{EscapeSql(requestData[1].UPD_TIME)}',UPD_EMP = '{EscapeSql(requestData[1].UPD_EMP)}'," +
                            $"SUB_TYPE = '{(requestData[1].SUB_TYPE == "完全替代" ? "C" : "P")}'  " +
                            $"WHERE PK = '{EscapeSql(requestData[0].PK)}' ";
                    // When no row has item 0's PK, zero rows are affected, and that is reported
                    // with code "0".
                    if (db.Execute(updateSql2) > 0)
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
                return requestEntity;
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("UpdReplaceableOnWaySteelPlate 报错", ex);
                return requestEntity;
            }
        }

        /// <summary>
        /// 删除 现货可替换数据
        /// </summary>
        /// <returns></returns>
        [HttpPost, Route("hotRoll/delReplaceableOnWaySteelPlate")]
        public RequestEntity DelReplaceableOnWaySteelPlate(ONWAY_PLA_FUNGIBLE_SPECI delModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder deleteSql = new StringBuilder();

            try
            {
                deleteSql.AppendLine(@"DELETE FROM ONWAY_PLA_FUNGIBLE_SPECI WHERE 1=1 ");
                deleteSql.AppendLine($"AND PK = '{EscapeSql(delModel.PK)}' ");

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The affected-row count is not checked, so a PK that matches nothing still
                    // returns code "1".
                    db.Execute(deleteSql.ToString());
                    requestEntity.msg = "操作成功";
                    requestEntity.code = "1";
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("DelReplaceableOnWaySteelPlate 报错", ex);
            }
            return requestEntity;
        }
    }
}
