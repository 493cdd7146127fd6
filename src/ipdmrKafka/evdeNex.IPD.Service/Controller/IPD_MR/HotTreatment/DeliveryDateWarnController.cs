/*
 * Serves HTTP POST endpoints that list, add, change and delete rows of
 * FRONT_PROC_DELI_PERI_WARNING. Each endpoint builds SQL text by concatenation and runs it through
 * an IDbContext taken from ObjectContainer under the name "db". Add and update first run
 * ParameterCalibration, then a duplicate probe from GetCheckString over CURR_PROCESS, STEEL_GRADE
 * and DELI_PERI_WARNING, and only then write. Every outcome goes back in a RequestEntity: code "1"
 * for success or an empty search, and code "0" with a message for rejected input, duplicates or
 * caught exceptions, which are also logged.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.HotTreatment;
using dorrodor.IPD.Entity.IPD_MR.HotTreatment.QueryArgs;
using SOA.Objects;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data;
using System.Text;
using System.Web.Http;
using log4net;


namespace dorrodor.IPD.Controller.IPD_MR.HotTreatment
{
    [RoutePrefix("ipd/ipdMr")]
    public class DeliveryDateWarnController : ApiController
    {
        /// <summary>
        /// 获取更新日志
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value can sit between quotes in the SQL text, so
            // O'K becomes O''K; null stays null, and concatenation then renders it as nothing
            // between the quotes.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 参数校验
        /// </summary>
        /// <param name="cncs"></param>
        /// <returns></returns>
        public bool ParameterCalibration(FRONT_PROC_DELI_PERI_WARNING cncs, RequestEntity result)
        {
            // Each check runs only when its field is non-empty, so null or empty fields pass; the
            // first failing check sets code "0" and a message on result and returns false.
            if (!string.IsNullOrEmpty(cncs.CURR_PROCESS) )
                if (CommonUtils.GetLength(cncs.CURR_PROCESS) > 20)
                {
                    result.msg = "当前工序长度不可超过20！";
                    result.code = "0";
                    return false;
                }
            if (!string.IsNullOrEmpty(cncs.STEEL_GRADE))
                if (CommonUtils.GetLength(cncs.STEEL_GRADE) > 200)
                {
                    result.msg = "钢种长度不可超过200！";
                    result.code = "0";
                    return false;
                }
            // This limit uses the plain string Length rather than CommonUtils.GetLength, so 12345
            // passes and 123456 fails.
            if (!string.IsNullOrEmpty(cncs.DELI_PERI_WARNING))
                if (!CommonUtils.IsNumber(cncs.DELI_PERI_WARNING) || cncs.DELI_PERI_WARNING.Length > 5)
                {
                    result.msg = "交货期警戒量是长度不可超过5的数字！";
                    result.code = "0";
                    return false;
                }

            return true;
        }

        /// <summary>
        /// 拼串-主键字段
        /// </summary>
        /// <param name="primaryKeyEntity"></param>
        /// <returns></returns>
        public string GetPrimaryKeyString(FRONT_PROC_DELI_PERI_WARNING primaryKeyEntity)
        {
            StringBuilder sqlBuilder = new StringBuilder();
            // Each column becomes its own AND line. An empty or null value turns into IS NULL,
            // otherwise an escaped equality, so CURR_PROCESS A'B yields AND CURR_PROCESS = 'A''B'.
            // PK is not part of the match, so rows are told apart by these three columns together.
            sqlBuilder.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.CURR_PROCESS) ? " AND CURR_PROCESS IS NULL" : " AND CURR_PROCESS = '" + EscapeSqlValue(primaryKeyEntity.CURR_PROCESS) + "'");
            sqlBuilder.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.STEEL_GRADE) ? " AND STEEL_GRADE IS NULL" : " AND STEEL_GRADE = '" + EscapeSqlValue(primaryKeyEntity.STEEL_GRADE) + "'");
            // DELI_PERI_WARNING is compared as quoted text, the same way as the two text columns.
            sqlBuilder.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.DELI_PERI_WARNING) ? " AND DELI_PERI_WARNING IS NULL" : " AND DELI_PERI_WARNING = '" + EscapeSqlValue(primaryKeyEntity.DELI_PERI_WARNING) + "'");

            return sqlBuilder.ToString();
        }

        /// <summary>
        /// 判重操作
        /// </summary>
        /// <param name="checkEntity"></param>
        /// <returns></returns>
        public string GetCheckString(FRONT_PROC_DELI_PERI_WARNING checkEntity)
        {
            // WHERE 1=1 lets every fragment from GetPrimaryKeyString start with AND; any returned
            // row means the combination already exists.
            string strCheckSql = "SELECT * FROM FRONT_PROC_DELI_PERI_WARNING WHERE 1=1 " + GetPrimaryKeyString(checkEntity);

            return strCheckSql;
        }

        /// <summary>
        /// 查询交货期预警
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost][Route("hotTreatment/getDeliveryDateWarn")]
        public RequestEntity GetDeliveryDateWarn(FrontProcDeliPeriWarningQueryArgs queryArgs)
        {
            RequestEntity res = new RequestEntity();

            StringBuilder sql = new StringBuilder();
            DataTable dt = new DataTable();
            // 编辑查询语句
            sql.AppendLine("SELECT PK , CURR_PROCESS , STEEL_GRADE , DELI_PERI_WARNING " +
                           ",to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE " +
                           ",INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  "
                           + "FRONT_PROC_DELI_PERI_WARNING WHERE 1 = 1 ");


            #region  //组织查询条件
            // With null arguments no filter is added and every row is returned.
            if (queryArgs != null)
            {
                // Text filters match substrings, because the escaped value is wrapped in % on both
                // sides.
                if (!string.IsNullOrWhiteSpace(queryArgs.CURR_PROCESS))
                    sql.AppendLine(" AND CURR_PROCESS LIKE '%" + EscapeSqlValue(queryArgs.CURR_PROCESS) + "%'");

                if (!string.IsNullOrWhiteSpace(queryArgs.STEEL_GRADE))
                    sql.AppendLine(" AND STEEL_GRADE LIKE '%" + EscapeSqlValue(queryArgs.STEEL_GRADE) + "%'");
                // Numeric bounds are put into the SQL unquoted, and only after
                // CommonUtils.IsNumber accepts them; a bound that fails the test is dropped
                // without any message.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_DELI_PERI_WARNING) && CommonUtils.IsNumber(queryArgs.START_DELI_PERI_WARNING))
                    sql.AppendLine(" AND DELI_PERI_WARNING  >=" + queryArgs.START_DELI_PERI_WARNING);
                if (!string.IsNullOrWhiteSpace(queryArgs.END_DELI_PERI_WARNING) && CommonUtils.IsNumber(queryArgs.END_DELI_PERI_WARNING))
                    sql.AppendLine(" AND DELI_PERI_WARNING  <=" + queryArgs.END_DELI_PERI_WARNING);
                // A time bound is skipped when its string form is empty or equals "0001/1/1
                // 0:00:00", which the code treats as unset.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_TIME.ObjectToStr()) && queryArgs.START_TIME.ObjectToStr() != "0001/1/1 0:00:00")
                    sql.AppendLine(" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + queryArgs.START_TIME.ObjectToStr() + "','yyyy-mm-dd hh24:mi:ss')");
                // The end bound converts INS_DATE alone, while the start bound converts INS_DATE
                // joined with INS_TIME.
                if (!string.IsNullOrWhiteSpace(queryArgs.END_TIME.ObjectToStr()) && queryArgs.END_TIME.ObjectToStr() != "0001/1/1 0:00:00")
                    sql.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + queryArgs.END_TIME.ObjectToStr() + "','yyyy-mm-dd hh24:mi:ss')");
            }
            #endregion  
            try
            {
                using (var dbContext = ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    // ORDER BY is appended after every filter, because all WHERE conditions must
                    // come before it.
                    sql.AppendLine("Order By INS_DATE DESC  ");
                    // The same SQL runs twice: the DataTable only decides the message, and the
                    // typed query fills res.data.
                    dt = dbContext.Query(sql.ToString());
                    res.data = dbContext.Query<FRONT_PROC_DELI_PERI_WARNING>(sql.ToString());
                    if (dt.Rows.Count > 0)
                    {
                        res.msg = "操作成功！";
                        res.code = "1";
                    }
                    else
                    {
                        // An empty result still gets code "1"; only the message differs from a
                        // hit.
                        res.msg = "未找到查询所需数据！";
                        res.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the container or either query are logged and reported as code
                // "0".
                res.msg = "数据库错误！";
                res.code = "0";
                logger.Error("GetDeliveryDateWarn 报错", ex);
            }
            return res;
        }

        /// <summary>
        /// 新增交货期预警
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost][Route("hotTreatment/addDeliveryDateWarn")]
        public RequestEntity AddDeliveryDateWarn(FRONT_PROC_DELI_PERI_WARNING insertModel)
        {
            RequestEntity result = new RequestEntity();

            // One DateTime.Now supplies both stamps, so date and time come from the same instant.
            DateTime returnDate = DateTime.Now;
            try
            {
                //重复性检查及数据校验
                if (!ParameterCalibration(insertModel, result))
                    return result;

                // Stamps are stored as digit strings in yyyyMMdd and HHmmss form, so 14:05:09
                // becomes 140509.
                insertModel.INS_DATE = returnDate.ToString("yyyyMMdd");
                insertModel.INS_TIME = returnDate.ToString("HHmmss");

                using (var dbContext = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    // A second row with the same three business values is refused with code "0"
                    // before any insert.
                    DataTable checkTable = dbContext.Query(GetCheckString(insertModel));
                    if (checkTable.Rows.Count > 0)
                    {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }

                    // If Insert affects no rows, no message or code is set here and result goes
                    // back as it was created.
                    if (dbContext.Insert(insertModel) > 0)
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
                logger.Error("AddDeliveryDateWarn 报错 : ", ex);
            }

            return result;
        }

        /// <summary>
        /// 修改交货期预警
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost][Route("hotTreatment/updDeliveryDateWarn")]
        public RequestEntity UpdDeliveryDateWarn(IList<FRONT_PROC_DELI_PERI_WARNING> requestData)
        {
            // requestData[0] is the row as it was, used for its PK and for a comparison probe, and
            // requestData[1] carries the new values. The list needs at least two items, and the
            // indexing and validation run before the try block, so their exceptions do not become
            // a code "0" response.
            RequestEntity result = new RequestEntity();
            DataTable checkTable = new DataTable();
            DataTable primaryKeyTable = new DataTable();
            StringBuilder updateBuilder = new StringBuilder();
            StringBuilder primaryKeyBuilder = new StringBuilder();
            DateTime returnDate = DateTime.Now;

            // Only the new item is stamped; these digit strings are later written unescaped.
            requestData[1].UPD_DATE = returnDate.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = returnDate.ToString("HHmmss");
            //重复性检查及数据校验
            if (!ParameterCalibration(requestData[1], result))
                return result;

            try
            {
                using (var dbContext = ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    // checkTable holds rows matching the new three values, and primaryKeyTable
                    // holds rows matching the old ones.
                    checkTable = dbContext.Query(GetCheckString(requestData[1]));
                    primaryKeyTable = dbContext.Query(GetCheckString(requestData[0]));

                    // The update is refused only when rows with the new values exist and
                    // CommonUtils.CompareDataTable returns false for the two tables.
                    if (checkTable.Rows.Count > 0 && !CommonUtils.CompareDataTable(checkTable, primaryKeyTable))
                    {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                    }
                    else
                    {
                        // All three business columns are overwritten, and the row is chosen by
                        // requestData[0].PK, inserted unquoted. A null text value formats as empty
                        // text between the quotes.
                        if (dbContext.Execute("UPDATE FRONT_PROC_DELI_PERI_WARNING SET " +
                              string.Format("  CURR_PROCESS = '{0}' , STEEL_GRADE = '{1}' , DELI_PERI_WARNING = '{2}' " +
                                            " , UPD_DATE = '{3}' , UPD_TIME='{4}',UPD_EMP = '{5}'  " +
                                            " WHERE 1 = 1 ",
                                            EscapeSqlValue(requestData[1].CURR_PROCESS),
                                            EscapeSqlValue(requestData[1].STEEL_GRADE),
                                            EscapeSqlValue(requestData[1].DELI_PERI_WARNING),
                                            requestData[1].UPD_DATE,
                                            requestData[1].UPD_TIME,
                                            EscapeSqlValue(requestData[1].UPD_EMP)) +
                              string.Format(" AND PK = {0}", requestData[0].PK)) > 0)
                        {
                            result.msg = "操作成功";
                            result.code = "1";
                        }
                        else
                        {
                            // Zero affected rows, for instance when no row has that PK, gives code
                            // "0".
                            result.msg = "数据未发生改变，请确认后重试！";
                            result.code = "0";
                        }


                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("UpdDeliveryDateWarn 报错", ex);
            }

            return result;
        }

        /// <summary>
        /// 删除交货期预警
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost][Route("hotTreatment/delDeliveryDateWarn")]
        public RequestEntity DelDeliveryDateWarn(FRONT_PROC_DELI_PERI_WARNING delModel)
        {

            RequestEntity result = new RequestEntity();
            StringBuilder sqlbuilder = new StringBuilder();
            try
            {
                sqlbuilder.AppendLine("DELETE FROM FRONT_PROC_DELI_PERI_WARNING WHERE 1=1 AND");
                // Only PK selects the row. AppendLine puts AND and PK = n on separate lines, and
                // the line break acts as whitespace in the statement.
                sqlbuilder.AppendLine(string.Format("PK = {0}", delModel.PK));
                using (var dbContext = ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    // The affected-row count is ignored, so a PK that matches nothing still
                    // reports success.
                    dbContext.Execute(sqlbuilder.ToString());
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelDeliveryDateWarn 报错", ex);
            }

            return result;
        }


    }
}
