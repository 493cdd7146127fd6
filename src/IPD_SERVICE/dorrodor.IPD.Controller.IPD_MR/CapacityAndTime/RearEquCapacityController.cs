/*
 * Serves HTTP POST endpoints that list, add, change and remove rows of the REAR_EQU_CAPACITY
 * table. Each endpoint builds its SQL text by hand and runs it through an IDbContext taken from
 * the object container under the name "db". Add and change first pass the entity through
 * ParameterCalibration for length and number rules. They then run GetCheckString, which looks for
 * a row with the same DEAL_PRC, PRC_CAP, THICK and PLT_STEEL values. Results travel back in a
 * RequestEntity that uses code "1" for success and "0" for a rejection or a database error, with a
 * message for the caller.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity.IPD_MR.CapacityAndTime;
using dorrodor.IPD.Entity.IPD_MR.CapacityAndTime.QueryArgs;
using log4net;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_MR.CapacityAndTime
{
    /// <summary>
    /// Routes in this class are relative to this prefix, so the query endpoint is reached at
    /// ipd/ipdMr/capacityAndTime/getRearEquCapacity.
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class RearEquCapacityController : ApiController
    {
        /// <summary>
        /// The logger is named from the declaring type, so there is one per controller class; each
        /// catch block writes its exception here before returning the generic database error
        /// message.
        /// </summary>
        private readonly static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(object value)
        {
            // A null value stays null; string concatenation and string.Format turn it into empty
            // text.
            if (value == null)
                return null;
            // Doubling each single quote keeps the value inside its quoted SQL literal, so O'K
            // becomes O''K.
            return value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Returns true when the entity meets the column rules. On the first broken rule it writes
        /// the message and code "0" into the caller's result and returns false, so the caller can
        /// return that result as it is. Null or empty fields are not checked at all.
        /// </summary>
        public bool ParameterCalibration(REAR_EQU_CAPACITY cncs, Entity.RequestEntity result)
        {
            if (!string.IsNullOrEmpty(cncs.DEAL_PRC))
            {
                if (cncs.DEAL_PRC.GetLength() > 8)
                {
                    result.msg = "处理工序长度不可超过8！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.PRC_CAP))
            {
                // PRC_CAP must pass IsNumber and must also stay within 10 as measured by
                // GetLength; failing either part gives the same message.
                if (!cncs.PRC_CAP.IsNumber() || cncs.PRC_CAP.GetLength() > 10)
                {
                    result.msg = "工序能力是长度不可超过10的数字！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.THICK))
            {
                if (!cncs.THICK.IsNumber() || cncs.THICK.GetLength() > 3)
                {
                    result.msg = "厚度是长度不可超过3的数字！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.PLT_STEEL))
            {
                if (cncs.PLT_STEEL.GetLength() > 11)
                {
                    result.msg = "牌号长度不可超过11！";
                    result.code = "0";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 返回查重SQL字符串（主键）
        /// </summary>
        /// <param name="primaryKeyEntity"></param>
        /// <returns></returns>
        public string GetPrimaryKeyString(REAR_EQU_CAPACITY primaryKeyEntity)
        {
            StringBuilder mainSqlStr = new StringBuilder();
            // Each of the four columns becomes one AND clause. A null or empty value is matched
            // with IS NULL rather than with an empty literal, so an entity with no PLT_STEEL
            // matches rows whose PLT_STEEL is NULL. A DEAL_PRC of A'B produces AND DEAL_PRC =
            // 'A''B'.
            mainSqlStr.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.DEAL_PRC) ? " AND DEAL_PRC IS NULL" : " AND DEAL_PRC = '" + EscapeSql(primaryKeyEntity.DEAL_PRC) + "'");
            mainSqlStr.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.PRC_CAP) ? " AND PRC_CAP IS NULL" : " AND PRC_CAP = '" + EscapeSql(primaryKeyEntity.PRC_CAP) + "'");
            mainSqlStr.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.THICK) ? " AND THICK IS NULL" : " AND THICK = '" + EscapeSql(primaryKeyEntity.THICK) + "'");
            mainSqlStr.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.PLT_STEEL) ? " AND PLT_STEEL IS NULL" : " AND PLT_STEEL = '" + EscapeSql(primaryKeyEntity.PLT_STEEL) + "'");

            return mainSqlStr.ToString();
        }
        /// <summary>
        /// 返回SQL字符串（复合查重）
        /// </summary>
        /// <param name="checkEntity"></param>
        /// <returns></returns>
        public string GetCheckString(REAR_EQU_CAPACITY checkEntity)
        {
            // WHERE 1=1 lets the clauses from GetPrimaryKeyString, which all start with AND, be
            // appended without a special first case. The query finds rows equal to the entity in
            // all four columns and ignores PK and the audit columns.
            string checkString = "SELECT * FROM REAR_EQU_CAPACITY WHERE 1=1 " + GetPrimaryKeyString(checkEntity);
            return checkString;
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route(@"capacityAndTime/getRearEquCapacity")]
        public Entity.RequestEntity GetRearEquCapacity(RearEquCapacityQueryArgs queryArgs)
        {
            Entity.RequestEntity result = new Entity.RequestEntity();
            StringBuilder sqlStr = new StringBuilder();
            System.Data.DataTable dt = new System.Data.DataTable();
            sqlStr.AppendLine("SELECT ");
            sqlStr.AppendLine(" PK ");
            sqlStr.AppendLine(",DEAL_PRC ");
            sqlStr.AppendLine(",PRC_CAP ");
            sqlStr.AppendLine(",THICK ");
            sqlStr.AppendLine(",PLT_STEEL ");
            // The stored date text and time text are joined and turned into one date value, which
            // is returned under the INS_DATE name; INS_TIME is still returned as stored.
            sqlStr.AppendLine(",to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE ");
            sqlStr.AppendLine(",INS_TIME");
            sqlStr.AppendLine(",INS_EMP ");
            sqlStr.AppendLine(", to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE");
            sqlStr.AppendLine(", UPD_TIME");
            sqlStr.AppendLine(",UPD_EMP ");
            sqlStr.AppendLine("FROM ");
            sqlStr.AppendLine(" REAR_EQU_CAPACITY ");
            // 1 = 1 lets each optional filter below begin with AND. With null queryArgs no filter
            // is added and every row is returned.
            sqlStr.AppendLine("WHERE 1 = 1 ");
            if (queryArgs != null)
            {
                // Text filters match anywhere in the column, so a DEAL_PRC argument of x finds
                // every value that contains x.
                if (!string.IsNullOrWhiteSpace(queryArgs.DEAL_PRC))
                    sqlStr.AppendLine(" AND DEAL_PRC LIKE '%" + EscapeSql(queryArgs.DEAL_PRC) + "%'");
                // Range bounds are written unquoted and only when IsNumber accepts them. A bound
                // that fails the test is dropped without rejecting the request. START_PRC_CAP 10
                // with END_PRC_CAP 20 gives PRC_CAP >= 10 AND PRC_CAP <= 20.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_PRC_CAP) && queryArgs.START_PRC_CAP.IsNumber())
                    sqlStr.AppendLine(" AND PRC_CAP  >=" + queryArgs.START_PRC_CAP );
                if (!string.IsNullOrWhiteSpace(queryArgs.END_PRC_CAP) && queryArgs.END_PRC_CAP.IsNumber())
                    sqlStr.AppendLine(" AND PRC_CAP  <=" + queryArgs.END_PRC_CAP);
                if (!string.IsNullOrWhiteSpace(queryArgs.START_THICK) && queryArgs.START_THICK.IsNumber())
                    sqlStr.AppendLine(" AND THICK  >=" + queryArgs.START_THICK);
                if (!string.IsNullOrWhiteSpace(queryArgs.END_THICK) && queryArgs.END_THICK.IsNumber())
                    sqlStr.AppendLine(" AND THICK  <=" + queryArgs.END_THICK);
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT_STEEL))
                    sqlStr.AppendLine(" AND PLT_STEEL LIKE '%" + EscapeSql(queryArgs.PLT_STEEL) + "%'");
                // No time condition is added when the text from ObjectToStr is blank or equals the
                // literal year-one date text.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_TIME.ObjectToStr()) && queryArgs.START_TIME.ObjectToStr() != "0001/1/1 0:00:00")
                    sqlStr.AppendLine(" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + queryArgs.START_TIME.ObjectToStr() + "','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(queryArgs.END_TIME.ObjectToStr()) && queryArgs.END_TIME.ObjectToStr() != "0001/1/1 0:00:00")
                    sqlStr.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + queryArgs.END_TIME.ObjectToStr() + "','yyyy-mm-dd hh24:mi:ss')");
            }
         
            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The ordering is appended only here, after every filter, because it has to
                    // close the statement.
                    sqlStr.AppendLine("Order By INS_DATE DESC  ");
                    // The untyped table gives the row count that picks the message, while the
                    // typed query below fills result.data from the same SQL.
                    dt = context.Query(sqlStr.ToString());
                    result.data = context.Query<REAR_EQU_CAPACITY>(sqlStr.ToString());
                    // An empty result still carries code "1"; only the message tells the caller
                    // that nothing matched.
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
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetRearEquCapacity 报错", ex);
            }
            return result;
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route(@"capacityAndTime/addRearEquCapacity")]
        public Entity.RequestEntity AddRearEquCapacity(REAR_EQU_CAPACITY insertModel)
        {
            Entity.RequestEntity result = new Entity.RequestEntity();
            DateTime dateTime = DateTime.Now;
            try
            {
                // Rejected input returns the message that ParameterCalibration already wrote.
                if (!ParameterCalibration(insertModel, result))
                    return result;
                // The insert stamps are eight-digit date text and six-digit time text from the
                // server clock. They play no part in the duplicate check.
                insertModel.INS_DATE = dateTime.ToString("yyyyMMdd");
                insertModel.INS_TIME = dateTime.ToString("HHmmss");
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    System.Data.DataTable dataTable = context.Query(GetCheckString(insertModel));
                    // Any existing row with the same four column values blocks the insert.
                    if (dataTable.Rows.Count > 0)
                    {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }
                    // If Insert reports no rows, msg and code keep whatever the new RequestEntity
                    // started with.
                    if (context.Insert(insertModel) > 0)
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
                logger.Error("AddRearEquCapacity 报错 : ", e);
            }
            return result;
        }



        /// <summary>
        /// 修改
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route(@"capacityAndTime/updRearEquCapacity")]
        public Entity.RequestEntity UpdRearEquCapacity(IList<REAR_EQU_CAPACITY> requestData)
        {
            // requestData[0] is the row as it stands now, and its PK picks the row to change;
            // requestData[1] carries the new values. Both entries must be present.
            Entity.RequestEntity result = new Entity.RequestEntity();
            System.Data.DataTable dtCheck = new System.Data.DataTable();
            System.Data.DataTable dtCurrent = new System.Data.DataTable();
            StringBuilder sqlStr = new StringBuilder();
            StringBuilder whereSqlStr = new StringBuilder();
            DateTime dateTime = DateTime.Now;
            // The update stamps are set on the new values before validation so that the UPDATE
            // below can write them.
            requestData[1].UPD_DATE = dateTime.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = dateTime.ToString("HHmmss");
            if (!ParameterCalibration(requestData[1], result))
                return result;

            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dtCheck = context.Query(GetCheckString(requestData[1]));
                    dtCurrent = context.Query(GetCheckString(requestData[0]));
                    // A match for the new values counts as a conflict only when
                    // CommonUtils.CompareDataTable finds it different from the rows matching the
                    // old values. So saving a row with its four key columns unchanged is not
                    // reported as a duplicate.
                    if (dtCheck.Rows.Count > 0 && !CommonUtils.CompareDataTable(dtCheck, dtCurrent))
                    {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }

                    sqlStr.AppendLine("UPDATE REAR_EQU_CAPACITY SET ");
                    // Every business column is overwritten from requestData[1]. A null field
                    // reaches string.Format as null and is written as ''.
                    sqlStr.AppendLine(string.Format("  DEAL_PRC = '{0}' , PRC_CAP = '{1}' , THICK = '{2}' , PLT_STEEL = '{3}'", EscapeSql(requestData[1].DEAL_PRC), EscapeSql(requestData[1].PRC_CAP), EscapeSql(requestData[1].THICK), EscapeSql(requestData[1].PLT_STEEL)));
                    sqlStr.AppendLine(string.Format("  , UPD_DATE = '{0}' , UPD_TIME='{1}',UPD_EMP = '{2}'", EscapeSql(requestData[1].UPD_DATE), EscapeSql(requestData[1].UPD_TIME), EscapeSql(requestData[1].UPD_EMP)));
                    sqlStr.AppendLine("  WHERE 1 = 1 ");
                    // The PK comes from the old row and is written without quotes.
                    whereSqlStr.AppendLine(string.Format(" AND PK = {0}", requestData[0].PK));
                    // Zero affected rows, for example a PK no longer in the table, gives code "0"
                    // with the no-change message.
                    if (context.Execute(sqlStr.ToString() + whereSqlStr.ToString()) > 0)
                    {
                        result.msg = "操作成功";
                        result.code = "1";
                    }
                    else
                    {
                        result.msg = "数据未发生改变，请确认后重试！";
                        result.code = "0";
                    }
                    return result;
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("UpdRearEquCapacity 报错", e);
                return result;
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route(@"capacityAndTime/delRearEquCapacity")]
        public Entity.RequestEntity DelRearEquCapacity(REAR_EQU_CAPACITY delModel)
        {
            Entity.RequestEntity result = new Entity.RequestEntity();
            StringBuilder sqlStr = new StringBuilder();
            try
            {
                // The text ends in AND, so the PK condition on the next line completes the WHERE
                // clause.
                sqlStr.AppendLine("DELETE FROM REAR_EQU_CAPACITY WHERE 1=1 AND");
                sqlStr.AppendLine(string.Format("PK = {0}", delModel.PK));
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The affected-row count is not read, so a PK that matches nothing still
                    // reports success.
                    context.Execute(sqlStr.ToString());
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelRearEquCapacity 报错", ex);
            }
            return result;
        }
    }
}
