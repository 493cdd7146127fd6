/*
 * Serves HTTP POST endpoints that list, add, update and delete rows of
 * REMA_PLA_SUBSI_WAREH_MANAGE. They share one response convention: code "1" for success, "0" for a
 * rejected request or a caught exception, and a Chinese message in msg. Each endpoint opens its
 * own IDbContext named "db" from ObjectContainer inside a using block. SUB_KND travels between
 * client and endpoints as the labels 完全替代 and 部分替代 and is stored as "C" or "P". The list query
 * turns the codes back into labels, and the add and update endpoints turn labels into codes after
 * validation.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.HotRoll;
using log4net;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web.Http;
using dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs;

namespace dorrodor.IPD.Controller.IPD_MR.HotRoll
{
    /// <summary>
    /// 余材替代仓库管理
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class WarehouseManagementController : ApiController
    {
        /// <summary>
        /// Shared by all requests; each endpoint writes a caught exception here before returning
        /// code "0".
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Turns a value into text, with null becoming an empty string, and doubles each single
        /// quote so the value stays inside its '...' literal: A'B becomes A''B.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value)?.Replace("'", "''");
        }

        /// <summary>
        /// 查询库存余材替代途径仓库管理数据
        /// </summary>
        /// <returns></returns>
        [HttpPost, Route("hotRoll/getWarehouseManagement")]
        public RequestEntity GetRemainingSteelWarehouse(RemaPlaSubsiWarehManageQueryArgs queryArgs)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder querySql = new StringBuilder();
            DataTable dt = new DataTable();
            // SUB_KND codes other than C and P come back as an empty string. INS_DATE and UPD_DATE
            // are returned as dates built from the stored yyyyMMdd and HHmmss parts.
            querySql.AppendLine(@"SELECT PK, WAREH_MANAGE_CLASS, PRIORITY, RATE,SPECIAL_RATE, EXP_DATE, INS_TIME, INS_EMP, UPD_TIME, UPD_EMP, case SUB_KND when 'C' then '完全替代' when 'P' then '部分替代' else '' end SUB_KND, BEF_DEL_DIFF,PROC_CD, AFT_DEL_DIFF,to_date(UPD_DATE || UPD_TIME,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,UPD_TIME,UPD_EMP,to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP FROM REMA_PLA_SUBSI_WAREH_MANAGE WHERE 1=1");
            if (queryArgs != null)
            {
                // Only the two exact labels add a filter. Any other non-blank value is ignored, so
                // all kinds are returned rather than none.
                if (!string.IsNullOrWhiteSpace(queryArgs.SUB_KND))
                {
                    if (queryArgs.SUB_KND == "完全替代")
                    {
                        querySql.AppendLine($" AND SUB_KND = 'C'");
                    }
                    if (queryArgs.SUB_KND == "部分替代")
                    {
                        querySql.AppendLine($" AND SUB_KND = 'P'");
                    }                    
                }
                // Both bounds apply to creation time (INS_DATE joined to INS_TIME) and are
                // inclusive. A bound whose text is blank or equals the text of a default DateTime
                // adds no filter.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    querySql.AppendLine($" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') >= to_date('{EscapeSql(CommonUtils.ObjectToStr(queryArgs.START_TIME))}','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    querySql.AppendLine($" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') <= to_date('{EscapeSql(CommonUtils.ObjectToStr(queryArgs.END_TIME))}','yyyy-mm-dd hh24:mi:ss')");
            }
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    querySql.AppendLine("Order By INS_DATE DESC");
                    // The same SQL runs twice. The DataTable only decides the message, while data
                    // receives the rows mapped to REMA_PLA_SUBSI_WAREH_MANAGE by db.Query<T>, so
                    // data is set even when nothing matched.
                    dt = db.Query(querySql.ToString());
                    requestEntity.data = db.Query<REMA_PLA_SUBSI_WAREH_MANAGE>(querySql.ToString());
                    // An empty result still gets code "1"; only msg tells it apart from a hit.
                    if (dt.Rows.Count > 0)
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
                // Any failure while creating the context or running either query becomes code "0";
                // the details go only to the log.
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetWarehouseManagement 报错", ex);
            }
            return requestEntity;
        }
        /// <summary>
        /// 增加单条 余材替代仓库管理数据
        /// </summary>
        /// <returns></returns>
        [HttpPost, Route("hotRoll/addWarehouseManagement")]
        public RequestEntity AddRemainingSteelWarehouse(REMA_PLA_SUBSI_WAREH_MANAGE insertModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder insertSql = new StringBuilder();
            DateTime now = DateTime.Now;

            try
            {
                #region 数据有效性验证
                // The checks stop at the first failure. WAREH_MANAGE_CLASS is required and limited
                // to 100 characters. The two delivery-date offsets are required, limited to 6
                // characters and must pass CommonUtils.IsNumber. PRIORITY is optional but limited
                // to one character.
                if (string.IsNullOrEmpty(insertModel.WAREH_MANAGE_CLASS) || insertModel.WAREH_MANAGE_CLASS.Length > 100)
                {
                    requestEntity.msg = "仓库类别不可为空且长度不可超过100！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                // The 9-character limit applies to the raw value before label mapping, so the
                // 4-character labels pass, and so does a code such as "C".
                if (string.IsNullOrEmpty(insertModel.SUB_KND) || insertModel.SUB_KND.Length > 9)
                {
                    requestEntity.msg = "替代类型不可为空且长度不可超过9！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (string.IsNullOrEmpty(insertModel.BEF_DEL_DIFF) || insertModel.BEF_DEL_DIFF.Length > 6 || !CommonUtils.IsNumber(insertModel.BEF_DEL_DIFF))
                {
                    requestEntity.msg = "最早交货期偏移量不可为空且长度不可超过6或不是数字！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (string.IsNullOrEmpty(insertModel.AFT_DEL_DIFF) || insertModel.AFT_DEL_DIFF.Length > 6 || !CommonUtils.IsNumber(insertModel.AFT_DEL_DIFF))
                {
                    requestEntity.msg = "最晚交货期偏移量不可为空且长度不可超过6或不是数字！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                // A null PRIORITY is allowed, and an empty string passes too because its length is
                // 0.
                if (insertModel.PRIORITY != null && insertModel.PRIORITY.Length > 1)
                {
                    requestEntity.msg = "优先级长度不可超过1！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                // Mapping runs after validation and only for the two exact labels; any other
                // value, such as a code already sent as "C", is stored unchanged.
                if (!string.IsNullOrWhiteSpace(insertModel.SUB_KND))
                {
                    if (insertModel.SUB_KND == "完全替代")
                    {
                        insertModel.SUB_KND = "C";
                    }
                    if (insertModel.SUB_KND == "部分替代")
                    {
                        insertModel.SUB_KND = "P";
                    }

                }
                #endregion

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The model is inserted as received after the mapping. If db.Insert reports
                    // zero rows, msg and code keep the values a new RequestEntity holds.
                    if (db.Insert(insertModel) > 0)
                    {
                        requestEntity.msg = "操作成功";
                        requestEntity.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("AddWarehouseManagement 报错 : ", ex);
            }
            return requestEntity;
        }
        /// <summary>
        /// 更新 余材替代仓库管理数据
        /// </summary>
        /// <returns></returns>
        [HttpPost, Route("hotRoll/updWarehouseManagement")]
        public RequestEntity UpdRemainingSteelWarehouse(IList<REMA_PLA_SUBSI_WAREH_MANAGE> requestData)
        {
            RequestEntity requestEntity = new RequestEntity();
            DataTable dt = new DataTable();
            StringBuilder updateSql = new StringBuilder();
            DateTime now = DateTime.Now;
            // Item 0 supplies the PK of the row to change and item 1 the new values, so the list
            // needs at least two elements. The stamp and the checks run before the try block, so
            // an index or null error here does not become a code "0" response.
            requestData[1].UPD_DATE = now.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = now.ToString("HHmmss");
            #region 数据有效性验证
            if (string.IsNullOrEmpty(requestData[1].WAREH_MANAGE_CLASS) || requestData[1].WAREH_MANAGE_CLASS.Length > 100)
            {
                requestEntity.msg = "仓库类别不可为空且长度不可超过100！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (string.IsNullOrEmpty(requestData[1].SUB_KND) || requestData[1].SUB_KND.Length > 9)
            {
                requestEntity.msg = "替代类型不可为空且长度不可超过9！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (string.IsNullOrEmpty(requestData[1].BEF_DEL_DIFF) || requestData[1].BEF_DEL_DIFF.Length > 6 || !CommonUtils.IsNumber(requestData[1].BEF_DEL_DIFF))
            {
                requestEntity.msg = "最早交货期偏移量不可为空且长度不可超过6或不是数字！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (string.IsNullOrEmpty(requestData[1].AFT_DEL_DIFF) || requestData[1].AFT_DEL_DIFF.Length > 6 || !CommonUtils.IsNumber(requestData[1].AFT_DEL_DIFF))
            {
                requestEntity.msg = "最晚交货期偏移量不可为空且长度不可超过6或不是数字！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (requestData[1].PRIORITY != null && requestData[1].PRIORITY.Length > 1)
            {
                requestEntity.msg = "优先级长度不可超过！";
                requestEntity.code = "0";
                return requestEntity;
            }
            
            // Update also requires RATE to be present, numeric and at most 6 characters, in
            // addition to the checks the add endpoint makes.
            if (string.IsNullOrEmpty(requestData[1].RATE) || requestData[1].RATE.Length > 6 || !CommonUtils.IsNumber(requestData[1].RATE))
            {
                requestEntity.msg = "替代率不可为空且长度不可超过6或不是数字！";
                requestEntity.code = "0";
                return requestEntity;
            }
            #endregion
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Label mapping runs after validation, so SUB_KND is length-checked in its
                    // label form.
                    if (!string.IsNullOrWhiteSpace(requestData[1].SUB_KND))
                    {
                        if (requestData[1].SUB_KND == "完全替代")
                        {
                            requestData[1].SUB_KND = "C";
                        }
                        if (requestData[1].SUB_KND == "部分替代")
                        {
                            requestData[1].SUB_KND = "P";
                        }
                    }
                    // Every editable column is overwritten from item 1, including EXP_DATE,
                    // SPECIAL_RATE and PROC_CD, which no check covers; a null in any field is
                    // written as ''. The INS_* fields keep their stored values.
                    string updateSql2 = " UPDATE REMA_PLA_SUBSI_WAREH_MANAGE SET " +
                            $"  WAREH_MANAGE_CLASS = '{EscapeSql(requestData[1].WAREH_MANAGE_CLASS)}', SUB_KND ='{EscapeSql(requestData[1].SUB_KND)}', " +
                            $"BEF_DEL_DIFF ='{EscapeSql(requestData[1].BEF_DEL_DIFF)}', AFT_DEL_DIFF ='{EscapeSql(requestData[1].AFT_DEL_DIFF)}',UPD_DATE ='{EscapeSql(requestData[1].UPD_DATE)}',UPD_TIME='{EscapeSql(requestData[1].UPD_TIME)}',UPD_EMP = '{EscapeSql(requestData[1].UPD_EMP)}'," +
                            $"PRIORITY='{EscapeSql(requestData[1].PRIORITY)}',RATE='{EscapeSql(requestData[1].RATE)}',EXP_DATE='{EscapeSql(requestData[1].EXP_DATE)}',SPECIAL_RATE='{EscapeSql(requestData[1].SPECIAL_RATE)}' ,PROC_CD='{EscapeSql(requestData[1].PROC_CD)}'" +
                            $"WHERE PK = '{EscapeSql(requestData[0].PK)}' ";
                    // When no row has item 0's PK, zero rows are affected, and that is reported
                    // with code "0".
                    if (db.Execute(updateSql2) > 0)
                    {
                        requestEntity.msg = "操作成功";
                        requestEntity.code = "1";
                    }
                    else
                    {
                        requestEntity.msg = "数据未发生改变，请确认后重试！";
                        requestEntity.code = "0";
                    }
                }
                return requestEntity;
            }
            catch (Exception ex)
            {
                // Any exception from the context or the UPDATE becomes code "0" with a generic
                // message; the details go only to the log.
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("UpdWarehouseManagement 报错", ex);
                return requestEntity;
            }
        }
        /// <summary>
        /// 删除 余材替代仓库管理数据
        /// </summary>
        /// <returns></returns>
        [HttpPost, Route("hotRoll/delWarehouseManagement")]
        public RequestEntity DelRemainingSteelWarehouse(REMA_PLA_SUBSI_WAREH_MANAGE delModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder deleteSql = new StringBuilder();

            try
            {
                // Deletes by PK alone; WHERE 1=1 keeps the AND-chaining form of the other
                // statements.
                deleteSql.AppendLine(@"DELETE FROM REMA_PLA_SUBSI_WAREH_MANAGE WHERE 1=1 ");
                deleteSql.AppendLine($"AND PK = '{EscapeSql(delModel.PK)}' ");

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The affected-row count is not checked, so a PK that matches nothing still
                    // returns code "1".
                    db.Execute(deleteSql.ToString());
                    requestEntity.msg = "操作成功";
                    requestEntity.code = "1";
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("DelWarehouseManagement 报错", ex);
            }
            return requestEntity;
        }
    }
}
