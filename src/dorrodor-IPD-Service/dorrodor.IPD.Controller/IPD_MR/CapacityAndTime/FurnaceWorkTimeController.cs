/*
 * Handles POST endpoints that list, add, edit and delete rows of FCE_WORK_TIME, keyed by PK, with
 * the business columns PLT, PRC_LINE, SLAB_THK_MAX, SLAB_THK_MIN, STLGRD_GRP and HOT_TIME. SQL is
 * assembled as text and executed through an IDbContext named "db" from ObjectContainer, opened per
 * request in a using block. Writes pass ParameterCalibration's length and numeric rules, then a
 * duplicate probe built by GetCheckString on top of GetPrimaryKeyString. Replies are RequestEntity
 * objects with code "1" for success and "0" for rejection or database failure, and exceptions are
 * logged through log4net instead of escaping.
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
    /// The prefix combines with each action's Route, so adding a row posts to
    /// ipd/ipdMr/capacityAndTime/addFurnaceWorkTime.
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class FurnaceWorkTimeController : ApiController
    {
        #region 参数校验
        /// <summary>
        /// 参数校验
        /// </summary>
        /// <param name="cncs"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool ParameterCalibration(FCE_WORK_TIME cncs, RequestEntity result)
        {
            // Fields are checked in order, and the first failure writes its message and code "0"
            // into result and returns false. A null or empty field is not checked, so as far as
            // this method goes every field is optional.
            if (!String.IsNullOrEmpty(cncs.PLT))
                if (CommonUtils.GetLength(cncs.PLT) > 2)
                {
                    result.msg = "工厂长度不可超过2！";
                    result.code = "0";
                    return false;
                }
            if (!String.IsNullOrEmpty(cncs.PRC_LINE))
                if (CommonUtils.GetLength(cncs.PRC_LINE) > 1)
                {
                    result.msg = "机号长度不可超过1！";
                    result.code = "0";
                    return false;
                }
            // Both thickness limits must pass CommonUtils.IsNumber and a length of at most 6. This
            // method does not compare SLAB_THK_MIN with SLAB_THK_MAX.
            if (!String.IsNullOrEmpty(cncs.SLAB_THK_MAX))//板坯厚度上限
                if (!CommonUtils.IsNumber(cncs.SLAB_THK_MAX) || CommonUtils.GetLength(cncs.SLAB_THK_MAX) > 6)
                {
                    result.msg = "板坯厚度上限是长度不可超过6的数字！";
                    result.code = "0";
                    return false;
                }
            if (!String.IsNullOrEmpty(cncs.SLAB_THK_MIN))//板坯厚度下限
                if (!CommonUtils.IsNumber(cncs.SLAB_THK_MIN) || CommonUtils.GetLength(cncs.SLAB_THK_MIN) > 6)
                {
                    result.msg = "板坯厚度下限是长度不可超过6的数字！";
                    result.code = "0";
                    return false;
                }
            if (!String.IsNullOrEmpty(cncs.STLGRD_GRP))
                if (CommonUtils.GetLength(cncs.STLGRD_GRP) > 11)
                {
                    result.msg = "钢种组长度不可超过11！";
                    result.code = "0";
                    return false;
                }
            // HOT_TIME follows the same rule as the thickness limits: numeric per
            // CommonUtils.IsNumber and no longer than 6.
            if (!String.IsNullOrEmpty(cncs.HOT_TIME))//加热时间
                if (!CommonUtils.IsNumber(cncs.HOT_TIME) || CommonUtils.GetLength(cncs.HOT_TIME) > 6)
                {
                    result.msg = "加热时间是长度不可超过6的数字！";
                    result.code = "0";
                    return false;
                }
            // Reached only when every supplied field passed, and result is not modified on this
            // path.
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
            // Replaces each ' with '' so quoted literals built from the value keep their bounds,
            // so A'B becomes A''B. Null passes through as null, and null formatted into SQL later
            // becomes empty text.
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// 获取表的主键返回 + "where a = '"+xx.A+"'+ b= '"+xx.B+"'  ..."
        /// </summary>
        /// <returns></returns>
        public string GetPrimaryKeyString(FCE_WORK_TIME primaryKeyEntity)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Produces a line per business column for appending after WHERE 1=1, matching null or
            // empty as IS NULL. Numeric columns are compared as quoted text as well. For example,
            // SLAB_THK_MAX "250" gives " AND SLAB_THK_MAX = '250'", and an empty PRC_LINE gives "
            // AND PRC_LINE IS NULL". PK and the audit columns are left out, so the clauses
            // identify a row by business content alone.
            stringBuilder.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.PLT) ? " AND PLT IS NULL" : " AND PLT = '" + EscapeSql(primaryKeyEntity.PLT) + "'");
            stringBuilder.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.PRC_LINE) ? " AND PRC_LINE IS NULL" : " AND PRC_LINE = '" + EscapeSql(primaryKeyEntity.PRC_LINE) + "'");
            stringBuilder.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.SLAB_THK_MAX) ? " AND SLAB_THK_MAX IS NULL" : " AND SLAB_THK_MAX = '" + EscapeSql(primaryKeyEntity.SLAB_THK_MAX) + "'");
            stringBuilder.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.SLAB_THK_MIN) ? " AND SLAB_THK_MIN IS NULL" : " AND SLAB_THK_MIN = '" + EscapeSql(primaryKeyEntity.SLAB_THK_MIN) + "'");
            stringBuilder.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.STLGRD_GRP) ? " AND STLGRD_GRP IS NULL" : " AND STLGRD_GRP = '" + EscapeSql(primaryKeyEntity.STLGRD_GRP) + "'");
            stringBuilder.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.HOT_TIME) ? " AND HOT_TIME IS NULL" : " AND HOT_TIME = '" + EscapeSql(primaryKeyEntity.HOT_TIME) + "'");
            return stringBuilder.ToString();
        }
        /// <summary>
        /// 返回基础检查的SQL
        /// </summary>
        /// <returns></returns>
        public string GetCheckString(FCE_WORK_TIME checkEntity)
        {
            // Only the row count of this SELECT * is read by the add path. The update path passes
            // the whole table to CommonUtils.CompareDataTable.
            string checkString = @"SELECT * FROM FCE_WORK_TIME WHERE 1=1 " + GetPrimaryKeyString(checkEntity);
            return checkString;
        }
        #region 查询
        /// <summary>
        /// 查询加热炉加热时间表数据
        /// </summary>
        /// <returns></returns>
        [HttpPost, Route("capacityAndTime/getFurnaceWorkTime")]
        public RequestEntity GetFurnaceWorkTime(FceWorkTimeQueryArgs queryArgs)
        {
            RequestEntity furnaceWorkTimeResult = new RequestEntity();
            StringBuilder stringBuilder = new StringBuilder();
            DataTable furnaceWorkTimeTable = new DataTable();
            // Insert and update timestamps are returned as to_date of the stored date and time
            // texts joined together, with the raw time columns also included. The 1 = 1 lets each
            // filter below start with AND.
            stringBuilder.AppendLine("SELECT  PK , PLT , PRC_LINE , SLAB_THK_MAX , SLAB_THK_MIN , STLGRD_GRP , HOT_TIME ,to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE ,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  FCE_WORK_TIME WHERE 1 = 1 ");

            // A null queryArgs means no filters. PLT, PRC_LINE and STLGRD_GRP use escaped
            // substring LIKE matches and are skipped when null, empty or whitespace.
            if (queryArgs != null)
            {
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    stringBuilder.AppendLine(" AND PLT LIKE '%" + EscapeSql(queryArgs.PLT) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.PRC_LINE))
                    stringBuilder.AppendLine(" AND PRC_LINE LIKE '%" + EscapeSql(queryArgs.PRC_LINE) + "%'");
                // Numeric filters are appended unquoted and only when CommonUtils.IsNumber accepts
                // the text; otherwise they are dropped without notice. SLAB_THK_MAX uses >= and
                // SLAB_THK_MIN uses <=, so arguments 200 and 300 keep rows whose stored maximum is
                // at least 200 and whose stored minimum is at most 300.
                if (!string.IsNullOrWhiteSpace(queryArgs.SLAB_THK_MAX) && CommonUtils.IsNumber(queryArgs.SLAB_THK_MAX))
                    stringBuilder.AppendLine(" AND SLAB_THK_MAX  >=" + queryArgs.SLAB_THK_MAX);
                if (!string.IsNullOrWhiteSpace(queryArgs.SLAB_THK_MIN) && CommonUtils.IsNumber(queryArgs.SLAB_THK_MIN))
                    stringBuilder.AppendLine(" AND SLAB_THK_MIN  <=" + queryArgs.SLAB_THK_MIN);
                if (!string.IsNullOrWhiteSpace(queryArgs.STLGRD_GRP))
                    stringBuilder.AppendLine(" AND STLGRD_GRP LIKE '%" + EscapeSql(queryArgs.STLGRD_GRP) + "%'");

                // The HOT_TIME bounds are inclusive: START_HOT_TIME "60" with END_HOT_TIME "120"
                // keeps 60 and 120 and drops 121. Either bound can be given alone.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_HOT_TIME) && CommonUtils.IsNumber(queryArgs.START_HOT_TIME))
                    stringBuilder.AppendLine(" AND HOT_TIME  >=" + queryArgs.START_HOT_TIME);
                if (!string.IsNullOrWhiteSpace(queryArgs.END_HOT_TIME) && CommonUtils.IsNumber(queryArgs.END_HOT_TIME))
                    stringBuilder.AppendLine(" AND HOT_TIME  <=" + queryArgs.END_HOT_TIME);


                // A bound is ignored when CommonUtils.ObjectToStr returns blank text or exactly
                // "0001/1/1 0:00:00". Otherwise its text goes into to_date with the 'yyyy-mm-dd
                // hh24:mi:ss' mask.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && (CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00"))
                    stringBuilder.AppendLine(" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    stringBuilder.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                
            }
            try
            {
                using (IDbContext Db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The ordering clause is appended last, inside the try, so both executions
                    // below use the finished text.
                    stringBuilder.AppendLine("Order By INS_DATE DESC  ");
                    // The same SQL is executed twice: the untyped table decides the message, and
                    // the typed list is what the caller receives as data.
                    furnaceWorkTimeTable = Db.Query(stringBuilder.ToString());
                    furnaceWorkTimeResult.data = Db.Query<FCE_WORK_TIME>(stringBuilder.ToString());
                    // Both branches return code "1", and only msg shows whether rows were found.
                    if (furnaceWorkTimeTable.Rows.Count > 0)
                    {
                        furnaceWorkTimeResult.msg = "操作成功！";
                        furnaceWorkTimeResult.code = "1";
                    }
                    else
                    {
                        furnaceWorkTimeResult.msg = "未找到查询所需数据！";
                        furnaceWorkTimeResult.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while opening the context or querying replaces msg and code with
                // the database-error reply and is logged.
                furnaceWorkTimeResult.msg = "数据库错误！";
                furnaceWorkTimeResult.code = "0";
                logger.Error("GetFurnaceWorkTime 报错", ex);
            }
            return furnaceWorkTimeResult;
        } 
        #endregion

        #region 添加数据
        /// <summary>
        /// 先查询，然后判断，再根据情况添加
        /// </summary>
        /// <returns></returns>
        [HttpPost, Route("capacityAndTime/addFurnaceWorkTime")]
        public RequestEntity AddFurnaceWorkTime(FCE_WORK_TIME insertModel)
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
                // Stamping happens only after validation succeeds. Because the duplicate probe
                // ignores the insert columns, the stamp does not affect it.
                insertModel.INS_DATE = now.ToString("yyyyMMdd");
                insertModel.INS_TIME = now.ToString("HHmmss");

                using (IDbContext Db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // A row with identical business values, where blanks count as NULL, means the
                    // insert is refused with code "0".
                    DataTable addCheckTab = Db.Query(GetCheckString(insertModel));
                    if (addCheckTab.Rows.Count > 0)
                    {
                        addResult.msg = "数据已存在，请确认后重试！";
                        addResult.code = "0";
                        return addResult;
                    }
                    int number = Db.Insert<FCE_WORK_TIME>(insertModel);
                    // If Insert returns zero, msg and code are left at the values the new
                    // RequestEntity started with.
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
                logger.Error("AddFurnaceWorkTime 报错 : ", ex);
            }
            return addResult;
        } 
        #endregion

        #region 修改数据
        /// <summary>
        /// The body must hold two items: index 0 is the row as it was, supplying PK and the
        /// conflict baseline, and index 1 holds the edited values. Only index 1 is stamped,
        /// validated and written.
        /// </summary>
        [HttpPost, Route("capacityAndTime/updFurnaceWorkTime")]
        public RequestEntity UpdFurnaceWorkTime(IList<FCE_WORK_TIME> requestData)
        {
            RequestEntity updResult = new RequestEntity();
            DataTable updTable = new DataTable();
            DataTable checkTable = new DataTable();
            StringBuilder checkString = new StringBuilder();
            StringBuilder updString = new StringBuilder();
            DateTime now = System.DateTime.Now;
            // The server time overwrites any UPD_DATE or UPD_TIME the client sent in the edited
            // item, and the SET clause below writes these stamped values.
            requestData[1].UPD_DATE = now.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = now.ToString("HHmmss");

            // This validation sits before the try, so only failures in the database block are
            // turned into the database-error reply.
            if (!ParameterCalibration(requestData[1], updResult))
            {
                return updResult;
            }
            try
            {
                using (IDbContext Db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // updTable holds rows matching the edited values, and checkTable holds rows
                    // matching the original ones. Leaving all six columns unchanged makes the two
                    // queries identical text. When the edited values already exist, the edit is
                    // refused unless CommonUtils.CompareDataTable returns true for the two tables.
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

                    // Each business column is replaced from requestData[1], including the numeric
                    // ones, which are written as quoted text. A null field formats as empty, so it
                    // is stored as '' rather than kept.
                    string sqlString = @"UPDATE FCE_WORK_TIME SET " +
                    "  PLT = '{0}' , PRC_LINE = '{1}' , SLAB_THK_MAX = '{2}' , SLAB_THK_MIN = '{3}' , STLGRD_GRP = '{4}' , HOT_TIME = '{5}'  , UPD_DATE = '{6}' , UPD_TIME='{7}',UPD_EMP = '{8}'   " +
                     "WHERE 1 = 1 ";
                    sqlString = string.Format(sqlString, EscapeSql(requestData[1].PLT), EscapeSql(requestData[1].PRC_LINE), EscapeSql(requestData[1].SLAB_THK_MAX), EscapeSql(requestData[1].SLAB_THK_MIN), EscapeSql(requestData[1].STLGRD_GRP), EscapeSql(requestData[1].HOT_TIME),  requestData[1].UPD_DATE, requestData[1].UPD_TIME, EscapeSql(requestData[1].UPD_EMP));

                    // Only requestData[0].PK picks the row, so the edited business values cannot
                    // redirect the update to another row.
                    sqlString = sqlString + string.Format(" AND PK = {0}",requestData[0].PK);

                    int number = Db.Execute (sqlString);
                    // When no row is affected, for example because the PK no longer exists, the
                    // reply is code "0" with the unchanged-data message.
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
                logger.Error("UpdFurnaceWorkTime 报错", ex);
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
        [HttpPost, Route("capacityAndTime/delFurnaceWorkTime")]
        public RequestEntity DelFurnaceWorkTime(FCE_WORK_TIME delModel)
        {
            RequestEntity delResult = new RequestEntity();
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                // Rows are deleted by PK alone, and the other fields of delModel are not used. The
                // clause is split over two lines, which the SQL reads as whitespace.
                stringBuilder.AppendLine("DELETE FROM FCE_WORK_TIME WHERE 1=1 AND");
                stringBuilder.AppendLine(string.Format("PK = {0}", delModel.PK));
                using (IDbContext Db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The return value of Execute is discarded, so a PK that matches no row still
                    // gets the success reply.
                    Db.Execute(stringBuilder.ToString());
                    delResult.msg = "操作成功";
                    delResult.code = "1";
                }
            }
            catch (Exception ex)
            {
                // Errors from the context or the DELETE end here, returning code "0" and logging
                // the exception.
                delResult.msg = "数据库错误！";
                delResult.code = "0";
                logger.Error("DelFurnaceWorkTime 报错", ex);
            }

            return delResult;
        } 
        #endregion
    }
}
