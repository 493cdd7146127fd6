/*
 * Exposes POST endpoints under ipd/ipdMr/basic that read, add, update and delete rows of table
 * ZP_CD, whose rows are identified by the pair CD_MANA_NO plus CD. Each action builds its SQL as
 * text, runs every caller-supplied string through EscapeSql, and then opens its own IDbContext
 * from ObjectContainer under the name "db", disposing it when the using block ends. Results come
 * back in a RequestEntity. Its code is "1" on success and "0" on a validation or database failure,
 * and msg holds the Chinese message. Exceptions are logged and turned into that response rather
 * than rethrown. Apart from the static logger, nothing is shared between calls, so the actions may
 * be called in any order.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.Basic.QueryArgs;
using dorrodor.IPD.Entity.IpdMr.Basic;
using dorrodor.IPD.Entity.IpdMr.StdMgt;
using dorrodor.IPD.Entity.QueryArgs;
using log4net;
using Newtonsoft.Json;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web.Http;


namespace dorrodor.IPD.Controller.Basic
{
    /// <summary>
    /// Each action's Route is joined to this prefix, so the query endpoint answers at
    /// ipd/ipdMr/basic/getBasicCode.
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class BasicCodeController : ApiController
    {

        /// <summary>
        /// Resolved once through reflection to the declaring type and shared by all requests, since
        /// it is static.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubling each quote keeps the value inside a quoted SQL literal: O'Neil becomes
            // O''Neil. Null is passed back as null, and concatenating or formatting null yields an
            // empty string, so a null field becomes the literal ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 代码-获取数据
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost, Route("basic/getBasicCode")]
        public RequestEntity GetBasicCode(ZpCdQueryArgs queryArgs)
        {

            // The same response object collects msg, code and, on success, data. Every exit path
            // returns it.
            RequestEntity requestEntity = new RequestEntity();

            StringBuilder strSql = new StringBuilder();
            DataTable jsonData = new DataTable();

            // INS_DATE in the result is rebuilt from the stored date and time strings through
            // Oracle's to_date, while INS_TIME is still returned as its own column. WHERE 1=1 lets
            // every later condition start with AND.
            strSql.AppendLine("SELECT CD_MANA_NO,CD,CD_SHORT_NAME,CD_NAME,CD_SHORT_ENG,CD_FULL_ENG,APLY_STD,APPLICATION_STD,to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP FROM ZP_CD WHERE 1=1");

            // A null queryArgs adds no filter at all, so every ZP_CD row is returned. Otherwise
            // the CD_MANA_NO equality is always added, even when that property is null or blank;
            // in that case it is compared with the empty literal ''.
            if (queryArgs != null)
            {
                strSql.AppendLine(" AND CD_MANA_NO ='" + EscapeSql(queryArgs.CD_MANA_NO) + "'");
   
                // The keyword is matched as a substring against six columns joined by OR. The
                // parentheses keep this OR group under the CD_MANA_NO condition. For keyword AB,
                // each column gets LIKE '%AB%'. EscapeSql only doubles quotes, so a % or _ in the
                // keyword still acts as a LIKE wildcard.
                if (!string.IsNullOrWhiteSpace(queryArgs.QueryArgs))
                {
                    strSql.AppendLine(" AND ( CD LIKE '%" + EscapeSql(queryArgs.QueryArgs) + "%'");
                    strSql.AppendLine(" OR CD_SHORT_NAME LIKE '%" + EscapeSql(queryArgs.QueryArgs) + "%'");
                    strSql.AppendLine(" OR CD_NAME LIKE '%" + EscapeSql(queryArgs.QueryArgs) + "%'");
                    strSql.AppendLine(" OR CD_SHORT_ENG LIKE '%" + EscapeSql(queryArgs.QueryArgs) + "%'");
                    strSql.AppendLine(" OR CD_FULL_ENG LIKE '%" + EscapeSql(queryArgs.QueryArgs) + "%'");
                    strSql.AppendLine(" OR APLY_STD LIKE '%" + EscapeSql(queryArgs.QueryArgs) + "%' )");
                }
            }
            

            try
            {
                // The context is disposed by using on every exit, including when Query throws.
                using (var dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY is appended last, after all filters. AppendLine has already ended
                    // the previous line, so the clause starts on a new line.
                    strSql.AppendLine("Order By CD ASC");

                    // The same SQL runs twice: here as a raw DataTable, used only to count rows,
                    // and below mapped to ZP_CD objects for data.
                    jsonData = dbContext.Query(strSql.ToString());

                    requestEntity.data = dbContext.Query<ZP_CD>(strSql.ToString());

                    // An empty result still returns code "1". Only msg tells "no data" apart from
                    // "found".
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
                // This path also covers failures in resolving the context. data is not assigned
                // here.
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetBasicCode 报错", ex);
            }

            return requestEntity;
        }

        /// <summary>
        /// 代码-按代码管理号获取数据列表
        /// </summary>
        /// <param name="CD_MANA_NO"></param>
        /// <returns></returns>
        [HttpPost, Route("basic/getBasicCodeList")]
        public IList<ZP_CD> GetBasicCodeList(string CD_MANA_NO)
        {
            // Unlike the other actions, this one returns a bare list, with no ORDER BY. CD_MANA_NO
            // is a simple type, so Web API binds it from the URI query string rather than the POST
            // body.
            StringBuilder strSql = new StringBuilder();

            // Starts out empty and stays empty if the query throws, so a caller sees the same
            // result for "no rows" and "database error".
            IList<ZP_CD> list = new List<ZP_CD>();

            strSql.AppendLine("SELECT * FROM ZP_CD WHERE 1=1");
            strSql.AppendLine(" AND CD_MANA_NO ='" + EscapeSql(CD_MANA_NO) + "'");

            try
            {
                using (var dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {


                     list  = dbContext.Query<ZP_CD>(strSql.ToString());

                }
            }
            catch (Exception ex)
            {
                logger.Error("GetBasicCode 报错", ex);
            }
            return list;

        }

        /// <summary>
        /// 代码-添加数据
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost, Route("basic/addBasicCode")]
        public RequestEntity AddBasicCode(ZP_CD insertModel)
        {
            // If insertModel is null, the first check below throws. The catch then answers with
            // the database error message and code "0".
            RequestEntity requestEntity = new RequestEntity();

            StringBuilder strSql = new StringBuilder();

            DataTable dt = new DataTable();

            DateTime dateTime = DateTime.Now;

            try
            {

                #region 简单参数校验
                // The checks run in order and return at the first failure, so only one message
                // comes back. CD_MANA_NO must be 1 to 5 characters and CD 1 to 15.
                if (string.IsNullOrEmpty(insertModel.CD_MANA_NO) || insertModel.CD_MANA_NO.Length > 5)
                {
                    requestEntity.msg = "代码管理号不可为空且长度不可超过5！";
                    requestEntity.code = "0";
                    return requestEntity;
                }

                if (string.IsNullOrEmpty(insertModel.CD) || insertModel.CD.Length > 15)
                {
                    requestEntity.msg = "代码不可为空且长度不可超过15！";
                    requestEntity.code = "0";
                    return requestEntity;
                }

                // Optional text fields are checked only when non-empty, so null or "" passes. The
                // limits are 500, 500, 90 and 80 characters.
                if (!string.IsNullOrEmpty(insertModel.CD_SHORT_NAME))
                    if (insertModel.CD_SHORT_NAME.Length > 500)
                    {
                        requestEntity.msg = "代码简称长度不可超过500！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }

                if (!string.IsNullOrEmpty(insertModel.CD_NAME))
                    if (insertModel.CD_NAME.Length > 500)
                    {
                        requestEntity.msg = "代码名称长度不可超过500！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }

                if (!string.IsNullOrEmpty(insertModel.CD_SHORT_ENG))
                    if (insertModel.CD_SHORT_ENG.Length > 90)
                    {
                        requestEntity.msg = "代码英文简称长度不可超过90！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }
                if (!string.IsNullOrEmpty(insertModel.CD_FULL_ENG))
                    if (insertModel.CD_FULL_ENG.Length > 80)
                    {
                        requestEntity.msg = "代码英文名称长度不可超过80！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }
                // APLY_STD may be null or empty; if present, it must be exactly one character.
                if (!string.IsNullOrEmpty(insertModel.APLY_STD))
                    if (insertModel.APLY_STD.Length > 1)
                    {
                        requestEntity.msg = "适用标准长度不可超过1且不可为空！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }

                //验证数据库是否已存在数据
                strSql.AppendLine("SELECT * FROM ZP_CD WHERE 1=1 ");
                // The duplicate check uses the full composite key, so the same CD under a
                // different CD_MANA_NO is allowed.
                strSql.AppendLine(string.Format("AND CD_MANA_NO = '{0}' AND CD = '{1}'  ", EscapeSql(insertModel.CD_MANA_NO), EscapeSql(insertModel.CD)));

                #endregion

                // The insert timestamp comes from the server clock and overwrites anything the
                // client sent. At 14:05:09 on the day, INS_TIME becomes 140509.
                insertModel.INS_DATE = dateTime.ToString("yyyyMMdd");
                insertModel.INS_TIME = dateTime.ToString("HHmmss");

                // 获取数据库上下文
                using (var dbContext = ObjectContainer.GetObject<IDbContext>("db"))

                {
                    // The existence check and the Insert below are two separate statements on the
                    // same context.
                    dt = dbContext.Query(strSql.ToString());

                    if (dt.Rows.Count > 0)
                    {
                        requestEntity.msg = "数据已存在，请确认后重试！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }

                    // Only a positive affected-row count sets msg and code. Otherwise both keep
                    // the values RequestEntity was created with.
                    if (dbContext.Insert<ZP_CD>(insertModel) > 0)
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
                logger.Error("AddBasicCode 报错", ex);
            }

            return requestEntity;
        }

        /// <summary>
        /// 代码-更新
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost, Route("basic/updBasicCode")]
        public RequestEntity UpdBasicCode(IList<ZP_CD> requestData)
        {
            // requestData[0] identifies the existing row by its old key, and requestData[1]
            // carries the new values.
            RequestEntity requestEntity = new RequestEntity();

            DataTable dt = new DataTable();
            DataTable dd = new DataTable();

            StringBuilder queryNew = new StringBuilder();
            StringBuilder queryOld = new StringBuilder();

            DateTime dateTime = DateTime.Now;


            try
            {

                #region 简单参数校验
                if (requestData == null)
                {
                    requestEntity.msg = "传入的参数与需求参数不一致！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                // Exactly two elements are accepted. Any other count is rejected before any
                // database work.
                if (requestData.Count != 2)
                {
                    requestEntity.msg = "数组类型参数不一致,应为2！";
                    requestEntity.code = "0";
                    return requestEntity;
                }

                // The checks apply only to element 1. Element 0 is used just for its key values,
                // and a null element throws into the catch.
                if (string.IsNullOrEmpty(requestData[1].CD_MANA_NO) || requestData[1].CD_MANA_NO.Length > 5)
                {
                    requestEntity.msg = "代码管理号不可为空且长度不可超过5！";
                    requestEntity.code = "0";
                    return requestEntity;
                }

                if (string.IsNullOrEmpty(requestData[1].CD) || requestData[1].CD.Length > 15)
                {
                    requestEntity.msg = "代码不可为空且长度不可超过15！";
                    requestEntity.code = "0";
                    return requestEntity;
                }

                if (!string.IsNullOrEmpty(requestData[1].CD_SHORT_NAME))
                    if (requestData[1].CD_SHORT_NAME.Length > 500)
                    {
                        requestEntity.msg = "代码简称长度不可超过500！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }
                if (!string.IsNullOrEmpty(requestData[1].CD_NAME))
                    if (requestData[1].CD_NAME.Length > 500)
                    {
                        requestEntity.msg = "代码名称长度不可超过500！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }
                if (!string.IsNullOrEmpty(requestData[1].CD_SHORT_ENG))
                    if (requestData[1].CD_SHORT_ENG.Length > 90)
                    {
                        requestEntity.msg = "代码英文简称长度不可超过90！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }
                if (!string.IsNullOrEmpty(requestData[1].CD_FULL_ENG))
                    if (requestData[1].CD_FULL_ENG.Length > 80)
                    {
                        requestEntity.msg = "代码英文名称长度不可超过80！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }
                if (!string.IsNullOrEmpty(requestData[1].APLY_STD))
                    if (requestData[1].APLY_STD.Length > 1)
                    {
                        requestEntity.msg = "适用标准长度不可超过1！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }

                // INS_DATE and INS_TIME are stamped on update too, so they end up holding the time
                // of the last edit.
                requestData[1].INS_DATE = dateTime.ToString("yyyyMMdd");
                requestData[1].INS_TIME = dateTime.ToString("HHmmss");
                #endregion

                // 获取数据库上下文
                using (var dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    //拼接验证主键新值SQL
                    queryNew.AppendLine("SELECT * FROM ZP_CD WHERE 1=1 ");
                    // The target key pairs the old CD_MANA_NO with the new CD, because the UPDATE
                    // below never sets CD_MANA_NO. Only CD can move.
                    queryNew.AppendLine(string.Format("AND CD_MANA_NO = '{0}' AND CD = '{1}'  ", EscapeSql(requestData[0].CD_MANA_NO), EscapeSql(requestData[1].CD)));

                    //拼接旧主键SQL
                    queryOld.AppendLine("SELECT * FROM ZP_CD WHERE 1=1 ");
                    queryOld.AppendLine(string.Format("AND CD_MANA_NO = '{0}' AND CD = '{1}'  ", EscapeSql(requestData[0].CD_MANA_NO), EscapeSql(requestData[0].CD)));


                    dt = dbContext.Query(queryNew.ToString());
                    dd = dbContext.Query(queryOld.ToString());

                    // The target key counts as taken when it returns rows and CompareDataTable(dt,
                    // dd) is false. Example: renaming CD A to B while B already exists gives dt
                    // with row B and dd with row A, so the update is rejected. If CD is unchanged,
                    // both queries read the same row.
                    if (dt.Rows.Count > 0 && !CommonUtils.CompareDataTable(dt, dd))
                    {
                        requestEntity.msg = "数据已存在，请确认后重试！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }

                    //更新语句
                    string sql = string.Format("UPDATE ZP_CD SET CD = '{0}' , CD_SHORT_NAME = '{1}' , CD_NAME = '{2}' , CD_SHORT_ENG = '{3}' , CD_FULL_ENG = '{4}',APLY_STD = '{5}',APPLICATION_STD='{6}', INS_DATE = '{7}',INS_TIME='{8}',INS_EMP = '{9}' ",
                       EscapeSql(requestData[1].CD), EscapeSql(requestData[1].CD_SHORT_NAME), EscapeSql(requestData[1].CD_NAME), EscapeSql(requestData[1].CD_SHORT_ENG), EscapeSql(requestData[1].CD_FULL_ENG), EscapeSql(requestData[1].APLY_STD), EscapeSql(requestData[1].APPLICATION_STD), requestData[1].INS_DATE, requestData[1].INS_TIME, EscapeSql(requestData[1].INS_EMP));

                    //sql条件
                    sql += string.Format("WHERE 1=1 AND CD_MANA_NO = '{0}' AND CD = '{1}'  ", EscapeSql(requestData[0].CD_MANA_NO), EscapeSql(requestData[0].CD));

                    // Execute returns the affected-row count, and zero means no row matched the
                    // old key. Every listed column is overwritten, and a null field becomes ''.
                    // INS_DATE and INS_TIME always change, so a matched row counts as affected
                    // even if nothing else changed.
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

                // Reached for database errors and for a null element in requestData.
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("UpdBasicCode 报错", ex);

                return requestEntity;
            }




        }

        /// <summary>
        /// 代码-删除
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost, Route("basic/delBasicCode")]
        public RequestEntity DelBasicCode(ZP_CD delModel)
        {
            // The key comes only from CD_MANA_NO and CD. Other fields of delModel are ignored.
            RequestEntity requestEntity = new RequestEntity();

            StringBuilder strSql = new StringBuilder();

            try
            {
                strSql.AppendLine("DELETE FROM ZP_CD WHERE 1=1 ");
                // Both key parts are always in the WHERE clause, so only rows with that exact pair
                // are removed.
                strSql.AppendLine(string.Format("AND CD_MANA_NO = '{0}' AND CD = '{1}' ", EscapeSql(delModel.CD_MANA_NO), EscapeSql(delModel.CD)));

                using (var dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The affected-row count is not checked, so deleting a key that does not exist
                    // still reports "操作成功" with code "1".
                    dbContext.Execute(strSql.ToString());
                    requestEntity.msg = "操作成功";
                    requestEntity.code = "1";

                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                // A null delModel lands here as well, because the Format call dereferences it
                // inside the try.
                logger.Error("DelBasicCode 报错", ex);
            }

            return requestEntity;

        }






    }
    
}
