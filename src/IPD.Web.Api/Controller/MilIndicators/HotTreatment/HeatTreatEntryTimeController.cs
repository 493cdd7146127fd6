/*
 * Serves four POST endpoints that query, add, edit and delete rows of HEAT_TREAT_ENTRY_TIME, each
 * returning a RequestEntity with code "1" for success or "0" for failure, plus a message. For
 * duplicate checks a row is identified by four fields: HEAT_TREAT_CLASS, STEEL_GRADE, THK and
 * TIME. Add and edit validate those fields in ParameterCalibration, then query through
 * GetCheckString and GetPrimaryKeyString before writing. SQL text is assembled by hand, with
 * EscapeSql doubling single quotes, and every action opens and disposes its own IDbContext named
 * "db". Exceptions raised while talking to the database are logged and returned as code "0".
 */
using System;
using dorrodor.IPD.Entity.IPD_MR.HotTreatment;
using System.Collections.Generic;
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.HotTreatment.QueryArgs;
using log4net;
using SOA.Objects;
using SOA.Persistent;
using System.Data;
using System.Text;
using System.Web.Http;
namespace dorrodor.IPD.Controller.IPD_MR.HotTreatment
{
    /// <summary>
    /// Shares the ipd/ipdMr prefix, so adding an entry answers at
    /// ipd/ipdMr/hotTreatment/addHeatTreatEntryTime.
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class HeatTreatEntryTimeController : ApiController
    {
        // 记录异常日志
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        // 转义字符串中的单引号
        private static string EscapeSql(string value)
        {
            // Null stays null and each quote is doubled, so x'y is sent as 'x''y' inside the
            // literal.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 校验参数

        /// <summary>
        /// Runs the checks in order and returns false at the first failure after writing its
        /// message and code "0" into result; the callers then return that same result unchanged.
        /// </summary>
        public bool ParameterCalibration(HEAT_TREAT_ENTRY_TIME cncs, RequestEntity result)
        {

            // HEAT_TREAT_CLASS is the only required field: an empty or null value fails here with
            // the same message as an overlong one.
            if (string.IsNullOrEmpty(cncs.HEAT_TREAT_CLASS) || CommonUtils.GetLength(cncs.HEAT_TREAT_CLASS) > 20)
            {
                result.msg = "热处理类别长度不可超过20！";
                result.code = "0";
                return false;
            }

            // STEEL_GRADE may be empty; when given, it may reach 200 as measured by
            // CommonUtils.GetLength.
            if (!string.IsNullOrEmpty(cncs.STEEL_GRADE))
                if (CommonUtils.GetLength(cncs.STEEL_GRADE) > 200)
                {
                    result.msg = "钢种长度不可超过200！";
                    result.code = "0";
                    return false;
                }

            // THK and TIME must pass CommonUtils.IsNumber and are limited by plain character count
            // rather than GetLength, so a seven-character value such as 1234567 fails whatever
            // IsNumber says.
            if (!string.IsNullOrEmpty(cncs.THK))
                if (!CommonUtils.IsNumber(cncs.THK) || cncs.THK.Length > 6)
                {
                    result.msg = "厚度是长度不可超过6的数字！";
                    result.code = "0";
                    return false;
                }

            if (!string.IsNullOrEmpty(cncs.TIME))
                if (!CommonUtils.IsNumber(cncs.TIME) || cncs.TIME.Length > 6)
                {
                    result.msg = "在炉时长是长度不可超过6的数字！";
                    result.code = "0";
                    return false;
                }
            return true;
        }
        #endregion

        #region 获取主键

        /// <summary>
        /// 获取主键
        /// </summary>
        /// <param name="primaryKeyEntity"></param>
        /// <returns></returns>
        public string GetPrimaryKeyString(HEAT_TREAT_ENTRY_TIME primaryKeyEntity)
        {
            StringBuilder whereCondition = new StringBuilder();
            // HEAT_TREAT_CLASS is always compared by equality, even when empty or null, while the
            // other three fields fall back to IS NULL when empty. For class "A", an empty grade,
            // THK "20" and TIME "8", the lines are HEAT_TREAT_CLASS = 'A', STEEL_GRADE IS NULL,
            // THK = '20' and TIME = '8'.
            whereCondition.AppendLine(" AND HEAT_TREAT_CLASS = '" + EscapeSql(primaryKeyEntity.HEAT_TREAT_CLASS) + "'");
            whereCondition.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.STEEL_GRADE) ? " AND STEEL_GRADE IS NULL" : " AND STEEL_GRADE = '" + EscapeSql(primaryKeyEntity.STEEL_GRADE) + "'");
            whereCondition.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.THK) ? " AND THK IS NULL" : " AND THK = '" + EscapeSql(primaryKeyEntity.THK) + "'");
            whereCondition.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.TIME) ? " AND TIME IS NULL" : " AND TIME = '" + EscapeSql(primaryKeyEntity.TIME) + "'");
            return whereCondition.ToString();
        }
        #endregion

        #region 获取检验查询内容

        /// <summary>
        /// 获取检验查询内容
        /// </summary>
        /// <param name="checkEntity"></param>
        /// <returns></returns>
        public string GetCheckString(HEAT_TREAT_ENTRY_TIME checkEntity)
        {
            // Returns all columns of every row whose four key fields match the entity; add and
            // edit use it for their duplicate checks.
            string Sql = @"SELECT * FROM HEAT_TREAT_ENTRY_TIME WHERE 1=1 " + GetPrimaryKeyString(checkEntity);
            return Sql;
        }
        #endregion
        #region 热处理在炉时间对应表
        /// <summary>
        /// 获取热处理在炉时间对应表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("hotTreatment/getHeatTreatEntryTime")]
        public RequestEntity GetHeatTreatEntryTime(HeatTreatEntryTimeQueryArgs queryArgs)
        {
            RequestEntity Result = new RequestEntity();
            StringBuilder Sql = new StringBuilder();
            DataTable UserTable = new DataTable();
            // The returned INS_DATE and UPD_DATE are dates built from each stored date column
            // joined with its time column.
            Sql.AppendLine(@"SELECT PK , HEAT_TREAT_CLASS , STEEL_GRADE , THK , TIME ,to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE ,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  HEAT_TREAT_ENTRY_TIME WHERE 1 = 1 ");
            if (queryArgs != null)
            {
                // Class and steel grade filters are substring matches.
                if (!string.IsNullOrWhiteSpace(queryArgs.HEAT_TREAT_CLASS))
                    Sql.AppendLine(@" AND HEAT_TREAT_CLASS LIKE '%" + EscapeSql(queryArgs.HEAT_TREAT_CLASS) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.STEEL_GRADE))
                    Sql.AppendLine(@" AND STEEL_GRADE LIKE '%" + EscapeSql(queryArgs.STEEL_GRADE) + "%'");
                // THK bounds are added unquoted and only when IsNumber accepts them. START_THK
                // "10" with END_THK "30" adds THK >=10 and THK <=30, and a rejected bound is
                // simply left out.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_THK) && CommonUtils.IsNumber(queryArgs.START_THK))
                    Sql.AppendLine(@" AND THK  >=" + queryArgs.START_THK);
                if (!string.IsNullOrWhiteSpace(queryArgs.END_THK) && CommonUtils.IsNumber(queryArgs.END_THK))
                    Sql.AppendLine(@" AND THK  <=" + queryArgs.END_THK);
                // START_IN_TIME and END_IN_TIME bound the TIME column, while START_TIME and
                // END_TIME below bound the insert time.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_IN_TIME) && CommonUtils.IsNumber(queryArgs.START_IN_TIME))
                    Sql.AppendLine(@" AND TIME  >=" + queryArgs.START_IN_TIME); //在炉时长范围-起始
                if (!string.IsNullOrWhiteSpace(queryArgs.END_IN_TIME) && CommonUtils.IsNumber(queryArgs.END_IN_TIME))
                    Sql.AppendLine(@" AND TIME  <=" + queryArgs.END_IN_TIME);
                // A bound whose text from CommonUtils.ObjectToStr is blank or equals "0001/1/1
                // 0:00:00" adds no condition.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    Sql.AppendLine(@" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    Sql.AppendLine(@" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
            }
            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Appended after every filter so that ORDER BY follows them, with rows ordered
                    // newest insert date first.
                    Sql.AppendLine(@"Order By INS_DATE DESC  ");
                    UserTable = context.Query(Sql.ToString());
                    // The typed result goes to the caller, while the DataTable from the same SQL
                    // only picks the message; an empty result still returns code "1".
                    Result.data = context.Query<HEAT_TREAT_ENTRY_TIME>(Sql.ToString());
                    if (UserTable.Rows.Count > 0)
                    {
                        Result.msg = "操作成功！";
                        Result.code = "1";
                    }
                    else
                    {
                        Result.msg = "未找到查询所需数据！";
                        Result.code = "1";
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any exception from getting the context or running either query lands here as
                // code "0" and is logged.
                Result.msg = "数据库错误！";
                Result.code = "0";
                logger.Error("GetHeatTreatEntryTime 报错", Ex);
            }

            return Result;
        }


        /// <summary>
        /// 保存热处理在炉时间对应
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotTreatment/addHeatTreatEntryTime")]
        public RequestEntity AddHeatTreatEntryTime(HEAT_TREAT_ENTRY_TIME insertModel)
        {
            RequestEntity Result = new RequestEntity();
            DateTime CurrentTime = DateTime.Now;
            // 加工数据
            try
            {
                // A validation failure returns before any stamp or connection. Because the call
                // sits inside the try, an exception thrown there, such as from a null insertModel,
                // is also reported with code "0".
                if (!ParameterCalibration(insertModel, Result))
                    return Result;
                // Both stamps come from one DateTime.Now reading: eight digits yyyyMMdd for the
                // date and six digits HHmmss for the time, so 09:30:00 is stored as "093000".
                insertModel.INS_DATE = CurrentTime.ToString("yyyyMMdd");
                insertModel.INS_TIME = CurrentTime.ToString("HHmmss");
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // An existing row with the same four key fields blocks the insert with code
                    // "0".
                    DataTable UserTable = context.Query(GetCheckString(insertModel));
                    if (UserTable.Rows.Count > 0)
                    {
                        Result.msg = "数据已存在，请确认后重试！";
                        Result.code = "0";
                        return Result;
                    }

                    // When Insert returns zero, msg and code keep whatever the new RequestEntity
                    // started with.
                    if (context.Insert(insertModel) > 0)
                    {

                        Result.msg = "操作成功";
                        Result.code = "1";
                    }
                }
            }
            catch (Exception Ex)
            {
                Result.msg = "数据库错误！";
                Result.code = "0";
                logger.Error("AddHeatTreatEntryTime 报错 : ", Ex);
            }
            return Result;
        }

        /// <summary>
        /// 修改热处理在炉时间对应
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotTreatment/updHeatTreatEntryTime")]
        public RequestEntity UpdHeatTreatEntryTime(IList<HEAT_TREAT_ENTRY_TIME> requestData)
        {
            RequestEntity Result = new RequestEntity();
            DataTable CheckTable = new DataTable();
            DataTable FetchTable = new DataTable();
            StringBuilder UpdStr = new StringBuilder();
            StringBuilder CheckStr = new StringBuilder();
            DateTime CurrentTime = DateTime.Now;
            // The list needs two items. Index 0 is the row being edited and supplies both the PK
            // and the old key values; index 1 holds the new values, which are stamped here before
            // validation.
            requestData[1].UPD_DATE = CurrentTime.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = CurrentTime.ToString("HHmmss");
            // Only the new values are validated; requestData[0] is used as sent.
            if (!ParameterCalibration(requestData[1], Result))
                return Result;
            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    CheckTable = context.Query(GetCheckString(requestData[1]));
                    // The edit is refused only when rows under the new key exist and
                    // CommonUtils.CompareDataTable does not report them equal to the rows under
                    // the old key. Saving with all four key fields unchanged leaves both queries
                    // on the same rows, so it passes.
                    FetchTable = context.Query(GetCheckString(requestData[0]));
                    // 此处进行主键相等即存在数据的验证
                    if (CheckTable.Rows.Count > 0 && !CommonUtils.CompareDataTable(CheckTable, FetchTable))
                    {
                        Result.msg = "数据已存在，请确认后重试！";
                        Result.code = "0";
                        return Result;
                    }
                    // All four key columns, the update stamp and UPD_EMP come from requestData[1].
                    // The row is picked by requestData[0].PK, and the insert columns are left as
                    // they were.
                    if (context.Execute(@"UPDATE HEAT_TREAT_ENTRY_TIME SET "
                        + $@"  HEAT_TREAT_CLASS = '{EscapeSql(requestData[1].HEAT_TREAT_CLASS)}' , STEEL_GRADE = '{EscapeSql(requestData[1].STEEL_GRADE)}' , THK = '{EscapeSql(requestData[1].THK)}' ,TIME = '{EscapeSql(requestData[1].TIME)}' , UPD_DATE = '{requestData[1].UPD_DATE}' , UPD_TIME='{requestData[1].UPD_TIME}',UPD_EMP = '{EscapeSql(requestData[1].UPD_EMP)}'   WHERE 1 = 1 "
                         + $" AND PK = {requestData[0].PK}") > 0)
                    {
                        Result.msg = "操作成功";
                        Result.code = "1";
                    }
                    else
                    {
                        // Zero affected rows, for example when no row has that PK, ends with code
                        // "0" and this message.
                        Result.msg = "数据未发生改变，请确认后重试！";
                        Result.code = "0";
                    }
                }
            }
            catch (Exception Ex)
            {
                // Errors from the duplicate queries or the update end here with code "0" and a log
                // entry.
                Result.msg = "数据库错误！";
                Result.code = "0";
                logger.Error("UpdHeatTreatEntryTime 报错", Ex);
                return Result;
            }

            return Result;

        }
        /// <summary>
        /// 删除热处理在炉时间对应
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("hotTreatment/delHeatTreatEntryTime")]
        public RequestEntity DelHeatTreatEntryTime(HEAT_TREAT_ENTRY_TIME delModel)
        {
            RequestEntity Result = new RequestEntity();
            StringBuilder Sql = new StringBuilder();
            try
            {
                // The AND closes the first line and the PK condition follows on the next, giving
                // DELETE FROM HEAT_TREAT_ENTRY_TIME WHERE 1=1 AND PK = n.
                Sql.AppendLine("DELETE FROM HEAT_TREAT_ENTRY_TIME WHERE 1=1 AND");
                Sql.AppendLine($"PK = {delModel.PK}");
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Code "1" is set whenever Execute returns, whether or not a row with that PK
                    // existed.
                    context.Execute(Sql.ToString());
                    Result.msg = "操作成功";
                    Result.code = "1";
                }
            }
            catch (Exception Ex)
            {
                Result.msg = "数据库错误！";
                Result.code = "0";
                logger.Error("DelHeatTreatEntryTime 报错", Ex);
            }
            return Result;
        }
        #endregion
    }
}
