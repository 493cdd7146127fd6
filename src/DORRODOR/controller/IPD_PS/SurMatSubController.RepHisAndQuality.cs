/*
 * Serves two HTTP POST endpoints that return plate rows in a RequestEntity, along with static
 * lookups that fetch standard and test-result lists. Both endpoints turn the same query arguments
 * into either empty strings or yyyyMMdd strings, then call SerSurMatSubService inside a "db_sur"
 * context. GetCP_REP_HIS then builds one SQL statement from the PLATE_NO of each returned row. It
 * runs that statement in a nested "db" context against TB_BATCH_TEST and copies the first matching
 * TYPE and REASON, plus a weight percentage, onto each row. GetREP_HIS instead drops rows whose
 * TYPE is 转单. Each static method wraps one service call in a "db" context and falls back to an
 * empty list on error.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_PS.QueryArgs;
using dorrodor.IPD.Service.IPD_PS;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_PS
{
    public partial class SurMatSubController : ApiController
    {

        /// <summary>
        /// 获取超期未返钢板信息
        /// </summary>
        /// <param name="queryArgs">超期未返钢板信息查询参数:  订单类别、钢板号、开始时间、结束时间  </param>
        [HttpPost]
        [Route("GetCP_REP_HIS")]
        public RequestEntity GetCP_REP_HIS(CP_REP_HISQueryArgs queryArgs)
        {
            // The result is filled in on every path below: data, msg and code on a normal or empty
            // result, and only msg and code when an exception is caught.
            var request_entity = new RequestEntity();
            var dtcpRep_his = new DataTable();
            DataTable dtcp = new DataTable();
            // These four filters default to empty strings, and that is what reaches the service
            // when queryArgs is null or a field is blank.
            string PLATE_NO = string.Empty;
            string START_TIME = string.Empty;
            string END_TIME = string.Empty;
            string ORD_KND = string.Empty;
            if (queryArgs != null)
            {


                // An order kind made only of whitespace counts as missing and leaves ORD_KND
                // empty.
                if (!string.IsNullOrWhiteSpace(queryArgs.ORD_KND))
                    ORD_KND = queryArgs.ORD_KND;

                if (!string.IsNullOrWhiteSpace(queryArgs.PLATE_NO))
                    PLATE_NO = queryArgs.PLATE_NO;

                // A start date is formatted only when its text is non-blank and differs from the
                // literal "0001/1/1 0:00:00", so a value that prints as that literal leaves
                // START_TIME empty; otherwise the result is an eight-digit yyyyMMdd string.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                {
                    START_TIME = queryArgs.START_TIME.ToString("yyyyMMdd");
                }
                    
                // The end date follows the same rule. When only one of the two dates is supplied,
                // the other stays an empty string and is passed on that way.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                {
                    END_TIME = queryArgs.END_TIME.ToString("yyyyMMdd");
                }
                    
                // When both dates are DateTime.MinValue, the range defaults to today and tomorrow:
                // a call made during day D sends D and D+1 as yyyyMMdd. This check runs after the
                // two above, so it overrides whatever they produced.
                if (queryArgs.START_TIME == DateTime.MinValue && queryArgs.END_TIME == DateTime.MinValue)
                {
                    START_TIME = DateTime.Now.ToString("yyyyMMdd");
                    END_TIME = DateTime.Now.AddDays(1).ToString("yyyyMMdd");
                }


            }



            // Any exception from the service, the SQL, the Select filter or the percentage
            // arithmetic lands in the catch below, which reports code "0".
            try
            {
                // The "db_sur" context exists only for the duration of this block and is disposed
                // on exit, including on an exception. The "db" context further down is a separate
                // object.
                using (ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    dtcpRep_his = SerSurMatSubService.GetMES(PLATE_NO, START_TIME, END_TIME, ORD_KND);
                    // These three columns are added without a type, so they hold strings, and PER
                    // carries the rounded percentage as text.
                    dtcpRep_his.Columns.Add("TYPE");
                    dtcpRep_his.Columns.Add("REASON");
                    dtcpRep_his.Columns.Add("PER");
                    // The query returns one row per distinct plate, order, item, reason and
                    // translated type. The CASE turns each known code into a readable label and
                    // passes any unlisted code through unchanged. The statement stops right after
                    // PLATE_NO in (' so that the loop below can append the quoted plate list.
                    var sql = @" select distinct PLATE_NO ,ORD_NO,ORD_ITEM ,REASON,
                    case TYPE
                        when 'OK' then '可以成功'
                        when 'gUnS_SUPERSEDE_HISTORY' then '历史失败'
                        when 'gltTBPlateSpe' then '不可替代钢板'
                        when 'gltGpPlateReplace' then '锁定钢板'
                        when 'gltGP_ZZP_YJ' then '保留钢板'
                        when 'CK' then 'ZB/WG 不可替代仓库'
                        when 'ACC' then '改判原因是卷轧头尾的不替代'
                        when 'ChkStandGroup' then '标准不在范围'
                        when 'ChkTHKTol' then '厚度公差'
                        when 'ChkFlawCom' then '探伤'
                        when 'ChkHeatCom' then '热处理'
                        when 'ChkCutCom' then '切边'
                        when 'ChkChemCom' then '实际化学成分'
                        when 'ChkPhyCom' then '物理属性'
                        when 'ChkSMPLen' then '取样后长度判断'
                        when 'ChkG1' then 'G1特种钢判断'
                        when 'ChkWar' then '仓库期限'
                        when 'LOC' then '仓位'
                        when 'FBDC' then '分板短尺'
                        when 'FBTDL' then '分板替代率'
                        when 'TDL' then '替代率'
                        when 'null' then '钢板订单不匹配'
                        when '-NJ' then '余材-NJ标准不替代'
                        when 'ordernull' then '订单不在余材中'
                        when 'platenull' then '钢板不在余材中'
                        else type end type
                        from TB_BATCH_TEST where status='0'
                        and (PLATE_NO in ('";
                    // With no rows from the service, the statement is never finished or run, and
                    // the empty-result branch answers instead.
                    if (dtcpRep_his.Rows.Count > 0)
                    {
                        
                        // count decides whether a separator is needed and when a new IN list must
                        // start.
                        int count = 0;
                        foreach (DataRow dr in dtcpRep_his.Rows)
                        {
                            if (count == 0)
                            {
                                // Doubling each single quote keeps a plate number inside its SQL
                                // string literal.
                                sql += dr["PLATE_NO"].ToString().Replace("'", "''");
                            }
                            else
                            {
                                sql = sql + "','" + dr["PLATE_NO"].ToString().Replace("'", "''");
                            }
                            // Once count passes 900, the current IN list is closed and a new one
                            // is opened with OR. Rows at count 0 to 901 fill the first list, 902
                            // entries. At 901 the plate ends that list, count drops to 1, and the
                            // same plate opens the next list, so it appears in both. count then
                            // runs 2 to 901 again.
                            if (count > 900)
                            {
                                count = count - 900;
                                sql = sql + "') or PLATE_NO in ('" + dr["PLATE_NO"].ToString().Replace("'", "''");
                            }
                            count++;
                        }
                        // Closes the last quoted plate, its IN list and the parenthesis opened
                        // after status='0' and.
                        sql += "'))";
                        // The batch-test query runs on its own "db" context, which is opened and
                        // disposed around this single call while the "db_sur" scope is still open.
                        using (var dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                        {
                            dtcp = dbContext.Query(sql.ToString());
                        }
                        // PER, TYPE and REASON are filled only when the batch-test query returns
                        // rows. Otherwise the loop is skipped and all three stay empty on every
                        // row.
                        if (dtcp.Rows.Count > 0)
                        {
                            foreach (DataRow item in dtcpRep_his.Rows)
                            {
                                // PER is WGT_H divided by WGT_Q, times 100, rounded to two places:
                                // WGT_H 12.5 and WGT_Q 50 give 25.00. A DBNull or non-numeric
                                // weight fails Convert.ToDecimal, and a WGT_Q of zero fails the
                                // division. Either failure sends the whole request to the catch.
                                var PER = Math.Round(Convert.ToDecimal(item["WGT_H"].ToString()) / Convert.ToDecimal(item["WGT_Q"].ToString()) * 100, 2).ToString();
                                item["PER"] = PER;
                                // Select takes a DataTable filter expression, so quotes are
                                // doubled here as well. A plate with several batch-test rows takes
                                // its values from the first row returned.
                                DataRow[] rows = dtcp.Select(" PLATE_NO='" + item["PLATE_NO"].ToString().Replace("'", "''") + "'");
                                if (rows.Length > 0)
                                {
                                    // The SQL aliases the column as lowercase type. DataRow name
                                    // lookup falls back to a case-insensitive match, so TYPE still
                                    // finds it.
                                    var TYPE = rows[0]["TYPE"].ToString();
                                    var REASON = rows[0]["REASON"].ToString();
                                    item["REASON"] = REASON;
                                    item["TYPE"] = TYPE;
                                }
                            }

                        }
                        // Rows are returned even when none found a batch-test match. Code "1"
                        // covers both this branch and the empty one, which differ only in msg.
                        request_entity.data = dtcpRep_his;
                        request_entity.msg = "操作成功！";
                        request_entity.code = "1";
                    }
                    else
                    {
                        // A fresh table is returned rather than the service result, so the client
                        // gets no columns on an empty search.
                        request_entity.data = new DataTable();
                        request_entity.msg = "未找到查询所需数据！";
                        request_entity.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // data is not assigned on this path; the exception itself is logged below.
                request_entity.msg = "数据库错误！";
                request_entity.code = "0";

                logger.Error("GetSupersede 报错", ex);
            }

            return request_entity;
        }




        /// <summary>
        ///18号已钝化超期未返修钢板
        /// </summary>
        /// <param name="queryArgs">超期未返钢板信息查询参数:  订单类别、钢板号、开始时间、结束时间  </param>
        [HttpPost]
        [Route("GetREP_HIS")]
        public RequestEntity GetREP_HIS(CP_REP_HISQueryArgs queryArgs)
        {
            // Filter preparation here matches GetCP_REP_HIS: blank fields stay empty, and two
            // unset dates default to today and tomorrow.
            var request_entity = new RequestEntity();
            var dtcpRep_his = new DataTable();
            DataTable dtcp = new DataTable();
            string PLATE_NO = string.Empty;
            string START_TIME = string.Empty;
            string END_TIME = string.Empty;
            string ORD_KND = string.Empty;
            if (queryArgs != null)
            {


                if (!string.IsNullOrWhiteSpace(queryArgs.ORD_KND))
                    ORD_KND = queryArgs.ORD_KND;

                if (!string.IsNullOrWhiteSpace(queryArgs.PLATE_NO))
                    PLATE_NO = queryArgs.PLATE_NO;

                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                {
                    START_TIME = queryArgs.START_TIME.ToString("yyyyMMdd");
                }

                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                {
                    END_TIME = queryArgs.END_TIME.ToString("yyyyMMdd");
                }

                // As in the other endpoint, this runs last and replaces whatever the two date
                // checks produced.
                if (queryArgs.START_TIME == DateTime.MinValue && queryArgs.END_TIME == DateTime.MinValue)
                {
                    START_TIME = DateTime.Now.ToString("yyyyMMdd");
                    END_TIME = DateTime.Now.AddDays(1).ToString("yyyyMMdd");
                }


            }



            try
            {
                using (ObjectContainer.GetObject<IDbContext>("db_sur"))
                {
                    // On this path the service result is used directly, with no second query and
                    // no added columns.
                    dtcpRep_his = SerSurMatSubService.GetREP_HIS(PLATE_NO, START_TIME, END_TIME, ORD_KND);
                    // The filter expression keeps rows whose TYPE is anything other than 转单.
                    DataRow[] dt_sur = dtcpRep_his.Select(" TYPE not in ('转单')");
                    if (dt_sur.Length > 0)
                    {
                        // CopyToDataTable builds a new table from the kept rows using the source
                        // schema. It throws on an empty sequence, which is why the Length check
                        // comes first.
                        dtcpRep_his = dt_sur.CopyToDataTable();
                    }
                    else
                    {
                        // Clone gives a table with the same columns and no rows. The next check
                        // then sends it to the empty-result branch, which swaps it for a blank
                        // DataTable.
                        dtcpRep_his = dtcpRep_his.Clone();
                    }
                    if (dtcpRep_his.Rows.Count > 0)
                    {
                        request_entity.data = dtcpRep_his;
                        request_entity.msg = "操作成功！";
                        request_entity.code = "1";
                    }
                    else
                    {
                        request_entity.data = new DataTable();
                        request_entity.msg = "未找到查询所需数据！";
                        request_entity.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure reports code "0" and leaves data unassigned, as in GetCP_REP_HIS.
                request_entity.msg = "数据库错误！";
                request_entity.code = "0";

                logger.Error("GetSupersede 报错", ex);
            }

            return request_entity;
        }



        /// <summary>
        /// 读取标准组下的订单化学要求表
        /// </summary>
        /// <param name="strWHereOrd">订单查询条件</param>
        public static IList<dorrodor.IPD.Entity.IPD_PS.QP_QLTY_CHEM> GetOrderChemistry(string strWHereOrd)
        {
            // The list starts empty, so the method has something to return when the service call
            // throws.
            IList<dorrodor.IPD.Entity.IPD_PS.QP_QLTY_CHEM> list = new List<dorrodor.IPD.Entity.IPD_PS.QP_QLTY_CHEM>();
            try
            {

                // The "db" context is opened and disposed around the call, and the condition text
                // reaches the service exactly as given.
                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    list = SerSurMatSubService.GetOrderChemistry(strWHereOrd);
                }

            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so a caller cannot tell a failure from a
                // query with no matches.
                logger.Error("GetStandGroup 报错 : ", ex);
            }
            return list;
        }

        /// <summary>
        /// 母版标准基本信息
        /// </summary>
        /// <param name="strWHereOrd">订单查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HA> GetQP_QLTY_MATR_HA(string strWHereOrd)
        {

            IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HA> list = new List<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HA>();
            try
            {
                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The service result replaces the empty list only if the call returns
                    // normally.
                    list = SerSurMatSubService.GetQP_QLTY_MATR_HA(strWHereOrd);
                }



            }
            catch (Exception ex)
            {
                // On an exception, the empty list created above is returned instead of the error
                // propagating.
                logger.Error("GetQP_QLTY_MATR_HA 报错 : ", ex);
            }
            return list;
        }

        /// <summary>
        /// 母版标准规范条款
        /// </summary>
        /// <param name="strWHereOrd">订单查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HB> GetQP_QLTY_MATR_HB(string strWHereOrd)
        {
            IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HB> list = new List<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HB>();
            try
            {

                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // strWHereOrd is forwarded untouched; forming a valid condition is the
                    // caller's responsibility.
                    list = SerSurMatSubService.GetQP_QLTY_MATR_HB(strWHereOrd);
                }



            }
            catch (Exception ex)
            {
                logger.Error("GetQP_QLTY_MATR_HB 报错 : ", ex);
            }
            return list;
        }


        /// <summary>
        /// 母版标准使用标识
        /// </summary>
        /// <param name="strWHereOrd">订单查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HC> GetQP_QLTY_MATR_HC(string strWHereOrd)
        {
            IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HC> list = new List<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HC>();
            try
            {

                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Same single-call pattern: one service query inside a disposable "db" scope.
                    list = SerSurMatSubService.GetQP_QLTY_MATR_HC(strWHereOrd);
                }



            }
            catch (Exception ex)
            {
                logger.Error("GetQP_QLTY_MATR_HC 报错 : ", ex);
            }
            return list;
        }

        /// <summary>
        /// 母版标准外径与壁厚
        /// </summary>
        /// <param name="strWHereOrd">订单查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HD> GetQP_QLTY_MATR_HD(string strWHereOrd)
        {
            // The fallback is a List behind the IList type, so callers may add to it.
            IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HD> list = new List<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HD>();
            try
            {

                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    list = SerSurMatSubService.GetQP_QLTY_MATR_HD(strWHereOrd);
                }



            }
            catch (Exception ex)
            {
                logger.Error("GetQP_QLTY_MATR_HD 报错 : ", ex);
            }
            return list;
        }

        /// <summary>
        /// 母版标准规格厚度与宽度
        /// </summary>
        /// <param name="strWHereOrd">订单查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HE> GetQP_QLTY_MATR_HE(string strWHereOrd)
        {
            IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HE> list = new List<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HE>();
            try
            {

                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Only this call runs inside the context; the list is returned after the
                    // context is disposed.
                    list = SerSurMatSubService.GetQP_QLTY_MATR_HE(strWHereOrd);
                }



            }
            catch (Exception ex)
            {
                logger.Error("GetQP_QLTY_MATR_HE 报错 : ", ex);
            }
            return list;
        }

        /// <summary>
        /// 母版标准规格直径与长度
        /// </summary>
        /// <param name="strWHereOrd">订单查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HF> GetQP_QLTY_MATR_HF(string strWHereOrd)
        {
            IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HF> list = new List<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HF>();
            try
            {

                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    list = SerSurMatSubService.GetQP_QLTY_MATR_HF(strWHereOrd);
                }



            }
            catch (Exception ex)
            {
                // The log text carries the method name, which is the only trace of which lookup
                // failed.
                logger.Error("GetQP_QLTY_MATR_HF 报错 : ", ex);
            }
            return list;
        }

        /// <summary>
        /// 母版标准长度
        /// </summary>
        /// <param name="strWHereOrd">订单查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HJ> GetQP_QLTY_MATR_HJ(string strWHereOrd)
        {
            IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HJ> list = new List<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HJ>();
            try
            {

                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // An empty condition string is passed through as is; this method adds no
                    // default.
                    list = SerSurMatSubService.GetQP_QLTY_MATR_HJ(strWHereOrd);
                }



            }
            catch (Exception ex)
            {
                logger.Error("GetQP_QLTY_MATR_HJ 报错 : ", ex);
            }
            return list;
        }

        /// <summary>
        /// 母版标准重量
        /// </summary>
        /// <param name="strWHereOrd">订单查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HK> GetQP_QLTY_MATR_HK(string strWHereOrd)
        {
            IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HK> list = new List<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HK>();
            try
            {

                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The service result is returned as is, with no filtering or sorting here.
                    list = SerSurMatSubService.GetQP_QLTY_MATR_HK(strWHereOrd);
                }



            }
            catch (Exception ex)
            {
                logger.Error("GetQP_QLTY_MATR_HK 报错 : ", ex);
            }
            return list;
        }

        /// <summary>
        /// 母版标准化学成分
        /// </summary>
        /// <param name="strWHereOrd">订单查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HM> GetQP_QLTY_MATR_HM(string strWHereOrd)
        {
            IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HM> list = new List<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HM>();
            try
            {

                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Exceptions inside the using block still dispose the context before the catch
                    // runs.
                    list = SerSurMatSubService.GetQP_QLTY_MATR_HM(strWHereOrd);
                }



            }
            catch (Exception ex)
            {
                logger.Error("GetQP_QLTY_MATR_HM 报错 : ", ex);
            }
            return list;
        }


        /// <summary>
        /// 母版标准物理性能
        /// </summary>
        /// <param name="strWHereOrd">订单查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HN> GetQP_QLTY_MATR_HN(string strWHereOrd)
        {
            IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HN> list = new List<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HN>();
            try
            {

                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Like the other standard lookups, this call is driven only by the order
                    // condition.
                    list = SerSurMatSubService.GetQP_QLTY_MATR_HN(strWHereOrd);
                }



            }
            catch (Exception ex)
            {
                logger.Error("GetQP_QLTY_MATR_HN 报错 : ", ex);
            }
            return list;
        }


        /// <summary>
        /// 母版标准锯切
        /// </summary>
        /// <param name="strWHereOrd">订单查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HR> GetQP_QLTY_MATR_HR(string strWHereOrd)
        {
            IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HR> list = new List<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HR>();
            try
            {

                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The returned list is whatever the service produced, including an empty one.
                    list = SerSurMatSubService.GetQP_QLTY_MATR_HR(strWHereOrd);
                }



            }
            catch (Exception ex)
            {
                logger.Error("GetQP_QLTY_MATR_HR 报错 : ", ex);
            }
            return list;
        }



        /// <summary>
        /// 母版标准附加要求
        /// </summary>
        /// <param name="strWHereOrd">订单查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HZ> GetQP_QLTY_MATR_HZ(string strWHereOrd)
        {
            IList<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HZ> list = new List<dorrodor.IPD.Entity.IpdPs.QP_QLTY_MATR_HZ>();
            try
            {

                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // A failure here yields the empty initial list, just as a query with no
                    // matching rows does.
                    list = SerSurMatSubService.GetQP_QLTY_MATR_HZ(strWHereOrd);
                }



            }
            catch (Exception ex)
            {
                logger.Error("GetQP_QLTY_MATR_HZ 报错 : ", ex);
            }
            return list;
        }



        /// <summary>
        /// 钢板的基本检验结果
        /// </summary>
        /// <param name="strWHerePlate">钢板查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HA> GetQP_TEST_RSLT_HA(string strWHerePlate)
        {
            IList<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HA> list = new List<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HA>();
            try
            {

                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Plate lookups use strWHerePlate, but the wrapping is the same as for the
                    // order-based ones.
                    list = SerSurMatSubService.GetQP_TEST_RSLT_HA(strWHerePlate);
                }

            }
            catch (Exception ex)
            {
                logger.Error("GetQP_TEST_RSLT_HA 报错 : ", ex);
            }
            return list;
        }

        /// <summary>
        /// 钢板的硬度检验结果
        /// </summary>
        /// <param name="strWHerePlate">钢板查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HB> GetQP_TEST_RSLT_HB(string strWHerePlate)
        {
            IList<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HB> list = new List<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HB>();
            try
            {

                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The service call is scoped to a fresh "db" context, so each lookup opens its
                    // own.
                    list = SerSurMatSubService.GetQP_TEST_RSLT_HB(strWHerePlate);
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetQP_TEST_RSLT_HB 报错 : ", ex);
            }
            return list;
        }


        /// <summary>
        /// 钢板的拉伸检验结果
        /// </summary>
        /// <param name="strWHerePlate">钢板查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HC> GetQP_TEST_RSLT_HC(string strWHerePlate)
        {
            IList<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HC> list = new List<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HC>();
            try
            {

                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Nothing is cached between calls; each invocation queries again.
                    list = SerSurMatSubService.GetQP_TEST_RSLT_HC(strWHerePlate);
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetQP_TEST_RSLT_HC 报错 : ", ex);
            }
            return list;
        }

        /// <summary>
        /// 钢板的韧性检验结果
        /// </summary>
        /// <param name="strWHerePlate">钢板查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HD> GetQP_TEST_RSLT_HD(string strWHerePlate)
        {
            IList<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HD> list = new List<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HD>();
            try
            {

                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The filter is passed unchanged; this method adds no default condition.
                    list = SerSurMatSubService.GetQP_TEST_RSLT_HD(strWHerePlate);
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetQP_TEST_RSLT_HD 报错 : ", ex);
            }
            return list;
        }

        /// <summary>
        /// 钢板的化学成分检验结果
        /// </summary>
        /// <param name="strWHerePlate">钢板查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HE> GetQP_TEST_RSLT_HE(string strWHerePlate)
        {
            IList<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HE> list = new List<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HE>();
            try
            {

                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // On success the service list replaces the initial empty one; otherwise that
                    // empty list is returned.
                    list = SerSurMatSubService.GetQP_TEST_RSLT_HE(strWHerePlate);
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetQP_TEST_RSLT_HE 报错 : ", ex);
            }
            return list;
        }

        /// <summary>
        /// 钢板的物理性能检验结果
        /// </summary>
        /// <param name="strWHerePlate">钢板查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HF> GetQP_TEST_RSLT_HF(string strWHerePlate)
        {
            IList<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HF> list = new List<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HF>();
            try
            {

                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The same disposal rule applies: the context is released before the list is
                    // returned.
                    list = SerSurMatSubService.GetQP_TEST_RSLT_HF(strWHerePlate);
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetQP_TEST_RSLT_HF 报错 : ", ex);
            }
            return list;
        }


        /// <summary>
        /// 钢板的尺寸检验结果
        /// </summary>
        /// <param name="strWHerePlate">钢板查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HJ> GetQP_TEST_RSLT_HJ(string strWHerePlate)
        {
            IList<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HJ> list = new List<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HJ>();
            try
            {

                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The result is handed back without any post-processing in this method.
                    list = SerSurMatSubService.GetQP_TEST_RSLT_HJ(strWHerePlate);
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetQP_TEST_RSLT_HJ 报错 : ", ex);
            }
            return list;
        }


        /// <summary>
        /// 钢板的探伤检验结果
        /// </summary>
        /// <param name="strWHerePlate">钢板查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HK> GetQP_TEST_RSLT_HK(string strWHerePlate)
        {
            IList<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HK> list = new List<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HK>();
            try
            {

                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Errors are caught and logged rather than rethrown, so callers see an empty
                    // list.
                    list = SerSurMatSubService.GetQP_TEST_RSLT_HK(strWHerePlate);
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetQP_TEST_RSLT_HK 报错 : ", ex);
            }
            return list;
        }


        /// <summary>
        /// 钢板的检验结果
        /// </summary>
        /// <param name="strWHerePlate">钢板查询条件</param>
        public static IList<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HM> GetQP_TEST_RSLT_HM(string strWHerePlate)
        {
            IList<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HM> list = new List<dorrodor.IPD.Entity.IpdPs.QP_TEST_RSLT_HM>();
            try
            {

                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // As with the other plate lookups, the only input is the plate condition
                    // string.
                    list = SerSurMatSubService.GetQP_TEST_RSLT_HM(strWHerePlate);
                }
            }
            catch (Exception ex)
            {
                logger.Error("GetQP_TEST_RSLT_HM 报错 : ", ex);
            }
            // The returned list may be the empty fallback, so callers should not treat a count of
            // zero as proof that no data exists.
            return list;
        }

    }
}
