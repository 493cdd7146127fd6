/*
 * Exposes HTTP POST endpoints that list, add, update and delete rows of
 * HEAT_TREAT_PLA_ENTRY_SPECI, each returning a RequestEntity with code "1" for success or "0" for
 * failure, plus a message. Every endpoint builds its SQL as text from request values, gets an
 * IDbContext named "db" from ObjectContainer, and disposes it at the end of a using block. Add and
 * update first run ParameterCalibration. They then use GetCheckString, which is built on
 * GetPrimaryKeyString, to look for an existing row with the same thirteen specification columns
 * before writing. Exceptions caught inside the try blocks are logged through the shared static
 * logger and reported as a generic database error.
 */
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.HotTreatment;
using dorrodor.IPD.Entity.IPD_MR.HotTreatment.QueryArgs;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Http;
using System.Linq.Expressions;
using System.Text;
using log4net;
using System.Reflection;
using System.Data.SqlClient;
using dorrodor.IPD.Common;

namespace dorrodor.IPD.Controller.IPD_MR.HotTreatment
{
    /// <summary>
    /// This prefix is joined with each action's Route, so the list endpoint answers at
    /// ipd/ipdMr/hotTreatment/getPlateIntoFurnace.
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class PlateIntoFurnaceController : ApiController
    {
        /// <summary>
        /// One logger shared by all controller instances, named after this type; it is written to
        /// only from the catch blocks.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// SQL 字符串字面量转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string Escape(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' literal: O'K becomes
            // O''K. The ?. operator passes null through as null, and concatenation or
            // string.Format then renders it as empty text.
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// 参数校验
        /// </summary>
        /// <param name="cncs"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool ParameterCalibration(HEAT_TREAT_PLA_ENTRY_SPECI cncs, RequestEntity result)
        {
            // Checks run in a fixed order and stop at the first failure, writing the message and
            // code "0" into the caller's result. Null or empty fields skip their check entirely.
            // Text fields are limited by CommonUtils.GetLength.
            if (!string.IsNullOrEmpty(cncs.FUR_NUM))
                if (CommonUtils.GetLength(cncs.FUR_NUM) > 20)
                {
                    result.msg = "炉座号长度不可超过20！";
                    result.code = "0";
                    return false;
                }
            if (!string.IsNullOrEmpty(cncs.CATEGORY))
                if (CommonUtils.GetLength(cncs.CATEGORY) > 20)
                {
                    result.msg = "类别长度不可超过20！";
                    result.code = "0";
                    return false;
                }

            if (!string.IsNullOrEmpty(cncs.FUNCTION))
                if (CommonUtils.GetLength(cncs.FUNCTION) > 40)
                {
                    result.msg = "功能长度不可超过40！";
                    result.code = "0";
                    return false;
                }

            // Numeric fields must pass CommonUtils.IsNumber and also fit a character count
            // measured by string.Length, so signs and decimal points count. For example, THK_MIN
            // "125" passes, while "1250" and "12.5" both exceed 3 characters and fail.
            if (!string.IsNullOrEmpty(cncs.THK_MIN))
                if (!CommonUtils.IsNumber(cncs.THK_MIN) || cncs.THK_MIN.Length > 3)
                {
                    result.msg = "厚度最小值（mm）是长度不可超过3的数字！";
                    result.code = "0";
                    return false;
                }
            if (!string.IsNullOrEmpty(cncs.THK_MAX))
                if (!CommonUtils.IsNumber(cncs.THK_MAX) || cncs.THK_MAX.Length > 3)
                {
                    result.msg = "厚度最大值（mm）是长度不可超过3的数字！";
                    result.code = "0";
                    return false;
                }

            if (!string.IsNullOrEmpty(cncs.WIDTH_MIN))
                if (!CommonUtils.IsNumber(cncs.WIDTH_MIN) || cncs.WIDTH_MIN.Length > 4)
                {
                    result.msg = "宽度最小值(mm)是长度不可超过4的数字！";
                    result.code = "0";
                    return false;
                }

            if (!string.IsNullOrEmpty(cncs.WIDTH_MAX))
                if (!CommonUtils.IsNumber(cncs.WIDTH_MAX) || cncs.WIDTH_MAX.Length > 4)
                {
                    result.msg = "宽度最大值(mm)是长度不可超过4的数字！";
                    result.code = "0";
                    return false;
                }

            if (!string.IsNullOrEmpty(cncs.LENGTH_MIN))
                if (!CommonUtils.IsNumber(cncs.LENGTH_MIN) || cncs.LENGTH_MIN.Length > 7)
                {
                    result.msg = "长度最小值(mm)是长度不可超过7的数字！";
                    result.code = "0";
                    return false;
                }

            if (!string.IsNullOrEmpty(cncs.LENGTH_MAX))
                if (!CommonUtils.IsNumber(cncs.LENGTH_MAX) || cncs.LENGTH_MAX.Length > 7)
                {
                    result.msg = "长度最大值(mm)是长度不可超过7的数字！";
                    result.code = "0";
                    return false;
                }
            if (!string.IsNullOrEmpty(cncs.FUR_LEN))
                if (!CommonUtils.IsNumber(cncs.FUR_LEN) || cncs.FUR_LEN.Length > 3)
                {
                    result.msg = "炉长（m）是长度不可超过3的数字！";
                    result.code = "0";
                    return false;
                }
            // SINGLE_WEI_MAX is only length-checked and is not run through IsNumber, so any text
            // within the limit passes.
            if (!string.IsNullOrEmpty(cncs.SINGLE_WEI_MAX))
                if (CommonUtils.GetLength(cncs.SINGLE_WEI_MAX) > 5)
                {
                    result.msg = "最大单重(t)长度不可超过5！";
                    result.code = "0";
                    return false;
                }
            // The limit applied here is 4 characters, so a temperature of "1200" passes this
            // check.
            if (!string.IsNullOrEmpty(cncs.TEMP_REGION_MIN))
                if (!CommonUtils.IsNumber(cncs.TEMP_REGION_MIN) || cncs.TEMP_REGION_MIN.Length > 4)
                {
                    result.msg = "温度最小值是长度不可超过3的数字！";
                    result.code = "0";
                    return false;
                }
            if (!string.IsNullOrEmpty(cncs.TEMP_REGION_MAX))
                if (!CommonUtils.IsNumber(cncs.TEMP_REGION_MAX) || cncs.TEMP_REGION_MAX.Length > 4)
                {
                    result.msg = "温度最大值是长度不可超过3的数字！";
                    result.code = "0";
                    return false;
                }
            // Reaching this line means every non-empty field passed. The result object is left
            // untouched, so the caller must set its own success message.
            return true;
        }

        /// <summary>
        /// 主键字符串
        /// </summary>
        /// <param name="primaryKeyEntity"></param>
        /// <returns></returns>
        public string GetPrimaryKeyString(HEAT_TREAT_PLA_ENTRY_SPECI primaryKeyEntity)
        {
            // Emits one line per specification column: " AND col = 'value'" when the field has
            // text, or " AND col IS NULL" when it is null or empty. An empty string therefore
            // matches only NULL rows. For example, FUR_NUM "A1" with CATEGORY null yields " AND
            // FUR_NUM = 'A1'" followed by " AND CATEGORY IS NULL". PK and the audit columns are
            // not included, so rows that differ only in those columns compare as equal.
            var sb = new StringBuilder();

            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.FUR_NUM) ? " AND FUR_NUM IS NULL" : " AND FUR_NUM = '" + Escape(primaryKeyEntity.FUR_NUM) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.CATEGORY) ? " AND CATEGORY IS NULL" : " AND CATEGORY = '" + Escape(primaryKeyEntity.CATEGORY) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.FUNCTION) ? " AND FUNCTION IS NULL" : " AND FUNCTION = '" + Escape(primaryKeyEntity.FUNCTION) + "'");

            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.THK_MIN) ? " AND THK_MIN IS NULL" : " AND THK_MIN = '" + Escape(primaryKeyEntity.THK_MIN) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.THK_MAX) ? " AND THK_MAX IS NULL" : " AND THK_MAX = '" + Escape(primaryKeyEntity.THK_MAX) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.WIDTH_MIN) ? " AND WIDTH_MIN IS NULL" : " AND WIDTH_MIN = '" + Escape(primaryKeyEntity.WIDTH_MIN) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.WIDTH_MAX) ? " AND WIDTH_MAX IS NULL" : " AND WIDTH_MAX = '" + Escape(primaryKeyEntity.WIDTH_MAX) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.LENGTH_MIN) ? " AND LENGTH_MIN IS NULL" : " AND LENGTH_MIN = '" + Escape(primaryKeyEntity.LENGTH_MIN) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.LENGTH_MAX) ? " AND LENGTH_MAX IS NULL" : " AND LENGTH_MAX = '" + Escape(primaryKeyEntity.LENGTH_MAX) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.FUR_LEN) ? " AND FUR_LEN IS NULL" : " AND FUR_LEN = '" + Escape(primaryKeyEntity.FUR_LEN) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.SINGLE_WEI_MAX) ? " AND SINGLE_WEI_MAX IS NULL" : " AND SINGLE_WEI_MAX = '" + Escape(primaryKeyEntity.SINGLE_WEI_MAX) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.TEMP_REGION_MIN) ? " AND TEMP_REGION_MIN IS NULL" : " AND TEMP_REGION_MIN = '" + Escape(primaryKeyEntity.TEMP_REGION_MIN) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.TEMP_REGION_MAX) ? " AND TEMP_REGION_MAX IS NULL" : " AND TEMP_REGION_MAX = '" + Escape(primaryKeyEntity.TEMP_REGION_MAX) + "'");
            return sb.ToString();
        }

        /// <summary>
        /// 重复数据检查字符串
        /// </summary>
        /// <param name="checkEntity"></param>
        /// <returns></returns>
        public string GetCheckString(HEAT_TREAT_PLA_ENTRY_SPECI checkEntity)
        {
            // WHERE 1=1 lets the fragment begin with AND. The query returns rows whose thirteen
            // specification columns all equal the entity's, and add and update use it as their
            // duplicate check.
            var sql = "SELECT * FROM HEAT_TREAT_PLA_ENTRY_SPECI WHERE 1=1 " + GetPrimaryKeyString(checkEntity);
            return sql;
        }

        /// <summary>
        /// 获取热处理钢板入炉规格数据
        /// </summary>
        /// <param name="queryArgs">查询条件</param>
        /// <returns>热处理钢板入炉规格数据</returns>
        [HttpPost]
        [Route("hotTreatment/getPlateIntoFurnace")]
        public RequestEntity GetPlateIntoFurnace(HeatTreatPlaEntrySpeciQueryArgs queryArgs)
        {
            // Text filters match substrings with LIKE and numeric filters add range bounds.
            // Numeric arguments that CommonUtils.IsNumber rejects are dropped without any error,
            // so the query simply runs without that bound.
            RequestEntity re = new RequestEntity();
            StringBuilder sql = new StringBuilder();
            DataTable checkDt = new DataTable();

            // INS_DATE and INS_TIME are joined and parsed with to_date, and the parsed value is
            // returned under the INS_DATE alias; UPD_DATE is built the same way. Add and update
            // store these columns as yyyyMMdd and HHmmss text.
            sql.AppendLine("SELECT PK , FUR_NUM,CATEGORY,FUNCTION,THK_MIN,THK_MAX,WIDTH_MIN,WIDTH_MAX,LENGTH_MIN,LENGTH_MAX,FUR_LEN,SINGLE_WEI_MAX,TEMP_REGION_MIN,TEMP_REGION_MAX ,to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE ,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  HEAT_TREAT_PLA_ENTRY_SPECI WHERE 1 = 1 ");
            // A null queryArgs adds no conditions, so every row is returned.
            if (queryArgs != null)
            {
                if (!string.IsNullOrWhiteSpace(queryArgs.FUR_NUM))
                    sql.AppendLine(" AND FUR_NUM LIKE '%" + Escape(queryArgs.FUR_NUM) + "%'");

                if (!string.IsNullOrWhiteSpace(queryArgs.CATEGORY))
                    sql.AppendLine(" AND CATEGORY LIKE '%" + Escape(queryArgs.CATEGORY) + "%'");

                if (!string.IsNullOrWhiteSpace(queryArgs.FUNCTION))
                    sql.AppendLine(" AND FUNCTION LIKE '%" + Escape(queryArgs.FUNCTION) + "%'");


                // Min arguments bound the row's own min column from below, and max arguments bound
                // its max column from above. For example, THK_MIN "10" with THK_MAX "50" keeps
                // rows whose thickness range lies inside 10 to 50. These values are appended
                // without quotes.
                if (!string.IsNullOrWhiteSpace(queryArgs.THK_MIN) && CommonUtils.IsNumber(queryArgs.THK_MIN))
                    sql.AppendLine(" AND THK_MIN  >=" + queryArgs.THK_MIN);
                if (!string.IsNullOrWhiteSpace(queryArgs.THK_MAX) && CommonUtils.IsNumber(queryArgs.THK_MAX))
                    sql.AppendLine(" AND THK_MAX  <=" + queryArgs.THK_MAX);
                if (!string.IsNullOrWhiteSpace(queryArgs.WIDTH_MIN) && CommonUtils.IsNumber(queryArgs.WIDTH_MIN))
                    sql.AppendLine(" AND WIDTH_MIN  >=" + queryArgs.WIDTH_MIN);
                if (!string.IsNullOrWhiteSpace(queryArgs.WIDTH_MAX) && CommonUtils.IsNumber(queryArgs.WIDTH_MAX))
                    sql.AppendLine(" AND WIDTH_MAX  <=" + queryArgs.WIDTH_MAX);
                if (!string.IsNullOrWhiteSpace(queryArgs.LENGTH_MIN) && CommonUtils.IsNumber(queryArgs.LENGTH_MIN))
                    sql.AppendLine(" AND LENGTH_MIN  >=" + queryArgs.LENGTH_MIN);
                if (!string.IsNullOrWhiteSpace(queryArgs.LENGTH_MAX) && CommonUtils.IsNumber(queryArgs.LENGTH_MAX))
                    sql.AppendLine(" AND LENGTH_MAX  <=" + queryArgs.LENGTH_MAX);

                // FUR_LEN and SINGLE_WEI_MAX are single columns, so their START/END argument pairs
                // bound the same column from both sides.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_FUR_LEN) && CommonUtils.IsNumber(queryArgs.START_FUR_LEN))
                    sql.AppendLine(" AND FUR_LEN  >=" + queryArgs.START_FUR_LEN);
                if (!string.IsNullOrWhiteSpace(queryArgs.END_FUR_LEN) && CommonUtils.IsNumber(queryArgs.END_FUR_LEN))
                    sql.AppendLine(" AND FUR_LEN  <=" + queryArgs.END_FUR_LEN);

                if (!string.IsNullOrWhiteSpace(queryArgs.START_SINGLE_WEI_MAX) && CommonUtils.IsNumber(queryArgs.START_SINGLE_WEI_MAX))
                    sql.AppendLine(" AND SINGLE_WEI_MAX  >=" + queryArgs.START_SINGLE_WEI_MAX);
                if (!string.IsNullOrWhiteSpace(queryArgs.END_SINGLE_WEI_MAX) && CommonUtils.IsNumber(queryArgs.END_SINGLE_WEI_MAX))
                    sql.AppendLine(" AND SINGLE_WEI_MAX  <=" + queryArgs.END_SINGLE_WEI_MAX);
                if (!string.IsNullOrWhiteSpace(queryArgs.TEMP_REGION_MIN) && CommonUtils.IsNumber(queryArgs.TEMP_REGION_MIN))
                    sql.AppendLine(" AND TEMP_REGION_MIN  >=" + queryArgs.TEMP_REGION_MIN);
                if (!string.IsNullOrWhiteSpace(queryArgs.TEMP_REGION_MAX) && CommonUtils.IsNumber(queryArgs.TEMP_REGION_MAX))
                    sql.AppendLine(" AND TEMP_REGION_MAX  <=" + queryArgs.TEMP_REGION_MAX);



                // When the text form of the time equals "0001/1/1 0:00:00", the filter is treated
                // as unset and skipped. Otherwise the text is passed to to_date with the
                // yyyy-mm-dd hh24:mi:ss pattern.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sql.AppendLine(" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                // The upper bound parses INS_DATE on its own, without INS_TIME joined to it.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sql.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
            }

            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY is appended only after all filters are in place, so it follows
                    // every WHERE condition.
                    sql.AppendLine("Order By INS_DATE DESC  ");
                    // The same SQL runs twice. The DataTable is used only to count rows for the
                    // message, and the typed list becomes the response data. Empty and non-empty
                    // results both return code "1"; only the message differs.
                    checkDt = context.Query(sql.ToString());
                    re.data = context.Query<HEAT_TREAT_PLA_ENTRY_SPECI>(sql.ToString());
                    if (checkDt.Rows.Count > 0)
                    {
                        re.msg = "操作成功！";
                        re.code = "1";
                    }
                    else
                    {
                        re.msg = "未找到查询所需数据！";
                        re.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // When the query fails, re.data stays unset and the caller gets code "0".
                re.msg = "数据库错误！";
                re.code = "0";
                logger.Error("GetPlateIntoFurnace 报错", ex);
            }
            return re;
        }

        /// <summary>
        /// 添加新热处理钢板入炉规格数据
        /// </summary>
        /// <param name="insertModel">热处理钢板入炉规格数据</param>
        /// <returns>增加结果</returns>
        [HttpPost]
        [Route("hotTreatment/addPlateIntoFurnace")]
        public RequestEntity AddPlateIntoFurnace(HEAT_TREAT_PLA_ENTRY_SPECI insertModel)
        {
            // The steps run in this order: validate, stamp the insert date and time, reject
            // duplicates, then insert.
            RequestEntity re = new RequestEntity();
            DateTime dateTimeNow = DateTime.Now;
            try
            {
                //参数校验
                if (!ParameterCalibration(insertModel, re))
                    return re;
               
                // The stamps use local time, so 2:05:09 PM becomes "140509". They are set before
                // the duplicate check, but that check does not compare these columns.
                insertModel.INS_DATE = dateTimeNow.ToString("yyyyMMdd");
                insertModel.INS_TIME = dateTimeNow.ToString("HHmmss");
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // A row matching all thirteen specification columns blocks the insert,
                    // whatever its PK or audit values.
                    var checkDt = context.Query(GetCheckString(insertModel));

                    if (checkDt.Rows.Count > 0)
                    {
                        re.msg = "数据已存在，请确认后重试！";
                        re.code = "0";
                        return re;
                    }

                    // If Insert returns 0 without throwing, neither msg nor code is set by this
                    // method.
                    if (context.Insert(insertModel) > 0)
                    {
                        re.msg = "操作成功";
                        re.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                re.msg = "数据库错误！";
                re.code = "0";
                logger.Error("AddPlateIntoFurnace 报错 : ", ex);
            }
            return re;
        }

        /// <summary>
        /// 修改热处理钢板入炉规格数据
        /// </summary>
        /// <param name="requestData">原数据与修改后的热处理钢板入炉规格数据</param>
        /// <returns>更新结果</returns>
        [HttpPost]
        [Route("hotTreatment/updPlateIntoFurnace")]
        public RequestEntity UpdPlateIntoFurnace(IList<HEAT_TREAT_PLA_ENTRY_SPECI> requestData)
        {
            // requestData[0] must be the original row, whose PK selects the target; requestData[1]
            // holds the new values. Fewer than two elements, or a null list, throws before the try
            // block is entered, so that exception is not caught here.
            RequestEntity re = new RequestEntity();
            DataTable checkDt = new DataTable();
            DataTable checkDt2 = new DataTable();
            StringBuilder checkBuilder = new StringBuilder();
            StringBuilder checkUpdateBuilder = new StringBuilder();
            DateTime dateTimeNow = DateTime.Now;
            // The update stamps are written onto the new values before validation, so they go into
            // the SET clause and do not affect the duplicate check.
            requestData[1].UPD_DATE = dateTimeNow.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = dateTimeNow.ToString("HHmmss");
            //参数校验
            if (!ParameterCalibration(requestData[1], re))
                return re;
            try
            {
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // checkDt holds rows matching the new values and checkDt2 holds rows matching
                    // the original values. The update is rejected only when the new values already
                    // exist and CommonUtils.CompareDataTable reports that the two tables differ.
                    // Saving with unchanged specification columns gives identical queries, so it
                    // passes.
                    checkDt = context.Query(GetCheckString(requestData[1]));
                    checkDt2 = context.Query(GetCheckString(requestData[0]));

                    if (checkDt.Rows.Count > 0 && !CommonUtils.CompareDataTable(checkDt, checkDt2))
                    {
                        re.msg = "数据已存在，请确认后重试！";
                        re.code = "0";
                        return re;
                    }

                    // Every column is written from requestData[1], so a null field is stored as an
                    // empty string. UPD_EMP comes from the request body. The PK from
                    // requestData[0] is appended unquoted.
                    if (context.Execute("UPDATE HEAT_TREAT_PLA_ENTRY_SPECI SET "
                        + string.Format("  FUR_NUM = '{0}' , CATEGORY = '{1}' , FUNCTION = '{2}' , THK_MIN = '{3}' , THK_MAX = '{4}' , WIDTH_MIN = '{5}' , WIDTH_MAX = '{6}' , LENGTH_MIN = '{7}' , LENGTH_MAX = '{8}' , FUR_LEN = '{9}' , SINGLE_WEI_MAX = '{10}' , TEMP_REGION_MIN = '{11}' , TEMP_REGION_MAX = '{12}'  , UPD_DATE = '{13}' , UPD_TIME='{14}',UPD_EMP = '{15}'   WHERE 1 = 1 ", Escape(requestData[1].FUR_NUM), Escape(requestData[1].CATEGORY), Escape(requestData[1].FUNCTION), Escape(requestData[1].THK_MIN), Escape(requestData[1].THK_MAX), Escape(requestData[1].WIDTH_MIN), Escape(requestData[1].WIDTH_MAX), Escape(requestData[1].LENGTH_MIN), Escape(requestData[1].LENGTH_MAX), Escape(requestData[1].FUR_LEN), Escape(requestData[1].SINGLE_WEI_MAX), Escape(requestData[1].TEMP_REGION_MIN), Escape(requestData[1].TEMP_REGION_MAX), Escape(requestData[1].UPD_DATE), Escape(requestData[1].UPD_TIME), Escape(requestData[1].UPD_EMP))
                        + string.Format(" AND PK = {0}", requestData[0].PK)) > 0)
                    {
                        re.msg = "操作成功";
                        re.code = "1";
                    }
                    else
                    {
                        // Zero affected rows means no row had the given PK.
                        re.msg = "数据未发生改变，请确认后重试！";
                        re.code = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                re.msg = "数据库错误！";
                re.code = "0";
                logger.Error("UpdPlateIntoFurnace 报错", ex);
            }
            return re;
        }

        /// <summary>
        /// 删除热处理钢板入炉规格数据
        /// </summary>
        /// <param name="delModel">热处理钢板入炉规格数据</param>
        /// <returns>删除结果</returns>
        [HttpPost]
        [Route("hotTreatment/delPlateIntoFurnace")]
        public RequestEntity DelPlateIntoFurnace(HEAT_TREAT_PLA_ENTRY_SPECI delModel)
        {
            RequestEntity re = new RequestEntity();
            StringBuilder sql = new StringBuilder();
            try
            {
                // AppendLine splits the statement into "...WHERE 1=1 AND" and "PK = n", so the row
                // is deleted by PK alone.
                sql.AppendLine("DELETE FROM HEAT_TREAT_PLA_ENTRY_SPECI WHERE 1=1 AND");
                sql.AppendLine(string.Format("PK = {0}", delModel.PK));

                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The Execute result is ignored, so code "1" is returned even when no row had
                    // that PK. A null delModel throws inside the try block and is reported as a
                    // database error.
                    context.Execute(sql.ToString());
                    re.msg = "操作成功";
                    re.code = "1";
                }
            }
            catch (Exception ex)
            {
                re.msg = "数据库错误！";
                re.code = "0";
                logger.Error("DelPlateIntoFurnace 报错", ex);
            }
            return re;
        }

    }
}
