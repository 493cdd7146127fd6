/*
 * Maintains three single-row rule tables (C1, C2, C3) through Web API endpoints and direct update
 * methods, all sharing one static SurMatSubService instance for reads. Get endpoints wrap the
 * service result in a RequestEntity whose code is "1" on success and "0" on any exception. The C1
 * and C2 update endpoints first compare the incoming values with the first stored row and return
 * code "2" without writing when nothing differs; otherwise they call the matching _SQL method.
 * Each _SQL method builds a partial UPDATE and a before/after TB_CNF_LOG insert, runs both in one
 * transaction and rethrows failures to its caller.
 */
using dorrodor.IPD.Entity;
using dorrodor.IPD.Service.IPD_PS;
using dorrodor.IPD.Service.IPD_SS;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_SS
{
    public partial class SlabSubstitutionController : ApiController
    {
        #region 本地变量设置
        /// <summary>
        /// Static, so one service object is created once per application domain and shared by every
        /// controller instance and request.
        /// </summary>
        private static SurMatSubService SerSurMatSubService = new SurMatSubService();

        // 取得 logger
        private static readonly object LOCK = new object();
        #endregion

        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal, e.g. a'b
        /// becomes a''b; null stays null, and string concatenation then turns it into nothing,
        /// giving ''.
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        #region 更新物理合规表C3（Rules）
        /// <summary>
        /// 更新物理合规表C3
        /// </summary>
        public void UpdateCNFC3_SQL(TB_CNF_C3 prTBSubRules)
        {
            try
            {
                // The context is resolved from the object container under the key "db" and
                // disposed by the using block when the method leaves, whether it commits or
                // throws.
                using (IDbContext db = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Read before any change so row 0 can serve as the "before" snapshot for the
                    // log; the method relies on the service returning at least one row.
                    IList<TB_CNF_C3> _TB_CNF_C3 = SerSurMatSubService.GetCNFC3();
                    StringBuilder sbTBSubRules = new StringBuilder();
                    // Only an empty ID skips building the UPDATE; a null ID still passes this
                    // check.
                    if (prTBSubRules.ID != string.Empty)
                    {
                        // SET starts with ID, so every optional column below can begin with a
                        // comma without tracking whether it is first. Example: ID "1", RATE "0.5",
                        // DATERANGE "7" and all else empty gives SET ID='1', RATE='0.5',
                        // DATERANGE='7' WHERE ID='1'.
                        sbTBSubRules.AppendLine(@"UPDATE TB_CNF_C3 SET ID='" + EscapeSqlText(prTBSubRules.ID) + "'");
                        // Partial update: a null or empty field is left out, so its column keeps
                        // the stored value.
                        if (!string.IsNullOrEmpty(prTBSubRules.RATE))
                        {
                            sbTBSubRules.AppendLine(@", RATE='" + EscapeSqlText(prTBSubRules.RATE) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.RATE_NI))
                        {
                            sbTBSubRules.AppendLine(@", RATE_NI='" + EscapeSqlText(prTBSubRules.RATE_NI) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.LEN_REM))
                        {
                            sbTBSubRules.AppendLine(@", LEN_REM='" + EscapeSqlText(prTBSubRules.LEN_REM) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.WAR_VAL))
                        {
                            sbTBSubRules.AppendLine(@", WAR_VAL='" + EscapeSqlText(prTBSubRules.WAR_VAL) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.STLGRD))
                        {
                            sbTBSubRules.AppendLine(@", STLGRD='" + EscapeSqlText(prTBSubRules.STLGRD) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.HEAT))
                        {
                            sbTBSubRules.AppendLine(@", HEAT='" + EscapeSqlText(prTBSubRules.HEAT) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SWITCH))
                        {
                            sbTBSubRules.AppendLine(@", SWITCH='" + EscapeSqlText(prTBSubRules.SWITCH) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.TIMERANGE))
                        {
                            sbTBSubRules.AppendLine(@", TIMERANGE='" + EscapeSqlText(prTBSubRules.TIMERANGE) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SLAB_LEN_MIN))
                        {
                            sbTBSubRules.AppendLine(@", SLAB_LEN_MIN='" + EscapeSqlText(prTBSubRules.SLAB_LEN_MIN) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SLAB_LEN_MAX))
                        {
                            sbTBSubRules.AppendLine(@", SLAB_LEN_MAX='" + EscapeSqlText(prTBSubRules.SLAB_LEN_MAX) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SLAB_THK_MIN))
                        {
                            sbTBSubRules.AppendLine(@", SLAB_THK_MIN='" + EscapeSqlText(prTBSubRules.SLAB_THK_MIN) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SLAB_THK_MAX))
                        {
                            sbTBSubRules.AppendLine(@", SLAB_THK_MAX='" + EscapeSqlText(prTBSubRules.SLAB_THK_MAX) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SLAB_WID_MIN))
                        {
                            sbTBSubRules.AppendLine(@", SLAB_WID_MIN='" + EscapeSqlText(prTBSubRules.SLAB_WID_MIN) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SLAB_WID_MAX))
                        {
                            sbTBSubRules.AppendLine(@", SLAB_WID_MAX='" + EscapeSqlText(prTBSubRules.SLAB_WID_MAX) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.ORD_THK_MIN))
                        {
                            sbTBSubRules.AppendLine(@", ORD_THK_MIN='" + EscapeSqlText(prTBSubRules.ORD_THK_MIN) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.ORD_THK_MAX))
                        {
                            sbTBSubRules.AppendLine(@", ORD_THK_MAX='" + EscapeSqlText(prTBSubRules.ORD_THK_MAX) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.ORD_WID_MIN))
                        {
                            sbTBSubRules.AppendLine(@", ORD_WID_MIN='" + EscapeSqlText(prTBSubRules.ORD_WID_MIN) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.ORD_WID_MAX))
                        {
                            sbTBSubRules.AppendLine(@", ORD_WID_MAX='" + EscapeSqlText(prTBSubRules.ORD_WID_MAX) + "'");
                        }
                        // Unlike the other columns, DATERANGE is written unconditionally; a null
                        // or empty value stores ''.
                        sbTBSubRules.AppendLine(@", DATERANGE='" + EscapeSqlText(prTBSubRules.DATERANGE) + "'");
                        // Restricts the change to the row whose ID matches the incoming one.
                        sbTBSubRules.AppendLine(@"WHERE ID='" + EscapeSqlText(prTBSubRules.ID) + "'");
                    }

                    // The log insert and the UPDATE below both run inside this transaction, so
                    // they are committed together.
                    db.BeginTransaction();
                    // Flattens row 0 into "NAME:value" pairs in a fixed order that differs from
                    // the UPDATE column order; STLGRD and HEAT come last.
                    string _Before = (string.Format("RATE:{0},RATE_NI:{1},LEN_REM:{2},WAR_VAL:{3},SWITCH:{4},TIMERANGE:{5},SLAB_LEN_MIN:{6},SLAB_LEN_MAX:{7},SLAB_THK_MIN:{8},SLAB_THK_MAX:{9},ORD_THK_MIN:{10},ORD_THK_MAX:{11},ORD_WID_MIN:{12},ORD_WID_MAX:{13},DATERANGE:{14},SLAB_WID_MIN:{15},SLAB_WID_MAX:{16},STLGRD:{17},HEAT:{18}",
                                                    (_TB_CNF_C3[0].RATE), (_TB_CNF_C3[0].RATE_NI), (_TB_CNF_C3[0].LEN_REM), (_TB_CNF_C3[0].WAR_VAL),
                                                    (_TB_CNF_C3[0].SWITCH), (_TB_CNF_C3[0].TIMERANGE), (_TB_CNF_C3[0].SLAB_LEN_MIN), (_TB_CNF_C3[0].SLAB_LEN_MAX),
                                                    (_TB_CNF_C3[0].SLAB_THK_MIN), (_TB_CNF_C3[0].SLAB_THK_MAX), (_TB_CNF_C3[0].ORD_THK_MIN), (_TB_CNF_C3[0].ORD_THK_MAX),
                                                    (_TB_CNF_C3[0].ORD_WID_MIN), (_TB_CNF_C3[0].ORD_WID_MAX), (_TB_CNF_C3[0].DATERANGE), (_TB_CNF_C3[0].SLAB_WID_MIN), 
                                                    (_TB_CNF_C3[0].SLAB_WID_MAX), (_TB_CNF_C3[0].STLGRD) , (_TB_CNF_C3[0].HEAT)));

                    // Uses the incoming values exactly as sent, so a field skipped by the UPDATE
                    // because it was empty still shows as empty here.
                    string _After = (string.Format("RATE:{0},RATE_NI:{1},LEN_REM:{2},WAR_VAL:{3},SWITCH:{4},TIMERANGE:{5},SLAB_LEN_MIN:{6},SLAB_LEN_MAX:{7},SLAB_THK_MIN:{8},SLAB_THK_MAX:{9},ORD_THK_MIN:{10},ORD_THK_MAX:{11},ORD_WID_MIN:{12},ORD_WID_MAX:{13},DATERANGE:{14},SLAB_WID_MIN:{15},SLAB_WID_MAX:{16},STLGRD:{17},HEAT:{18}",
                                       (prTBSubRules.RATE), (prTBSubRules.RATE_NI), (prTBSubRules.LEN_REM), (prTBSubRules.WAR_VAL),
                                       (prTBSubRules.SWITCH), (prTBSubRules.TIMERANGE), (prTBSubRules.SLAB_LEN_MIN), (prTBSubRules.SLAB_LEN_MAX),
                                       (prTBSubRules.SLAB_THK_MIN), (prTBSubRules.SLAB_THK_MAX), (prTBSubRules.ORD_THK_MIN), (prTBSubRules.ORD_THK_MAX),
                                       (prTBSubRules.ORD_WID_MIN), (prTBSubRules.ORD_WID_MAX), (prTBSubRules.DATERANGE), (prTBSubRules.SLAB_WID_MIN),
                                       (prTBSubRules.SLAB_WID_MAX), (prTBSubRules.STLGRD), (prTBSubRules.HEAT)));

                    // Each snapshot is escaped as a whole because it is embedded in a quoted
                    // literal; UPD_EMP is always empty, PLT tags the row as C3, and DateTime.Now
                    // is formatted with the current culture.
                    string _SQL = (string.Format("INSERT INTO TB_CNF_LOG(UPD_TIME,UPD_BEF,UPD_AFT,UPD_EMP,PLT) VALUES('{0}','{1}','{2}','{3}','{4}')",
                         DateTime.Now, EscapeSqlText(_Before), EscapeSqlText(_After), "", "C3"
                         ));

                    // Only the log insert text is written to the logger, not the UPDATE.
                    logger.Info(_SQL);
                    // The log row is inserted before the UPDATE runs; if either statement throws,
                    // Commit is never reached.
                    db.Execute(_SQL.ToString());
                    db.Execute(sbTBSubRules.ToString());
                    db.Commit();
                }
            }
            catch (Exception e)
            {
                // Rethrown after logging so the caller sees the failure.
                logger.Error("UpdateCNFC3 报错", e);
                throw;
            }
        }
        #endregion

        #region 钢板替代管理C2（Rules）
        /// <summary>
        /// 获取钢板替代管理C2
        /// </summary>
        [HttpPost]
        [Route("GetCNFC2")]
        public RequestEntity GetCNFC2()
        {
            // Response contract: code "1" with data on success, "0" with a message on failure.
            var reqEntity = new RequestEntity();
            try
            {
                reqEntity.data = SerSurMatSubService.GetCNFC2();
                reqEntity.msg = "操作成功！";
                reqEntity.code = "1";
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the endpoint always returns a
                // RequestEntity.
                reqEntity.msg = "数据库错误！";
                reqEntity.code = "0";
                logger.Error("GetCNFC2 报错 : ", ex);
            }
            return reqEntity;
        }

        /// <summary>
        /// 修改钢板替代规则表
        /// </summary>
        [HttpPost]
        [Route("UpdateCNFC2")]
        public RequestEntity UpdateCNFC2(TB_CNF_C2 prTBSubRules)
        {
            var reqEntity = new RequestEntity();

            try
            {
                // Row 0 is the reference for the no-change check, so at least one row is expected.
                IList<TB_CNF_C2> _TB_CNF_C2 = SerSurMatSubService.GetCNFC2();
                // String == compares values, so null and "" count as different; only when ID and
                // all four rule fields match does the endpoint skip the write.
                if (_TB_CNF_C2[0].ID == prTBSubRules.ID && _TB_CNF_C2[0].WAR_VAL == prTBSubRules.WAR_VAL && _TB_CNF_C2[0].SWITCH == prTBSubRules.SWITCH &&
                    _TB_CNF_C2[0].TSWITCH == prTBSubRules.TSWITCH && _TB_CNF_C2[0].TIMERANGE == prTBSubRules.TIMERANGE)
                {
                    reqEntity.msg = "数据未变更无需确认";
                    // Code "2" tells the caller the submission matched the stored row and nothing
                    // was written.
                    reqEntity.code = "2";
                    return reqEntity;
                }
                // Any exception rethrown by UpdateCNFC2_SQL lands in the catch below and becomes
                // code "0".
                UpdateCNFC2_SQL(prTBSubRules);
                reqEntity.msg = "操作成功！";
                reqEntity.code = "1";
            }
            catch (Exception ex)
            {
                // Covers both read failures and write failures rethrown from UpdateCNFC2_SQL.
                reqEntity.msg = "数据库错误！";
                reqEntity.code = "0";
                logger.Error("GetOrder 报错 : ", ex);
            }
            return reqEntity;
        }

        /// <summary>
        /// 更新钢板替代规则表
        /// </summary>
        public void UpdateCNFC2_SQL(TB_CNF_C2 prTBSubRules)
        {
            try
            {
                using (IDbContext db = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // A second read, separate from the one in UpdateCNFC2, supplies the "before"
                    // snapshot from row 0.
                    IList<TB_CNF_C2> _TB_CNF_C2 = SerSurMatSubService.GetCNFC2();
                    StringBuilder sbTBSubRules = new StringBuilder();
                    // With an empty ID the builder stays empty and no UPDATE text is produced.
                    if (prTBSubRules.ID != string.Empty)
                    {
                        // ID goes first so each optional column can start with a comma; e.g. ID
                        // "2" with only SWITCH "1" gives SET ID='2', SWITCH='1' WHERE ID='2'.
                        sbTBSubRules.AppendLine(@"UPDATE TB_CNF_C2 SET ID='" + EscapeSqlText(prTBSubRules.ID) + "'");
                        // Empty or null fields are skipped, so those columns keep their stored
                        // values.
                        if (!string.IsNullOrEmpty(prTBSubRules.WAR_VAL))
                        {
                            sbTBSubRules.AppendLine(@", WAR_VAL='" + EscapeSqlText(prTBSubRules.WAR_VAL) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SWITCH))
                        {
                            sbTBSubRules.AppendLine(@", SWITCH='" + EscapeSqlText(prTBSubRules.SWITCH) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.TSWITCH))
                        {
                            sbTBSubRules.AppendLine(@", TSWITCH='" + EscapeSqlText(prTBSubRules.TSWITCH) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.TIMERANGE))
                        {
                            sbTBSubRules.AppendLine(@", TIMERANGE='" + EscapeSqlText(prTBSubRules.TIMERANGE) + "'");
                        }
                        // The WHERE clause ties the change to the incoming ID.
                        sbTBSubRules.AppendLine(@"WHERE ID='" + EscapeSqlText(prTBSubRules.ID) + "'");
                    }
                    // Both the log insert and the UPDATE run inside this transaction.
                    db.BeginTransaction();
                    // Before and after snapshots hold the same four fields in the same order, e.g.
                    // WAR_VAL:5,SWITCH:1,TSWITCH:0,TIMERANGE:30.
                    string _Before = (string.Format("WAR_VAL:{0},SWITCH:{1},TSWITCH:{2},TIMERANGE:{3}", (_TB_CNF_C2[0].WAR_VAL), (_TB_CNF_C2[0].SWITCH), (_TB_CNF_C2[0].TSWITCH), (_TB_CNF_C2[0].TIMERANGE)));
                    string _After = (string.Format("WAR_VAL:{0},SWITCH:{1},TSWITCH:{2},TIMERANGE:{3}", (prTBSubRules.WAR_VAL), (prTBSubRules.SWITCH), (prTBSubRules.TSWITCH), (prTBSubRules.TIMERANGE)));

                    // Same log layout as C3 with PLT set to "C2"; the snapshots are escaped
                    // because they sit inside quoted literals.
                    string _SQL = (string.Format("INSERT INTO TB_CNF_LOG(UPD_TIME,UPD_BEF,UPD_AFT,UPD_EMP,PLT) VALUES('{0}','{1}','{2}','{3}','{4}')",
                         DateTime.Now, EscapeSqlText(_Before), EscapeSqlText(_After), "", "C2"
                         ));

                    logger.Info(_SQL);
                    // Log insert first, then the UPDATE; Commit on the next lines is reached only
                    // when both succeed.
                    db.Execute(_SQL.ToString());
                    db.Execute(sbTBSubRules.ToString());
                    db.Commit();
                }
            }
            catch (Exception e)
            {
                // Rethrown so UpdateCNFC2 can report code "0".
                logger.Error("UpdateCNFC2 报错", e);
                throw;
            }
        }
        #endregion

        #region 宽度替代C1规则（Rules）
        /// <summary>
        /// 获取宽度替代C1规则
        /// </summary>
        [HttpPost]
        [Route("GetCNFC1")]
        public RequestEntity GetCNFC1()
        {
            // Same response contract as GetCNFC2, reading the C1 table instead.
            var reqEntity = new RequestEntity();
            try
            {
                reqEntity.data = SerSurMatSubService.GetCNFC1();
                reqEntity.msg = "操作成功！";
                reqEntity.code = "1";
            }
            catch (Exception ex)
            {
                reqEntity.msg = "数据库错误！";
                reqEntity.code = "0";
                logger.Error("GetCNFC1 报错 : ", ex);
            }
            return reqEntity;
        }

        /// <summary>
        /// 修改钢板宽度替代规则表
        /// </summary>
        [HttpPost]
        [Route("UpdateCNFC1")]
        public RequestEntity UpdateCNFC1(TB_CNF_C1 prTBSubRules)
        {
            var reqEntity = new RequestEntity();

            try
            {
                // Row 0 of C1 is the reference for the no-change check.
                IList<TB_CNF_C1> _TB_CNF_C1 = SerSurMatSubService.GetCNFC1();
                // Compares ID plus the eleven C1 rule fields with ordinal string equality; any
                // single difference, including null against "", sends the request to the write
                // path.
                if (_TB_CNF_C1[0].ID == prTBSubRules.ID && _TB_CNF_C1[0].RATE == prTBSubRules.RATE && _TB_CNF_C1[0].RATE_NI == prTBSubRules.RATE_NI &&
                    _TB_CNF_C1[0].LEN_REM == prTBSubRules.LEN_REM && _TB_CNF_C1[0].LEN_REM1 == prTBSubRules.LEN_REM1 && _TB_CNF_C1[0].LEN_REM2 == prTBSubRules.LEN_REM2 &&
                    _TB_CNF_C1[0].WAR_VAL == prTBSubRules.WAR_VAL && _TB_CNF_C1[0].SWITCH == prTBSubRules.SWITCH &&
                    _TB_CNF_C1[0].LEN_COM == prTBSubRules.LEN_COM && _TB_CNF_C1[0].CAL_WID == prTBSubRules.CAL_WID && _TB_CNF_C1[0].CAL_WID1 == prTBSubRules.CAL_WID1 && _TB_CNF_C1[0].TIMERANGE == prTBSubRules.TIMERANGE)
                {
                    reqEntity.msg = "数据未变更无需确认";
                    reqEntity.code = "2";
                    // Returns early with code "2", so nothing is logged or written.
                    return reqEntity;
                }
                // Exceptions rethrown from UpdateCNFC1_SQL are turned into code "0" by the catch
                // below.
                UpdateCNFC1_SQL(prTBSubRules);
                reqEntity.msg = "操作成功！";
                reqEntity.code = "1";
            }
            catch (Exception ex)
            {
                // Both read and write failures end here; the error is logged and the method still
                // returns normally.
                reqEntity.msg = "数据库错误！";
                reqEntity.code = "0";
                logger.Error("GetOrder 报错 : ", ex);
            }
            return reqEntity;
        }

        /// <summary>
        /// 更新钢板宽度替代规则表
        /// </summary>
        public void UpdateCNFC1_SQL(TB_CNF_C1 prTBSubRules)
        {
            try
            {
                using (IDbContext db = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Read separately from the check in UpdateCNFC1 to build the "before" snapshot
                    // from row 0.
                    IList<TB_CNF_C1> _TB_CNF_C1 = SerSurMatSubService.GetCNFC1();
                    StringBuilder sbTBSubRules = new StringBuilder();
                    if (prTBSubRules.ID != string.Empty)
                    {
                        // Leading ID assignment lets each optional column start with a comma; e.g.
                        // ID "3" with RATE "0.8" and CAL_WID "20" gives SET ID='3', RATE='0.8',
                        // CAL_WID='20' WHERE ID='3'.
                        sbTBSubRules.AppendLine(@"UPDATE TB_CNF_C1 SET ID='" + EscapeSqlText(prTBSubRules.ID) + "'");
                        // Null or empty fields are not written, so those columns keep their
                        // current values.
                        if (!string.IsNullOrEmpty(prTBSubRules.RATE))
                        {
                            sbTBSubRules.AppendLine(@", RATE='" + EscapeSqlText(prTBSubRules.RATE) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.RATE_NI))
                        {
                            sbTBSubRules.AppendLine(@", RATE_NI='" + EscapeSqlText(prTBSubRules.RATE_NI) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.LEN_REM))
                        {
                            sbTBSubRules.AppendLine(@", LEN_REM='" + EscapeSqlText(prTBSubRules.LEN_REM) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.LEN_COM))
                        {
                            sbTBSubRules.AppendLine(@", LEN_COM='" + EscapeSqlText(prTBSubRules.LEN_COM) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.LEN_REM1))
                        {
                            sbTBSubRules.AppendLine(@", LEN_REM1='" + EscapeSqlText(prTBSubRules.LEN_REM1) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.LEN_REM2))
                        {
                            sbTBSubRules.AppendLine(@", LEN_REM2='" + EscapeSqlText(prTBSubRules.LEN_REM2) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.CAL_WID))
                        {
                            sbTBSubRules.AppendLine(@", CAL_WID='" + EscapeSqlText(prTBSubRules.CAL_WID) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.CAL_WID1))
                        {
                            sbTBSubRules.AppendLine(@", CAL_WID1='" + EscapeSqlText(prTBSubRules.CAL_WID1) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.WAR_VAL))
                        {
                            sbTBSubRules.AppendLine(@", WAR_VAL='" + EscapeSqlText(prTBSubRules.WAR_VAL) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.SWITCH))
                        {
                            sbTBSubRules.AppendLine(@", SWITCH='" + EscapeSqlText(prTBSubRules.SWITCH) + "'");
                        }
                        if (!string.IsNullOrEmpty(prTBSubRules.TIMERANGE))
                        {
                            sbTBSubRules.AppendLine(@", TIMERANGE='" + EscapeSqlText(prTBSubRules.TIMERANGE) + "'");
                        }
                        // The row is chosen by the incoming ID.
                        sbTBSubRules.AppendLine(@"WHERE ID='" + EscapeSqlText(prTBSubRules.ID) + "'");
                    }
                    db.BeginTransaction();
                    // Snapshot order (RATE, RATE_NI, LEN_REM, LEN_COM, LEN_REM1, LEN_REM2,
                    // CAL_WID, CAL_WID1, WAR_VAL, SWITCH, TIMERANGE) is the same for before and
                    // after, so the two log strings line up field by field.
                    string _Before = (string.Format("RATE:{0},RATE_NI:{1},LEN_REM:{2},LEN_COM:{3},LEN_REM1:{4},LEN_REM2:{5},CAL_WID:{6},CAL_WID1:{7},WAR_VAL:{8},SWITCH:{9},TIMERANGE:{10}",
                        (_TB_CNF_C1[0].RATE), (_TB_CNF_C1[0].RATE_NI), (_TB_CNF_C1[0].LEN_REM), (_TB_CNF_C1[0].LEN_COM), (_TB_CNF_C1[0].LEN_REM1), (_TB_CNF_C1[0].LEN_REM2), (_TB_CNF_C1[0].CAL_WID), (_TB_CNF_C1[0].CAL_WID1), (_TB_CNF_C1[0].WAR_VAL), (_TB_CNF_C1[0].SWITCH), (_TB_CNF_C1[0].TIMERANGE)));
                    string _After = (string.Format("RATE:{0},RATE_NI:{1},LEN_REM:{2},LEN_COM:{3},LEN_REM1:{4},LEN_REM2:{5},CAL_WID:{6},CAL_WID1:{7},WAR_VAL:{8},SWITCH:{9},TIMERANGE:{10}",
                        (prTBSubRules.RATE), (prTBSubRules.RATE_NI), (prTBSubRules.LEN_REM), (prTBSubRules.LEN_COM), (prTBSubRules.LEN_REM1), (prTBSubRules.LEN_REM2), (prTBSubRules.CAL_WID), (prTBSubRules.CAL_WID1), (prTBSubRules.WAR_VAL), (prTBSubRules.SWITCH), (prTBSubRules.TIMERANGE)));

                    // Same log layout as the other tables, tagged "C1" in PLT with an empty
                    // UPD_EMP.
                    string _SQL = (string.Format("INSERT INTO TB_CNF_LOG(UPD_TIME,UPD_BEF,UPD_AFT,UPD_EMP,PLT) VALUES('{0}','{1}','{2}','{3}','{4}')",
                         DateTime.Now, EscapeSqlText(_Before), EscapeSqlText(_After), "", "C1"
                         ));

                    logger.Info(_SQL);
                    db.Execute(_SQL.ToString());
                    db.Execute(sbTBSubRules.ToString());
                    // Commits the log row and the UPDATE together; an exception in either Execute
                    // call skips this line.
                    db.Commit();
                }
            }
            catch (Exception e)
            {
                // Rethrown after logging so UpdateCNFC1 can return code "0".
                logger.Error("UpdateCNFC1 报错", e);
                throw;
            }
        }
        #endregion
    }
}
