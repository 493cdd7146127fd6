/*
 * Serves four POST endpoints that query, add, edit and delete rows of the
 * HEAT_TREAT_HEAT_SPEED_CONFI table, each returning a RequestEntity whose code is "1" on success
 * or "0" on failure, with a message in msg. Add and edit first run ParameterCalibration. They then
 * use GetCheckString, which wraps the WHERE lines from GetPrimaryKeyString, to look for a row that
 * already holds the same FUR_NUM, TEMP_UPPER and TEMP_DOWN before writing. All SQL is built as
 * text, with EscapeSql doubling single quotes in string values. Each action opens its own
 * IDbContext named "db" from ObjectContainer inside a using block, and exceptions raised there are
 * logged and turned into a "0" result instead of being thrown.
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
    /// The prefix joins each action's Route, so the query endpoint answers at
    /// ipd/ipdMr/hotTreatment/getHotCoolingSpeed.
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class HotCoolingSpeedController : ApiController
    {
        // 记录异常日志
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        // 转义字符串中的单引号
        private static string EscapeSql(string value)
        {
            // Null passes through as null, and every quote is doubled so the value can sit inside
            // a quoted SQL literal, e.g. a'b becomes a''b.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 校验参数

        /// <summary>
        /// Checks the three key fields in order and stops at the first failure, writing its message
        /// and code "0" into the caller's result and returning false. Empty or null fields are not
        /// checked at all, so a record with all three empty passes.
        /// </summary>
        public bool ParameterCalibration(HEAT_TREAT_HEAT_SPEED_CONFI cncs, RequestEntity result)
        {

            // The limit is measured by CommonUtils.GetLength rather than string.Length, so its
            // unit follows that helper.
            if (!string.IsNullOrEmpty(cncs.FUR_NUM))
                if (CommonUtils.GetLength(cncs.FUR_NUM) > 20)
                {
                    result.msg = "炉座号长度不可超过20！";
                    result.code = "0";
                    return false;
                }

            if (!string.IsNullOrEmpty(cncs.TEMP_UPPER))
                if (CommonUtils.GetLength(cncs.TEMP_UPPER) > 6)
                {
                    result.msg = "升温速度长度不可超过6！";
                    result.code = "0";
                    return false;
                }

            if (!string.IsNullOrEmpty(cncs.TEMP_DOWN))
                if (CommonUtils.GetLength(cncs.TEMP_DOWN) > 6)
                {
                    result.msg = "降温速度长度不可超过6！";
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
        public string GetPrimaryKeyString(HEAT_TREAT_HEAT_SPEED_CONFI primaryKeyEntity)
        {
            StringBuilder whereCondition = new StringBuilder();
            // Each key field becomes one AND line: an empty or null value matches IS NULL, and
            // anything else matches as an exact quoted literal. For FUR_NUM "F1", TEMP_UPPER ""
            // and TEMP_DOWN "5" the lines are " AND FUR_NUM = 'F1'", " AND TEMP_UPPER IS NULL" and
            // " AND TEMP_DOWN = '5'".
            whereCondition.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.FUR_NUM) ? " AND FUR_NUM IS NULL" : " AND FUR_NUM = '" + EscapeSql(primaryKeyEntity.FUR_NUM) + "'");
            whereCondition.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.TEMP_UPPER) ? " AND TEMP_UPPER IS NULL" : " AND TEMP_UPPER = '" + EscapeSql(primaryKeyEntity.TEMP_UPPER) + "'");
            whereCondition.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.TEMP_DOWN) ? " AND TEMP_DOWN IS NULL" : " AND TEMP_DOWN = '" + EscapeSql(primaryKeyEntity.TEMP_DOWN) + "'");
            return whereCondition.ToString();
        }
        #endregion

        #region 获取检验查询内容

        /// <summary>
        /// 获取检验查询内容
        /// </summary>
        /// <param name="checkEntity"></param>
        /// <returns></returns>
        public string GetCheckString(HEAT_TREAT_HEAT_SPEED_CONFI checkEntity)
        {
            // The fixed 1=1 lets the AND lines from GetPrimaryKeyString follow directly, so the
            // query returns every row whose three key fields equal the entity's.
            string Sql = @"SELECT * FROM HEAT_TREAT_HEAT_SPEED_CONFI WHERE 1=1 " + GetPrimaryKeyString(checkEntity);
            return Sql;
        }
        #endregion
        #region 升降温速度配置
        /// <summary>
        /// 获取升降温速度配置表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("hotTreatment/getHotCoolingSpeed")]
        public RequestEntity GetHotCoolingSpeed(HeatTreatHeatSpeedConfiQueryArgs queryArgs)
        {
            RequestEntity Result = new RequestEntity();
            StringBuilder Sql = new StringBuilder();
            DataTable UserTable = new DataTable();
            // INS_DATE and UPD_DATE come back as dates built by joining each stored date column
            // with its time column, while the raw time columns are still selected beside them.
            Sql.AppendLine(@"SELECT PK , FUR_NUM , TEMP_UPPER , TEMP_DOWN ,to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE ,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  HEAT_TREAT_HEAT_SPEED_CONFI WHERE 1 = 1 ");
            // A null queryArgs leaves only 1 = 1, so every row is returned.
            if (queryArgs != null)
            {
                // The furnace filter is a substring match, so "3" matches both "3" and "13".
                if (!string.IsNullOrWhiteSpace(queryArgs.FUR_NUM))
                    Sql.AppendLine(@" AND FUR_NUM LIKE '%" + EscapeSql(queryArgs.FUR_NUM) + "%'");
                // 数值范围查询 - 升温速度
                if (!string.IsNullOrWhiteSpace(queryArgs.START_TEMP_UPPER) && CommonUtils.IsNumber(queryArgs.START_TEMP_UPPER))
                    Sql.AppendLine(@" AND TEMP_UPPER  >=" + queryArgs.START_TEMP_UPPER); //范围-起始
                // Like the start bound above, this bound is appended unquoted and only when
                // CommonUtils.IsNumber accepts it; a rejected bound is dropped while the other
                // filters still apply. With START_TEMP_UPPER "5" and END_TEMP_UPPER "10", the
                // query gains TEMP_UPPER >=5 and TEMP_UPPER <=10.
                if (!string.IsNullOrWhiteSpace(queryArgs.END_TEMP_UPPER) && CommonUtils.IsNumber(queryArgs.END_TEMP_UPPER))
                    Sql.AppendLine(@" AND TEMP_UPPER  <=" + queryArgs.END_TEMP_UPPER);
                // 数值范围查询 - 降温速度
                if (!string.IsNullOrWhiteSpace(queryArgs.START_TEMP_DOWN) && CommonUtils.IsNumber(queryArgs.START_TEMP_DOWN))
                    Sql.AppendLine(@" AND TEMP_DOWN  >=" + queryArgs.START_TEMP_DOWN); //范围-起始
                if (!string.IsNullOrWhiteSpace(queryArgs.END_TEMP_DOWN) && CommonUtils.IsNumber(queryArgs.END_TEMP_DOWN))
                    Sql.AppendLine(@" AND TEMP_DOWN  <=" + queryArgs.END_TEMP_DOWN);

                // A time bound whose text from CommonUtils.ObjectToStr is blank or equals the
                // literal "0001/1/1 0:00:00" is treated as not given and adds no condition.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    Sql.AppendLine(@" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    Sql.AppendLine(@" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
            }
            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Appended after every filter so that ORDER BY stays the last clause.
                    Sql.AppendLine(@"Order By FUR_NUM   ");
                    // The same SQL runs twice: this DataTable only decides the message, while the
                    // typed result below is what the caller receives in data.
                    UserTable = context.Query(Sql.ToString());
                    Result.data = context.Query<HEAT_TREAT_HEAT_SPEED_CONFI>(Sql.ToString());
                    if (UserTable.Rows.Count > 0)
                    {
                        Result.msg = "操作成功！";
                        Result.code = "1";
                    }
                    else
                    {
                        // An empty result still gets code "1"; only a thrown exception gives "0".
                        Result.msg = "未找到查询所需数据！";
                        Result.code = "1";
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any exception in the try, including one from obtaining the context, ends here
                // with code "0" and is logged together with the exception.
                Result.msg = "数据库错误！";
                Result.code = "0";
                logger.Error("GetHotCoolingSpeed 报错", Ex);
            }

            return Result;
        }


        /// <summary>
        /// 保存升降温速度配置
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotTreatment/addHotCoolingSpeed")]
        public RequestEntity AddHotCoolingSpeed(HEAT_TREAT_HEAT_SPEED_CONFI insertModel)
        {
            RequestEntity Result = new RequestEntity();
            DateTime CurrentTime = DateTime.Now;
            // 加工数据
            try
            {
                // Validation runs before the timestamps are set and before any connection is
                // opened, so a rejected request never reaches the database.
                if (!ParameterCalibration(insertModel, Result))
                    return Result;
                // Both stamps come from the single CurrentTime value: INS_DATE as eight digits
                // yyyyMMdd and INS_TIME as six digits HHmmss, e.g. 14:05:09 becomes "140509".
                insertModel.INS_DATE = CurrentTime.ToString("yyyyMMdd");
                insertModel.INS_TIME = CurrentTime.ToString("HHmmss");
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Any existing row with the same three key values blocks the insert, with
                    // empty values matching NULL columns.
                    DataTable UserTable = context.Query(GetCheckString(insertModel));
                    if (UserTable.Rows.Count > 0)
                    {
                        Result.msg = "数据已存在，请确认后重试！";
                        Result.code = "0";
                        return Result;
                    }

                    // If Insert reports zero rows, msg and code stay as the new RequestEntity had
                    // them.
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
                logger.Error("AddHotCoolingSpeed 报错 : ", Ex);
            }
            return Result;
        }

        /// <summary>
        /// 修改升降温速度配置
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotTreatment/updHotCoolingSpeed")]
        public RequestEntity UpdHotCoolingSpeed(IList<HEAT_TREAT_HEAT_SPEED_CONFI> requestData)
        {
            RequestEntity Result = new RequestEntity();
            DataTable CheckTable = new DataTable();
            DataTable FetchTable = new DataTable();
            StringBuilder UpdStr = new StringBuilder();
            StringBuilder CheckStr = new StringBuilder();
            DateTime CurrentTime = DateTime.Now;
            // requestData needs two items. Index 0 is the row being edited, whose PK picks the
            // target row and whose key fields give the old key; index 1 holds the new values,
            // which get the update stamp before validation.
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
                    // CheckTable holds rows that already carry the new key values, and FetchTable
                    // holds rows under the old ones. The edit is refused only when CheckTable has
                    // rows and CommonUtils.CompareDataTable does not report the two tables equal.
                    // Saving with the key fields unchanged makes both queries return the same
                    // rows, so it passes.
                    FetchTable = context.Query(GetCheckString(requestData[0]));
                    // 此处进行主键相等即存在数据的验证
                    if (CheckTable.Rows.Count > 0 && !CommonUtils.CompareDataTable(CheckTable, FetchTable))
                    {
                        Result.msg = "数据已存在，请确认后重试！";
                        Result.code = "0";
                        return Result;
                    }
                    // Every SET value comes from requestData[1], INS_* columns are left untouched,
                    // and only the row with requestData[0].PK is changed.
                    if (context.Execute(@"UPDATE HEAT_TREAT_HEAT_SPEED_CONFI SET "
                                        + $@"  FUR_NUM = '{EscapeSql(requestData[1].FUR_NUM)}' , TEMP_UPPER = '{EscapeSql(requestData[1].TEMP_UPPER)}' , TEMP_DOWN = '{EscapeSql(requestData[1].TEMP_DOWN)}' , UPD_DATE = '{requestData[1].UPD_DATE}' , UPD_TIME='{requestData[1].UPD_TIME}',UPD_EMP = '{EscapeSql(requestData[1].UPD_EMP)}'   WHERE 1 = 1 "
                    + $" AND PK = {requestData[0].PK}") > 0)
                    {
                        Result.msg = "操作成功";
                        Result.code = "1";
                    }
                    else
                    {
                        // Zero affected rows, such as when no row has that PK, is reported with
                        // code "0".
                        Result.msg = "数据未发生改变，请确认后重试！";
                        Result.code = "0";
                    }

                }
            }
            catch (Exception Ex)
            {
                Result.msg = "数据库错误！";
                Result.code = "0";
                logger.Error("UpdHotCoolingSpeed 报错", Ex);
                return Result;
            }

            return Result;

        }
        /// <summary>
        /// 删除升降温速度配置
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("hotTreatment/delHotCoolingSpeed")]
        public RequestEntity DelHotCoolingSpeed(HEAT_TREAT_HEAT_SPEED_CONFI delModel)
        {
            RequestEntity Result = new RequestEntity();
            StringBuilder Sql = new StringBuilder();
            try
            {
                // The first line ends in AND and the PK condition follows on the next line, giving
                // DELETE ... WHERE 1=1 AND PK = n.
                Sql.AppendLine("DELETE FROM HEAT_TREAT_HEAT_SPEED_CONFI WHERE 1=1 AND");
                Sql.AppendLine($"PK = {delModel.PK}");
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    context.Execute(Sql.ToString());
                    // Code "1" is set once Execute returns without throwing, whatever number of
                    // rows it removed.
                    Result.msg = "操作成功";
                    Result.code = "1";
                }
            }
            catch (Exception Ex)
            {
                Result.msg = "数据库错误！";
                Result.code = "0";
                logger.Error("DelHotCoolingSpeed 报错", Ex);
            }
            return Result;
        }
        #endregion
    }
}
