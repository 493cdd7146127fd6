/*
 * Serves HTTP POST endpoints that list, add, change and delete rows of TEST_EQU_WARN_TIME, which
 * holds a STEEL_GRADE with IMPACT_TIME, OUTTURN_SHEET_TIME, STRETCH_TIME and WARN_TIME values.
 * Each endpoint builds SQL text by concatenation and runs it through an IDbContext taken from
 * ObjectContainer under the name "db". Add and update first run ParameterCalibration, which
 * requires all five fields, then a duplicate probe from GetCheckString that matches on all five,
 * and only then write. Results go back in a RequestEntity: code "1" for success or an empty
 * search, and code "0" with a message for rejected input, duplicates or caught exceptions, which
 * are also logged.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.InspectionCycle;
using dorrodor.IPD.Entity.IPD_MR.InspectionCycle.QueryArgs;
using SOA.Objects;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data;
using System.Text;
using System.Web.Http;
using log4net;


namespace dorrodor.IPD.Controller.IPD_MR.InspectionCycle
{
    [RoutePrefix("ipd/ipdMr")]
    public class TestEquWarnTimeController : ApiController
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
            // O'K becomes O''K; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 校验数据
        /// </summary>
        /// <param name="cncs"></param>
        /// <returns></returns>
        public bool ParameterCalibration(TEST_EQU_WARN_TIME cncs, RequestEntity result)
        {
            // Every field is required here. Checks run in the order STEEL_GRADE, IMPACT_TIME,
            // OUTTURN_SHEET_TIME, STRETCH_TIME, WARN_TIME, and the first failure sets code "0" and
            // its message and returns false.
            if (string.IsNullOrEmpty(cncs.STEEL_GRADE) || CommonUtils.GetLength(cncs.STEEL_GRADE) > 200)
            {
                result.msg = "钢种不可为空且长度不可超过200！";
                result.code = "0";
                return false;
            }
            else if (string.IsNullOrEmpty(cncs.IMPACT_TIME) || !CommonUtils.IsNumber(cncs.IMPACT_TIME) || CommonUtils.GetLength(cncs.IMPACT_TIME) > 6)
            {
                result.msg = "冲击时间是长度不可超过6的数字！";
                result.code = "0";
                return false;
            }
            else if (string.IsNullOrEmpty(cncs.OUTTURN_SHEET_TIME) || !CommonUtils.IsNumber(cncs.OUTTURN_SHEET_TIME) || CommonUtils.GetLength(cncs.OUTTURN_SHEET_TIME) > 6)
            {
                result.msg = "送样时间是长度不可超过6的数字！";
                result.code = "0";
                return false;
            }
            else if (string.IsNullOrEmpty(cncs.STRETCH_TIME) || !CommonUtils.IsNumber(cncs.STRETCH_TIME) || CommonUtils.GetLength(cncs.STRETCH_TIME) > 6)
            {
                result.msg = "拉伸时间是长度不可超过6的数字！";
                result.code = "0";
                return false;
            }
            else if (string.IsNullOrEmpty(cncs.WARN_TIME) || !CommonUtils.IsNumber(cncs.WARN_TIME) || CommonUtils.GetLength(cncs.WARN_TIME) > 6)
            {
                result.msg = "总预警时间是长度不可超过6的数字！";
                result.code = "0";
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// 拼凑此表的主键字段
        /// </summary>
        /// <param name="primaryKeyEntity"></param>
        /// <returns></returns>
        public string GetPrimaryKeyString(TEST_EQU_WARN_TIME primaryKeyEntity)
        {
            StringBuilder sqlBuilder = new StringBuilder();
            // There is no null branch here: each of the five columns always gets an equality, so a
            // null value becomes = ''. The numeric columns are also compared as quoted text.
            sqlBuilder.AppendLine(" AND STEEL_GRADE = '" + EscapeSqlValue(primaryKeyEntity.STEEL_GRADE) + "'");
            sqlBuilder.AppendLine(" AND IMPACT_TIME = '" + EscapeSqlValue(primaryKeyEntity.IMPACT_TIME) + "'");
            sqlBuilder.AppendLine(" AND STRETCH_TIME = '" + EscapeSqlValue(primaryKeyEntity.STRETCH_TIME) + "'");
            sqlBuilder.AppendLine(" AND OUTTURN_SHEET_TIME = '" + EscapeSqlValue(primaryKeyEntity.OUTTURN_SHEET_TIME) + "'");
            sqlBuilder.AppendLine(" AND WARN_TIME = '" + EscapeSqlValue(primaryKeyEntity.WARN_TIME) + "'");
             
            return sqlBuilder.ToString();
        }

        /// <summary>
        /// 拼凑判重语句
        /// </summary>
        /// <param name="checkEntity"></param>
        /// <returns></returns>
        public string GetCheckString(TEST_EQU_WARN_TIME checkEntity)
        {
            // A row counts as a duplicate only when all five columns match, so the same
            // STEEL_GRADE with different times can be stored more than once.
            string strCheckSql = "SELECT * FROM TEST_EQU_WARN_TIME WHERE 1=1 " + GetPrimaryKeyString(checkEntity);

            return strCheckSql;
        }

        /// <summary>
        /// 获取实验设备时间内容
        /// </summary>
        /// <returns></returns>
        [HttpPost][Route("inspectionCycle/getTestEquWarnTime")]
        public RequestEntity GetTestEquWarnTime(TestEquWarnTimeQueryArgs queryArgs)
        {
            RequestEntity res = new RequestEntity();

            StringBuilder sql = new StringBuilder();
            DataTable dt = new DataTable();
            // 编辑查询语句
            sql.AppendLine("SELECT PK , STEEL_GRADE , IMPACT_TIME , OUTTURN_SHEET_TIME , STRETCH_TIME , WARN_TIME " +
                           ",to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE " +
                           ",INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  "
                           + "TEST_EQU_WARN_TIME WHERE 1 = 1 ");


            #region  //组织查询条件
            // With null arguments no filter is added and every row is returned.
            if (queryArgs != null)
            {
                // The grade filter matches substrings, because the escaped value is wrapped in %
                // on both sides.
                if (!string.IsNullOrWhiteSpace(queryArgs.STEEL_GRADE))
                    sql.AppendLine(" AND STEEL_GRADE LIKE '%" + EscapeSqlValue(queryArgs.STEEL_GRADE) + "%'");

                // Each bound is added unquoted only when CommonUtils.IsNumber accepts it.
                // START_IMPACT_TIME 10 and END_IMPACT_TIME 30 add IMPACT_TIME >=10 and IMPACT_TIME
                // <=30, while a bound such as 1a is dropped without a message.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_IMPACT_TIME) && CommonUtils.IsNumber(queryArgs.START_IMPACT_TIME))
                    sql.AppendLine(" AND IMPACT_TIME  >=" + queryArgs.START_IMPACT_TIME);
                if (!string.IsNullOrWhiteSpace(queryArgs.END_IMPACT_TIME) && CommonUtils.IsNumber(queryArgs.END_IMPACT_TIME))
                    sql.AppendLine(" AND IMPACT_TIME  <=" + queryArgs.END_IMPACT_TIME);
                if (!string.IsNullOrWhiteSpace(queryArgs.START_OUTTURN_SHEET_TIME) && CommonUtils.IsNumber(queryArgs.START_OUTTURN_SHEET_TIME))
                    sql.AppendLine(" AND OUTTURN_SHEET_TIME  >=" + queryArgs.START_OUTTURN_SHEET_TIME);
                if (!string.IsNullOrWhiteSpace(queryArgs.END_OUTTURN_SHEET_TIME) && CommonUtils.IsNumber(queryArgs.END_OUTTURN_SHEET_TIME))
                    sql.AppendLine(" AND OUTTURN_SHEET_TIME  <=" + queryArgs.END_OUTTURN_SHEET_TIME);
                if (!string.IsNullOrWhiteSpace(queryArgs.START_STRETCH_TIME) && CommonUtils.IsNumber(queryArgs.START_STRETCH_TIME))
                    sql.AppendLine(" AND STRETCH_TIME  >=" + queryArgs.START_STRETCH_TIME);
                if (!string.IsNullOrWhiteSpace(queryArgs.END_STRETCH_TIME) && CommonUtils.IsNumber(queryArgs.END_STRETCH_TIME))
                    sql.AppendLine(" AND STRETCH_TIME  <=" + queryArgs.END_STRETCH_TIME);
                if (!string.IsNullOrWhiteSpace(queryArgs.START_WARN_TIME) && CommonUtils.IsNumber(queryArgs.START_WARN_TIME))
                    sql.AppendLine(" AND WARN_TIME  >=" + queryArgs.START_WARN_TIME);
                if (!string.IsNullOrWhiteSpace(queryArgs.END_WARN_TIME) && CommonUtils.IsNumber(queryArgs.END_WARN_TIME))
                    sql.AppendLine(" AND WARN_TIME  <=" + queryArgs.END_WARN_TIME);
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
                    res.data = dbContext.Query<TEST_EQU_WARN_TIME>(sql.ToString());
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
                logger.Error("GetTestEquWarnTime 报错", ex);
            }
            return res;
        }

        /// <summary>
        /// 添加实验设备时间
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost][Route("inspectionCycle/addTestEquWarnTime")]
        public RequestEntity AddTestEquWarnTime(TEST_EQU_WARN_TIME insertModel)
        {
            RequestEntity result = new RequestEntity();

            // One DateTime.Now supplies both stamps, so date and time come from the same instant.
            DateTime returnDate = DateTime.Now;
            try
            {
                //重复性检查及数据校验
                if (!ParameterCalibration(insertModel, result))
                    return result;

                // Stamps are stored as digit strings in yyyyMMdd and HHmmss form, so 09:30:00
                // becomes 093000.
                insertModel.INS_DATE = returnDate.ToString("yyyyMMdd");
                insertModel.INS_TIME = returnDate.ToString("HHmmss");

                using (var dbContext = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    // An existing row with all five identical values makes the request fail with
                    // code "0" before any insert.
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
                logger.Error("AddTestEquWarnTime 报错 : ", ex);
            }

            return result;
        }

        /// <summary>
        /// 修改实验设备时间
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost][Route("inspectionCycle/updTestEquWarnTime")]
        public RequestEntity UpdTestEquWarnTime(IList<TEST_EQU_WARN_TIME> requestData)
        {
            // requestData[0] is the row as it was, used for its PK and a comparison probe, and
            // requestData[1] holds the new values. The list needs at least two items, and the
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
                    // Rows that already carry the five new values.
                    checkTable = dbContext.Query(GetCheckString(requestData[1]));

                    // Rows matching the old five values; requestData[0] is not validated, so its
                    // null fields compare as = ''.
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

                        // All five business columns are overwritten, and the row is chosen by
                        // requestData[0].PK, inserted unquoted. A null text value formats as empty
                        // text between the quotes.
                        if (dbContext.Execute("UPDATE TEST_EQU_WARN_TIME SET " +
                              string.Format("  STEEL_GRADE = '{0}' , IMPACT_TIME = '{1}' , OUTTURN_SHEET_TIME = '{2}' ,STRETCH_TIME = '{3}' , WARN_TIME = '{4}'  " +
                                            " , UPD_DATE = '{5}' , UPD_TIME='{6}',UPD_EMP = '{7}'  " + 
                                            " WHERE 1 = 1 ", 
                                            EscapeSqlValue(requestData[1].STEEL_GRADE), 
                                            EscapeSqlValue(requestData[1].IMPACT_TIME),
                                            EscapeSqlValue(requestData[1].OUTTURN_SHEET_TIME), 
                                            EscapeSqlValue(requestData[1].STRETCH_TIME), 
                                            EscapeSqlValue(requestData[1].WARN_TIME), 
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
                        
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("UpdTestEquWarnTime 报错", ex);
            }

            return result;
        }

        /// <summary>
        /// 删除实验设备时间
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost][Route("inspectionCycle/delTestEquWarnTime")]

        public RequestEntity DelTestEquWarnTime(TEST_EQU_WARN_TIME delModel)
        {

            RequestEntity result = new RequestEntity();
            StringBuilder sqlbuilder = new StringBuilder();
            try
            {
                sqlbuilder.AppendLine("DELETE FROM TEST_EQU_WARN_TIME WHERE 1=1 AND");
                // Only PK selects the row. The line break after AND acts as whitespace, so the two
                // appended lines form one statement.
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
                logger.Error("DelTestEquWarnTime 报错", ex);
            }

            return result;
        }


    }
}
