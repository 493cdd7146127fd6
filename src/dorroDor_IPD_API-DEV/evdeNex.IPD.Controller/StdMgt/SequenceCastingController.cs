/*
 * Serves POST endpoints under ipd/ipdMr/stdMgt that query, add, update and delete rows of
 * EP_CAST_S2, identified by PLT, PRC_LINE and STLGRD_GRP together. Each call builds SQL text with
 * caller strings passed through EscapeSql, opens its own IDbContext from ObjectContainer under
 * "db", and answers with a RequestEntity whose code is "1" or "0". The query accepts optional
 * substring filters on the three key columns, numeric bounds on MINI and MAXI, and a range on the
 * insert timestamp. An update takes a two-element array, old key first and new values second, and
 * can change all three key columns.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IpdMr.StdMgt;
using dorrodor.IPD.Entity.QueryArgs;
using log4net;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.StdMgt
{
    /// <summary>
    /// Routes resolve to ipd/ipdMr/stdMgt/..., for example ipd/ipdMr/stdMgt/getSequenceCasting.
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class SequenceCastingController : ApiController
    {

        /// <summary>
        /// One logger is shared by all requests, named after this controller type.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Quotes are doubled so values stay inside SQL literals; null passes through and
            // formats as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 序列铸机对应钢种组-获取数据
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost, Route("stdMgt/getSequenceCasting")]
        public RequestEntity GetSequenceCasting(EpCastS2QueryArgs queryArgs)
        {
             
            RequestEntity requestEntity = new RequestEntity();

            StringBuilder strSql = new StringBuilder();
            // Both INS_DATE and UPD_DATE are rebuilt from their stored date and time strings,
            // while the raw time columns are also returned.
            strSql.AppendLine("SELECT PLT,PRC_LINE,STLGRD_GRP,MINI,MAXI,to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP,to_date(UPD_DATE || UPD_TIME,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,UPD_TIME,UPD_EMP FROM EP_CAST_S2 WHERE 1=1");

            // Each filter is added only when its argument is non-blank. A null queryArgs returns
            // every row.
            if (queryArgs != null)
            {
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    strSql.AppendLine(" AND PLT LIKE '%" + EscapeSql(queryArgs.PLT) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.PRC_LINE))
                    strSql.AppendLine(" AND PRC_LINE LIKE '%" + EscapeSql(queryArgs.PRC_LINE) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.STLGRD_GRP))
                    strSql.AppendLine(" AND STLGRD_GRP LIKE '%" + EscapeSql(queryArgs.STLGRD_GRP) + "%'");
                // The bounds are appended unquoted and only after CommonUtils.IsNumber accepts
                // them; otherwise the filter is dropped without notice. MINI 3 with MAXI 8 keeps
                // rows whose MINI is at least 3 and whose MAXI is at most 8.
                if (!string.IsNullOrWhiteSpace(queryArgs.MINI) && CommonUtils.IsNumber(queryArgs.MINI))
                    strSql.AppendLine(" AND MINI >= " + queryArgs.MINI);
                if (!string.IsNullOrWhiteSpace(queryArgs.MAXI) && CommonUtils.IsNumber(queryArgs.MAXI))
                    strSql.AppendLine(" AND MAXI <= " + queryArgs.MAXI);
                // Skipped when ObjectToStr gives a blank string or exactly "0001/1/1 0:00:00",
                // which this check treats as an unset date. The string is then parsed by to_date
                // with the yyyy-mm-dd hh24:mi:ss mask and compared with the rebuilt insert
                // timestamp.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_TIME.ObjectToStr()) && queryArgs.START_TIME.ObjectToStr() != "0001/1/1 0:00:00")
                    strSql.AppendLine(" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + EscapeSql(queryArgs.START_TIME.ObjectToStr()) + "','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(queryArgs.END_TIME.ObjectToStr()) && queryArgs.END_TIME.ObjectToStr() != "0001/1/1 0:00:00")
                    strSql.AppendLine(" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + EscapeSql(queryArgs.END_TIME.ObjectToStr()) + "','yyyy-mm-dd hh24:mi:ss')");
            }


            try
            {
                using (var dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {

                    // Ordering is appended inside the try, after every filter.
                    strSql.AppendLine("Order By STLGRD_GRP,PRC_LINE");

                    // The same SQL runs twice: mapped to EP_CAST_S2 objects for data, and below as
                    // a DataTable used only for its row count.
                    requestEntity.data = dbContext.Query<EP_CAST_S2>(strSql.ToString());

                    DataTable jsonData = dbContext.Query(strSql.ToString());

                    // Finding no rows still returns code "1"; only msg changes.
                    if (jsonData.Rows.Count > 0)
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
                // data is not assigned on this path.
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetSequenceCasting 报错 : ", ex);
            }

            return requestEntity;
        }

        /// <summary>
        /// 序列铸机对应钢种组-添加数据
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost, Route("stdMgt/addSequenceCasting")]
        public RequestEntity AddSequenceCasting(EP_CAST_S2 insertModel)
        {
            RequestEntity requestEntity = new RequestEntity();

            StringBuilder strSql = new StringBuilder();
            DateTime dateTime = DateTime.Now;

            try
            {
                #region 简单参数校验
                // The checks stop at the first failure. PLT must be 1 to 2 characters, PRC_LINE
                // exactly 1, and STLGRD_GRP 1 to 11.
                if (string.IsNullOrEmpty(insertModel.PLT) || insertModel.PLT.Length > 2)
                {
                    requestEntity.msg = "工厂不可为空且长度不可超过2！";
                    requestEntity.code = "0";
                    return requestEntity;
                }

                if (string.IsNullOrEmpty(insertModel.PRC_LINE) || insertModel.PRC_LINE.Length > 1)
                {
                    requestEntity.msg = "机号不可为空且长度不可超过1！";
                    requestEntity.code = "0";
                    return requestEntity;
                }

                if (string.IsNullOrEmpty(insertModel.STLGRD_GRP) || insertModel.STLGRD_GRP.Length > 11)
                {
                    requestEntity.msg = "钢种组不可为空且长度不可超过11！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                // MINI and MAXI are optional. When present, they must pass IsNumber and be at most
                // two characters, so "15" passes and "150" fails.
                if (!string.IsNullOrEmpty(insertModel.MINI) && (!CommonUtils.IsNumber(insertModel.MINI) || insertModel.MINI.Length > 2))
                {
                    requestEntity.msg = "下限长度不可超过2或不是数字!";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (!string.IsNullOrEmpty(insertModel.MAXI) && (!CommonUtils.IsNumber(insertModel.MAXI) || insertModel.MAXI.Length > 2))
                {
                    requestEntity.msg = "上限长度不可超过2或不是数字！";
                    requestEntity.code = "0";
                    return requestEntity;
                }

                //验证数据库是否已存在数据
                strSql.AppendLine("SELECT * FROM EP_CAST_S2 WHERE 1=1 ");
                // The duplicate check matches all three key columns at once.
                strSql.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND STLGRD_GRP = '{2}' ", EscapeSql(insertModel.PLT), EscapeSql(insertModel.PRC_LINE), EscapeSql(insertModel.STLGRD_GRP)));

                #endregion

                // Server time overwrites any client-supplied INS_DATE and INS_TIME.
                insertModel.INS_DATE = dateTime.ToString("yyyyMMdd");
                insertModel.INS_TIME = dateTime.ToString("HHmmss");

                using (var dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {

                    // The duplicate check and the insert are separate statements on one context.
                    DataTable dt = dbContext.Query(strSql.ToString());

                    if (dt.Rows.Count > 0)
                    {
                        requestEntity.msg = "数据已存在，请确认后重试！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }

                    // Only a positive affected-row count sets a success msg and code.
                    if (dbContext.Insert<EP_CAST_S2>(insertModel) > 0)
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
                logger.Error("AddSequenceCasting 报错 : ", ex);
            }

            return requestEntity;
        }

        /// <summary>
        /// 序列铸机对应钢种组-更新
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost, Route("stdMgt/updSequenceCasting")]
        public RequestEntity UpdSequenceCasting(IList<EP_CAST_S2> requestData)
        {

            // requestData[0] carries the current key and requestData[1] the replacement values.
            RequestEntity requestEntity = new RequestEntity();

            DataTable dt = new DataTable();
            DataTable dd = new DataTable();

            StringBuilder queryNew = new StringBuilder();
            StringBuilder queryOld = new StringBuilder();

            // Null or fewer than two elements is rejected. Extra elements beyond the second are
            // ignored.
            if (requestData == null || requestData.Count < 2)
            {
                requestEntity.msg = "传入的参数与需求参数不一致！";
                requestEntity.code = "0";
                return requestEntity;
            }

            //更新时间
            DateTime dateTime = DateTime.Now;
            // This runs outside the try. If requestData[1] is null, the exception here is not
            // turned into a code "0" response.
            requestData[1].UPD_DATE = dateTime.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = dateTime.ToString("HHmmss");

            #region 简单参数校验
            // These checks also run outside the try and return before any database access.
            if (string.IsNullOrEmpty(requestData[1].PLT) || requestData[1].PLT.Length > 2)
            {
                requestEntity.msg = "工厂不可为空且长度不可超过2！";
                requestEntity.code = "0";
                return requestEntity;
            }

            if (string.IsNullOrEmpty(requestData[1].PRC_LINE) || requestData[1].PRC_LINE.Length > 1)
            {
                requestEntity.msg = "机号不可为空且长度不可超过1！";
                requestEntity.code = "0";
                return requestEntity;
            }

            if (string.IsNullOrEmpty(requestData[1].STLGRD_GRP) || requestData[1].STLGRD_GRP.Length > 11)
            {
                requestEntity.msg = "钢种组不可为空且长度不可超过11！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (!string.IsNullOrEmpty(requestData[1].MINI) && (!CommonUtils.IsNumber(requestData[1].MINI) || requestData[1].MINI.Length > 2))
            {
                requestEntity.msg = "下限长度不可超过2或不是数字!";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (!string.IsNullOrEmpty(requestData[1].MAXI) && (!CommonUtils.IsNumber(requestData[1].MAXI) || requestData[1].MAXI.Length > 2))
            {
                requestEntity.msg = "上限长度不可超过2或不是数字！";
                requestEntity.code = "0";
                return requestEntity;
            }

            #endregion
            try
            {
                using (var dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    //拼接验证主键新值SQL
                    queryNew.AppendLine("SELECT * FROM EP_CAST_S2 WHERE 1=1 ");
                    // Unlike the code table, all three key parts come from element 1, so any of
                    // them may change.
                    queryNew.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND STLGRD_GRP = '{2}' ", EscapeSql(requestData[1].PLT), EscapeSql(requestData[1].PRC_LINE), EscapeSql(requestData[1].STLGRD_GRP)));

                    //拼接旧主键SQL
                    queryOld.AppendLine("SELECT * FROM EP_CAST_S2 WHERE 1=1 ");
                    queryOld.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND STLGRD_GRP = '{2}' ", EscapeSql(requestData[0].PLT), EscapeSql(requestData[0].PRC_LINE), EscapeSql(requestData[0].STLGRD_GRP)));

                    // dt holds rows at the new key, and dd holds the row being edited at the old
                    // key.
                    dt = dbContext.Query(queryNew.ToString());
                    dd = dbContext.Query(queryOld.ToString());

                    // The update is rejected when the new key already has rows and
                    // CompareDataTable reports them as differing from the old-key rows. Keeping
                    // the key unchanged queries the same row twice.
                    if (dt.Rows.Count > 0 && !CommonUtils.CompareDataTable(dt, dd))
                    {
                        requestEntity.msg = "数据已存在，请确认后重试！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }

                    //更新语句
                    string sql = "UPDATE EP_CAST_S2 SET " +
                       string.Format("  PLT = '{0}' , PRC_LINE = '{1}' , STLGRD_GRP = '{2}' , MINI = '{3}' , MAXI = '{4}' , UPD_DATE = '{5}',UPD_TIME='{6}',UPD_EMP = '{7}' ",
                       EscapeSql(requestData[1].PLT), EscapeSql(requestData[1].PRC_LINE), EscapeSql(requestData[1].STLGRD_GRP), EscapeSql(requestData[1].MINI), EscapeSql(requestData[1].MAXI), requestData[1].UPD_DATE, requestData[1].UPD_TIME, EscapeSql(requestData[1].UPD_EMP));

                    //sql条件
                    sql += string.Format("WHERE 1=1 AND PLT = '{0}' AND PRC_LINE = '{1}' AND STLGRD_GRP = '{2}'  ", EscapeSql(requestData[0].PLT), EscapeSql(requestData[0].PRC_LINE), EscapeSql(requestData[0].STLGRD_GRP));

                    // MINI and MAXI are written as quoted strings, and a null field becomes ''.
                    // INS columns are left untouched, while UPD_DATE and UPD_TIME always change,
                    // so a matched row counts as affected. Zero means no row had the old key.
                    if (dbContext.Execute(sql) > 0)
                    {
                        requestEntity.msg = "操作成功";
                        requestEntity.code = "1";
                    }
                    else
                    {
                        requestEntity.msg = "数据未发生改变，请确认后重试！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }

                    // The return inside using disposes the context before the response leaves.
                    return requestEntity;

                }





            }
            catch (Exception ex)
            {

                // Only database and SQL failures reach here, since validation ran before the try.
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("UpdSequenceCasting 报错", ex);

                return requestEntity;
            }




        }

        /// <summary>
        /// 序列铸机对应钢种组-删除
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost, Route("stdMgt/delSequenceCasting")]
        public RequestEntity DelSequenceCasting(EP_CAST_S2 delModel)
        {
            // Only PLT, PRC_LINE and STLGRD_GRP from delModel are used.
            RequestEntity requestEntity = new RequestEntity();

            StringBuilder strSql = new StringBuilder();

            try
            {
                strSql.AppendLine("DELETE FROM EP_CAST_S2 WHERE 1=1 ");
                // All three key parts are required in the WHERE clause, so only that exact
                // combination is removed.
                strSql.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND STLGRD_GRP = '{2}' ", EscapeSql(delModel.PLT), EscapeSql(delModel.PRC_LINE), EscapeSql(delModel.STLGRD_GRP)));

                using (var dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The returned count is ignored, so success is reported even when no row
                    // matched.
                    dbContext.Execute(strSql.ToString());
                    requestEntity.msg = "操作成功";
                    requestEntity.code = "1";

                }
            }
            catch (Exception ex)
            {
                // A null delModel also lands here, through the Format call inside the try.
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("DelSequenceCasting 报错", ex);
            }

            return requestEntity;

        }



    }
}
