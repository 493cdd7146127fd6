/*
 * Serves POST endpoints under ipd/ipdPs that build SQL text with EscapeSql, run it on IDbContext
 * connections taken from ObjectContainer, and wrap the results in RequestEntity. The code is "1"
 * on success or on an empty result, and "0" after a caught exception. The substitution path fills
 * two static lists through GetSurplusMaterial and GetOrders. AddSupersede then pairs plates with
 * orders of identical thickness, width and length and rebuilds SUPERSEDE under the static LOCK.
 * The confirm endpoints turn posted rows into TBDIPDO messages through GetPDO or GetWGPDO inside
 * one transaction. Some queries add current plate values read from a second connection, db_sur,
 * and one query also exports an Excel file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Http;
using System.Data;
using SOA.Objects;
using SOA.Persistent;
using dorrodor.IPD.Service;
using dorrodor.IPD.Service.IPD_PS;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_PS;
using dorrodor.IPD.Entity.IpdPs;
using dorrodor.IPD.Entity.IPD_PS.QueryArgs;
using dorrodor.IPD.Entity.IPD_PS.RequestArgs;
using dorrodor.IPD.Common;
using Newtonsoft.Json;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace dorrodor.IPD.Controller.IPD_PS
{
    /// <summary>
    /// 替代余材VERS
    /// </summary>
    [RoutePrefix("ipd/ipdPs")]
    public class SurplusMaterialSubstitutionController : ApiController
    {
        private object lockObject = new object();
        #region 变量

        /// <summary>
        /// One static logger serves every request. Error and info entries from all endpoints go
        /// through it.
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// A single static instance serves GetSurplusMaterial, GetOrders, GetChemistry and
        /// GetOrderChemistry for all requests.
        /// </summary>
        private static SurMatSubService surplusMaterialSelectionService = new SurMatSubService();

        /// <summary>
        /// GetSurplusMaterials passes the filter fragment it builds to this object's
        /// GetSurplusMaterials. Only the data member of that result is passed on.
        /// </summary>
        private static SurMatSubController surMatSub = new SurMatSubController();
        /// <summary>
        /// Guards AddSupersede and the delete-then-insert in DelSupAddSupersedeConfiram, so the two
        /// never interleave within this process. C# locks are re-entrant, so AddSurplusMaterial and
        /// AddOrder can take LOCK and then call AddSupersede, which takes it again on the same
        /// thread.
        /// </summary>
        private static readonly object LOCK = new object();
        /// <summary>
        /// GetOrders fills this list and AddSupersede reads it. Each load replaces the list rather
        /// than appending to it, so AddSupersede must call GetOrders first to match against current
        /// orders.
        /// </summary>
        private static IList<BP_ORDER_ITEM> orderEntities = new List<BP_ORDER_ITEM>();
        /// <summary>
        /// GetSurplusMaterial fills this list and AddSupersede reads it. Like orderEntities, it is
        /// replaced on every load.
        /// </summary>
        private static IList<GP_PLATE> gP_PLATEs = new List<GP_PLATE>();



        #endregion




        #region 余材判定

        /// <summary>
        /// 查余材判定列表
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("getSurplusMaterials")]
        public RequestEntity GetSurplusMaterials(GpPlateQueryArgs queryArgs)
        {

            // Builds a fragment of AND clauses on the GP alias, the same shape as the filter
            // GetSurplusMaterial hands to GetAllMat, and passes it to surMatSub. Text filters are
            // prefix matches: a PLATE_NO of P12 adds GP.PLATE_NO LIKE 'P12%'. A null queryArgs
            // leaves the fragment empty, so no condition is added.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();
            DataTable data = new DataTable();
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    if (queryArgs != null)
                    {
                        if (!string.IsNullOrWhiteSpace(queryArgs.PLATE_NO))
                            column.AppendLine(" AND GP.PLATE_NO LIKE '" + EscapeSql(queryArgs.PLATE_NO) + "%'");

                        if (!string.IsNullOrWhiteSpace(queryArgs.PROC_CD))
                            column.AppendLine(" AND GP.PROC_CD LIKE '" + EscapeSql(queryArgs.PROC_CD) + "%'");

                        if (!string.IsNullOrWhiteSpace(queryArgs.ORD_NO))
                            column.AppendLine(" AND GP.ORD_NO LIKE '" + EscapeSql(queryArgs.ORD_NO) + "%'");

                        if (!string.IsNullOrWhiteSpace(queryArgs.ORD_ITEM))
                            column.AppendLine(" AND GP.ORD_ITEM LIKE '" + EscapeSql(queryArgs.ORD_ITEM) + "%'");

                        // The time filter joins PROD_DATE and PROD_TIME with a space and parses
                        // them as one timestamp. START_TIME is skipped when its text is blank or
                        // equals the default-date text checked here, so an unset DateTime adds no
                        // bound.
                        if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                            column.AppendLine(" AND to_date(GP.PROD_DATE || ' ' || GP.PROD_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");

                        // Same rule for END_TIME, giving an inclusive upper bound on the joined
                        // production timestamp.
                        if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                            column.AppendLine(" AND to_date(GP.PROD_DATE || ' ' || GP.PROD_TIME ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                    }


                    // Only the data of the returned result is kept and msg and code are set here.
                    // Any exception from the call goes to the catch and yields code 0.
                    requestEntity.data = surMatSub.GetSurplusMaterials(column.ToString()).data;
                    requestEntity.msg = "操作成功！";
                    requestEntity.code = "1";
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";

                logger.Error("GetSurplusMaterials 报错 : ", ex);
            }

            return requestEntity;
        }

        #endregion

        #region 替代判定
        /// <summary>
        /// 查替代列表
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("getSupersede")]
        public RequestEntity GetSupersede(SupersedeQueryArgs queryArgs)
        {

            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();
            DataTable data = new DataTable();
            // WHERE 1 = 1 lets every optional filter below begin with AND whether or not an
            // earlier filter was added. Text filters here are substring matches, so an STLGRD of
            // Q3 matches any grade containing Q3.
            column.AppendLine("SELECT PLATE_NO " +
                " , APLY_STDSPEC " +
                ",PROC_CD , THK , WID ," +
                "  LEN , WGT , REDO_HOT , SIZE_KND , TRIMMING , ORD_NO , SUB_RATE , ORD_ITEM , STLGRD  , TRIMMING_WID , TRIMMING_LEN , SURPLUS_WID , SURPLUS_LEN , PLATE_SIZE " +
                " FROM " +
                " SUPERSEDE " +
                " WHERE 1 = 1 ");
            // A null queryArgs returns every SUPERSEDE row.
            if (queryArgs != null)
            {
                if (!string.IsNullOrWhiteSpace(queryArgs.APLY_STDSPEC))
                    column.AppendLine(" AND APLY_STDSPEC LIKE '%" + EscapeSql(queryArgs.APLY_STDSPEC) + "%'");

                // Thickness bounds go into the SQL unquoted, so they are appended only when
                // IsNumber accepts the text. A START_THK of 10 and an END_THK of 20 yield THK >=10
                // AND THK <=20, both inclusive.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_THK) && queryArgs.START_THK.IsNumber())
                    column.AppendLine(" AND THK  >=" + queryArgs.START_THK);

                if (!string.IsNullOrWhiteSpace(queryArgs.END_THK) && queryArgs.END_THK.IsNumber())
                    column.AppendLine(" AND THK  <=" + queryArgs.END_THK);

                if (!string.IsNullOrWhiteSpace(queryArgs.PLATE_NO))
                    column.AppendLine(" AND PLATE_NO LIKE '%" + EscapeSql(queryArgs.PLATE_NO) + "%'");

                if (!string.IsNullOrWhiteSpace(queryArgs.STLGRD))
                    column.AppendLine(" AND STLGRD LIKE '%" + EscapeSql(queryArgs.STLGRD) + "%'");
            }

            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The same SQL runs twice. The DataTable only supplies the row count for the
                    // message, and the typed SUPERSEDE list becomes the response data. No rows
                    // still returns code 1, with the not-found message.
                    data = db.Query(column.ToString());
                    requestEntity.data = db.Query<SUPERSEDE>(column.ToString());
                    if (data.Rows.Count > 0)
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
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetSupersede 报错", ex);
            }

            return requestEntity;
        }

        /// <summary>
        /// 删除并添加替代确认记录
        /// </summary>
        /// <param name="delAddModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("delSupAddSupersedeConfiram")]
        public RequestEntity DelSupAddSupersedeConfiram(SupersedeRequestArgs delAddModel)
        {
            // Moves one candidate out of SUPERSEDE into SUPERSEDE_CONFIRAM. Holding LOCK keeps
            // this from interleaving with AddSupersede, which truncates and refills SUPERSEDE and
            // reads SUPERSEDE_CONFIRAM to skip confirmed plates.
            lock (LOCK)
            {
                RequestEntity requestEntity = new RequestEntity();
                DataTable data = new DataTable();
                // The delete key is PLATE_NO, APLY_STDSPEC, ORD_NO and ORD_ITEM together.
                // EscapeSql doubles any single quote in each value before it is placed between the
                // literal quotes.
                string delSql = string.Format("DELETE FROM SUPERSEDE" +
                    " WHERE " +
                    "PLATE_NO = '{0}'" +
                    " AND APLY_STDSPEC = '{1}'" +
                    " AND ORD_NO = '{2}'" +
                    " AND ORD_ITEM = '{3}'", EscapeSql(delAddModel.PLATE_NO), EscapeSql(delAddModel.APLY_STDSPEC), EscapeSql(delAddModel.ORD_NO), EscapeSql(delAddModel.ORD_ITEM));
                // The confirmation copies THK, WID and LEN into both the plain size fields and the
                // SURPLUS_ fields. INS_DATE is stamped as an eight-digit yyyyMMdd and INS_TIME as
                // a six-digit HHmmss from the server clock.
                SUPERSEDE_CONFIRAM supersedeConfiram = new SUPERSEDE_CONFIRAM()
                {
                    PLATE_NO = delAddModel.PLATE_NO,
                    PROC_CD = delAddModel.PROC_CD,
                    THK = delAddModel.THK,
                    WID = delAddModel.WID,
                    LEN = delAddModel.LEN,
                    SURPLUS_THK = delAddModel.THK,
                    SURPLUS_WID = delAddModel.WID,
                    SURPLUS_LEN = delAddModel.LEN,
                    ORD_NO = delAddModel.ORD_NO,
                    ORD_ITEM = delAddModel.ORD_ITEM,
                    INS_DATE = DateTime.Now.ToString("yyyyMMdd"),
                    INS_TIME = DateTime.Now.ToString("HHmmss"),
                    STATE = delAddModel.STATE
                };
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    try
                    {
                        db.BeginTransaction();
                        // 先删除在添加
                        int del = db.Execute(delSql);

                        // The insert runs only when the delete removed at least one row. The only
                        // commit happens after both the delete and the insert report at least one
                        // row. Otherwise the transaction rolls back and code 0 is returned.
                        if (del > 0)
                        {
                            int insert = db.Insert<SUPERSEDE_CONFIRAM>(supersedeConfiram);
                            if (insert > 0)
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
                        else
                        {
                            requestEntity.msg = "操作失败！";
                            requestEntity.code = "0";
                            db.Rollback();
                        }

                    }
                    catch (Exception ex)
                    {
                        // An exception from the delete or the insert rolls back everything done in
                        // this call and returns code 0 with the error logged.
                        db.Rollback();
                        requestEntity.msg = "数据库错误！";
                        requestEntity.code = "0";
                        logger.Error("DelSupAddSupersedeConfiram 报错", ex);
                    }
                }

                return requestEntity;
            }

        }

        /// <summary>
        /// 查询替代确认
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("getSupersedeConfiram")]
        public RequestEntity GetSupersedeConfiram(SupersedeConfiramQueryArgs queryArgs)
        {

            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();
            DataTable data = new DataTable();
            // Reads all columns of SUPERSEDE_CONFIRAM, filtered by substring matches on plate,
            // process code, order number and order item. The typed list is returned and the
            // DataTable only decides the message.
            column.AppendLine("SELECT * " +
                " FROM " +
                " SUPERSEDE_CONFIRAM " +
                " WHERE 1 = 1 ");
            // A null queryArgs returns every confirmation record.
            if (queryArgs != null)
            {
                if (!string.IsNullOrWhiteSpace(queryArgs.PLATE_NO))
                    column.AppendLine(" AND PLATE_NO LIKE '%" + EscapeSql(queryArgs.PLATE_NO) + "%'");

                if (!string.IsNullOrWhiteSpace(queryArgs.PROC_CD))
                    column.AppendLine(" AND PROC_CD LIKE '%" + EscapeSql(queryArgs.PROC_CD) + "%'");

                if (!string.IsNullOrWhiteSpace(queryArgs.ORD_NO))
                    column.AppendLine(" AND ORD_NO LIKE '%" + EscapeSql(queryArgs.ORD_NO) + "%'");

                if (!string.IsNullOrWhiteSpace(queryArgs.ORD_ITEM))
                    column.AppendLine(" AND ORD_ITEM LIKE '%" + EscapeSql(queryArgs.ORD_ITEM) + "%'");
            }

            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    data = db.Query(column.ToString());
                    requestEntity.data = db.Query<SUPERSEDE_CONFIRAM>(column.ToString());
                    if (data.Rows.Count > 0)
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
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetSupersedeConfiram 报错", ex);
            }

            return requestEntity;
        }

        /// <summary>
        /// 显示字段
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("getSurplusMaterial")]
        public static RequestEntity GetSurplusMaterial(GpPlateQueryArgs queryArgs)
        {

            // Static so AddSupersede can call it directly. Loads plates through GetAllMat with the
            // fixed filter GP.PROC_CD = 'QAB', stores them in gP_PLATEs and returns the same list.
            // The filter is fixed, so AddSupersede passes null.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();
            DataTable data = new DataTable();
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Replacing the shared list here sets what AddSupersede matches against. A
                    // later call from any request replaces it again. If GetAllMat throws, the
                    // previous list stays in place.
                    gP_PLATEs = surplusMaterialSelectionService.GetAllMat(" AND GP.PROC_CD = 'QAB'");
                    requestEntity.data = gP_PLATEs;
                    requestEntity.msg = "操作成功！";
                    requestEntity.code = "1";
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";

                logger.Error("GetSurplusMaterial 报错 : ", ex);
            }

            return requestEntity;
        }
        /// <summary>
        /// 查询订单
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("getOrders")]
        public static RequestEntity GetOrders()
        {

            // Static so AddSupersede can call it. Loads orders through GetOrder with an empty
            // filter into orderEntities and returns that list. An exception leaves the previous
            // orderEntities untouched and only sets code 0.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();
            DataTable data = new DataTable();

            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    orderEntities = surplusMaterialSelectionService.GetOrder(string.Empty);
                    requestEntity.data = orderEntities;
                    requestEntity.msg = "操作成功！";
                    requestEntity.code = "1";
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";

                logger.Error("GetSurplusMaterial 报错 : ", ex);
            }

            return requestEntity;
        }


        /// <summary>
        /// Returns the service's GetChemistry result for an empty filter string, with the usual
        /// success or database-error code.
        /// </summary>
        [HttpPost]
        [Route("getChemistry")]
        public RequestEntity GetChemistry(GP_PLATE plate)
        {

            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();

            try
            {

                requestEntity.data = surplusMaterialSelectionService.GetChemistry(string.Empty);
                requestEntity.msg = "操作成功！";
                requestEntity.code = "1";

            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";

                logger.Error("GetSurplusMaterial 报错 : ", ex);
            }

            return requestEntity;
        }

        /// <summary>
        /// Returns the service's GetOrderChemistry result for an empty filter string, with the
        /// usual success or database-error code.
        /// </summary>
        [HttpPost]
        [Route("getOrderChemistry")]
        public RequestEntity GetOrderChemistry(BP_ORDER_ITEM order)
        {
 
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();
            DataTable data = new DataTable();

            try
            {
               
                requestEntity.data = surplusMaterialSelectionService.GetOrderChemistry(string.Empty);
                requestEntity.msg = "操作成功！";
                requestEntity.code = "1";
                
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";

                logger.Error("GetSurplusMaterial 报错 : ", ex);
            }

            return requestEntity;
        }




        /// <summary>
        /// 添加替代并生成流水号
        /// </summary>
        /// <param name="stateInfo"></param>
        [HttpPost]
        [Route("addSupersede")]
        public static void AddSupersede(object stateInfo)
        {
            // Rebuilds SUPERSEDE from scratch while holding LOCK. The method returns nothing. Its
            // local requestEntity records the outcome without being sent anywhere, so failures are
            // visible only in the log.
            lock (LOCK)
            {
                RequestEntity requestEntity = new RequestEntity();
                StringBuilder column = new StringBuilder();
                DataTable data = new DataTable();





                // Order matters: GetSurplusMaterial fills gP_PLATEs and GetOrders fills
                // orderEntities before the loops read them. If either load throws, its list keeps
                // its previous contents and matching proceeds with those.
                GetSurplusMaterial(null); //余材
                GetOrders();


                IList<SUPERSEDE> SUPERSEDES = new List<SUPERSEDE>(); //替代
                IList<SUPERSEDE> removeList = new List<SUPERSEDE>();
                // Pairs each plate with the first order whose ORD_THK, ORD_WID and ORD_LEN equal
                // the plate's THK, WID and LEN. The break leaves the order loop after that first
                // hit, so each plate yields at most one candidate. For a plate 10*2000*8000 and
                // two orders A and B of that size, only A is paired.
                foreach (var item in gP_PLATEs)
                {
                    foreach (var orderItem in orderEntities)
                    {
                        SUPERSEDE SURPLUST_SUPERSEDE = new SUPERSEDE();
                        if (item.THK == orderItem.ORD_THK)
                        {
                            if (item.WID == orderItem.ORD_WID)
                            {
                                if (item.LEN == orderItem.ORD_LEN)
                                {
                                    // An exact size match is recorded with TRIMMING and REDO_HOT
                                    // set to N, SUB_RATE 100% and zero trim width and length.
                                    // PLATE_SIZE is joined as THK*WID*LEN, for example
                                    // 10*2000*8000.
                                    var itemSupersede = new SUPERSEDE()
                                    {
                                        TRIMMING = "N",
                                        SUB_RATE = "100%",
                                        TRIMMING_WID = "0",
                                        TRIMMING_LEN = "0",
                                        REDO_HOT = "N",
                                        SIZE_KND = item.SIZE_KND,
                                        SURPLUS_WID = item.WID,
                                        SURPLUS_LEN = item.LEN,
                                        WGT = item.WGT,
                                        STLGRD = item.STLGRD,
                                        PLATE_NO = item.PLATE_NO,
                                        APLY_STDSPEC = item.APLY_STDSPEC,
                                        PROC_CD = item.PROC_CD,
                                        THK = item.THK,
                                        WID = item.WID,
                                        LEN = item.LEN,
                                        PLATE_SIZE = item.THK + "*" + item.WID + "*" + item.LEN,
                                        ORD_NO = orderItem.ORD_NO,
                                        ORD_ITEM = orderItem.ORD_ITEM
                                    };
                                    SUPERSEDES.Add(itemSupersede);

                                    break;
                                }
                            }
                        }
                    }
                }


                column.AppendLine("SELECT * FROM SUPERSEDE_CONFIRAM");
                try
                {
                    using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                    {
                        IList<SUPERSEDE_CONFIRAM> SUPERSEDE_CONFIRAMs = db.Query<SUPERSEDE_CONFIRAM>(column.ToString());
                        // Any candidate whose plate number already appears in SUPERSEDE_CONFIRAM
                        // is collected and then removed, so confirmed plates are not offered
                        // again. Removal waits until the scan ends because a List cannot be
                        // changed while a foreach walks it.
                        foreach (var item in SUPERSEDE_CONFIRAMs)
                        {

                            foreach (var itemSupersede in SUPERSEDES)
                            {
                                if (item.PLATE_NO == itemSupersede.PLATE_NO)
                                {
                                    removeList.Add(itemSupersede);
                                }
                            }


                        }

                        foreach (var itemR in removeList)
                        {
                            SUPERSEDES.Remove(itemR);
                        }
                        // SUPERSEDE is emptied before the new candidates go in, so after each pass
                        // it holds only that pass's candidates.
                        db.Execute("Truncate table SUPERSEDE reuse storage");
                        foreach (var itemI in SUPERSEDES)
                        {
                            // Each insert has its own try, so one failing row is logged and
                            // skipped while the remaining candidates are still written.
                            try
                            {
                                db.Insert<SUPERSEDE>(itemI);

                            }
                            catch 
                            {

                                logger.Info("记录插入失败");
                            }
                            }

                        requestEntity.msg = "操作成功！";
                        requestEntity.code = "1";
                    }
                }
                catch (Exception ex)
                {
                    requestEntity.msg = "数据库错误！";
                    requestEntity.code = "0";

                    logger.Error("GetSurplusMaterial 报错 : ", ex);
                }
            }


        }


        #endregion




        /// <summary>
        /// 余材入库记录表数据
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("addSurplusMaterial")]
        public RequestEntity AddSurplusMaterial(GP_PLATE gP_PLATE)
        {

            // Stores one posted plate and, when it qualifies, reruns the substitution pass. An
            // insert failure is logged with the plate's ToString text and does not stop the
            // qualification check, so a plate that was not stored can still trigger AddSupersede.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();
            DataTable data = new DataTable();
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {

                    try
                    {
                        db.Insert<GP_PLATE>(gP_PLATE);

                    }
                    catch
                    {
                        logger.Info("余材插入失败了:  " + gP_PLATE.ToString());
                    }

                    // A rerun happens only when CUR_INV is HB, PROD_CD is PP, REC_STS is 2,
                    // PROC_CD is QAB and SURF_GRD is 1. The PROC_CD test matches the condition
                    // GetSurplusMaterial passes to GetAllMat, so only such plates can be paired.
                    if (gP_PLATE.CUR_INV == "HB")
                        if (gP_PLATE.PROD_CD == "PP")
                            if (gP_PLATE.REC_STS == "2")
                                if (gP_PLATE.PROC_CD == "QAB")
                                    if (gP_PLATE.SURF_GRD == "1")
                                    {
                                        // Taking LOCK here and again inside AddSupersede does not
                                        // block, since the same thread re-enters the lock.
                                        lock (LOCK)
                                        {
                                            AddSupersede(null);
                                        }
                                    }

                    requestEntity.msg = "操作成功！";
                    requestEntity.code = "1";
                }


            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";

                logger.Error("AddSurplusMaterial 报错 : ", ex);
            }

            return requestEntity;

        }

        #region 库存分析表

        /// <summary>
        /// 获取所有钢板
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("GetTB_INVENTORY_ANALYSIS")]
        public RequestEntity GetTB_INVENTORY_ANALYSIS(GpPlateQueryArgs QAGP)
        {
            // Keys are TB_INVENTORY_ANALYSIS result columns and values are the header texts.
            // ExportToExcel walks this dictionary to lay out the spreadsheet, so adding, removing
            // or reordering entries changes the file's columns. A key the query does not return
            // still gets a header but no cells.
            Dictionary<string, string> columnMapping = new Dictionary<string, string>
            {
                {"INVENTORY_TYPE", "评估结果"},
                {"HALF_NUM", "半年内可替代次数"},
                {"TYPE", "分类"},
                {"PLATE_NO", "钢板号"},
                {"OUT_SHEET_NO", "轧批号"},
                {"MARKING_FL", "是否标印"},
                {"PROC_CD", "进程状态"},
                {"DEL_TO_DATE", "客户交货日期"},
                {"APLY_STDSPEC", "标准号"},
                {"THK", "厚度"},
                {"WID", "宽度"},
                {"LEN", "长度"},
                {"THK_TOL_MIN", "厚度公差最小值"},
                {"THK_TOL_MAX", "厚度公差最大值"},
                {"WGT", "重量"},
                {"LOAD_WGT", "过磅重量"},
                {"PROD_GRD", "产品等级"},
                {"SURF_GRD", "表面等级"},
                {"SMP_FL", "试样代码"},
                {"TEST_PIECE_NUMBER", "试样号"},
                {"SMP_SEND_NO", "委托单号"},
                {"TRIM_FL", "切边代码"},
                {"SIZE_KND", "定尺代码"},
                {"PLT", "生产厂"},
                {"PROD_DATE", "生产日期"},
                {"MILL_END_DATE", "轧制日期"},
                {"AGGREGATE_TIME", "综判时间"},
                {"WAREHOUSE_TIME", "入库日期"},
                {"OUT_PLT_DATE", "出库日期"},
                {"WAREHOUSE", "仓库"},
                {"LOC", "垛位号"},
                {"ORD_NO", "订单号"},
                {"ORD_ITEM", "订单序列号"},
                {"ORG_ORD_NO", "原始订单号"},
                {"ORG_ORD_ITEM", "原始订单序列号"},
                {"ORD_FL", "订单材/余材"},
                {"WOO_RSN", "余材原因代码"},
                {"WOO_RSN_CHG_GRD_DEP", "责任单位"},
                {"JET_PRINTING", "喷印"},
                {"PAINTNUM", "标识次数"},
                {"PROCESSING", "冲印"},
                {"LATERAL_JET", "侧喷"},
                {"ENDUSE_CD", "订单用途"},
                {"IS_PERFORMANCE", "是否保性能"},
                {"CUST_CD", "客户"},
                {"CUST_SPEC_NO", "客户特殊要求"},
                {"CUTTING", "切割"},
                {"STRAIGHTENING", "矫直"},
                {"SHOT", "抛丸"},
                {"HEAT_TREATMENT", "热处理"},
                {"CERT_RPT_FL", "是否已打印质保书"},
                {"PRICE_GRD_DATE", "设定日期"},
                {"IS_PERSONNEL", "设定人员"},
                {"STLGRD", "钢种"},
                {"R_IDENT", "认证标识"},
                {"VESSEL_NO", "加喷内容"},
                {"SIDEMARK", "侧喷加喷"},
                {"SEALMEMO", "冲印加喷"},
                {"BEIZHU_MEMO", "订单备注"},
                {"INSP_WGT_GRD", "尺寸是否合格"},
                {"BAOXIN_IF_DATE", "寄仓时间"},
                {"SPECIFICATION", "订单规格"},
                {"ORD_WID", "订单宽度"},
                {"ORD_THK", "订单厚度"},
                {"ORD_LEN", "订单长度"},
                {"RELEASE_DATE", "订单投入日期"},
                {"URGNT_FL", "否紧急订单"},
                {"IMP_CONT", "重点合同"},
                {"CFM_MILL_PLT", "订单轧制工厂"},
                {"CR_CD", "控制号"},
                {"SAMPLE_MEMO", "试样备注"},
                {"SIZE_MEMO", "尺寸备注"},
                {"PACK_MEMO", "打包备注"},
                {"SURFACE_REQUESTS", "表面客户要求"},
                {"LEN_UP", "长度公差上限"},
                {"LEN_DOWN", "长度公差下限"},
                {"CAL_FLOOR", "下限"},
                {"FLT_UNIT_MAX", "钢板不平度1"},
                {"FLT_LEN", "测量长度1"},
                {"FLT_UNIT_MAX2", "钢板不平度2"},
                {"FLT_LEN2", "测量长度2"},
                {"CUST_CLASS", "客户分类"},
                {"CUST_LEVEL", "客户分级"},
                {"WID_UP", "宽度公差上限"},
                {"WID_DOWN", "宽度公差下限"},

                
                {"SPECIAL_OPR_REQ", "特殊作业要求"},
                {"GP_PERFORMANCE", "钢板性能"},
                {"GPYD_UPD_DATE", "移垛时间"},
                {"GPYD_UPD_EMP_CD", "移跺人员"},
                {"EMP_CD1", "最后表判人员"},
                {"CERT_RPT_NO", "质保书编号"},
                {"STEEL_SPRAY", "钢板喷涂"},
                {"STEEL_SHOTBLAST", "钢板抛丸"},
                {"STEEL_PACK", "钢板打包"}
       };
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();
            DataTable data = new DataTable();
            // The CASE returns INVENTORY_TYPE codes 1 to 4 as their labels, and the filter below
            // maps the same labels back to codes. The two lists must be edited together.
            column.AppendLine("SELECT ");
            column.AppendLine("    PLATE_NO,");
            column.AppendLine("    CASE INVENTORY_TYPE");
            column.AppendLine("        WHEN '1' THEN '判现'");
            column.AppendLine("        WHEN '2' THEN '判废'");
            column.AppendLine("        WHEN '3' THEN '待定'");
            column.AppendLine("        WHEN '4' THEN '保留'");
            column.AppendLine("    END AS INVENTORY_TYPE,");
            column.AppendLine("    TO_DATE(INS_DATE, 'yyyy-mm-dd hh24:mi:ss') INS_DATE,");
            // TYPE buckets plates by age from PROD_DATE (YYYYMMDD) to now, and the first true
            // branch wins. A plate made 14 months ago is one year plus, 8 months ago is 6 to 12
            // months, 4 months ago is 3 to 6 months, and 2 months ago is within three months.
            column.AppendLine("    CASE");
            column.AppendLine("        WHEN ADD_MONTHS(TO_DATE(a.PROD_DATE, 'YYYYMMDD'), 12) <= SYSDATE THEN '一年以上'");
            column.AppendLine("        WHEN ADD_MONTHS(TO_DATE(a.PROD_DATE, 'YYYYMMDD'), 6) <= SYSDATE THEN '6~12个月'");
            column.AppendLine("        WHEN ADD_MONTHS(TO_DATE(a.PROD_DATE, 'YYYYMMDD'), 3) <= SYSDATE THEN '3~6个月'");
            column.AppendLine("        ELSE '3个月以内'");
            column.AppendLine("    END AS TYPE,");
            column.AppendLine("    a.* ");
            column.AppendLine(" FROM TB_INVENTORY_ANALYSIS a ");
            column.AppendLine(" where 1=1 ");

            // PLATE_NO and PLT are exact matches here, unlike the substring matches of the
            // substitution queries.
            if (!string.IsNullOrEmpty(QAGP.PLATE_NO))
            {
                column.AppendLine(" AND a.PLATE_NO='" + EscapeSql(QAGP.PLATE_NO) + "'");
            }

            if (!string.IsNullOrWhiteSpace(QAGP.PLT))
            {
                column.AppendLine(" AND a.PLT =  '" + EscapeSql(QAGP.PLT) + "'");
            }
            // A label outside the four known ones adds no condition, so every type is returned.
            if (!string.IsNullOrEmpty(QAGP.INVENTORY_TYPE))
            {
                if (QAGP.INVENTORY_TYPE == "判现")
                {
                    column.AppendLine(" AND a.INVENTORY_TYPE = '1' ");
                }
                if (QAGP.INVENTORY_TYPE == "判废")
                {
                    column.AppendLine(" AND a.INVENTORY_TYPE = '2'");
                }
                if (QAGP.INVENTORY_TYPE == "待定")
                {
                    column.AppendLine(" AND a.INVENTORY_TYPE = '3'");
                }
                if (QAGP.INVENTORY_TYPE == "保留")
                {
                    column.AppendLine(" AND a.INVENTORY_TYPE = '4'");
                }
            }

            // The bounds compare INS_DATE parsed as a full timestamp. The end bound is exclusive
            // and shifted by one day, so an END_TIME at midnight includes that whole day.
            if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(QAGP.START_TIME)) && CommonUtils.ObjectToStr(QAGP.START_TIME) != "0001/1/1 0:00:00")
                column.AppendLine(" AND TO_DATE(a.INS_DATE,'yyyy-MM-dd HH24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(QAGP.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
            if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(QAGP.END_TIME)) && CommonUtils.ObjectToStr(QAGP.END_TIME) != "0001/1/1 0:00:00")
                column.AppendLine(" AND TO_DATE(a.INS_DATE,'yyyy-MM-dd HH24:mi:ss') < to_date('" + CommonUtils.ObjectToStr(QAGP.END_TIME.AddDays(1)) + "','yyyy-mm-dd hh24:mi:ss')");
            // With neither date given, the range defaults to roughly the last week. It starts at
            // midnight seven days before now, since only the yyyy-MM-dd part of START_TIME is
            // used, and ends one day past the current moment. When only one date is given, no
            // default applies.
            if (QAGP.START_TIME == DateTime.MinValue && QAGP.END_TIME == DateTime.MinValue)
            {
                QAGP.START_TIME = DateTime.Now.AddDays(-7);
                QAGP.END_TIME = DateTime.Now;
                column.AppendLine(" AND TO_DATE(a.INS_DATE,'yyyy-MM-dd HH24:mi:ss') >=  to_date('" + CommonUtils.ObjectToStr(QAGP.START_TIME.ToString("yyyy-MM-dd")) + "','yyyy-mm-dd hh24:mi:ss')");
                column.AppendLine(" AND TO_DATE(a.INS_DATE,'yyyy-MM-dd HH24:mi:ss') < to_date('" + CommonUtils.ObjectToStr(QAGP.END_TIME.AddDays(1)) + "','yyyy-mm-dd hh24:mi:ss')");
            }

            

            // Newest records come first, and the exported file keeps this order.
            column.AppendLine(" ORDER BY a.INS_DATE DESC ");
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The DataTable is returned as is. When it has rows it is also written to
                    // 库存分析.xlsx in a fixed folder, which is created if missing, and the file is
                    // overwritten on each such call. An export failure goes to the same catch as a
                    // query failure and returns code 0.
                    data = db.Query(column.ToString());
                    requestEntity.data = data;
                    if (data.Rows.Count > 0)
                    {
                        string folderPath = @"D:\Test\nginx\html\assets";
                        string filePath = Path.Combine(folderPath, "库存分析.xlsx");
                        if (!Directory.Exists(folderPath))
                        {
                            Directory.CreateDirectory(folderPath);
                        }
                        ExportToExcel(data, columnMapping, filePath);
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
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetTrendAnalysis 报错", ex);
            }

            return requestEntity;
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="fullDataTable"></param>
        /// <param name="columnMapping"></param>
        /// <param name="filePath"></param>
        public void ExportToExcel(DataTable fullDataTable, Dictionary<string, string> columnMapping, string filePath)
        {
            // Writes one sheet named Sheet1. Row 0 holds the mapped header texts and each
            // DataTable row i goes to sheet row i + 1. Every cell is written as text through
            // ToString, so numbers and dates become strings and DBNull becomes an empty cell.
            IWorkbook workbook;
            ISheet sheet;
            IRow headerRow;

            workbook = new XSSFWorkbook();
            sheet = workbook.CreateSheet("Sheet1");

            // 创建标题行
            headerRow = sheet.CreateRow(0);
            int colIndex = 0;
            foreach (var mapping in columnMapping)
            {
                string chineseColumnName = mapping.Value;
                headerRow.CreateCell(colIndex).SetCellValue(chineseColumnName);
                // NPOI widths are in units of 1/256 of a character, so 15 * 256 gives about
                // fifteen characters.
                sheet.SetColumnWidth(colIndex, 15 * 256); // 设置宽度为15个字符
                colIndex++;
            }

            // 写入数据行
            for (int rowIndex = 0; rowIndex < fullDataTable.Rows.Count; rowIndex++)
            {
                DataRow dataRow = fullDataTable.Rows[rowIndex];
                IRow row = sheet.CreateRow(rowIndex + 1);
                // colIndex restarts at 0 for each row and advances only for mapped columns the
                // table contains. Cells therefore line up with the headers when every mapped key
                // is present in the table.
                colIndex = 0;
                foreach (var mapping in columnMapping)
                {
                    string dataTableColumnName = mapping.Key;
                    if (fullDataTable.Columns.Contains(dataTableColumnName))
                    {
                        object cellValue = dataRow[dataTableColumnName];
                        ICell cell = row.CreateCell(colIndex);
                        cell.SetCellValue(cellValue.ToString());
                        colIndex++;
                    }
                }
            }

            // 保存到文件
            using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
        }
        #endregion


        #region PDI_SMP_NO

        /// <summary>
        /// 获取PDI样品
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("GetPDI_SMP_NO")]
        public RequestEntity GetPDI_SMP_NO(GpPlateQueryArgs QAGP)
        {
            // Returns PDI_SMP_NO rows with IS_STATE = '1', the value ADDPDO_CONFIRMSMPNO sets,
            // plus the plate's current process code, sample number and ACT_SMP_FL from db_sur. The
            // SELECT derives SEND_DATE from INS_DATE and sets COSTS to zero when null. It also
            // labels DISPOSE as types, and sets IS_PDI to 不发送 when SYNOPSIS is 2 and 发送 otherwise.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();
            DataTable data = new DataTable();
            DataTable GP_PLATE = new DataTable();
            column.AppendLine("  select                                                                                                ");
            column.AppendLine("  to_date(INS_DATE, 'yyyy-mm-dd hh24:mi:ss') SEND_DATE                                                            ");
            column.AppendLine(" ,PLATE_NO,SMP_NO,NVL(COSTS, 0) COSTS                                                                             ");
            column.AppendLine(" ,case DISPOSE when '1' then '并号' when '2' then '不符标准' when '3' then '无试样' else '并样'     end types       ");
            column.AppendLine(" , case SYNOPSIS when 2 then '不发送' else '发送'   end IS_PDI                                                     ");
            column.AppendLine(" , t.*FROM PDI_SMP_NO t                                                                                           ");
            column.AppendLine(" where 1 = 1                                                                                                      ");
            column.AppendLine(" AND IS_STATE = '1'                                                                                               ");


            // A DIVISION of 是 keeps rows with SYNOPSIS not 2, and any other non-empty value keeps
            // SYNOPSIS = 2. This matches the IS_PDI label computed in the SELECT.
            if (!string.IsNullOrEmpty(QAGP.DIVISION))
            {
                if (QAGP.DIVISION == "是")
                {
                    column.AppendLine(" AND t.SYNOPSIS <> 2");
                }
                else
                {
                    column.AppendLine(" AND t.SYNOPSIS = 2");
                }
            }

            if (!string.IsNullOrEmpty(QAGP.PROC_CD))
            {
                column.AppendLine(" AND t.PROC_CD='" + EscapeSql(QAGP.PROC_CD) + "'");
            }
            // CUR_INV values are escaped, joined with commas and turned into a quoted list. {A, B}
            // becomes A,B, then A','B, and finally CUR_INV in ('A','B'). A null or empty array
            // adds no filter.
            if (QAGP.CUR_INV != null && QAGP.CUR_INV.Length != 0)
            {
                int i = 0;
                string cur_s = string.Empty;
                foreach (var r in QAGP.CUR_INV)
                {
                    if (i > 0)
                    {
                        cur_s += ",";
                    }
                    cur_s += EscapeSql(r);
                    i++;
                }
                cur_s = cur_s.Replace(",", "','");
                column.AppendLine(" AND t.CUR_INV in ('" + cur_s + "')");
            }
            if (!string.IsNullOrEmpty(QAGP.PLATE_NO))
            {
                column.AppendLine(" AND t.PLATE_NO='" + EscapeSql(QAGP.PLATE_NO) + "'");
            }
            if (!string.IsNullOrEmpty(QAGP.ORD_NO))
            {
                column.AppendLine(" AND t.ORD_NO='" + EscapeSql(QAGP.ORD_NO) + "'");
            }
            if (!string.IsNullOrEmpty(QAGP.ORD_ITEM))
            {
                column.AppendLine(" AND t.ORD_ITEM='" + EscapeSql(QAGP.ORD_ITEM) + "'");
            }
            if (!string.IsNullOrEmpty(QAGP.ORG_ORD_NO))
            {
                column.AppendLine(" AND t.ORG_ORD_NO='" + EscapeSql(QAGP.ORG_ORD_NO) + "'");
            }
            if (!string.IsNullOrEmpty(QAGP.ORG_ORD_ITEM))
            {
                column.AppendLine(" AND t.ORG_ORD_ITEM='" + EscapeSql(QAGP.ORG_ORD_ITEM) + "'");
            }
            if (!string.IsNullOrEmpty(QAGP.PLATE_NO))
            {
                column.AppendLine(" AND t.PLATE_NO='" + EscapeSql(QAGP.PLATE_NO) + "'");
            }

            if (!string.IsNullOrEmpty(QAGP.SMP_NO_TYPE))
            {
                column.AppendLine(" AND t.CD_NAME='" + EscapeSql(QAGP.SMP_NO_TYPE) + "'");
            }

            // Three TYPES labels map to DISPOSE codes 1 to 3, while 并样 filters on SYNOPSIS = 2
            // instead. Unknown labels add no condition.
            if (!string.IsNullOrEmpty(QAGP.TYPES))
            {
                if (QAGP.TYPES == "并号")
                {
                    column.AppendLine(" AND t.DISPOSE='1'");
                }
                if (QAGP.TYPES == "不符标准")
                {
                    column.AppendLine(" AND t.DISPOSE='2'");
                }
                if (QAGP.TYPES == "无试样")
                {
                    column.AppendLine(" AND t.DISPOSE='3'");
                }
                if (QAGP.TYPES == "并样")
                {
                    column.AppendLine(" AND t.SYNOPSIS = 2");
                }
            }
            if (!string.IsNullOrEmpty(QAGP.PLT))
            {
                column.AppendLine(" AND t.PLT='" + EscapeSql(QAGP.PLT) + "'");
            }
            if (!string.IsNullOrEmpty(QAGP.PLATE_NO))
            {
                column.AppendLine(" AND t.PLATE_NO='" + EscapeSql(QAGP.PLATE_NO) + "'");
            }

            if (!string.IsNullOrEmpty(QAGP.RETRIEVAL))
            {
                column.AppendLine(" AND t.RETRIEVAL LIKE '%" + EscapeSql(QAGP.RETRIEVAL) + "%'");
            }
            if (!string.IsNullOrEmpty(QAGP.APLY_STDSPEC))
            {
                column.AppendLine(" AND t.APLY_STDSPEC LIKE '%" + EscapeSql(QAGP.APLY_STDSPEC) + "%'");
            }

            // SUBSTR(INS_DATE,0,8) takes the first eight characters, the yyyyMMdd day that
            // ADDPDO_CONFIRMSMPNO writes at the front of INS_DATE, so the comparison works by day.
            // Oracle treats a start position of 0 as 1.
            if (QAGP.START_TIME != DateTime.MinValue)
            {
                column.AppendLine(" AND to_date(SUBSTR( INS_DATE,0,8)  ,'YYYY-MM-DD HH24:MI:SS')  >= TO_DATE('" + QAGP.START_TIME.ToString() + "', 'YYYY-MM-DD HH24:MI:SS')         ");
            }
            if (QAGP.END_TIME != DateTime.MinValue)
            {
                column.AppendLine(" AND to_date(SUBSTR( INS_DATE,0,8)  ,'YYYY-MM-DD HH24:MI:SS')  <= TO_DATE('" + QAGP.END_TIME.ToString() + "', 'YYYY-MM-DD HH24:MI:SS')         ");
            }

            column.AppendLine("ORDER BY INS_DATE");
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Logs both dates and the full SQL at info level before the query runs.
                    logger.InfoFormat("GetPDI_SMP_NO 报错SQL {0} ", QAGP.START_TIME.ToString());
                    logger.InfoFormat("GetPDI_SMP_NO 报错SQL {0} ", QAGP.END_TIME.ToString());
                    logger.InfoFormat("GetPDI_SMP_NO 报错SQL {0} ", column.ToString());
                    data = db.Query(column.ToString());
                    // The three *_NOW columns are added before any lookup, so they exist in the
                    // response even when nothing is found. Rows without a match keep them empty.
                    data.Columns.Add("PROC_CD_NOW");
                    data.Columns.Add("SMP_NO_NOW");
                    data.Columns.Add("ACT_SMP_FL_NOW");
                    string plateSurSQL = " select PLATE_NO,PROC_CD,SMP_NO,ACT_SMP_FL from TELMEREX.GP_PLATE where PLATE_NO in ('";
                    // Builds an IN list of the result's plate numbers. Once the counter passes
                    // 900, the current list is closed and an OR PLATE_NO IN list is opened that
                    // repeats the current plate, and the counter drops by 900. Each list therefore
                    // stays under the 1000 expressions Oracle allows in one IN list. With 1000
                    // rows, the first list holds 902 plates and the second 99.
                    if (data.Rows.Count > 0)
                    {
                        int i = 0;
                        
                        foreach (DataRow r in data.Rows)
                        {
                            if (i == 0)
                            {
                                plateSurSQL += EscapeSql(r["PLATE_NO"]);
                            }
                            else
                            {
                                plateSurSQL += ("','" + EscapeSql(r["PLATE_NO"]));
                            }
                            if (i > 900)
                            {
                                i = i - 900;
                                plateSurSQL += ("') or PLATE_NO in ('" + EscapeSql(r["PLATE_NO"]));
                            }
                            i++;
                        }
                        plateSurSQL += "')";
                        // Current plate data comes from a separate connection named db_sur, opened
                        // only when the first query returned rows.
                        using (IDbContext db_Sur = ObjectContainer.GetObject<IDbContext>("db_sur"))
                        {
                            GP_PLATE=db_Sur.Query(plateSurSQL.ToString());
                        }
                        if (GP_PLATE.Rows.Count>0) 
                        {
                            // Each result row looks up its plate in the fetched table with
                            // DataTable.Select, with quotes doubled as in SQL. When several
                            // fetched rows share a plate, the first one supplies the values.
                            foreach(DataRow dr in data.Rows)
                            {
                                DataRow[] GP_PLATE_Rows= GP_PLATE.Select(" PLATE_NO='"+EscapeSql(dr["PLATE_NO"])+"'");
                                if (GP_PLATE_Rows.Length>0)
                                {
                                    string PROC_CD = GP_PLATE_Rows[0]["PROC_CD"].ToString();
                                    string SMP_NO = GP_PLATE_Rows[0]["SMP_NO"].ToString();
                                    string ACT_SMP_FL = GP_PLATE_Rows[0]["ACT_SMP_FL"].ToString();
                                    dr["PROC_CD_NOW"] = PROC_CD;
                                    dr["SMP_NO_NOW"] = SMP_NO;
                                    dr["ACT_SMP_FL_NOW"] = ACT_SMP_FL;
                                }
                            }
                        }
                    }
                    // With no rows from the first query, the added columns are still present and
                    // the not-found message is returned with code 1.
                    requestEntity.data = data;
                    if (data.Rows.Count > 0)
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
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetPDI_SMP_NO 报错", ex);
            }

            return requestEntity;
        }

        #endregion



        #region PDI_QAE   样品库存信息表

        /// <summary>
        /// 获取PDI样品
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("GetPDI_QAE")]
        public RequestEntity GetPDI_QAE(GpPlateQueryArgs QAGP)
        {
            // Queries PDI_QAE, whose timestamp column is compared with milliseconds counted from
            // the 1970-01-01 08:00 base. START_TIME and END_TIME are converted to that count, and
            // both bounds are inclusive. A time one day after the base becomes 86400000.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();
            DataTable data = new DataTable();
            
            column.AppendLine(" SELECT  t.timestamp send_date,PLATE_NO,SMP_NO,SUB_LACK_CON,t.* FROM PDI_QAE t  ");
            column.AppendLine(" where 1=1 ");

            // Plate, standard, order, order item and plant filters here are exact matches, and
            // empty values are ignored.
            if (!string.IsNullOrEmpty(QAGP.PLATE_NO))
            {
                column.AppendLine(" AND t.PLATE_NO='" + EscapeSql(QAGP.PLATE_NO) + "'");
            }
            if (!string.IsNullOrEmpty(QAGP.APLY_STDSPEC))
            {
                column.AppendLine(" AND t.APLY_STDSPEC='" + EscapeSql(QAGP.APLY_STDSPEC) + "'");
            }
            if (!string.IsNullOrEmpty(QAGP.ORD_NO))
            {
                column.AppendLine(" AND t.ORD_NO='" + EscapeSql(QAGP.ORD_NO) + "'");
            }
            if (!string.IsNullOrEmpty(QAGP.ORD_ITEM))
            {
                column.AppendLine(" AND t.ORD_ITEM='" + EscapeSql(QAGP.ORD_ITEM) + "'");
            }
            if (!string.IsNullOrEmpty(QAGP.PLT))
            {
                column.AppendLine(" AND t.PLT='" + EscapeSql(QAGP.PLT) + "'");
            }



            if (QAGP.START_TIME != DateTime.MinValue)
            {
                column.AppendLine(" AND t.timestamp  >= " + Convert.ToInt64((QAGP.START_TIME - new DateTime(1970, 1, 1, 8, 0, 0, 0)).TotalMilliseconds));
            }
            if (QAGP.END_TIME != DateTime.MinValue)
            {
                column.AppendLine(" AND t.timestamp  <= " + Convert.ToInt64((QAGP.END_TIME - new DateTime(1970, 1, 1, 8, 0, 0, 0)).TotalMilliseconds));
            }

            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    data = db.Query(column.ToString());
                    // The table is passed to SlabSubstitutionService.RunTiming with the same base
                    // time used for the filters, and then returned.
                    SlabSubstitutionService.RunTiming(data, new DateTime(1970, 1, 1, 8, 0, 0), null, null);
                    requestEntity.data = data;
                    if (data.Rows.Count > 0)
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
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetTrendAnalysis 报错", ex);
            }

            return requestEntity;
        }


        #endregion

        #region CONFIRMSMPNO 确认样库存信息表
        /// <summary>
        /// 获取CONFIRMSMPNO
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("GetCONFIRMSMPNO")]
        public RequestEntity GetCONFIRMSMPNO(GpPlateQueryArgs QAGP)
        {
            // Returns CONFIRMSMPNO rows, newest first, with a PRC_LINE_NOW column filled from
            // GP_PLATE on db_sur by plate number. A CERT_TYPE of 船板 keeps code S and 非船板 keeps
            // every other code. Other labels add no filter.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();
            DataTable data = new DataTable();
            DataTable data2 = new DataTable();
            column.AppendLine(" SELECT * FROM CONFIRMSMPNO  ");
            column.AppendLine(" where 1=1 ");
            if (!string.IsNullOrWhiteSpace(QAGP.SMP_NO))
            {
                column.AppendLine(" AND SMP_NO =  '" + EscapeSql(QAGP.SMP_NO) + "'");
            }
            if (!string.IsNullOrWhiteSpace(QAGP.PLATE_NO))
            {
                column.AppendLine(" AND PLATE_NO =  '" + EscapeSql(QAGP.PLATE_NO) + "'");
            }
            if (!string.IsNullOrEmpty(QAGP.CERT_TYPE))
            {
                if (QAGP.CERT_TYPE == "船板")
                {
                    column.AppendLine(" AND CERT_TYPE = 'S' ");
                }
                if (QAGP.CERT_TYPE == "非船板")
                {
                    column.AppendLine(" AND CERT_TYPE <> 'S'");
                }
            }
            if (!string.IsNullOrWhiteSpace(QAGP.PLT))
            {
                column.AppendLine(" AND PLT =  '" + EscapeSql(QAGP.PLT) + "'");
            }
            column.AppendLine(" ORDER BY INS_DATE DESC ");
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    data = db.Query(column.ToString());

                    data.Columns.Add("PRC_LINE_NOW");
                    string plateSurSQL = " select PLATE_NO,PRC_LINE from TELMEREX.GP_PLATE where PLATE_NO in ('";
                    // Uses the same 900-entry chunking of the IN list as GetPDI_SMP_NO. Rows
                    // without a match keep PRC_LINE_NOW empty.
                    if (data.Rows.Count > 0)
                    {
                        int i = 0;

                        foreach (DataRow r in data.Rows)
                        {
                            if (i == 0)
                            {
                                plateSurSQL += EscapeSql(r["PLATE_NO"]);
                            }
                            else
                            {
                                plateSurSQL += ("','" + EscapeSql(r["PLATE_NO"]));
                            }
                            if (i > 900)
                            {
                                i = i - 900;
                                plateSurSQL += ("') or PLATE_NO in ('" + EscapeSql(r["PLATE_NO"]));
                            }
                            i++;
                        }
                        plateSurSQL += "')";
                        using (IDbContext db_Sur = ObjectContainer.GetObject<IDbContext>("db_sur"))
                        {
                            data2 = db_Sur.Query(plateSurSQL.ToString());
                        }
                        if (data2.Rows.Count > 0)
                        {
                            foreach (DataRow dr in data.Rows)
                            {
                                DataRow[] GP_PLATE_Rows = data2.Select(" PLATE_NO='" + EscapeSql(dr["PLATE_NO"]) + "'");
                                if (GP_PLATE_Rows.Length > 0)
                                {
                                    string PRC_LINE = GP_PLATE_Rows[0]["PRC_LINE"].ToString();
                                    dr["PRC_LINE_NOW"] = PRC_LINE;
                                }
                            }
                        }
                    }

                    requestEntity.data = data;
                    if (data.Rows.Count > 0)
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
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetPDI_SMP_NO 报错", ex);
            }

            return requestEntity;
        }


        /// <summary>
        /// 新增确认表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("ADDPDO_CONFIRMSMPNO")]
        public RequestEntity ADDPDO_CONFIRMSMPNO(IList<CONFIRMSMPNO> delModel)
        {
            // For each posted row, in one transaction, queues a TBDIPDO message built by GetPDO
            // from the row's DATA and marks the CONFIRMSMPNO row with IS_BING = '1'. It also sets
            // the matching PDI_SMP_NO row to IS_STATE = '1' with INS_DATE stamped yyyyMMddHHmmss,
            // which makes that row visible to GetPDI_SMP_NO. An empty list commits nothing and
            // still answers success.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();
            StringBuilder column2 = new StringBuilder();
            using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
            {
                try
                {
                    db.BeginTransaction();
                    bool allPdoBuilt = true;
                    foreach (CONFIRMSMPNO item in delModel)
                    {
                        //先添加到TBDIPDO表
                        TBDIPDO tBDIPDO = GetPDO(item);
                        if (tBDIPDO != null)
                        {
                            db.Insert<TBDIPDO>(tBDIPDO);
                        }
                        else
                        {
                            allPdoBuilt = false;
                        }
                        //然后将标记更新为1
                        column.AppendLine(" UPDATE CONFIRMSMPNO SET IS_BING = '1' ");
                        column.AppendLine($" WHERE 1 = 1 ");
                        column.AppendLine($"AND PLATE_NO = '{EscapeSql(item.PLATE_NO)}' ");
                        column.AppendLine($"AND ORD_NO = '{EscapeSql(item.ORD_NO)}' ");
                        column.AppendLine($"AND ORD_ITEM = '{EscapeSql(item.ORD_ITEM)}' ");
                        db.Execute(column.ToString());

                        // The PDI_SMP_NO update adds an SMP_NO condition, so only the sample
                        // posted with the row changes.
                        column2.AppendLine(" UPDATE PDI_SMP_NO SET IS_STATE = '1', ");
                        column2.AppendLine($" INS_DATE='{DateTime.Now.ToString("yyyyMMddHHmmss")}' ");
                        column2.AppendLine($" WHERE 1 = 1 ");
                        column2.AppendLine($"AND PLATE_NO = '{EscapeSql(item.PLATE_NO)}' ");
                        column2.AppendLine($"AND ORD_NO = '{EscapeSql(item.ORD_NO)}' ");
                        column2.AppendLine($"AND ORD_ITEM = '{EscapeSql(item.ORD_ITEM)}' ");
                        column2.AppendLine($"AND SMP_NO = '{EscapeSql(item.SMP_NO)}' ");
                        db.Execute(column2.ToString());
                        // Clearing both builders is required. Without it, the next item's UPDATE
                        // would be appended to this one and sent together as one text.
                        column.Length = 0;
                        column2.Length = 0;
                    }
                    // The work is committed only when every item produced a message and rolled
                    // back otherwise. The success message is set in both cases, and only an
                    // exception sets code 0.
                    if (allPdoBuilt)
                    {
                        db.Commit();
                    }
                    else
                    {
                        db.Rollback();
                    }

                    requestEntity.msg = "操作成功";
                    requestEntity.code = "1";
                }
                catch (Exception ex)
                {
                    requestEntity.msg = "数据库错误！";
                    requestEntity.code = "0";
                    logger.Error("ADDPDO_CONFIRMSMPNO 报错", ex);
                }

            }

            return requestEntity;
        }
        #endregion

        #region Confirm

        /// <summary>
        /// 查询原材料位町钢长度
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("GetConfirmWG")]
        public RequestEntity GetConfirmWG(GpPlateQueryArgs QAGP)
        {
            // Lists REMA_LOC_WG rows, newest first, optionally for one exact plate number.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();
            DataTable data = new DataTable();
            column.AppendLine(" SELECT * FROM REMA_LOC_WG  ");
            column.AppendLine(" where 1=1 ");
            if (!string.IsNullOrWhiteSpace(QAGP.PLATE_NO))
            {
                column.AppendLine(" AND PLATE_NO =  '" + EscapeSql(QAGP.PLATE_NO) + "'");
            }
            column.AppendLine(" ORDER BY INS_DATE DESC ");
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    data = db.Query(column.ToString());
                    requestEntity.data = data;
                    if (data.Rows.Count > 0)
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
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetTrendAnalysis 报错", ex);
            }

            return requestEntity;
        }

        /// <summary>
        /// 新增原材料软件电文
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("ADDPDO_REMA_LOC_WG")]
        public RequestEntity ADDPDO_REMA_LOC_WG(IList<REMA_LOC_WG> delModel)
        {
            // Follows the same transaction pattern as ADDPDO_CONFIRMSMPNO, but GetWGPDO builds the
            // message and takes the queue id from the row. The source row is deleted by plate,
            // order number and order item rather than flagged, so it drops out of GetConfirmWG
            // once committed.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();
            using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
            {
                try
                {
                    db.BeginTransaction();
                    bool allPdoBuilt = true;
                    foreach (REMA_LOC_WG item in delModel)
                    {
                        //先添加到TBDIPDO表
                        TBDIPDO tBDIPDO = GetWGPDO(item);
                        if (tBDIPDO != null)
                        {
                            db.Insert<TBDIPDO>(tBDIPDO);
                        }
                        else
                        {
                            allPdoBuilt = false;
                        }
                        column.AppendLine(" DELETE FROM REMA_LOC_WG WHERE 1=1 ");
                        column.AppendLine($"AND PLATE_NO = '{EscapeSql(item.PLATE_NO)}' ");
                        column.AppendLine($"AND ORD_NO = '{EscapeSql(item.ORD_NO)}' ");
                        column.AppendLine($"AND ORD_ITEM = '{EscapeSql(item.ORD_ITEM)}' ");
                        db.Execute(column.ToString());
                        column.Length = 0;
                    }

                    if (allPdoBuilt)
                    {
                        db.Commit();
                    }
                    else
                    {
                        db.Rollback();
                    }

                    requestEntity.msg = "操作成功";
                    requestEntity.code = "1";
                }
                catch (Exception ex)
                {
                    requestEntity.msg = "数据库错误！";
                    requestEntity.code = "0";
                    logger.Error("ADDPDO_REMA_LOC_WG 报错", ex);
                }

            }

            return requestEntity;
        }
        #endregion


        #region YCTD_WH_NO 余材钢板公差表

        /// <summary>
        /// 查询余材钢板公差表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("GetYCTD_WH_NO")]
        public RequestEntity GetYCTD_WH_NO(GpPlateQueryArgs QAGP)
        {
            // Combines two sources. For each STANDARD_NO and TD_STANDARD_NO pair in YCTD_WH_NO,
            // ROW_NUMBER with rn = 1 keeps only the row with the latest INS_DATE, and ties are
            // resolved in no fixed order. Every YCTD_WH_NO_COPY row is added as is. UNION ALL
            // matches by position, so the copy table's columns must line up with the eight listed
            // ones.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();
            DataTable data = new DataTable();
            column.AppendLine("SELECT * FROM(" +
                " SELECT STANDARD_NO, TD_STANDARD_NO, INS_DATE, UPD_DATE, TD_FL,THK_TOL_MIN,THK_TOL_MAX,REMARK" +
                " FROM (" +
                "   SELECT" +
                "       STANDARD_NO," +
                "       TD_STANDARD_NO," +
                "INS_DATE," +
                "UPD_DATE," +
                "TD_FL, THK_TOL_MIN,THK_TOL_MAX ,REMARK," +
                "       ROW_NUMBER() OVER(PARTITION BY STANDARD_NO, TD_STANDARD_NO ORDER BY INS_DATE DESC) AS rn" +
                "    FROM YCTD_WH_NO" +
                " ) WHERE rn = 1" +
                " UNION ALL" +
                " SELECT * FROM YCTD_WH_NO_COPY " +

                " )" +
                "  WHERE 1 = 1  ");
            // Standard numbers match as substrings, while TD_FL must match exactly.
            if (!string.IsNullOrWhiteSpace(QAGP.STANDARD_NO))
            {
                column.AppendLine(" AND STANDARD_NO LIKE  '%" + EscapeSql(QAGP.STANDARD_NO) + "%'");
            }
            if (!string.IsNullOrWhiteSpace(QAGP.TD_STANDARD_NO))
            {
                column.AppendLine(" AND TD_STANDARD_NO LIKE  '%" + EscapeSql(QAGP.TD_STANDARD_NO) + "%'");
            }
            if (!string.IsNullOrWhiteSpace(QAGP.TD_FL))
            {
                column.AppendLine(" AND TD_FL =  '" + EscapeSql(QAGP.TD_FL) + "'");
            }
            // The tolerance filters keep rows whose stored THK_TOL_MIN is at most the given
            // minimum and whose THK_TOL_MAX is at least the given maximum. Both given values are
            // sent as quoted literals.
            if (!string.IsNullOrWhiteSpace(QAGP.THK_TOL_MIN))
            {
                column.AppendLine(" AND THK_TOL_MIN <=  '" + EscapeSql(QAGP.THK_TOL_MIN) + "'");
            }
            if (!string.IsNullOrWhiteSpace(QAGP.THK_TOL_MAX))
            {
                column.AppendLine(" AND THK_TOL_MAX >=  '" + EscapeSql(QAGP.THK_TOL_MAX) + "'");
            }
            column.AppendLine(" ORDER BY INS_DATE DESC ");
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    data = db.Query(column.ToString());
                    requestEntity.data = data;
                    if (data.Rows.Count > 0)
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
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetYCTD_WH_NO 报错", ex);
            }

            return requestEntity;
        }

        /// <summary>
        /// 删除余材钢板公差表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("Del_YCTD_WH_NO")]
        public RequestEntity Del_YCTD_WH_NO(IList<YCTD_WH_NO> delModel)
        {
            // Takes each posted pair out of maintenance in one transaction. A row goes into
            // YCTD_WH_NO_COPY with TD_FL 不维护, both dates set to now, and the posted tolerances and
            // remark. Then every YCTD_WH_NO row for that STANDARD_NO and TD_STANDARD_NO is
            // deleted, and GetYCTD_WH_NO shows the pair through its copy branch.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();
            StringBuilder column2 = new StringBuilder();
            using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
            {
                try
                {
                    db.BeginTransaction();

                    foreach (YCTD_WH_NO item in delModel)
                    {
                        column.AppendLine(" INSERT INTO YCTD_WH_NO_COPY (STANDARD_NO, TD_STANDARD_NO, INS_DATE, UPD_DATE, TD_FL,THK_TOL_MIN,THK_TOL_MAX,REMARK) VALUES ( ");
                        column.AppendLine($" '{EscapeSql(item.STANDARD_NO)}', ");
                        column.AppendLine($" '{EscapeSql(item.TD_STANDARD_NO)}', ");
                        column.AppendLine($" '{ DateTime.Now.ToString("yyyyMMddHHmmss") }', ");
                        column.AppendLine($" '{ DateTime.Now.ToString("yyyyMMddHHmmss") }', ");
                        column.AppendLine($" '{"不维护"}', ");
                        column.AppendLine($" '{EscapeSql(item.THK_TOL_MIN)}', ");
                        column.AppendLine($" '{EscapeSql(item.THK_TOL_MAX)}', ");
                        column.AppendLine($" '{EscapeSql(item.REMARK)}' ");
                        column.AppendLine($" ) ");
                        db.Execute(column.ToString());

                        column2.AppendLine(" DELETE FROM YCTD_WH_NO WHERE 1 = 1 ");
                        column2.AppendLine($"AND STANDARD_NO = '{EscapeSql(item.STANDARD_NO)}' ");
                        column2.AppendLine($"AND TD_STANDARD_NO = '{EscapeSql(item.TD_STANDARD_NO)}' ");

                        db.Execute(column2.ToString());
                        // Both builders are cleared so each item runs only its own INSERT and
                        // DELETE. An exception skips the commit and returns code 0.
                        column.Length = 0;
                        column2.Length = 0;
                    }

                    db.Commit();

                    requestEntity.msg = "操作成功";
                    requestEntity.code = "1";
                }
                catch (Exception ex)
                {
                    requestEntity.msg = "数据库错误！";
                    requestEntity.code = "0";
                    logger.Error("Del_YCTD_WH_NO 报错", ex);
                }

            }

            return requestEntity;
        }

        /// <summary>
        /// 恢复余材钢板公差表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("Del_YCTD_WH_NO2")]
        public RequestEntity Del_YCTD_WH_NO2(IList<YCTD_WH_NO> delModel)
        {
            // Deletes, in one transaction, the YCTD_WH_NO_COPY rows with TD_FL 不维护 for each posted
            // pair. The pair then no longer comes through the copy branch of GetYCTD_WH_NO, though
            // it still appears if YCTD_WH_NO holds rows for it.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();
            using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
            {
                try
                {
                    db.BeginTransaction();

                    foreach (YCTD_WH_NO item in delModel)
                    {
                        column.AppendLine(" DELETE FROM YCTD_WH_NO_COPY WHERE 1 = 1 ");
                        column.AppendLine($"AND STANDARD_NO = '{EscapeSql(item.STANDARD_NO)}' ");
                        column.AppendLine($"AND TD_STANDARD_NO = '{EscapeSql(item.TD_STANDARD_NO)}' ");
                        column.AppendLine($"AND TD_FL = '不维护' ");

                        db.Execute(column.ToString());
                        column.Length = 0;
                    }

                    db.Commit();

                    requestEntity.msg = "操作成功";
                    requestEntity.code = "1";
                }
                catch (Exception ex)
                {
                    requestEntity.msg = "数据库错误！";
                    requestEntity.code = "0";
                    logger.Error("Del_YCTD_WH_NO 报错", ex);
                }

            }

            return requestEntity;
        }

        #endregion


        #region 公共

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(object value)
        {
            // Doubles each single quote so a value stays inside its quoted literal: A'B becomes
            // A''B. Null returns null, which concatenation and interpolation render as empty, so a
            // null key becomes '' in the SQL. Objects such as DataRow cells are escaped through
            // their ToString text.
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        public static string GetTimeStamp()
        {
            // Returns the milliseconds from the 1970-01-01 08:00 base to the current UTC time, as
            // a decimal string. One second after the base gives 1000.
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 8, 0, 0, 0)).TotalMilliseconds).ToString();
        }

        /// <summary>
        /// 替代样电文赋值
        /// </summary>
        /// <param name="pdi"></param>
        /// <returns></returns>
        public static TBDIPDO GetPDO(CONFIRMSMPNO pdi)
        {
            // Wraps a CONFIRMSMPNO row's DATA in a new TBDIPDO record with status N, serial 0, a
            // fixed queue id and an empty header and description. The record also carries the
            // GetTimeStamp value and the local time as yyyyMMddHHmmss.
            var tbdipdo = new TBDIPDO();

            tbdipdo.TIMESTAMP = GetTimeStamp();
            tbdipdo.SERIALNO = "0";
            tbdipdo.QUEUEID = "BKDMES000";
            tbdipdo.HEADER = "";
            tbdipdo.STATUS = "N";
            tbdipdo.PROCESSTIME = DateTime.Now.ToString("yyyyMMddHHmmss");
            tbdipdo.DESCRIPTION = "";
            tbdipdo.DATA = pdi.DATA;

            return tbdipdo;
        }

        /// <summary>
        /// 替代钢板长度电文赋值
        /// </summary>
        /// <param name="pdi"></param>
        /// <returns></returns>
        public static TBDIPDO GetWGPDO(REMA_LOC_WG pdi)
        {
            // Sets the same fields as GetPDO, except that the queue id comes from the REMA_LOC_WG
            // row instead of being fixed.
            var tbdipdo = new TBDIPDO();

            tbdipdo.TIMESTAMP = GetTimeStamp();
            tbdipdo.SERIALNO = "0";
            tbdipdo.QUEUEID = pdi.QUEUEID;
            tbdipdo.HEADER = "";
            tbdipdo.DATA = pdi.DATA;
            tbdipdo.STATUS = "N";
            tbdipdo.PROCESSTIME = DateTime.Now.ToString("yyyyMMddHHmmss");
            tbdipdo.DESCRIPTION = "";
            return tbdipdo;
        }
        #endregion



        #region 测试
        /// <summary>
        /// 添加订单
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("addOrder")]
        public RequestEntity AddOrder(BP_ORDER_ITEM boi)
        {

            // Stores a posted order and reruns AddSupersede when the order meets the conditions
            // GetOrder puts in its SQL: PROD_CD PP, REC_STS 2, ORD_STS E or D, and ORD_KND A. As
            // in AddSurplusMaterial, an insert failure is only logged and the check still runs.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();
            DataTable data = new DataTable();
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    try
                    {
                        db.Insert<BP_ORDER_ITEM>(boi);

                    }
                    catch
                    {
                        logger.Info("订单插入失败了:  " + boi.ToString());
                    }

                    if (boi.PROD_CD == "PP")
                        if (boi.REC_STS == "2")
                            if (boi.ORD_STS == "E" || boi.ORD_STS == "D")
                                if (boi.ORD_KND == "A")
                                {
                                    lock (LOCK)
                                    {
                                        AddSupersede(null);
                                    }
                                }

                    requestEntity.msg = "操作成功！";
                    requestEntity.code = "1";
                }


            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";

                logger.Error("AddOrder 报错 : ", ex);
            }
            return requestEntity;
        }

        /// <summary>
        ///查询订单
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("getOrder")]
        public RequestEntity GetOrder(GP_PLATE gP_PLATE)
        {

            // Finds the matching order for one plate. The base SQL selects orders by PROD_CD,
            // REC_STS, ORD_STS and ORD_KND. The loop takes the first order whose ORD_THK, ORD_WID
            // and ORD_LEN equal the plate's THK, WID and LEN, and queries again for it. With no
            // size match, the data stays the empty list set here.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();
            DataTable data = new DataTable();
            requestEntity.data = new List<BP_ORDER_ITEM>();
            column.AppendLine("SELECT T.* from BP_ORDER_ITEM T  WHERE 1=1");
            column.AppendLine(" AND T.PROD_CD = 'PP'");
            column.AppendLine(" AND T.REC_STS = '2'");
            column.AppendLine(" AND T.ORD_STS  IN('E', 'D') ");
            column.AppendLine(" AND T.ORD_KND = 'A' ");

            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Orders are read straight from the db connection here, not through the
                    // service that GetOrders uses.
                    IList<BP_ORDER_ITEM> bP_ORDER_ITEMs = db.Query<BP_ORDER_ITEM>(column.ToString());
                    foreach (var item in bP_ORDER_ITEMs)
                    {
                        if (gP_PLATE.THK == item.ORD_THK)
                        {
                            if (gP_PLATE.WID == item.ORD_WID)
                            {
                                if (gP_PLATE.LEN == item.ORD_LEN)
                                {

                                    // The ORD_NO and ORD_ITEM conditions are appended to the same
                                    // builder. The second query therefore keeps all four base
                                    // conditions and returns only the matched order item.
                                    column.AppendLine($" AND T.ORD_NO  =  '{EscapeSql(item.ORD_NO)}' ");
                                    column.AppendLine($" AND T.ORD_ITEM  =  '{EscapeSql(item.ORD_ITEM)}' ");

                                    requestEntity.data = db.Query<BP_ORDER_ITEM>(column.ToString());


                                    break;

                                }
                            }
                        }
                    }



                    if (requestEntity.data == null)
                    {
                        requestEntity.msg = "操作成功未找到符合条件的数据！";
                        requestEntity.code = "1";
                    }
                    else
                    {
                        requestEntity.msg = "操作成功！";
                        requestEntity.code = "1";
                    }
                }


            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";

                logger.Error("GetOrder 报错 : ", ex);
            }

            return requestEntity;
        }

        /// <summary>
        /// 获取趋势分析 
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("getTrendAnalysis")]
        public RequestEntity GetTrendAnalysis()
        {
            // Returns every TREND_ANALYSIS row with SUPERSED_TIME converted to a date. As in the
            // other list queries, the typed list is the data and the DataTable only sets the
            // message.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder column = new StringBuilder();
            DataTable data = new DataTable();
            column.AppendLine("SELECT PLATE_NO , STLGRD , to_date(SUPERSED_TIME ,'yyyy-mm-dd hh24:mi:ss') as SUPERSED_TIME , PLATE_SIZE , ORD_WGT , AVE_SUP_RATE , SUP_NUM , YIELD_RATIO  FROM  TREND_ANALYSIS ");


            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    data = db.Query(column.ToString());
                    requestEntity.data = db.Query<TREND_ANALYSIS>(column.ToString());
                    if (data.Rows.Count > 0)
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
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetTrendAnalysis 报错", ex);
            }

            return requestEntity;
        }
        #endregion
    }


}
