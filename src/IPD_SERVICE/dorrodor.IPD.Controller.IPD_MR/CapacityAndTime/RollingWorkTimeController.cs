/*
 * Serves HTTP POST endpoints that list, add, change and remove rows of the ROLLING_WORK_TIME
 * table, which holds plant, line, slab and mill thickness ranges, steel grade and rolling time.
 * The SQL text is built by hand and run on an IDbContext resolved from the object container as
 * "db". Writes go through ParameterCalibration, which applies per-column length and number rules,
 * and then through GetCheckString. That duplicate query compares all eight business columns,
 * treating empty values as NULL. Every outcome is reported in a RequestEntity: code "1" for
 * success, "0" for a rejection or a database error, with a message for the caller.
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
    /// Each Route below is joined to this prefix, so adding a row is reached at
    /// ipd/ipdMr/capacityAndTime/addRollingWorkTime.
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class RollingWorkTimeController : ApiController
    {
        /// <summary>
        /// There is one logger per controller type, named from the declaring type; it is written to
        /// only from the catch blocks.
        /// </summary>
        private readonly static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(object value)
        {
            // Null passes through unchanged, and later concatenation or string.Format turns it
            // into empty text.
            if (value == null)
                return null;
            // Each single quote is doubled so the value cannot end its quoted literal early; for
            // example 1'2 becomes 1''2.
            return value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Checks the columns in a fixed order and stops at the first failure, writing its message
        /// and code "0" into result. A null or empty column skips its check, so an entity with
        /// nothing filled in passes.
        /// </summary>
        public bool ParameterCalibration(ROLLING_WORK_TIME cncs, Entity.RequestEntity result)
        {
            if (!string.IsNullOrEmpty(cncs.PLT))
            {
                // PLT may be at most 2 and PRC_LINE at most 1, as GetLength measures them.
                if (cncs.PLT.GetLength() > 2)
                {
                    result.msg = "工厂长度不可超过2！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.PRC_LINE))
            {
                if (cncs.PRC_LINE.GetLength() > 1)
                {
                    result.msg = "机号长度不可超过1！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.SLAB_THK_MAX))
            {
                // The four thickness columns each must pass IsNumber and stay within 6; each has
                // its own message so the caller learns which bound failed.
                if (!cncs.SLAB_THK_MAX.IsNumber() || cncs.SLAB_THK_MAX.GetLength() > 6)
                {
                    result.msg = "板坯厚度上限是长度不可超过6的数字！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.SLAB_THK_MIN))
            {
                if (!cncs.SLAB_THK_MIN.IsNumber() || cncs.SLAB_THK_MIN.GetLength() > 6)
                {
                    result.msg = "板坯厚度下限是长度不可超过6的数字！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.MILL_TGT_THK_MAX))
            {
                if (!cncs.MILL_TGT_THK_MAX.IsNumber() || cncs.MILL_TGT_THK_MAX.GetLength() > 6)
                {
                    result.msg = "轧制厚度上限是长度不可超过6的数字！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.MILL_TGT_THK_MIN))
            {
                if (!cncs.MILL_TGT_THK_MIN.IsNumber() || cncs.MILL_TGT_THK_MIN.GetLength() > 6)
                {
                    result.msg = "轧制厚度下限是长度不可超过6的数字！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.STEEL_GRADE))
            {
                // STEEL_GRADE has no number rule, only a limit of 200.
                if (cncs.STEEL_GRADE.GetLength() > 200)
                {
                    result.msg = "钢种长度不可超过200！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.ROLLING_TIME))
            {
                // ROLLING_TIME follows the same number rule as the thickness columns, with a limit
                // of 6.
                if (!cncs.ROLLING_TIME.IsNumber() || cncs.ROLLING_TIME.GetLength() > 6)
                {
                    result.msg = "轧制时间是长度不可超过6的数字！";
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
        public string GetPrimaryKeyString(ROLLING_WORK_TIME primaryKeyEntity)
        {
            StringBuilder mainSqlStr = new StringBuilder();
            // Builds one AND clause per business column, eight in all. An empty or null value
            // becomes IS NULL and any other value becomes a quoted equality with quotes doubled,
            // so a PLT of 1 gives AND PLT = '1'.
            mainSqlStr.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.PLT) ? " AND PLT IS NULL" : " AND PLT = '" + EscapeSql(primaryKeyEntity.PLT) + "'");
            mainSqlStr.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.PRC_LINE) ? " AND PRC_LINE IS NULL" : " AND PRC_LINE = '" + EscapeSql(primaryKeyEntity.PRC_LINE) + "'");
            mainSqlStr.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.SLAB_THK_MAX) ? " AND SLAB_THK_MAX IS NULL" : " AND SLAB_THK_MAX = '" + EscapeSql(primaryKeyEntity.SLAB_THK_MAX) + "'");
            mainSqlStr.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.SLAB_THK_MIN) ? " AND SLAB_THK_MIN IS NULL" : " AND SLAB_THK_MIN = '" + EscapeSql(primaryKeyEntity.SLAB_THK_MIN) + "'");
            mainSqlStr.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.MILL_TGT_THK_MAX) ? " AND MILL_TGT_THK_MAX IS NULL" : " AND MILL_TGT_THK_MAX = '" + EscapeSql(primaryKeyEntity.MILL_TGT_THK_MAX) + "'");
            mainSqlStr.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.MILL_TGT_THK_MIN) ? " AND MILL_TGT_THK_MIN IS NULL" : " AND MILL_TGT_THK_MIN = '" + EscapeSql(primaryKeyEntity.MILL_TGT_THK_MIN) + "'");
            mainSqlStr.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.STEEL_GRADE) ? " AND STEEL_GRADE IS NULL" : " AND STEEL_GRADE = '" + EscapeSql(primaryKeyEntity.STEEL_GRADE) + "'");
            mainSqlStr.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.ROLLING_TIME) ? " AND ROLLING_TIME IS NULL" : " AND ROLLING_TIME = '" + EscapeSql(primaryKeyEntity.ROLLING_TIME) + "'");

            return mainSqlStr.ToString();
        }
        /// <summary>
        /// 返回SQL字符串（复合查重）
        /// </summary>
        /// <param name="checkEntity"></param>
        /// <returns></returns>
        public string GetCheckString(ROLLING_WORK_TIME checkEntity)
        {
            // WHERE 1=1 gives the AND clauses a base to attach to. The query returns rows equal to
            // the entity in every business column, whatever their PK or audit columns hold.
            string checkString = "SELECT * FROM ROLLING_WORK_TIME WHERE 1=1 " + GetPrimaryKeyString(checkEntity);
            return checkString;
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route(@"capacityAndTime/getRollingWorkTime")]
        public Entity.RequestEntity GetRollingWorkTime(RollingWorkTimeQueryArgs queryArgs)
        {
            Entity.RequestEntity result = new Entity.RequestEntity();
            StringBuilder sqlStr = new StringBuilder();
            System.Data.DataTable dt = new System.Data.DataTable();
            sqlStr.AppendLine("SELECT ");
            sqlStr.AppendLine(" PK ");
            sqlStr.AppendLine(",PLT ");
            sqlStr.AppendLine(",PRC_LINE ");
            sqlStr.AppendLine(",SLAB_THK_MAX ");
            sqlStr.AppendLine(",SLAB_THK_MIN ");
            sqlStr.AppendLine(",MILL_TGT_THK_MAX ");
            sqlStr.AppendLine(",MILL_TGT_THK_MIN ");
            sqlStr.AppendLine(",STEEL_GRADE ");
            sqlStr.AppendLine(",ROLLING_TIME ");
            // Date and time text are joined and converted to a single date value, returned under
            // the INS_DATE alias, while INS_TIME is also returned as stored.
            sqlStr.AppendLine(",to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE ");
            sqlStr.AppendLine(",INS_TIME");
            sqlStr.AppendLine(",INS_EMP ");
            sqlStr.AppendLine(", to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE");
            sqlStr.AppendLine(", UPD_TIME");
            sqlStr.AppendLine(",UPD_EMP ");
            sqlStr.AppendLine("FROM ");
            sqlStr.AppendLine(" ROLLING_WORK_TIME ");
            // The optional filters below each start with AND and rely on this base condition. A
            // null queryArgs leaves only this condition, so the whole table is returned.
            sqlStr.AppendLine("WHERE 1 = 1 ");
            if (queryArgs != null)
            {
                // Text filters are substring matches wrapped in % on both sides.
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    sqlStr.AppendLine(" AND PLT LIKE '%" + EscapeSql(queryArgs.PLT) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.PRC_LINE))
                    sqlStr.AppendLine(" AND PRC_LINE LIKE '%" + EscapeSql(queryArgs.PRC_LINE) + "%'");
                // Thickness filters apply only to values that pass IsNumber and are written
                // unquoted. The MAX argument sets a lower bound on the stored maximum, and the MIN
                // argument sets an upper bound on the stored minimum.
                if (!string.IsNullOrWhiteSpace(queryArgs.SLAB_THK_MAX) && queryArgs.SLAB_THK_MAX.IsNumber())
                    sqlStr.AppendLine(" AND SLAB_THK_MAX  >=" + queryArgs.SLAB_THK_MAX);
                // With SLAB_THK_MAX 200 and SLAB_THK_MIN 200, only rows whose stored range covers
                // 200 are kept: a row from 150 to 250 matches, while a row from 220 to 300 fails
                // SLAB_THK_MIN <= 200.
                if (!string.IsNullOrWhiteSpace(queryArgs.SLAB_THK_MIN) && queryArgs.SLAB_THK_MIN.IsNumber())
                    sqlStr.AppendLine(" AND SLAB_THK_MIN  <=" + queryArgs.SLAB_THK_MIN);
                // The mill thickness pair works the same way as the slab pair.
                if (!string.IsNullOrWhiteSpace(queryArgs.MILL_TGT_THK_MAX) && queryArgs.MILL_TGT_THK_MAX.IsNumber())
                    sqlStr.AppendLine(" AND MILL_TGT_THK_MAX  >=" + queryArgs.MILL_TGT_THK_MAX);
                if (!string.IsNullOrWhiteSpace(queryArgs.MILL_TGT_THK_MIN) && queryArgs.MILL_TGT_THK_MIN.IsNumber())
                    sqlStr.AppendLine(" AND MILL_TGT_THK_MIN  <=" + queryArgs.MILL_TGT_THK_MIN);
                if (!string.IsNullOrWhiteSpace(queryArgs.STEEL_GRADE))
                    sqlStr.AppendLine(" AND STEEL_GRADE LIKE '%" + EscapeSql(queryArgs.STEEL_GRADE) + "%'");
                // Rolling time uses a plain range: START_ROLLING_TIME 30 and END_ROLLING_TIME 60
                // keep rows with ROLLING_TIME from 30 to 60 inclusive. A non-numeric bound is
                // dropped without error.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_ROLLING_TIME) && queryArgs.START_ROLLING_TIME.IsNumber())
                    sqlStr.AppendLine(" AND ROLLING_TIME  >=" + queryArgs.START_ROLLING_TIME );
                if (!string.IsNullOrWhiteSpace(queryArgs.END_ROLLING_TIME) && queryArgs.END_ROLLING_TIME.IsNumber())
                    sqlStr.AppendLine(" AND ROLLING_TIME  <=" + queryArgs.END_ROLLING_TIME);
                // The condition is left out when the ObjectToStr text is blank or equals the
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
                    // ORDER BY has to be the last clause, so it is added only after all filters.
                    sqlStr.AppendLine("Order By INS_DATE DESC  ");
                    // The untyped table is used only for its row count, while the typed query
                    // fills result.data from the same SQL.
                    dt = context.Query(sqlStr.ToString());
                    result.data = context.Query<ROLLING_WORK_TIME>(sqlStr.ToString());
                    // Both branches use code "1", so an empty list is still a success; the message
                    // is the only difference.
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
                logger.Error("GetRollingWorkTime 报错", ex);
            }
            return result;
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route(@"capacityAndTime/addRollingWorkTime")]
        public Entity.RequestEntity AddRollingWorkTime(ROLLING_WORK_TIME insertModel)
        {
            Entity.RequestEntity result = new Entity.RequestEntity();
            DateTime dateTime = DateTime.Now;
            try
            {
                // If validation fails, the method returns early with the message
                // ParameterCalibration wrote.
                if (!ParameterCalibration(insertModel, result))
                    return result;
                // The server clock supplies the insert stamps as yyyyMMdd and HHmmss text; the
                // duplicate check does not look at them.
                insertModel.INS_DATE = dateTime.ToString("yyyyMMdd");
                insertModel.INS_TIME = dateTime.ToString("HHmmss");
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    System.Data.DataTable dataTable = context.Query(GetCheckString(insertModel));
                    // A row that matches all eight business columns blocks the insert.
                    if (dataTable.Rows.Count > 0)
                    {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }
                    // When Insert reports zero rows, neither msg nor code is set here.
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
                logger.Error("AddRollingWorkTime 报错 : ", e);
            }
            return result;
        }



        /// <summary>
        /// 修改
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route(@"capacityAndTime/updRollingWorkTime")]
        public Entity.RequestEntity UpdRollingWorkTime(IList<ROLLING_WORK_TIME> requestData)
        {
            // requestData[0] holds the row as stored and supplies the PK; requestData[1] holds the
            // edited values. The list needs at least two entries.
            Entity.RequestEntity result = new Entity.RequestEntity();
            System.Data.DataTable dtCheck = new System.Data.DataTable();
            System.Data.DataTable dtCurrent = new System.Data.DataTable();
            StringBuilder sqlStr = new StringBuilder();
            StringBuilder whereSqlStr = new StringBuilder();
            DateTime dateTime = DateTime.Now;
            // The stamps are written onto the edited values first, so the UPDATE below takes them
            // along.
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
                    // A match for the edited values is rejected only when
                    // CommonUtils.CompareDataTable finds it different from the rows matching the
                    // stored values. An edit that leaves all eight columns as they were therefore
                    // matches itself and passes.
                    if (dtCheck.Rows.Count > 0 && !CommonUtils.CompareDataTable(dtCheck, dtCurrent))
                    {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }

                    sqlStr.AppendLine("UPDATE ROLLING_WORK_TIME SET ");
                    // All eight business columns are overwritten as quoted text from
                    // requestData[1]; a null value is written as ''.
                    sqlStr.AppendLine(string.Format("  PLT = '{0}' , PRC_LINE = '{1}' , SLAB_THK_MAX = '{2}' , SLAB_THK_MIN = '{3}'", EscapeSql(requestData[1].PLT), EscapeSql(requestData[1].PRC_LINE), EscapeSql(requestData[1].SLAB_THK_MAX), EscapeSql(requestData[1].SLAB_THK_MIN)));
                    sqlStr.AppendLine(string.Format("  , MILL_TGT_THK_MAX = '{0}' , MILL_TGT_THK_MIN = '{1}' , STEEL_GRADE = '{2}' , ROLLING_TIME = '{3}'", EscapeSql(requestData[1].MILL_TGT_THK_MAX), EscapeSql(requestData[1].MILL_TGT_THK_MIN), EscapeSql(requestData[1].STEEL_GRADE), EscapeSql(requestData[1].ROLLING_TIME)));
                    sqlStr.AppendLine(string.Format("  , UPD_DATE = '{0}' , UPD_TIME='{1}',UPD_EMP = '{2}'", EscapeSql(requestData[1].UPD_DATE), EscapeSql(requestData[1].UPD_TIME), EscapeSql(requestData[1].UPD_EMP)));
                    sqlStr.AppendLine("  WHERE 1 = 1 ");
                    // The target row is chosen by the stored row's PK, written without quotes.
                    whereSqlStr.AppendLine(string.Format(" AND PK = {0}", requestData[0].PK));
                    // An UPDATE that touches no row, such as one whose PK was removed meanwhile,
                    // returns code "0" with the no-change message.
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
                logger.Error("UpdRollingWorkTime 报错", e);
                return result;
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route(@"capacityAndTime/delRollingWorkTime")]
        public Entity.RequestEntity DelRollingWorkTime(ROLLING_WORK_TIME delModel)
        {
            Entity.RequestEntity result = new Entity.RequestEntity();
            StringBuilder sqlStr = new StringBuilder();
            try
            {
                // The first line ends with AND, and the PK condition appended next completes the
                // WHERE clause.
                sqlStr.AppendLine("DELETE FROM ROLLING_WORK_TIME WHERE 1=1 AND");
                sqlStr.AppendLine(string.Format("PK = {0}", delModel.PK));
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The result of Execute is ignored, so success is reported even when no row
                    // had that PK.
                    context.Execute(sqlStr.ToString());
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelRollingWorkTime 报错", ex);
            }
            return result;
        }
    }
}
