/*
 * Exposes HTTP POST endpoints under ipd/AipdPs for surplus plates and their substitutions, each
 * returning a RequestEntity with data, a Chinese message in msg, and code "1" on success or "0" on
 * failure. The query endpoints start their SQL with WHERE 1=1 and append one AND clause per
 * non-blank field of the query arguments, then run it through an IDbContext resolved from
 * ObjectContainer under the name "db". The two write endpoints run inside lock (LOCK): one deletes
 * substitution rows inside a transaction, the other launches an external program. Errors are
 * caught, logged through the class's logger, and reported as code "0" rather than thrown.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_PS;
using dorrodor.IPD.Entity.IPD_PS.QueryArgs;
using dorrodor.IPD.Entity.IPD_PS.RequestArgs;
using dorrodor.IPD.Entity.IpdPs;
using dorrodor.IPD.Service.IPD_PS;
using log4net;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_PS
{
    /// <summary>
    /// 定制节点-余材管理
    /// 该类对应的入口为：IPD_PS.余材管理
    /// 2020/08/10
    /// </summary>
    [RoutePrefix("ipd/AipdPs")]
    public partial class SurMatSubController : ApiController
    {
        /// <summary>
        /// 获取余材模块查询的初始数据
        /// </summary>
        /// <param name="strWHerePlate"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("getSurplusMaterials")]
        public RequestEntity GetSurplusMaterials(string strWHerePlate)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            IList<GP_PLATE> allPlanData = new List<GP_PLATE>();
            try
            {
                // Delegates entirely to SerSurMatSubService.GetAllMat, passing strWHerePlate
                // through unchanged; any exception it throws is turned into the "database error"
                // reply below.
                allPlanData = SerSurMatSubService.GetAllMat(strWHerePlate);
                requestEntity.data = allPlanData;
                requestEntity.msg = "操作成功！";
                requestEntity.code = "1";
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetSurplusMaterials 报错 : ", ex);
            }
            return requestEntity;
        }

        [HttpPost]
        [Route("getSupersede")]
        public RequestEntity GetSupersede(SupersedeQueryArgs queryArgs)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable allPlanData = new DataTable();
            // The first column appends 现货 (spot stock) to PROC_CD when PRICE_GRD is '2', so
            // PROC_CD XAC shows as XAC现货. IS_FULL maps SUB_FULL C and P to full and partial
            // substitution labels. BOB_WGT example: 10000 × 2000 × 20 × 7.85 / 1000000000 = 3.14.
            sb.AppendLine("select DISTINCT PROC_CD|| DECODE(PRICE_GRD,'2','现货',''),ALTERNATIVE_PRICE,GENUINE_PRICE,  CASE SUB_FULL when 'C' then '完全替代' when 'P' then '部分替代' else '' end IS_FULL,sur.*, SUB_DATE as   data_time, CD_NAME, ROUND((BOI_ORD_LEN * BOI_ORD_WID * BOI_ORD_THK * 7.85 / 1000000000), 3) as BOB_WGT from SUPERSEDE_BACKUPS sur ");
            



            // The left join keeps substitution rows that have no matching code, with CD_NAME then
            // null. WHERE 1=1 lets every optional filter below begin with AND.
            sb.AppendLine("left join (select * from ZP_CD where cd_mana_no='G0099') b on  sur.GP_WOO_RSN=b.CD WHERE 1=1 ");

            // With null arguments no filter is added and every row of the table is returned.
            if (queryArgs != null)
            {
                // Only the two exact labels add a filter; any other non-blank IS_FULL value leaves
                // SUB_FULL unfiltered.
                if (!string.IsNullOrWhiteSpace(queryArgs.IS_FULL))
                {
                    if (queryArgs.IS_FULL == "完全替代")
                    {
                        sb.AppendLine(" AND sur.SUB_FULL = 'C'");
                    }
                    if (queryArgs.IS_FULL == "部分替代")
                    {
                        sb.AppendLine(" AND sur.SUB_FULL = 'P'");
                    }
                    
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.PROC_CD))
                {
                    // The conditions inside this subquery use the outer alias sur, so they test
                    // the outer row; the SUPERSEDE table only supplies the id list.
                    sb.AppendLine(" AND sur.id in (select id from SUPERSEDE where 1=1 ");
                    string proc_cd = queryArgs.PROC_CD;
                    // Quotes are doubled before commas are expanded, so the quotes added by the
                    // comma step are not doubled again. Example: "XAC,BCD" becomes XAC','BCD,
                    // which yields in ('XAC','BCD').
                    proc_cd = proc_cd.Replace("'", "''").Replace(",", "','");
                    sb.AppendLine(" AND sur.PROC_CD in ('" + proc_cd + "')");
                    // Tests the raw input for the spot label built by the DECODE column, so a
                    // client that sends back a displayed value such as XAC现货 also matches XAC rows
                    // with PRICE_GRD '2'.
                    if (queryArgs.PROC_CD.Contains("XAC现货"))
                    {
                        // AND binds tighter than OR, so this reads as (1=1 AND PROC_CD in list) OR
                        // (PROC_CD = 'XAC' AND PRICE_GRD = '2').
                        sb.AppendLine(" or sur.PROC_CD = 'XAC' AND sur.PRICE_GRD = '2'");
                    }
                    sb.AppendLine(")");
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.GP_CUR_INV))
                {
                    string gpcurinv = queryArgs.GP_CUR_INV;
                    // Same comma-to-list expansion as PROC_CD, giving an IN list of inventory
                    // values.
                    gpcurinv = gpcurinv.Replace("'", "''").Replace(",", "','");
                    sb.AppendLine(" AND sur.GP_CUR_INV in ('" + gpcurinv + "')");
                }

                // Exact match, unlike the LIKE filters below, which match the value anywhere in
                // the column.
                if (!string.IsNullOrWhiteSpace(queryArgs.SUB_LACK_NUM))
                    sb.AppendLine(" AND sur.SUB_LACK_NUM = '" + queryArgs.SUB_LACK_NUM.Replace("'", "''") + "'");
                

                if (!string.IsNullOrWhiteSpace(queryArgs.APLY_STDSPEC))
                    sb.AppendLine(" AND sur.APLY_STDSPEC LIKE '%" + queryArgs.APLY_STDSPEC.Replace("'", "''") + "%'");
                // Range bounds are inclusive and are inserted unquoted, so each is added only when
                // IsNumber accepts it; a non-numeric bound is dropped without error. Example:
                // START_THK "10" and END_THK "20" keep THK from 10 to 20.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_THK) && CommonUtils.IsNumber(queryArgs.START_THK))
                    sb.AppendLine(" AND sur.THK  >=" + queryArgs.START_THK + "");



                if (!string.IsNullOrWhiteSpace(queryArgs.END_THK) && CommonUtils.IsNumber(queryArgs.END_THK))
                    sb.AppendLine(" AND sur.THK  <=" + queryArgs.END_THK + "");

                if (!string.IsNullOrWhiteSpace(queryArgs.START_LEN) && CommonUtils.IsNumber(queryArgs.START_LEN))
                    sb.AppendLine(" AND sur.LEN  >=" + queryArgs.START_LEN + "");



                if (!string.IsNullOrWhiteSpace(queryArgs.END_LEN) && CommonUtils.IsNumber(queryArgs.END_LEN))
                    sb.AppendLine(" AND sur.LEN  <=" + queryArgs.END_LEN + "");

                if (!string.IsNullOrWhiteSpace(queryArgs.START_WID) && CommonUtils.IsNumber(queryArgs.START_WID))
                    sb.AppendLine(" AND sur.WID  >=" + queryArgs.START_WID + "");



                if (!string.IsNullOrWhiteSpace(queryArgs.END_WID) && CommonUtils.IsNumber(queryArgs.END_WID))
                    sb.AppendLine(" AND sur.WID  <=" + queryArgs.END_WID + "");
                if (!string.IsNullOrWhiteSpace(queryArgs.PLATE_NO))
                    sb.AppendLine(" AND sur.PLATE_NO LIKE '%" + queryArgs.PLATE_NO.Replace("'", "''") + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.STLGRD))
                    sb.AppendLine(" AND sur.STLGRD LIKE '%" + queryArgs.STLGRD.Replace("'", "''") + "%'");
            }
            try
            {
                // A fresh context is resolved for each request and disposed when the using block
                // ends.
                using (var dbAccess = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY must come after every filter clause, so it is appended only once
                    // all filters are built.
                    sb.AppendLine("Order By SUB_RATE DESC  " );
                    allPlanData = dbAccess.Query(sb.ToString());
                    requestEntity.data = allPlanData;

                    // An empty result still reports code "1"; only the message differs. Code "0"
                    // is reserved for exceptions.
                    if (allPlanData.Rows.Count > 0)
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


        [HttpPost]
        [Route("GetSUPERSEDE_BACKUPS_copy2")]
        public RequestEntity GetSUPERSEDE_BACKUPS_copy2(SupersedeQueryArgs queryArgs)
        {
            // Same filters, ordering and reply rules as GetSupersede, but the rows come from
            // SUPERSEDE_BACKUPS_copy2.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable allPlanData = new DataTable();
            sb.AppendLine("select DISTINCT PROC_CD|| DECODE(PRICE_GRD,'2','现货',''),ALTERNATIVE_PRICE,GENUINE_PRICE,  CASE SUB_FULL when 'C' then '完全替代' when 'P' then '部分替代' else '' end IS_FULL,sur.*, SUB_DATE as   data_time, CD_NAME, ROUND((BOI_ORD_LEN * BOI_ORD_WID * BOI_ORD_THK * 7.85 / 1000000000), 3) as BOB_WGT from SUPERSEDE_BACKUPS_copy2 sur ");
            sb.AppendLine("left join (select * from ZP_CD where cd_mana_no='G0099') b on  sur.GP_WOO_RSN=b.CD WHERE 1=1 ");




            if (queryArgs != null)
            {
                if (!string.IsNullOrWhiteSpace(queryArgs.IS_FULL))
                {
                    if (queryArgs.IS_FULL == "完全替代")
                    {
                        sb.AppendLine(" AND sur.SUB_FULL = 'C'");
                    }
                    if (queryArgs.IS_FULL == "部分替代")
                    {
                        sb.AppendLine(" AND sur.SUB_FULL = 'P'");
                    }

                }




                // Builds the same PROC_CD subquery as GetSupersede, with the same quote-then-comma
                // expansion and XAC spot clause.
                if (!string.IsNullOrWhiteSpace(queryArgs.PROC_CD))
                {
                    sb.AppendLine(" AND sur.id in (select id from SUPERSEDE where 1=1 ");
                    string proc_cd = queryArgs.PROC_CD;
                    proc_cd = proc_cd.Replace("'", "''").Replace(",", "','");
                    sb.AppendLine(" AND sur.PROC_CD in ('" + proc_cd + "')");
                    if (queryArgs.PROC_CD.Contains("XAC现货"))
                    {
                        sb.AppendLine(" or sur.PROC_CD = 'XAC' AND sur.PRICE_GRD = '2'");
                    }
                    sb.AppendLine(")");
                }

                if (!string.IsNullOrWhiteSpace(queryArgs.GP_CUR_INV))
                {
                    string gpcurinv = queryArgs.GP_CUR_INV;
                    gpcurinv = gpcurinv.Replace("'", "''").Replace(",", "','");
                    sb.AppendLine(" AND sur.GP_CUR_INV in ('" + gpcurinv + "')");
                }



                if (!string.IsNullOrWhiteSpace(queryArgs.SUB_LACK_NUM))
                    sb.AppendLine(" AND sur.SUB_LACK_NUM = '" + queryArgs.SUB_LACK_NUM.Replace("'", "''") + "'");


                if (!string.IsNullOrWhiteSpace(queryArgs.APLY_STDSPEC))
                    sb.AppendLine(" AND sur.APLY_STDSPEC LIKE '%" + queryArgs.APLY_STDSPEC.Replace("'", "''") + "%'");
                // Numeric bounds follow the same IsNumber check and inclusive comparison as in
                // GetSupersede.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_THK) && CommonUtils.IsNumber(queryArgs.START_THK))
                    sb.AppendLine(" AND sur.THK  >=" + queryArgs.START_THK + "");



                if (!string.IsNullOrWhiteSpace(queryArgs.END_THK) && CommonUtils.IsNumber(queryArgs.END_THK))
                    sb.AppendLine(" AND sur.THK  <=" + queryArgs.END_THK + "");

                if (!string.IsNullOrWhiteSpace(queryArgs.START_LEN) && CommonUtils.IsNumber(queryArgs.START_LEN))
                    sb.AppendLine(" AND sur.LEN  >=" + queryArgs.START_LEN + "");



                if (!string.IsNullOrWhiteSpace(queryArgs.END_LEN) && CommonUtils.IsNumber(queryArgs.END_LEN))
                    sb.AppendLine(" AND sur.LEN  <=" + queryArgs.END_LEN + "");

                if (!string.IsNullOrWhiteSpace(queryArgs.START_WID) && CommonUtils.IsNumber(queryArgs.START_WID))
                    sb.AppendLine(" AND sur.WID  >=" + queryArgs.START_WID + "");



                if (!string.IsNullOrWhiteSpace(queryArgs.END_WID) && CommonUtils.IsNumber(queryArgs.END_WID))
                    sb.AppendLine(" AND sur.WID  <=" + queryArgs.END_WID + "");
                if (!string.IsNullOrWhiteSpace(queryArgs.PLATE_NO))
                    sb.AppendLine(" AND sur.PLATE_NO LIKE '%" + queryArgs.PLATE_NO.Replace("'", "''") + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.STLGRD))
                    sb.AppendLine(" AND sur.STLGRD LIKE '%" + queryArgs.STLGRD.Replace("'", "''") + "%'");
            }



            try
            {
                using (var dbAccess = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Appended last so it follows all filters.
                    sb.AppendLine("Order By SUB_RATE DESC  ");
                    allPlanData = dbAccess.Query(sb.ToString());
                    requestEntity.data = allPlanData;

                    if (allPlanData.Rows.Count > 0)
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
                // Errors from this endpoint are logged under the GetSupersede label.
                logger.Error("GetSupersede 报错", ex);
            }
            return requestEntity;
        }



        //余材数量
        [HttpPost]
        [Route("GetCnt")]
        public RequestEntity GetCnt(SupersedeQueryArgs queryArgs)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable allPlanData = new DataTable();
            // Counts rows in the live SUPERSEDE table, using only the size, standard, plate and
            // grade filters; IS_FULL, PROC_CD, GP_CUR_INV and SUB_LACK_NUM are not applied here.
            sb.AppendLine("select count(1) cnt from SUPERSEDE sur WHERE 1=1 ");

            if (queryArgs != null)
            {

                if (!string.IsNullOrWhiteSpace(queryArgs.APLY_STDSPEC))
                    sb.AppendLine(" AND sur.APLY_STDSPEC LIKE '%" + queryArgs.APLY_STDSPEC.Replace("'", "''") + "%'");
                // Non-numeric bounds are skipped, as in the list queries.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_THK) && CommonUtils.IsNumber(queryArgs.START_THK))
                    sb.AppendLine(" AND sur.THK  >=" + queryArgs.START_THK + "");
                if (!string.IsNullOrWhiteSpace(queryArgs.END_THK) && CommonUtils.IsNumber(queryArgs.END_THK))
                    sb.AppendLine(" AND sur.THK  <=" + queryArgs.END_THK + "");

                if (!string.IsNullOrWhiteSpace(queryArgs.START_LEN) && CommonUtils.IsNumber(queryArgs.START_LEN))
                    sb.AppendLine(" AND sur.LEN  >=" + queryArgs.START_LEN + "");
                if (!string.IsNullOrWhiteSpace(queryArgs.END_LEN) && CommonUtils.IsNumber(queryArgs.END_LEN))
                    sb.AppendLine(" AND sur.LEN  <=" + queryArgs.END_LEN + "");

                if (!string.IsNullOrWhiteSpace(queryArgs.START_WID) && CommonUtils.IsNumber(queryArgs.START_WID))
                    sb.AppendLine(" AND sur.WID  >=" + queryArgs.START_WID + "");
                if (!string.IsNullOrWhiteSpace(queryArgs.END_WID) && CommonUtils.IsNumber(queryArgs.END_WID))
                    sb.AppendLine(" AND sur.WID  <=" + queryArgs.END_WID + "");
                if (!string.IsNullOrWhiteSpace(queryArgs.PLATE_NO))
                    sb.AppendLine(" AND sur.PLATE_NO LIKE '%" + queryArgs.PLATE_NO.Replace("'", "''") + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.STLGRD))
                    sb.AppendLine(" AND sur.STLGRD LIKE '%" + queryArgs.STLGRD.Replace("'", "''") + "%'");
            }
           
            try
            {
                using (var dbAccess = ObjectContainer.GetObject<IDbContext>("db"))
                {
                  
                    // The result is a one-column table whose single value is in column cnt.
                    allPlanData = dbAccess.Query(sb.ToString());
                    requestEntity.data = allPlanData;

                    // count(1) without GROUP BY always returns one row, even when it holds 0, so a
                    // successful query always takes the success branch.
                    if (allPlanData.Rows.Count > 0)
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

        [HttpPost]
        [Route("GetSupersedeOrder")]
        public RequestEntity GetSupersedeOrder(SUPERSEDE_ORDER queryArgs)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable allPlanData = new DataTable();
            // Lists the distinct order assignments, with their x, y, wid and heigth columns, for
            // plates present in SUPERSEDE.
            sb.AppendLine(" SELECT DISTINCT b.PLATE_NO,b.ORD_NO,b.ORD_ITEM,b.STDSPEC,b.ORD_THK,b.ORD_WID,b.ORD_LEN,b.ORD_WGT,b.CUST_CD,b.ENDUSE_CD,b.ORD_KND,b.x,b.y,b.wid,b.heigth FROM SUPERSEDE t ");
            // With no plate filter, SUPERSEDE plates that have no order row produce all-null rows,
            // which DISTINCT merges into one.
            sb.AppendLine(" Left join SUPERSEDE_ORDER b on t.PLATE_NO=b.PLATE_NO ");
            sb.AppendLine(" where 1=1 ");
            if (queryArgs != null)
            {
                // Filtering on b.PLATE_NO drops plates that have no joined order row, because a
                // null never matches LIKE.
                if (!string.IsNullOrWhiteSpace(queryArgs.PLATE_NO))
                    sb.AppendLine(" AND b.PLATE_NO LIKE '%" + queryArgs.PLATE_NO.Replace("'", "''") + "%'");
                
            }
           
            try
            {
                using (var dbAccess = ObjectContainer.GetObject<IDbContext>("db"))
                {

                    // The query runs twice: the DataTable copy only drives the empty-result check,
                    // and the typed SUPERSEDE_ORDER list is what the client receives.
                    allPlanData = dbAccess.Query(sb.ToString());
                    requestEntity.data = dbAccess.Query<SUPERSEDE_ORDER>(sb.ToString());

                    if (allPlanData.Rows.Count > 0)
                    {
                        requestEntity.msg = "操作成功！";
                        requestEntity.code = "1";
                    }
                    else
                    {
                        // An empty result is still code "1", only with the not-found message.
                        requestEntity.msg = "未找到查询所需数据！";
                        requestEntity.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetSupersedeOrder 报错", ex);
            }
            return requestEntity;
        }

        /// <summary>
        /// 替代材确认
        /// </summary>
        /// <param name="listdelAddModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("delSupAddSupersedeConfiram")]
        public RequestEntity DelSupAddSupersedeConfiram(IList<SupersedeRequestArgs> listdelAddModel)
        {
            // Serializes this body with any other code locking the same LOCK object, including
            // AddSingleSup.
            lock (LOCK)
            {
                RequestEntity requestEntity = new RequestEntity();
                DataTable allPlanData = new DataTable();
                using (var dbAccess = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    try
                    {

                        // Every insert and delete for the whole list shares one transaction, so
                        // one failing item undoes the items already processed.
                        dbAccess.BeginTransaction();
                        bool flag = true; ;
                        foreach (SupersedeRequestArgs item in listdelAddModel)
                        {
                            // Appending "" turns a null field into an empty string before quotes
                            // are doubled, so the delete then matches only rows whose column
                            // equals ''.
                            string SupersedeDelsql = string.Format("DELETE FROM SUPERSEDE WHERE PLATE_NO = '{0}' AND APLY_STDSPEC = '{1}' AND ORD_NO = '{2}' AND ORD_ITEM = '{3}'", (item.PLATE_NO + "").Replace("'", "''"), (item.APLY_STDSPEC + "").Replace("'", "''"), (item.ORD_NO + "").Replace("'", "''"), (item.ORD_ITEM + "").Replace("'", "''"));
                            SUPERSEDE_CONFIRAM sup = new SUPERSEDE_CONFIRAM()
                            {
                                PLATE_NO = item.PLATE_NO,
                                PROC_CD = item.PROC_CD,
                                ORD_NO = item.ORD_NO,
                                ORD_ITEM = item.ORD_ITEM,
                                INS_DATE = DateTime.Now.ToString("yyyyMMdd"),
                                INS_TIME = DateTime.Now.ToString("HHmmss"),
                                STATE = item.STATE,
                            };

                            SUPERSEDE sup1 = new SUPERSEDE();
                            // The row is read by ID before the delete below removes it, so its
                            // values are still available to build the history and TBDIPDO records.
                            string selsql = "SELECT * FROM SUPERSEDE WHERE ID ='" + (item.ID + "").Replace("'", "''") + "'";
                            sup1 = dbAccess.QuerySingle<SUPERSEDE>(selsql);

                            // The history row is built from the stored row together with the
                            // request item, and is inserted only after the delete succeeds.
                            SUPERSEDE_HISTORY sup2 = GetSupHis(sup1, item);

                            TBDIPDO iPD = GetTBDIBKDPDO(sup1);

                                // Inserted before the delete; when a later step fails, the
                                // rollback undoes this insert as well.
                                dbAccess.Insert<TBDIPDO>(iPD);

                            //SupersedeDel
                            int result1 = dbAccess.Execute(SupersedeDelsql);
                            // The delete matches on plate, standard, order number and item rather
                            // than ID; if no row is affected, the loop stops and the whole batch
                            // is rolled back.
                            if (result1 == 0)
                            {
                                flag = false;
                                break;
                            }
                            //SupersedeHis
                            int result2 = dbAccess.Insert<SUPERSEDE_HISTORY>(sup2);
                            // An insert reporting zero rows is treated as a failure in the same
                            // way as a missed delete.
                            if (result2 == 0)
                            {
                                flag = false;
                                break;
                            }
                            
                        }
                        // An empty list leaves flag true, so it commits nothing and still reports
                        // success.
                        if (flag)
                        {
                            requestEntity.msg = "操作成功！";
                            requestEntity.code = "1";
                            dbAccess.Commit();
                        }
                        else
                        {
                            requestEntity.msg = "操作失败！";
                            requestEntity.code = "0";
                            dbAccess.Rollback();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A null list throws when foreach starts and ends up here, as do query and
                        // insert errors; all return code "0" after rollback.
                        dbAccess.Rollback();
                        requestEntity.msg = "数据库错误！";
                        requestEntity.code = "0";
                        logger.Error("DelSupAddSupersedeConfiram 报错", ex);
                    }
                }
                return requestEntity;
            }
            
        }


        /// <summary>
        /// 单块板替代材
        /// </summary>
        /// <param name="ArgsSupersede"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("AddSingleSup")]
        public RequestEntity AddSingleSup(SupersedeQueryArgs ArgsSupersede)
        {
            // Holding the lock while the external program runs means only one single-plate job, or
            // confirmation batch, runs at a time.
            lock (LOCK)
            {
                RequestEntity requestEntity = new RequestEntity();
                DataTable allPlanData = new DataTable();
                try
                {
                    // The program receives the plate number with "01" appended, stripped of double
                    // quotes and wrapped in one pair of them. Example: P123 becomes "P12301"; a
                    // null plate number yields "01".
                    string str1 = "\"" + (ArgsSupersede.PLATE_NO + "01").Replace("\"", "") + "\"";
                    Process p1 = new Process();
                    // The executable path comes from the SinglePlateHandle app setting; if that
                    // setting is missing, Process.Start throws and the catch below reports it.
                    p1.StartInfo.FileName = System.Configuration.ConfigurationManager.AppSettings["SinglePlateHandle"];
                    p1.StartInfo.Arguments = str1;
                    p1.Start();
                    // Polls HasExited until the process ends, so the request does not return
                    // before the program has finished.
                    while (!p1.HasExited)
                    {
                    }
                    // Exit code 1 is the only value treated as success; any other code yields
                    // "操作失败！" (operation failed).
                    if (p1.ExitCode == 1)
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
                    // Process launch errors, and a null argument object, are reported with the
                    // same database-error message as query failures.
                    requestEntity.msg = "数据库错误！";
                    requestEntity.code = "0";
                    logger.Error("AddSingleSup 报错", ex);
                }
                return requestEntity;
            }
        }

    }
}
