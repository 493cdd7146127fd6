/*
 * Exposes HTTP POST endpoints under ipd/ipdps that read, add, update and delete rows of the
 * BOF_WORK_TIME table. Each endpoint returns a RequestEntity whose code is "1" on success and "0"
 * on a rejected or failed request, with msg holding the text for the user. Add and update first
 * pass the record to ParameterCalibration, which writes the first failed rule into the same
 * RequestEntity so the endpoint can return it unchanged. Every endpoint gets its own IDbContext
 * named "db" from ObjectContainer inside a using block, builds SQL text by concatenation with
 * EscapeSql on string values, and logs exceptions through the shared static logger.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;

using dorrodor.IPD.Entity.IPD_MR.EquipmentMgt;
using dorrodor.IPD.Entity.IPD_MR.EquipmentMgt.QueryArgs;
using dorrodor.IPD.Service;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_MR.EquipmentMgt
{
    [RoutePrefix("ipd/ipdps")]
    public class BofWorkTimeController : ApiController
    {
        /// <summary>
        /// One logger is shared by all instances; its type comes from reflection, so log entries
        /// carry this controller's name.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// SQL 字符串值转义
        /// </summary>
        private static string EscapeSql(object value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'B
            // becomes O''B. Convert.ToString turns null into an empty string, so a null value
            // yields an empty literal.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 工厂代码不可为空且长度不可超过2,
        /// 炉座号为空不可超过20，
        /// 钢种为空且长度不可超 200
        /// 冶炼周期最小值为空且长度不可超8
        /// 冶炼周期最大值为空且长度不可超8        
        /// </summary>
        public bool ParameterCalibration(BOF_WORK_TIME cncs, RequestEntity result)
        {
            // Checks run in a fixed order and stop at the first failure, so only one message is
            // reported per call. Lengths are measured with CommonUtils.GetLength rather than
            // string.Length. Only presence and length are checked here, not numeric form or the
            // order of the two cycle bounds.
            if (string.IsNullOrEmpty(cncs.PLT) || CommonUtils.GetLength(cncs.PLT) > 2)
            {
                result.msg = "工厂代码不可为空且长度不可超过2！";
                result.code = "0";
                return false;
            }
            if (string.IsNullOrEmpty(cncs.FUR_NUM) || CommonUtils.GetLength(cncs.FUR_NUM) > 20)
            {
                result.msg = "炉座号不可为空且长度不可超过20！";
                result.code = "0";
                return false;
            }
            if (string.IsNullOrEmpty(cncs.STEEL_GRADE) || CommonUtils.GetLength(cncs.STEEL_GRADE) > 200)
            {
                result.msg = "钢种不可为空且长度不可超过200！";
                result.code = "0";
                return false;
            }
            if (string.IsNullOrEmpty(cncs.SMELTING_CYCLE_MIN) || CommonUtils.GetLength(cncs.SMELTING_CYCLE_MIN) > 8)
            {
                result.msg = "冶炼周期最小值不可为空且长度不可超过8！";
                result.code = "0";
                return false;
            }
            if (string.IsNullOrEmpty(cncs.SMELTING_CYCLE_MAX) || CommonUtils.GetLength(cncs.SMELTING_CYCLE_MAX) > 8)
            {
                result.msg = "冶炼周期最大值不可为空且长度不可超过8！";
                result.code = "0";
                return false;
            }
  
            // Reaching this line means all five fields are non-empty and within their length
            // limits.
            return true;
        }

        /// <summary>
        /// 炼钢冶炼周期设定-获取 冶炼周期
        /// </summary>
        /// <param name="queryArgs">查询条件</param>
        /// <returns></returns>
        [HttpPost]
        [Route("EquipmentMgt/getBofWorkTime")]
        public RequestEntity GetBofWorkTime(BofWorkTimeQueryArgs queryArgs)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder querySql = new StringBuilder();
            DataTable table = new DataTable();
            // Date and time are stored in separate columns and concatenated inside to_date, so
            // INS_DATE and UPD_DATE come back as full timestamps while the raw INS_TIME and
            // UPD_TIME columns are also selected. WHERE 1 = 1 lets every optional filter below
            // begin with AND.
            querySql.AppendLine("SELECT PK , PLT , FUR_NUM, STEEL_GRADE, SMELTING_CYCLE_MIN,SMELTING_CYCLE_MAX" +
                ",to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE" +
                " ,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP" +
                " FROM  BOF_WORK_TIME WHERE 1 = 1 ");

            // A null body adds no filters and returns all rows. Each filter is added only when its
            // argument has non-whitespace text: text fields use a substring LIKE match, and the
            // two cycle bounds use an exact string match.
            if (queryArgs != null)
            {
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    querySql.AppendLine(" AND PLT LIKE '%" + EscapeSql(queryArgs.PLT) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.FUR_NUM))
                    querySql.AppendLine(" AND FUR_NUM LIKE '%" + EscapeSql(queryArgs.FUR_NUM) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.STEEL_GRADE))
                    querySql.AppendLine(" AND STEEL_GRADE LIKE '%" + EscapeSql(queryArgs.STEEL_GRADE) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.SMELTING_CYCLE_MIN))
                    querySql.AppendLine(" AND SMELTING_CYCLE_MIN = '" + EscapeSql(queryArgs.SMELTING_CYCLE_MIN) + "'");
                if (!string.IsNullOrWhiteSpace(queryArgs.SMELTING_CYCLE_MAX))
                    querySql.AppendLine(" AND SMELTING_CYCLE_MAX = '" + EscapeSql(queryArgs.SMELTING_CYCLE_MAX) + "'");
                if (!string.IsNullOrWhiteSpace(queryArgs.STEEL_GRADE))
                    querySql.AppendLine(" AND STEEL_GRADE LIKE '%" + EscapeSql(queryArgs.STEEL_GRADE) + "%'");
                // The time bounds are skipped when their string form is empty or equals the text
                // of an unset DateTime, so a request that omits them does not filter on year 1.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    querySql.AppendLine(" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    querySql.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
            }
            try
            {
                // The context is disposed when the block ends, also when a query throws.
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY is appended here, after every filter, because it must close the
                    // statement.
                    querySql.AppendLine("Order By INS_DATE DESC  ");
                    // The same SQL runs twice. The DataTable only decides the message, and the
                    // typed list becomes the returned data.
                    table = db.Query(querySql.ToString());
                    requestEntity.data = db.Query<BOF_WORK_TIME>(querySql.ToString());
                    // An empty result still gets code "1" and differs only in msg, so in this
                    // method code "0" comes only from an exception.
                    if (table.Rows.Count > 0)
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
                logger.Error("GetBofWorkTime 报错", ex);
            }
            return requestEntity;
        }
        
        /// <summary>
        /// 新增记录
        /// </summary>
        /// <param name="insertModel">新增的冶炼周期记录</param>
        /// <returns></returns>
        [HttpPost]
        [Route("EquipmentMgt/addBofWorkTime")]
        public RequestEntity AddBofWorkTime(BOF_WORK_TIME insertModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            // The time is read once so INS_DATE and INS_TIME come from the same instant; e.g.
            // 2:05:09 pm gives INS_TIME 140509.
            DateTime dateTimeNow = DateTime.Now;
            try
            {
                //验证传入的值是否合规
                if (!ParameterCalibration(insertModel, requestEntity))
                {
                    // Validation has already filled msg and code, so the entity is returned
                    // without touching the database.
                    return requestEntity;
                }
                #region -- Update Information --
                insertModel.INS_DATE = dateTimeNow.ToString("yyyyMMdd");
                insertModel.INS_TIME = dateTimeNow.ToString("HHmmss");
                #endregion
                #region -- Execute insert --
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                        // If Insert reports zero rows, neither msg nor code is set, and the entity
                        // keeps whatever RequestEntity holds by default.
                        if (db.Insert(insertModel) > 0)
                        {
                            requestEntity.msg = "操作成功";
                            requestEntity.code = "1";
                        }
                }
                #endregion
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("AddBofWorkTime 报错 : ", ex);
            }
            return requestEntity;
        }

        /// <summary>
        /// 炼钢冶炼周期设定更新
        /// </summary>
        /// <param name="requestData">[0]：修改前记录，[1]：修改后记录</param>
        /// <returns></returns>
        [HttpPost]
        [Route("EquipmentMgt/updBofWorkTime")]
        public RequestEntity UpdBofWorkTime(IList<BOF_WORK_TIME> requestData)
        {            
            RequestEntity requestEntity = new RequestEntity();
            DataTable dtAfter = new DataTable();
            DataTable dtBefore = new DataTable();
            StringBuilder sqlWhere = new StringBuilder();
            StringBuilder sqlExecute = new StringBuilder();
            DateTime dateTimeNow = DateTime.Now;
            // requestData must hold two records. Index 0 supplies only the PK of the row to
            // change, and index 1 supplies the new values. The update stamp is set before
            // validation. An empty or one-element list throws here, outside the try, so it does
            // not become a "数据库错误" response.
            requestData[1].UPD_DATE = dateTimeNow.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = dateTimeNow.ToString("HHmmss");
            //验证传入的值是否合规
            if (!ParameterCalibration(requestData[1], requestEntity))
            {
                return requestEntity;
            }
            else
            {
                try
                {
                    using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                    {
                            // Every listed column is overwritten from requestData[1], and the row
                            // is chosen only by the PK of requestData[0], which is inserted
                            // unquoted as a number. Zero affected rows, e.g. when that PK no
                            // longer exists, is reported as unchanged data with code "0".
                            if (db.Execute("UPDATE BOF_WORK_TIME SET " +
                                string.Format("  PLT = '{0}' , FUR_NUM = '{1}' , STEEL_GRADE = '{2}' ,SMELTING_CYCLE_MIN = '{3}' , SMELTING_CYCLE_MAX = '{4}' " +
                                ",  UPD_DATE = '{5}' , UPD_TIME='{6}',UPD_EMP = '{7}' " +
                                "  WHERE 1 = 1 ", EscapeSql(requestData[1].PLT), EscapeSql(requestData[1].FUR_NUM), EscapeSql(requestData[1].STEEL_GRADE), EscapeSql(requestData[1].SMELTING_CYCLE_MIN), EscapeSql(requestData[1].SMELTING_CYCLE_MAX), requestData[1].UPD_DATE, requestData[1].UPD_TIME, EscapeSql(requestData[1].UPD_EMP))
                                //传入主键信息
                                + string.Format(" AND PK = {0}", requestData[0].PK)) > 0)
                            {
                                requestEntity.msg = "操作成功";
                                requestEntity.code = "1";
                            }
                            else
                            {
                                requestEntity.msg = "数据未发生改变，请确认后重试！";
                                requestEntity.code = "0";
                            }                        
                        // Returning inside the using still disposes the context.
                        return requestEntity;
                    }
                }
                catch (Exception ex)
                {
                    requestEntity.msg = "数据库错误！";
                    requestEntity.code = "0";
                    logger.Error("UpdBofWorkTime 报错", ex);
                    return requestEntity;
                }
            }
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="delModel">待删除的记录</param>
        /// <returns></returns>
        [HttpPost]
        [Route("EquipmentMgt/delBofWorkTime")]
        public RequestEntity DelBofWorkTime(BOF_WORK_TIME delModel)
        {            
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder sqlExecute = new StringBuilder();
            try
            {            
                // With the next line the statement reads DELETE FROM BOF_WORK_TIME WHERE 1=1 AND
                // PK = n. Only delModel.PK is used, and its other fields are ignored.
                sqlExecute.AppendLine("DELETE FROM BOF_WORK_TIME" + " WHERE 1=1" + " AND");

                sqlExecute.AppendLine(string.Format("PK = {0}", delModel.PK));
                
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                        // The affected row count is not checked, so a PK that matches no row still
                        // reports success.
                        db.Execute(sqlExecute.ToString());
                        requestEntity.msg = "操作成功";
                        requestEntity.code = "1";
                }
            }
            catch (System.Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("DelBofWorkTime 报错", ex);
            }
            return requestEntity;
        }
     }
}
