/*
 * Exposes four POST endpoints that list, add, update and delete rows of the ZP_CD_MASTER
 * code-master table. Each endpoint builds SQL text by hand and runs it through an IDbContext
 * fetched from the object container under the key "db". Client text goes through EscapeSql before
 * it is spliced into quoted literals. Every endpoint answers with a RequestEntity whose code is
 * "1" for success and "0" for rejection or error, plus a message saying which. Update and delete
 * also change ZP_CD rows that share the same CD_MANA_NO, inside one transaction with the master
 * row.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.Basic.QueryArgs;
using dorrodor.IPD.Entity.IpdMr.Basic;
using log4net;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web.Http;


namespace dorrodor.IPD.Controller.Basic
{
    /// <summary>
    /// Each action below is POST-only and resolves under this prefix, so the first one answers at
    /// ipd/ipdMr/basic/getBasicCodeMaster.
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]

    public class BasicCodeMasterController : ApiController
    {
        /// <summary>
        /// One logger, named after this controller's type, is shared by all requests. Each catch
        /// block writes the failing action's name and the exception to it.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 查询
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("basic/getBasicCodeMaster")]
        public RequestEntity GetBasicCodeMaster(ZpCdMasterQueryArgs queryArgs)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable codeList = new DataTable();

            // Stored rows keep the date as yyyyMMdd and the time as HHmmss in two columns. Here
            // they are concatenated and passed through to_date so INS_DATE comes back as one
            // value, while INS_TIME is still returned unchanged. WHERE 1=1 lets each optional
            // filter begin with AND.
            sb.AppendLine("SELECT CD_MANA_NO,CD_MANA_NAME,BIZ_AREA,CD_LEN,CD_DESC,COLUMN_ID,to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP FROM ZP_CD_MASTER WHERE 1=1 ");

            // A null argument or blank search text leaves the query unfiltered, so every row of
            // the table is returned.
            if (queryArgs != null)
            {
                if (!string.IsNullOrWhiteSpace(queryArgs.QueryArgs))
                {
                    // The one search text is matched as a substring against six columns joined by
                    // OR. For example, "01" matches a row whose CD_MANA_NO or CD_LEN contains
                    // "01". The parenthesis opened here closes on the COLUMN_ID line, so the whole
                    // group acts as a single AND condition. Escaping only doubles quotes, so % and
                    // _ in the text still act as LIKE wildcards.
                    sb.AppendLine(" AND (  CD_MANA_NO LIKE '%" + EscapeSql(queryArgs.QueryArgs) + "%'");
                    sb.AppendLine(" OR CD_MANA_NAME LIKE '%" + EscapeSql(queryArgs.QueryArgs) + "%'");
                    sb.AppendLine(" OR BIZ_AREA LIKE '%" + EscapeSql(queryArgs.QueryArgs) + "%'");
                    sb.AppendLine(" OR CD_LEN LIKE '%" + EscapeSql(queryArgs.QueryArgs) + "%'");
                    sb.AppendLine(" OR CD_DESC LIKE '%" + EscapeSql(queryArgs.QueryArgs) + "%'");
                    sb.AppendLine(" OR COLUMN_ID LIKE '%" + EscapeSql(queryArgs.QueryArgs) + "%' )");
                }

            }

            try
            {
                using (IDbContext db = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY is appended only here, after every filter line, so it stays the
                    // final clause of the statement.
                    sb.AppendLine("Order By INS_DATE DESC");
                    // The same SQL runs twice. The untyped DataTable is used only to choose the
                    // message, while the typed ZP_CD_MASTER list is what the caller receives in
                    // data.
                    codeList = db.Query(sb.ToString());
                    var codeMasters = db.Query<ZP_CD_MASTER>(sb.ToString());
                    requestEntity.data = codeMasters;

                    // Both branches report code "1". An empty result is not treated as a failure;
                    // only the message differs.
                    if (codeList.Rows.Count > 0)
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
                // Any exception from obtaining the context or running either query ends here. In
                // that case code "0" marks the failure.
                logger.Error("GetBasicCodeMaster 报错", ex);
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
            }
            return requestEntity;
        }

        /// <summary>
        /// 新增代码
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("basic/addBasicCodeMaster")]
        public RequestEntity AddBasicCodeMaster(ZP_CD_MASTER insertModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable codeList = new DataTable();
            // One timestamp is captured up front so that INS_DATE and INS_TIME come from the same
            // instant.
            DateTime now = DateTime.Now;

            // Validation runs inside the try, so a null insertModel throws on the first property
            // access and is reported as a database error with code "0". The checks stop at the
            // first failure and return before any database work.
            try
            {
                //参数字段校验
                if (string.IsNullOrEmpty(insertModel.CD_MANA_NO))
                {
                    requestEntity.msg = "代码项目不可为空！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (insertModel.CD_MANA_NO.Length > 5)
                {
                    requestEntity.msg = "代码项目长度不可超过5位！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                // CD_MANA_NO is the only required field. Each optional field is length-checked
                // only when it is non-empty: name 40, BIZ_AREA 2, CD_LEN 3, CD_DESC 100, COLUMN_ID
                // 50.
                if (!string.IsNullOrEmpty(insertModel.CD_MANA_NAME))
                {
                    if (insertModel.CD_MANA_NAME.Length > 40)
                    {
                        requestEntity.msg = "代码名称长度不可超过40位！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }

                }
                if (!string.IsNullOrEmpty(insertModel.BIZ_AREA))
                {
                    if (insertModel.BIZ_AREA.Length > 2)
                    {
                        requestEntity.msg = "所属系统长度不可超过2位！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }

                }
                if (!string.IsNullOrEmpty(insertModel.CD_LEN))
                {
                    // CD_LEN must also pass CommonUtils.IsNumber, so "12" passes while "1234" is
                    // rejected for its length.
                    if (insertModel.CD_LEN.Length > 3 || !CommonUtils.IsNumber(insertModel.CD_LEN))
                    {
                        requestEntity.msg = "代码长度限制不可超过3位且必须是数字！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }

                }
                if (!string.IsNullOrEmpty(insertModel.CD_DESC))
                {
                    if (insertModel.CD_DESC.Length > 100)
                    {
                        requestEntity.msg = "代码描述长度不可超过100位！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }

                }
                if (!string.IsNullOrEmpty(insertModel.COLUMN_ID))
                {
                    if (insertModel.COLUMN_ID.Length > 50)
                    {
                        requestEntity.msg = "数据项ID长度不可超过50位！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }
                }

                // This existence check looks only at the key, so any row with the same CD_MANA_NO
                // blocks the insert regardless of its other columns.
                sb.AppendLine("SELECT * FROM ZP_CD_MASTER WHERE 1=1 ");
                sb.AppendLine(string.Format("AND CD_MANA_NO = '{0}' ", EscapeSql(insertModel.CD_MANA_NO)));

                // Timestamps are written onto the model itself, replacing whatever the client
                // sent. Insert therefore stores server time in the same date/time split that
                // GetBasicCodeMaster recombines.
                insertModel.INS_DATE = now.ToString("yyyyMMdd");// 插入日期
                insertModel.INS_TIME = now.ToString("HHmmss");// 插入时间


                using (IDbContext db = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
                {
                    codeList = db.Query(sb.ToString());
                    // A duplicate key returns code "0" before Insert is attempted. The check and
                    // the insert are separate statements run without a transaction.
                    if (codeList.Rows.Count > 0)
                    {
                        requestEntity.msg = "代码项目已存在，请确认后重试！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }

                    // Success is set only when Insert reports at least one affected row. Otherwise
                    // requestEntity is returned with whatever RequestEntity holds by default.
                    if (db.Insert<ZP_CD_MASTER>(insertModel) > 0)
                    {
                        requestEntity.msg = "操作成功";
                        requestEntity.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("AddBasicCodeMaster 报错", ex);
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
            }
            return requestEntity;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("basic/updBasicCodeMaster")]
        public RequestEntity UpdBasicCodeMaster(IList<ZP_CD_MASTER> requestData)
        {
            RequestEntity requestEntity = new RequestEntity();
            DataTable codeList = new DataTable();
            DataTable codeList2 = new DataTable();
            StringBuilder sb1 = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();
            StringBuilder sb3 = new StringBuilder();
            DateTime now = DateTime.Now;

            // The context is opened outside the try so that the catch block can still call
            // Rollback on it.
            using (IDbContext db = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
            {
                try
                {
                    // The body must be a two-element array. Index 0 carries the key of the row as
                    // it currently is, and index 1 carries the full set of new values. Anything
                    // else is rejected before any SQL runs.
                    if (requestData == null)
                    {
                        requestEntity.msg = "传入的参数与需求参数不一致！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }
                    else
                    {
                        if (requestData.Count != 2)
                        {
                            requestEntity.msg = "数组类型参数不一致,应为2！";
                            requestEntity.code = "0";
                            return requestEntity;
                        }

                        // Only the new values at index 1 are validated, using the same rules as
                        // AddBasicCodeMaster. Index 0 is used solely for its CD_MANA_NO.
                        if (string.IsNullOrEmpty(requestData[1].CD_MANA_NO))
                        {
                            requestEntity.msg = "代码项目不可为空！";
                            requestEntity.code = "0";
                            return requestEntity;
                        }
                        if (requestData[1].CD_MANA_NO.Length > 5)
                        {
                            requestEntity.msg = "代码项目长度不可超过5位！";
                            requestEntity.code = "0";
                            return requestEntity;
                        }
                        if (!string.IsNullOrEmpty(requestData[1].CD_MANA_NAME))
                        {
                            if (requestData[1].CD_MANA_NAME.Length > 40)
                            {
                                requestEntity.msg = "代码名称长度不可超过40位！";
                                requestEntity.code = "0";
                                return requestEntity;
                            }
                        }
                        if (!string.IsNullOrEmpty(requestData[1].BIZ_AREA))
                        {
                            if (requestData[1].BIZ_AREA.Length > 2)
                            {
                                requestEntity.msg = "所属系统长度不可超过2位！";
                                requestEntity.code = "0";
                                return requestEntity;
                            }
                        }
                        if (!string.IsNullOrEmpty(requestData[1].CD_LEN))
                        {
                            if (requestData[1].CD_LEN.Length > 3 || !CommonUtils.IsNumber(requestData[1].CD_LEN))
                            {
                                requestEntity.msg = "代码长度限制不可超过3位且必须是数字！";
                                requestEntity.code = "0";
                                return requestEntity;
                            }

                        }
                        if (!string.IsNullOrEmpty(requestData[1].CD_DESC))
                        {
                            if (requestData[1].CD_DESC.Length > 100)
                            {
                                requestEntity.msg = "代码描述长度不可超过100位！";
                                requestEntity.code = "0";
                                return requestEntity;
                            }
                        }
                        if (!string.IsNullOrEmpty(requestData[1].COLUMN_ID))
                        {
                            if (requestData[1].COLUMN_ID.Length > 50)
                            {
                                requestEntity.msg = "数据项ID长度不可超过50位！";
                                requestEntity.code = "0";
                                return requestEntity;
                            }
                        }

                        // The edit time replaces the original insert time, so both columns are
                        // rewritten on every update.
                        requestData[1].INS_DATE = now.ToString("yyyyMMdd");// 插入日期
                        requestData[1].INS_TIME = now.ToString("HHmmss");// 插入时间

                        // sb1 looks up the target key and sb2 the original key, so the two results
                        // can be compared below.
                        sb1.AppendLine("SELECT * FROM ZP_CD_MASTER WHERE 1=1 ");
                        sb1.AppendLine(string.Format("AND CD_MANA_NO = '{0}'", EscapeSql(requestData[1].CD_MANA_NO)));
                        sb2.AppendLine("SELECT * FROM ZP_CD_MASTER WHERE 1=1 ");
                        sb2.AppendLine(string.Format("AND CD_MANA_NO = '{0}'", EscapeSql(requestData[0].CD_MANA_NO)));
                        codeList = db.Query(sb1.ToString());
                        codeList2 = db.Query(sb2.ToString());

                        // If the new key already exists, the update continues only when
                        // CompareDataTable matches that result against the original row. For
                        // example, renaming A01 to B02 while a separate B02 row exists is
                        // rejected. Keeping A01 unchanged compares A01 with itself and passes.
                        if (codeList.Rows.Count > 0)
                        {
                            if (!CommonUtils.CompareDataTable(codeList, codeList2))
                            {
                                requestEntity.msg = "相同数据已存在，请确认后重试！";
                                requestEntity.code = "0";
                                return requestEntity;
                            }

                        }
                        // The master update and the detail update share one transaction, so a key
                        // change cannot leave ZP_CD rows still holding the old key.
                        db.BeginTransaction();
                        // Every column is overwritten from index 1, matched on the original key. A
                        // null field comes back null from EscapeSql and string.Format renders it
                        // as empty text, so it is written as ''. Zero affected rows means the
                        // original key was not found, which leads to the rollback below.
                        if (db.Execute("UPDATE ZP_CD_MASTER SET "
                           + string.Format("  CD_MANA_NO = '{0}' , CD_MANA_NAME = '{1}' , BIZ_AREA = '{2}' , CD_LEN = '{3}' , CD_DESC = '{4}' , COLUMN_ID = '{5}', INS_DATE = '{6}',INS_TIME='{7}',INS_EMP = '{8}' ", EscapeSql(requestData[1].CD_MANA_NO), EscapeSql(requestData[1].CD_MANA_NAME), EscapeSql(requestData[1].BIZ_AREA), EscapeSql(requestData[1].CD_LEN), EscapeSql(requestData[1].CD_DESC), EscapeSql(requestData[1].COLUMN_ID), EscapeSql(requestData[1].INS_DATE), EscapeSql(requestData[1].INS_TIME), EscapeSql(requestData[1].INS_EMP))

                      + string.Format("WHERE 1=1 AND CD_MANA_NO = '{0}' ", EscapeSql(requestData[0].CD_MANA_NO))) > 0)
                        {
                            //在修改ZP_CD_MASTER的成功后可以判断ZP_CD中是否存在最初所选中择的代码项目的数据，如果存在，则修改调所有ZP_CD在代码项目中一致的数据项

                            sb3.AppendLine("SELECT * FROM ZP_CD WHERE 1=1 ");
                            // Detail rows are looked up by the original key, and codeList is
                            // reused to hold this result.
                            sb3.AppendLine(string.Format("AND CD_MANA_NO = '{0}' ", EscapeSql(requestData[0].CD_MANA_NO)));
                            codeList = db.Query(sb3.ToString());
                            if (codeList.Rows.Count > 0)
                            {
                                // This cascades the key rename to every ZP_CD row that still
                                // carries the old CD_MANA_NO. If no rows are affected here, the
                                // rollback also undoes the master update.
                                if (db.Execute("UPDATE ZP_CD SET "
                       + string.Format("  CD_MANA_NO = '{0}'", EscapeSql(requestData[1].CD_MANA_NO))
                       + string.Format("WHERE 1=1 AND CD_MANA_NO = '{0}' ", EscapeSql(requestData[0].CD_MANA_NO))) > 0)
                                {
                                    requestEntity.msg = "操作成功";
                                    requestEntity.code = "1";
                                    db.Commit();
                                }
                                else
                                {
                                    requestEntity.msg = "数据未发生改变，请确认后重试！";
                                    requestEntity.code = "0";
                                    db.Rollback();
                                }
                            }
                            else
                            {
                                // With no detail rows there is nothing to cascade, so the master
                                // update alone is committed.
                                requestEntity.msg = "操作成功";
                                requestEntity.code = "1";
                                db.Commit();
                            }

                        }
                        else
                        {
                            requestEntity.msg = "数据未发生改变，请确认后重试！";
                            requestEntity.code = "0";
                            db.Rollback();
                        }
                    }

                    // Every path through the try returns here; the final return is reached only
                    // after the catch.
                    return requestEntity;
                }
                catch (Exception ex)
                {
                    // Any exception ends here, including one thrown during validation before
                    // BeginTransaction. Rollback is called and the error is reported as code "0".
                    db.Rollback();
                    logger.Error("UpdBasicCodeMaster 报错", ex);
                    requestEntity.msg = "数据库错误！";
                    requestEntity.code = "0";
                }
            }

            return requestEntity;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("basic/delBasicCodeMaster")]
        public RequestEntity DelBasicCodeMaster(ZP_CD_MASTER delModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            DataTable codeList = new DataTable();
            StringBuilder sb1 = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();
            StringBuilder sb3 = new StringBuilder();
            using (IDbContext db = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
            {
                try
                {
                    // All three statements are built up front from the same escaped key, and no
                    // validation runs first. A null delModel therefore throws here and is handled
                    // by the catch.
                    sb1.AppendLine("DELETE FROM ZP_CD_MASTER WHERE 1=1 ");
                    sb1.AppendLine(string.Format("AND CD_MANA_NO = '{0}'   ", EscapeSql(delModel.CD_MANA_NO)));
                    sb3.AppendLine("SELECT *  FROM ZP_CD WHERE 1=1 ");
                    sb3.AppendLine(string.Format("AND CD_MANA_NO = '{0}'   ", EscapeSql(delModel.CD_MANA_NO)));

                    sb2.AppendLine("DELETE FROM ZP_CD WHERE 1=1 ");
                    sb2.AppendLine(string.Format("AND CD_MANA_NO = '{0}'   ", EscapeSql(delModel.CD_MANA_NO)));
                    db.BeginTransaction();
                    // The master row is deleted first. If it did not exist, nothing else runs and
                    // the transaction is rolled back with the "not deleted" message.
                    if (db.Execute(sb1.ToString()) > 0)
                    {
                        //在删除ZP_CD_MASTER的成功后可以判断ZP_CD中是否存在最初所选中择的代码项目的数据，如果存在，则删除调所有ZP_CD在代码项目中一致的数据项

                        codeList = db.Query(sb3.ToString());
                        // Detail rows are checked inside the same transaction, after the master
                        // delete. When there are none, the master delete is committed on its own.
                        if (codeList.Rows.Count > 0)
                        {
                            // If the detail delete affects zero rows, the master delete is undone
                            // as well, so the two tables change together or not at all.
                            if (db.Execute(sb2.ToString()) > 0)
                            {

                                requestEntity.msg = "操作成功";
                                requestEntity.code = "1";
                                db.Commit();
                            }
                            else
                            {
                                requestEntity.msg = "数据未删除";
                                requestEntity.code = "0";
                                db.Rollback();
                            }
                        }
                        else
                        {
                            requestEntity.msg = "操作成功";
                            requestEntity.code = "1";
                            db.Commit(); 
                        }
                    }
                    else
                    {
                        requestEntity.msg = "数据未删除";
                        requestEntity.code = "0";
                        db.Rollback();
                    }
                }
                catch (Exception ex)
                {
                    // Rollback here covers a failure in any of the three statements, and the
                    // client sees only the generic database-error message with code "0".
                    db.Rollback();
                    logger.Error("DelBasicCodeMaster 报错", ex);
                    requestEntity.msg = "数据库错误！";
                    requestEntity.code = "0";
                }
            }
            return requestEntity;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Each single quote is doubled so the value stays inside a '...' SQL literal; for
            // example, a'b becomes a''b. Null is returned as null, which string.Format later
            // renders as empty text.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
