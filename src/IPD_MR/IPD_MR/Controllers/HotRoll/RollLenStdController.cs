/*
 * Serves four HTTP POST endpoints under ipd/ipdMr/hotRoll that list, add, change and remove rows
 * of EP_ASROLL_LEN_STD. Each endpoint returns a RequestEntity whose code is "1" on success and "0"
 * on rejection or database error. Every method builds its SQL text in a StringBuilder, gets an
 * IDbContext named "db" from ObjectContainer and disposes it at the end of a using block. A row is
 * identified by seven columns together: PLT, PRC_LINE, THK_MIN, THK_MAX, STLGRD, ASROLL_WID_MIN
 * and ASROLL_WID_MAX. Add and update check that key against existing rows before writing, and text
 * values pass through Esc before being placed inside quoted literals.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.HotRoll;
using dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs;
using SOA.Objects;
using SOA.Persistent;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web.Http;


namespace dorrodor.IPD.Controller.IPD_MR.HotRoll
{
    [RoutePrefix("ipd/ipdMr")]
    public class RollLenStdController : ApiController
    {
        /// <summary>
        /// One logger is shared by all requests and named after this controller type; every catch
        /// block writes its exception here.
        /// </summary>
        static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'B
        /// becomes O''B; null stays null, which string.Format then writes as an empty string.
        /// </summary>
        private static string Esc(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 轧件长度标准数据查询
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost, Route("hotRoll/getRollLenStd")]
        public RequestEntity GetRollLenStd(EpAsrollLenStdQueryArgs queryArgs)
        {       

            RequestEntity requestEntity = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dataRes = new DataTable();
            // The six audit columns come back as empty strings, not table values. The left join
            // keeps every standard row even when no steel grade detail matches, leaving
            // steel_grd_detail null, and a grade with several matching detail rows yields one
            // result row per match.
            sb.AppendLine("SELECT t.PLT,t.PRC_LINE,t.THK_MIN,t.THK_MAX ,t.ASROLL_LEN_MIN , t.ASROLL_LEN_MAX ,t.STLGRD ,t.ASROLL_WID_MIN ,  t.ASROLL_WID_MAX  ,'' as UPD_DATE,'' UPD_TIME,'' UPD_EMP, '' as INS_DATE,'' INS_TIME,'' INS_EMP,qnc.steel_grd_detail FROM EP_ASROLL_LEN_STD t left join qp_telmerex_chmc  qnc on  qnc.stlgrd=t.stlgrd WHERE 1=1");

            // A null argument applies no filters, so every row is returned; WHERE 1=1 lets each
            // filter begin with AND.
            if (queryArgs != null)
            {
                // Text filters use contains-matching, so a PLT of A matches every plant value
                // containing A.
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    sb.AppendLine(" AND PLT LIKE " + "'%" + Esc(queryArgs.PLT) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.PRC_LINE))
                    sb.AppendLine(" AND PRC_LINE LIKE " + "'%" + Esc(queryArgs.PRC_LINE) + "%'");

                // Numeric bounds are appended unquoted and only when IsNumber accepts the text;
                // otherwise that bound is dropped rather than rejected. Each bound restricts its
                // own column, e.g. THK_MIN 2.5 keeps rows whose THK_MIN is at least 2.5, whatever
                // their THK_MAX.
                if (!string.IsNullOrWhiteSpace(queryArgs.THK_MIN) && CommonUtils.IsNumber(queryArgs.THK_MIN))
                    sb.AppendLine(" AND THK_MIN  >=" + queryArgs.THK_MIN);
                if (!string.IsNullOrWhiteSpace(queryArgs.THK_MAX) && CommonUtils.IsNumber(queryArgs.THK_MAX))
                    sb.AppendLine(" AND THK_MAX  <=" + queryArgs.THK_MAX);
                if (!string.IsNullOrWhiteSpace(queryArgs.ASROLL_LEN_MIN) && CommonUtils.IsNumber(queryArgs.ASROLL_LEN_MIN))
                    sb.AppendLine(" AND ASROLL_LEN_MIN  >=" + queryArgs.ASROLL_LEN_MIN);
                if (!string.IsNullOrWhiteSpace(queryArgs.ASROLL_LEN_MAX) && CommonUtils.IsNumber(queryArgs.ASROLL_LEN_MAX))
                    sb.AppendLine(" AND ASROLL_LEN_MAX  <=" + queryArgs.ASROLL_LEN_MAX);
                // STLGRD is qualified with t. because the joined table also has a stlgrd column.
                if (!string.IsNullOrWhiteSpace(queryArgs.STLGRD))
                    sb.AppendLine(" AND t.STLGRD LIKE " + "'%" + Esc(queryArgs.STLGRD) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.ASROLL_WID_MIN) && CommonUtils.IsNumber(queryArgs.ASROLL_WID_MIN))
                    sb.AppendLine(" AND ASROLL_WID_MIN  >=" + queryArgs.ASROLL_WID_MIN);
                if (!string.IsNullOrWhiteSpace(queryArgs.ASROLL_WID_MAX) && CommonUtils.IsNumber(queryArgs.ASROLL_WID_MAX))
                    sb.AppendLine(" AND ASROLL_WID_MAX  <=" + queryArgs.ASROLL_WID_MAX);
                // The time filter is skipped when the converted text is empty or equals the
                // year-0001 text of an unset date. Otherwise each row's INS_DATE and INS_TIME are
                // joined and compared as an Oracle date against the given value.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sb.AppendLine(" AND to_date(t.INS_DATE || t.INS_TIME,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sb.AppendLine(" AND to_date(t.INS_DATE || t.INS_TIME,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");


            }

            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Sorting is appended only after every WHERE condition has been added, since
                    // ORDER BY must come last.
                    sb.AppendLine("Order By PLT,PRC_LINE");
                    // The same SQL runs twice: the untyped DataTable only supplies the row count
                    // for the message, while the typed list becomes the returned data.
                    dataRes = db.Query(sb.ToString());
                    requestEntity.data = db.Query<EP_ASROLL_LEN_STD>(sb.ToString());
                    // An empty result still returns code 1 and only the message differs, so
                    // callers tell no data apart from failure by msg, not code.
                    if (dataRes.Rows.Count > 0)
                    {
                        requestEntity.msg = "操作成功！";
                        requestEntity.code = "1";
                    }
                    else
                    {
                        requestEntity.msg = "未找到查询所需数据！";
                        requestEntity.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the container or the queries ends as code 0 with a generic
                // message; the details go only to the log.
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetRollLenStd 报错", ex);
            }

            return requestEntity;
        }

        /// <summary>
        /// 轧件长度标准数据增加
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost, Route("hotRoll/addRollLenStd")]
        public RequestEntity AddRollLenStd(EP_ASROLL_LEN_STD insertModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DateTime nowDate = DateTime.Now;
            try
            {

                // Checks run in column order and stop at the first failure, returning code 0 with
                // that column's message, and the database is not touched until all pass. Lengths
                // count characters, so a THK_MIN of 12.345 (six characters) passes and 123.456
                // does not.
                if (string.IsNullOrEmpty(insertModel.PLT) || insertModel.PLT.Length > 2)
                {
                    requestEntity.msg = "工厂不可为空且长度不可超过2！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (string.IsNullOrEmpty(insertModel.PRC_LINE) || insertModel.PRC_LINE.Length > 2)
                {
                    requestEntity.msg = "机号不可为空且长度不可超过1！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (string.IsNullOrEmpty(insertModel.THK_MIN) || !CommonUtils.IsNumber(insertModel.THK_MIN) || insertModel.THK_MIN.Length > 6)
                {
                    requestEntity.msg = "厚度下限值 不可为空且长度不可超过6或不是数字！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (string.IsNullOrEmpty(insertModel.THK_MAX) || !CommonUtils.IsNumber(insertModel.THK_MAX) || insertModel.THK_MAX.Length > 6)
                {
                    requestEntity.msg = "厚度上限值 不可为空且长度不可超过6或不是数字！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                // The two length bounds are optional: an empty value skips both checks and is
                // stored as sent, while a non-empty value must be numeric and at most eight
                // characters.
                if (!string.IsNullOrEmpty(insertModel.ASROLL_LEN_MIN))
                    if (!CommonUtils.IsNumber(insertModel.ASROLL_LEN_MIN) || insertModel.ASROLL_LEN_MIN.Length > 8)
                    {
                        requestEntity.msg = "轧件长度下限 长度不可超过8或不是数字！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }

                if (!string.IsNullOrEmpty(insertModel.ASROLL_LEN_MAX))
                    if (!CommonUtils.IsNumber(insertModel.ASROLL_LEN_MAX) || insertModel.ASROLL_LEN_MAX.Length > 8)
                    {
                        requestEntity.msg = "轧件长度上限 长度不可超过8或不是数字！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }

                if (string.IsNullOrEmpty(insertModel.STLGRD) || insertModel.STLGRD.Length > 11)
                {
                    requestEntity.msg = "钢种不可为空且长度不可超过11！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (string.IsNullOrEmpty(insertModel.ASROLL_WID_MIN) || !CommonUtils.IsNumber(insertModel.ASROLL_WID_MIN) || insertModel.ASROLL_WID_MIN.Length > 6)
                {
                    requestEntity.msg = "坯料宽度下限 不可为空且长度不可超过6或不是数字！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (string.IsNullOrEmpty(insertModel.ASROLL_WID_MAX) || !CommonUtils.IsNumber(insertModel.ASROLL_WID_MAX) || insertModel.ASROLL_WID_MAX.Length > 6)
                {
                    requestEntity.msg = "坯料宽度上限 不可为空且长度不可超过6或不是数字！";
                    requestEntity.code = "0";
                    return requestEntity;
                }


                // The duplicate lookup uses only the seven key columns, so two rows that differ
                // only in ASROLL_LEN_MIN or ASROLL_LEN_MAX count as the same row.
                sb.AppendLine("SELECT * FROM EP_ASROLL_LEN_STD WHERE 1=1 ");
                sb.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND THK_MIN = '{2}' AND THK_MAX = '{3}' AND STLGRD = '{4}' AND ASROLL_WID_MIN = '{5}' AND ASROLL_WID_MAX = '{6}' ",
                    Esc(insertModel.PLT), Esc(insertModel.PRC_LINE), Esc(insertModel.THK_MIN), Esc(insertModel.THK_MAX), Esc(insertModel.STLGRD), Esc(insertModel.ASROLL_WID_MIN), Esc(insertModel.ASROLL_WID_MAX)));



                // Insert stamps use the server's local time as an eight-digit date and a six-digit
                // time; INS_EMP is kept as the caller sent it.
                insertModel.INS_DATE = nowDate.ToString("yyyyMMdd");
                insertModel.INS_TIME = nowDate.ToString("HHmmss");

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    DataTable dt = db.Query(sb.ToString());
                    // Any existing row with the same key rejects the request before the insert is
                    // attempted.
                    if (dt.Rows.Count > 0)
                    {
                        requestEntity.msg = "数据已存在，请确认后重试！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }

                    // If Insert returns zero or less, msg and code keep whatever values a new
                    // RequestEntity starts with.
                    int result = db.Insert<EP_ASROLL_LEN_STD>(insertModel);

                    if (result > 0)
                    {
                        requestEntity.msg = "操作成功";
                        requestEntity.code = "1";
                    }


                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("AddRollLenStd 报错 : ", ex);
            }

            return requestEntity;

        }

        /// <summary>
        /// 轧件长度标准数据修改
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost, Route("hotRoll/updRollLenStd")]
        public RequestEntity UpdRollLenStd(IList<EP_ASROLL_LEN_STD> requestData)
        {
            // requestData carries two rows: index 0 holds the key of the row as it is now and
            // index 1 the new values. Only index 1 is validated and written; index 0 is used only
            // to find the row.
            RequestEntity requestEntity = new RequestEntity();
            DataTable dt = new DataTable();
            DataTable dtUpdComp= new DataTable();
            StringBuilder sb = new StringBuilder();
            StringBuilder sbUpdComp = new StringBuilder();
            DateTime nowDate = DateTime.Now;
            // Update stamps are set on the new row before validation; UPD_EMP comes from the
            // caller.
            requestData[1].UPD_DATE = nowDate.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = nowDate.ToString("HHmmss");

            // Validation mirrors AddRollLenStd and runs before the try, so a rejected request
            // returns without opening a connection.
            if (string.IsNullOrEmpty(requestData[1].PLT) || requestData[1].PLT.Length > 2)
            {
                requestEntity.msg = "工厂不可为空且长度不可超过2！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (string.IsNullOrEmpty(requestData[1].PRC_LINE) || requestData[1].PRC_LINE.Length > 2)
            {
                requestEntity.msg = "机号不可为空且长度不可超过1！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (string.IsNullOrEmpty(requestData[1].THK_MIN) || !CommonUtils.IsNumber(requestData[1].THK_MIN) || requestData[1].THK_MIN.Length > 6)
            {
                requestEntity.msg = "厚度下限值 不可为空且长度不可超过6或不是数字！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (string.IsNullOrEmpty(requestData[1].THK_MAX) || !CommonUtils.IsNumber(requestData[1].THK_MAX) || requestData[1].THK_MAX.Length > 6)
            {
                requestEntity.msg = "厚度上限值 不可为空且长度不可超过6或不是数字！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (!string.IsNullOrEmpty(requestData[1].ASROLL_LEN_MIN))
                if (!CommonUtils.IsNumber(requestData[1].ASROLL_LEN_MIN) || requestData[1].ASROLL_LEN_MIN.Length > 8)
                {
                    requestEntity.msg = "轧件长度下限 长度不可超过8或不是数字！";
                    requestEntity.code = "0";
                    return requestEntity;
                }

            if (!string.IsNullOrEmpty(requestData[1].ASROLL_LEN_MAX))
                if (!CommonUtils.IsNumber(requestData[1].ASROLL_LEN_MAX) || requestData[1].ASROLL_LEN_MAX.Length > 8)
                {
                    requestEntity.msg = "轧件长度上限 长度不可超过8或不是数字！";
                    requestEntity.code = "0";
                    return requestEntity;
                }

            if (string.IsNullOrEmpty(requestData[1].STLGRD) || requestData[1].STLGRD.Length > 11)
            {
                requestEntity.msg = "钢种不可为空且长度不可超过11！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (string.IsNullOrEmpty(requestData[1].ASROLL_WID_MIN) || !CommonUtils.IsNumber(requestData[1].ASROLL_WID_MIN) || requestData[1].ASROLL_WID_MIN.Length > 6)
            {
                requestEntity.msg = "坯料宽度下限 不可为空且长度不可超过6或不是数字！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (string.IsNullOrEmpty(requestData[1].ASROLL_WID_MAX) || !CommonUtils.IsNumber(requestData[1].ASROLL_WID_MAX) || requestData[1].ASROLL_WID_MAX.Length > 6)
            {
                requestEntity.msg = "坯料宽度上限 不可为空且长度不可超过6或不是数字！";
                requestEntity.code = "0";
                return requestEntity;
            }

            try
            {           

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // sb finds rows that already hold the new key, while sbUpdComp finds the row
                    // being edited by its current key.
                    sb.AppendLine("SELECT * FROM EP_ASROLL_LEN_STD WHERE 1=1 ");
                    sb.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND THK_MIN = '{2}' AND THK_MAX = '{3}'  AND STLGRD = '{4}' AND ASROLL_WID_MIN = '{5}' AND ASROLL_WID_MAX = '{6}' ",
                    Esc(requestData[1].PLT), Esc(requestData[1].PRC_LINE), Esc(requestData[1].THK_MIN), Esc(requestData[1].THK_MAX), Esc(requestData[1].STLGRD), Esc(requestData[1].ASROLL_WID_MIN), Esc(requestData[1].ASROLL_WID_MAX)));
                    sbUpdComp.AppendLine("SELECT * FROM EP_ASROLL_LEN_STD WHERE 1=1 ");
                    sbUpdComp.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND THK_MIN = '{2}' AND THK_MAX = '{3}'  AND STLGRD = '{4}' AND ASROLL_WID_MIN = '{5}' AND ASROLL_WID_MAX = '{6}' ",
                    Esc(requestData[0].PLT), Esc(requestData[0].PRC_LINE), Esc(requestData[0].THK_MIN), Esc(requestData[0].THK_MAX), Esc(requestData[0].STLGRD), Esc(requestData[0].ASROLL_WID_MIN), Esc(requestData[0].ASROLL_WID_MAX)));
                    dt = db.Query(sb.ToString());
                    dtUpdComp = db.Query(sbUpdComp.ToString());
                    // A row holding the new key blocks the update only when
                    // CommonUtils.CompareDataTable returns false for the two results. An edit that
                    // keeps the key unchanged therefore depends on that comparison accepting two
                    // results that contain the same row.
                    if (dt.Rows.Count > 0)
                    {
                        if (!CommonUtils.CompareDataTable(dt, dtUpdComp))
                        {
                            requestEntity.msg = "数据已存在，请确认后重试！";
                            requestEntity.code = "0";
                            return requestEntity;
                        }
                    }
                    // All nine data columns plus the update stamps are overwritten from index 1,
                    // and empty length bounds are written as ''. The WHERE clause matches index
                    // 0's seven key columns, so the key itself can change.
                    int updResult = db.Execute("UPDATE EP_ASROLL_LEN_STD SET " +
                     string.Format("  PLT = '{0}' , PRC_LINE = '{1}' , THK_MIN = '{2}' , THK_MAX = '{3}'  , ASROLL_LEN_MIN = '{4}' ,ASROLL_LEN_MAX = '{5}' , STLGRD = '{6}' , ASROLL_WID_MIN = '{7}',ASROLL_WID_MAX = '{8}', UPD_DATE = '{9}',UPD_TIME='{10}',UPD_EMP = '{11}' ",
                        Esc(requestData[1].PLT), Esc(requestData[1].PRC_LINE), Esc(requestData[1].THK_MIN), Esc(requestData[1].THK_MAX), Esc(requestData[1].ASROLL_LEN_MIN), Esc(requestData[1].ASROLL_LEN_MAX), Esc(requestData[1].STLGRD), Esc(requestData[1].ASROLL_WID_MIN), Esc(requestData[1].ASROLL_WID_MAX), requestData[1].UPD_DATE, requestData[1].UPD_TIME, Esc(requestData[1].UPD_EMP))
                        +
                        string.Format("WHERE PLT = '{0}' AND PRC_LINE = '{1}' AND THK_MIN = '{2}' AND THK_MAX = '{3}'  AND STLGRD = '{4}' AND ASROLL_WID_MIN = '{5}' AND ASROLL_WID_MAX = '{6}' ",
                        Esc(requestData[0].PLT), Esc(requestData[0].PRC_LINE), Esc(requestData[0].THK_MIN), Esc(requestData[0].THK_MAX), Esc(requestData[0].STLGRD), Esc(requestData[0].ASROLL_WID_MIN), Esc(requestData[0].ASROLL_WID_MAX)));

                    // Zero affected rows, e.g. when index 0's key no longer matches any row,
                    // returns code 0.
                    if (updResult > 0)
                    {
                        requestEntity.msg = "操作成功";
                        requestEntity.code = "1";
                    }
                    else
                    {
                        requestEntity.msg = "数据未发生改变，请确认后重试！";
                        requestEntity.code = "0";
                    }
                    return requestEntity;
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("UpdRollLenStd 报错", ex);
            }

            return requestEntity;
        }

        /// <summary>
        /// 轧件长度标准数据删除
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost, Route("hotRoll/delRollLenStd")]
        public RequestEntity DelRollLenStd(EP_ASROLL_LEN_STD delModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder sb = new StringBuilder();

            try
            {
                // Deletes every row matching the seven key columns, with no validation first; a
                // null key field is written as an empty literal.
                sb.AppendLine("DELETE FROM EP_ASROLL_LEN_STD WHERE 1=1 ");
                sb.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND THK_MIN = '{2}' AND THK_MAX = '{3}' AND STLGRD = '{4}' AND ASROLL_WID_MIN = '{5}' AND ASROLL_WID_MAX = '{6}' ",
                Esc(delModel.PLT), Esc(delModel.PRC_LINE), Esc(delModel.THK_MIN), Esc(delModel.THK_MAX), Esc(delModel.STLGRD), Esc(delModel.ASROLL_WID_MIN), Esc(delModel.ASROLL_WID_MAX)));

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {


                    // The affected-row count is not read, so code 1 is returned even when no row
                    // matched.
                    db.Execute(sb.ToString());

                    requestEntity.msg = "操作成功";
                    requestEntity.code = "1";


                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("DelRollLenStd 报错", ex);
            }


            return requestEntity;
        }


    }
}
