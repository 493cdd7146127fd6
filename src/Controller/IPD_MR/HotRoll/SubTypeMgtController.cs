/*
 * Two Web API controllers expose POST endpoints under the ipd/ipdMr prefix that list, add, change
 * and delete rows of the SUB_TYPE_MGT and BP_ODER_XY tables. Each action builds SQL text clause by
 * clause in a StringBuilder, passes user values through a per-class EscapeSql helper, and opens a
 * new IDbContext resolved by the name "db" inside a using block. Every action answers with a
 * RequestEntity whose msg holds a Chinese message and whose code is "1" on success or "0" on a
 * validation failure or a caught exception. Both update endpoints take a two-element list: element
 * 0 identifies the existing row and element 1 carries the new values. For BP_ODER_XY the four
 * columns together pick out a row, and GetPrimaryKeyString turns them into AND clauses shared by
 * the duplicate check, the update and the delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web.Http;
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.HotRoll;
using dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs;
using log4net;
using SOA.Objects;
using SOA.Persistent;

namespace dorrodor.IPD.Controller.IPD_MR.HotRoll
{
    /// <summary>
    /// 替代类型管理SubTypeMgtController
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class SubTypeMgtController : ApiController
    {
        /// <summary>
        /// The logger is named after the declaring type, found by reflection from the static
        /// initializer, and records every exception caught by the actions below.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// 替代类型管理SubTypeMgt查询
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/getSubTypeMgt")]
        public RequestEntity GetRemainingSteelWarehouse(SubTypeQueryArgs queryArgs)
        {
            RequestEntity _requestEntity = new RequestEntity();
            StringBuilder sqlString = new StringBuilder();
            DataTable checkResultTable = new DataTable();
            // "WHERE 1=1" lets each optional filter start with AND. Dates and times are stored as
            // separate strings, so the output columns INS_DATE and UPD_DATE are rebuilt by
            // concatenating the date and time parts and parsing them with to_date.
            sqlString.AppendLine("SELECT PK, PLT, INS_TIME, INS_EMP, UPD_TIME, UPD_EMP, SUB_TYPE, IS_RUN,to_date(UPD_DATE || UPD_TIME,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,UPD_TIME,UPD_EMP,to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP FROM SUB_TYPE_MGT WHERE 1=1");
            // With no query arguments, the query returns every row.
            if (queryArgs != null)
            {
                // The time is turned into text with CommonUtils.ObjectToStr. Text equal to
                // "0001/1/1 0:00:00", the default DateTime value, is treated as unset, so that
                // bound is left off and does not restrict the result.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")//BEGIN TIME
                    sqlString.AppendLine(" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.START_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
                // This is an inclusive upper bound on the insert time. It pairs with the start
                // bound, so a request with both bounds returns rows inserted between them.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")//END TIME
                    sqlString.AppendLine(" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.END_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
            }
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY is appended only after all filters, so it stays the last clause of
                    // the statement.
                    sqlString.AppendLine("Order By PLT");
                    // The same SQL runs twice: once as a DataTable used only for its row count,
                    // and once mapped to SUB_TYPE_MGT objects for the response data.
                    checkResultTable = db.Query(sqlString.ToString());
                    _requestEntity.data = db.Query<SUB_TYPE_MGT>(sqlString.ToString());
                    // An empty result still returns code "1", so callers tell "found" from
                    // "nothing found" only by msg.
                    if (checkResultTable.Rows.Count > 0)
                    {
                        _requestEntity.msg = "操作成功！";
                        _requestEntity.code = "1";
                    }
                    else
                    {
                        _requestEntity.msg = "未找到查询所需数据！";
                        _requestEntity.code = "1";

                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while resolving the context or running a query ends here with code
                // "0". The exception is logged rather than rethrown.
                _requestEntity.msg = "数据库错误！";
                _requestEntity.code = "0";
                logger.Error("GetSubTypeMgt 报错", ex);
            }
            return _requestEntity;
        }


        /// <summary>
        /// 替代类型管理SubTypeMgt新增
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/addSubTypeMgt")]
        public RequestEntity AddRemainingSteelWarehouse(SUB_TYPE_MGT insertModel)
        {
            RequestEntity _requestEntity = new RequestEntity();
            StringBuilder sqlString = new StringBuilder();
            // A single timestamp is captured so the insert and update stamps of the new row hold
            // the same instant.
            DateTime dateTime = DateTime.Now;
            try
            {
                // The length limits (2, 12 and 4) are checked before trimming. For example, " A "
                // has length 3 and is rejected even though it would trim to "A".
                if (string.IsNullOrEmpty(insertModel.PLT) || insertModel.PLT.Length > 2)
                {
                    _requestEntity.msg = "工厂不可为空且长度不可超过2！";
                    _requestEntity.code = "0";
                    return _requestEntity;
                }
                if (string.IsNullOrEmpty(insertModel.SUB_TYPE) || insertModel.SUB_TYPE.Length > 12)
                {
                    _requestEntity.msg = "替代类型不可为空且长度不可超过12！";
                    _requestEntity.code = "0";
                    return _requestEntity;
                }
                if (string.IsNullOrEmpty(insertModel.IS_RUN) || insertModel.IS_RUN.Length > 4)
                {
                    _requestEntity.msg = "是否启用不可为空且长度不可超过4！";
                    _requestEntity.code = "0";
                    return _requestEntity;
                }
                // Any PK supplied by the caller is discarded before the insert.
                insertModel.PK = "";//PK自动生成
                insertModel.PLT = insertModel.PLT.Trim();
                insertModel.IS_RUN = insertModel.IS_RUN.Trim();
                insertModel.SUB_TYPE = insertModel.SUB_TYPE.Trim();
                // Dates are stored as yyyyMMdd strings and times as HHmmss strings. For example,
                // 14:05:09 is stored as "140509".
                insertModel.INS_DATE = dateTime.ToString("yyyyMMdd");
                insertModel.INS_TIME = dateTime.ToString("HHmmss");     
                insertModel.UPD_DATE = dateTime.ToString("yyyyMMdd");
                insertModel.UPD_TIME = dateTime.ToString("HHmmss");
                // The INS_EMP and UPD_EMP values come from the caller unchanged. Only the date and
                // time fields are filled in here.
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // If Insert reports zero rows, msg and code keep their default values.
                    if(db.Insert(insertModel) > 0)
                    {
                        _requestEntity.msg = "操作成功";
                        _requestEntity.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                _requestEntity.msg = "数据库错误！";
                _requestEntity.code = "0";
                logger.Error("AddSubTypeMgt 报错 : ", ex);
            }

            return _requestEntity;
        }
        /// <summary>
        /// 替代类型管理SubTypeMgt修改
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/updSubTypeMgt")]
        public RequestEntity UpdRemainingSteelWarehouse(IList<SUB_TYPE_MGT> requestData)
        {
            RequestEntity _requestEntity = new RequestEntity();
            DataTable checkResultTable = new DataTable();
            StringBuilder sqlString = new StringBuilder();
            DateTime dateTime = DateTime.Now;
            // Element 1 holds the new values and element 0 holds the existing row, so the list
            // must contain at least two elements. The update stamp is written before validation.
            requestData[1].UPD_DATE = dateTime.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = dateTime.ToString("HHmmss");
            // These are the same limits as on insert, but here the values are not trimmed before
            // they are stored.
            if (string.IsNullOrEmpty(requestData[1].PLT) || requestData[1].PLT.Length > 2)
            {
                _requestEntity.msg = "工厂不可为空且长度不可超过2！";
                _requestEntity.code = "0";
                return _requestEntity;
            }
            if (string.IsNullOrEmpty(requestData[1].SUB_TYPE) || requestData[1].SUB_TYPE.Length > 12)
            {
                _requestEntity.msg = "替代类型不可为空且长度不可超过12！";
                _requestEntity.code = "0";
                return _requestEntity;
            }
            if (string.IsNullOrEmpty(requestData[1].IS_RUN) || requestData[1].IS_RUN.Length > 4)
            {
                _requestEntity.msg = "是否启用不可为空且长度不可超过4！";
                _requestEntity.code = "0";
                return _requestEntity;
            }
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    if(!string.IsNullOrWhiteSpace(requestData[1].SUB_TYPE))
                    {
                        if (requestData[1].SUB_TYPE == "完全替代")
                        {
                            requestData[1].SUB_TYPE = "完全替代";
                        }
                        if (requestData[1].SUB_TYPE == "部分替代")
                        {
                            requestData[1].SUB_TYPE = "部分替代";
                        }
                    }
                    // All editable columns are overwritten from element 1, and the row is matched
                    // only by element 0's PK. A PK that matches no row affects zero rows and falls
                    // into the "data not changed" branch with code "0".
                    if (db.Execute("UPDATE SUB_TYPE_MGT SET " +
                        string.Format("  PLT = '{0}', SUB_TYPE ='{1}', IS_RUN ='{2}',UPD_DATE ='{3}',UPD_TIME='{4}',UPD_EMP = '{5}' ",
                        EscapeSql(requestData[1].PLT), EscapeSql(requestData[1].SUB_TYPE), EscapeSql(requestData[1].IS_RUN), EscapeSql(requestData[1].UPD_DATE), EscapeSql(requestData[1].UPD_TIME), EscapeSql(requestData[1].UPD_EMP)) +
                        string.Format("WHERE PK = '{0}' ", EscapeSql(requestData[0].PK))) > 0)
                    {
                        _requestEntity.msg = "操作成功";
                        _requestEntity.code = "1";
                    }
                    else
                    {
                        _requestEntity.msg = "数据未发生改变，请确认后重试！";
                        _requestEntity.code = "0";
                    }
                }
                // Success and "no row changed" both return from inside the try. Only exceptions
                // reach the catch.
                return _requestEntity;
            }
            catch (Exception ex)
            {
                _requestEntity.msg = "数据库错误！";
                _requestEntity.code = "0";
                logger.Error("UpdSubTypeMgt 报错", ex);
                return _requestEntity;
            }
        }
        /// <summary>
        /// 替代类型管理SubTypeMgt删除
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/delSubTypeMgt")]
        public RequestEntity DelRemainingSteelWarehouse(SUB_TYPE_MGT delModel)
        {
            RequestEntity _requestEntity = new RequestEntity();
            StringBuilder sqlString = new StringBuilder();
            try
            {
                // The row is deleted by PK alone. Success is reported without checking how many
                // rows were removed, so an unknown PK still returns code "1".
                sqlString.AppendLine("DELETE FROM SUB_TYPE_MGT WHERE 1=1 ");
                sqlString.AppendLine(string.Format("AND PK = '{0}' ", EscapeSql(delModel.PK)));
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    db.Execute(sqlString.ToString());
                    _requestEntity.msg = "操作成功";
                    _requestEntity.code = "1";
                }
            }
            catch (Exception ex)
            {
                _requestEntity.msg = "数据库错误！";
                _requestEntity.code = "0";
                logger.Error("DelSubTypeMgt 报错", ex);
            }
            return _requestEntity;
        }

        /// <summary>
        /// Single quotes are doubled so a value stays inside its quoted SQL literal. For example,
        /// a'b becomes a''b. A null passes through and is written as an empty string by string
        /// concatenation or string.Format, giving ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }

    /// <summary>
    /// Manages BP_ODER_XY rows, which have no single key column. ORDER_NO, ORDER_ITEM, ORD_XY5 and
    /// ORD_XY6 together identify a row.
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class AgreementOrdersController : ApiController
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        [HttpPost]
        [Route("hotRoll/getAgreementOrders")]
        public RequestEntity GetAgreementOrders(BpOderXyQueryArgs queryArgs)
        {
            RequestEntity _requestEntity = new RequestEntity();
            StringBuilder sqlString = new StringBuilder();
            DataTable checkResultTable = new DataTable();
            // "WHERE 1 = 1" lets each optional filter below start with AND.
            sqlString.AppendLine(
                "SELECT " +
                " ORDER_NO , ORDER_ITEM , ORD_XY5 ,  ORD_XY6  " +
                " FROM  " +
                " BP_ODER_XY " +
                " WHERE 1 = 1 ");
            if (queryArgs != null)
            {
                // Each non-blank argument adds a LIKE '%value%' substring filter, and the filters
                // combine with AND. EscapeSql doubles only quotes, so % and _ typed by the caller
                // still act as LIKE wildcards.
                if (!string.IsNullOrWhiteSpace(queryArgs.ORDER_NO))
                    sqlString.AppendLine(" AND ORDER_NO LIKE '%" + EscapeSql(queryArgs.ORDER_NO) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.ORDER_ITEM))
                    sqlString.AppendLine(" AND ORDER_ITEM LIKE '%" + EscapeSql(queryArgs.ORDER_ITEM) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.ORD_XY5))
                    sqlString.AppendLine(" AND ORD_XY5 LIKE '%" + EscapeSql(queryArgs.ORD_XY5) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.ORD_XY6))
                    sqlString.AppendLine(" AND ORD_XY6 LIKE '%" + EscapeSql(queryArgs.ORD_XY6) + "%'");
            }
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY is added last so it follows every filter. Rows are sorted by
                    // ORD_XY6.
                    sqlString.AppendLine("ORDER BY ORD_XY6 ");
                    // As in the sub-type query, the DataTable is used only to count rows, and the
                    // typed query supplies the returned data.
                    checkResultTable = db.Query(sqlString.ToString());
                    _requestEntity.data = db.Query<BP_ODER_XY>(sqlString.ToString());
                    if (checkResultTable.Rows.Count > 0)
                    {
                        _requestEntity.msg = "操作成功！";
                        _requestEntity.code = "1";
                    }
                    else
                    {
                        _requestEntity.msg = "未找到查询所需数据！";
                        _requestEntity.code = "1";

                    }
                }
            }
            catch (Exception ex)
            {
                _requestEntity.msg = "数据库错误！";
                _requestEntity.code = "0";
                logger.Error("GetAgreementOrders 报错", ex);
            }
            return _requestEntity;
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/addAgreementOrders")]
        public RequestEntity AddAgreementOrders(BP_ODER_XY insertModel)
        {
            RequestEntity _requestEntity = new RequestEntity();
            DateTime dateTime = DateTime.Now;
            try
            {
                // On failure, ParameterCalibration has already written msg and code into
                // _requestEntity, so the action returns it unchanged.
                if (!this.ParameterCalibration(insertModel, _requestEntity))//插入数据校验
                    return _requestEntity;
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The duplicate check matches all four columns exactly. Blank columns match IS
                    // NULL, so a row counts as existing only when every column agrees.
                    DataTable checkResultTable = db.Query(this.GetCheckString(insertModel));
                    if (checkResultTable.Rows.Count > 0)
                    {
                        _requestEntity.msg = "数据已存在，请确认后重试！";
                        _requestEntity.code = "0";
                        return _requestEntity;
                    }
                    // If Insert reports zero rows, msg and code stay at their default values.
                    if(db.Insert(insertModel) > 0)
                    {
                        _requestEntity.msg = "操作成功";
                        _requestEntity.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                _requestEntity.msg = "数据库错误！";
                _requestEntity.code = "0";
                logger.Error("AddAgreementOrders 报错 : ", ex);
            }

            return _requestEntity;
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/updAgreementOrders")]
        public RequestEntity UpdAgreementOrders(IList<BP_ODER_XY> requestData)
        {
            RequestEntity _requestEntity = new RequestEntity();
            DataTable checkResultTable = new DataTable();
            DataTable checkOriginalTable = new DataTable();
            StringBuilder checkModStr = new StringBuilder();
            StringBuilder sqlString = new StringBuilder();
            DateTime dateTime = DateTime.Now;
            // Only the new values in element 1 are length-checked, and this happens before the try
            // block.
            if (!this.ParameterCalibration(requestData[1], _requestEntity))//主键数据校验
                return _requestEntity;
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Both the new key and the original key are looked up. A conflict is reported
                    // only when the new key already exists and CommonUtils.CompareDataTable finds
                    // its rows different from the original key's rows. Keeping the same key
                    // therefore does not count as a duplicate.
                    checkResultTable = db.Query(this.GetCheckString(requestData[1]));
                    checkOriginalTable = db.Query(this.GetCheckString(requestData[0]));
                    if (checkResultTable.Rows.Count > 0 && !CommonUtils.CompareDataTable(checkResultTable, checkOriginalTable))
                    {
                        _requestEntity.msg = "主键数据已存在，请确认后重试！";
                        _requestEntity.code = "0";
                        return _requestEntity;
                    }
                    // Null parts concatenate as empty strings, so this rejects an original key
                    // whose four columns are all null or blank. The check runs after the two
                    // lookups.
                    if (string.IsNullOrWhiteSpace(requestData[0].ORDER_NO + requestData[0].ORDER_ITEM + requestData[0].ORD_XY5 + requestData[0].ORD_XY6))
                    {
                        _requestEntity.msg = "主键数据不可为空，请确认后重试！";
                        _requestEntity.code = "0";
                        return _requestEntity;
                    }
                    // SET takes element 1's values and WHERE takes element 0's key clauses. Every
                    // row matching the original key is updated, and a null new value is written as
                    // the literal ''.
                    if (db.Execute("UPDATE BP_ODER_XY SET " +
                        string.Format("  ORDER_NO = '{0}' , ORDER_ITEM = '{1}' , ORD_XY5 = '{2}' , ORD_XY6 = '{3}'  WHERE 1 = 1 ",
                        EscapeSql(requestData[1].ORDER_NO) , EscapeSql(requestData[1].ORDER_ITEM) , EscapeSql(requestData[1].ORD_XY5) , EscapeSql(requestData[1].ORD_XY6)  ) +
                        this.GetPrimaryKeyString(requestData[0]) 
                        ) > 0
                    )
                    {
                        _requestEntity.msg = "操作成功";
                        _requestEntity.code = "1";
                    }
                    else
                    {
                        _requestEntity.msg = "数据未发生改变，请确认后重试！";
                        _requestEntity.code = "0";
                    }
                }
                // Success and "no row changed" both return from inside the try. Only exceptions
                // reach the catch block below.
                return _requestEntity;
            }
            catch (Exception ex)
            {
                _requestEntity.msg = "数据库错误！";
                _requestEntity.code = "0";
                logger.Error("UpdAgreementOrders 报错", ex);
                return _requestEntity;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/delAgreementOrders")]
        public RequestEntity DelAgreementOrders(BP_ODER_XY delModel)
        {
            RequestEntity _requestEntity = new RequestEntity();
            StringBuilder sqlString = new StringBuilder();

            try
            {
                // The key clauses are built before the blank check. The check needs at least one
                // of the four columns to be non-blank, and blank columns match IS NULL.
                string primaryKeyString = this.GetPrimaryKeyString(delModel);
                if (string.IsNullOrWhiteSpace(delModel.ORDER_NO + delModel.ORDER_ITEM + delModel.ORD_XY5 + delModel.ORD_XY6))
                {
                    _requestEntity.msg = "主键数据不可为空，请确认后重试！";
                    _requestEntity.code = "0";
                    return _requestEntity;
                }
                // Every row matching the key is deleted. Success is reported whatever the number
                // of deleted rows.
                sqlString.AppendLine("DELETE FROM BP_ODER_XY WHERE 1=1 ");
                sqlString.AppendLine(primaryKeyString);

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    db.Execute(sqlString.ToString());
                    _requestEntity.msg = "操作成功";
                    _requestEntity.code = "1";
                }
            }
            catch (Exception ex)
            {
                _requestEntity.msg = "数据库错误！";
                _requestEntity.code = "0";
                logger.Error("DelAgreementOrders 报错", ex);
            }
            return _requestEntity;
        }

        /// <summary>
        /// Each of the four fields is optional: null or empty passes. A non-empty value longer than
        /// 20 characters fails, and only the first failing field's message is written into result.
        /// Each outer if governs the inner if, which in turn governs the block.
        /// </summary>
        public bool ParameterCalibration(BP_ODER_XY cncs, RequestEntity result)
        {
                    if (!string.IsNullOrEmpty(cncs.ORDER_NO))
                    if (cncs.ORDER_NO.Length > 20)
                    {
                        result.msg = "订单号长度不可超过20！";
                        result.code = "0";
                        return false;
                    }
                    if (!string.IsNullOrEmpty(cncs.ORDER_ITEM))
                    if (cncs.ORDER_ITEM.Length > 20)
                    {
                        result.msg = "订单类别长度不可超过20！";
                        result.code = "0";
                        return false;
                    }
                    if (!string.IsNullOrEmpty(cncs.ORD_XY5))
                    if (cncs.ORD_XY5.Length > 20)
                    {
                        result.msg = "ORD_XY5长度不可超过20！";
                        result.code = "0";
                        return false;
                    }
                    if (!string.IsNullOrEmpty(cncs.ORD_XY6))
                    if (cncs.ORD_XY6.Length > 20)
                    {
                        result.msg = "ORD_XY6长度不可超过20！";
                        result.code = "0";
                        return false;
                    }
        // Reaching here means all four fields passed, and result is left untouched.
        return true;
    }
    /// <summary>
    /// Emits one AND line per column. A null, empty or whitespace-only value becomes IS NULL
    /// instead of = ''. For example, ORDER_NO "A1" with the other three null gives " AND ORDER_NO =
    /// 'A1'" followed by three IS NULL lines.
    /// </summary>
    public string GetPrimaryKeyString(BP_ODER_XY primaryKeyEntity)//解析主键字符串
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(primaryKeyEntity.ORDER_NO))
            stringBuilder.AppendLine(" AND ORDER_NO = '" + EscapeSql(primaryKeyEntity.ORDER_NO) + "'");
            else stringBuilder.AppendLine(" AND ORDER_NO IS NULL");
            if (!string.IsNullOrWhiteSpace(primaryKeyEntity.ORDER_ITEM))
            stringBuilder.AppendLine(" AND ORDER_ITEM = '" + EscapeSql(primaryKeyEntity.ORDER_ITEM) + "'");
            else stringBuilder.AppendLine(" AND ORDER_ITEM IS NULL");
            if (!string.IsNullOrWhiteSpace(primaryKeyEntity.ORD_XY5))
            stringBuilder.AppendLine(" AND ORD_XY5 = '" + EscapeSql(primaryKeyEntity.ORD_XY5) + "'");
            else stringBuilder.AppendLine(" AND ORD_XY5 IS NULL");
            if (!string.IsNullOrWhiteSpace(primaryKeyEntity.ORD_XY6))
            stringBuilder.AppendLine(" AND ORD_XY6 = '" + EscapeSql(primaryKeyEntity.ORD_XY6) + "'");
            else stringBuilder.AppendLine(" AND ORD_XY6 IS NULL");
            return stringBuilder.ToString();
        }
        /// <summary>
        /// Selects full rows that match all four key columns. The add action uses it to reject
        /// duplicates, and the update action uses it to compare the new key with the original.
        /// </summary>
        public string GetCheckString(BP_ODER_XY checkEntity)
        {
            string checkString = "SELECT * FROM BP_ODER_XY WHERE 1=1 " + this.GetPrimaryKeyString(checkEntity);
            return checkString;
        }

        /// <summary>
        /// Single quotes are doubled so the value stays inside its quoted literal in the SQL text.
        /// A null passes through and is written as an empty string when concatenated.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }

}
