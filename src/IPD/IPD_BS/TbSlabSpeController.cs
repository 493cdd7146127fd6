/*
 * Serves POST endpoints that list, insert, update and delete rows in five maintenance tables:
 * TB_YIELD_CONTROL, TB_SLAB_ORD_SPE, TB_PLT_SPE, TB_YARD_SPE and TB_SLAB_SPE. Every endpoint
 * returns a RequestEntity whose code is "1" or "0" and whose msg carries the status text. Each
 * call gets its own IDbContext from ObjectContainer: "db" holds these tables, and "db_sur" is read
 * by GetTbSlabOrdSpe (through getAPPOINTOrderInfo) and GetTbPltSpe to add order and slab details
 * to their results. Inserts run inside a transaction and stamp insert and update fields from one
 * captured time. Updates and deletes build literal SQL whose values pass through EscapeSql. The
 * only state shared across requests is the static logger and a lock object.
 */
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_PS;
using dorrodor.IPD.Service.IPD_SS;
using Newtonsoft.Json;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_PS
{
    /// <summary>
    /// Every action is an HttpPost under this prefix, so a route is ipd/ipdMr/ plus the action's
    /// Route value, for example ipd/ipdMr/getTbSlabOrdSpe.
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class TbSlabSpeController : ApiController
    {
        /// <summary>
        /// One static logger serves all requests. Catch blocks send the full exception here, while
        /// the client only gets a short msg and code "0".
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private static readonly object LOCK = new object();

        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...' literal in concatenated
        /// SQL: A'B becomes A''B. Convert.ToString turns a null object into an empty string, so a
        /// null field produces '' in the statement. Non-string values are converted with
        /// Convert.ToString before quoting.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        #region 参数校验

        /// <summary>
        /// Checks ORD_ITEM and then ORD_NO against a limit of 100, as measured by
        /// CommonUtils.GetLength, and stops at the first failure. On failure it writes the message
        /// and code "0" into the caller's result, so the caller only has to roll back and return
        /// that same object. AddTbSlabOrdSpe and AddTbSlabOrdSpeOne call it before they trim the
        /// fields.
        /// </summary>
        public bool ParameterCalibration(TB_SLAB_ORD_SPE cncs, RequestEntity result)
        {
            // ORD_ITEM is tested first, so when both fields are too long the message only names
            // the item number.
            if (Common.CommonUtils.GetLength(cncs.ORD_ITEM) > 100)
            {
                result.msg = "订单探项次号不可超过100！";
                result.code = ("0");
                return false;
            }

            else if (Common.CommonUtils.GetLength(cncs.ORD_NO) > 100)
            {
                result.msg = "订单长度不可超过100！";
                result.code = ("0");
                return false;
            }
            return true;
        }
        #endregion
        /// <summary>
        /// 查询接口
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("getTbYieldControl")]
        public RequestEntity GetTbYieldControl(TB_YIELD_CONTROL query)
        {
            // Builds one SELECT on TB_YIELD_CONTROL, optionally narrowed to a single PLT. The
            // separate date and time columns are merged into single INS_DATE and UPD_DATE values
            // with to_date. A code of "0" appears only when the database throws.
            var result = new RequestEntity();
            var sb = new StringBuilder();
            DataTable table = new DataTable();
            //查询语句
            sb.AppendLine($@"SELECT ID,PLT, STLGRD, REMLEN,REMLEN_MIN, YIELD,to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE ,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  TB_YIELD_CONTROL WHERE 1 = 1 ");
            // The WHERE 1 = 1 above lets each optional filter begin with "and" without tracking
            // whether it is the first condition. A null or empty PLT adds nothing, so every plant
            // is returned.
            if (!string.IsNullOrEmpty(query.PLT))
            {
                sb.AppendLine("and PLT='" + EscapeSql(query.PLT) + "'");
            }

            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY is appended after every filter because it has to follow the WHERE
                    // clause. Rows come back newest first.
                    sb.AppendLine($@"Order By INS_DATE DESC  ");
                    // The same SQL runs twice: once into a DataTable used only to count rows for
                    // the message, and once mapped to TB_YIELD_CONTROL objects that become
                    // result.data.
                    table = db.Query(sb.ToString());
                    result.data = db.Query<TB_YIELD_CONTROL>(sb.ToString());
                    if (table.Rows.Count > 0)
                    {
                        result.msg = ("操作成功！");
                        result.code = ("1");
                    }
                    else
                    {
                        result.msg = ("未找到查询所需数据！");
                        // The not-found branch still sets code "1", so callers must look at data
                        // or msg, not code, to recognise an empty result.
                        result.code = ("1");
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("GetTbUstFl 报错", ex);
            }

            return result;
        }
        /// <summary>
        /// 增加接口
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("AddTbYieldControl")]
        public RequestEntity AddTbYieldControl(TB_YIELD_CONTROL model)
        {
            // Inserts a single yield-control row inside a transaction. The insert and update
            // stamps both come from commitTime, which is read once at entry.
            var result = new RequestEntity();
            DateTime commitTime = DateTime.Now;
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    db.BeginTransaction();

                    // The transaction is already open, so this early exit must roll it back. A
                    // missing PLT or STLGRD returns a result whose msg and code were never set.
                    if (string.IsNullOrEmpty(model.PLT) || string.IsNullOrEmpty(model.STLGRD))
                    {
                        db.Rollback();
                        return result;
                    }
                    // Any ID sent by the client is discarded before the insert.
                    model.ID = "";
                    // Trim runs only after the null checks above, so it never sees null here. A
                    // whitespace-only PLT or STLGRD passes those checks and is stored trimmed.
                    model.PLT = model.PLT.Trim();
                    model.STLGRD = model.STLGRD.Trim();
                    model.REMLEN = (model.REMLEN);
                    model.REMLEN_MIN = (model.REMLEN_MIN);
                    model.YIELD = (model.YIELD);
                    // Dates are written as eight digits (yyyyMMdd) and times as six digits
                    // (HHmmss) in separate columns. The query methods concatenate the two parts
                    // back together with to_date.
                    model.INS_DATE = commitTime.ToString("yyyyMMdd");
                    model.INS_TIME = commitTime.ToString("HHmmss");
                    model.UPD_DATE = commitTime.ToString("yyyyMMdd");
                    model.UPD_TIME = commitTime.ToString("HHmmss");
                    // The value returned by Insert is treated as the affected-row count. Above
                    // zero commits with success; zero rolls back with the failure message.
                    if (db.Insert(model) > 0)
                    {
                        result.msg = ("操作成功！");
                        result.code = ("1");
                        db.Commit();
                    }
                    else
                    {
                        result.msg = ("操作失败！");
                        result.code = ("0");
                        db.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("AddTbOrdSpe 报错 : ", ex);
                // The whole exception text, stack trace included, is searched for "00001". On a
                // match only the message changes to the duplicate-insert text, and code stays "0".
                if (ex.ToString().Contains("00001"))
                {
                    result.msg = ("重复插入！");
                }
            }

            return result;
        }
        /// <summary>
        /// 修改接口
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("UpdateTbYieldControl")]
        public RequestEntity UpdateTbYieldControl(IList<TB_YIELD_CONTROL> model)
        {
            // Runs a single UPDATE on TB_YIELD_CONTROL keyed by ID, rewriting REMLEN, REMLEN_MIN,
            // YIELD, PLT and STLGRD from one element of the posted list. No transaction is opened.
            var result = new RequestEntity();
            var sb = new StringBuilder();
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    try
                    {
                        sb.AppendLine($"Update TB_YIELD_CONTROL  ");
                        // The placeholder numbers follow the argument order, not their order in
                        // the text: {0} PLT, {1} STLGRD, {2} REMLEN, {3} YIELD, {4} ID, {5}
                        // REMLEN_MIN. Every value, numeric ones included, is written as a quoted
                        // literal.
                        sb.AppendLine(String.Format(@"set  REMLEN='{2}',REMLEN_MIN='{5}', YIELD='{3}',PLT = '{0}',STLGRD = '{1}' where ID = '{4}'", EscapeSql(model[1].PLT), EscapeSql(model[1].STLGRD), EscapeSql(model[1].REMLEN), EscapeSql(model[1].YIELD), EscapeSql(model[1].ID), EscapeSql(model[1].REMLEN_MIN)));
                        // The affected-row count is not read, so an ID that matches no row still
                        // ends with code "1".
                        db.Execute(sb.ToString());
                        // Empties the builder after the statement has run.
                        sb.Length = 0;
                    }
                    catch
                    {
                        // The inner catch only logs and rethrows, so the outer catch still turns
                        // the failure into code "0" with the database-error message.
                        logger.Error("该条记录修改失败: " + model.ToString());
                        throw;
                    }
                    result.msg = ("操作成功");
                    result.code = ("1");
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("UpdateTbOrdSpeOne 报错", ex);

            }

            return result;
        }
        /// <summary>
        /// 删除接口
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("DelTbYieldControl")]
        public RequestEntity DelTbYieldControl(IList<TB_YIELD_CONTROL> delModel)
        {
            // Deletes TB_YIELD_CONTROL rows one ID at a time, one statement per posted item,
            // without opening a transaction. An empty list skips the loop and returns code "1"
            // without touching the database.
            var result = new RequestEntity();
            var sb = new StringBuilder();

            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    foreach (TB_YIELD_CONTROL key in delModel)
                    {
                        try
                        {
                            sb.AppendLine($"DELETE FROM TB_YIELD_CONTROL WHERE 1=1 ");
                            // Each item yields "DELETE FROM TB_YIELD_CONTROL WHERE 1=1 AND ID=
                            // '...'" as one two-line statement.
                            sb.AppendLine(String.Format(@"AND ID= '{0}'", EscapeSql(key.ID)));
                            db.Execute(sb.ToString());
                            // The builder is reused across iterations, so it must be emptied after
                            // each Execute. Without this, the second statement would be appended
                            // to the first and run as one text.
                            sb.Length = 0;
                        }
                        catch
                        {
                            logger.Error("该条记录删除失败: " + delModel.ToString());
                            // Rethrowing leaves the loop at the first failing item. Items after it
                            // are not attempted, and the outer catch reports code "0".
                            throw;
                        }
                    }
                    result.msg = ("操作成功");
                    result.code = ("1");
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("DelTbOrdSpe 报错", ex);

            }

            return result;
        }
        #region 板坯工艺
        /// <summary>
        /// 查询接口
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("getTbSlabOrdSpe")]
        public RequestEntity GetTbSlabOrdSpe(TB_SLAB_ORD_SPE query)
        {
            // Reads the matching order/item keys from TB_SLAB_ORD_SPE in "db", then fetches
            // details for those keys from "db_sur" through getAPPOINTOrderInfo. It returns those
            // details rather than the TB_SLAB_ORD_SPE rows, adding a placeholder for each key that
            // has no details. There is no try/catch here, so a failure of the first query
            // propagates out of the action.
            var result = new RequestEntity();
            var sb = new StringBuilder();
            var ordNoItems = string.Empty;
            DataTable table = new DataTable();
            IList<TB_SLAB_ORD_SPE> ordNoItemResult = new List<TB_SLAB_ORD_SPE>();
            IList<TB_APPOINT_ORDER_INFO> orderInfoResult = new List<TB_APPOINT_ORDER_INFO>();
            //查询语句
            sb.AppendLine($@"SELECT ORD_NO, ORD_ITEM, ORD_CON, PK,to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE ,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  TB_SLAB_ORD_SPE WHERE 1 = 1 ");
            if (query != null)
            {
                // Both filters are substring matches with LIKE '%...%': "12" also matches "A123".
                // Any % or _ in the input keeps its LIKE wildcard meaning.
                if (!string.IsNullOrWhiteSpace(query.ORD_NO)) sb.AppendLine($" AND ORD_NO LIKE '%{EscapeSql(query.ORD_NO)}%'");
                if (!string.IsNullOrWhiteSpace(query.ORD_ITEM)) sb.AppendLine($" AND ORD_ITEM LIKE '%{EscapeSql(query.ORD_ITEM)}%'");
            }

            sb.AppendLine($@"Order By INS_DATE DESC  ");
            using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
            {
                // This context is disposed right after the query. The second database is opened
                // separately inside getAPPOINTOrderInfo.
                ordNoItemResult = db.Query<TB_SLAB_ORD_SPE>(sb.ToString());
            }

            foreach (var ordItem in ordNoItemResult)
            {
                // Each key adds one OR term. For example, keys (A1,001) and (B2,010) give " or
                // (boi.ORD_NO = 'A1' and  boi.ORD_ITEM = '001') or (boi.ORD_NO = 'B2' and
                // boi.ORD_ITEM = '010')". getAPPOINTOrderInfo appends this after WHERE 1!=1. The
                // text grows by one term per row with no splitting.
                ordNoItems += string.Format(@" or (boi.ORD_NO = '{0}' and  boi.ORD_ITEM = '{1}')", EscapeSql(ordItem.ORD_NO), EscapeSql(ordItem.ORD_ITEM));
            }
            // With no local rows the string stays empty, the lookup matches nothing, and the
            // placeholder loop below adds nothing.
            orderInfoResult = getAPPOINTOrderInfo(ordNoItems);
            foreach (var order in ordNoItemResult)
            {
                // Keys are matched with C# string equality, which is exact and case-sensitive.
                // Every local key scans the whole lookup list.
                if (orderInfoResult.Where(p => p.ORD_NO == order.ORD_NO && p.ORD_ITEM == order.ORD_ITEM).Count() == 0)
                {
                    var orderInfoResultadd = new TB_APPOINT_ORDER_INFO();
                    orderInfoResultadd.ORD_NO = order.ORD_NO;
                    orderInfoResultadd.ORD_ITEM = order.ORD_ITEM;
                    // A placeholder carries only ORD_NO, ORD_ITEM and this not-found text in
                    // COLOR_STROKE; every other field keeps its default. getAPPOINTOrderInfo
                    // returns an empty list on error, so a failed lookup turns every key into a
                    // placeholder.
                    orderInfoResultadd.COLOR_STROKE = "未找到订单信息";
                    orderInfoResult.Add(orderInfoResultadd);
                }
            }

            // When there are no rows at all, code, msg and data are all left unset; the result is
            // not reported as success.
            if (orderInfoResult.Count > 0)
            {
                result.code = "1";
                result.data = orderInfoResult;
            }
            return result;
        }

        /// <summary>
        /// 查询订单信息
        /// </summary>
        /// <param name="BOI"></param>
        /// <returns></returns>
        public IList<TB_APPOINT_ORDER_INFO> getAPPOINTOrderInfo(string BOI)
        {
            // Runs one query in "db_sur" that joins order items with production records and
            // returns them as TB_APPOINT_ORDER_INFO. The caller's text becomes the whole filter,
            // so it must be a series of " or (...)" terms using the boi alias. Errors are logged
            // and an empty list is returned instead of an exception.
            var sb = new StringBuilder();
            IList<TB_APPOINT_ORDER_INFO> toList = new List<TB_APPOINT_ORDER_INFO>();
            // DISTINCT removes identical rows that the joins could produce for one order item.
            sb.AppendLine(@"SELECT  DISTINCT ");
            // ORD_WGT is thickness, width and length, each divided by 1000, multiplied together
            // and by 7.85, then rounded to three decimals. Thickness 20, width 2000 and length
            // 10000 give 0.02*2*10*7.85 = 3.14. PROD_WGT is cp_prc's own ORD_WGT.
            sb.AppendLine(@"             BOI.ord_no,BOI.ord_item,BOI.ORD_STS,BOI.STDSPEC,BOI.STLGRD,BOI.ORD_THK,BOI.ORD_WID,BOI.ORD_LEN,ROUND(BOI.ORD_THK/1000*BOI.ORD_WID/1000*BOI.ORD_LEN/1000*7.85,3) AS ORD_WGT  ,BOI.SIZE_KND,BOI.DEL_TO_DATE,CPP.ORD_WGT as PROD_WGT   ");
            // The DEL_TOL_MAX output is simply the remaining weight, with null read as 0. The
            // DEL_TOL_MIN output subtracts ORD_WGT times the sum of CPP's two tolerance columns,
            // read as a percentage. Remaining 100, ORD_WGT 50, CPP.DEL_TOL_MAX 5 and
            // CPP.DEL_TOL_MIN -3 give 100 - 50*(5+3)/100 = 96.
            sb.AppendLine(",NVL(CPP.ORD_REM_WGT, 0)  DEL_TOL_MAX, NVL(CPP.ORD_REM_WGT, 0) - CPP.ORD_WGT * (CPP.DEL_TOL_MAX + ABS(CPP.DEL_TOL_MIN)) / 100   DEL_TOL_MIN                          ");
            // AppendLine ends each piece with a newline, so a -- SQL comment runs only to the end
            // of its own line and does not swallow the clauses after it. NVL turns a missing
            // aggregate from the LEFT JOIN into 0.
            sb.AppendLine("  ,NVL(C.SMS_TOT_WGT, 0)  SMS_TOT_WGT-- - 炼钢                                                                                                                       ");
            sb.AppendLine(", NVL(C.CCM_TOT_WGT, 0)   CCM_TOT_WGT-- 连铸                                                                                                                         ");
            sb.AppendLine(",NVL(C.MILL_TOT_WGT, 0)                                                                                                                                              ");
            // ZGDD is MILL_TOT_WGT minus the summed WGT of the matching FP_SLAB rows, but only
            // when IS_JC is 'Y'. For any other IS_JC value DECODE yields 0, so ZGDD equals
            // MILL_TOT_WGT.
            sb.AppendLine(@"                 - DECODE(BOI.IS_JC,                                                                                                                                 ");
            sb.AppendLine(@"                   'Y',                                                                                                                                              ");
            sb.AppendLine(@"                   (SELECT NVL(SUM(WGT), 0)                                                                                                                          ");
            sb.AppendLine(@"                     FROM TELMEREX.FP_SLAB                                                                                                                              ");
            sb.AppendLine(@"                    WHERE REC_STS = '2'                                                                                                                              ");
            sb.AppendLine(@"                      AND ORD_FL = '1'                                                                                                                               ");
            sb.AppendLine(@"                      AND PROC_CD IN('CAA', 'CAD')                                                                                                                   ");
            sb.AppendLine(@"                      AND ORD_NO = BOI.ORD_NO                                                                                                                        ");
            sb.AppendLine(@"                      AND ORD_ITEM = BOI.ORD_ITEM                                                                                                                    ");
            sb.AppendLine(@"                      AND INGOT_FL = 'A'),                                                                                                                           ");
            sb.AppendLine(@"                      0)        ZGDD-- 轧钢等待                                                                                                                      ");
            // CADPL sums FP_SLAB_DES weights for the order item whose slab also appears in FP_SLAB
            // with ORD_FL '1'. BLOCK_SEQ and SEQ are compared as text against '00'.
            sb.AppendLine(@",(SELECT NVL(SUM(E.WGT), 0)                                                                                                                                          ");
            sb.AppendLine(@"                    FROM TELMEREX.FP_SLAB F, TELMEREX.FP_SLAB_DES E                                                                                                        ");
            sb.AppendLine(@"                   WHERE E.ORD_NO = BOI.ORD_NO                                                                                                                       ");
            sb.AppendLine(@"                     AND E.ORD_ITEM = BOI.ORD_ITEM                                                                                                                   ");
            sb.AppendLine(@"                     AND E.BLOCK_SEQ > '00'                                                                                                                          ");
            sb.AppendLine(@"                     AND E.SEQ > '00'                                                                                                                                ");
            sb.AppendLine(@"                     AND E.REC_STS = '2'                                                                                                                             ");
            sb.AppendLine(@"                     AND F.SLAB_NO = E.SLAB_NO                                                                                                                       ");
            sb.AppendLine(@"                     AND F.ORD_FL = '1'                                                                                                                              ");
            sb.AppendLine(@"                     AND E.PROC_CD = 'CAD')  CADPL-- CAD                                                                                                             ");
            sb.AppendLine(@",BOI.CFM_MILL_PLT,BOI.COLOR_STROKE,BOI.CUST_CD                                                                                                                       ");
            // The INNER JOIN keeps only order items that also have a cp_prc row. Its extra
            // conditions drop items with a zero width, length or thickness, so ORD_WGT above is
            // never computed from a zero dimension.
            sb.AppendLine(@"FROM TELMEREX.cp_prc CPP                                                                                                                                                ");
            sb.AppendLine(@"INNER JOIN                                                                                                                                                           ");
            sb.AppendLine(@"TELMEREX.BP_ORDER_ITEM boi                                                                                                                                              ");
            sb.AppendLine(@"ON BOI.ORD_NO = CPP.ORD_NO                                                                                                                                           ");
            sb.AppendLine(@"AND BOI.ORD_ITEM = CPP.ORD_ITEM                                                                                                                                      ");
            sb.AppendLine(@"AND BOI.ORD_WID <> 0                                                                                                                                                 ");
            sb.AppendLine(@"AND BOI.ORD_LEN <> 0                                                                                                                                                 ");
            sb.AppendLine(@"AND BOI.ORD_THK <> 0                                                                                                                                                 ");
            // This subquery collapses CP_PRC_DET to one row per order item and sums TOT_WGT into
            // three buckets by PRC code: BC, BD and BE into SMS_TOT_WGT, BF into CCM_TOT_WGT, and
            // CA and CB into MILL_TOT_WGT. Every other code adds 0.
            sb.AppendLine(@"LEFT JOIN(SELECT CPD.ORD_NO, CPD.ORD_ITEM,                                                                                                                           ");
            sb.AppendLine(@"             SUM(DECODE(CPD.PRC, 'BC', CPD.TOT_WGT, 0) +                                                                                                             ");
            sb.AppendLine(@"                 DECODE(CPD.PRC, 'BD', CPD.TOT_WGT, 0) +                                                                                                             ");
            sb.AppendLine(@"                 DECODE(CPD.PRC, 'BE', CPD.TOT_WGT, 0)) AS SMS_TOT_WGT,                                                                                              ");
            sb.AppendLine(@"             SUM(DECODE(CPD.PRC, 'BF', CPD.TOT_WGT, 0)) AS CCM_TOT_WGT,                                                                                              ");
            sb.AppendLine(@"              SUM(DECODE(CPD.PRC, 'CA', CPD.TOT_WGT, 0) +                                                                                                            ");
            sb.AppendLine(@"     DECODE(CPD.PRC, 'CB', CPD.TOT_WGT, 0)) AS MILL_TOT_WGT                                                                                                          ");
            sb.AppendLine(@"        FROM TELMEREX.CP_PRC_DET CPD                                                                                                                                    ");
            sb.AppendLine(@"       GROUP BY CPD.ORD_NO, CPD.ORD_ITEM) C                                                                                                                          ");
            sb.AppendLine(@"       ON C.ORD_NO = BOI.ORD_NO  AND C.ORD_ITEM = BOI.ORD_ITEM                                                                                                       ");
            // 1!=1 is always false, so rows come only from the OR terms appended next. An empty
            // BOI returns no rows.
            sb.AppendLine(@"WHERE 1!=1  ");
            // BOI is inserted exactly as given, so the caller must already have quoted its values,
            // as GetTbSlabOrdSpe does with EscapeSql.
            sb.AppendLine(BOI);
            try
            {

                using (IDbContext dbOri =
                   ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    toList = dbOri.Query<TB_APPOINT_ORDER_INFO>(sb.ToString());
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. toList is still the empty list created
                // above, so a caller cannot tell an error from a lookup with no matches.
                logger.Error("GetBOIInfo 报错", ex);
            }
            return toList;
        }
        /// <summary>
        /// 增加接口
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("AddTbSlabOrdSpe")]
        public RequestEntity AddTbSlabOrdSpe(IList<TB_SLAB_ORD_SPE> insertModel)
        {
            // Inserts the posted order/item rows in one transaction. A failed length check, or an
            // insert that affects zero rows, rolls back the items already inserted in this call;
            // otherwise all of them commit together.
            var result = new RequestEntity();
            DateTime commitTime = DateTime.Now;
            try
            {
                var flag = true;
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    db.BeginTransaction();
                    foreach (TB_SLAB_ORD_SPE cncs in insertModel)
                    {
                        // Items missing ORD_NO or ORD_ITEM are skipped without any message and do
                        // not affect flag.
                        if (String.IsNullOrEmpty(cncs.ORD_NO) || String.IsNullOrEmpty(cncs.ORD_ITEM))
                        {
                            continue;
                        }
                        // ParameterCalibration runs before trimming, so surrounding spaces count
                        // toward the limit. Its message and code "0" are already in result when
                        // this branch returns.
                        if (!ParameterCalibration(cncs, result))
                        {
                            db.Rollback();
                            return result;
                        }

                        //插入数据
                        cncs.PK = "";
                        cncs.ORD_NO = cncs.ORD_NO.Trim();
                        cncs.ORD_ITEM = cncs.ORD_ITEM.Trim();
                        // Pads the item number to at least three characters with leading zeros:
                        // "7" becomes "007", "12" becomes "012", and "1234" stays as it is. A
                        // whitespace-only item passes the empty check, trims to "" and is stored
                        // as "000".
                        cncs.ORD_ITEM = cncs.ORD_ITEM.ToString().PadLeft(3, '0');
                        cncs.INS_DATE = commitTime.ToString("yyyyMMdd");
                        cncs.INS_TIME = commitTime.ToString("HHmmss");
                        cncs.UPD_DATE = commitTime.ToString("yyyyMMdd");
                        cncs.UPD_TIME = commitTime.ToString("HHmmss");
                        var insertResult = db.Insert(cncs);
                        // Zero affected rows marks the batch as failed and stops the loop; the
                        // rollback below then undoes the earlier items.
                        if (insertResult == 0)
                        {
                            flag = false;
                            break;
                        }
                    }
                    // An empty list, or one whose items were all skipped, still commits and
                    // reports success.
                    if (flag)
                    {
                        result.msg = ("操作成功！");
                        result.code = ("1");
                        db.Commit();
                    }
                    else
                    {
                        result.msg = ("操作失败！");
                        result.code = ("0");
                        db.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("AddTbOrdSpe 报错 : ", ex);
                if (ex.ToString().Contains("00001"))
                {
                    result.msg = ("重复插入！");
                }
            }
            return result;
        }
        /// <summary>
        /// 增加接口
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("AddTbSlabOrdSpeOne")]
        public RequestEntity AddTbSlabOrdSpeOne(TB_SLAB_ORD_SPE model)
        {
            // Single-row form of AddTbSlabOrdSpe with the same checks, trimming and zero-padding.
            // An empty ORD_NO or ORD_ITEM returns with msg and code unset.
            var result = new RequestEntity();
            DateTime commitTime = DateTime.Now;
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    db.BeginTransaction();

                    if (String.IsNullOrEmpty(model.ORD_NO) || String.IsNullOrEmpty(model.ORD_ITEM))
                    {
                        db.Rollback();
                        return result;
                    }
                    if (!ParameterCalibration(model, result))
                    {
                        db.Rollback();
                        return result;
                    }

                    //插入数据
                    if (model.ORD_ITEM.Trim() == "000" || model.ORD_ITEM.Trim() == "") model.PK = "";
                    // The line above clears PK only when the trimmed item is "000" or empty. For
                    // any other item, the PK sent by the client stays on the model passed to
                    // Insert.
                    model.ORD_NO = model.ORD_NO.Trim();
                    model.ORD_ITEM = model.ORD_ITEM.Trim();
                    // Padding happens after that "000" test, so an item sent as "0" or "00" keeps
                    // its client PK even though it is stored as "000".
                    model.ORD_ITEM = model.ORD_ITEM.ToString().PadLeft(3, '0');
                    model.INS_DATE = commitTime.ToString("yyyyMMdd");
                    model.INS_TIME = commitTime.ToString("HHmmss");
                    model.UPD_DATE = commitTime.ToString("yyyyMMdd");
                    model.UPD_TIME = commitTime.ToString("HHmmss");
                    if (db.Insert(model) > 0)
                    {
                        result.msg = ("操作成功！");
                        result.code = ("1");
                        db.Commit();
                    }
                    else
                    {
                        result.msg = ("操作失败！");
                        result.code = ("0");
                        db.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("AddTbOrdSpe 报错 : ", ex);
                if (ex.ToString().Contains("00001"))
                {
                    result.msg = ("重复插入！");
                }
            }
            return result;
        }
        /// <summary>
        /// 修改接口
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("UpdateTbSlabOrdSpe")]
        public RequestEntity UpdateTbSlabOrdSpeOne(IList<TB_SLAB_ORD_SPE> model)
        {
            // Sets ORD_CON on the TB_SLAB_ORD_SPE rows whose ORD_NO and ORD_ITEM equal the posted
            // values exactly. No trimming or padding is applied, so "7" does not match a stored
            // "007".
            var result = new RequestEntity();
            var sb = new StringBuilder();
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    try
                    {
                        sb.AppendLine($"Update TB_SLAB_ORD_SPE  ");
                        // {0} is ORD_NO, {1} is ORD_ITEM and {2} is the new ORD_CON, following the
                        // argument order.
                        sb.AppendLine(String.Format(@"set ORD_CON = '{2}' where ORD_NO = '{0}' and ORD_ITEM = '{1}'  ", EscapeSql(model[1].ORD_NO), EscapeSql(model[1].ORD_ITEM), EscapeSql(model[1].ORD_CON)));
                        db.Execute(sb.ToString());
                        sb.Length = 0;
                    }
                    catch
                    {
                        logger.Error("该条记录修改失败: " + model.ToString());
                        throw;
                    }
                    // Success is reported whether or not any row matched the key.
                    result.msg = ("操作成功");
                    result.code = ("1");
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("UpdateTbOrdSpeOne 报错", ex);

            }

            return result;
        }
        /// <summary>
        /// 删除接口
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("DelTbSlabOrdSpe")]
        public RequestEntity DelTbSlabOrdSpe(IList<TB_SLAB_ORD_SPE> delModel)
        {
            // Deletes TB_SLAB_ORD_SPE rows keyed by ORD_NO and ORD_ITEM, one statement per posted
            // item. Values are compared exactly, so items must be sent in their stored zero-padded
            // form.
            var result = new RequestEntity();
            var sb = new StringBuilder();

            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    foreach (TB_SLAB_ORD_SPE key in delModel)
                    {
                        try
                        {
                            sb.AppendLine($"DELETE FROM TB_SLAB_ORD_SPE WHERE 1=1 ");
                            // Both key parts must match, so deleting (A1, 001) leaves (A1, 002)
                            // untouched.
                            sb.AppendLine(String.Format(@"AND ORD_NO = '{0}' AND ORD_ITEM = '{1}'  ", EscapeSql(key.ORD_NO), EscapeSql(key.ORD_ITEM)));
                            db.Execute(sb.ToString());
                            sb.Length = 0;
                        }
                        catch
                        {
                            logger.Error("该条记录删除失败: " + delModel.ToString());
                            throw;
                        }
                    }
                    result.msg = ("操作成功");
                    result.code = ("1");
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("DelTbOrdSpe 报错", ex);

            }

            return result;
        }
        #endregion

        #region 尾板尾垛
        /// <summary>
        /// 查询接口
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("getTbPltSpe")]
        public RequestEntity GetTbPltSpe(TB_PLT_SPE query)
        {
            // Reads TB_PLT_SPE rows from "db", looks up each slab's ord_fl in telmerex.fp_slab
            // through "db_sur", and replaces ORD_FL on every row with one of two labels before
            // returning the rows. There is no try/catch, so either query's failure propagates out
            // of the action.
            var result = new RequestEntity();
            var sb = new StringBuilder();
            var ordNoItems = string.Empty;
            DataTable table = new DataTable();
            IList<TB_PLT_SPE> ordNoItemResult = new List<TB_PLT_SPE>();
            IList<TB_SlabOrdFl> orderInfoResult = new List<TB_SlabOrdFl>();
            //查询语句
            sb.AppendLine($@"SELECT '' ord_fl ,t.* FROM  TB_PLT_SPE t  WHERE 1 = 1 ");
            if (query != null)
            {
                // SLAB_NO is a substring match, so a partial slab number returns every slab
                // containing it.
                if (!string.IsNullOrWhiteSpace(query.SLAB_NO)) sb.AppendLine($" AND SLAB_NO LIKE '%{EscapeSql(query.SLAB_NO)}%'");
            }

            sb.AppendLine($@"Order By INS_DATE DESC  ");
            using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
            {
                ordNoItemResult = db.Query<TB_PLT_SPE>(sb.ToString());
            }

            // Splits the slab numbers into groups of 1000 by index (i / 1000) and joins the groups
            // with " or slab_no in ". This keeps each IN list within Oracle's 1000-value limit:
            // 2500 rows give groups of 1000, 1000 and 500. With no rows, DefaultIfEmpty supplies
            // ('') so the SQL stays well-formed.
            ordNoItems = string.Join(" or slab_no in ", ordNoItemResult.Select((p, i) => new { p, i }).GroupBy(x => x.i / 1000).Select(g => "('" + string.Join("','", g.Select(x => EscapeSql(x.p.SLAB_NO))) + "')").DefaultIfEmpty("('')"));
            // The result reads like "Select slab_no,ord_fl from telmerex.fp_slab where slab_no in
            // ('S1','S2') or slab_no in ('S3')", with a new "or slab_no in" every 1000 slabs.
            ordNoItems = string.Format(@"Select slab_no,ord_fl from telmerex.fp_slab where slab_no in {0}", ordNoItems);
            using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db_sur"))
            {
                orderInfoResult = db.Query<TB_SlabOrdFl>(ordNoItems.ToString());
            }
            foreach (var tb in ordNoItemResult)
            {
                // A slab found in fp_slab takes the ord_fl of the first matching row. "2" becomes
                // the not-replaced label, and any other value, including null, becomes the
                // replaced label.
                if (orderInfoResult.Where(p => p.SLAB_NO == tb.SLAB_NO).Count() > 0)
                {
                    tb.ORD_FL = orderInfoResult.Where(p => p.SLAB_NO == tb.SLAB_NO).FirstOrDefault().ORD_FL;
                    tb.ORD_FL = tb.ORD_FL == "2" ? "未替代" : "已替代";
                }
                else
                {
                    // A slab with no row in fp_slab also gets the replaced label.
                    tb.ORD_FL = "已替代";
                }
            }

            // code "1" and data are set only when rows exist; otherwise the result is returned
            // with nothing set.
            if (ordNoItemResult.Count > 0)
            {
                result.code = "1";
                result.data = ordNoItemResult;
            }
            return result;
        }
        /// <summary>
        /// 增加接口
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("AddTbPltSpe")]
        public RequestEntity AddTbPltSpe(IList<TB_PLT_SPE> insertModel)
        {
            // Inserts tail-slab rows in one transaction, first loading every existing TB_PLT_SPE
            // row to skip slab numbers already stored. Items that fail a field check are skipped
            // rather than rejecting the batch, and only a zero-row insert rolls the batch back.
            var result = new RequestEntity();
            DateTime commitTime = DateTime.Now;
            IList<TB_PLT_SPE> slabNoResult = new List<TB_PLT_SPE>();  //判重
            var sql = new StringBuilder();
            sql.AppendLine($@"SELECT '' ord_fl ,t.* FROM  TB_PLT_SPE t  WHERE 1 = 1 ");
            try
            {
                var flag = true;
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    db.BeginTransaction();
                    // The whole table is read on every call, and the list is not updated after
                    // each insert. Two items with the same slab number in one request therefore
                    // both pass the duplicate check.
                    slabNoResult = db.Query<TB_PLT_SPE>(sql.ToString());
                    foreach (TB_PLT_SPE model in insertModel)
                    {
                        // Trim runs here before the empty check below, so a null SLAB_NO throws
                        // NullReferenceException and ends in the catch with the database-error
                        // message. Slabs already stored are skipped without any message.
                        if (slabNoResult.Where(p => p.SLAB_NO == model.SLAB_NO.Trim()).Count() > 0)
                        {
                            continue;
                        }
                        if (String.IsNullOrEmpty(model.SLAB_NO))
                        {
                            // Field-check messages are written to result.msg while the loop
                            // continues. If the batch then commits, the success message below
                            // overwrites them.
                            result.msg = "板坯号不能为空！";
                            continue;
                        }
                        if (String.IsNullOrEmpty(model.REMARK))
                        {
                            result.msg = "备注不能为空！";
                            continue;
                        }
                        if (String.IsNullOrEmpty(model.PLT))
                        {
                            result.msg = "工厂不能为空！";
                            continue;

                        }

                        // PLT is compared before it is trimmed, so only exactly C1, C2 or C3
                        // passes: " C1" is rejected as a wrong plant.
                        if (model.PLT != "C1" && model.PLT != "C2" && model.PLT != "C3")
                        {
                            result.msg = "工厂错误！";
                            continue;
                        }
                        //插入数据
                        model.PK = "";
                        model.SLAB_NO = model.SLAB_NO.Trim();
                        model.REMARK = model.REMARK.Trim();
                        model.PLT = model.PLT.Trim();
                        model.INS_DATE = commitTime.ToString("yyyyMMdd");
                        model.INS_TIME = commitTime.ToString("HHmmss");
                        model.UPD_DATE = commitTime.ToString("yyyyMMdd");
                        model.UPD_TIME = commitTime.ToString("HHmmss");
                        // Every new row starts with STATUS "0".
                        model.STATUS = "0";
                        var insertResult = db.Insert(model);
                        if (insertResult == 0)
                        {
                            flag = false;
                            break;
                        }
                    }
                    // flag is false only after a zero-row insert. Skipped items leave it true, so
                    // a batch in which every item was skipped still commits and reports success.
                    if (flag)
                    {
                        result.msg = ("操作成功！");
                        result.code = ("1");
                        db.Commit();
                    }
                    else
                    {
                        result.msg = ("操作失败！");
                        result.code = ("0");
                        db.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("AddTbOrdSpe 报错 : ", ex);
                if (ex.ToString().Contains("00001"))
                {
                    result.msg = ("重复插入！");
                }
            }
            return result;
        }
        /// <summary>
        /// 增加接口
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("AddTbPltSpeOne")]
        public RequestEntity AddTbPltSpeOne(TB_PLT_SPE model)
        {
            // Single-row form of AddTbPltSpe. A duplicate or empty field rolls back and returns
            // with only msg set, leaving code unset.
            var result = new RequestEntity();
            DateTime commitTime = DateTime.Now;
            IList<TB_PLT_SPE> slabNoResult = new List<TB_PLT_SPE>();  //判重
            var sql = new StringBuilder();
            sql.AppendLine($@"SELECT '' ord_fl ,t.* FROM  TB_PLT_SPE t  WHERE 1 = 1 ");
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    db.BeginTransaction();
                    slabNoResult = db.Query<TB_PLT_SPE>(sql.ToString());
                    // Trim on a null SLAB_NO throws here, before the empty check below runs, and
                    // the catch reports a database error.
                    if (slabNoResult.Where(p => p.SLAB_NO == model.SLAB_NO.Trim()).Count() > 0)
                    {
                        db.Rollback();
                        result.msg = "不能重复插入！";
                        return result;
                    }
                    if (String.IsNullOrEmpty(model.SLAB_NO))
                    {
                        db.Rollback();
                        result.msg = "板坯号不能为空！";
                        return result;
                    }
                    if (String.IsNullOrEmpty(model.REMARK))
                    {
                        db.Rollback();
                        result.msg = "备注不能为空！";
                        return result;
                    }
                    //插入数据
                    model.PK = "";
                    model.SLAB_NO = model.SLAB_NO.Trim();
                    model.REMARK = model.REMARK.Trim();
                    model.REMARK = model.REMARK.Trim();
                    // PLT is neither required nor limited to C1–C3 here, unlike in AddTbPltSpe. A
                    // null PLT throws at this Trim and is reported as a database error.
                    model.PLT = model.PLT.Trim();
                    model.INS_DATE = commitTime.ToString("yyyyMMdd");
                    model.INS_TIME = commitTime.ToString("HHmmss");
                    model.UPD_DATE = commitTime.ToString("yyyyMMdd");
                    model.UPD_TIME = commitTime.ToString("HHmmss");
                    model.STATUS = "0";

                    if (db.Insert(model) > 0)
                    {
                        result.msg = ("操作成功！");
                        result.code = ("1");
                        db.Commit();
                    }
                    else
                    {
                        result.msg = ("操作失败！");
                        result.code = ("0");
                        db.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("AddTbOrdSpe 报错 : ", ex);
                if (ex.ToString().Contains("00001"))
                {
                    result.msg = ("重复插入！");
                }
            }
            return result;
        }
        /// <summary>
        /// 修改接口
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("UpdateTbPltSpe")]
        public RequestEntity UpdateTbPltSpeOne(IList<TB_PLT_SPE> model)
        {
            // Changes PLT on the TB_PLT_SPE rows that match both SLAB_NO and REMARK. The remark
            // therefore acts as part of the key and cannot be changed through this action.
            var result = new RequestEntity();
            var sb = new StringBuilder();
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    try
                    {
                        sb.AppendLine($"Update TB_PLT_SPE  ");
                        // {0} is SLAB_NO, {1} is REMARK and {2} is the new PLT, following the
                        // argument order.
                        sb.AppendLine(String.Format(@"set PLT = '{2}' where SLAB_NO = '{0}' and REMARK = '{1}'  ", EscapeSql(model[1].SLAB_NO), EscapeSql(model[1].REMARK), EscapeSql(model[1].PLT)));
                        db.Execute(sb.ToString());
                        sb.Length = 0;
                    }
                    catch
                    {
                        logger.Error("该条记录修改失败: " + model.ToString());
                        throw;
                    }
                    result.msg = ("操作成功");
                    result.code = ("1");
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("UpdateTbOrdSpeOne 报错", ex);

            }

            return result;
        }
        /// <summary>
        /// 删除接口
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("DelTbPltSpe")]
        public RequestEntity DelTbPltSpe(IList<TB_PLT_SPE> delModel)
        {
            // Deletes TB_PLT_SPE rows keyed by SLAB_NO and REMARK together. A slab stored with a
            // different remark is kept, and the remark must be sent exactly as stored.
            var result = new RequestEntity();
            var sb = new StringBuilder();

            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    foreach (TB_PLT_SPE key in delModel)
                    {
                        try
                        {
                            sb.AppendLine($"DELETE FROM tb_PLT_spe WHERE 1=1 ");
                            sb.AppendLine(String.Format(@"AND Slab_NO = '{0}' AND REMARK = '{1}'  ", EscapeSql(key.SLAB_NO), EscapeSql(key.REMARK)));
                            db.Execute(sb.ToString());
                            sb.Length = 0;
                        }
                        catch
                        {
                            logger.Error("该条记录删除失败: " + delModel.ToString());
                            throw;
                        }
                    }
                    result.msg = ("操作成功");
                    result.code = ("1");
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("DelTbOrdSpe 报错", ex);

            }

            return result;
        }
        #endregion
        #region 堆场资质
        /// <summary>
        /// 查询接口
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("getTbYardSpe")]
        public RequestEntity GetTbYardSpe(TB_YARD_SPE query)
        {
            // Returns TB_YARD_SPE rows, optionally narrowed by a LOC substring, newest first. code
            // "1" and data are set only when rows exist, and there is no try/catch.
            var result = new RequestEntity();
            var sb = new StringBuilder();
            var ordNoItems = string.Empty;
            DataTable table = new DataTable();
            IList<TB_YARD_SPE> ordNoItemResult = new List<TB_YARD_SPE>();
            //查询语句
            sb.AppendLine($@"SELECT * FROM  TB_YARD_SPE WHERE 1 = 1 ");
            if (query != null)
            {
                if (!string.IsNullOrWhiteSpace(query.LOC)) sb.AppendLine($" AND LOC LIKE '%{EscapeSql(query.LOC)}%'");
            }

            sb.AppendLine($@"Order By INS_DATE DESC  ");
            using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
            {
                ordNoItemResult = db.Query<TB_YARD_SPE>(sb.ToString());
            }
            if (ordNoItemResult.Count > 0)
            {
                result.code = "1";
                result.data = ordNoItemResult;
            }
            return result;
        }
        /// <summary>
        /// 增加接口
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("AddTbYardSpe")]
        public RequestEntity AddTbYardSpe(IList<TB_YARD_SPE> insertModel)
        {
            // Inserts yard rows in one transaction. Items missing LOC or REMARK are skipped
            // without a message. PLT is not checked, so a null PLT throws at its Trim and the
            // catch reports a database error without committing.
            var result = new RequestEntity();
            DateTime commitTime = DateTime.Now;
            try
            {
                var flag = true;
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    db.BeginTransaction();
                    foreach (TB_YARD_SPE model in insertModel)
                    {
                        if (String.IsNullOrEmpty(model.LOC))
                        {
                            continue;
                        }
                        if (String.IsNullOrEmpty(model.REMARK))
                        {
                            continue;
                        }

                        //插入数据
                        model.PK = "";
                        model.LOC = model.LOC.Trim();
                        model.REMARK = model.REMARK.Trim();
                        model.PLT = model.PLT.Trim();
                        model.INS_DATE = commitTime.ToString("yyyyMMdd");
                        model.INS_TIME = commitTime.ToString("HHmmss");
                        model.UPD_DATE = commitTime.ToString("yyyyMMdd");
                        model.UPD_TIME = commitTime.ToString("HHmmss");
                        // A zero-row insert stops the loop and rolls back every yard row already
                        // inserted by this call.
                        var insertResult = db.Insert(model);
                        if (insertResult == 0)
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag)
                    {
                        result.msg = ("操作成功！");
                        result.code = ("1");
                        db.Commit();
                    }
                    else
                    {
                        result.msg = ("操作失败！");
                        result.code = ("0");
                        db.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("AddTbOrdSpe 报错 : ", ex);
                if (ex.ToString().Contains("00001"))
                {
                    result.msg = ("重复插入！");
                }
            }
            return result;
        }
        /// <summary>
        /// 增加接口
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("AddTbYardSpeOne")]
        public RequestEntity AddTbYardSpeOne(TB_YARD_SPE model)
        {
            // Single-row form of AddTbYardSpe. It checks LOC, REMARK and PLT in that order, and
            // each failure rolls back and returns with its own message but no code.
            var result = new RequestEntity();
            DateTime commitTime = DateTime.Now;
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    db.BeginTransaction();

                    if (String.IsNullOrEmpty(model.LOC))
                    {
                        db.Rollback();
                        result.msg = "垛位不能为空！";
                        return result;
                    }
                    if (String.IsNullOrEmpty(model.REMARK))
                    {
                        db.Rollback();
                        result.msg = "备注不能为空！";
                        return result;
                    }
                    if (String.IsNullOrEmpty(model.PLT))
                    {
                        db.Rollback();
                        result.msg = "工厂不能为空！";
                        return result;
                    }
                    //插入数据
                    model.PK = "";
                    model.LOC = model.LOC.Trim();
                    model.REMARK = model.REMARK.Trim();
                    model.REMARK = model.REMARK.Trim();
                    model.PLT = model.PLT.Trim();
                    model.INS_DATE = commitTime.ToString("yyyyMMdd");
                    model.INS_TIME = commitTime.ToString("HHmmss");
                    model.UPD_DATE = commitTime.ToString("yyyyMMdd");
                    model.UPD_TIME = commitTime.ToString("HHmmss");
                    if (db.Insert(model) > 0)
                    {
                        result.msg = ("操作成功！");
                        result.code = ("1");
                        db.Commit();
                    }
                    else
                    {
                        result.msg = ("操作失败！");
                        result.code = ("0");
                        db.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("AddTbYARDSpe 报错 : ", ex);
                if (ex.ToString().Contains("00001"))
                {
                    result.msg = ("重复插入！");
                }
            }
            return result;
        }
        /// <summary>
        /// 修改接口
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("UpdateTbYardSpe")]
        public RequestEntity UpdateTbYardSpeOne(IList<TB_YARD_SPE> model)
        {
            // Changes PLT on the TB_YARD_SPE rows matching both LOC and REMARK, so neither key
            // field can be changed by this action.
            var result = new RequestEntity();
            var sb = new StringBuilder();
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    try
                    {
                        sb.AppendLine($"Update TB_YARD_SPE  ");
                        // {0} is LOC, {1} is REMARK and {2} is the new PLT.
                        sb.AppendLine(String.Format(@"set PLT = '{2}' where LOC = '{0}' and REMARK = '{1}'  ", EscapeSql(model[1].LOC), EscapeSql(model[1].REMARK), EscapeSql(model[1].PLT)));
                        db.Execute(sb.ToString());
                        sb.Length = 0;
                    }
                    catch
                    {
                        logger.Error("该条记录修改失败: " + model.ToString());
                        throw;
                    }
                    result.msg = ("操作成功");
                    result.code = ("1");
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("UpdateTbOrdSpeOne 报错", ex);

            }

            return result;
        }
        /// <summary>
        /// 删除接口
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("DelTbYardSpe")]
        public RequestEntity DelTbYardSpe(IList<TB_YARD_SPE> delModel)
        {
            // Deletes TB_YARD_SPE rows keyed by LOC and REMARK, one statement per item, stopping
            // at the first statement that throws.
            var result = new RequestEntity();
            var sb = new StringBuilder();

            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    foreach (TB_YARD_SPE key in delModel)
                    {
                        try
                        {
                            sb.AppendLine($"DELETE FROM tb_Yard_spe WHERE 1=1 ");
                            sb.AppendLine(String.Format(@"AND LOC = '{0}' AND REMARK = '{1}'  ", EscapeSql(key.LOC), EscapeSql(key.REMARK)));
                            db.Execute(sb.ToString());
                            sb.Length = 0;
                        }
                        catch
                        {
                            logger.Error("该条记录删除失败: " + delModel.ToString());
                            throw;
                        }
                    }
                    result.msg = ("操作成功");
                    result.code = ("1");
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("DelTbYARDSpe 报错", ex);

            }

            return result;
        }
        #endregion
        #region 改判资质
        /// <summary>
        /// 查询接口
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("getTbSlabSpe")]
        public RequestEntity GetTbSlabSpe(TB_SLAB_SPE query)
        {
            // Returns TB_SLAB_SPE rows filtered by optional SLAB_NO and PLT substrings and ordered
            // by SLAB_CON. Like GetTbYieldControl, it runs the SQL twice: once to count rows and
            // once to map them.
            var result = new RequestEntity();
            var sb = new StringBuilder();
            DataTable table = new DataTable();
            //查询语句
            sb.AppendLine($@"SELECT SLAB_NO, SLAB_FLG,PLT, SLAB_CON, PK,to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE ,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  TB_SLAB_SPE WHERE 1 = 1 ");
            if (query != null)
            {
                if (!string.IsNullOrWhiteSpace(query.SLAB_NO)) sb.AppendLine($" AND SLAB_NO LIKE '%{EscapeSql(query.SLAB_NO)}%'");
                if (!string.IsNullOrWhiteSpace(query.PLT)) sb.AppendLine($" AND PLT LIKE '%{EscapeSql(query.PLT)}%'");
            }
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {

                    sb.AppendLine($@"Order By SLAB_CON   ");
                    table = db.Query(sb.ToString());
                    result.data = db.Query<TB_SLAB_SPE>(sb.ToString());
                    if (table.Rows.Count > 0)
                    {
                        result.msg = ("操作成功！");
                        result.code = ("1");
                    }
                    else
                    {
                        result.msg = ("未找到查询所需数据！");
                        // An empty result also reports code "1"; only an exception sets "0".
                        result.code = ("1");
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("GetTbUstFl 报错", ex);
            }

            return result;
        }
        /// <summary>
        /// 增加接口
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("AddTbSlabSpe")]
        public RequestEntity AddTbSlabSpe(IList<TB_SLAB_SPE> insertModel)
        {
            // Inserts TB_SLAB_SPE rows in one transaction. Items without SLAB_NO are skipped. A
            // SLAB_NO over 20, measured before trimming, rolls back the whole batch and returns
            // with msg and code unset. PLT is stored as sent, untrimmed.
            var result = new RequestEntity();
            DateTime commitTime = DateTime.Now;
            try
            {
                var flag = true;
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    db.BeginTransaction();
                    foreach (TB_SLAB_SPE cncs in insertModel)
                    {
                        if (String.IsNullOrEmpty(cncs.SLAB_NO))
                        {
                            continue;
                        }
                        if (Common.CommonUtils.GetLength(cncs.SLAB_NO) > 20)
                        {
                            db.Rollback();
                            return result;
                        }

                        //插入数据
                        cncs.PK = "";
                        cncs.SLAB_NO = cncs.SLAB_NO.Trim();
                        cncs.INS_DATE = commitTime.ToString("yyyyMMdd");
                        cncs.INS_TIME = commitTime.ToString("HHmmss");
                        cncs.UPD_DATE = commitTime.ToString("yyyyMMdd");
                        cncs.UPD_TIME = commitTime.ToString("HHmmss");
                        // A zero-row insert stops the loop and sends the batch to the rollback
                        // branch.
                        var insertResult = db.Insert(cncs);
                        if (insertResult == 0)
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag)
                    {
                        result.msg = ("操作成功！");
                        result.code = ("1");
                        db.Commit();
                    }
                    else
                    {
                        result.msg = ("操作失败！");
                        result.code = ("0");
                        db.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("AddTbOrdSpe 报错 : ", ex);
                if (ex.ToString().Contains("00001"))
                {
                    result.msg = ("重复插入！");
                }
            }
            return result;
        }
        /// <summary>
        /// 增加接口
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("AddTbSlabSpeOne")]
        public RequestEntity AddTbSlabSpeOne(TB_SLAB_SPE model)
        {
            // Single-row form of AddTbSlabSpe with the same empty and length-20 checks, both of
            // which return with msg and code unset. Unlike the batch form it trims PLT, so a null
            // PLT throws and is reported as a database error.
            var result = new RequestEntity();
            DateTime commitTime = DateTime.Now;
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    db.BeginTransaction();

                    if (String.IsNullOrEmpty(model.SLAB_NO))
                    {
                        db.Rollback();
                        return result;
                    }
                    if (Common.CommonUtils.GetLength(model.SLAB_NO) > 20)
                    {
                        db.Rollback();
                        return result;
                    }

                    //插入数据
                    model.PK = "";
                    model.SLAB_NO = model.SLAB_NO.Trim();
                    model.PLT = model.PLT.Trim();
                    model.INS_DATE = commitTime.ToString("yyyyMMdd");
                    model.INS_TIME = commitTime.ToString("HHmmss");
                    model.UPD_DATE = commitTime.ToString("yyyyMMdd");
                    model.UPD_TIME = commitTime.ToString("HHmmss");
                    if (db.Insert(model) > 0)
                    {
                        result.msg = ("操作成功！");
                        result.code = ("1");
                        db.Commit();
                    }
                    else
                    {
                        result.msg = ("操作失败！");
                        result.code = ("0");
                        db.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("AddTbOrdSpe 报错 : ", ex);
                if (ex.ToString().Contains("00001"))
                {
                    result.msg = ("重复插入！");
                }
            }
            return result;
        }
        /// <summary>
        /// 修改接口
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("UpdateTbSlabSpe")]
        public RequestEntity UpdateTbSlabSpeOne(IList<TB_SLAB_SPE> model)
        {
            // Changes PLT on every TB_SLAB_SPE row whose SLAB_NO equals the posted one exactly.
            var result = new RequestEntity();
            var sb = new StringBuilder();
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    try
                    {
                        sb.AppendLine($"Update TB_SLAB_SPE  ");
                        // The affected-row count is ignored, so an unknown slab number still
                        // yields code "1".
                        sb.AppendLine(String.Format(@"set PLT='{0}' where SLAB_NO = '{1}' ", EscapeSql(model[1].PLT), EscapeSql(model[1].SLAB_NO)));
                        db.Execute(sb.ToString());
                        sb.Length = 0;
                    }
                    catch
                    {
                        logger.Error("该条记录修改失败: " + model.ToString());
                        throw;
                    }
                    result.msg = ("操作成功");
                    result.code = ("1");
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("UpdateTbOrdSpeOne 报错", ex);

            }

            return result;
        }
        /// <summary>
        /// 删除接口
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("DelTbSlabSpe")]
        public RequestEntity DelTbSlabOrdSpe(IList<TB_SLAB_SPE> delModel)
        {
            // Deletes TB_SLAB_SPE rows by SLAB_NO, one statement per item. This method shares its
            // name with the TB_SLAB_ORD_SPE delete; the two differ by parameter type and are
            // reached through different routes.
            var result = new RequestEntity();
            var sb = new StringBuilder();

            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    foreach (TB_SLAB_SPE key in delModel)
                    {
                        try
                        {
                            sb.AppendLine($"DELETE FROM TB_SLAB_SPE WHERE 1=1 ");
                            // Only SLAB_NO is matched, so every row for that slab is removed,
                            // whatever its PLT.
                            sb.AppendLine(String.Format(@"AND SLAB_NO = '{0}' ", EscapeSql(key.SLAB_NO)));
                            db.Execute(sb.ToString());
                            sb.Length = 0;
                        }
                        catch
                        {
                            logger.Error("该条记录删除失败: " + delModel.ToString());
                            throw;
                        }
                    }
                    result.msg = ("操作成功");
                    result.code = ("1");
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.msg = ("数据库错误！");
                result.code = ("0");
                logger.Error("DelTbOrdSpe 报错", ex);

            }

            return result;
        }
        #endregion
    }
}
