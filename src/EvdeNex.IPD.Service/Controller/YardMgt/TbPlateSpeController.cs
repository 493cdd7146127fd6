/*
 * Two Web API controllers take POST requests. TbPlateSpeController keeps TB_PLATE_SPE plate rows,
 * writes TB_BATCH_TEST rows and runs an external program. It fills in each plate's process code
 * from GP_PLATE, which it reads through a second connection named "db_sur". TbUstFlController
 * reads and writes TB_UST_FL rows. Each action gets an IDbContext by name from ObjectContainer,
 * builds SQL text with the values passed through EscapeSql, and returns a RequestEntity. In that
 * entity, code "1" means the action succeeded and "0" means it failed, and any exception is caught
 * and turned into an error message.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_PS;
using dorrodor.IPD.Entity.IPD_PS.QueryArgs;
using log4net;
using Newtonsoft.Json;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Net.Http;
using System.Web.Http;
using System.Reflection.Emit;


namespace dorrodor.IPD.Controller.IPD_MR.EquipmentMgt
{
    /// <summary>
    /// The Route on each action below is added to this prefix, and TbUstFlController uses the same
    /// prefix, so route names in the two classes must not clash.
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class TbPlateSpeController : ApiController
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// This lock is static, so every request in the process shares it. Only
        /// TbBatchTestVerification takes it, which lets just one external run go at a time.
        /// </summary>
        private static readonly object LOCK = new object();

        /// <summary>
        /// Doubles each single quote so the value fits inside a '...' literal, as in O'B becoming
        /// O''B. Null comes back as null, and concatenating it adds nothing. The DataTable.Select
        /// filters below use the same quoting rule.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Checks only the PLATE_NO length. On failure it writes the message and code "0" into the
        /// caller's entity and returns false, so the caller can return that same entity as it is.
        /// </summary>
        public bool ParameterCalibration(TB_PLATE_SPE cncs, RequestEntity result)
        {
            if (CommonUtils.GetLength(cncs.PLATE_NO) > 100)
            {
                result.msg = "钢板号长度不可超过100！";
                result.code = "0";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Works in two stages. It first reads TB_PLATE_SPE from "db", then looks up each plate's
        /// current process code in GP_PLATE on "db_sur" and stores it in an added PROC_CD_NOW
        /// column. Only after that is the optional PROC_CD filter applied in memory.
        /// </summary>
        [HttpPost]
        [Route("GetTbPlateSpe")]
        public RequestEntity GetTbPlateSpe(TB_PLATE_SPE query)
        {
            var requestEntity = new RequestEntity();

            var sql = new StringBuilder();
            string queryPROC_CD = string.Empty;
            DataTable data = new DataTable();
            DataTable surData = new DataTable();

            #region SQL

            // The date and time columns are joined and parsed as one timestamp. The insert time is
            // then shown as month-day hour:minute, while UPD_DATE stays a full date value.
            sql.AppendLine("SELECT DISTINCT PLATE_NO, PLATE_FLG, PLATE_CON,TO_CHAR(to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss'),'mm-dd HH24:mi') as INS_DATE ,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP,PROC_CD,IS_DELETE,PLATE_CON,PK FROM  TB_PLATE_SPE WHERE 1 = 1 ");
            if (query != null)
            {
                if (!string.IsNullOrWhiteSpace(query.PLATE_NO))
                    sql.AppendLine(" AND PLATE_NO LIKE '%" + EscapeSql(query.PLATE_NO.Trim()) + "%'");
                // PROC_CD is not added to the SQL here. It is matched later against PROC_CD_NOW,
                // which comes from the other database.
                if (!string.IsNullOrWhiteSpace(query.PROC_CD))
                    queryPROC_CD = query.PROC_CD;
            }

            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY has to come after every WHERE clause, so it is added only here,
                    // once the filters are in place.
                    sql.AppendLine("Order By PK DESC  ");
                    data = db.Query(sql.ToString());
                    // The new column starts empty. Rows with no GP_PLATE match keep DBNull, and
                    // the later LIKE filter never matches them.
                    data.Columns.Add("PROC_CD_NOW");
                    // DECODE adds a fixed suffix to PROC_CD when PRICE_GRD is '2' and adds nothing
                    // otherwise. That combined text is what users later filter on.
                    string sqlNOW = " select PROC_CD || DECODE(PRICE_GRD, '2', '现货', '') PROC_CD, PLATE_NO from TELMEREX.GP_PLATE where PLATE_NO in ('";
                    if (data.Rows.Count > 0)
                    {
                        // The counter splits the plate numbers into several IN lists, which keeps
                        // each list under Oracle's limit of 1000 expressions. Rows 1 to 902 go
                        // into the first list. When the counter passes 900, the list is closed and
                        // a new one opens with the same plate again, and the counter is reset to 1
                        // and then to 2. Each later list holds 901 entries.
                        int filterNum = 0;
                        foreach (DataRow dataRow in data.Rows)
                        {
                            if (filterNum == 0)
                            {
                                sqlNOW += EscapeSql((dataRow["PLATE_NO"].ToString()).Trim());
                            }
                            else
                            {
                                sqlNOW += "','" + EscapeSql((dataRow["PLATE_NO"].ToString()).Trim());
                            }
                            if (filterNum > 900)
                            {
                                filterNum = filterNum - 900;
                                sqlNOW += "') or PLATE_NO in ('" + EscapeSql(dataRow["PLATE_NO"].ToString());
                            }
                            filterNum++;
                        }

                        // This closes the last IN list. The block is skipped when data has no
                        // rows, so no query with an empty list is ever sent.
                        sqlNOW += "')";

                        using (IDbContext db_sur = ObjectContainer.GetObject<IDbContext>("db_sur"))
                        {
                            surData = db_sur.Query(sqlNOW.ToString());
                        }
                        if (surData.Rows.Count > 0)
                        {
                            foreach (DataRow dataRow in data.Rows)
                            {
                                // If several GP_PLATE rows share a plate number, only the first
                                // one returned is used.
                                DataRow[] selPROC_CD = surData.Select(" PLATE_NO='" + EscapeSql(dataRow["PLATE_NO"].ToString()) + "'");
                                if (selPROC_CD.Length > 0)
                                {
                                    string PROC_CD = selPROC_CD[0]["PROC_CD"].ToString();
                                    dataRow["PROC_CD_NOW"] = PROC_CD;
                                }
                            }
                        }

                    }

                    // Clone copies the schema without any rows. If the PROC_CD filter matches
                    // nothing, newdt stays empty but keeps the same columns.
                    DataTable newdt = data.Clone();

                    if (!string.IsNullOrEmpty(queryPROC_CD))
                    {
                        DataRow[] filteredRows = data.Select(" PROC_CD_NOW like '%" + EscapeSql(queryPROC_CD) + "%'");
                        if (filteredRows.Length > 0)
                        {
                            // CopyToDataTable throws on an empty sequence, which is why it only
                            // runs after the length check.
                            newdt = filteredRows.CopyToDataTable();
                        }
                    }
                    else
                    {
                        newdt = data;
                    }

                    requestEntity.data = newdt;

                    // Finding no rows still counts as success (code "1"), with a different message
                    // and an empty table. Only exceptions set code "0".
                    if (newdt.Rows.Count > 0)
                    {
                        requestEntity.msg = "操作成功！";
                        requestEntity.code = "1";
                    }
                    else
                    {
                        requestEntity.data = new DataTable();
                        requestEntity.msg = "未找到查询所需数据！";
                        requestEntity.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure in the query or lookup ends up here. The caller gets code "0" and
                // no data, and the exception is logged.
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetTbUstFl 报错", ex);
            }
            #endregion
            return requestEntity;
        }

        /// <summary>
        /// Inserts a batch inside one transaction on "db". Either every valid row is inserted, or
        /// all of them are rolled back. PROC_CD is copied from GP_PLATE when a match is found;
        /// otherwise the value the caller sent is kept.
        /// </summary>
        [HttpPost]
        [Route("AddTbPlateSpe")]
        public RequestEntity AddTbPlateSpe(IList<TB_PLATE_SPE> insertModel)
        {
            var requestEntity = new RequestEntity();
            DateTime now = DateTime.Now;
            string sql = string.Empty;
            DataTable surData = new DataTable();

            try
            {
                var result = true;
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {

                    // The IN list for the GP_PLATE lookup is built while validating in the loop
                    // below. The lookup itself runs only after the loop, on "db_sur".
                    sql = "SELECT PLATE_NO, PROC_CD,PRICE_GRD FROM  TELMEREX.GP_PLATE where PLATE_NO in ('";
                    db.BeginTransaction();

                    List<TB_PLATE_SPE> platelist = new List<TB_PLATE_SPE>();

                    int sqlnum = 0;
                    foreach (var item in insertModel)
                    {

                        // Items with a null or empty PLATE_NO are skipped and never inserted. They
                        // are not counted as failures.
                        if (string.IsNullOrEmpty(item.PLATE_NO))
                        {
                            continue;
                        }
                        else
                        {
                            // A single item that fails validation ends the whole call. The
                            // transaction is rolled back, and the entity carries the length
                            // message.
                            if (!ParameterCalibration(item, requestEntity))
                            {
                                db.Rollback();
                                return requestEntity;
                            }

                            // sqlnum counts only the items accepted so far, so the first accepted
                            // plate is written without a leading "','".
                            if (sqlnum == 0)
                            {
                                sql += EscapeSql(item.PLATE_NO);
                            }
                            else
                            {
                                sql += "','" + EscapeSql(item.PLATE_NO);
                            }
                            sqlnum++;



                            // PK is cleared before the insert, and each item is changed in place
                            // before being added to platelist.
                            item.PK = "";
                            item.PLATE_NO = item.PLATE_NO.Trim();
                            if (string.IsNullOrEmpty(item.IS_DELETE))
                            {
                                item.IS_DELETE = "";
                            }
                            else
                            {
                                item.IS_DELETE = item.IS_DELETE.Trim();
                            }

                            // One DateTime.Now value is used for every item, so all rows in the
                            // batch share the same insert and update stamps.
                            item.INS_DATE = now.ToString("yyyyMMdd");
                            item.INS_TIME = now.ToString("HHmmss");
                            item.UPD_DATE = now.ToString("yyyyMMdd");
                            item.UPD_TIME = now.ToString("HHmmss");
                            platelist.Add(item);
                        }
                    }

                    // If every item was skipped, the query ends up as IN ('') and still runs.
                    // platelist is empty then, so the call reports failure.
                    sql += "')";
                    using (IDbContext db_sur = ObjectContainer.GetObject<IDbContext>("db_sur"))
                    {
                        surData = db_sur.Query(sql);
                    }

                    if (platelist.Count > 0)
                    {
                        foreach (var item in platelist)
                        {
                            DataRow[] selPROC_CD = surData.Select(" PLATE_NO='" + EscapeSql(item.PLATE_NO) + "'");
                            if (selPROC_CD.Length > 0) item.PROC_CD = selPROC_CD[0]["PROC_CD"].ToString();
                            // An insert that affects zero rows stops the loop. result becomes
                            // false, and everything is rolled back below.
                            if (db.Insert(item) == 0)
                            {
                                result = false;
                                break;

                            }
                        }
                    }
                    else
                    {
                        result = false;
                    }

                    if (result == true)
                    {
                        requestEntity.msg = "操作成功！";
                        requestEntity.code = "1";
                        db.Commit();
                    }
                    else
                    {
                        requestEntity.msg = "操作失败！";
                        requestEntity.code = "0";
                        db.Rollback();
                    }


                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("AddTbPlateSpe 报错 : ", ex);
                // Oracle error ORA-00001 is a unique-constraint violation. When the exception text
                // contains it, the message is changed to the duplicate-insert one.
                if (ex.ToString().Contains("00001"))
                {
                    requestEntity.msg = "重复插入！";
                }


            }
            return requestEntity;
        }

        /// <summary>
        /// Inserts TB_BATCH_TEST rows in one transaction. Each row is stamped with the same
        /// timestamp, date and time, and every row gets status "N". An empty list counts as
        /// failure.
        /// </summary>
        [HttpPost]
        [Route("AddTbBatchTest")]
        public RequestEntity AddTbBatchTest(IList<TB_BATCH_TEST> insertModel)
        {
            var requestEntity = new RequestEntity();
            DateTime now = DateTime.Now;
            DataTable surData = new DataTable();

            try
            {
                var result = true;
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    db.BeginTransaction();

                    List<TB_BATCH_TEST> TestList = new List<TB_BATCH_TEST>();

                    int sqlnum = 0;
                    // GetTimeStamp is called once for the whole batch, so all rows in one request
                    // share the same TIMESTAMP value.
                    string queryDateTime = GetTimeStamp();
                    string queryDate = now.ToString("yyyyMMdd");
                    string queryTime = now.ToString("HHmmss");

                    foreach (var item in insertModel)
                    {
                        item.TIMESTAMP = queryDateTime;
                        // PLATE_NO, ORD_NO and ORD_ITEM are trimmed without a null check. A null
                        // in any of them throws, and the catch below turns that into code "0".
                        item.PLATE_NO = item.PLATE_NO.Trim();
                        item.ORD_NO = item.ORD_NO.Trim();
                        item.ORD_ITEM = item.ORD_ITEM.Trim();
                        item.INS_DATE = queryDate;
                        item.INS_TIME = queryTime;
                        item.UPD_DATE = queryDate;
                        item.UPD_TIME = queryTime;
                        item.STATUS = "N";

                        TestList.Add(item);
                    }

                    // Nothing is inserted until every item has been prepared. If one insert
                    // returns zero, the loop stops and the whole batch is rolled back.
                    if (TestList.Count > 0)
                    {
                        foreach (var item in TestList)
                        {
                            if (db.Insert(item) == 0)
                            {
                                result = false;
                                break;

                            }
                        }
                    }
                    else
                    {
                        result = false;
                    }

                    if (result == true)
                    {
                        requestEntity.msg = "操作成功！";
                        requestEntity.code = "1";
                        db.Commit();
                    }
                    else
                    {
                        requestEntity.msg = "操作失败！";
                        requestEntity.code = "0";
                        db.Rollback();
                    }


                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
            }
            return requestEntity;
        }

        /// <summary>
        /// Joins the given strings with commas and passes them as one argument to the program named
        /// in the "BatchTextHandle" app setting. It waits for that program to exit, and treats exit
        /// code 1 as success.
        /// </summary>
        [HttpPost]
        [Route("TbBatchTestVerification")]
        public RequestEntity TbBatchTestVerification(string[] str)
        {
            // The lock is held until the program exits, so any other request to this action waits
            // for the running one to finish.
            lock (LOCK)
            {
                var requestEntity = new RequestEntity();
                DataTable surData = new DataTable();

                try
                {
                    string addstr = string.Empty;
                    // For ["A","B","C"] this builds "A,B,C". An empty array gives an empty string,
                    // and a null array throws, which the catch handles.
                    for (int o = 0; o < str.Length; o++)
                    {
                        if (o == 0)
                        {
                            addstr += str[o];
                        }
                        else
                        {
                            addstr += "," + str[o];
                        }

                    }
                    Process p = new Process();
                    p.StartInfo.FileName = System.Configuration.ConfigurationManager.AppSettings["BatchTextHandle"];
                    // The joined text goes through QuoteArgument on SlabSubstitutionController
                    // before being set as the command-line argument.
                    p.StartInfo.Arguments = IPD_SS.SlabSubstitutionController.QuoteArgument(addstr);// 请求参数
                    p.Start();

                    // Loops until HasExited is true. ExitCode can only be read after the process
                    // has exited.
                    while (!p.HasExited)
                    {

                    }
                    // Only exit code 1 counts as success; 0 and every other value are reported as
                    // failure.
                    if (p.ExitCode == 1)
                    {
                        requestEntity.msg = "操作成功！";
                        requestEntity.code = "1";
                    }
                    else
                    {
                        requestEntity.msg = "操作失败！";
                        requestEntity.code = "0";
                    }


                }
                catch (Exception ex)
                {
                    requestEntity.msg = "数据库错误！";
                    requestEntity.code = "0";
                    logger.Error("AddSingleSup 报错", ex);
                }
                return requestEntity;
            }
        }

        /// <summary>
        /// The single-item version of AddTbPlateSpe. It runs the same validation and stamping,
        /// looks up one plate by exact match on "db_sur", and inserts inside a transaction.
        /// </summary>
        [HttpPost]
        [Route("AddTbPlateSpeOne")]
        public RequestEntity AddTbPlateSpeOne(TB_PLATE_SPE model)
        {
            var requestEntity = new RequestEntity();
            DateTime now = DateTime.Now;
            DataTable surData = new DataTable();
            string sql = string.Empty;

            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    db.BeginTransaction();

                    // The lookup text is built before the empty check. EscapeSql returns null for
                    // a null plate, which only leaves an empty literal, and the query is never run
                    // in that case.
                    sql = "SELECT PLATE_NO, PROC_CD FROM  TELMEREX.GP_PLATE where PLATE_NO = '" + EscapeSql(model.PLATE_NO) + "'";
                    //判断钢板号
                    if (string.IsNullOrEmpty(model.PLATE_NO))
                    {
                        // An empty plate number rolls back and returns an entity with no msg or
                        // code set.
                        db.Rollback();
                        return requestEntity;
                    }

                    if (!ParameterCalibration(model, requestEntity))
                    {
                        db.Rollback();
                        return requestEntity;
                    }

                    model.PK = "";
                    model.INS_DATE = now.ToString("yyyyMMdd");
                    model.INS_TIME = now.ToString("HHmmss");
                    model.UPD_DATE = now.ToString("yyyyMMdd");
                    model.UPD_TIME = now.ToString("HHmmss");
                    if (string.IsNullOrEmpty(model.IS_DELETE))
                    {
                        model.IS_DELETE = "";
                    }
                    else
                    {
                        model.IS_DELETE = model.IS_DELETE.Trim();
                    }

                    using (IDbContext db_sur = ObjectContainer.GetObject<IDbContext>("db_sur"))
                    {
                        surData = db_sur.Query(sql);
                    }

                    // Takes PROC_CD from the first matching row. With no match, the caller's
                    // PROC_CD is kept.
                    if (surData.Rows.Count > 0)
                    {
                        model.PROC_CD = surData.Rows[0]["PROC_CD"].ToString();
                    }

                    // Insert returns the number of rows affected. Anything above zero commits;
                    // zero rolls back.
                    if (db.Insert(model) > 0)
                    {
                        requestEntity.msg = "操作成功！";
                        requestEntity.code = "1";
                        db.Commit();
                    }
                    else
                    {
                        requestEntity.msg = "操作失败！";
                        requestEntity.code = "0";
                        db.Rollback();
                    }


                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("AddTbPlateSpe 报错 : ", ex);
                // The same ORA-00001 check as in the batch insert: a unique-constraint violation
                // gets the duplicate-insert message.
                if (ex.ToString().Contains("00001"))
                {
                    requestEntity.msg = "重复插入！";
                }


            }
            return requestEntity;
        }

        /// <summary>
        /// Deletes every TB_PLATE_SPE row that matches each item's PLATE_NO. No transaction is
        /// used, so deletes that already ran stay in place even if a later one fails.
        /// </summary>
        [HttpPost]
        [Route("DelTbPlateSpe")]
        public RequestEntity DelTbPlateSpe(IList<TB_PLATE_SPE> delModel)
        {
            var requestEntity = new RequestEntity();
            var sql = new StringBuilder();
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    bool failed = false;
                    // A null list throws here, and the outer catch handles it. A failure inside
                    // the loop is logged for that item, and the loop moves on to the next one.
                    foreach (TB_PLATE_SPE item in delModel)
                    {
                        try
                        {
                            // Setting Length to zero empties the shared StringBuilder, so each
                            // item's DELETE starts from fresh text.
                            sql.Length = 0;
                            sql.AppendLine("DELETE FROM TB_PLATE_SPE WHERE 1=1 ");
                            sql.AppendLine(string.Format("AND PLATE_NO = '{0}' ", EscapeSql(item.PLATE_NO)));
                            db.Execute(sql.ToString());
                            sql.Length = 0;
                        }
                        catch (Exception ex)
                        {
                            failed = true;
                            logger.Error("该条记录删除失败: " + item?.PLATE_NO, ex);
                        }
                    }
                    // One failed item is enough to make the whole call report code "0", even
                    // though the other deletes went through.
                    requestEntity.msg = failed ? "操作失败！" : "操作成功";
                    requestEntity.code = failed ? "0" : "1";
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("DelTbPlateSpe 报错", ex);
            }

            return requestEntity;
        }

        /// <summary>
        /// Reads only the second element of the list. It sets IS_DELETE on every row whose PLATE_NO
        /// equals that element's PLATE_NO.
        /// </summary>
        [HttpPost]
        [Route("UpdateTbPlateSpe")]
        public RequestEntity UpdateTbPlateSpe(IList<TB_PLATE_SPE> model)
        {
            var requestEntity = new RequestEntity();
            var sql = new StringBuilder();
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    try
                    {
                        sql.AppendLine("Update TB_PLATE_SPE  ");
                        // A list with fewer than two elements throws here. The inner catch logs
                        // and rethrows, and the outer catch turns that into code "0".
                        sql.AppendLine(string.Format("set IS_DELETE = '{0}' where PLATE_NO = '{1}'  ", EscapeSql(model[1].IS_DELETE), EscapeSql(model[1].PLATE_NO)));
                        db.Execute(sql.ToString());
                        sql.Length = 0;
                    }
                    catch
                    {
                        logger.Error("该条记录修改失败: " + model.ToString());
                        throw;
                    }
                    // Success is reported whatever the number of rows affected, including zero.
                    requestEntity.msg = "操作成功";
                    requestEntity.code = "1";
                    
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("UpdateTbPlateSpe 报错", ex);
            }
            return requestEntity;
        }

        /// <summary>
        /// Returns the milliseconds from 1970-01-01 08:00 to the current UTC time as text. That is
        /// 28,800,000 less than the count from the Unix epoch. For example, a UtcNow 10 hours past
        /// the epoch gives 7200000.
        /// </summary>
        public static string GetTimeStamp()
        {

            string ts = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 8, 0, 0, 0)).TotalMilliseconds).ToString();
            return ts;
        }

    }

    /// <summary>
    /// Keeps TB_UST_FL rows, which have four required text fields and a numeric ID. Inserts and
    /// updates are validated first with ParameterCalibration.
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class TbUstFlController : ApiController
    {
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Checks FL_KND, FL_CD, FL_LEV and FL_CON in that order. Each must be non-empty, and the
        /// length limits are 100, 100, 100 and 2000. Only the first failing field's message is
        /// reported.
        /// </summary>
        public bool ParameterCalibration(TB_UST_FL cncs, RequestEntity result)
        {
            if (string.IsNullOrEmpty(cncs.FL_KND) || CommonUtils.GetLength(cncs.FL_KND) > 100)
            {
                result.msg = "探伤种类不可为空且长度不可超过100！";
                result.code = "0";
                return false;
            }
            if (string.IsNullOrEmpty(cncs.FL_CD) || CommonUtils.GetLength(cncs.FL_CD) > 100)
            {
                result.msg = "探伤标准不可为空且长度不可超过100！";
                result.code = "0";
                return false;
            }
            if (string.IsNullOrEmpty(cncs.FL_LEV) || CommonUtils.GetLength(cncs.FL_LEV) > 100)
            {
                result.msg = "探伤等级不可为空且长度不可超过100！";
                result.code = "0";
                return false;
            }
            if (string.IsNullOrEmpty(cncs.FL_CON) || CommonUtils.GetLength(cncs.FL_CON) > 2000)
            {
                result.msg = "备注不可为空且长度不可超过2000！";
                result.code = "0";
                return false;
            }
            return true;
        }
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Three text fields are matched as substrings with LIKE, and the insert time can be
        /// limited by an optional start and end time. The query runs twice: once as a DataTable to
        /// count the rows, and once mapped to TB_UST_FL objects for the response.
        /// </summary>
        [HttpPost]
        [Route("getTbUstFl")]
        public RequestEntity GetTbUstFl(TbUstFlQueryArgs queryArgs)
        {
            var result = new RequestEntity();
            var strsql = new StringBuilder();
            DataTable dataTable = new DataTable();
            #region SQL
            strsql.AppendLine("SELECT FL_KND, FL_CD, FL_LEV, FL_CON, ID,to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE ,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  TB_UST_FL WHERE 1 = 1 ");
            if (queryArgs != null)
            {
                if (!string.IsNullOrWhiteSpace(queryArgs.FL_KND))
                    strsql.AppendLine(" AND FL_KND LIKE '%" + EscapeSql(queryArgs.FL_KND) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.FL_CD))
                    strsql.AppendLine(" AND FL_CD LIKE '%" + EscapeSql(queryArgs.FL_CD) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.FL_LEV))
                    strsql.AppendLine(" AND FL_LEV LIKE '%" + EscapeSql(queryArgs.FL_LEV) + "%'");
                // If the converted text equals that of a default DateTime, no start bound is
                // added. An unset START_TIME therefore puts no limit on the query.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    strsql.AppendLine(" AND to_date(INS_DATE || INS_TIME  ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    strsql.AppendLine(" AND to_date(INS_DATE || INS_TIME  ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");

            }
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    strsql.AppendLine("Order By INS_DATE DESC  ");
                    dataTable = db.Query(strsql.ToString());
                    // The returned data comes from this second, typed query. The DataTable above
                    // is used only to choose the message.
                    result.data = db.Query<TB_UST_FL>(strsql.ToString());
                    if (dataTable.Rows.Count > 0)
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
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetTbUstFl 报错", ex);
            }
            #endregion
            return result;
        }
        /// <summary>
        /// Validates first, so no database connection is opened for invalid input. Only the insert
        /// stamps are set. If Insert returns zero, the entity is returned with no msg or code set.
        /// </summary>
        [HttpPost]
        [Route("addTbUstFl")]
        public RequestEntity AddTbUstFl(TB_UST_FL insertModel)
        {
            var result = new RequestEntity();
            DateTime now = DateTime.Now;
            try
            {
                if (!ParameterCalibration(insertModel, result))
                    return result;
                insertModel.INS_DATE = now.ToString("yyyyMMdd");
                insertModel.INS_TIME = now.ToString("HHmmss");
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    if (db.Insert(insertModel) > 0)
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
                logger.Error("AddTbUstFl 报错 : ", ex);
            }
            return result;
        }
        /// <summary>
        /// Takes the new values from element 1 and the row ID from element 0, so at least two
        /// elements are needed. The update stamp is set before validation runs.
        /// </summary>
        [HttpPost]
        [Route("updTbUstFl")]
        public RequestEntity UpdTbUstFl(IList<TB_UST_FL> requestData)
        {
            var result = new RequestEntity();
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            #region SQL
            StringBuilder strsql = new StringBuilder();
            #endregion

            #region SQL
            StringBuilder strsql2 = new StringBuilder();
            DateTime now = DateTime.Now;
            // This indexing and the validation below run outside the try block. A short or null
            // list therefore throws out of the action instead of returning the database-error
            // entity.
            requestData[1].UPD_DATE = now.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = now.ToString("HHmmss");
            #endregion
            if (!ParameterCalibration(requestData[1], result))
                return result;
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ID is added without quotes, as a number. Execute returns the number of rows
                    // changed, and zero means no row had that ID.
                    if (db.Execute("UPDATE TB_UST_FL SET " + string.Format("  FL_KND = '{0}' , FL_CD = '{1}' , FL_LEV = '{2}' ,FL_CON = '{3}' ,  UPD_DATE = '{4}' , UPD_TIME='{5}',UPD_EMP = '{6}'   WHERE 1 = 1 ", EscapeSql(requestData[1].FL_KND), EscapeSql(requestData[1].FL_CD), EscapeSql(requestData[1].FL_LEV), EscapeSql(requestData[1].FL_CON), requestData[1].UPD_DATE, requestData[1].UPD_TIME, EscapeSql(requestData[1].UPD_EMP)) + $" AND ID = {requestData[0].ID}") > 0)
                    {
                        result.msg = "操作成功";
                        result.code = "1";
                    }
                    else
                    {
                        // Code "0" tells the caller that no row was updated.
                        result.msg = "数据未发生改变，请确认后重试！";
                        result.code = "0";
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("UpdTbUstFl 报错", ex);
                return result;
            }
        }
        [HttpPost]
        [Route("delTbUstFl")]
        public RequestEntity DelTbUstFl(TB_UST_FL delModel)
        {
            var result = new RequestEntity();
            var strsql = new StringBuilder();
            try
            {
                strsql.AppendLine("DELETE FROM TB_UST_FL WHERE 1=1 AND");
                // The ID is written directly into the WHERE clause.
                strsql.AppendLine(string.Format("ID = {0}", delModel.ID));
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    db.Execute(strsql.ToString());
                    // Success is reported whether or not any row matched the ID.
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelTbUstFl 报错", ex);
            }
            return result;
        }

    }
}
