/*
 * Serves four POST endpoints under ipd/ipdMr/stdMgt that read, insert, update and delete rows of
 * the EP_CHARGE_S2 table, where a row is identified by the three columns PLT, PRC_LINE and
 * MLT_TOT_PROC_CD. Each action builds its SQL as text, passes text values through EscapeSql, and
 * opens a new IDbContext from ObjectContainer under the name "db" for that request only. The
 * outcome goes back in a RequestEntity, where code "0" marks a rejected request or a caught
 * exception. Insert and update run the same field checks and look up the target key first, so that
 * they refuse to create a duplicate key.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IpdMr.StdMgt;
using log4net;
using Newtonsoft.Json;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller
{
    [RoutePrefix("ipd/ipdMr")]
    public class MeltOrgController : ApiController
    {
        /// <summary>
        /// Shared by all actions; each catch block logs the exception here before returning the
        /// generic database-error reply.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Doubles each single quote so that a value can sit inside a quoted SQL literal, for
        /// example O'B becomes O''B. Null stays null, and string.Format then writes it as empty
        /// text, giving ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds a filtered SELECT from the optional query arguments and returns the matching rows
        /// in data. A null queryArgs adds no filters and returns the whole table.
        /// </summary>
        [HttpPost]
        [Route("stdMgt/getMeltOrg")]
        public RequestEntity GetMeltOrg(EpChargeS2QueryArgs queryArgs)
        {
            RequestEntity resultModel = new RequestEntity();

            StringBuilder sqlstr = new StringBuilder();
            // WHERE 1=1 lets every optional filter below start with AND, whether or not an earlier
            // filter was added.
            sqlstr.AppendLine(@"SELECT PLT,PRC_LINE,MLT_TOT_PROC_CD,MINI,MAXI,RETURN_RATIO,to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP,to_date(UPD_DATE || UPD_TIME,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,UPD_TIME,UPD_EMP FROM EP_CHARGE_S2 WHERE 1=1");
            if (queryArgs != null)
            {
                // The text filters are substring matches. For example, PLT "A1" appends AND PLT
                // LIKE '%A1%', so a plant code such as "XA1" also matches.
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    sqlstr.AppendLine(" AND PLT LIKE '%" + EscapeSql(queryArgs.PLT) + "%'");

                if (!string.IsNullOrWhiteSpace(queryArgs.PRC_LINE))
                    sqlstr.AppendLine(" AND PRC_LINE LIKE '%" + EscapeSql(queryArgs.PRC_LINE) + "%'");

                if (!string.IsNullOrWhiteSpace(queryArgs.MLT_TOT_PROC_CD))
                    sqlstr.AppendLine(" AND MLT_TOT_PROC_CD LIKE '%" + EscapeSql(queryArgs.MLT_TOT_PROC_CD) + "%'");

                // Numeric bounds are appended without quotes, so each is added only when
                // CommonUtils.IsNumber accepts the text. Otherwise the bound is silently dropped
                // and the search is not rejected.
                if (!string.IsNullOrWhiteSpace(queryArgs.MINI) && CommonUtils.IsNumber(queryArgs.MINI))
                    sqlstr.AppendLine(" AND MINI >= " + queryArgs.MINI);

                if (!string.IsNullOrWhiteSpace(queryArgs.MAXI) && CommonUtils.IsNumber(queryArgs.MAXI))
                    sqlstr.AppendLine(" AND MAXI <= " + queryArgs.MAXI);

                // START_RETURN_RATIO and END_RETURN_RATIO both bound the single RETURN_RATIO
                // column, giving an inclusive range.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_RETURN_RATIO) && CommonUtils.IsNumber(queryArgs.START_RETURN_RATIO))
                    sqlstr.AppendLine(" AND RETURN_RATIO >= " + queryArgs.START_RETURN_RATIO);

                if (!string.IsNullOrWhiteSpace(queryArgs.END_RETURN_RATIO) && CommonUtils.IsNumber(queryArgs.END_RETURN_RATIO))
                    sqlstr.AppendLine(" AND RETURN_RATIO <= " + queryArgs.END_RETURN_RATIO);

                // A time whose string form equals the literal "0001/1/1 0:00:00" is treated as no
                // bound. Any other value is passed to Oracle's to_date with the 'yyyy-mm-dd
                // hh24:mi:ss' mask, so its string form has to parse under that mask or the query
                // fails and ends in the catch.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sqlstr.AppendLine(" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.START_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");

                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sqlstr.AppendLine(" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.END_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
            }

            try
            {

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The ORDER BY is appended here, after all filters, so both queries below
                    // return rows sorted by PRC_LINE.
                    sqlstr.AppendLine("Order By PRC_LINE ");
                    // The same SQL runs twice: once mapped to EP_CHARGE_S2 objects for the reply,
                    // and once as a DataTable whose row count picks the message.
                    resultModel.data = db.Query<EP_CHARGE_S2>(sqlstr.ToString());

                    DataTable Table = db.Query(sqlstr.ToString());
                    if (Table.Rows.Count > 0)
                    {
                        resultModel.msg = "操作成功！";
                        resultModel.code = "1";
                    }
                    else
                    {
                        // An empty result still returns code "1"; only the message differs from
                        // the case where rows are found.
                        resultModel.msg = "未找到查询所需数据！";
                        resultModel.code = "1";
                    }
                }

            }
            catch (Exception ex)
            {
                resultModel.msg = "数据库错误！";
                resultModel.code = "0";
                logger.Error("GetMeltOrg 报错 : ", ex);
            }

            return resultModel;
        }

        /// <summary>
        /// Inserts one row after checking field lengths and numeric formats and confirming the key
        /// is not already present. A null body throws inside the try and returns the database-error
        /// reply.
        /// </summary>
        [HttpPost]
        [Route("stdMgt/addMeltOrg")]
        public RequestEntity AddMeltOrg(EP_CHARGE_S2 insertModel)
        {
            RequestEntity resultModel = new RequestEntity();

            StringBuilder sqlstr = new StringBuilder();
            DateTime date = System.DateTime.Now;
            try
            {

                // PLT may hold at most 2 characters, PRC_LINE exactly 1, and MLT_TOT_PROC_CD up to
                // 8. All three are required because together they form the duplicate-check key.
                if (string.IsNullOrEmpty(insertModel.PLT) || insertModel.PLT.Length > 2)
                {
                    resultModel.msg = "工厂不可为空且长度不可超过2！";
                    resultModel.code = "0";
                    return resultModel;
                }

                if (string.IsNullOrEmpty(insertModel.PRC_LINE) || insertModel.PRC_LINE.Length > 1)
                {
                    resultModel.msg = "机号不可为空且长度不可超过1！";
                    resultModel.code = "0";
                    return resultModel;
                }

                if (string.IsNullOrEmpty(insertModel.MLT_TOT_PROC_CD) || insertModel.MLT_TOT_PROC_CD.Length > 8)
                {
                    resultModel.msg = "炼钢工艺流程不可为空且长度不可超过8！";
                    resultModel.code = "0";
                    return resultModel;
                }

                // MINI, MAXI and RETURN_RATIO are optional. When one is present it must pass
                // IsNumber and stay within its length limit: 15 characters for the bounds and 5
                // for the ratio.
                if (!string.IsNullOrEmpty(insertModel.MINI))
                    if (insertModel.MINI.Length > 15 || !CommonUtils.IsNumber(insertModel.MINI))
                    {
                        resultModel.msg = "下限长度不可超过15或不是数字！";
                        resultModel.code = "0";
                        return resultModel;
                    }

                if (!string.IsNullOrEmpty(insertModel.MAXI))
                    if (insertModel.MAXI.Length > 15 || !CommonUtils.IsNumber(insertModel.MAXI))
                    {
                        resultModel.msg = "上限长度不可超过15或不是数字！";
                        resultModel.code = "0";
                        return resultModel;
                    }

                if (!string.IsNullOrEmpty(insertModel.RETURN_RATIO))
                    if (insertModel.RETURN_RATIO.Length > 5 || !CommonUtils.IsNumber(insertModel.RETURN_RATIO))
                    {
                        resultModel.msg = "收得率长度不可超过5或不是数字！";
                        resultModel.code = "0";
                        return resultModel;
                    }

                // Exact-match lookup on the three key columns. Any row returned means the insert
                // would duplicate a key, so it is refused.
                sqlstr.AppendLine("SELECT * FROM EP_CHARGE_S2 WHERE 1=1 ");
                sqlstr.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND MLT_TOT_PROC_CD = '{2}'  ",
                               EscapeSql(insertModel.PLT),
                               EscapeSql(insertModel.PRC_LINE),
                               EscapeSql(insertModel.MLT_TOT_PROC_CD)));

                // The insert timestamp is written onto the model itself as eight-digit date text
                // and six-digit time text. For example, 14:05:09 becomes "140509".
                insertModel.INS_DATE = date.ToString("yyyyMMdd");
                insertModel.INS_TIME = date.ToString("HHmmss");

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    DataTable Table = db.Query(sqlstr.ToString());
                    if (Table.Rows.Count > 0)
                    {
                        resultModel.msg = "数据已存在，请确认后重试！";
                        resultModel.code = "0";
                        return resultModel;
                    }

                    // If Insert reports zero rows affected, msg and code are left unset in the
                    // reply.
                    int res = db.Insert<EP_CHARGE_S2>(insertModel);
                    if (res > 0)
                    {
                        resultModel.msg = "操作成功";
                        resultModel.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                resultModel.msg = "数据库错误！";
                resultModel.code = "0";
                logger.Error("AddMeltOrg 报错 : ", ex);
            }

            return resultModel;
        }

        /// <summary>
        /// Updates one row. requestData[0] carries the current key used in the WHERE clause, and
        /// requestData[1] carries the new values. The list needs at least two elements; the
        /// indexing and the checks below run outside the try, so any exception there leaves the
        /// method instead of becoming a reply.
        /// </summary>
        [HttpPost]
        [Route("stdMgt/updMeltOrg")]
        public RequestEntity UpdMeltOrg(System.Collections.Generic.IList<EP_CHARGE_S2> requestData)
        {
            RequestEntity resultModel = new RequestEntity();

            DataTable Table = new DataTable();
            DataTable Table2 = new DataTable();
            StringBuilder updateModel = new StringBuilder();
            StringBuilder updateModel2 = new StringBuilder();

            DateTime date = System.DateTime.Now;
            // The update time is stamped onto the new-values element before validation, so it is
            // set even when a check below rejects the request.
            requestData[1].UPD_DATE = date.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = date.ToString("HHmmss");

            if (string.IsNullOrEmpty(requestData[1].PLT) || requestData[1].PLT.Length > 2)
            {
                resultModel.msg = "工厂不可为空且长度不可超过2！";
                resultModel.code = "0";
                return resultModel;
            }

            if (string.IsNullOrEmpty(requestData[1].PRC_LINE) || requestData[1].PRC_LINE.Length > 1)
            {
                resultModel.msg = "机号不可为空且长度不可超过1！";
                resultModel.code = "0";
                return resultModel;
            }

            if (string.IsNullOrEmpty(requestData[1].MLT_TOT_PROC_CD) || requestData[1].MLT_TOT_PROC_CD.Length > 8)
            {
                resultModel.msg = "炼钢工艺流程不可为空且长度不可超过8！";
                resultModel.code = "0";
                return resultModel;
            }

            if (!string.IsNullOrEmpty(requestData[1].MINI))
                if (requestData[1].MINI.Length > 15 || !CommonUtils.IsNumber(requestData[1].MINI))
                {
                    resultModel.msg = "下限长度不可超过15或不是数字！";
                    resultModel.code = "0";
                    return resultModel;
                }

            if (!string.IsNullOrEmpty(requestData[1].MAXI))
                if (requestData[1].MAXI.Length > 15 || !CommonUtils.IsNumber(requestData[1].MAXI))
                {
                    resultModel.msg = "上限长度不可超过15或不是数字！";
                    resultModel.code = "0";
                    return resultModel;
                }

            if (!string.IsNullOrEmpty(requestData[1].RETURN_RATIO))
                if (requestData[1].RETURN_RATIO.Length > 5 || !CommonUtils.IsNumber(requestData[1].RETURN_RATIO))
                {
                    resultModel.msg = "收得率长度不可超过5或不是数字！";
                    resultModel.code = "0";
                    return resultModel;
                }

            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    updateModel.AppendLine("SELECT * FROM EP_CHARGE_S2 WHERE 1=1 ");
                    updateModel.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND MLT_TOT_PROC_CD = '{2}'  ",
                               EscapeSql(requestData[1].PLT),
                               EscapeSql(requestData[1].PRC_LINE),
                               EscapeSql(requestData[1].MLT_TOT_PROC_CD)));

                    updateModel2.AppendLine("SELECT * FROM EP_CHARGE_S2 WHERE 1=1 ");
                    updateModel2.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND MLT_TOT_PROC_CD = '{2}'  ",
                               EscapeSql(requestData[0].PLT),
                               EscapeSql(requestData[0].PRC_LINE),
                               EscapeSql(requestData[0].MLT_TOT_PROC_CD)));

                    // Table holds the rows at the new key and Table2 the rows at the old key.
                    Table = db.Query(updateModel.ToString());
                    Table2 = db.Query(updateModel2.ToString());

                    // If the new key already exists and its rows differ from the old key's rows,
                    // the key would collide with another record, so the update is refused. When
                    // the key is unchanged, both queries return the same row and CompareDataTable
                    // lets the update proceed.
                    if (Table.Rows.Count > 0)
                    {
                        if (!CommonUtils.CompareDataTable(Table, Table2))
                        {
                            resultModel.msg = "数据已存在，请确认后重试！";
                            resultModel.code = "0";
                            return resultModel;
                        }
                    }

                    // Every column, the key included, is overwritten from requestData[1], and
                    // numeric fields are written as quoted text. UPD_EMP comes from the request
                    // rather than being set here.
                    int res = db.Execute("UPDATE EP_CHARGE_S2 SET "
                                       + string.Format("  PLT = '{0}' , PRC_LINE = '{1}' , MLT_TOT_PROC_CD = '{2}' , MINI = '{3}' , MAXI = '{4}' , RETURN_RATIO = '{5}', UPD_DATE = '{6}',UPD_TIME='{7}',UPD_EMP = '{8}' ",
                                          EscapeSql(requestData[1].PLT),
                                          EscapeSql(requestData[1].PRC_LINE),
                                          EscapeSql(requestData[1].MLT_TOT_PROC_CD),
                                          EscapeSql(requestData[1].MINI),
                                          EscapeSql(requestData[1].MAXI),
                                          EscapeSql(requestData[1].RETURN_RATIO),
                                          EscapeSql(requestData[1].UPD_DATE),
                                          EscapeSql(requestData[1].UPD_TIME),
                                          EscapeSql(requestData[1].UPD_EMP))
                                       + string.Format("WHERE 1=1 AND PLT = '{0}' AND PRC_LINE = '{1}' AND MLT_TOT_PROC_CD = '{2}' ",
                                          EscapeSql(requestData[0].PLT),
                                          EscapeSql(requestData[0].PRC_LINE),
                                          EscapeSql(requestData[0].MLT_TOT_PROC_CD)));

                    if (res > 0)
                    {
                        resultModel.msg = "操作成功";
                        resultModel.code = "1";
                    }
                    else
                    {
                        // Zero affected rows means no row matched the old key from requestData[0].
                        resultModel.msg = "数据未发生改变，请确认后重试！";
                        resultModel.code = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                resultModel.msg = "数据库错误！";
                resultModel.code = "0";
                logger.Error("UpdMeltOrg 报错", ex);
            }


            return resultModel;
        }

        /// <summary>
        /// Deletes rows by the exact three-column key. Zero affected rows returns code "0", and a
        /// null body ends in the catch.
        /// </summary>
        [HttpPost]
        [Route("stdMgt/delMeltOrg")]
        public RequestEntity DelMeltOrg(EP_CHARGE_S2 delModel)
        {
            RequestEntity resultModel = new RequestEntity();

            StringBuilder deleteModel = new StringBuilder();
            try
            {
                // Only the key columns are read from delModel; the other fields in the body have
                // no effect on which rows are deleted.
                deleteModel.AppendLine("DELETE FROM EP_CHARGE_S2 WHERE 1=1 ");
                deleteModel.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND MLT_TOT_PROC_CD = '{2}'  ",
                               EscapeSql(delModel.PLT),
                               EscapeSql(delModel.PRC_LINE),
                               EscapeSql(delModel.MLT_TOT_PROC_CD)));

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    int res = db.Execute(deleteModel.ToString());
                    if (res > 0)
                    {
                        resultModel.msg = "操作成功";
                        resultModel.code = "1";
                    }
                    else
                    {
                        resultModel.msg = "数据未删除";
                        resultModel.code = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                resultModel.msg = "数据库错误！";
                resultModel.code = "0";
                logger.Error("DelMeltOrg 报错", ex);
            }

            return resultModel;
        }

    }
}
