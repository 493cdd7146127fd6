/*
 * Serves HTTP POST endpoints under ipd/ipdMr/hotRoll that query, add, update and delete rows of
 * ANGLE_RLOL_WIDTH_RATIO. Each endpoint builds SQL text and runs it on an IDbContext resolved from
 * ObjectContainer under the name "db". Add and update first pass the entity through
 * ParameterCalibration, which writes a message and code "0" into the shared RequestEntity and
 * returns false at the first bad field, so the caller returns at once. Duplicate detection uses
 * GetCheckString, which joins the seven measurement columns into one WHERE clause through
 * GetPrimaryKeyString and KeyCondition. Callers read the outcome from msg and code: "0" marks
 * validation failures, duplicates, unchanged updates and caught database exceptions, which are
 * also logged.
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
using System.Reflection;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_MR.HotRoll
{
    [RoutePrefix("ipd/ipdMr")]
    public class AngleRlolWidthRatioController : ApiController
    {
        /// <summary>
        /// Class-wide log4net logger named after this controller type; in this class only the catch
        /// blocks write to it.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'K
            // becomes O''K. Null is returned as null, and string concatenation then renders it as
            // nothing.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 生成主键字段条件（空值按NULL比较）
        /// </summary>
        private static string KeyCondition(string column, string value)
        {
            // Builds one AND fragment for the duplicate check. A null or empty value becomes an IS
            // NULL test, because a NULL column never equals a literal in SQL. For example
            // ("BROAD_MAX", "") gives " AND BROAD_MAX IS NULL", while ("BROAD_MAX", "12") gives "
            // AND BROAD_MAX = '12'".
            return string.IsNullOrEmpty(value) ? " AND " + column + " IS NULL" : " AND " + column + " = '" + EscapeSqlValue(value) + "'";
        }


        /// <summary>
        /// 参数校准方法
        /// </summary>
        /// <param name="cncs">CNCS对象</param>
        /// <param name="result">返回对象</param>
        /// <returns></returns>
        public Boolean ParameterCalibration(ANGLE_RLOL_WIDTH_RATIO cncs, RequestEntity result)
        {
            // Each field is optional and is checked only when non-empty, so "" or null always
            // passes. A filled field must pass CommonUtils.IsNumber and fit a maximum string
            // length. The length counts every character, including a decimal point, so "12.345"
            // counts as 6 and "1234567" (7) is rejected. Checking stops at the first failing
            // field, and later fields are not examined.
            if (!string.IsNullOrEmpty(cncs.SLAB_WIDTH))
                if (!CommonUtils.IsNumber(cncs.SLAB_WIDTH) || cncs.SLAB_WIDTH.Length > 6)
                {
                    result.msg = "坯料宽度是长度不可超过6的数字！";
                    result.code = "0";
                    return false;
                }

            if (!string.IsNullOrEmpty(cncs.SALB_LEN))
                if (!CommonUtils.IsNumber(cncs.SALB_LEN) || cncs.SALB_LEN.Length > 6)
                {
                    result.msg = "坯料长度是长度不可超过6的数字！";
                    result.code = "0";
                    return false;
                }

            if (!string.IsNullOrEmpty(cncs.ROLLED_WIDTH_MAX))
                if (!CommonUtils.IsNumber(cncs.ROLLED_WIDTH_MAX) || cncs.ROLLED_WIDTH_MAX.Length > 6)
                {
                    result.msg = "轧件最大宽度是长度不可超过6的数字！";
                    result.code = "0";
                    return false;
                }

            if (!string.IsNullOrEmpty(cncs.BROAD_MAX))
                if (!CommonUtils.IsNumber(cncs.BROAD_MAX) || cncs.BROAD_MAX.Length > 4)
                {
                    result.msg = "最大展宽量是长度不可超过6的数字！";
                    result.code = "0";
                    return false;
                }

            // With a 4-character limit, "12.5" passes here and "12.50" fails.
            if (!string.IsNullOrEmpty(cncs.BROAD_RATIO))
                if (!CommonUtils.IsNumber(cncs.BROAD_RATIO) || cncs.BROAD_RATIO.Length > 4)
                {
                    result.msg = "展宽比是长度不可超过4的数字！";
                    result.code = "0";
                    return false;
                }

            // The two weight fields allow up to 5 characters, so "1234.5" (6 characters) is
            // rejected.
            if (!string.IsNullOrEmpty(cncs.SINGLE_WEI_260))
                if (!CommonUtils.IsNumber(cncs.SINGLE_WEI_260) || cncs.SINGLE_WEI_260.Length > 5)
                {
                    result.msg = "采用260mm坯料单重是长度不可超过5的数字！";
                    result.code = "0";
                    return false;
                }

            if (!string.IsNullOrEmpty(cncs.SINGLE_WEI_320))
                if (!CommonUtils.IsNumber(cncs.SINGLE_WEI_320) || cncs.SINGLE_WEI_320.Length > 5)
                {
                    result.msg = "采用320mm坯料单重是长度不可超过5的数字！";
                    result.code = "0";
                    return false;
                }


            // This return is reached only when every non-empty field passed, and result is left
            // untouched.
            return true;
        }


        /// <summary>
        /// 获取条件字符串（主键）
        /// </summary>
        /// <param name="primaryKeyEntity">数据库实体</param>
        /// <returns></returns>
        public string GetPrimaryKeyString(ANGLE_RLOL_WIDTH_RATIO primaryKeyEntity)
        {
            // Appends one KeyCondition per measurement column, each on its own line, so the text
            // can follow a WHERE 1=1 clause directly. PK is not part of this key: two rows count
            // as the same when all seven values match, with empty values matching NULL columns.
            StringBuilder DefString = new StringBuilder();

            DefString.AppendLine(KeyCondition("SLAB_WIDTH", primaryKeyEntity.SLAB_WIDTH));
            DefString.AppendLine(KeyCondition("SALB_LEN", primaryKeyEntity.SALB_LEN));
            DefString.AppendLine(KeyCondition("ROLLED_WIDTH_MAX", primaryKeyEntity.ROLLED_WIDTH_MAX));
            DefString.AppendLine(KeyCondition("BROAD_MAX", primaryKeyEntity.BROAD_MAX));
            DefString.AppendLine(KeyCondition("BROAD_RATIO", primaryKeyEntity.BROAD_RATIO));
            DefString.AppendLine(KeyCondition("SINGLE_WEI_260", primaryKeyEntity.SINGLE_WEI_260));
            DefString.AppendLine(KeyCondition("SINGLE_WEI_320", primaryKeyEntity.SINGLE_WEI_320));
            return DefString.ToString();
        }


        /// <summary>
        /// 查询是否存在传入主键字符串
        /// </summary>
        public string GetCheckString(ANGLE_RLOL_WIDTH_RATIO checkEntity)
        {
            // The "1=1" lets the first " AND" of the key fragment attach without special casing.
            // Any row returned means a row with the same measurements already exists.
            string checkSql = "SELECT * FROM ANGLE_RLOL_WIDTH_RATIO WHERE 1=1 " + GetPrimaryKeyString(checkEntity);
            return checkSql;
        }



        /// <summary>
        /// 查询角钢轧件与孔型展宽比
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/getAngleRlolWidthRatio")]
        public RequestEntity GetAngleRlolWidthRatio(AngleRlolWidthRatioQueryArgs queryArgs)
        {
            // dt is used only for its row count. The same SQL runs a second time to fill
            // result.data with typed entities.
            RequestEntity result = new RequestEntity();
            StringBuilder sql = new StringBuilder();
            DataTable dt = new DataTable();


            // INS_DATE and UPD_DATE are returned as dates. Each is built by concatenating the
            // stored date and time strings, parsing the result with to_date and aliasing it back
            // to the column name.
            sql.AppendLine("SELECT PK , SLAB_WIDTH , SALB_LEN , ROLLED_WIDTH_MAX , BROAD_MAX , BROAD_RATIO , SINGLE_WEI_260 , SINGLE_WEI_320 ,to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  ANGLE_RLOL_WIDTH_RATIO WHERE 1 = 1 ");

            //添加筛选条件
            if (queryArgs != null)
            {
                // Each range bound is added only when it is present and numeric per
                // CommonUtils.IsNumber, and it is appended without quotes. Either bound can be
                // used alone, e.g. START_SLAB_WIDTH "200" by itself yields " AND SLAB_WIDTH
                // >=200".
                if (!string.IsNullOrWhiteSpace(queryArgs.START_SLAB_WIDTH) && CommonUtils.IsNumber(queryArgs.START_SLAB_WIDTH))
                    sql.AppendLine(" AND SLAB_WIDTH  >=" + queryArgs.START_SLAB_WIDTH);

                if (!string.IsNullOrWhiteSpace(queryArgs.END_SLAB_WIDTH) && CommonUtils.IsNumber(queryArgs.END_SLAB_WIDTH))
                    sql.AppendLine(" AND SLAB_WIDTH  <=" + queryArgs.END_SLAB_WIDTH);

                if (!string.IsNullOrWhiteSpace(queryArgs.START_SALB_LEN) && CommonUtils.IsNumber(queryArgs.START_SALB_LEN))
                    sql.AppendLine(" AND SALB_LEN  >=" + queryArgs.START_SALB_LEN);

                if (!string.IsNullOrWhiteSpace(queryArgs.END_SALB_LEN) && CommonUtils.IsNumber(queryArgs.END_SALB_LEN))
                    sql.AppendLine(" AND SALB_LEN  <=" + queryArgs.END_SALB_LEN);

                if (!string.IsNullOrWhiteSpace(queryArgs.START_ROLLED_WIDTH_MAX) && CommonUtils.IsNumber(queryArgs.START_ROLLED_WIDTH_MAX))
                    sql.AppendLine(" AND ROLLED_WIDTH_MAX  >=" + queryArgs.START_ROLLED_WIDTH_MAX);

                if (!string.IsNullOrWhiteSpace(queryArgs.END_ROLLED_WIDTH_MAX) && CommonUtils.IsNumber(queryArgs.END_ROLLED_WIDTH_MAX))
                    sql.AppendLine(" AND ROLLED_WIDTH_MAX  <=" + queryArgs.END_ROLLED_WIDTH_MAX);

                if (!string.IsNullOrWhiteSpace(queryArgs.START_BROAD_MAX) && CommonUtils.IsNumber(queryArgs.START_BROAD_MAX))
                    sql.AppendLine(" AND BROAD_MAX  >=" + queryArgs.START_BROAD_MAX);

                if (!string.IsNullOrWhiteSpace(queryArgs.END_BROAD_MAX) && CommonUtils.IsNumber(queryArgs.END_BROAD_MAX))
                    sql.AppendLine(" AND BROAD_MAX  <=" + queryArgs.END_BROAD_MAX);

                if (!string.IsNullOrWhiteSpace(queryArgs.START_BROAD_RATIO) && CommonUtils.IsNumber(queryArgs.START_BROAD_RATIO))
                    sql.AppendLine(" AND BROAD_RATIO  >=" + queryArgs.START_BROAD_RATIO);

                if (!string.IsNullOrWhiteSpace(queryArgs.END_BROAD_RATIO) && CommonUtils.IsNumber(queryArgs.END_BROAD_RATIO))
                    sql.AppendLine(" AND BROAD_RATIO  <=" + queryArgs.END_BROAD_RATIO);

                if (!string.IsNullOrWhiteSpace(queryArgs.START_SINGLE_WEI_260) && CommonUtils.IsNumber(queryArgs.START_SINGLE_WEI_260))
                    sql.AppendLine(" AND SINGLE_WEI_260  >=" + queryArgs.START_SINGLE_WEI_260);

                if (!string.IsNullOrWhiteSpace(queryArgs.END_SINGLE_WEI_260) && CommonUtils.IsNumber(queryArgs.END_SINGLE_WEI_260))
                    sql.AppendLine(" AND SINGLE_WEI_260  <=" + queryArgs.END_SINGLE_WEI_260);

                if (!string.IsNullOrWhiteSpace(queryArgs.START_SINGLE_WEI_320) && CommonUtils.IsNumber(queryArgs.START_SINGLE_WEI_320))
                    sql.AppendLine(" AND SINGLE_WEI_320  >=" + queryArgs.START_SINGLE_WEI_320);

                if (!string.IsNullOrWhiteSpace(queryArgs.END_SINGLE_WEI_320) && CommonUtils.IsNumber(queryArgs.END_SINGLE_WEI_320))
                    sql.AppendLine(" AND SINGLE_WEI_320  <=" + queryArgs.END_SINGLE_WEI_320);

                // The text "0001/1/1 0:00:00" is treated as an unset start time and adds no
                // filter.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sql.AppendLine(" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");

                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sql.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");

            }

            try
            {
                using (var ctx = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY is appended here, after every filter, so it ends the statement.
                    // Rows are sorted by INS_DATE descending.
                    sql.AppendLine("Order By INS_DATE DESC  ");
                    dt = ctx.Query(sql.ToString());
                    result.data = ctx.Query<ANGLE_RLOL_WIDTH_RATIO>(sql.ToString());
                    // An empty result still returns code "1"; only the message differs, so finding
                    // no rows counts as a successful query.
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
                // Exceptions from the container lookup or from either query end up here, so
                // result.data may be unset when code is "0".
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetAngleRlolWidthRatio 报错", ex);
            }

            return result;
        }



        /// <summary>
        /// 新增角钢轧件与孔型展宽比
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/addAngleRlolWidthRatio")]
        public RequestEntity AddAngleRlolWidthRatio(ANGLE_RLOL_WIDTH_RATIO insertModel)
        {
            RequestEntity result = new RequestEntity();
            // One timestamp, taken before validation, supplies both stamps: INS_DATE as yyyyMMdd
            // and INS_TIME as HHmmss, so 14:05:09 gives "140509".
            DateTime UpdTime = System.DateTime.Now;

            try
            {

                // Validation runs inside the try but before any database work; on failure, result
                // already carries the message.
                if (!ParameterCalibration(insertModel, result))
                    return result;

                insertModel.INS_DATE = UpdTime.ToString("yyyyMMdd");
                insertModel.INS_TIME = UpdTime.ToString("HHmmss");
                using (var ctx = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The duplicate check covers only the seven measurement columns, so the
                    // INS_DATE and INS_TIME values set above play no part in it.
                    DataTable willdt = ctx.Query(GetCheckString(insertModel));

                    if (willdt.Rows.Count > 0)
                    {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }

                    // If Insert reports 0 rows, no msg or code is set on this path.
                    if (ctx.Insert<ANGLE_RLOL_WIDTH_RATIO>(insertModel) > 0)
                    {
                        result.msg = "操作成功";
                        result.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddAngleRlolWidthRatio 报错 : ", ex);
            }

            return result;
        }

        /// <summary>
        /// 修改角钢轧件与孔型展宽比
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/updAngleRlolWidthRatio")]
        public RequestEntity UpdAngleRlolWidthRatio(IList<ANGLE_RLOL_WIDTH_RATIO> requestData)
        {
            // requestData needs at least two entries: [0] picks the target row by its PK and [1]
            // carries the new values. With fewer entries, the indexing below throws before the try
            // block, so this method does not catch that exception.
            RequestEntity result = new RequestEntity();
            DataTable changedt = new DataTable();
            DataTable resultdt = new DataTable();
            StringBuilder ChangeSql = new StringBuilder();
            StringBuilder ResultSql = new StringBuilder();

            DateTime CreateTime = System.DateTime.Now;
            // The update stamps go onto the new values before validation so that the UPDATE below
            // writes them.
            requestData[1].UPD_DATE = CreateTime.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = CreateTime.ToString("HHmmss");

            //检查数结构
            if (!ParameterCalibration(requestData[1], result))
                return result;
            try
            {

                using (var ctx = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // changedt holds rows matching the new measurements and resultdt rows matching
                    // the old ones. If new-value rows exist and CommonUtils.CompareDataTable
                    // reports the tables as different, another row already holds the target
                    // values. When the match is the row being edited, for example when only
                    // UPD_EMP changed, the check relies on the comparison finding the tables equal
                    // so that the update goes ahead.
                    changedt = ctx.Query(GetCheckString(requestData[1]));
                    resultdt = ctx.Query(GetCheckString(requestData[0]));
                    //如果结果集大于0且不相同，代表数据库中已存在相同数据
                    if (changedt.Rows.Count > 0 && CommonUtils.CompareDataTable(changedt, resultdt) == false)
                    {
                        result.msg = "相同数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }

                    // All seven measurement columns and the update stamps are overwritten from
                    // [1], and a null value becomes an empty '' literal. The target row is chosen
                    // by [0].PK alone, which is appended without quotes.
                    if (ctx.Execute("UPDATE ANGLE_RLOL_WIDTH_RATIO SET "
                       + string.Format("  SLAB_WIDTH = '{0}' , SALB_LEN = '{1}' , ROLLED_WIDTH_MAX = '{2}' ,BROAD_MAX = '{3}' ,BROAD_RATIO = '{4}' ,SINGLE_WEI_260 = '{5}' ,SINGLE_WEI_320 = '{6}' ,  UPD_DATE = '{7}' , UPD_TIME='{8}',UPD_EMP = '{9}'   WHERE 1 = 1 "
                       , EscapeSqlValue(requestData[1].SLAB_WIDTH), EscapeSqlValue(requestData[1].SALB_LEN), EscapeSqlValue(requestData[1].ROLLED_WIDTH_MAX), EscapeSqlValue(requestData[1].BROAD_MAX), EscapeSqlValue(requestData[1].BROAD_RATIO), EscapeSqlValue(requestData[1].SINGLE_WEI_260), EscapeSqlValue(requestData[1].SINGLE_WEI_320), requestData[1].UPD_DATE, requestData[1].UPD_TIME, EscapeSqlValue(requestData[1].UPD_EMP))
                       + string.Format(" AND PK = {0}", requestData[0].PK)) > 0)
                    {
                        result.msg = "操作成功";
                        result.code = "1";
                    }
                    else
                    {
                        // Zero affected rows, for example when the PK no longer exists, is
                        // reported with code "0".
                        result.msg = "数据未发生改变，请确认后重试！";
                        result.code = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("UpdAngleRlolWidthRatio 报错", ex);
                // This early return has the same effect as falling through to the final return.
                return result;
            }

            return result;
        }

        /// <summary>
        /// 删除角钢轧件与孔型展宽比
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/delAngleRlolWidthRatio")]
        public RequestEntity DelAngleRlolWidthRatio(ANGLE_RLOL_WIDTH_RATIO delModel)
        {
            // Deletes by PK only. The statement is built as two lines: "AND" ends the first and
            // "PK = n" starts the second, so PK 15 yields "... WHERE 1=1 AND" followed by "PK =
            // 15".
            RequestEntity result = new RequestEntity();
            StringBuilder delSql = new StringBuilder();
            try
            {
                delSql.AppendLine("DELETE FROM ANGLE_RLOL_WIDTH_RATIO WHERE 1=1 AND");
                delSql.AppendLine(string.Format("PK = {0}", delModel.PK));
                using (var ctx = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The affected row count is ignored, so a PK that matches nothing still
                    // reports success.
                    ctx.Execute(delSql.ToString());
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelAngleRlolWidthRatio 报错", ex);
            }

            return result;
        }
    }
}
