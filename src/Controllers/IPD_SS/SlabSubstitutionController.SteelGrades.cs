/*
 * Exposes HTTP POST endpoints that read, insert and delete steel-grade configuration rows for
 * lines C2 and C3, a flame-cutting steel-grade table, and one more read endpoint. Each returns a
 * RequestEntity envelope whose code is "1" on success and "0" on failure. Each read endpoint
 * delegates to a public Get method. That method builds a SELECT text with an optional LIKE filter,
 * runs it through an IDbContext fetched from ObjectContainer by name ("db_sur" for the TELMEREX
 * tables, "db" for the others) and returns typed rows. Insert and delete endpoints open one "db"
 * session, begin a transaction, walk the posted list item by item and decide on commit after the
 * loop. Sessions are created and disposed inside each call, so the endpoints need no particular
 * call order.
 */
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IpdPs;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.Http;
namespace dorrodor.IPD.Controller.IPD_SS
{
    /// <summary>
    /// 智能调度
    /// </summary>
    public partial class SlabSubstitutionController : ApiController
    {

        #region 产线1 C2
        #region 优先顺序表
        /// <summary>
        /// Reads TELMEREX.QP_TELMEREX_CHMC through the "db_sur" connection, optionally narrowed by
        /// a substring of STEEL_GRD_DETAIL; tB_SLAB is read before the try, so a null argument
        /// throws to the caller instead of being logged here.
        /// </summary>
        public IList<dorrodor.IPD.Entity.IpdMr.StdMgt.QP_TELMEREX_CHMC> GetQP_TELMEREX_CHMC_C2(TB_SLAB_QUERY tB_SLAB)
        {
            // Starts as an empty list, so a failed query still returns a non-null, empty result.
            IList<dorrodor.IPD.Entity.IpdMr.StdMgt.QP_TELMEREX_CHMC> lstdata = new List<dorrodor.IPD.Entity.IpdMr.StdMgt.QP_TELMEREX_CHMC>();
            StringBuilder sqlstr = new StringBuilder();

            // WHERE 1=1 lets each optional condition be appended with a leading AND without
            // checking whether it is the first.
            sqlstr.AppendLine(" SELECT  * FROM  TELMEREX.QP_TELMEREX_CHMC WHERE 1=1 ");
            if (!string.IsNullOrEmpty(tB_SLAB.STEEL_GRD_DETAIL))
            {
                // Single quotes are doubled so the value stays inside the SQL string literal;
                // input Q345 yields AND STEEL_GRD_DETAIL like '%Q345%', matching any detail
                // containing Q345, while a null or empty filter appends nothing and returns every
                // row.
                sqlstr.AppendLine("AND STEEL_GRD_DETAIL like '%" + tB_SLAB.STEEL_GRD_DETAIL.Replace("'", "''") + "%'");
            }
            try
            {
                // The using block disposes the session whether the query succeeds or throws.
                using (var session = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    lstdata = session.Query<dorrodor.IPD.Entity.IpdMr.StdMgt.QP_TELMEREX_CHMC>(sqlstr.ToString());
                }
            }
            catch (Exception e)
            {
                // Query errors are logged and swallowed, so the caller receives the empty list
                // rather than an exception.
                logger.Error("GetSlabInfo 报错", e);
            }
            return lstdata;
        }

        /// <summary>
        /// 查询钢种信息
        /// </summary>
        /// <param name="tB_SLAB"></param>
        /// <returns></returns>
        [HttpPost, Route("getTB_STLGRD_CHMC_C2")]
        public RequestEntity getAllTB_STLGRD_CHMC_C2(TB_SLAB_QUERY tB_SLAB)
        {
            // A query failure inside GetTB_STLGRD_CHMC_C2 is caught there and arrives here as an
            // empty list with code "1"; this catch sees only exceptions thrown outside that try,
            // such as a null tB_SLAB.
            RequestEntity reqmodel = new RequestEntity();
            try
            {
                reqmodel.data = GetTB_STLGRD_CHMC_C2(tB_SLAB);
                reqmodel.msg = "操作成功！";
                reqmodel.code = "1";
            }
            catch (Exception e)
            {
                reqmodel.msg = "数据库错误！";
                reqmodel.code = "0";

                logger.Error("GetTB_STLGRD_CHMC 报错 : ", e);
            }

            return reqmodel;
        }

        /// <summary>
        /// Reads configuration rows for line C2 only, because PLT = 'C2' is fixed in the SQL,
        /// through the "db" connection.
        /// </summary>
        public IList<dorrodor.IPD.Service.IPD_SS.TB_STLGRD_CHMC> GetTB_STLGRD_CHMC_C2(TB_SLAB_QUERY tB_SLAB)
        {
            IList<dorrodor.IPD.Service.IPD_SS.TB_STLGRD_CHMC> lstdata = new List<dorrodor.IPD.Service.IPD_SS.TB_STLGRD_CHMC>();
            StringBuilder sqlstr = new StringBuilder();

            // DISTINCT * drops rows that are identical in every column.
            sqlstr.AppendLine(" SELECT DISTINCT * FROM  TB_STLGRD_CHMC WHERE 1=1 AND PLT= 'C2' ");
            if (!string.IsNullOrEmpty(tB_SLAB.STEEL_GRD_DETAIL))
            {
                // Same quote doubling and substring match as the other queries; an empty filter
                // returns all C2 rows.
                sqlstr.AppendLine("AND STEEL_GRD_DETAIL like '%" + tB_SLAB.STEEL_GRD_DETAIL.Replace("'", "''") + "%'");
            }
            try
            {
                using (var session = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    lstdata = session.Query<dorrodor.IPD.Service.IPD_SS.TB_STLGRD_CHMC>(sqlstr.ToString());
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed; the caller gets whatever lstdata held, the initial empty
                // list when Query throws.
                logger.Error("GetTB_STLGRD_CHMC_C2 报错", e);
            }

            return lstdata;
        }



        /// <summary>
        /// 插入特化钢种配置表
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost, Route("AddTB_STLGRD_CHMC_C2")]
        public RequestEntity AddTB_STLGRD_CHMC_C2(IList<dorrodor.IPD.Service.IPD_SS.TB_STLGRD_CHMC> insertModel)
        {
            // Inserts the posted rows in one transaction, stamping each with PLT "C2"; code "1"
            // means every attempted insert reported a nonzero result and the transaction was
            // committed.
            RequestEntity reqmodel = new RequestEntity();

            try
            {
                // flag stays true unless an insert returns zero; it alone chooses between Commit
                // and Rollback after the loop.
                bool flag = true;
                using (var session = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // All inserts share this transaction, so the Rollback below discards rows
                    // already inserted earlier in the same batch.
                    session.BeginTransaction();
                    // A null list throws here and ends in the catch below with code "0".
                    foreach (var item in insertModel)
                    {

                        // Items missing STLGRD, STLGRD_GRP or STEEL_GRD_DETAIL are skipped without
                        // notice; if every item is skipped, or the list is empty, nothing is
                        // inserted and the response still reports success.
                        if (string.IsNullOrEmpty(item.STLGRD) || string.IsNullOrEmpty(item.STLGRD_GRP) || string.IsNullOrEmpty(item.STEEL_GRD_DETAIL))
                        {
                            continue;
                        }
                        // PLT is overwritten on the posted object, so any plant sent by the client
                        // is replaced by C2.
                        item.PLT = "C2";
                        // A zero result stops the loop at once; with three valid items where the
                        // second returns 0, the first is rolled back and the third is never
                        // attempted.
                        if (session.Insert(item) == 0)
                        {
                            flag = false;
                            break;
                        }

                    }

                    if (flag)
                    {
                        reqmodel.msg = "操作成功！";
                        reqmodel.code = "1";
                        // Reached only when no insert returned zero, so the whole batch becomes
                        // visible together.
                        session.Commit();
                    }
                    else
                    {
                        reqmodel.msg = "操作失败！";
                        reqmodel.code = "0";
                        session.Rollback();
                    }
                }
            }
            catch (Exception e)
            {
                // An exception thrown by Insert or by the session lands here; no Commit or
                // Rollback call is made on this path.
                reqmodel.msg = "数据库错误！";
                reqmodel.code = "0";
                logger.Error("AddTB_STLGRD_CHMC_C2 报错 : ", e);
                // When the exception's text contains "00001" the generic database-error message is
                // replaced by the duplicate-insert message; the code stays "0".
                if (e.ToString().Contains("00001"))
                {
                    reqmodel.msg = "重复插入！";
                }
            }

            return reqmodel;
        }
        /// <summary>
        /// 删除数据表数据
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost, Route("DelTB_STLGRD_CHMC_C2")]
        public RequestEntity DelTB_STLGRD_CHMC_C2(IList<dorrodor.IPD.Service.IPD_SS.TB_STLGRD_CHMC> insertModel)
        {
            // Deletes line-C2 rows for each posted STLGRD in one transaction; only STLGRD is used,
            // so every C2 row with that grade goes, whatever its other columns hold.
            RequestEntity reqmodel = new RequestEntity();
            StringBuilder sqlwhere = new StringBuilder();
            try
            {
                using (var session = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    session.BeginTransaction();
                    // A null list throws here and is reported through the outer catch with code
                    // "0".
                    foreach (var item in insertModel)
                    {
                        // Items without a grade are skipped, so an empty or all-blank list commits
                        // nothing and still returns code "1".
                        if (string.IsNullOrEmpty(item.STLGRD))
                        {
                            continue;
                        }

                        try
                        {
                            // A fresh builder per item keeps each DELETE separate; reusing the old
                            // one would append a second statement to the first.
                            sqlwhere = new StringBuilder();
                            sqlwhere.AppendLine("DELETE FROM TB_STLGRD_CHMC WHERE 1=1 AND PLT ='C2' ");
                            // Quote doubling keeps the grade inside the literal: grade A'B becomes
                            // STLGRD='A''B'.
                            sqlwhere.AppendLine(" AND STLGRD='" + item.STLGRD.Replace("'", "''") + "'   ");
                            session.Execute(sqlwhere.ToString());
                        }
                        catch
                        {
                            // The log line is written and the original exception rethrown, so the
                            // outer catch still receives it and Commit below is skipped.
                            logger.Error("该条记录删除失败 ");
                            throw;
                        }
                    }
                    reqmodel.msg = "操作成功！";
                    reqmodel.code = "1";
                    // Runs only after every DELETE executed without throwing; a DELETE that
                    // matches no row is not treated as a failure.
                    session.Commit();
                }
            }
            catch (Exception e)
            {
                reqmodel.msg = "数据库错误！";
                reqmodel.code = "0";
                logger.Error("DelAPPOINT_C2 报错 : ", e);
                // Message selection matches the insert methods: exception text containing "00001"
                // gives the duplicate-insert message.
                if (e.ToString().Contains("00001"))
                {
                    reqmodel.msg = "重复插入！";
                }
            }
            return reqmodel;
        }

        #endregion

        #region 产线2 C3
        /// <summary>
        /// 查询QP_TELMEREX_CHMC表
        /// </summary>
        /// <param name="tB_SLAB"></param>
        /// <returns></returns>
        [HttpPost, Route("getQP_TELMEREX_CHMC_C3")]
        public RequestEntity getAllQP_TELMEREX_CHMC_C3(TB_SLAB_QUERY tB_SLAB)
        {
            // Same envelope pattern as the C2 readers, wrapping GetQP_TELMEREX_CHMC_C3.
            RequestEntity reqmodel = new RequestEntity();
            try
            {
                reqmodel.data = GetQP_TELMEREX_CHMC_C3(tB_SLAB);
                reqmodel.msg = "操作成功！";
                reqmodel.code = "1";
            }
            catch (Exception e)
            {
                reqmodel.msg = "数据库错误！";
                reqmodel.code = "0";

                logger.Error("GetSurplusMaterials 报错 : ", e);
            }

            return reqmodel;
        }

        /// <summary>
        /// Builds the same SQL on the same "db_sur" connection as GetQP_TELMEREX_CHMC_C2; the table
        /// has no plant filter here, so both methods return the same rows for the same input.
        /// </summary>
        public IList<dorrodor.IPD.Entity.IpdMr.StdMgt.QP_TELMEREX_CHMC> GetQP_TELMEREX_CHMC_C3(TB_SLAB_QUERY tB_SLAB)
        {
            IList<dorrodor.IPD.Entity.IpdMr.StdMgt.QP_TELMEREX_CHMC> lstdata = new List<dorrodor.IPD.Entity.IpdMr.StdMgt.QP_TELMEREX_CHMC>();
            StringBuilder sqlstr = new StringBuilder();

            sqlstr.AppendLine(" SELECT  * FROM  TELMEREX.QP_TELMEREX_CHMC WHERE 1=1 ");
            if (!string.IsNullOrEmpty(tB_SLAB.STEEL_GRD_DETAIL))
            {
                // Substring match on STEEL_GRD_DETAIL with quotes doubled; empty input returns the
                // whole table.
                sqlstr.AppendLine("AND STEEL_GRD_DETAIL like '%" + tB_SLAB.STEEL_GRD_DETAIL.Replace("'", "''") + "%'");
            }
            try
            {
                using (var session = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    lstdata = session.Query<dorrodor.IPD.Entity.IpdMr.StdMgt.QP_TELMEREX_CHMC>(sqlstr.ToString());
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, leaving the empty list as the result.
                logger.Error("GetSlabInfo 报错", e);
            }
            return lstdata;
        }
        /// <summary>
        /// 特化钢种配置表
        /// </summary>
        /// <param name="tB_SLAB"></param>
        /// <returns></returns>
        [HttpPost, Route("getTB_STLGRD_CHMC_C3")]
        public RequestEntity getAllTB_STLGRD_CHMC_C3(TB_SLAB_QUERY tB_SLAB)
        {
            // A null tB_SLAB throws inside GetTB_STLGRD_CHMC_C3 before its try and is reported
            // here with code "0".
            RequestEntity reqmodel = new RequestEntity();
            try
            {
                reqmodel.data = GetTB_STLGRD_CHMC_C3(tB_SLAB);
                reqmodel.msg = "操作成功！";
                reqmodel.code = "1";
            }
            catch (Exception e)
            {
                reqmodel.msg = "数据库错误！";
                reqmodel.code = "0";

                logger.Error("GetTB_STLGRD_CHMC 报错 : ", e);
            }

            return reqmodel;
        }

        /// <summary>
        /// Same as GetTB_STLGRD_CHMC_C2 except the fixed filter PLT = 'C3', so the two lines never
        /// see each other's rows.
        /// </summary>
        public IList<dorrodor.IPD.Service.IPD_SS.TB_STLGRD_CHMC> GetTB_STLGRD_CHMC_C3(TB_SLAB_QUERY tB_SLAB)
        {
            IList<dorrodor.IPD.Service.IPD_SS.TB_STLGRD_CHMC> lstdata = new List<dorrodor.IPD.Service.IPD_SS.TB_STLGRD_CHMC>();
            StringBuilder sqlstr = new StringBuilder();

            sqlstr.AppendLine(" SELECT DISTINCT * FROM  TB_STLGRD_CHMC WHERE 1=1 AND PLT= 'C3' ");
            if (!string.IsNullOrEmpty(tB_SLAB.STEEL_GRD_DETAIL))
            {
                sqlstr.AppendLine("AND STEEL_GRD_DETAIL like '%" + tB_SLAB.STEEL_GRD_DETAIL.Replace("'", "''") + "%'");
            }
            try
            {
                using (var session = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    lstdata = session.Query<dorrodor.IPD.Service.IPD_SS.TB_STLGRD_CHMC>(sqlstr.ToString());
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed; an empty list reaches the endpoint with code "1".
                logger.Error("GetTB_STLGRD_CHMC_C3 报错", e);
            }

            return lstdata;
        }
        /// <summary>
        /// 插入特化钢种配置表
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost, Route("AddTB_STLGRD_CHMC_C3")]
        public RequestEntity AddTB_STLGRD_CHMC_C3(IList<dorrodor.IPD.Service.IPD_SS.TB_STLGRD_CHMC> insertModel)
        {
            // Same batch rules as AddTB_STLGRD_CHMC_C2: incomplete items skipped, stop and roll
            // back on the first zero result, commit otherwise.
            RequestEntity reqmodel = new RequestEntity();

            try
            {
                bool flag = true;
                using (var session = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    session.BeginTransaction();
                    foreach (var item in insertModel)
                    {

                        if (string.IsNullOrEmpty(item.STLGRD) || string.IsNullOrEmpty(item.STLGRD_GRP) || string.IsNullOrEmpty(item.STEEL_GRD_DETAIL))
                        {
                            continue;
                        }
                        // Stamps C3 regardless of the PLT the client posted, which is what puts
                        // the row in the C3 query above.
                        item.PLT = "C3";
                        if (session.Insert(item) == 0)
                        {
                            flag = false;
                            break;
                        }

                    }

                    if (flag)
                    {
                        reqmodel.msg = "操作成功！";
                        reqmodel.code = "1";
                        session.Commit();
                    }
                    else
                    {
                        reqmodel.msg = "操作失败！";
                        reqmodel.code = "0";
                        // Discards every row inserted earlier in this call.
                        session.Rollback();
                    }
                }
            }
            catch (Exception e)
            {
                reqmodel.msg = "数据库错误！";
                reqmodel.code = "0";
                logger.Error("AddTB_STLGRD_CHMC_C3 报错 : ", e);
                // Exception text containing "00001" switches the message to the duplicate-insert
                // text.
                if (e.ToString().Contains("00001"))
                {
                    reqmodel.msg = "重复插入！";
                }
            }

            return reqmodel;
        }
        /// <summary>
        /// 删除数据表数据
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost, Route("DelTB_STLGRD_CHMC_C3")]
        public RequestEntity DelTB_STLGRD_CHMC_C3(IList<dorrodor.IPD.Service.IPD_SS.TB_STLGRD_CHMC> insertModel)
        {
            // Deletes by STLGRD within PLT 'C3' only; deleting grade X here leaves a C2 row with
            // grade X untouched.
            RequestEntity reqmodel = new RequestEntity();
            StringBuilder sqlwhere = new StringBuilder();
            try
            {
                using (var session = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    session.BeginTransaction();
                    foreach (var item in insertModel)
                    {
                        if (string.IsNullOrEmpty(item.STLGRD))
                        {
                            continue;
                        }

                        try
                        {
                            sqlwhere = new StringBuilder();
                            sqlwhere.AppendLine("DELETE FROM TB_STLGRD_CHMC WHERE 1=1 AND PLT ='C3' ");
                            // Quotes in the grade are doubled before being placed in the literal.
                            sqlwhere.AppendLine(" AND STLGRD='" + item.STLGRD.Replace("'", "''") + "'   ");
                            session.Execute(sqlwhere.ToString());
                        }
                        catch
                        {
                            logger.Error("该条记录删除失败 ");
                            // Rethrowing skips Commit below and hands the exception to the outer
                            // catch.
                            throw;
                        }
                    }
                    reqmodel.msg = "操作成功！";
                    reqmodel.code = "1";
                    // Commits all deletes together once every item has executed.
                    session.Commit();
                }
            }
            catch (Exception e)
            {
                reqmodel.msg = "数据库错误！";
                reqmodel.code = "0";
                logger.Error("DelAPPOINT_C3 报错 : ", e);
                if (e.ToString().Contains("00001"))
                {
                    reqmodel.msg = "重复插入！";
                }
            }
            return reqmodel;
        }
        #endregion  

        #region 特化钢种顺次表 C3
        /// <summary>
        /// 特化钢种顺次表
        /// </summary>
        /// <param name="tB_SLAB"></param>
        /// <returns></returns>
        [HttpPost, Route("getTB_C3_STLGRD_SEL")]
        public RequestEntity getAllTB_C3_STLGRD_SEL(TB_SLAB_QUERY tB_SLAB)
        {
            // Wraps GetTB_C3_STLGRD_SEL in the envelope; code "1" with possibly empty data, or
            // code "0" when the call throws.
            RequestEntity reqmodel = new RequestEntity();
            try
            {
                reqmodel.data = GetTB_C3_STLGRD_SEL(tB_SLAB);
                reqmodel.msg = "操作成功！";
                reqmodel.code = "1";
            }
            catch (Exception e)
            {
                reqmodel.msg = "数据库错误！";
                reqmodel.code = "0";

                logger.Error("GetTB_STLGRD_CHMC 报错 : ", e);
            }

            return reqmodel;
        }

        /// <summary>
        /// Reads TB_C3_STLGRD_SEL through "db", fixed to PLT = 'C3', with an optional
        /// STEEL_GRD_DETAIL substring filter.
        /// </summary>
        public IList<dorrodor.IPD.Service.IPD_SS.TB_C3_STLGRD_SEL> GetTB_C3_STLGRD_SEL(TB_SLAB_QUERY tB_SLAB)
        {
            IList<dorrodor.IPD.Service.IPD_SS.TB_C3_STLGRD_SEL> lstdata = new List<dorrodor.IPD.Service.IPD_SS.TB_C3_STLGRD_SEL>();
            StringBuilder sqlstr = new StringBuilder();

            sqlstr.AppendLine(" SELECT DISTINCT * FROM  TB_C3_STLGRD_SEL WHERE 1=1 AND PLT= 'C3' ");
            if (!string.IsNullOrEmpty(tB_SLAB.STEEL_GRD_DETAIL))
            {
                // Input with a quote, such as A'B, becomes like '%A''B%'.
                sqlstr.AppendLine("AND STEEL_GRD_DETAIL like '%" + tB_SLAB.STEEL_GRD_DETAIL.Replace("'", "''") + "%'");
            }
            try
            {
                using (var session = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    lstdata = session.Query<dorrodor.IPD.Service.IPD_SS.TB_C3_STLGRD_SEL>(sqlstr.ToString());
                }
            }
            catch (Exception e)
            {
                // Errors are logged and an empty list is returned.
                logger.Error("GetTB_C3_STLGRD_SEL 报错", e);
            }

            return lstdata;
        }
        /// <summary>
        /// 插入特化钢种顺次表
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost, Route("AddTB_C3_STLGRD_SEL")]
        public RequestEntity AddTB_C3_STLGRD_SEL(IList<dorrodor.IPD.Service.IPD_SS.TB_C3_STLGRD_SEL> insertModel)
        {
            // Inserts sequence-table rows in one transaction under the same rules as the
            // configuration inserts.
            RequestEntity reqmodel = new RequestEntity();
            
            try
            {
                bool flag = true;
                using (var session = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    session.BeginTransaction();
                    foreach (var item in insertModel)
                    {

                        // Rows need STLGRD, STLGRD_GRP and STEEL_GRD_DETAIL; the rest are skipped
                        // and the call can still report success with nothing inserted.
                        if (string.IsNullOrEmpty(item.STLGRD) || string.IsNullOrEmpty(item.STLGRD_GRP) || string.IsNullOrEmpty(item.STEEL_GRD_DETAIL))
                        {
                            continue;
                        }
                        // Fixes the plant to C3, matching the PLT filter used by
                        // GetTB_C3_STLGRD_SEL and DelTB_C3_STLGRD_SEL.
                        item.PLT = "C3";
                       
                        // First zero result breaks out, and the whole batch is rolled back below.
                        if (session.Insert(item) == 0)
                        {
                            flag = false;
                            break;
                        }

                    }

                    if (flag)
                    {
                        reqmodel.msg = "操作成功！";
                        reqmodel.code = "1";
                        session.Commit();
                    }
                    else
                    {
                        reqmodel.msg = "操作失败！";
                        reqmodel.code = "0";
                        session.Rollback();
                    }
                }
            }
            catch (Exception e)
            {
                reqmodel.msg = "数据库错误！";
                reqmodel.code = "0";
                logger.Error("AddTB_C3_STLGRD_SEL 报错 : ", e);
                // The "00001" check chooses the duplicate-insert message; the code is "0" either
                // way.
                if (e.ToString().Contains("00001"))
                {
                    reqmodel.msg = "重复插入！";
                }
            }

            return reqmodel;
        }
        /// <summary>
        /// 删除数据表数据
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost, Route("DelTB_C3_STLGRD_SEL")]
        public RequestEntity DelTB_C3_STLGRD_SEL(IList<dorrodor.IPD.Service.IPD_SS.TB_C3_STLGRD_SEL> insertModel)
        {
            // Removes every C3 row of TB_C3_STLGRD_SEL whose STLGRD matches a posted item, all in
            // one transaction.
            RequestEntity reqmodel = new RequestEntity();
            StringBuilder sqlwhere = new StringBuilder();
            try
            {
                using (var session = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    session.BeginTransaction();
                    foreach (var item in insertModel)
                    {
                        // Blank grades are skipped rather than turning into a delete that matches
                        // no row.
                        if (string.IsNullOrEmpty(item.STLGRD))
                        {
                            continue;
                        }

                        try
                        {
                            sqlwhere = new StringBuilder();
                            // A new builder per item so each Execute receives one DELETE
                            // statement.
                            sqlwhere.AppendLine("DELETE FROM TB_C3_STLGRD_SEL WHERE 1=1 AND PLT ='C3' ");
                            sqlwhere.AppendLine(" AND STLGRD='" + item.STLGRD.Replace("'", "''") + "'   ");
                            session.Execute(sqlwhere.ToString());
                        }
                        catch
                        {
                            logger.Error("该条记录删除失败 ");
                            // Rethrows after logging so the batch is not committed.
                            throw;
                        }
                    }
                    reqmodel.msg = "操作成功！";
                    reqmodel.code = "1";
                    // Reached only when every DELETE ran without an exception.
                    session.Commit();
                }
            }
            catch (Exception e)
            {
                reqmodel.msg = "数据库错误！";
                reqmodel.code = "0";
                logger.Error("DelTB_C3_STLGRD_SEL 报错 : ", e);
                if (e.ToString().Contains("00001"))
                {
                    reqmodel.msg = "重复插入！";
                }
            }
            return reqmodel;
        }
        #endregion 

        #region 特化钢种标准表-C2

        /// <summary>
        /// 查询特化钢种标准表
        /// </summary>
        /// <param name="tB_SLAB"></param>
        /// <returns></returns>
        [HttpPost, Route("getQP_STD_HEAD")]
        public RequestEntity getAllQP_STD_HEAD(dorrodor.IPD.Entity.IPD_SS.QP_STD_HEAD_C2 tB_SLAB)
        {
            // Accepts a QP_STD_HEAD_C2 object as the filter, of which only STDSPEC is read by
            // GetQP_STD_HEAD.
            RequestEntity reqmodel = new RequestEntity();
            try
            {
                reqmodel.data = GetQP_STD_HEAD(tB_SLAB);
                reqmodel.msg = "操作成功！";
                reqmodel.code = "1";
            }
            catch (Exception e)
            {
                reqmodel.msg = "数据库错误！";
                reqmodel.code = "0";

                logger.Error("GetSurplusMaterials 报错 : ", e);
            }

            return reqmodel;
        }

        /// <summary>
        /// Reads TELMEREX.QP_STD_HEAD through "db_sur"; despite the C2 type name the SQL has no
        /// plant condition.
        /// </summary>
        public IList<dorrodor.IPD.Entity.IPD_SS.QP_STD_HEAD_C2> GetQP_STD_HEAD(dorrodor.IPD.Entity.IPD_SS.QP_STD_HEAD_C2 tB_SLAB)
        {
            IList<dorrodor.IPD.Entity.IPD_SS.QP_STD_HEAD_C2> lstdata = new List<dorrodor.IPD.Entity.IPD_SS.QP_STD_HEAD_C2>();
            StringBuilder sqlstr = new StringBuilder();

            sqlstr.AppendLine(" SELECT  * FROM  TELMEREX.QP_STD_HEAD WHERE 1=1 ");
            if (!string.IsNullOrEmpty(tB_SLAB.STDSPEC))
            {
                // Substring match on STDSPEC with quotes doubled; a null or empty STDSPEC returns
                // every row.
                sqlstr.AppendLine("AND STDSPEC like '%" + tB_SLAB.STDSPEC.Replace("'", "''") + "%'");
            }
            try
            {
                using (var session = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    lstdata = session.Query<dorrodor.IPD.Entity.IPD_SS.QP_STD_HEAD_C2>(sqlstr.ToString());
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed, so the endpoint reports code "1" with an empty list on a
                // query failure.
                logger.Error("GetSlabInfo 报错", e);
            }

            return lstdata;
        }



        #endregion

        #region 火焰切割辅助钢种工序 
        /// <summary>
        /// 查询火焰切割辅助钢种工序
        /// </summary>
        /// <param name="tB_SLAB"></param>
        /// <returns></returns>
        [HttpPost, Route("getTB_BTF_STLGRD")]
        public RequestEntity getAllTB_BTF_STLGRD(TB_SLAB_QUERY tB_SLAB)
        {
            // Wraps GetTB_BTF_STLGRD; only exceptions thrown outside its try, such as a null
            // argument, give code "0".
            RequestEntity reqmodel = new RequestEntity();
            try
            {
                reqmodel.data = GetTB_BTF_STLGRD(tB_SLAB);
                reqmodel.msg = "操作成功！";
                reqmodel.code = "1";
            }
            catch (Exception e)
            {
                reqmodel.msg = "数据库错误！";
                reqmodel.code = "0";

                logger.Error("GetTB_STLGRD_CHMC 报错 : ", e);
            }

            return reqmodel;
        }

        /// <summary>
        /// Reads TB_BTF_STLGRD through "db" with no plant condition, so rows of every PLT are
        /// returned.
        /// </summary>
        public IList<dorrodor.IPD.Service.IPD_SS.TB_BTF_STLGRD> GetTB_BTF_STLGRD(TB_SLAB_QUERY tB_SLAB)
        {
            IList<dorrodor.IPD.Service.IPD_SS.TB_BTF_STLGRD> lstdata = new List<dorrodor.IPD.Service.IPD_SS.TB_BTF_STLGRD>();
            StringBuilder sqlstr = new StringBuilder();

            sqlstr.AppendLine(" SELECT DISTINCT * FROM  TB_BTF_STLGRD WHERE 1=1 ");
            if (!string.IsNullOrEmpty(tB_SLAB.STEEL_GRD_DETAIL))
            {
                // The STEEL_GRD_DETAIL input is matched against the STDSPEC_STLGRD column: input X
                // filters STDSPEC_STLGRD like '%X%'.
                sqlstr.AppendLine("AND STDSPEC_STLGRD like '%" + tB_SLAB.STEEL_GRD_DETAIL.Replace("'", "''") + "%'");
            }
            try
            {
                using (var session = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    lstdata = session.Query<dorrodor.IPD.Service.IPD_SS.TB_BTF_STLGRD>(sqlstr.ToString());
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed; lstdata stays empty.
                logger.Error("GetTB_BTF_STLGRD 报错", e);
            }

            return lstdata;
        }

        [HttpPost, Route("AddTB_BTF_STLGRD")]
        public RequestEntity AddTB_BTF_STLGRD(IList<dorrodor.IPD.Service.IPD_SS.TB_BTF_STLGRD> insertModel)
        {
            // Inserts flame-cutting grade rows in one transaction, committing only when no insert
            // returns zero.
            RequestEntity reqmodel = new RequestEntity();

            try
            {
                bool flag = true;
                using (var session = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    session.BeginTransaction();
                    foreach (var item in insertModel)
                    {

                        // Here the required fields are STDSPEC, STDSPEC_NAME_CHN and
                        // STDSPEC_STLGRD; items missing any of them are skipped.
                        if (string.IsNullOrEmpty(item.STDSPEC) || string.IsNullOrEmpty(item.STDSPEC_NAME_CHN) || string.IsNullOrEmpty(item.STDSPEC_STLGRD))
                        {
                            continue;
                        }
                        // Every row inserted through this endpoint is stamped C2, whatever PLT was
                        // posted.
                        item.PLT = "C2";
                    
                        // A zero result ends the loop and the Rollback below discards earlier
                        // inserts of the batch.
                        if (session.Insert(item) == 0)
                        {
                            flag = false;
                            break;
                        }

                    }

                    if (flag)
                    {
                        reqmodel.msg = "操作成功！";
                        reqmodel.code = "1";
                        session.Commit();
                    }
                    else
                    {
                        reqmodel.msg = "操作失败！";
                        reqmodel.code = "0";
                        session.Rollback();
                    }
                }
            }
            catch (Exception e)
            {
                reqmodel.msg = "数据库错误！";
                reqmodel.code = "0";
                logger.Error("AddTB_BTF_STLGRD 报错 : ", e);
                // The "00001" check picks the duplicate-insert message, as in the other insert
                // endpoints.
                if (e.ToString().Contains("00001"))
                {
                    reqmodel.msg = "重复插入！";
                }
            }

            return reqmodel;
        }
        /// <summary>
        /// 删除数据表数据
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost, Route("DelTB_BTF_STLGRD")]
        public RequestEntity DelTB_BTF_STLGRD(IList<dorrodor.IPD.Service.IPD_SS.TB_BTF_STLGRD> insertModel)
        {
            // Deletes TB_BTF_STLGRD rows by STDSPEC in one transaction; there is no PLT condition,
            // so matching rows of every plant are removed.
            RequestEntity reqmodel = new RequestEntity();
            StringBuilder sqlwhere = new StringBuilder();
            try
            {
                using (var session = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    session.BeginTransaction();
                    foreach (var item in insertModel)
                    {
                        // Items without STDSPEC are skipped; the other fields play no part in
                        // which rows are deleted.
                        if (string.IsNullOrEmpty(item.STDSPEC))
                        {
                            continue;
                        }

                        try
                        {
                            sqlwhere = new StringBuilder();
                            // STDSPEC is the only key: two rows with the same STDSPEC but
                            // different STDSPEC_STLGRD are both removed.
                            sqlwhere.AppendLine("DELETE FROM TB_BTF_STLGRD WHERE 1=1 ");
                            sqlwhere.AppendLine(" AND STDSPEC='" + item.STDSPEC.Replace("'", "''") + "'   ");
                            session.Execute(sqlwhere.ToString());
                        }
                        catch
                        {
                            logger.Error("该条记录删除失败 ");
                            // Rethrows so Commit is skipped and the outer catch sets code "0".
                            throw;
                        }
                    }
                    reqmodel.msg = "操作成功！";
                    reqmodel.code = "1";
                    // All deletes become visible together once the loop finishes without an
                    // exception.
                    session.Commit();
                }
            }
            catch (Exception e)
            {
                reqmodel.msg = "数据库错误！";
                reqmodel.code = "0";
                logger.Error("DelTB_BTF_STLGRD 报错 : ", e);
                if (e.ToString().Contains("00001"))
                {
                    reqmodel.msg = "重复插入！";
                }
            }
            return reqmodel;
        }
        #endregion

        #region 产线3
        [HttpPost, Route("getTB_OUT_CFG")]
        public RequestEntity getAllTB_OUT_CFG(TB_SLAB_QUERY tB_SLAB)
        {
            // Wraps GetTB_OUT_CFG in the same envelope: its result as data with code "1", or code
            // "0" with the database-error message when it throws.
            RequestEntity reqmodel = new RequestEntity();
            try
            {
                reqmodel.data = GetTB_OUT_CFG(tB_SLAB);
                reqmodel.msg = "操作成功！";
                reqmodel.code = "1";
            }
            catch (Exception e)
            {
                reqmodel.msg = "数据库错误！";
                reqmodel.code = "0";

                logger.Error("GetTB_STLGRD_CHMC 报错 : ", e);
            }

            return reqmodel;
        }
        #endregion
    }
}
#endregion
