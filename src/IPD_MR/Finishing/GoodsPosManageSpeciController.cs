/*
 * Serves POST endpoints that list, add, change and delete rows of GOODS_POS_MANAGE_SPECI, each
 * returning a RequestEntity with code "1" for success or "0" for failure and a message in msg. Add
 * and update first validate PLT, DOMAIN and WAGON_POS with ParameterCalibration, then run the
 * query from GetCheckString, which is built from GetPrimaryKeyString, to find a row with the same
 * three values. All SQL is built by string concatenation, with EscapeSql doubling single quotes in
 * the string values. Each endpoint opens its own IDbContext named "db" from ObjectContainer in a
 * using block, and exceptions inside the try are logged and reported as "数据库错误！".
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.Finishing;
using dorrodor.IPD.Entity.IPD_MR.Finishing.QueryArgs;
using log4net;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_MR.Finishing
{
    /// <summary>
    /// Combined with each Route attribute, an endpoint is reached at a path such as
    /// ipd/ipdMr/finishing/getGoodsPosManageSpeci.
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class GoodsPosManageSpeciController : ApiController
    {
        /// <summary>
        /// One logger shared by all controller instances, named after this class.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each quote so the value stays inside a '...' literal, e.g. P'1 becomes P''1;
            // null stays null, and null then concatenates as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 参数校验
        /// </summary>
        /// <param name="cncs"></param>
        /// <returns></returns>
        public bool ParameterCalibration(GOODS_POS_MANAGE_SPECI cncs, RequestEntity result)
        {
            // Checks run in order and stop at the first failure, writing that message into the
            // caller's result; PLT must hold 1 to 2 characters, DOMAIN 1 to 40 and WAGON_POS 1 to
            // 100, and cncs itself must not be null.
            if (string.IsNullOrEmpty(cncs.PLT) || cncs.PLT.Length > 2)
            {
                result.msg = "工厂代码不可为空且长度不可超过2！"; result.code = "0";
                return false;
            }
            if (string.IsNullOrEmpty(cncs.DOMAIN) || cncs.DOMAIN.Length > 40)
            {
                result.msg = "功能区不可为空且长度不可超过40！"; result.code = "0";
                return false;
            }
            if (string.IsNullOrEmpty(cncs.WAGON_POS) || cncs.WAGON_POS.Length > 100)
            {
                result.msg = "货位不可为空且长度不可超过100！"; result.code = "0";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 返回唯一主键查重字符串
        /// </summary>
        /// <param name="primaryKeyEntity"></param>
        /// <returns></returns>
        public string GetPrimaryKeyString(GOODS_POS_MANAGE_SPECI primaryKeyEntity)
        {
            // Every condition starts with " AND", so the text must follow a WHERE clause that
            // already has a condition; PLT "A1", DOMAIN "X" and WAGON_POS "P'1" give AND PLT =
            // 'A1', AND DOMAIN = 'X', AND WAGON_POS = 'P''1', each on its own line.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(" AND PLT = '" + EscapeSql(primaryKeyEntity.PLT) + "'");
            sb.AppendLine(" AND DOMAIN = '" + EscapeSql(primaryKeyEntity.DOMAIN) + "'");
            sb.AppendLine(" AND WAGON_POS = '" + EscapeSql(primaryKeyEntity.WAGON_POS) + "'");

            return sb.ToString();
        }

        /// <summary>
        /// 返回查重字符串
        /// </summary>
        /// <param name="checkEntity"></param>
        /// <returns></returns>
        public string GetCheckString(GOODS_POS_MANAGE_SPECI checkEntity)
        {
            // "WHERE 1=1" gives the appended AND conditions something to follow; callers use only
            // the row count, or in update the whole result table.
            string CheckString = "SELECT * FROM GOODS_POS_MANAGE_SPECI WHERE 1=1 " + GetPrimaryKeyString(checkEntity);

            return CheckString;
        }



        #region 接口列表

        /// <summary>
        /// 特殊货位管理-获取
        /// </summary>
        /// <param name="queryArgs">queryArgs</param>
        /// <returns>特殊货位管理信息集合</returns>
        [HttpPost, Route("finishing/getGoodsPosManageSpeci")]
        public RequestEntity GetGoodsPosManageSpeci(GoodsPosManageSpeciQueryArgs queryArgs)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder GetSql = new StringBuilder();
            DataTable Check = new DataTable();

            // Date and time text columns are joined and parsed with to_date, so INS_DATE and
            // UPD_DATE come back as date values while INS_TIME and UPD_TIME are still returned
            // separately.
            GetSql.AppendLine("SELECT PK , PLT , DOMAIN , WAGON_POS ,to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  GOODS_POS_MANAGE_SPECI WHERE 1 = 1 ");

            // With null arguments no filter is added and every row is returned.
            if (queryArgs != null)
            {
                // Blank or whitespace-only filters are skipped; the others match as substrings
                // through LIKE '%value%'.
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    GetSql.AppendLine(" AND PLT LIKE '%" + EscapeSql(queryArgs.PLT) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.DOMAIN))
                    GetSql.AppendLine(" AND DOMAIN LIKE '%" + EscapeSql(queryArgs.DOMAIN) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.WAGON_POS))
                    GetSql.AppendLine(" AND WAGON_POS LIKE '%" + EscapeSql(queryArgs.WAGON_POS) + "%'");
                // A start time whose text equals "0001/1/1 0:00:00" is treated as no lower bound.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    GetSql.AppendLine(" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.START_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
                // The upper bound is compared with INS_DATE alone, without INS_TIME joined to it.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    GetSql.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.END_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
            }
            try
            {
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                  
                    // Added after all filters so the ORDER BY ends the statement, newest first.
                    GetSql.AppendLine("Order By INS_DATE DESC  ");
                    // The same SQL runs twice: once as a DataTable to count rows, once mapped to
                    // entities for data.
                    Check = db.Query(GetSql.ToString());
                    requestEntity.data = db.Query<GOODS_POS_MANAGE_SPECI>(GetSql.ToString());
                    if (Check.Rows.Count > 0)
                    {
                        requestEntity.msg = "操作成功！"; requestEntity.code = "1";
                    }
                    else
                    {
                        // An empty result still has code "1", so only msg tells it apart from a
                        // found result.
                        requestEntity.msg = "未找到查询所需数据！"; requestEntity.code = "1";
                    }
                }
                
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！"; requestEntity.code = "0";
                logger.Error("GetGoodsPosManageSpeci 报错", ex);
            }



            return requestEntity;
        }

        /// <summary>
        /// 特殊货位管理-新增
        /// </summary>
        /// <param name="insertModel">insertModel</param>
        /// <returns>操作结果描述</returns>
        [HttpPost, Route("finishing/addGoodsPosManageSpeci")]
        public RequestEntity AddGoodsPosManageSpeci(GOODS_POS_MANAGE_SPECI insertModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            DateTime now = DateTime.Now;
            try
            {
                // On a validation failure, ParameterCalibration has already set msg and code.
                if (!ParameterCalibration(insertModel, requestEntity))
                    return requestEntity;

                // Insert stamps are stored as text, e.g. 2:05:09 PM gives INS_TIME "140509".
                insertModel.INS_DATE = now.ToString("yyyyMMdd");
                insertModel.INS_TIME = now.ToString("HHmmss");
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // A row with the same PLT, DOMAIN and WAGON_POS blocks the insert.
                    var checkDT = db.Query(GetCheckString(insertModel));
                    if (checkDT.Rows.Count > 0)
                    {
                        requestEntity.msg = "数据已存在，请确认后重试！"; requestEntity.code = "0";
                        return requestEntity;
                    }

                    // When Insert reports zero rows, msg and code keep their RequestEntity
                    // defaults.
                    if (db.Insert<GOODS_POS_MANAGE_SPECI>(insertModel) > 0)
                    {
                        requestEntity.msg = "操作成功"; requestEntity.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！"; requestEntity.code = "0";
                logger.Error("AddGoodsPosManageSpeci 报错 : ", ex);

            }

            return requestEntity;
        }

        /// <summary>
        /// 特殊货位管理-修改
        /// </summary>
        /// <param name="requestData">requestData</param>
        /// <returns>操作结果描述</returns>
        [HttpPost, Route("finishing/updGoodsPosManageSpeci")]
        public RequestEntity UpdGoodsPosManageSpeci(IList<GOODS_POS_MANAGE_SPECI> requestData)
        {
            // The list holds the old row at index 0, whose PK selects the target, and the new
            // values at index 1; a list with fewer than two items throws while indexing, before
            // the try.
            RequestEntity requestEntity = new RequestEntity();
            DataTable CheckUpdated = new DataTable();
            DataTable OldSpeci = new DataTable();
            StringBuilder UpdSql = new StringBuilder();
            StringBuilder builder = new StringBuilder();
            DateTime now = DateTime.Now;

            // Update stamps are set on the new values before validation, so they are part of the
            // SET clause below.
            requestData[1].UPD_DATE = now.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = now.ToString("HHmmss");

            if (!ParameterCalibration(requestData[1], requestEntity))
                return requestEntity;
            try
            {
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // A match on the new key values is a conflict only when CompareDataTable
                    // reports it differs from the rows found for the old key values, so saving a
                    // row with its key unchanged finds itself and passes.
                    CheckUpdated = db.Query(GetCheckString(requestData[1]));
                    OldSpeci = db.Query(GetCheckString(requestData[0]));
                    if (CheckUpdated.Rows.Count > 0 && !CommonUtils.CompareDataTable(CheckUpdated, OldSpeci))
                    {
                        requestEntity.msg = "数据已存在，请确认后重试！";
                        requestEntity.code = "0";
                    }
                    else
                    {
                        // Writes the three key fields and update stamps from index 1 into the row
                        // whose PK equals index 0's PK, which is inserted unquoted; INS_DATE,
                        // INS_TIME and INS_EMP are left as they were.
                        if (db.Execute("UPDATE GOODS_POS_MANAGE_SPECI SET "
                        + string.Format("  PLT = '{0}' , DOMAIN = '{1}' , WAGON_POS = '{2}' , UPD_DATE = '{3}' , UPD_TIME='{4}',UPD_EMP = '{5}'   WHERE 1 = 1 ",
                                        EscapeSql(requestData[1].PLT), EscapeSql(requestData[1].DOMAIN), EscapeSql(requestData[1].WAGON_POS), requestData[1].UPD_DATE, requestData[1].UPD_TIME, EscapeSql(requestData[1].UPD_EMP))
                              + String.Format(" AND PK = {0}", requestData[0].PK)) > 0)
                        {
                            requestEntity.msg = "操作成功"; requestEntity.code = "1";
                        }
                        else
                        {
                            // Zero affected rows, for example when no row has that PK.
                            requestEntity.msg = "数据未发生改变，请确认后重试！"; requestEntity.code = "0";
                        }

                    }
                    // Returning inside the using block still disposes the context.
                    return requestEntity;
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！"; requestEntity.code = "0";
                logger.Error("UpdGoodsPosManageSpeci 报错", ex);
                return requestEntity;
            }
        }

        /// <summary>
        /// 特殊货位管理-删除
        /// </summary>
        /// <param name="delModel">delModel</param>
        /// <returns></returns>
        [HttpPost, Route("finishing/delGoodsPosManageSpeci")]
        public RequestEntity DelGoodsPosManageSpeci(GOODS_POS_MANAGE_SPECI delModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder builder = new StringBuilder();
            try
            {
                //拼sql
                builder.AppendLine("DELETE FROM GOODS_POS_MANAGE_SPECI WHERE 1=1 AND");
                // PK is formatted as text and put in quotes, so it is compared as a string
                // literal; no other field of delModel is used.
                builder.AppendLine(string.Format("PK = '{0}'", EscapeSql(string.Format("{0}", delModel.PK))));

                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    if (db.Execute(builder.ToString()) > 0)
                    {
                        requestEntity.msg = "操作成功"; requestEntity.code = "1";
                    }
                    else
                    {
                        // Zero affected rows means no row had that PK.
                        requestEntity.msg = "删除失败"; requestEntity.code = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！"; requestEntity.code = "0";
                logger.Error("DelGoodsPosManageSpeci 报错", ex);
            }

            return requestEntity;
        }




        #endregion

    }


}
