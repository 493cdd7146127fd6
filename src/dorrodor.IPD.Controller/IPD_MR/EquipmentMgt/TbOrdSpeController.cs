/*
 * Serves POST endpoints under the ipd/ipdMr route prefix that list, insert, update and delete rows
 * in six tables: TB_ORD_SPE, TB_SPECIAL_ORD, SPECIAL_ORD, SPECIAL_STDSPEC, TB_BRAND_PRICE and
 * TB_ORD_NOSPE. Every routed method resolves its own IDbContext named "db" from ObjectContainer
 * and reports back through a RequestEntity, where code "1" means the call ran and code "0" means
 * it failed. Inserts go through the typed Insert<T> inside one transaction and are stamped with
 * server date and time strings. Reads, updates and deletes are built as SQL text, with every user
 * value passed through EscapeSql. Updates read a two-element list, and deletes run one statement
 * per row without a transaction.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_PS;
using log4net;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_MR.EquipmentMgt
{

    /// <summary>
    /// 客户订单特殊需求维护
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class TbOrdSpeController : ApiController
    {
        /// <summary>
        /// The logger is named after the declaring type, found by reflection, so every entry from
        /// this controller is grouped under TbOrdSpeController. The catch blocks pass the caught
        /// exception along with a short label, so the exception details are logged. The labels are
        /// free text, so a few of them name a different method than the one that writes them.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// SQL 字符串值中的单引号转义
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles every single quote so that a value can sit inside a '...' SQL literal built
            // by concatenation: it's becomes it''s. Null is returned as null, and interpolating or
            // concatenating null yields an empty string, so a null field shows up in the generated
            // SQL as ''. The LIKE wildcards % and _ are left as they are.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 参数校验
        /// </summary>
        public Boolean ParameterCalibration(TB_ORD_SPE cncs, RequestEntity result)
        {
            // The checks run in order and stop at the first one that fails, so only one message
            // reaches the caller even when both fields are too long. The length comes from
            // CommonUtils.GetLength on the raw value. Both add methods call this before Trim and
            // PadLeft, so surrounding spaces count toward the limit. A length of exactly 100
            // passes and 101 fails.
            if (CommonUtils.GetLength(cncs.ORD_ITEM) > 100)
            {
                result.msg = "订单探项次号不可超过100！";
                // Code "0" means failure everywhere in this controller. The message is written
                // into the caller's RequestEntity, so the caller can return that same object
                // unchanged right after a false result.
                result.code = "0";
                return false;
            }
            else if (CommonUtils.GetLength(cncs.ORD_NO) > 100)
            {
                result.msg = "订单长度不可超过100！";
                result.code = "0";
                return false;
            }
            // On success the result object is left untouched, so the caller still sets its own msg
            // and code later.
            return true;
        }

        /// <summary>
        /// 获取特殊需求信息
        /// </summary>
        /// <param name="query">查询条件</param>
        [HttpPost, Route("getTbOrdSpe")]
        public RequestEntity GetTbOrdSpe(TB_ORD_SPE query)
        {
            // A fresh result per request. Every path below sets msg and code before returning.
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // WHERE 1 = 1 lets each optional filter below be appended as " AND ..." without
            // tracking whether it comes first. The add methods store the date and time as separate
            // yyyyMMdd and HHmmss strings. This query concatenates them into one 14-digit string
            // and converts it with to_date, so INS_DATE and UPD_DATE come back as date values,
            // while the raw time columns are still returned beside them.
            sb.AppendLine(@"SELECT ORD_NO, ORD_ITEM, ORD_FLG, ORD_CON, PK,to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE ,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP,IS_FULL,IS_PART FROM  TB_ORD_SPE WHERE 1 = 1 ");
            // A null body adds no filters and returns every row in the table.
            if (query != null)
            {
                // Whitespace-only filters are ignored. Any other value is matched as a substring
                // with LIKE '%...%': ORD_NO "123" matches "A1234". The value is not trimmed here,
                // so a leading space becomes part of the pattern.
                if (!string.IsNullOrWhiteSpace(query.ORD_NO))
                    sb.AppendLine(" AND ORD_NO LIKE '%" + EscapeSql(query.ORD_NO) + "%'");
                // ORD_ITEM is also matched as a substring, so "1" matches the stored items "001",
                // "010" and "100" alike.
                if (!string.IsNullOrWhiteSpace(query.ORD_ITEM))
                    sb.AppendLine(" AND ORD_ITEM LIKE '%" + EscapeSql(query.ORD_ITEM) + "%'");
            }
            try
            {
                // Each request resolves its own IDbContext named "db". The using block disposes it
                // on every exit path, including the early returns in the add and update methods.
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The ORDER BY is appended after all filters, so it always ends the statement.
                    sb.AppendLine("Order By INS_DATE DESC  ");
                    // The same SQL runs twice. This untyped DataTable only drives the row count
                    // below, while the typed list from Query<TB_ORD_SPE> on the next line is what
                    // goes back to the client.
                    dt = dbContext.Query(sb.ToString());
                    result.data = dbContext.Query<TB_ORD_SPE>(sb.ToString());
                    // An empty result still returns code "1", and only msg tells "no data" apart
                    // from "found". A client must look at msg or data, not code, to detect an
                    // empty search.
                    if (dt.Rows.Count > 0)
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
            catch (Exception e)
            {
                // Any exception here gives the generic database-error message with code "0". That
                // includes a failure to obtain the "db" context or a failure in either query. It
                // is logged under the label GetTbUstFl.
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetTbUstFl 报错", e);
            }
            return result;
        }


        /// <summary>
        /// 新增客户订单特殊需求表
        /// </summary>
        [HttpPost]
        [Route("AddTbOrdSpe")]
        public RequestEntity AddTbOrdSpe(IList<TB_ORD_SPE> insertModel)
        {
            // Batch insert for TB_ORD_SPE. The client sends a list, and the whole list is either
            // committed together or rolled back together.
            RequestEntity result = new RequestEntity();
            // The time is taken once before the loop, so every row of a batch gets identical INS
            // and UPD date and time strings.
            DateTime dateTem = DateTime.Now;
            try
            {
                // flag stays true unless an Insert reports zero rows. With an empty list nothing
                // is inserted, and the empty transaction is committed as a success.
                bool flag = true;
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // All inserts share this one transaction. A zero-row insert or a failed length
                    // check rolls back every row already inserted in this call.
                    dbContext.BeginTransaction();

                    // Each element is changed in place before it is inserted, so the caller's
                    // objects end up with the trimmed, padded and stamped values.
                    foreach (TB_ORD_SPE cncs in insertModel)
                    {
                        // Rows missing ORD_NO or ORD_ITEM are skipped without failing the batch. A
                        // list made only of such rows still reports 操作成功 with nothing inserted.
                        if (string.IsNullOrEmpty(cncs.ORD_NO) || string.IsNullOrEmpty(cncs.ORD_ITEM))
                            continue;

                        // Validation runs per row inside the open transaction. The first row that
                        // is too long rolls back earlier inserts and returns the message
                        // ParameterCalibration wrote into result.
                        if (!ParameterCalibration(cncs, result))
                        {
                            dbContext.Rollback();
                            return result;
                        }
                        // Any PK sent by the client is discarded before the insert.
                        cncs.PK = "";
                        cncs.ORD_NO = cncs.ORD_NO.Trim();
                        cncs.ORD_ITEM = cncs.ORD_ITEM.Trim();
                        // ORD_ITEM is trimmed and then left-padded with zeros to at least three
                        // characters: "7" becomes "007", " 12 " becomes "012", and "1234" stays
                        // "1234". The update and delete methods below match ORD_ITEM exactly and
                        // do not pad, so callers must send them the padded form.
                        cncs.ORD_ITEM = cncs.ORD_ITEM.ToString().PadLeft(3, '0');
                        // IS_FULL and IS_PART are trimmed without a null check. A null value
                        // throws NullReferenceException, which the outer catch turns into the
                        // database-error response.
                        cncs.IS_FULL = cncs.IS_FULL.Trim();
                        cncs.IS_PART = cncs.IS_PART.Trim();
                        // Dates are written as 8-digit yyyyMMdd strings and times as 6-digit
                        // HHmmss strings. This is the layout the read queries concatenate and
                        // parse with to_date.
                        cncs.INS_DATE = dateTem.ToString("yyyyMMdd");
                        cncs.INS_TIME = dateTem.ToString("HHmmss");
                        cncs.UPD_DATE = dateTem.ToString("yyyyMMdd");
                        cncs.UPD_TIME = dateTem.ToString("HHmmss");
                        // A zero affected-row count stops the loop at once, and the remaining rows
                        // are not attempted.
                        if (dbContext.Insert<TB_ORD_SPE>(cncs) == 0)
                        {
                            flag = false;
                            break;
                        }
                    }
                    // The decision is made only after the loop. A skipped row never clears flag;
                    // only an Insert that returns zero does.
                    if (flag)
                    {
                        result.msg = "操作成功！";
                        result.code = "1";
                        // Commit runs after msg and code are set. If Commit throws, the catch
                        // overwrites them with the database error.
                        dbContext.Commit();
                    }
                    else
                    {
                        result.msg = "操作失败！";
                        result.code = "0";
                        // A rollback here undoes every row this call inserted, not just the one
                        // that returned zero.
                        dbContext.Rollback();
                    }
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddTbOrdSpe 报错 : ", e);
                // The full exception text, including inner exceptions and the stack trace, is
                // searched for "00001". When found, the message becomes the duplicate-insert text,
                // while code stays "0".
                if (e.ToString().Contains("00001"))
                {
                    result.msg = "重复插入！";
                }
            }
            return result;
        }


        /// <summary>
        /// 单笔新增
        /// </summary>
        [HttpPost]
        [Route("AddTbOrdSpeOne")]
        public RequestEntity AddTbOrdSpeOne(TB_ORD_SPE model)
        {
            // Single-row insert for TB_ORD_SPE. It uses the same normalisation and checks as
            // AddTbOrdSpe, for one object.
            RequestEntity result = new RequestEntity();
            DateTime dateTem = DateTime.Now;
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The transaction is opened before validation, so each early exit below rolls
                    // it back before returning.
                    dbContext.BeginTransaction();

                    // When the key is missing, the result is returned without assigning msg or
                    // code. The client gets whatever a freshly constructed RequestEntity holds,
                    // not an explicit failure.
                    if (string.IsNullOrEmpty(model.ORD_NO) || string.IsNullOrEmpty(model.ORD_ITEM))
                    {
                        dbContext.Rollback();
                        return result;
                    }

                    // These are the same length checks as the batch path. A failure returns the
                    // message ParameterCalibration wrote.
                    if (!ParameterCalibration(model, result))
                    {
                        dbContext.Rollback();
                        return result;
                    }
                    model.PK = "";
                    model.ORD_NO = model.ORD_NO.Trim();
                    model.ORD_ITEM = model.ORD_ITEM.Trim();
                    // Same padding as the batch path: "5" is stored as "005".
                    model.ORD_ITEM = model.ORD_ITEM.ToString().PadLeft(3, '0');
                    // A null IS_FULL or IS_PART throws here and ends as the database-error
                    // response.
                    model.IS_FULL = model.IS_FULL.Trim();
                    model.IS_PART = model.IS_PART.Trim();
                    model.INS_DATE = dateTem.ToString("yyyyMMdd");
                    model.INS_TIME = dateTem.ToString("HHmmss");
                    model.UPD_DATE = dateTem.ToString("yyyyMMdd");
                    model.UPD_TIME = dateTem.ToString("HHmmss");
                    // Success means a positive affected-row count. Zero rolls back and reports
                    // 操作失败.
                    if (dbContext.Insert<TB_ORD_SPE>(model) > 0)
                    {
                        result.msg = "操作成功！";
                        result.code = "1";
                        dbContext.Commit();
                    }
                    else
                    {
                        result.msg = "操作失败！";
                        result.code = "0";
                        dbContext.Rollback();
                    }
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddTbOrdSpe 报错 : ", e);
                // Same mapping as in AddTbOrdSpe: "00001" anywhere in the exception text changes
                // the message to the duplicate-insert text.
                if (e.ToString().Contains("00001"))
                {
                    result.msg = "重复插入！";
                }
            }
            return result;
        }

        /// <summary>
        /// 修改客户订单特殊需求
        /// </summary>
        [HttpPost]
        [Route("UpdateTbOrdSpeOne")]
        public RequestEntity UpdateTbOrdSpeOne(IList<TB_ORD_SPE> model)
        {
            // The method expects a list of at least two elements and reads only the one at index
            // 1. With fewer elements, or a null list, the indexing throws inside the inner try and
            // the caller gets 操作失败 with code "0".
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    try
                    {
                        // No transaction is opened. Execute runs the single statement on its own.
                        sb.AppendLine(@"Update TB_ORD_SPE  ");
                        // SET and WHERE both take ORD_NO and ORD_ITEM from model[1]. The row is
                        // found by those values and keeps the same key, so only IS_FULL, IS_PART
                        // and ORD_CON actually change. UPD_DATE and UPD_TIME are not touched. The
                        // affected-row count is not read, so a key that matches no row still
                        // reports 操作成功.
                        sb.AppendLine($"set IS_FULL = '{ EscapeSql(model[1].IS_FULL) }',IS_PART = '{ EscapeSql(model[1].IS_PART) }',ORD_NO='{ EscapeSql(model[1].ORD_NO) }',ORD_ITEM='{ EscapeSql(model[1].ORD_ITEM) }',ORD_CON='{ EscapeSql(model[1].ORD_CON) }' where ORD_NO = '{ EscapeSql(model[1].ORD_NO) }' and ORD_ITEM = '{ EscapeSql(model[1].ORD_ITEM) }'  ");
                        dbContext.Execute(sb.ToString());
                        // Clears the builder. Only one statement is built here, so nothing follows
                        // it.
                        sb.Length = 0;
                    }
                    catch
                    {
                        // The bare catch returns at once and skips the success lines below. Only
                        // model.ToString() is logged, not the exception.
                        logger.Error("该条记录修改失败: " + model.ToString());
                        result.msg = "操作失败";
                        result.code = "0";
                        return result;
                    }
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception e)
            {
                // Reached when obtaining or disposing the "db" context throws, since both happen
                // outside the inner try.
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("UpdateTbOrdSpeOne 报错", e);
            }
            return result;
        }

        /// <summary>
        /// 删除
        /// </summary>
        [HttpPost]
        [Route("DelTbOrdSpe")]
        public RequestEntity DelTbOrdSpe(IList<TB_ORD_SPE> delModel)
        {
            RequestEntity result = new RequestEntity();
            // One builder is reused across rows. It must be emptied after each statement, or the
            // next Execute would carry the previous DELETE as well.
            StringBuilder sb = new StringBuilder();
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Rows are deleted one statement at a time with no transaction. A failure
                    // midway leaves the earlier deletions in place.
                    bool failed = false;
                    foreach (TB_ORD_SPE de in delModel)
                    {
                        try
                        {
                            sb.AppendLine(@"DELETE FROM TB_ORD_SPE WHERE 1=1 ");
                            // The key is matched exactly on ORD_NO and ORD_ITEM, with no trimming
                            // or padding, so "7" will not remove a row stored as "007". A null
                            // field becomes the literal ''.
                            sb.AppendLine($"AND ORD_NO = '{ EscapeSql(de.ORD_NO) }' AND ORD_ITEM = '{ EscapeSql(de.ORD_ITEM) }'  ");
                            dbContext.Execute(sb.ToString());
                            sb.Length = 0;
                        }
                        catch
                        {
                            // The builder is reset here as well, because the failed statement's
                            // text is still in it and would be prefixed to the next row's DELETE.
                            sb.Length = 0;
                            // A failing row marks the whole call as failed, but the loop still
                            // goes on to the remaining rows.
                            failed = true;
                            logger.Error("该条记录删除失败: " + delModel.ToString());
                        }
                    };
                    // One summary covers all rows. Any single failure gives 操作失败 with code "0",
                    // even when other rows were deleted. An empty list deletes nothing and reports
                    // 操作成功.
                    result.msg = failed ? "操作失败" : "操作成功";
                    result.code = failed ? "0" : "1";
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelTbOrdSpe 报错", e);
            }
            return result;
        }


        /// <summary>
        /// 新增客户急件
        /// </summary>
        [HttpPost]
        [Route("AddTbSpecialOrd")]
        public RequestEntity AddTbSpecialOrd(IList<TB_SPECIAL_ORD> insertModel)
        {
            // Batch insert for TB_SPECIAL_ORD. The transaction, skip and abort rules are the same
            // as in AddTbOrdSpe.
            RequestEntity result = new RequestEntity();
            DateTime dateTem = DateTime.Now;
            try
            {
                bool flag = true;
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dbContext.BeginTransaction();

                    // Unlike AddTbOrdSpe, rows are not passed through ParameterCalibration, so the
                    // lengths of ORD_NO and ORD_ITEM are not checked here, and PK is left as sent.
                    foreach (TB_SPECIAL_ORD cncs in insertModel)
                    {
                        // Rows without ORD_NO or ORD_ITEM are skipped rather than rejected.
                        if (string.IsNullOrEmpty(cncs.ORD_NO) || string.IsNullOrEmpty(cncs.ORD_ITEM))
                            continue;

                        cncs.ORD_NO = cncs.ORD_NO.Trim();
                        cncs.ORD_ITEM = cncs.ORD_ITEM.Trim();
                        // Zero-padding to three characters, as in AddTbOrdSpe: "12" is stored as
                        // "012".
                        cncs.ORD_ITEM = cncs.ORD_ITEM.ToString().PadLeft(3, '0');
                        cncs.INS_DATE = dateTem.ToString("yyyyMMdd");
                        cncs.INS_TIME = dateTem.ToString("HHmmss");
                        cncs.UPD_DATE = dateTem.ToString("yyyyMMdd");
                        cncs.UPD_TIME = dateTem.ToString("HHmmss");
                        // Again there is no null guard. A null IS_FULL or IS_PART throws and turns
                        // the whole batch into the database-error response.
                        cncs.IS_FULL = cncs.IS_FULL.Trim();
                        cncs.IS_PART = cncs.IS_PART.Trim();
                        // A zero-row insert stops the loop, and the rollback below undoes earlier
                        // rows of this batch.
                        if (dbContext.Insert<TB_SPECIAL_ORD>(cncs) == 0)
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag)
                    {
                        result.msg = "操作成功！";
                        result.code = "1";
                        dbContext.Commit();
                    }
                    else
                    {
                        result.msg = "操作失败！";
                        result.code = "0";
                        dbContext.Rollback();
                    }
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddTbSpecialOrd 报错 : ", e);
                // "00001" in the exception text changes the message to the duplicate-insert text,
                // and code stays "0".
                if (e.ToString().Contains("00001"))
                {
                    result.msg = "重复插入！";
                }
            }
            return result;
        }


        /// <summary>
        /// 单笔新增
        /// </summary>
        [HttpPost]
        [Route("AddTbSpecialOrdOne")]
        public RequestEntity AddTbSpecialOrdOne(TB_SPECIAL_ORD model)
        {
            // Single-row insert for TB_SPECIAL_ORD.
            RequestEntity result = new RequestEntity();
            DateTime dateTem = DateTime.Now;
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dbContext.BeginTransaction();

                    // When the key is missing, the transaction is rolled back and the result is
                    // returned with msg and code unassigned.
                    if (string.IsNullOrEmpty(model.ORD_NO) || string.IsNullOrEmpty(model.ORD_ITEM))
                    {
                        dbContext.Rollback();
                        return result;
                    }
                    model.ORD_NO = model.ORD_NO.Trim();
                    // ORD_ITEM is trimmed but not padded here, unlike AddTbSpecialOrd. "7" is
                    // stored as "7" through this route and as "007" through the batch route.
                    model.ORD_ITEM = model.ORD_ITEM.Trim();
                    // ORD_CON is trimmed only when it is non-empty, which avoids dereferencing
                    // null. IS_FULL and IS_PART below have no such guard.
                    if (!string.IsNullOrEmpty(model.ORD_CON))
                    {
                        model.ORD_CON = model.ORD_CON.Trim();
                    }
                    model.INS_DATE = dateTem.ToString("yyyyMMdd");
                    model.INS_TIME = dateTem.ToString("HHmmss");
                    model.UPD_DATE = dateTem.ToString("yyyyMMdd");
                    model.UPD_TIME = dateTem.ToString("HHmmss");
                    model.IS_FULL = model.IS_FULL.Trim();
                    model.IS_PART = model.IS_PART.Trim();
                    // A positive affected-row count commits. Zero rolls back with 操作失败.
                    if (dbContext.Insert<TB_SPECIAL_ORD>(model) > 0)
                    {
                        result.msg = "操作成功！";
                        result.code = "1";
                        dbContext.Commit();
                    }
                    else
                    {
                        result.msg = "操作失败！";
                        result.code = "0";
                        dbContext.Rollback();
                    }
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddTbSpecialOrdOne 报错 : ", e);
                if (e.ToString().Contains("00001"))
                {
                    result.msg = "重复插入！";
                }
            }
            return result;
        }

        /// <summary>
        /// 删除
        /// </summary>
        [HttpPost]
        [Route("DelTbSpecialOrd")]
        public RequestEntity DelTbSpecialOrd(IList<TB_SPECIAL_ORD> delModel)
        {
            // Deletes TB_SPECIAL_ORD rows one at a time, following the same pattern and summary
            // rules as DelTbOrdSpe.
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    bool failed = false;
                    // No transaction is used, so rows deleted before a failure stay deleted.
                    foreach (TB_SPECIAL_ORD de in delModel)
                    {
                        try
                        {
                            sb.AppendLine(@"DELETE FROM TB_SPECIAL_ORD WHERE 1=1 ");
                            // Exact match on ORD_NO and ORD_ITEM as sent, with no padding applied.
                            sb.AppendLine($"AND ORD_NO = '{ EscapeSql(de.ORD_NO) }' AND ORD_ITEM = '{ EscapeSql(de.ORD_ITEM) }'  ");
                            dbContext.Execute(sb.ToString());
                            sb.Length = 0;
                        }
                        catch
                        {
                            // Empties the builder so the failed statement is not repeated with the
                            // next row.
                            sb.Length = 0;
                            failed = true;
                            logger.Error("该条记录删除失败: " + delModel.ToString());
                        }
                    };
                    // Any failed row makes the whole response 操作失败 with code "0".
                    result.msg = failed ? "操作失败" : "操作成功";
                    result.code = failed ? "0" : "1";
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelTbSpecialOrd 报错", e);
            }
            return result;
        }

        /// <summary>
        /// 修改客户急件
        /// </summary>
        [HttpPost]
        [Route("UpdateTbSpecialOrd")]
        public RequestEntity UpdateTbSpecialOrd(IList<TB_SPECIAL_ORD> model)
        {
            // Updates one TB_SPECIAL_ORD row. Only the list element at index 1 is read, so the
            // list needs at least two elements or the inner catch reports 操作失败.
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    try
                    {
                        sb.AppendLine(@"Update TB_SPECIAL_ORD  ");
                        // ORD_FLG, IS_FULL, IS_PART and ORD_CON are updated for the row keyed by
                        // model[1]'s ORD_NO and ORD_ITEM. The key columns are not in the SET list,
                        // so a key cannot be changed through this endpoint. The affected-row count
                        // is not read.
                        sb.AppendLine($"set ORD_FLG = '{ EscapeSql(model[1].ORD_FLG) }',IS_FULL='{ EscapeSql(model[1].IS_FULL) }',IS_PART='{ EscapeSql(model[1].IS_PART) }',ORD_CON='{ EscapeSql(model[1].ORD_CON) }' where ORD_NO = '{ EscapeSql(model[1].ORD_NO) }' and ORD_ITEM = '{ EscapeSql(model[1].ORD_ITEM) }'  ");
                        dbContext.Execute(sb.ToString());
                        sb.Length = 0;
                    }
                    catch
                    {
                        // The exception is swallowed, and only the list's ToString() text is
                        // logged.
                        logger.Error("该条记录修改失败: " + model.ToString());
                        result.msg = "操作失败";
                        result.code = "0";
                        return result;
                    }
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception e)
            {
                // The outer catch handles failures in obtaining or disposing the "db" context.
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("UpdateTbSpecialOrd 报错", e);
            }
            return result;
        }
        /// <summary>
        /// 获取客户急件信息
        /// </summary>
        /// <param name="query">查询条件</param>
        [HttpPost, Route("GetTbSpecialOrd")]
        public RequestEntity GetTbSpecialOrd(TB_SPECIAL_ORD query)
        {
            // Search over TB_SPECIAL_ORD with optional substring filters and an exact flag filter.
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // Unlike GetTbOrdSpe, the concatenated date and time are formatted with TO_CHAR to
            // 'mm-dd HH24:mi'. INS_DATE and UPD_DATE therefore come back as month-day hour:minute
            // text, with the year and seconds dropped, while the raw INS_TIME and UPD_TIME strings
            // are still returned.
            sb.AppendLine(@"SELECT IS_FULL,IS_PART,ORD_NO, ORD_ITEM, ORD_FLG, ORD_CON, TO_CHAR( to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss'), 'mm-dd HH24:mi') as INS_DATE ,INS_TIME,INS_EMP , TO_CHAR( to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss'), 'mm-dd HH24:mi') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  TB_SPECIAL_ORD WHERE 1 = 1 ");
            if (query != null)
            {
                // ORD_NO and ORD_ITEM are substring matches, as in GetTbOrdSpe.
                if (!string.IsNullOrWhiteSpace(query.ORD_NO))
                    sb.AppendLine(" AND ORD_NO LIKE '%" + EscapeSql(query.ORD_NO) + "%'");
                if (!string.IsNullOrWhiteSpace(query.ORD_ITEM))
                    sb.AppendLine(" AND ORD_ITEM LIKE '%" + EscapeSql(query.ORD_ITEM) + "%'");
                // ORD_FLG is compared exactly, not with LIKE, so "1" does not match "10".
                if (!string.IsNullOrWhiteSpace(query.ORD_FLG))
                    sb.AppendLine(" AND ORD_FLG = '" + EscapeSql(query.ORD_FLG) + "'");
            }
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    sb.AppendLine("Order By INS_DATE DESC  ");
                    dt = dbContext.Query(sb.ToString());
                    // The untyped DataTable is returned directly, rather than a typed list as in
                    // GetTbOrdSpe.
                    result.data = dt;
                    // An empty result is still code "1", and only msg differs.
                    if (dt.Rows.Count > 0)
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
            catch (Exception e)
            {
                // Any query or context failure becomes the database-error response with code "0".
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetTbSpecialOrd 报错", e);
            }
            return result;
        }
        /// <summary>
        /// 新增客户急件
        /// </summary>
        [HttpPost]
        [Route("AddSpecialOrd")]
        public RequestEntity AddSpecialOrd(IList<SPECIAL_ORD> insertModel)
        {
            // Batch insert for SPECIAL_ORD, with the same transaction behaviour as the other batch
            // adds.
            RequestEntity result = new RequestEntity();
            DateTime dateTem = DateTime.Now;
            try
            {
                bool flag = true;
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dbContext.BeginTransaction();

                    // This table gets no length checks and no IS_FULL or IS_PART handling. ORD_CON
                    // is stored exactly as sent, without trimming.
                    foreach (SPECIAL_ORD cncs in insertModel)
                    {
                        // Rows lacking ORD_NO or ORD_ITEM are skipped.
                        if (string.IsNullOrEmpty(cncs.ORD_NO) || string.IsNullOrEmpty(cncs.ORD_ITEM))
                            continue;

                        cncs.ORD_NO = cncs.ORD_NO.Trim();
                        cncs.ORD_ITEM = cncs.ORD_ITEM.Trim();
                        // ORD_ITEM is zero-padded to three characters: "3" becomes "003".
                        cncs.ORD_ITEM = cncs.ORD_ITEM.ToString().PadLeft(3, '0');
                        cncs.INS_DATE = dateTem.ToString("yyyyMMdd");
                        cncs.INS_TIME = dateTem.ToString("HHmmss");
                        cncs.UPD_DATE = dateTem.ToString("yyyyMMdd");
                        cncs.UPD_TIME = dateTem.ToString("HHmmss");
                        // The first zero-row insert aborts the loop and leads to a rollback of the
                        // whole batch.
                        if (dbContext.Insert<SPECIAL_ORD>(cncs) == 0)
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag)
                    {
                        result.msg = "操作成功！";
                        result.code = "1";
                        dbContext.Commit();
                    }
                    else
                    {
                        result.msg = "操作失败！";
                        result.code = "0";
                        dbContext.Rollback();
                    }
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                // Logged under the label AddTbSpecialOrd. "00001" in the exception text gives the
                // duplicate-insert message.
                logger.Error("AddTbSpecialOrd 报错 : ", e);
                if (e.ToString().Contains("00001"))
                {
                    result.msg = "重复插入！";
                }
            }
            return result;
        }


        /// <summary>
        /// 单笔新增
        /// </summary>
        [HttpPost]
        [Route("AddSpecialOrdOne")]
        public RequestEntity AddSpecialOrdOne(SPECIAL_ORD model)
        {
            // Single-row insert for SPECIAL_ORD.
            RequestEntity result = new RequestEntity();
            DateTime dateTem = DateTime.Now;
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dbContext.BeginTransaction();

                    // A missing key rolls back and returns the result with msg and code
                    // unassigned.
                    if (string.IsNullOrEmpty(model.ORD_NO) || string.IsNullOrEmpty(model.ORD_ITEM))
                    {
                        dbContext.Rollback();
                        return result;
                    }
                    model.ORD_NO = model.ORD_NO.Trim();
                    // ORD_ITEM is trimmed but not padded, unlike AddSpecialOrd, so the same item
                    // can be stored as "3" here or as "003" through the batch route.
                    model.ORD_ITEM = model.ORD_ITEM.Trim();
                    model.INS_DATE = dateTem.ToString("yyyyMMdd");
                    model.INS_TIME = dateTem.ToString("HHmmss");
                    model.UPD_DATE = dateTem.ToString("yyyyMMdd");
                    model.UPD_TIME = dateTem.ToString("HHmmss");
                    // A positive affected-row count commits, and zero rolls back.
                    if (dbContext.Insert<SPECIAL_ORD>(model) > 0)
                    {
                        result.msg = "操作成功！";
                        result.code = "1";
                        dbContext.Commit();
                    }
                    else
                    {
                        result.msg = "操作失败！";
                        result.code = "0";
                        dbContext.Rollback();
                    }
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddSpecialOrdOne 报错 : ", e);
                if (e.ToString().Contains("00001"))
                {
                    result.msg = "重复插入！";
                }
            }
            return result;
        }

        /// <summary>
        /// 删除
        /// </summary>
        [HttpPost]
        [Route("DelSpecialOrd")]
        public RequestEntity DelSpecialOrd(IList<SPECIAL_ORD> delModel)
        {
            // Deletes SPECIAL_ORD rows one statement per row, following the DelTbOrdSpe pattern.
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    bool failed = false;
                    foreach (SPECIAL_ORD de in delModel)
                    {
                        try
                        {
                            // The builder is emptied after every attempt, so each Execute sees
                            // only its own DELETE.
                            sb.AppendLine(@"DELETE FROM SPECIAL_ORD WHERE 1=1 ");
                            // The key is matched exactly as sent. A null value becomes '' in the
                            // statement.
                            sb.AppendLine($"AND ORD_NO = '{ EscapeSql(de.ORD_NO) }' AND ORD_ITEM = '{ EscapeSql(de.ORD_ITEM) }'  ");
                            dbContext.Execute(sb.ToString());
                            sb.Length = 0;
                        }
                        catch
                        {
                            sb.Length = 0;
                            failed = true;
                            logger.Error("该条记录删除失败: " + delModel.ToString());
                        }
                    };
                    // A single failed row makes the whole response a failure, even though the
                    // other rows are gone.
                    result.msg = failed ? "操作失败" : "操作成功";
                    result.code = failed ? "0" : "1";
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelTbSpecialOrd 报错", e);
            }
            return result;
        }

        /// <summary>
        /// 修改客户急件（第一条为原记录，第二条为新记录）
        /// </summary>
        [HttpPost]
        [Route("UpdateSpecialOrd")]
        public RequestEntity UpdateSpecialOrd(IList<SPECIAL_ORD> model)
        {
            // Both list elements are required. The first supplies the current key and the second
            // supplies the new values. With fewer than two elements, the indexing throws inside
            // the inner try and the response is 操作失败.
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    try
                    {
                        sb.AppendLine(@"Update SPECIAL_ORD  ");
                        // The WHERE clause uses model[0]'s ORD_NO and ORD_ITEM, and the SET clause
                        // uses model[1]'s values, so this can rename a key. Sending [{ORD_NO "A",
                        // ORD_ITEM "001"}, {ORD_NO "B", ORD_ITEM "002", ORD_CON "x"}] rewrites row
                        // A/001 into B/002 with ORD_CON "x". The new ORD_ITEM is not padded.
                        sb.AppendLine($"set ORD_NO = '{ EscapeSql(model[1].ORD_NO) }', ORD_ITEM= '{ EscapeSql(model[1].ORD_ITEM) }',ORD_CON='{ EscapeSql(model[1].ORD_CON) }'  where ORD_NO = '{ EscapeSql(model[0].ORD_NO) }' and ORD_ITEM = '{ EscapeSql(model[0].ORD_ITEM) }'  ");
                        dbContext.Execute(sb.ToString());
                        sb.Length = 0;
                    }
                    catch
                    {
                        // The bare catch drops the exception and returns 操作失败 with code "0" before
                        // the success lines run.
                        logger.Error("该条记录修改失败: " + model.ToString());
                        result.msg = "操作失败";
                        result.code = "0";
                        return result;
                    }
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                // Logged under the label UpdateTbSpecialOrd.
                logger.Error("UpdateTbSpecialOrd 报错", e);
            }
            return result;
        }
        /// <summary>
        /// 获取客户急件信息
        /// </summary>
        /// <param name="query">查询条件</param>
        [HttpPost, Route("GetSpecialOrd")]
        public RequestEntity GetSpecialOrd(SPECIAL_ORD query)
        {
            // Search over SPECIAL_ORD.
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // Same TO_CHAR formatting as GetTbSpecialOrd: the INS and UPD columns come back as
            // month-day hour:minute text. This table has no flag, IS_FULL or IS_PART columns in
            // the select.
            sb.AppendLine(@"SELECT ORD_NO, ORD_ITEM, ORD_CON, TO_CHAR( to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss'), 'mm-dd HH24:mi') as INS_DATE ,INS_TIME,INS_EMP , TO_CHAR( to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss'), 'mm-dd HH24:mi') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  SPECIAL_ORD WHERE 1 = 1 ");
            if (query != null)
            {
                // Only ORD_NO and ORD_ITEM can filter, both as substring matches.
                if (!string.IsNullOrWhiteSpace(query.ORD_NO))
                    sb.AppendLine(" AND ORD_NO LIKE '%" + EscapeSql(query.ORD_NO) + "%'");
                if (!string.IsNullOrWhiteSpace(query.ORD_ITEM))
                    sb.AppendLine(" AND ORD_ITEM LIKE '%" + EscapeSql(query.ORD_ITEM) + "%'");
            }
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    sb.AppendLine("Order By INS_DATE DESC  ");
                    dt = dbContext.Query(sb.ToString());
                    // The DataTable is returned as is. When no rows are found it is empty, and
                    // code is still "1".
                    result.data = dt;
                    if (dt.Rows.Count > 0)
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
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetSpecialOrd 报错", e);
            }
            return result;
        }
        /// <summary>
        /// 新增特殊需求
        /// </summary>
        [HttpPost]
        [Route("AddSpecialstdspec")]
        public RequestEntity AddSpecialstdspec(IList<SPECIAL_STDSPEC> insertModel)
        {
            // Batch insert for SPECIAL_STDSPEC, keyed by STDSPEC.
            RequestEntity result = new RequestEntity();
            DateTime dateTem = DateTime.Now;
            try
            {
                bool flag = true;
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dbContext.BeginTransaction();

                    // There is no per-row key check. A null STDSPEC throws on Trim, and the whole
                    // call ends as the database-error response.
                    foreach (SPECIAL_STDSPEC cncs in insertModel)
                    {

                        // Only STDSPEC is trimmed. ORD_CON is stored as sent.
                        cncs.STDSPEC = cncs.STDSPEC.Trim();
                        cncs.INS_DATE = dateTem.ToString("yyyyMMdd");
                        cncs.INS_TIME = dateTem.ToString("HHmmss");
                        cncs.UPD_DATE = dateTem.ToString("yyyyMMdd");
                        cncs.UPD_TIME = dateTem.ToString("HHmmss");
                        // A zero-row insert aborts the loop and rolls back the batch.
                        if (dbContext.Insert<SPECIAL_STDSPEC>(cncs) == 0)
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag)
                    {
                        result.msg = "操作成功！";
                        result.code = "1";
                        dbContext.Commit();
                    }
                    else
                    {
                        result.msg = "操作失败！";
                        result.code = "0";
                        dbContext.Rollback();
                    }
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddSpecialstdspec 报错 : ", e);
                // "00001" in the exception text switches the message to the duplicate-insert text.
                if (e.ToString().Contains("00001"))
                {
                    result.msg = "重复插入！";
                }
            }
            return result;
        }


        /// <summary>
        /// 单笔新增
        /// </summary>
        [HttpPost]
        [Route("AddSpecialstdspecOne")]
        public RequestEntity AddSpecialstdspecOne(SPECIAL_STDSPEC model)
        {
            // Single-row insert for SPECIAL_STDSPEC. Unlike the other single adds, there is no
            // early key check, so a null STDSPEC throws and returns the database error.
            RequestEntity result = new RequestEntity();
            DateTime dateTem = DateTime.Now;
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dbContext.BeginTransaction();

                    model.STDSPEC = model.STDSPEC.Trim();
                    model.INS_DATE = dateTem.ToString("yyyyMMdd");
                    model.INS_TIME = dateTem.ToString("HHmmss");
                    model.UPD_DATE = dateTem.ToString("yyyyMMdd");
                    model.UPD_TIME = dateTem.ToString("HHmmss");
                    // A positive affected-row count commits, and otherwise the insert is rolled
                    // back.
                    if (dbContext.Insert<SPECIAL_STDSPEC>(model) > 0)
                    {
                        result.msg = "操作成功！";
                        result.code = "1";
                        dbContext.Commit();
                    }
                    else
                    {
                        result.msg = "操作失败！";
                        result.code = "0";
                        dbContext.Rollback();
                    }
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddSpecialstdspecOne 报错 : ", e);
                if (e.ToString().Contains("00001"))
                {
                    result.msg = "重复插入！";
                }
            }
            return result;
        }

        /// <summary>
        /// 删除
        /// </summary>
        [HttpPost]
        [Route("DelSpecialstdspec")]
        public RequestEntity DelSpecialstdspec(IList<SPECIAL_STDSPEC> delModel)
        {
            // Deletes SPECIAL_STDSPEC rows one at a time without a transaction.
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    bool failed = false;
                    foreach (SPECIAL_STDSPEC de in delModel)
                    {
                        try
                        {
                            sb.AppendLine(@"DELETE FROM SPECIAL_STDSPEC WHERE 1=1 ");
                            // Removes every row whose STDSPEC equals the given value exactly,
                            // however many there are. Surrounding spaces are not trimmed.
                            sb.AppendLine($"AND STDSPEC = '{ EscapeSql(de.STDSPEC) }' ");
                            dbContext.Execute(sb.ToString());
                            sb.Length = 0;
                        }
                        catch
                        {
                            // The reset keeps the failed statement out of the next row's command.
                            sb.Length = 0;
                            failed = true;
                            logger.Error("该条记录删除失败: " + delModel.ToString());
                        }
                    };
                    // Any failure gives code "0" for the whole call.
                    result.msg = failed ? "操作失败" : "操作成功";
                    result.code = failed ? "0" : "1";
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelTbSpecialOrd 报错", e);
            }
            return result;
        }

        /// <summary>
        /// 修改特殊需求（第一条为原记录，第二条为新记录）
        /// </summary>
        [HttpPost]
        [Route("UpdateSpecialstdspec")]
        public RequestEntity UpdateSpecialstdspec(IList<SPECIAL_STDSPEC> model)
        {
            // Both list elements are needed: index 0 holds the existing STDSPEC and index 1 the
            // replacement values.
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    try
                    {
                        sb.AppendLine(@"Update SPECIAL_STDSPEC  ");
                        // The row is located by model[0].STDSPEC and rewritten with model[1]'s
                        // STDSPEC and ORD_CON, so the key itself can be renamed. The affected-row
                        // count is not read, so an unknown key still reports 操作成功.
                        sb.AppendLine($"set STDSPEC = '{ EscapeSql(model[1].STDSPEC) }',ORD_CON='{ EscapeSql(model[1].ORD_CON) }' where STDSPEC = '{ EscapeSql(model[0].STDSPEC) }'  ");
                        dbContext.Execute(sb.ToString());
                        sb.Length = 0;
                    }
                    catch
                    {
                        // The exception is discarded, and the list's ToString() text is logged
                        // instead.
                        logger.Error("该条记录修改失败: " + model.ToString());
                        result.msg = "操作失败";
                        result.code = "0";
                        return result;
                    }
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("UpdateSpecialstdspec 报错", e);
            }
            return result;
        }
        /// <summary>
        /// 获取特殊需求信息
        /// </summary>
        /// <param name="query">查询条件</param>
        [HttpPost, Route("GetSpecialstdspec")]
        public RequestEntity GetSpecialstdspec(SPECIAL_STDSPEC query)
        {
            // Search over SPECIAL_STDSPEC.
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // The INS and UPD columns are formatted to month-day hour:minute text with TO_CHAR, as
            // in the other special-order reads.
            sb.AppendLine(@"SELECT STDSPEC, ORD_CON, TO_CHAR( to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss'), 'mm-dd HH24:mi') as INS_DATE ,INS_TIME,INS_EMP , TO_CHAR( to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss'), 'mm-dd HH24:mi') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  SPECIAL_STDSPEC WHERE 1 = 1 ");
            if (query != null)
            {
                // STDSPEC is the only filter, matched as a substring, so "10" also matches "A100".
                if (!string.IsNullOrWhiteSpace(query.STDSPEC))
                    sb.AppendLine(" AND STDSPEC LIKE '%" + EscapeSql(query.STDSPEC) + "%'");
              
            }
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    sb.AppendLine("Order By INS_DATE DESC  ");
                    dt = dbContext.Query(sb.ToString());
                    // The DataTable goes to the client as is. An empty result still has code "1".
                    result.data = dt;
                    if (dt.Rows.Count > 0)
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
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                // Logged under the label GetSpecialsedspec.
                logger.Error("GetSpecialsedspec 报错", e);
            }
            return result;
        }

        /// <summary>
        /// 新增规格价格规则
        /// </summary>
        [HttpPost]
        [Route("AddBrandPrice")]
        public RequestEntity AddBrandPrice(IList<TB_BRAND_PRICE> insertModel)
        {
            // Batch insert for TB_BRAND_PRICE, keyed by STDSPEC.
            RequestEntity result = new RequestEntity();
            DateTime dateTem = DateTime.Now;
            try
            {
                bool flag = true;
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dbContext.BeginTransaction();

                    foreach (TB_BRAND_PRICE cncs in insertModel)
                    {

                        // A null STDSPEC or PRICE throws on Trim and turns the whole batch into
                        // the database-error response.
                        cncs.STDSPEC = cncs.STDSPEC.Trim();
                        // PRICE is handled as a string and only trimmed. No numeric check is made
                        // here.
                        cncs.PRICE = cncs.PRICE.Trim();
                        cncs.INS_DATE = dateTem.ToString("yyyyMMdd");
                        cncs.INS_TIME = dateTem.ToString("HHmmss");
                        cncs.UPD_DATE = dateTem.ToString("yyyyMMdd");
                        cncs.UPD_TIME = dateTem.ToString("HHmmss");
                        // The first zero-row insert aborts the loop and rolls back the batch.
                        if (dbContext.Insert<TB_BRAND_PRICE>(cncs) == 0)
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag)
                    {
                        result.msg = "操作成功！";
                        result.code = "1";
                        dbContext.Commit();
                    }
                    else
                    {
                        result.msg = "操作失败！";
                        result.code = "0";
                        dbContext.Rollback();
                    }
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddBrandPrice 报错 : ", e);
                // "00001" in the exception text gives the duplicate-insert message with code "0".
                if (e.ToString().Contains("00001"))
                {
                    result.msg = "重复插入！";
                }
            }
            return result;
        }


        /// <summary>
        /// 单笔新增
        /// </summary>
        [HttpPost]
        [Route("AddBrandPriceOne")]
        public RequestEntity AddBrandPriceOne(TB_BRAND_PRICE model)
        {
            // Single-row insert for TB_BRAND_PRICE. There is no early key check, so null STDSPEC
            // or PRICE ends as the database error.
            RequestEntity result = new RequestEntity();
            DateTime dateTem = DateTime.Now;
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dbContext.BeginTransaction();

                    model.STDSPEC = model.STDSPEC.Trim();
                    model.PRICE = model.PRICE.Trim();
                    model.INS_DATE = dateTem.ToString("yyyyMMdd");
                    model.INS_TIME = dateTem.ToString("HHmmss");
                    model.UPD_DATE = dateTem.ToString("yyyyMMdd");
                    model.UPD_TIME = dateTem.ToString("HHmmss");
                    // A positive affected-row count commits, and zero rolls back.
                    if (dbContext.Insert<TB_BRAND_PRICE>(model) > 0)
                    {
                        result.msg = "操作成功！";
                        result.code = "1";
                        dbContext.Commit();
                    }
                    else
                    {
                        result.msg = "操作失败！";
                        result.code = "0";
                        dbContext.Rollback();
                    }
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddBrandPriceOne 报错 : ", e);
                if (e.ToString().Contains("00001"))
                {
                    result.msg = "重复插入！";
                }
            }
            return result;
        }

        /// <summary>
        /// 删除
        /// </summary>
        [HttpPost]
        [Route("DelBrandPrice")]
        public RequestEntity DelBrandPrice(IList<TB_BRAND_PRICE> delModel)
        {
            // Deletes TB_BRAND_PRICE rows by STDSPEC, one statement per row and without a
            // transaction.
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    bool failed = false;
                    foreach (TB_BRAND_PRICE de in delModel)
                    {
                        try
                        {
                            sb.AppendLine(@"DELETE FROM TB_BRAND_PRICE WHERE 1=1 ");
                            // Every row with exactly this STDSPEC is removed.
                            sb.AppendLine($"AND STDSPEC = '{ EscapeSql(de.STDSPEC) }' ");
                            dbContext.Execute(sb.ToString());
                            sb.Length = 0;
                        }
                        catch
                        {
                            // The builder is reset so the failed statement does not leak into the
                            // next one.
                            sb.Length = 0;
                            failed = true;
                            logger.Error("该条记录删除失败: " + delModel.ToString());
                        }
                    };
                    // A single failure makes the whole response 操作失败.
                    result.msg = failed ? "操作失败" : "操作成功";
                    result.code = failed ? "0" : "1";
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelBrandPrice 报错", e);
            }
            return result;
        }

        /// <summary>
        /// 修改规格价格规则
        /// </summary>
        [HttpPost]
        [Route("UpdateBrandPrice")]
        public RequestEntity UpdateBrandPrice(IList<TB_BRAND_PRICE> model)
        {
            // Reads only the list element at index 1. The element at index 0 is ignored, but the
            // list must still hold two elements or the inner catch reports 操作失败.
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    try
                    {
                        sb.AppendLine(@"Update TB_BRAND_PRICE  ");
                        // Only ORD_CON and PRICE change. The row is found by model[1].STDSPEC, and
                        // STDSPEC itself is not in the SET list. PRICE is written as a quoted
                        // string literal.
                        sb.AppendLine($"set ORD_CON = '{ EscapeSql(model[1].ORD_CON) }' ,PRICE = '{ EscapeSql(model[1].PRICE) }'  where STDSPEC = '{ EscapeSql(model[1].STDSPEC) }'  ");
                        dbContext.Execute(sb.ToString());
                        sb.Length = 0;
                    }
                    catch
                    {
                        logger.Error("该条记录修改失败: " + model.ToString());
                        result.msg = "操作失败";
                        result.code = "0";
                        return result;
                    }
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                // Logged under the label UpdateSpecialstdspec.
                logger.Error("UpdateSpecialstdspec 报错", e);
            }
            return result;
        }
        /// <summary>
        /// 获取规格价格规则
        /// </summary>
        /// <param name="query">查询条件</param>
        [HttpPost, Route("GetBrandPrice")]
        public RequestEntity GetBrandPrice(TB_BRAND_PRICE query)
        {
            // Search over TB_BRAND_PRICE.
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // PRICE is returned with STDSPEC and ORD_CON. The INS and UPD columns are formatted to
            // month-day hour:minute text.
            sb.AppendLine(@"SELECT STDSPEC, ORD_CON,PRICE, TO_CHAR( to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss'), 'mm-dd HH24:mi') as INS_DATE ,INS_TIME,INS_EMP , TO_CHAR( to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss'), 'mm-dd HH24:mi') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  TB_BRAND_PRICE WHERE 1 = 1 ");
            if (query != null)
            {
                // STDSPEC is the only filter, matched as a substring.
                if (!string.IsNullOrWhiteSpace(query.STDSPEC))
                    sb.AppendLine(" AND STDSPEC LIKE '%" + EscapeSql(query.STDSPEC) + "%'");

            }
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    sb.AppendLine("Order By INS_DATE DESC  ");
                    dt = dbContext.Query(sb.ToString());
                    // The DataTable is returned directly, and an empty result keeps code "1".
                    result.data = dt;
                    if (dt.Rows.Count > 0)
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
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetBrandPrice 报错", e);
            }
            return result;
        }



        /// <summary>
        /// 获取客户订单未匹配规格价格规则
        /// </summary>
        /// <param name="query">查询条件</param>
        [HttpPost]
        [Route("getTbOrdNospe")]
        public RequestEntity GetTbOrdNospe(TB_ORD_NOSPE query)
        {
            // Search over TB_ORD_NOSPE.
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // PK is included in the select so the client can pass it back to the update and delete
            // endpoints, which locate rows only by PK. INS_DATE and UPD_DATE come back as to_date
            // values, as in GetTbOrdSpe, not as formatted text.
            sb.AppendLine(@"SELECT PK,ORD_CUST_CD,STDSPEC,ORD_CAUSE,ORD_CON,to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE ,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP,IS_FULL,IS_PART FROM  TB_ORD_NOSPE WHERE 1 = 1 ");
            if (query != null)
            {
                // ORD_CUST_CD and STDSPEC are optional substring filters, and whitespace-only
                // values are ignored.
                if (!string.IsNullOrWhiteSpace(query.ORD_CUST_CD))
                    sb.AppendLine(" AND ORD_CUST_CD LIKE '%" + EscapeSql(query.ORD_CUST_CD) + "%'");
                if (!string.IsNullOrWhiteSpace(query.STDSPEC))
                    sb.AppendLine(" AND STDSPEC LIKE '%" + EscapeSql(query.STDSPEC) + "%'");
            }
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    sb.AppendLine("Order By INS_DATE DESC  ");
                    dt = dbContext.Query(sb.ToString());
                    // The typed list is set first and then replaced by the DataTable when rows
                    // exist. The client gets a DataTable for a non-empty result and the typed list
                    // otherwise.
                    result.data = dbContext.Query<TB_ORD_NOSPE>(sb.ToString());
                    if (dt.Rows.Count > 0)
                    {
                        result.data = dt;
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
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                // Logged under the label GetTbUstFl.
                logger.Error("GetTbUstFl 报错", e);
            }
            return result;
        }

        /// <summary>
        /// 新增客户订单未匹配规格价格规则
        /// </summary>
        [HttpPost]
        [Route("AddTbOrdNospe")]
        public RequestEntity AddTbOrdNospe(IList<TB_ORD_NOSPE> insertModel)
        {
            // Batch insert for TB_ORD_NOSPE. Unlike the order-keyed tables, no row is skipped for
            // a missing key.
            RequestEntity result = new RequestEntity();
            DateTime dateTem = DateTime.Now;
            try
            {
                bool flag = true;
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dbContext.BeginTransaction();

                    foreach (TB_ORD_NOSPE cncs in insertModel)
                    {
                        // Any PK sent by the client is discarded before the insert.
                        cncs.PK = "";
                        // Optional text fields are trimmed only when they are non-null. IS_FULL,
                        // IS_PART and STDSPEC below are trimmed unconditionally, so a null in any
                        // of those three throws and ends as the database error.
                        if (cncs.ORD_CON != null)
                        {
                            cncs.ORD_CON = cncs.ORD_CON.Trim();
                        } 
                        if (cncs.INS_EMP != null)
                        {
                            cncs.INS_EMP = cncs.INS_EMP.Trim();
                        }
                        if (cncs.UPD_EMP != null)
                        {
                            cncs.UPD_EMP = cncs.UPD_EMP.Trim();
                        }
                        // Server date and time are stamped from the single value taken before the
                        // loop, so every row of a batch gets the same stamp.
                        cncs.INS_DATE = dateTem.ToString("yyyyMMdd");
                        cncs.INS_TIME = dateTem.ToString("HHmmss");
                        cncs.UPD_DATE = dateTem.ToString("yyyyMMdd");
                        cncs.UPD_TIME = dateTem.ToString("HHmmss");
                        cncs.IS_FULL = cncs.IS_FULL.Trim();
                        cncs.IS_PART = cncs.IS_PART.Trim();
                        if (cncs.ORD_CUST_CD != null)
                        {
                            cncs.ORD_CUST_CD = cncs.ORD_CUST_CD.Trim();
                        }
                        // STDSPEC has no null guard, unlike ORD_CUST_CD and ORD_CAUSE.
                        cncs.STDSPEC = cncs.STDSPEC.Trim();
                        if (cncs.ORD_CAUSE != null)
                        {
                            cncs.ORD_CAUSE = cncs.ORD_CAUSE.Trim();
                        }
                        // A zero-row insert stops the loop, and the whole batch is rolled back
                        // below.
                        if (dbContext.Insert<TB_ORD_NOSPE>(cncs) == 0)
                        {
                            flag = false;
                            break;
                        }

                    }
                    if (flag)
                    {
                        result.msg = "操作成功！";
                        result.code = "1";
                        dbContext.Commit();
                    }
                    else
                    {
                        result.msg = "操作失败！";
                        result.code = "0";
                        dbContext.Rollback();
                    }
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                // Logged under the label AddTbOrdSpe. "00001" in the exception text gives the
                // duplicate-insert message.
                logger.Error("AddTbOrdSpe 报错 : ", e);
                if (e.ToString().Contains("00001"))
                {
                    result.msg = "重复插入！";
                }
            }
            return result;
        }


        /// <summary>
        /// 单笔新增
        /// </summary>
        [HttpPost]
        [Route("AddTbOrdNospeOne")]
        public RequestEntity AddTbOrdNospeOne(TB_ORD_NOSPE model)
        {
            // Single-row insert for TB_ORD_NOSPE, with the same field handling as the batch
            // version.
            RequestEntity result = new RequestEntity();
            DateTime dateTem = DateTime.Now;
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dbContext.BeginTransaction();
                    // The client's PK is discarded here as well.
                    model.PK = "";
                    if (model.ORD_CON != null)
                    {
                        model.ORD_CON = model.ORD_CON.Trim();
                    }
                    if (model.INS_EMP != null)
                    {
                        model.INS_EMP = model.INS_EMP.Trim();
                    }
                    if (model.UPD_EMP != null)
                    {
                        model.UPD_EMP = model.UPD_EMP.Trim();
                    }
                    model.INS_DATE = dateTem.ToString("yyyyMMdd");
                    model.INS_TIME = dateTem.ToString("HHmmss");
                    model.UPD_DATE = dateTem.ToString("yyyyMMdd");
                    model.UPD_TIME = dateTem.ToString("HHmmss");
                    // IS_FULL and IS_PART are trimmed without a null check, so a null in either
                    // ends as the database-error response.
                    model.IS_FULL = model.IS_FULL.Trim();
                    model.IS_PART = model.IS_PART.Trim();
                    if (model.ORD_CUST_CD != null)
                    {
                        model.ORD_CUST_CD = model.ORD_CUST_CD.Trim();
                    }
                    // A null STDSPEC throws here, and the outer catch reports it as a database
                    // error.
                    model.STDSPEC = model.STDSPEC.Trim();
                    if (model.ORD_CAUSE != null)
                    {
                        model.ORD_CAUSE = model.ORD_CAUSE.Trim();
                    }
                    // A positive affected-row count commits, and zero rolls back with 操作失败.
                    if (dbContext.Insert<TB_ORD_NOSPE>(model) > 0)
                    {
                        result.msg = "操作成功！";
                        result.code = "1";
                        dbContext.Commit();
                    }
                    else
                    {
                        result.msg = "操作失败！";
                        result.code = "0";
                        dbContext.Rollback();
                    }
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddTbOrdSpe 报错 : ", e);
                if (e.ToString().Contains("00001"))
                {
                    result.msg = "重复插入！";
                }
            }
            return result;
        }

        /// <summary>
        /// 修改客户订单未匹配规格价格规则
        /// </summary>
        [HttpPost]
        [Route("UpdateTbOrdNospeOne")]
        public RequestEntity UpdateTbOrdNospeOne(IList<TB_ORD_NOSPE> model)
        {
            // Reads only the list element at index 1. The list must hold at least two elements, or
            // the inner catch answers 操作失败.
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            // The server time is captured once and written into UPD_DATE and UPD_TIME. This is the
            // only update in this controller that refreshes those columns.
            DateTime dt = DateTime.Now;
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    try
                    {
                        sb.AppendLine(@"Update TB_ORD_NOSPE  ");
                        // The row is located by model[1].PK. IS_FULL, IS_PART, ORD_CUST_CD,
                        // STDSPEC, ORD_CON and ORD_CAUSE are all overwritten from model[1], and a
                        // null field becomes ''. UPD_EMP is not set, and the affected-row count is
                        // not read.
                        sb.AppendLine($"set IS_FULL = '{ EscapeSql(model[1].IS_FULL) }',IS_PART = '{ EscapeSql(model[1].IS_PART) }', UPD_DATE='{ dt.ToString("yyyyMMdd") }', UPD_TIME='{ dt.ToString("HHmmss") }',ORD_CUST_CD='{ EscapeSql(model[1].ORD_CUST_CD) }',STDSPEC='{ EscapeSql(model[1].STDSPEC) }',ORD_CON='{ EscapeSql(model[1].ORD_CON) }', ORD_CAUSE = '{ EscapeSql(model[1].ORD_CAUSE) }'  where PK = '{ EscapeSql(model[1].PK) }' ");
                        dbContext.Execute(sb.ToString());
                        sb.Length = 0;
                    }
                    catch
                    {
                        // The exception is dropped, and only the list's ToString() text is logged.
                        logger.Error("该条记录修改失败: " + model.ToString());
                        result.msg = "操作失败";
                        result.code = "0";
                        return result;
                    }
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                // Logged under the label UpdateTbOrdSpeOne.
                logger.Error("UpdateTbOrdSpeOne 报错", e);
            }
            return result;
        }

        /// <summary>
        /// 删除
        /// </summary>
        [HttpPost]
        [Route("DelTbOrdNospe")]
        public RequestEntity DelTbOrdNospe(IList<TB_ORD_NOSPE> delModel)
        {
            // Deletes TB_ORD_NOSPE rows by PK, one statement per row and without a transaction.
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            try
            {
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    bool failed = false;
                    foreach (TB_ORD_NOSPE de in delModel)
                    {
                        try
                        {
                            sb.AppendLine(@"DELETE FROM TB_ORD_NOSPE WHERE 1=1 ");
                            // Each row is matched only by PK, so clients must send the PK returned
                            // by GetTbOrdNospe. A null PK becomes PK=''.
                            sb.AppendLine($"AND PK='{ EscapeSql(de.PK) }' ");
                            dbContext.Execute(sb.ToString());
                            sb.Length = 0;
                        }
                        catch
                        {
                            // The builder is emptied so the failed DELETE is not sent again with
                            // the next row.
                            sb.Length = 0;
                            failed = true;
                            logger.Error("该条记录删除失败: " + delModel.ToString());
                        }
                    };
                    // Any failed row gives 操作失败 with code "0", while rows deleted before and after
                    // it stay deleted.
                    result.msg = failed ? "操作失败" : "操作成功";
                    result.code = failed ? "0" : "1";
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                // Logged under the label DelTbOrdSpe.
                logger.Error("DelTbOrdSpe 报错", e);
            }
            return result;
        }
    }
}
