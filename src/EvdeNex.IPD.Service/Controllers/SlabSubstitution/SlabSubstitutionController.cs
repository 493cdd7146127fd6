/*
 * Exposes HTTP POST endpoints for reading and writing TB_SLAB_MANUAL rows and for reading
 * historical substitution results. Each TB_SLAB_MANUAL action resolves an IDbContext named "db"
 * from ObjectContainer for the one request. It then either builds SQL text or inserts entities,
 * and reports back in a RequestEntity: code "1" means success, code "0" means failure, and msg
 * carries a Chinese message. The three history actions fill in a default date window and hand the
 * query to SerSurMatSubService. Exceptions raised inside the try blocks are logged through logger
 * and turned into code "0" instead of being thrown to the caller.
 */
namespace dorrodor.IPD.Controller.IPD_SS
{
    using dorrodor.IPD.Common;
    using dorrodor.IPD.Entity;
    using dorrodor.IPD.Entity.IPD_PS;
    using dorrodor.IPD.Entity.IPD_PS.QueryArgs;
    using dorrodor.IPD.Service.IPD_PS;
    using dorrodor.IPD.Service.IPD_SS;
    using log4net;
    using SOA.Persistent;
    using SOA.Objects;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Web.Http;

    public partial class SlabSubstitutionController : ApiController
    {
        /// <summary>
        /// Returns TB_SLAB_MANUAL rows as a DataTable in msg.data, each with an extra SUB_DATE
        /// column built by joining INS_DATE and INS_TIME. The WHERE 1=1 base lets every optional
        /// filter be appended as " AND ..." without tracking which one comes first. A null
        /// queryArgs, or all-blank fields, adds no filter and returns every row. Both found and
        /// not-found set code "1" and only msg differs, so callers must look at the rows rather
        /// than the code.
        /// </summary>
        [HttpPost]
        [Route("getTbSlabManual")]
        public RequestEntity getTbSlabManual(TB_SLAB_MANUALQueryArgs queryArgs)
        {
            var msg = new RequestEntity();

            StringBuilder sb = new StringBuilder();

            DataTable dt = new DataTable(); // 创建一个新的DataTable
            IList<FP_SLAB_DES> dataList = new List<FP_SLAB_DES>();

            sb.AppendLine("SELECT  FSD.*,TO_DATE(INS_DATE||INS_TIME, 'yyyy-mm-dd hh24:mi:ss') SUB_DATE  FROM   TB_SLAB_MANUAL  FSD WHERE 1=1 ");

            if (queryArgs != null)
            {
                // A text filter is added only for a non-blank value, and each value goes through
                // EscapeSqlLiteral before being placed inside single quotes.
                if (!string.IsNullOrWhiteSpace(queryArgs.SLAB_NO))
                {
                    sb.AppendLine(" AND  FSD.SLAB_NO = '" + EscapeSqlLiteral(queryArgs.SLAB_NO) + "'");
                }

                if (!string.IsNullOrWhiteSpace(queryArgs.ORD_NO))
                {
                    sb.AppendLine(" AND  FSD.ORD_NO = '" + EscapeSqlLiteral(queryArgs.ORD_NO) + "'");
                }

                if (!string.IsNullOrWhiteSpace(queryArgs.ORD_ITEM))
                {
                    sb.AppendLine(" AND  FSD.ORD_ITEM = '" + EscapeSqlLiteral(queryArgs.ORD_ITEM) + "'");
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                {
                    sb.AppendLine(" AND  FSD.PLT = '" + EscapeSqlLiteral(queryArgs.PLT) + "'");
                }
                // The time bounds are compared as text after CommonUtils.ObjectToStr. A blank
                // result or the literal "0001/1/1 0:00:00" adds no bound, which leaves that side
                // of the range open.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sb.AppendLine(" AND to_date(INS_DATE || INS_TIME  ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");

                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sb.AppendLine(" AND to_date(INS_DATE || INS_TIME  ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");

            }


            // Sorts newest first, using the same date-plus-time expression that is exposed as
            // SUB_DATE.
            sb.AppendLine(" ORDER BY TO_DATE(INS_DATE||INS_TIME, 'yyyy-mm-dd hh24:mi:ss') desc ");



            try
            {
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {

                    dt = db.Query(sb.ToString());
                    msg.data = db.Query(sb.ToString());

                    if (dt.Rows.Count > 0)
                    {
                        msg.msg = "操作成功！";
                        msg.code = "1";
                    }
                    else
                    {
                        msg.msg = "未找到查询所需数据！";
                        msg.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while resolving the context or running the query gives code "0" and
                // leaves data unset.
                msg.msg = "数据库错误！";
                msg.code = "0";
                logger.Error("GetSlabSub 报错", ex);
            }

            return msg;
        }



        /// <summary>
        /// Deletes each listed row, matched on SLAB_NO, ORD_NO and ORD_ITEM together. Rows are
        /// deleted one statement at a time with no transaction, so rows removed before a failure
        /// stay removed. A failing row is logged and marks the call as failed, and the loop carries
        /// on with the rest. The return of Execute is not checked, so a statement that matches
        /// nothing does not count as a failure. An empty list reports success; a null list throws
        /// at the foreach and lands in the outer catch.
        /// </summary>
        [HttpPost]
        [Route("DelTbSlabManual")]
        public RequestEntity DelTbSlabManual(IList<TB_SLAB_MANUAL> delModel)
        {
            var msg = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            try
            {

                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    var isSuc = true;
                    foreach (var lineTemp in delModel)
                    {


                        try
                        {
                            //  每做一次、删除之后；清空一次sb
                            sb.Length = 0;
                            sb.AppendLine("DELETE FROM TB_SLAB_MANUAL WHERE 1=1 ");
                            sb.AppendLine(string.Format(" AND SLAB_NO='{0}' AND ORD_NO = '{1}' AND ORD_ITEM = '{2}'  ", EscapeSqlLiteral(lineTemp.SLAB_NO), EscapeSqlLiteral(lineTemp.ORD_NO), EscapeSqlLiteral(lineTemp.ORD_ITEM)));
                            db.Execute(sb.ToString());
                            sb.Length = 0;

                        }
                        catch
                        {
                            logger.Error("该条记录删除失败: " + delModel.ToString());
                            isSuc = false;
                        }
                    }

                    // A single failed row is enough to report "0" for the whole call, even when
                    // the other rows were deleted.
                    msg.msg = isSuc ? "操作成功" : "操作失败！";
                    msg.code = isSuc ? "1" : "0";

                }
            }
            catch (Exception ex)
            {
                msg.msg = "数据库错误！";
                msg.code = "0";
                logger.Error("DelTbOrdSpe 报错", ex);
            }

            return msg;
        }




        /// <summary>
        /// Sets IS_CUTTING on the row matched by SLAB_NO, ORD_NO and ORD_ITEM, taken from one entry
        /// of the posted list. The value is converted with Convert.ToString and escaped in the same
        /// way as the keys. Any exception while building or running the statement is caught by the
        /// inner block and reported as "操作失败！" with code "0". The outer catch only sees failures in
        /// resolving the context.
        /// </summary>
        [HttpPost]
        [Route("UpdateTbSlabManual")]
        public RequestEntity UpdateTbSlabManual(IList<TB_SLAB_MANUAL> model)
        {
            var msg = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            try
            {
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    var isSuc = true;
                    try
                    {

                        sb.AppendLine("Update TB_SLAB_MANUAL  ");
                        sb.AppendLine(string.Format("set IS_CUTTING = '{0}' where SLAB_NO = '{1}' and ORD_NO = '{2}' and ORD_ITEM = '{3}'  ", EscapeSqlLiteral(Convert.ToString(model[1].IS_CUTTING)), EscapeSqlLiteral(model[1].SLAB_NO), EscapeSqlLiteral(model[1].ORD_NO), EscapeSqlLiteral(model[1].ORD_ITEM)));
                        db.Execute(sb.ToString());
                        sb.Length = 0;


                    }
                    catch
                    {
                        logger.Error("该条记录修改失败: " + model.ToString());
                        isSuc = false;
                    }

                    msg.msg = isSuc ? "操作成功" : "操作失败！";
                    msg.code = isSuc ? "1" : "0";
                }
            }
            catch (Exception ex)
            {
                msg.msg = "数据库错误！";
                msg.code = "0";
                logger.Error("UpdateTbOrdSpeOne 报错", ex);
            }

            return msg;
        }



        /// <summary>
        /// Inserts the rows inside one transaction. If any insert reports 0 rows affected, the loop
        /// stops and the whole batch is rolled back. Rows missing ORD_NO or ORD_ITEM are skipped
        /// quietly instead of failing the batch. So an empty list, or a list made only of such
        /// rows, commits nothing and still reports success.
        /// </summary>
        [HttpPost]
        [Route("AddTbSlabManual")]
        public RequestEntity AddTbSlabManual(IList<TB_SLAB_MANUAL> insertModel)
        {
            var msg = new RequestEntity();
            // Captured once so that every row in the batch gets the same insert and update stamps.
            DateTime now = DateTime.Now;
            try
            {
                var isSuc = true;
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    db.BeginTransaction();
                    foreach (var line in insertModel)
                    {

                        if (String.IsNullOrEmpty(line.ORD_NO) || String.IsNullOrEmpty(line.ORD_ITEM))
                        {
                            continue;
                        }
                        line.ORD_NO = line.ORD_NO.Trim();
                        line.ORD_ITEM = line.ORD_ITEM.Trim();
                        // After trimming, ORD_ITEM is left-padded with zeros to three characters.
                        // For example, " 7 " becomes "7" and then "007", and "12" becomes "012";
                        // values of three or more characters stay unchanged.
                        line.ORD_ITEM = line.ORD_ITEM.ToString().PadLeft(3, '0');
                        // Dates are stored as yyyyMMdd and times as HHmmss, so 14:05:09 is stored
                        // as "140509". getTbSlabManual later joins these two strings to rebuild a
                        // date.
                        line.INS_DATE = now.ToString("yyyyMMdd");
                        line.INS_TIME = now.ToString("HHmmss");
                        line.UPD_DATE = now.ToString("yyyyMMdd");
                        line.UPD_TIME = now.ToString("HHmmss");

                        if (db.Insert<TB_SLAB_MANUAL>(line) == 0)
                        {
                            isSuc = false;
                            break;
                        }
                    }

                    if (isSuc)
                    {
                        msg.msg = "操作成功！";
                        msg.code = "1";
                        db.Commit();
                    }
                    else
                    {
                        msg.msg = "操作失败！";
                        msg.code = "0";
                        db.Rollback();
                    }
                }

            }
            catch (Exception ex)
            {
                msg.msg = "数据库错误！";
                msg.code = "0";
                logger.Error("AddTbSlabManual 报错 : ", ex);
                // Any exception gives code "0". The message is narrowed to the duplicate-insert
                // text when the exception text contains "00001".
                if (ex.ToString().Contains("00001"))//重复插入
                {
                    msg.msg = "重复插入！";
                }
            }

            return msg;
        }




        /// <summary>
        /// Single-row version of AddTbSlabManual, run in its own transaction. SLAB_NO is trimmed
        /// here as well, so a null SLAB_NO throws and comes back through the catch as a database
        /// error. ORD_ITEM is only trimmed here, not zero-padded.
        /// </summary>
        [HttpPost]
        [Route("AddTbSlabManualOne")]
        public RequestEntity AddTbSlabManualOne(TB_SLAB_MANUAL model)
        {
            var msg = new RequestEntity();
            DateTime now = DateTime.Now;
            try
            {
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    db.BeginTransaction();

                    // Missing order keys roll the transaction back and return the RequestEntity as
                    // freshly constructed, with neither msg nor code set by this method.
                    if (String.IsNullOrEmpty(model.ORD_NO) || String.IsNullOrEmpty(model.ORD_ITEM))
                    {
                        db.Rollback();

                        return msg;
                    }

                    model.ORD_NO = model.ORD_NO.Trim();
                    model.ORD_ITEM = model.ORD_ITEM.Trim();
                    model.SLAB_NO = model.SLAB_NO.Trim();
                    model.INS_DATE = now.ToString("yyyyMMdd");
                    model.INS_TIME = now.ToString("HHmmss");
                    model.UPD_DATE = now.ToString("yyyyMMdd");
                    model.UPD_TIME = now.ToString("HHmmss");

                    // The transaction is committed only when Insert reports at least one affected
                    // row; a result of 0 rolls back with code "0".
                    if (db.Insert<TB_SLAB_MANUAL>(model) > 0)
                    {
                        msg.msg = "操作成功！";
                        msg.code = "1";
                        db.Commit();
                    }
                    else
                    {
                        msg.msg = "操作失败！";
                        msg.code = "0";
                        db.Rollback();
                    }
                }

            }
            catch (Exception ex)
            {
                msg.msg = "数据库错误！";
                msg.code = "0";
                logger.Error("AddTbSlabManualOne 报错 : ", ex);
                if (ex.ToString().Contains("00001"))//重复插入
                {
                    msg.msg = "重复插入！";
                }
            }

            return msg;
        }


        /// <summary>
        /// Returns C1 history results from SerSurMatSubService.GetHisC1RATE_NEW. An empty list is
        /// still returned in data, with code "1" and the no-data message. A null QAGP throws on the
        /// first property read and comes back as code "0".
        /// </summary>
        [HttpPost]
        [Route("GetC1HisDataWGT")]
        public RequestEntity GetC1HisDataWGT(GpPlateQueryArgs QAGP)
        {
            var msg = new RequestEntity();


            try
            {
                // The default window applies only when both bounds are unset. If just one bound is
                // given, the other stays DateTime.MinValue and is passed on as it is. With the
                // defaults, a call at noon covers from noon six days earlier up to now, which
                // spans seven calendar dates.
                if (QAGP.START_TIME == DateTime.MinValue && QAGP.END_TIME == DateTime.MinValue)
                {
                    QAGP.START_TIME = DateTime.Now.AddDays(-6);//开始时间为当前日期的6天前
                    QAGP.END_TIME = DateTime.Now;//结束时间为当前日期
                }




                IList<TB_SUB_RESULT> getHisData = SerSurMatSubService.GetHisC1RATE_NEW(QAGP);
                if (getHisData.Count > 0)
                {
                    msg.data = getHisData;
                    msg.msg = "操作成功！";
                    msg.code = "1";
                }
                else
                {
                    msg.data = getHisData;
                    msg.msg = "无数据！";
                    msg.code = "1";
                }
            }
            catch (Exception ex)
            {
                msg.msg = "数据库错误！";
                msg.code = "0";
                logger.Error("GetHisDataTotal 报错 : ", ex);
            }

            return msg;
        }





        /// <summary>
        /// C2 counterpart of GetC1HisDataWGT: it calls GetHisC2RATE_NEW and uses the same default
        /// window and the same response codes.
        /// </summary>
        [HttpPost]
        [Route("GetC2HisDataWGT")]
        public RequestEntity GetC2HisDataWGT(GpPlateQueryArgs QAGP)
        {
            var msg = new RequestEntity();


            try
            {
                if (QAGP.START_TIME == DateTime.MinValue && QAGP.END_TIME == DateTime.MinValue)
                {
                    QAGP.START_TIME = DateTime.Now.AddDays(-6);//开始时间为当前日期的6天前
                    QAGP.END_TIME = DateTime.Now;//结束时间为当前日期
                }




                IList<TB_SUB_RESULT> getHisData = SerSurMatSubService.GetHisC2RATE_NEW(QAGP);
                if (getHisData.Count > 0)
                {
                    msg.data = getHisData;
                    msg.msg = "操作成功！";
                    msg.code = "1";
                }
                else
                {
                    msg.data = getHisData;
                    msg.msg = "无数据！";
                    msg.code = "1";
                }
            }
            catch (Exception ex)
            {
                msg.msg = "数据库错误！";
                msg.code = "0";
                logger.Error("GetHisDataTotal 报错 : ", ex);
            }

            return msg;
        }






        /// <summary>
        /// C3 counterpart that calls GetHisC3RATE_NEW; otherwise its steps match GetC1HisDataWGT,
        /// including the two-sided default window.
        /// </summary>
        [HttpPost]
        [Route("GetC3HisDataWGT")]
        public RequestEntity GetC3HisDataWGT(GpPlateQueryArgs QAGP)
        {
            var msg = new RequestEntity();


            try
            {
                if (QAGP.START_TIME == DateTime.MinValue && QAGP.END_TIME == DateTime.MinValue)
                {
                    QAGP.START_TIME = DateTime.Now.AddDays(-6);//开始时间为当前日期的6天前
                    QAGP.END_TIME = DateTime.Now;//结束时间为当前日期
                }


                IList<TB_SUB_RESULT> getHisData = SerSurMatSubService.GetHisC3RATE_NEW(QAGP);
                if (getHisData.Count > 0)
                {
                    msg.data = getHisData;
                    msg.msg = "操作成功！";
                    msg.code = "1";
                }
                else
                {
                    msg.data = getHisData;
                    msg.msg = "无数据！";
                    msg.code = "1";
                }
            }
            catch (Exception ex)
            {
                msg.msg = "数据库错误！";
                msg.code = "0";
                logger.Error("GetHisDataTotal 报错 : ", ex);
            }

            return msg;
        }




    }
}
