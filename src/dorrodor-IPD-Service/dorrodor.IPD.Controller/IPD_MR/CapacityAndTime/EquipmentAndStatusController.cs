/*
 * Serves POST endpoints that list, add, edit and delete rows of MAIN_EQU_STATUS_MANERGE. Each
 * endpoint builds its SQL as text and runs it through an IDbContext that it takes from
 * ObjectContainer under the name "db" and disposes when the call ends. Add and edit first pass the
 * entity through ParameterCalibration. They then run the duplicate probe from GetCheckString,
 * which wraps GetPrimaryKeyString and matches on the six business columns. Every action answers
 * with a RequestEntity whose code is "1" or "0" and whose msg holds a user message, and database
 * exceptions are logged and mapped to code "0" instead of being rethrown.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.CapacityAndTime;
using dorrodor.IPD.Entity.IPD_MR.CapacityAndTime.QueryArgs;
using log4net;
using Newtonsoft.Json;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_MR.CapacityAndTime
{
    /// <summary>
    /// The prefix is joined to each action's Route, so the query endpoint is
    /// ipd/ipdMr/capacityAndTime/getEquipmentAndStatus. All four actions accept POST only.
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class EquipmentAndStatusController : ApiController
    {
        #region 参数校验
        /// <summary>
        /// 参数校验
        /// </summary>
        /// <param name="cncs"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool ParameterCalibration(MAIN_EQU_STATUS_MANERGE cncs, RequestEntity result)
        {
            // The checks run in field order and stop at the first failure, writing msg and code
            // "0" into the caller's result, so each call reports at most one error. A null or
            // empty field skips its check, and each limit applies to whatever
            // CommonUtils.GetLength returns.
            if (!String.IsNullOrEmpty(cncs.DEV_NO))
                if (CommonUtils.GetLength(cncs.DEV_NO) > 11)
                {
                    result.msg = "设备号长度不可超过11！";
                    result.code = "0";
                    return false;
                }
            if (!String.IsNullOrEmpty(cncs.NOTE))
                if (CommonUtils.GetLength(cncs.NOTE) > 20)
                {
                    result.msg = "描述长度不可超过20！";
                    result.code = "0";
                    return false;
                }
            if (!String.IsNullOrEmpty(cncs.PLT))
                if (CommonUtils.GetLength(cncs.PLT) > 2)
                {
                    result.msg = "工厂长度不可超过2！";
                    result.code = "0";
                    return false;
                }
            if (!String.IsNullOrEmpty(cncs.PROCESS))
                if (CommonUtils.GetLength(cncs.PROCESS) > 20)
                {
                    result.msg = "工序长度不可超过20！";
                    result.code = "0";
                    return false;
                }
            if (!String.IsNullOrEmpty(cncs.ABILITY))
                if (CommonUtils.GetLength(cncs.ABILITY) > 20)
                {
                    result.msg = "能力长度不可超过20！";
                    result.code = "0";
                    return false;
                }
            // Any non-empty STATE other than exactly "0" or "1" fails here, for example "2" or
            // "01".
            if (!String.IsNullOrEmpty(cncs.STATE))
                if (CommonUtils.GetLength(cncs.STATE) > 1 || (cncs.STATE != "1" && cncs.STATE != "0"))
                {
                    result.msg = "设备可用状态只能是 0 或 1 ！";
                    result.code = "0";
                    return false;
                }
            // This is reached only when every non-empty field passed, and in that case result is
            // left untouched.
            return true;
        } 
        #endregion
        /// <summary>
        /// 日志
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside its quoted SQL literal, so A'B
            // becomes A''B. Null is returned as null, and when a null is concatenated or formatted
            // into SQL text it contributes empty text.
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// 获取表的主键返回 + "where a = '"+xx.A+"'+ b= '"+xx.B+"'  ..."
        /// </summary>
        /// <returns></returns>
        public string GetPrimaryKeyString(MAIN_EQU_STATUS_MANERGE primaryKeyEntity)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Emits one AND clause per business column, each on its own line, meant to follow
            // WHERE 1=1. Empty text is matched as IS NULL, the same as null. For example, DEV_NO
            // "A'1" with all other fields empty gives " AND DEV_NO = 'A''1'" followed by five IS
            // NULL clauses. PK and the insert/update audit columns are not included, so rows that
            // differ only there count as the same.
            stringBuilder.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.DEV_NO) ? " AND DEV_NO IS NULL" : " AND DEV_NO = '" + EscapeSql(primaryKeyEntity.DEV_NO) + "'");
            stringBuilder.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.NOTE) ? " AND NOTE IS NULL" : " AND NOTE = '" + EscapeSql(primaryKeyEntity.NOTE) + "'");
            stringBuilder.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.PLT) ? " AND PLT IS NULL" : " AND PLT = '" + EscapeSql(primaryKeyEntity.PLT) + "'");
            stringBuilder.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.PROCESS) ? " AND PROCESS IS NULL" : " AND PROCESS = '" + EscapeSql(primaryKeyEntity.PROCESS) + "'");
            stringBuilder.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.ABILITY) ? " AND ABILITY IS NULL" : " AND ABILITY = '" + EscapeSql(primaryKeyEntity.ABILITY) + "'");
            stringBuilder.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.STATE) ? " AND STATE IS NULL" : " AND STATE = '" + EscapeSql(primaryKeyEntity.STATE) + "'");
            return stringBuilder.ToString();
        }
        /// <summary>
        /// 返回基础检查的SQL
        /// </summary>
        /// <returns></returns>
        public string GetCheckString(MAIN_EQU_STATUS_MANERGE checkEntity)
        {
            // SELECT * with the six-column filter. Callers only read its row count or pass the
            // table on to CommonUtils.CompareDataTable.
            string checkString = @"SELECT * FROM MAIN_EQU_STATUS_MANERGE WHERE 1=1 " + GetPrimaryKeyString(checkEntity);
            return checkString;
        }
        #region 查询
        /// <summary>
        /// 查询设备状态组合表数据
        /// </summary>
        /// <returns></returns>
        [HttpPost, Route("capacityAndTime/getEquipmentAndStatus")]
        public RequestEntity GetEquipmentAndStatus(MainEquStatusManergeQueryArgs queryArgs)
        {
            RequestEntity equResult = new RequestEntity();
            StringBuilder stringBuilder = new StringBuilder();
            DataTable equTable = new DataTable();
            // INS_DATE and UPD_DATE come back as to_date of the stored date text joined to the
            // stored time text, and INS_TIME and UPD_TIME are also returned as stored. WHERE 1 = 1
            // lets every optional filter begin with AND.
            stringBuilder.AppendLine("SELECT PK , DEV_NO , NOTE , PLT , PROCESS , ABILITY , STATE ,to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE ,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  MAIN_EQU_STATUS_MANERGE WHERE 1 = 1 ");

            // A null queryArgs adds no filters, so the whole table is returned. Text filters are
            // substring matches (LIKE '%value%') applied only to values that are not null, empty
            // or whitespace, and the value is escaped but not trimmed.
            if (queryArgs != null)
            {
                if (!string.IsNullOrWhiteSpace(queryArgs.DEV_NO))
                    stringBuilder.AppendLine(" AND DEV_NO LIKE '%" + EscapeSql(queryArgs.DEV_NO) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.NOTE))
                    stringBuilder.AppendLine(" AND NOTE LIKE '%" + EscapeSql(queryArgs.NOTE) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    stringBuilder.AppendLine(" AND PLT LIKE '%" + EscapeSql(queryArgs.PLT) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.PROCESS))
                    stringBuilder.AppendLine(" AND PROCESS LIKE '%" + EscapeSql(queryArgs.PROCESS) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.ABILITY))
                    stringBuilder.AppendLine(" AND ABILITY LIKE '%" + EscapeSql(queryArgs.ABILITY) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.STATE))
                    stringBuilder.AppendLine(" AND STATE LIKE '%" + EscapeSql(queryArgs.STATE) + "%'");
                
                // A time bound is skipped when CommonUtils.ObjectToStr gives blank text or exactly
                // "0001/1/1 0:00:00". Otherwise that text is handed to to_date with the
                // 'yyyy-mm-dd hh24:mi:ss' mask.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && (CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00"))
                    stringBuilder.AppendLine(" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    stringBuilder.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                
            }
            try
            {
                using (IDbContext Db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY is added just before execution, so the same finished text feeds
                    // both queries below.
                    stringBuilder.AppendLine("Order By INS_DATE DESC  ");
                    // The SQL runs twice: the DataTable is used only for its row count, and the
                    // typed list becomes data.
                    equTable = Db.Query(stringBuilder.ToString());
                    equResult.data = Db.Query<MAIN_EQU_STATUS_MANERGE>(stringBuilder.ToString());
                    // An empty result still returns code "1" and differs only in msg, so a client
                    // tells "no rows" apart from "some rows" by data or msg.
                    if (equTable.Rows.Count > 0)
                    {
                        equResult.msg = "操作成功！";
                        equResult.code = "1";
                    }
                    else
                    {
                        equResult.msg = "未找到查询所需数据！";
                        equResult.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // msg and code are overwritten with the database-error values, and the exception
                // is logged, not rethrown.
                equResult.msg = "数据库错误！";
                equResult.code = "0";
                logger.Error("GetEquipmentAndStatus 报错", ex);
            }
            return equResult;
        } 
        #endregion

        #region 添加数据
        /// <summary>
        /// 先查询，然后判断，再根据情况添加
        /// </summary>
        /// <returns></returns>
        [HttpPost, Route("capacityAndTime/addEquipmentAndStatus")]
        public RequestEntity AddEquipmentAndStatus(MAIN_EQU_STATUS_MANERGE insertModel)
        {
            RequestEntity addResult = new RequestEntity();
            DateTime now = System.DateTime.Now;
            try
            {
                //数据校验
                if (!ParameterCalibration(insertModel, addResult))
                {
                    return addResult;
                }
                // The insert stamp is written as yyyyMMdd and HHmmss text after validation passes.
                // It is not part of the duplicate probe, so the stamp never makes an otherwise
                // identical row look new.
                insertModel.INS_DATE = now.ToString("yyyyMMdd");
                insertModel.INS_TIME = now.ToString("HHmmss");

                using (IDbContext Db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Any row with the same six business values, with blanks matching NULL, blocks
                    // the insert with code "0".
                    DataTable addCheckTab = Db.Query(GetCheckString(insertModel));
                    if (addCheckTab.Rows.Count > 0)
                    {
                        addResult.msg = "数据已存在，请确认后重试！";
                        addResult.code = "0";
                        return addResult;
                    }
                    int number = Db.Insert<MAIN_EQU_STATUS_MANERGE>(insertModel);
                    // When Insert reports zero rows, msg and code stay as the new RequestEntity
                    // had them.
                    if (number > 0)
                    {
                        addResult.msg = "操作成功";
                        addResult.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                addResult.msg = "数据库错误！";
                addResult.code = "0";
                logger.Error("AddEquipmentAndStatus 报错 : ", ex);
            }
            return addResult;
        } 
        #endregion

        #region 修改数据
        /// <summary>
        /// requestData[0] is the row as loaded and supplies the PK and the conflict baseline.
        /// requestData[1] carries the new values and is the only item that is stamped and
        /// validated.
        /// </summary>
        [HttpPost, Route("capacityAndTime/updEquipmentAndStatus")]
        public RequestEntity UpdEquipmentAndStatus(IList<MAIN_EQU_STATUS_MANERGE> requestData)
        {
            RequestEntity updResult = new RequestEntity();
            DataTable updTable = new DataTable();
            DataTable checkTable = new DataTable();
            StringBuilder checkString = new StringBuilder();
            StringBuilder updString = new StringBuilder();
            DateTime now = System.DateTime.Now;
            // The update stamp is set from server time before validation, so the SET clause below
            // writes these values whatever the client sent.
            requestData[1].UPD_DATE = now.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = now.ToString("HHmmss");

            // This check sits outside the try, so only the database steps below are mapped to the
            // database-error reply.
            if (!ParameterCalibration(requestData[1], updResult))
            {
                return updResult;
            }
            try
            {
                using (IDbContext Db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // updTable holds rows matching the new values, and checkTable holds rows
                    // matching the old ones. When the six columns are unchanged, both queries have
                    // identical text. If rows match the new values, the edit goes ahead only when
                    // CommonUtils.CompareDataTable returns true for the two tables; otherwise it
                    // is refused as a duplicate.
                    updTable = Db.Query(GetCheckString(requestData[1]));
                    checkTable = Db.Query(GetCheckString(requestData[0]));

                    if (updTable.Rows.Count > 0)
                    {
                        if (!CommonUtils.CompareDataTable(updTable, checkTable))//比较查询和更新前，判断数据冲突
                        {
                            updResult.msg = "数据已存在，请确认后重试！";
                            updResult.code = "0";
                            return updResult;
                        }
                    }

                    // Every business column is overwritten from requestData[1]. A null field
                    // formats as empty text, so it is stored as '' rather than left as it was.
                    string sqlString = @"UPDATE MAIN_EQU_STATUS_MANERGE SET " +
                    "  DEV_NO = '{0}' , NOTE = '{1}' , PLT = '{2}', PROCESS = '{3}', ABILITY = '{4}', STATE = '{5}'  , UPD_DATE = '{6}' , UPD_TIME='{7}',UPD_EMP = '{8}'   " +
                     "WHERE 1 = 1 ";
                    sqlString = string.Format(sqlString, EscapeSql(requestData[1].DEV_NO), EscapeSql(requestData[1].NOTE), EscapeSql(requestData[1].PLT), EscapeSql(requestData[1].PROCESS), EscapeSql(requestData[1].ABILITY), EscapeSql(requestData[1].STATE),  requestData[1].UPD_DATE, requestData[1].UPD_TIME, EscapeSql(requestData[1].UPD_EMP));

                    // The target row is chosen by the old item's PK, inserted without quotes, so
                    // changing the business columns never changes which row is updated.
                    sqlString = sqlString + string.Format(" AND PK = {0}",requestData[0].PK);

                    int number = Db.Execute(sqlString);
                    // Zero affected rows, for example when no row has that PK, gives code "0" with
                    // the unchanged-data message.
                    if (number > 0)
                    {
                        updResult.msg = "操作成功";
                        updResult.code = "1";
                    }
                    else
                    {
                        updResult.msg = "数据未发生改变，请确认后重试！";
                        updResult.code = "0";
                        return updResult;
                    }
                }
            }
            catch (Exception ex)
            {
                updResult.msg = "数据库错误！";
                updResult.code = "0";
                logger.Error("UpdEquipmentAndStatus 报错", ex);
                return updResult;
            }

            return updResult;
        } 
        #endregion

        #region 删除数据
        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        [HttpPost, Route("capacityAndTime/delEquipmentAndStatus")]
        public RequestEntity DelEquipmentAndStatus(MAIN_EQU_STATUS_MANERGE delModel)
        {
            RequestEntity delResult = new RequestEntity();
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                // Only PK selects the row, and every other field of delModel is ignored. AND and
                // the PK clause are on separate lines, which the SQL reads as whitespace.
                stringBuilder.AppendLine("DELETE FROM MAIN_EQU_STATUS_MANERGE WHERE 1=1 AND");
                stringBuilder.AppendLine(string.Format("PK = {0}", delModel.PK));
                using (IDbContext Db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The affected-row count is not read, so a PK that matches nothing still
                    // returns code "1".
                    Db.Execute(stringBuilder.ToString());
                    delResult.msg = "操作成功";
                    delResult.code = "1";
                }
            }
            catch (Exception ex)
            {
                // Failures when getting the context or executing end here as code "0", with the
                // exception logged.
                delResult.msg = "数据库错误！";
                delResult.code = "0";
                logger.Error("DelEquipmentAndStatus 报错", ex);
            }

            return delResult;
        } 
        #endregion
    }
}
