/*
 * Serves list, add, update and delete endpoints for the MILL_PLT_CONVEN_SEC table, following the
 * same flow as CompressionRatioController. Add and update run ParameterCalibration, whose checks
 * are all optional, then use GetCheckString to look for rows with the same four slab values.
 * Unlike the compression-ratio table, rows here carry a PK column. Update and delete target a
 * single record by the PK the client sends back, while the four slab columns serve only as the
 * uniqueness check. Exceptions inside each endpoint's try block are logged and returned as code
 * "0".
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.HotRoll;
using dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_MR.HotRoll
{

    /// <summary>
    /// 产线常规断面表
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class ConventionalSectionController : ApiController
    {
        /// <summary>
        /// Log对象
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);



        #region 功能方法

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        /// <param name="value">字段值</param>
        private static string SqlEscape(string value)
        {
            // Doubles single quotes for use inside a quoted SQL literal; null passes through as
            // null.
            return value?.Replace("'", "''");
        }
      
        /// <summary>
        /// 字段值校验
        /// </summary>
        /// <param name="cncs">字段值</param>
        /// <param name="result">返回值</param>
        public bool ParameterCalibration(MILL_PLT_CONVEN_SEC cncs, RequestEntity result)
        {

            // Every field here is optional and checked only when non-empty, so a row with all four
            // fields blank passes. The first failing field sets the message and stops the checks.
            if (!string.IsNullOrEmpty(cncs.SLAB_THICK))
            { 
                // The limit counts characters of the text, so a thickness such as "123456.78" (9
                // characters) fails the 8-character limit.
                if (!CommonUtils.IsNumber(cncs.SLAB_THICK) || cncs.SLAB_THICK.Length > 8)
            {
                result.msg = "坯料厚度是不可超过8的数字！";
                result.code = "0";
                return false;
            }
            }

            // The width and both width bounds share a 6-character limit.
            if (!string.IsNullOrEmpty(cncs.SLAB_WIDTH))
            { 
                if (!CommonUtils.IsNumber(cncs.SLAB_WIDTH) || cncs.SLAB_WIDTH.Length > 6)
            {
                result.msg = "坯料宽度是不可超过6的数字！";
                result.code = "0";
                return false;
            }
            }
            if (!string.IsNullOrEmpty(cncs.SLAB_WID_MIN))
            {
                if (!CommonUtils.IsNumber(cncs.SLAB_WID_MIN) || cncs.SLAB_WID_MIN.Length > 6)
            {
                result.msg = "坯料宽度下限是不可超过6的数字！";
                result.code = "0";
                return false;
            }
            }
            if (!string.IsNullOrEmpty(cncs.SLAB_WID_MAX))
            {
                if (!CommonUtils.IsNumber(cncs.SLAB_WID_MAX) || cncs.SLAB_WID_MAX.Length > 6)
            {
                result.msg = "坯料宽度上限是不可超过6的数字！";
                result.code = "0";
                return false;
            }
            }
            // Reached only when no field failed; result is left untouched.
            return true;



        }

        /// <summary>
        /// 拼接主键语句
        /// </summary>
        /// <param name="primaryKeyEntity">主键实体</param>
        public string GetPrimaryKeyString(MILL_PLT_CONVEN_SEC primaryKeyEntity)
        {
            // Matches on the four slab columns as quoted, escaped literals. PK is left out, so
            // this finds rows with equal values rather than the same record.
            StringBuilder sqlPrimaryKey = new StringBuilder();
            //慎重修改此处须知：自增主键不可加入判断，主键需要区别大小写避免歧义

            sqlPrimaryKey.AppendLine($" AND SLAB_THICK = '{SqlEscape(primaryKeyEntity.SLAB_THICK)}'");
            sqlPrimaryKey.AppendLine($" AND SLAB_WIDTH = '{SqlEscape(primaryKeyEntity.SLAB_WIDTH)}'");
            sqlPrimaryKey.AppendLine($" AND SLAB_WID_MIN = '{SqlEscape(primaryKeyEntity.SLAB_WID_MIN)}'");
            sqlPrimaryKey.AppendLine($" AND SLAB_WID_MAX = '{SqlEscape(primaryKeyEntity.SLAB_WID_MAX)}'");

            return sqlPrimaryKey.ToString();
        }

        /// <summary>
        /// 拼接主键查询是否存在语句
        /// </summary>
        /// <param name="checkEntity">主键实体</param>
        public string GetCheckString(MILL_PLT_CONVEN_SEC checkEntity)
        {

            // Selects only the four compared columns. Add looks at the row count, and update
            // compares this result with the old row's result.
            string checkString = $"SELECT SLAB_THICK , SLAB_WIDTH , SLAB_WID_MIN , SLAB_WID_MAX FROM MILL_PLT_CONVEN_SEC WHERE 1=1 " + GetPrimaryKeyString(checkEntity);
           

            return checkString;
        }
        #endregion


        /// <summary>
        /// 页面初始显示和条件查询
        /// </summary>
        /// <returns>返回列表</returns>
        [HttpPost]
        [Route("hotRoll/getConventionalSection")]
        public RequestEntity GetConventionalSection(MillPltConvenSecQueryArgs queryArgs)
        {
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable result2 = new DataTable();
            // PK is included in the listing; update and delete later locate rows by the PK value
            // the client sends back.
            sb.AppendLine("SELECT   PK , SLAB_THICK , SLAB_WIDTH , SLAB_WID_MIN , SLAB_WID_MAX ,TO_DATE(NVL(INS_DATE, '19910101') || NVL(INS_TIME, '000000'), 'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  MILL_PLT_CONVEN_SEC WHERE 1 = 1 ");

            if (queryArgs != null && queryArgs is MillPltConvenSecQueryArgs queryArgsEnd)
            {

                // Both thickness arguments filter SLAB_THICK itself, written unquoted, and only
                // when IsNumber accepts the text.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_SLAB_THICK) && CommonUtils.IsNumber(queryArgs.START_SLAB_THICK))

                    sb.AppendLine($" AND SLAB_THICK  >={queryArgs.START_SLAB_THICK}");

                if (!string.IsNullOrWhiteSpace(queryArgs.END_SLAB_THICK) && CommonUtils.IsNumber(queryArgs.END_SLAB_THICK))

                    sb.AppendLine($" AND SLAB_THICK  <={queryArgs.END_SLAB_THICK}");

                // Both width arguments filter SLAB_WIDTH, not the stored SLAB_WID_MIN and
                // SLAB_WID_MAX columns.
                if (!string.IsNullOrWhiteSpace(queryArgs.SLAB_WID_MIN) && CommonUtils.IsNumber(queryArgs.SLAB_WID_MIN))

                    sb.AppendLine($" AND SLAB_WIDTH  >={queryArgs.SLAB_WID_MIN}");

                if (!string.IsNullOrWhiteSpace(queryArgs.SLAB_WID_MAX) && CommonUtils.IsNumber(queryArgs.SLAB_WID_MAX))

                    sb.AppendLine($" AND SLAB_WIDTH  <={queryArgs.SLAB_WID_MAX}");


                // Time bounds equal to "0001/1/1 0:00:00" are skipped. The start bound compares
                // insert date joined with insert time.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sb.AppendLine($" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('{(CommonUtils.ObjectToStr(queryArgs.START_TIME))}','yyyy-mm-dd hh24:mi:ss')");
                // The end bound parses INS_DATE alone, without INS_TIME.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sb.AppendLine($" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('{(CommonUtils.ObjectToStr(queryArgs.END_TIME))}','yyyy-mm-dd hh24:mi:ss')");
            }


            try
            {
                using (var db = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    // Appended after all filters so it closes the statement; rows come back newest
                    // insert first.
                    sb.AppendLine("Order By INS_DATE DESC  ");
                    // The same SQL runs twice: once for the row count and once mapped to
                    // MILL_PLT_CONVEN_SEC objects for the response.
                    result2 = db.Query(sb.ToString());
                    result.data = db.Query<MILL_PLT_CONVEN_SEC>(sb.ToString());
                    // An empty result still returns code "1"; only msg tells it apart from a
                    // non-empty one.
                    if (result2.Rows.Count > 0)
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
                // Query failures return a generic message, and the exception goes to the log.
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetConventionalSection 报错", ex);
            }

            return result;
        }

        /// <summary>
        /// 表格添加数据接口
        /// </summary>
        /// <param name="insertModel">添加数据实体</param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/addConventionalSection")]
        public RequestEntity AddConventionalSection(MILL_PLT_CONVEN_SEC insertModel)
        {
            RequestEntity result = new RequestEntity();
            DateTime now = DateTime.Now;

            try
            {
                // On failure, the validation message already in result is returned before the
                // database is opened.
                if (!ParameterCalibration(insertModel, result)) return result;
                // Both stamps come from the single now value, so date and time agree.
                insertModel.INS_DATE = now.ToString("yyyyMMdd");
                insertModel.INS_TIME = now.ToString("HHmmss");
                using (var db = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    // Rejects the insert when another row already has the same four slab values,
                    // whatever its PK.
                    var checkTable = db.Query(GetCheckString(insertModel));

                    if (checkTable.Rows.Count > 0)
                    {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }

                    // A zero insert count leaves msg and code unassigned.
                    if (db.Insert(insertModel) > 0)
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
                logger.Error("AddConventionalSection 报错 : ", ex);
            }

            return result;
        }

        /// <summary>
        /// 添加状态和修改状态时更改表格的数据
        /// </summary>
        /// <returns>操作结果</returns>
        [HttpPost]
        [Route("hotRoll/updConventionalSection")]
        public RequestEntity UpdConventionalSection(IList<MILL_PLT_CONVEN_SEC> requestData)
        {
            // requestData[0] is the row before editing and supplies the PK; requestData[1] holds
            // the new values and is validated and stamped.
            RequestEntity result = new RequestEntity();
            DataTable updCheckResult = new DataTable();
            DataTable oldDataCheckResult = new DataTable();
            StringBuilder updCheck = new StringBuilder();
            StringBuilder oldDataCheck = new StringBuilder();
            DateTime now = DateTime.Now;
            requestData[1].UPD_DATE = now.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = now.ToString("HHmmss");
            if (!ParameterCalibration(requestData[1], result))
            {
                return result;
            }

            try
            {
                using (var db = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    // The clash check still uses slab values. New values that already exist on
                    // another row are rejected, while the old row's own values pass when
                    // CompareDataTable returns true for both results.
                    updCheckResult = db.Query(GetCheckString(requestData[1]));
                    oldDataCheckResult = db.Query(GetCheckString(requestData[0]));
                    if (updCheckResult.Rows.Count > 0 && !CommonUtils.CompareDataTable(updCheckResult, oldDataCheckResult))
                    {

                        result.msg = "相同数据已存在，请确认后重试！";
                        result.code = "0";
                    }
                    else
                    {
                        // Targets the single record by the old row's PK, interpolated unquoted,
                        // and writes all four slab columns plus the update stamp and employee.
                        if (db.Execute("UPDATE MILL_PLT_CONVEN_SEC SET " +
                        $"  SLAB_THICK = '{requestData[1].SLAB_THICK}' , SLAB_WIDTH = '{requestData[1].SLAB_WIDTH}' , SLAB_WID_MIN = '{requestData[1].SLAB_WID_MIN}' , SLAB_WID_MAX = '{requestData[1].SLAB_WID_MAX}' , UPD_DATE = '{requestData[1].UPD_DATE}' , UPD_TIME='{requestData[1].UPD_TIME}',UPD_EMP = '{SqlEscape(requestData[1].UPD_EMP)}'   " +
                        " WHERE 1 = 1 " + $" AND PK = {requestData[0].PK}") > 0)
                                {
                            result.msg = "操作成功";
                            result.code = "1";
                        }
                        else
                        {
                            // Zero affected rows means no record has that PK.
                            result.msg = "数据未发生改变，请确认后重试！";
                            result.code = "0";
                        }
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("UpdConventionalSection 报错", ex);
                // Validation failures are returned earlier, outside this try block.
                return result;
            }
        }

        /// <summary>
        /// 删除状态时更改表格的数据
        /// </summary>
        /// <returns>操作结果</returns>
        [HttpPost]
        [Route("hotRoll/delConventionalSection")]
        public RequestEntity DelConventionalSection(MILL_PLT_CONVEN_SEC delModel)
        {
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();

            try
            {
                // Deletes by PK alone; the count returned by Execute is not checked, so a PK that
                // matches nothing still reports success.
                sb.AppendLine($"DELETE FROM MILL_PLT_CONVEN_SEC WHERE 1=1 ");
                sb.AppendLine($" AND PK = {delModel.PK}");
                using (var db = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {

                    db.Execute(sb.ToString());

                    result.msg = "操作成功";
                    result.code = "1";
                }

            }
            catch (Exception ex)
            {
                // Catches failures from opening the context or running the delete.
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelConventionalSection 报错", ex);
            }

            return result;
        }
    }
}
