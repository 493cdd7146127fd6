/*
 * Serves HTTP POST endpoints under ipd/ipdMr/stdMgt that query, add, update and delete rows of the
 * EP_CCM_LOSS_STD table, identified by the four columns PLT, PRC_LINE, THK and STLGRD. Each action
 * builds SQL text in a StringBuilder. String values pass through EscapeSql, and numeric filters
 * are spliced in only after CommonUtils.IsNumber accepts them. The SQL runs on an IDbContext
 * fetched from ObjectContainer under the name "db" and disposed by a using block. Results return
 * in a RequestEntity whose code is "1" on success and "0" on rejection or error. Add and update
 * share the same field checks and both look up the target key first to refuse duplicates.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.StdMgt.QueryArgs;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using dorrodor.IPD.Entity.IpdMr.StdMgt;
using SOA.Objects;
using SOA.Persistent;
using log4net;

namespace dorrodor.IPD.Controller.StdMgt
{
    [RoutePrefix("ipd/ipdMr")]
    public class CcmLossStdController : ApiController
    {
        /// <summary>
        /// Logger named after the declaring type; it is written only from the catch blocks below.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Doubles every single quote so the value stays inside a '...' literal, e.g. O'B becomes
        /// O''B; a null value returns null, which string interpolation turns into empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        /*
        * 操作：查询
        */
        [HttpPost]
        [Route("stdMgt/getCcmLossStd")]
        public RequestEntity GetCcmLossStd(EpCcmLossStdQueryArgs queryArgs)
        {
            RequestEntity response = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // WHERE 1=1 lets each optional filter below begin with AND. The to_date calls rebuild
            // a full timestamp from the separately stored date and time columns.
            sb.AppendLine("SELECT PLT,PRC_LINE,THK,STLGRD,CCM_LOSS,to_date(UPD_DATE || UPD_TIME,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,UPD_TIME,UPD_EMP,to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP FROM EP_CCM_LOSS_STD WHERE 1=1");
            // A null argument object adds no filters, so every row is returned.
            if (queryArgs != null)
            {
                // Text filters are substring matches through LIKE '%...%', not exact matches.
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    sb.AppendLine(" AND PLT LIKE '%" + EscapeSql(queryArgs.PLT) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.PRC_LINE))
                    sb.AppendLine(" AND PRC_LINE LIKE '%" + EscapeSql(queryArgs.PRC_LINE) + "%'");
                // Numeric bounds are spliced in unquoted, so each is added only when IsNumber
                // accepts it; otherwise that bound is dropped without an error. Both bounds are
                // inclusive.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_THK) && CommonUtils.IsNumber(queryArgs.START_THK))
                    sb.AppendLine(" AND THK  >=" + queryArgs.START_THK);
                if (!string.IsNullOrWhiteSpace(queryArgs.END_THK) && CommonUtils.IsNumber(queryArgs.END_THK))
                    sb.AppendLine(" AND THK  <=" + queryArgs.END_THK);
                if (!string.IsNullOrWhiteSpace(queryArgs.STLGRD))
                    sb.AppendLine(" AND STLGRD LIKE '%" + EscapeSql(queryArgs.STLGRD) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.START_CCM_LOSS) && CommonUtils.IsNumber(queryArgs.START_CCM_LOSS))
                    sb.AppendLine(" AND CCM_LOSS >= " + queryArgs.START_CCM_LOSS);
                if (!string.IsNullOrWhiteSpace(queryArgs.END_CCM_LOSS) && CommonUtils.IsNumber(queryArgs.END_CCM_LOSS))
                    sb.AppendLine(" AND CCM_LOSS <= " + queryArgs.END_CCM_LOSS);
                // A START_TIME whose text equals the default DateTime value adds no filter. The
                // string is handed to Oracle's to_date with mask yyyy-mm-dd hh24:mi:ss, so
                // ObjectToStr's output has to parse under that mask. The filter applies to insert
                // time, not update time.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sb.AppendLine(" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.START_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sb.AppendLine(" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.END_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
            }
            try
            {
                using (var dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY must come after all WHERE conditions, so it is appended last, just
                    // before execution.
                    sb.AppendLine("Order By PLT,PRC_LINE");
                    // The same SQL runs twice: the untyped table is used only for its row count,
                    // and the typed list becomes the response data.
                    dt = dbContext.Query(sb.ToString());
                    response.data = dbContext.Query<EP_CCM_LOSS_STD>(sb.ToString());
                    // An empty result still returns code "1"; only the message differs from the
                    // non-empty case.
                    if (dt.Rows.Count > 0)
                    {
                        response.msg = "操作成功！";
                        response.code = "1";
                    }
                    else
                    {
                        response.msg = "未找到查询所需数据！";
                        response.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                response.msg = "数据库错误！";
                response.code = "0";
                logger.Error("GetCcmLossStd 报错 : ", ex);
                return response;
            }
            return response;
        }

        /*
         * 操作：新增
         */

        [HttpPost]
        [Route("stdMgt/addCcmLossStd")]
        public RequestEntity AddCcmLossStd(EP_CCM_LOSS_STD insertModel)
        {
            RequestEntity response = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DateTime nowTime = DateTime.Now;
            try
            {
                // Checks run in order, and the first failure returns code "0" before any database
                // access. The limits are PLT 1–2 chars, PRC_LINE exactly 1, THK up to 6 chars and
                // numeric (e.g. "250.5" passes, "1234567" fails), and STLGRD up to 11. CCM_LOSS is
                // optional, but when present it must be numeric and at most 4 chars.
                if (string.IsNullOrEmpty(insertModel.PLT) || insertModel.PLT.Length > 2)
                {
                    response.msg = "工厂不可为空且长度不可超过2！";
                    response.code = "0";
                    return response;
                }
                if (string.IsNullOrEmpty(insertModel.PRC_LINE) || insertModel.PRC_LINE.Length > 1)
                {
                    response.msg = "连铸机号不可为空且长度不可超过1！";
                    response.code = "0";
                    return response;
                }
                if (string.IsNullOrEmpty(insertModel.THK) || insertModel.THK.Length > 6 || !CommonUtils.IsNumber(insertModel.THK))
                {
                    response.msg = "厚度不可为空且长度不可超过6或不是数字！";
                    response.code = "0";
                    return response;
                }
                if (string.IsNullOrEmpty(insertModel.STLGRD) || insertModel.STLGRD.Length > 11)
                {
                    response.msg = "钢种不可为空且长度不可超过11或不是数字！";
                    response.code = "0";
                    return response;
                }
                if (!string.IsNullOrEmpty(insertModel.CCM_LOSS))
                    if (insertModel.CCM_LOSS.Length > 4 || !CommonUtils.IsNumber(insertModel.CCM_LOSS))
                    {
                        response.msg = "损失率长度不可超过4或不是数字！";
                        response.code = "0";
                        return response;
                    }
                // The duplicate check matches the four key columns exactly, comparing THK as
                // quoted text.
                sb.AppendLine("SELECT * FROM EP_CCM_LOSS_STD WHERE 1=1 ");
                sb.AppendLine($"AND PLT = '{EscapeSql(insertModel.PLT)}' AND PRC_LINE = '{EscapeSql(insertModel.PRC_LINE)}' AND THK = '{EscapeSql(insertModel.THK)}' AND STLGRD = '{EscapeSql(insertModel.STLGRD)}'  ");
                // The insert is stamped with the server clock, e.g. 14:05:09 gives INS_TIME
                // "140509". GetCcmLossStd concatenates these two columns when it filters or
                // returns INS_DATE.
                insertModel.INS_DATE = nowTime.ToString("yyyyMMdd");
                insertModel.INS_TIME = nowTime.ToString("HHmmss");
                using (var dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    var dt = dbContext.Query(sb.ToString());
                    if (dt.Rows.Count > 0)
                    {
                        response.msg = "数据已存在，请确认后重试！";
                        response.code = "0";
                        return response;
                    }
                    // If Insert reports zero rows, neither msg nor code is set here.
                    if (dbContext.Insert<EP_CCM_LOSS_STD>(insertModel) > 0)
                    {
                        response.msg = "操作成功";
                        response.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                response.msg = "数据库错误！";
                response.code = "0";
                logger.Error("AddCcmLossStd 报错 : ", ex);
                return response;
            }
            return response;
        }

        /*
        * 操作：修改
        */

        [HttpPost]
        [Route("stdMgt/updCcmLossStd")]
        public RequestEntity UpdCcmLossStd(IList<EP_CCM_LOSS_STD> requestData)
        {
            RequestEntity response = new RequestEntity();
            DataTable dt = new DataTable();
            DataTable dtOld = new DataTable();
            StringBuilder sb = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();
            DateTime nowTime = DateTime.Now;
            // requestData[0] carries the row's current key (used only in WHERE clauses) and
            // requestData[1] carries the new values (validated and written). The list needs at
            // least two elements. These lines run before the try block, so a failure here is not
            // turned into the database-error response.
            requestData[1].UPD_DATE = nowTime.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = nowTime.ToString("HHmmss");
            if (string.IsNullOrEmpty(requestData[1].PLT) || requestData[1].PLT.Length > 2)
            {
                response.msg = "工厂不可为空且长度不可超过2！";
                response.code = "0";
                return response;
            }
            if (string.IsNullOrEmpty(requestData[1].PRC_LINE) || requestData[1].PRC_LINE.Length > 1)
            {
                response.msg = "连铸机号不可为空且长度不可超过1！";
                response.code = "0";
                return response;
            }
            if (string.IsNullOrEmpty(requestData[1].THK) || requestData[1].THK.Length > 6 || !CommonUtils.IsNumber(requestData[1].THK))
            {
                response.msg = "厚度不可为空且长度不可超过6或不是数字！";
                response.code = "0";
                return response;
            }
            if (string.IsNullOrEmpty(requestData[1].STLGRD) || requestData[1].STLGRD.Length > 11)
            {
                response.msg = "钢种不可为空且长度不可超过11或不是数字！";
                response.code = "0";
                return response;
            }
            if (!string.IsNullOrEmpty(requestData[1].CCM_LOSS))
                if (requestData[1].CCM_LOSS.Length > 4 || !CommonUtils.IsNumber(requestData[1].CCM_LOSS))
                {
                    response.msg = "损失率长度不可超过4或不是数字！";
                    response.code = "0";
                    return response;
                }

            try
            {
                using (var dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    sb.AppendLine("SELECT * FROM EP_CCM_LOSS_STD WHERE 1=1 ");
                    sb.AppendLine($"AND PLT = '{EscapeSql(requestData[1].PLT)}' AND PRC_LINE = '{EscapeSql(requestData[1].PRC_LINE)}' AND THK = '{EscapeSql(requestData[1].THK)}' AND STLGRD = '{EscapeSql(requestData[1].STLGRD)}'  ");
                    sb2.AppendLine("SELECT * FROM EP_CCM_LOSS_STD WHERE 1=1 ");
                    sb2.AppendLine($"AND PLT = '{EscapeSql(requestData[0].PLT)}' AND PRC_LINE = '{EscapeSql(requestData[0].PRC_LINE)}' AND THK = '{EscapeSql(requestData[0].THK)}' AND STLGRD = '{EscapeSql(requestData[0].STLGRD)}'  ");
                    // dt holds rows that already use the new key; dtOld holds the rows at the old
                    // key.
                    dt = dbContext.Query(sb.ToString());
                    dtOld = dbContext.Query(sb2.ToString());
                    // A conflict is reported only when the new key exists and CompareDataTable
                    // says the two results differ. When the key is unchanged, both queries read
                    // the same row, so an edit that keeps the key goes through.
                    if (dt.Rows.Count > 0 && !CommonUtils.CompareDataTable(dt, dtOld))
                    {
                        response.msg = "数据已存在，请确认后重试！";
                        response.code = "0";
                        return response;
                    }
                    // The UPDATE rewrites the key columns as well as CCM_LOSS and the update
                    // stamp, locating the row by the old key. Zero affected rows, such as when the
                    // old key no longer matches anything, gives code "0" with the "unchanged"
                    // message.
                    if (dbContext.Execute("UPDATE EP_CCM_LOSS_STD SET " +
                        $"  PLT = '{EscapeSql(requestData[1].PLT)}' , PRC_LINE = '{EscapeSql(requestData[1].PRC_LINE)}' , THK = '{EscapeSql(requestData[1].THK)}' , STLGRD = '{EscapeSql(requestData[1].STLGRD)}' , CCM_LOSS = '{EscapeSql(requestData[1].CCM_LOSS)}' , UPD_DATE = '{requestData[1].UPD_DATE}',UPD_TIME='{requestData[1].UPD_TIME}',UPD_EMP = '{EscapeSql(requestData[1].UPD_EMP)}' " +
                        $"WHERE 1=1 AND PLT = '{EscapeSql(requestData[0].PLT)}' AND PRC_LINE = '{EscapeSql(requestData[0].PRC_LINE)}' AND THK = '{EscapeSql(requestData[0].THK)}'" +
                        $"AND STLGRD = '{EscapeSql(requestData[0].STLGRD)}' ") > 0)
                    {
                        response.msg = "操作成功";
                        response.code = "1";
                    }
                    else
                    {
                        response.msg = "数据未发生改变，请确认后重试！";
                        response.code = "0";
                    }

                }
            }
            catch (Exception ex)
            {
                response.msg = "数据库错误！";
                response.code = "0";
                logger.Error("UpdCcmLossStd 报错", ex);
                return response;
            }
            return response;
        }

        /*
        * 操作：删除
        */

        [HttpPost]
        [Route("stdMgt/delCcmLossStd")]
        public RequestEntity DelCcmLossStd(IList<EP_CCM_LOSS_STD> delModels)
        {
            RequestEntity response = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            try
            {
                using (var dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Records whether any single row failed, so one failing DELETE does not stop
                    // the rest.
                    bool hasFailed = false;
                    foreach (var delModel in delModels)
                    {
                        try
                        {
                            // Each row gets its own DELETE matched on the four key columns. sb is
                            // cleared after every attempt on both the success and failure paths;
                            // otherwise the next statement would be appended to the previous text.
                            sb.AppendLine("DELETE FROM EP_CCM_LOSS_STD WHERE 1=1 ");
                            sb.AppendLine($"AND PLT = '{EscapeSql(delModel.PLT)}' AND PRC_LINE = '{EscapeSql(delModel.PRC_LINE)}' AND THK = '{EscapeSql(delModel.THK)}' AND STLGRD = '{EscapeSql(delModel.STLGRD)}' ");
                            dbContext.Execute(sb.ToString());
                            sb.Length = 0;
                        }
                        catch
                        {
                            sb.Length = 0;
                            hasFailed = true;
                            // Only the model's ToString() text is logged, not the exception, and
                            // the loop moves on to the next row.
                            logger.Error("该条记录删除失败: " + delModel.ToString());
                            continue;
                        }

                    }
                    // An empty list runs no DELETE and reports success. A null list throws when
                    // enumerated, and the outer catch turns that into the database-error response.
                    if (hasFailed)
                    {
                        response.msg = "部分记录删除失败！";
                        response.code = "0";
                    }
                    else
                    {
                        response.msg = "操作成功";
                        response.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                response.msg = "数据库错误！";
                response.code = "0";
                logger.Error("DelCcmLossStd 报错", ex);
                return response;
            }
            return response;
        }
    }

   
}
