/*
 * Exposes HTTP POST endpoints under ipd/ipdMr/EquipmentMgt that query, add, update and delete rows
 * of the REF_WORK_TIME table. Every action returns a RequestEntity whose msg and code fields carry
 * the outcome, with code "1" for success and "0" for failure. Each action gets an IDbContext named
 * "db" from ObjectContainer inside a using block, so the context is disposed when the action
 * leaves. Add and update first run ParameterCalibration, which fills in msg and code itself when a
 * field is invalid. SQL is built as strings, and text values pass through EscapeSql before they go
 * into quoted literals.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.EquipmentMgt;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web.Http;
using dorrodor.IPD.Entity.IPD_MR.EquipmentMgt.QueryArgs;
using System.Reflection;
using log4net;
using Newtonsoft.Json;
namespace dorrodor.IPD.Controller.IPD_MR.EquipmentMgt
{
    [RoutePrefix("ipd/ipdMr")]
    public class RefWorkTimeController : ApiController
    {
        /// <summary>
        /// One logger shared by all requests, keyed to the declaring controller type.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// SQL字符串转义（单引号）
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles every single quote so the value stays inside one quoted SQL literal, for
            // example O'Neil becomes O''Neil; a null input comes back as null.
            return value == null ? null : value.Replace("'", "''");
        }

        //更新方法校验
        public bool ParameterCalibration(dorrodor.IPD.Entity.IPD_MR.EquipmentMgt.REF_WORK_TIME cncs, RequestEntity result)
        {
            // Fields are checked in the order PLT, PRC_LINE, STEEL_GRADE, PRO_TIME, with maximum
            // lengths of 2, 1, 200 and 6 as measured by CommonUtils.GetLength. The first field
            // that fails writes its own message, sets code "0" and returns false, so later fields
            // are not checked.
            if (string.IsNullOrEmpty(cncs.PLT) || CommonUtils.GetLength(cncs.PLT) > 2)
            {
                result.msg = "工厂代码不可为空且长度不可超过2！"; ;
                result.code = "0";
                return false;
            }
            else if (string.IsNullOrEmpty(cncs.PRC_LINE) || CommonUtils.GetLength(cncs.PRC_LINE) > 1)
            {
                result.msg = "机号不可为空且长度不可超过1！"; ;
                result.code = "0";
                return false;
            }
            else if (string.IsNullOrEmpty(cncs.STEEL_GRADE) || CommonUtils.GetLength(cncs.STEEL_GRADE) > 200)
            {
                result.msg = "钢种不可为空且长度不可超过200！"; ;
                result.code = "0";
                return false;
            }
            else if (string.IsNullOrEmpty(cncs.PRO_TIME) || CommonUtils.GetLength(cncs.PRO_TIME) > 6)
            {
                result.msg = "工艺要求时间不可为空且长度不可超过6！"; ;
                result.code = "0";
                return false;
            }
            // All four checks passed, so result is left untouched for the caller to fill.
            return true;
        }
        /// <summary>
        /// 接口
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost, Route("EquipmentMgt/getRefWorkTime")]
        public RequestEntity GetRefWorkTime([FromBody] RefWorkTimeQueryArgs queryArgs)
        {
            RequestEntity cor = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // The WHERE 1 = 1 clause lets each optional filter below begin with AND, whichever
            // filters are present.
            sb.AppendLine(@"SELECT PK , PLT , PRC_LINE, STEEL_GRADE,PRO_TIME, to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE ,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  REF_WORK_TIME WHERE 1 = 1 ");
            // A null body adds no filters, so every row is returned.
            if (queryArgs != null)
            {
                // The text filters wrap the value in % on both sides, so they match substrings;
                // for example, PLT "A" matches both "A1" and "BA".
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    sb.AppendLine($" AND PLT LIKE '%{EscapeSql(queryArgs.PLT)}%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.PRC_LINE))
                    sb.AppendLine($" AND PRC_LINE LIKE '%{EscapeSql(queryArgs.PRC_LINE)}%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.STEEL_GRADE))
                    sb.AppendLine($" AND STEEL_GRADE LIKE '%{EscapeSql(queryArgs.STEEL_GRADE)}%'");
                // PRO_TIME is matched exactly, not with LIKE.
                if (!string.IsNullOrWhiteSpace(queryArgs.PRO_TIME))
                    sb.AppendLine($" AND PRO_TIME = '{EscapeSql(queryArgs.PRO_TIME)}'");
                // The start bound is skipped when the converted value is blank or equals the
                // literal compared here. Otherwise it compares the combined INS_DATE || INS_TIME
                // text.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sb.AppendLine($" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('{EscapeSql(CommonUtils.ObjectToStr(queryArgs.START_TIME))}','yyyy-mm-dd hh24:mi:ss')");
                // The end bound converts INS_DATE alone, without INS_TIME.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sb.AppendLine($" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('{EscapeSql(CommonUtils.ObjectToStr(queryArgs.END_TIME))}','yyyy-mm-dd hh24:mi:ss')");
            }
            try
            {
                using (var dbContext = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY is appended only after all filters, so it stays the last clause of
                    // the statement.
                    sb.AppendLine(@"Order By INS_DATE DESC  ");
                    // The same SQL runs twice: the DataTable is used only for its row count, and
                    // the typed list is what the caller receives in data.
                    dt = dbContext.Query(sb.ToString());
                    cor.data = dbContext.Query<dorrodor.IPD.Entity.IPD_MR.EquipmentMgt.REF_WORK_TIME>(sb.ToString());
                    // An empty result still counts as success (code "1"), with a different
                    // message.
                    if (dt.Rows.Count > 0)
                    {
                        cor.msg = "操作成功！";
                        cor.code = "1";
                    }
                    else
                    {
                        cor.msg = "未找到查询所需数据！";
                        cor.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the context or the queries ends as code "0", and the details
                // go only to the log.
                cor.msg = "数据库错误！";
                cor.code = "0";
                logger.Error("GetRefWorkTime 报错", ex);
            }
            return cor;
        }

        /// <summary>
        /// 增加AddRefWorkTime
        /// </summary>
        /// <param name="insertModel"></param>
        [HttpPost, Route("EquipmentMgt/addRefWorkTime")]
        public RequestEntity AddRefWorkTime([FromBody] dorrodor.IPD.Entity.IPD_MR.EquipmentMgt.REF_WORK_TIME insertModel)
        {
            RequestEntity cor = new RequestEntity();
            DateTime currentTime = DateTime.Now;
            try
            {
                // Validation runs inside the try, and on failure the validation message is
                // returned as it is.
                if (!ParameterCalibration(insertModel, cor))
                    return cor;
                // 插入时设置创建时间
                insertModel.INS_DATE = currentTime.ToString("yyyyMMdd");
                insertModel.INS_TIME = currentTime.ToString("HHmmss");
                using (var dbContext = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // If Insert reports zero rows without throwing, msg and code stay as
                    // constructed.
                    if (dbContext.Insert(insertModel) > 0)
                    {
                        cor.msg = "操作成功";
                        cor.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                cor.msg = "数据库错误！";
                cor.code = "0";
                //记录日志
                logger.Error("AddRefWorkTime 报错 : ", ex);
            }
            return cor;
        }

        /// <summary>
        /// 更新UpdRefWorkTime
        /// </summary>
        /// <param name="requestData">第一条为更新区分数据，第二条为更新数据</param>
        /// <returns></returns>
        [HttpPost, Route("EquipmentMgt/updRefWorkTime")]
        public RequestEntity UpdRefWorkTime([FromBody] IList<dorrodor.IPD.Entity.IPD_MR.EquipmentMgt.REF_WORK_TIME> requestData)
        {
            //结果集
            RequestEntity cor = new RequestEntity();
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();
            StringBuilder sb = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();
            DateTime currentTime = DateTime.Now;
            // requestData must hold at least two entries: index 0 supplies only the PK for the
            // WHERE clause, and index 1 supplies the new values. Index 1 is read here, before the
            // try, and the update stamp is set before validation.
            requestData[1].UPD_DATE = currentTime.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = currentTime.ToString("HHmmss");
            //参数校验
            if (!ParameterCalibration(requestData[1], cor))
                return cor;
            try
            {
                using (var dbContext = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // UPD_DATE and UPD_TIME are not escaped because they are generated digits. PK
                    // is placed unquoted, as a number.
                    if (dbContext.Execute(@"UPDATE REF_WORK_TIME SET " +
                        string.Format("  PLT = '{0}' , PRC_LINE = '{1}' , STEEL_GRADE = '{2}' , PRO_TIME = '{3}', UPD_DATE = '{4}' , UPD_TIME='{5}',UPD_EMP = '{6}'   WHERE 1 = 1 ", EscapeSql(requestData[1].PLT), EscapeSql(requestData[1].PRC_LINE), EscapeSql(requestData[1].STEEL_GRADE), EscapeSql(requestData[1].PRO_TIME), requestData[1].UPD_DATE, requestData[1].UPD_TIME, EscapeSql(requestData[1].UPD_EMP))
                        + string.Format(" AND PK = {0}", requestData[0].PK)) > 0)
                    {
                        // Execute returned the number of affected rows; any positive count is
                        // success.
                        cor.msg = "操作成功";
                        cor.code = "1";
                    }
                    else
                    {
                        // Zero affected rows, for example when no row has that PK, is reported as
                        // failure with code "0".
                        cor.msg = "数据未发生改变，请确认后重试！";
                        cor.code = "0";
                    }
                    // Returning inside the using still disposes the context before the response
                    // goes out.
                    return cor;
                }
            }
            catch (Exception ex)
            {
                cor.msg = "数据库错误！";
                cor.code = "0";
                logger.Error("UpdRefWorkTime 报错", ex);
                return cor;
            }
        }

        /// <summary>
        /// 删除DelRefWorkTime
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost, Route("EquipmentMgt/delRefWorkTime")]
        public RequestEntity DelRefWorkTime([FromBody] dorrodor.IPD.Entity.IPD_MR.EquipmentMgt.REF_WORK_TIME delModel)
        {
            RequestEntity cor = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            try
            {
                // This line ends with AND, so the statement is complete only after the PK
                // condition on the next line is appended.
                sb.AppendLine(@"DELETE FROM REF_WORK_TIME WHERE 1=1 AND");
                sb.AppendLine(string.Format("PK = {0}", delModel.PK));
                using (var dbContext = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The affected row count is ignored, so success is reported even when no row
                    // matched the PK.
                    dbContext.Execute(sb.ToString());
                    cor.msg = "操作成功";
                    cor.code = "1";
                }
            }
            catch (Exception ex)
            {
                cor.msg = "数据库错误！";
                cor.code = "0";
                // The failure is logged with its exception, and the caller gets only the generic
                // database-error message.
                logger.Error("DelRefWorkTime 报错", ex);
            }
            return cor;
        }
    }
}
