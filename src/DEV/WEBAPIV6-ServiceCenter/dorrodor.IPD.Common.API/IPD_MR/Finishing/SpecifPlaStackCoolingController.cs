 /*
  * Serves HTTP POST endpoints under ipd/ipdMr that query, add, update and delete
  * SPECIF_PLA_STACK_COOLING rows. Each answer is a RequestEntity whose code is "1" on success and
  * "0" on a rejected or failed request. Add and update first run ParameterCalibration, which
  * writes the first failed rule into the caller's RequestEntity. Duplicates are found through
  * GetCheckString, which places the WHERE fragment from GetPrimaryKeyString, built on PLT,
  * PLATE_THK_MIN, PLATE_THK_MAX and COILING_TIME, after a SELECT. Add refuses any match, and
  * update refuses a match that CommonUtils.CompareDataTable does not equate with the rows of the
  * record being edited. Each endpoint opens its own IDbContext named "db" from ObjectContainer.
  */
 using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web.Http;
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.Finishing;
using dorrodor.IPD.Entity.IPD_MR.Finishing.QueryArgs;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SOA.Objects;
using SOA.Persistent;

namespace dorrodor.IPD.Controller.IPD_MR.Finishing
{
    [RoutePrefix("ipd/ipdMr")]
    public class SpecifPlaStackCoolingController : ApiController
    {
        #region -- Private members --
        /// <summary>
        /// One logger is shared by all instances and named after this controller through
        /// reflection.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// SQL 字符串值转义
        /// </summary>
        private static string EscapeSql(object value)
        {
            // Doubles single quotes so the text can sit inside a '...' literal. A null value
            // becomes an empty string through Convert.ToString.
            return Convert.ToString(value).Replace("'", "''");
        }
        #endregion

        #region -- Public methods --
        /// <summary>
        /// 工厂代码不可为空 (2) ,钢板厚度最小值不可为空 (4）
        ///  钢板厚度最大值不可为空 (4), 堆冷时长不可为空 (4)
        /// </summary>
        public bool ParameterCalibration(SPECIF_PLA_STACK_COOLING cncs, RequestEntity result)
        {
            // Rules are checked in order, and the first failure fills result and returns false.
            // The three numeric fields must also pass CommonUtils.IsNumber. Length here is plain
            // string Length, so a four-character value passes and a five-character one fails.
            if (string.IsNullOrEmpty(cncs.PLT) || cncs.PLT.Length > 2)
            {
                result.msg = "工厂代码不可为空且长度不可超过2！";
                result.code = "0";
                return false;
            }
            if (string.IsNullOrEmpty(cncs.PLATE_THK_MIN) || !CommonUtils.IsNumber(cncs.PLATE_THK_MIN) || cncs.PLATE_THK_MIN.Length > 4)
            {
                result.msg = "钢板厚度最小值不可为空且是长度不可超过4的数字！";
                result.code = "0";
                return false;
            }
            if (string.IsNullOrEmpty(cncs.PLATE_THK_MAX) || !CommonUtils.IsNumber(cncs.PLATE_THK_MAX) || cncs.PLATE_THK_MAX.Length > 4)
            {
                result.msg = "钢板厚度最大值不可为空且是长度不可超过4的数字！";
                result.code = "0";
                return false;
            }
            if (string.IsNullOrEmpty(cncs.COILING_TIME) || !CommonUtils.IsNumber(cncs.COILING_TIME) || cncs.COILING_TIME.Length > 4)
            {
                result.msg = "堆冷时长不可为空且是长度不可超过4的数字！";
                result.code = "0";
                return false;
            }
            // Only presence, numeric form and length are checked; the minimum and maximum
            // thickness are not compared with each other.
            return true;
        }

        #region -- 主键查询字符串--
        /// <summary>
        /// 主键查询字符串
        /// </summary>
        /// <param name="primaryKeyEntity"></param>
        /// <returns></returns>
        public string GetPrimaryKeyString(SPECIF_PLA_STACK_COOLING primaryKeyEntity)
        {
            // Builds one AND clause per field of the four-field key and leaves PK out, so every
            // row sharing those values matches. All values are quoted as strings after EscapeSql,
            // so a null field becomes = ''.
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(" AND PLT = '" + EscapeSql(primaryKeyEntity.PLT) + "'");
            sb.AppendLine(" AND PLATE_THK_MIN = '" + EscapeSql(primaryKeyEntity.PLATE_THK_MIN) + "'");
            sb.AppendLine(" AND PLATE_THK_MAX = '" + EscapeSql(primaryKeyEntity.PLATE_THK_MAX) + "'");
            sb.AppendLine(" AND COILING_TIME = '" + EscapeSql(primaryKeyEntity.COILING_TIME) + "'");

            return sb.ToString();
        }
        #endregion

        #region -- 检查是否存在同样内容字符串--
        /// <summary>
        /// 检查是否存在同样内容字符串
        /// </summary>
        /// <param name="checkEntity"></param>
        /// <returns></returns>
        public string GetCheckString(SPECIF_PLA_STACK_COOLING checkEntity)
        {
            // Returns a full SELECT * over the rows that share the four key values. Callers only
            // count its rows or compare its result tables.
            string checkString = "SELECT * FROM SPECIF_PLA_STACK_COOLING WHERE 1=1 " + GetPrimaryKeyString(checkEntity);

            return checkString;
        }
        #endregion

        /// <summary>
        /// 钢板堆冷-获取钢板堆冷
        /// </summary>
        /// <param name="queryArgs">查询条件</param>
        /// <returns></returns>
        [HttpPost]
        [Route("finishing/getSpecifPlaStackCooling")]
        public RequestEntity GetSpecifPlaStackCooling(SpecifPlaStackCoolingQueryArgs queryArgs)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder querySql = new StringBuilder();
            DataTable table = new DataTable();
            // Date and time columns are concatenated inside to_date so INS_DATE and UPD_DATE come
            // back as timestamps. WHERE 1 = 1 lets each optional filter begin with AND.
            querySql.AppendLine("SELECT PK , PLT , PLATE_THK_MIN , PLATE_THK_MAX , COILING_TIME " +
                ",to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE" +
                " ,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP" +
                " FROM  SPECIF_PLA_STACK_COOLING WHERE 1 = 1 ");

            // A null body adds no filters and returns every row. PLT is matched as a substring
            // with LIKE.
            if (queryArgs != null)
            {
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    querySql.AppendLine(" AND PLT LIKE '%" + EscapeSql(queryArgs.PLT) + "%'");
                // Numeric filters are appended unquoted and only when CommonUtils.IsNumber accepts
                // the text, so a non-numeric bound is dropped rather than rejected. Together the
                // two thickness filters keep rows whose whole range lies inside [x, y]; e.g. x=10
                // and y=40 keep a 12–30 row but not an 8–30 row.
                if (!string.IsNullOrWhiteSpace(queryArgs.PLATE_THK_MIN) && CommonUtils.IsNumber(queryArgs.PLATE_THK_MIN))
                    querySql.AppendLine(" AND PLATE_THK_MIN  >=" + queryArgs.PLATE_THK_MIN);
                if (!string.IsNullOrWhiteSpace(queryArgs.PLATE_THK_MAX) && CommonUtils.IsNumber(queryArgs.PLATE_THK_MAX))
                    querySql.AppendLine(" AND PLATE_THK_MAX  <=" + queryArgs.PLATE_THK_MAX);
                // START_COILING_TIME and END_COILING_TIME bound the same COILING_TIME column from
                // below and above.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_COILING_TIME) && CommonUtils.IsNumber(queryArgs.START_COILING_TIME))
                    querySql.AppendLine(" AND COILING_TIME  >=" + queryArgs.START_COILING_TIME);
                if (!string.IsNullOrWhiteSpace(queryArgs.END_COILING_TIME) && CommonUtils.IsNumber(queryArgs.END_COILING_TIME))
                    querySql.AppendLine(" AND COILING_TIME  <=" + queryArgs.END_COILING_TIME);
                // The time bounds are skipped when empty or equal to the text of an unset
                // DateTime, so omitted dates do not filter on year 1.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    querySql.AppendLine(" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    querySql.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
            }
            
            try
            {
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Rows are sorted by plant only, and the order within a plant is not fixed by
                    // this query.
                    querySql.AppendLine("Order By PLT   ");
                    // The SQL runs twice. The DataTable only chooses the message, and the typed
                    // list is returned as data; an empty result still gets code "1".
                    table = db.Query(querySql.ToString());
                    requestEntity.data = db.Query<SPECIF_PLA_STACK_COOLING>(querySql.ToString());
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
                logger.Error("GetSpecifPlaStackCooling 报错", ex);
            }
            return requestEntity;
        }
        
        /// <summary>
        /// 新增记录
        /// </summary>
        /// <param name="insertModel">新增的钢板堆冷记录</param>
        /// <returns></returns>
        [HttpPost]
        [Route("finishing/addSpecifPlaStackCooling")]
        public RequestEntity AddSpecifPlaStackCooling(SPECIF_PLA_STACK_COOLING insertModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            DateTime dateTimeNow = DateTime.Now;
            try
            {
                //验证传入的值是否合规
                if (!ParameterCalibration(insertModel, requestEntity))
                {
                    return requestEntity;
                }
                #region -- Update Information --
                // Both stamps come from one DateTime.Now reading; e.g. 2:05:09 pm gives INS_TIME
                // 140509.
                insertModel.INS_DATE = dateTimeNow.ToString("yyyyMMdd");
                insertModel.INS_TIME = dateTimeNow.ToString("HHmmss");
                #endregion
                #region -- Execute insert --
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    //检查新增条件是否已存在  是：提示 无：新增
                    DataTable dataTable = db.Query(GetCheckString(insertModel));
                    // Any existing row with the same four key values blocks the insert, whatever
                    // its PK.
                    if (dataTable.Rows.Count > 0)
                    {
                        // 数据已存在  end 
                        requestEntity.msg = "数据已存在，请确认后重试！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }
                    else
                    {
                        // 数据不存在，新增
                        if (db.Insert(insertModel) > 0)
                        {
                            // If Insert affects no row, msg and code keep the RequestEntity
                            // defaults.
                            requestEntity.msg = "操作成功";
                            requestEntity.code = "1";
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("AddSpecifPlaStackCooling 报错 : ", ex);
            }
            return requestEntity;
        }

        /// <summary>
        /// 钢板堆冷更新
        /// </summary>
        /// <param name="requestData">[0]：修改前记录，[1]：修改后记录</param>
        /// <returns></returns>
        [HttpPost]
        [Route("finishing/updSpecifPlaStackCooling")]
        public RequestEntity UpdSpecifPlaStackCooling(IList<SPECIF_PLA_STACK_COOLING> requestData)
        {
            RequestEntity requestEntity = new RequestEntity();
            DataTable dtAfter = new DataTable();
            DataTable dtBefore = new DataTable();
            StringBuilder sqlWhere = new StringBuilder();
            StringBuilder sqlExecute = new StringBuilder();
            DateTime dateTimeNow = DateTime.Now;
            // requestData[0] is the record before editing and [1] the edited one. The list must
            // hold both; a shorter list throws here, before the try block.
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

                        // Both versions are looked up by their four key values. The edit is
                        // refused only when the new values match some row and CompareDataTable
                        // does not treat that result as equal to the rows found for the old
                        // values. A matching row therefore blocks the update unless
                        // CompareDataTable equates it with the original record's rows.
                        dtAfter = db.Query(GetCheckString(requestData[1]));
                        dtBefore = db.Query(GetCheckString(requestData[0]));
                        if (dtAfter.Rows.Count > 0 && !CommonUtils.CompareDataTable(dtAfter, dtBefore))
                        {
                            // 数据已存在  end 
                            requestEntity.msg = "数据已存在，请确认后重试！";
                            requestEntity.code = "0";
                        }
                        else
                        {
                            // Every listed column is overwritten from requestData[1]. The target
                            // row is chosen by the PK of requestData[0], inserted unquoted. Zero
                            // affected rows, e.g. a PK that no longer exists, gives the
                            // unchanged-data message with code "0".
                            if (db.Execute("UPDATE SPECIF_PLA_STACK_COOLING SET " +
                                string.Format("  PLT = '{0}' , PLATE_THK_MIN = '{1}' , PLATE_THK_MAX = '{2}' , COILING_TIME = '{3}'  , UPD_DATE = '{4}' , UPD_TIME='{5}',UPD_EMP = '{6}' " +
                                "  WHERE 1 = 1 ", EscapeSql(requestData[1].PLT), EscapeSql(requestData[1].PLATE_THK_MIN), EscapeSql(requestData[1].PLATE_THK_MAX), EscapeSql(requestData[1].COILING_TIME), requestData[1].UPD_DATE, requestData[1].UPD_TIME, EscapeSql(requestData[1].UPD_EMP))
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
                        }
                        // Returning inside the using still disposes the context.
                        return requestEntity;
                    }
                }
                catch (Exception ex)
                {
                    requestEntity.msg = "数据库错误！";
                    requestEntity.code = "0";
                    logger.Error("UpdSpecifPlaStackCooling 报错", ex);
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
        [Route("finishing/delSpecifPlaStackCooling")]
        public RequestEntity DelSpecifPlaStackCooling(SPECIF_PLA_STACK_COOLING delModel)
        {            
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder sqlExecute = new StringBuilder();
            try
            {            
                // With the next line the statement reads DELETE FROM SPECIF_PLA_STACK_COOLING
                // WHERE 1=1 AND PK = n. Only delModel.PK is used.
                sqlExecute.AppendLine("DELETE FROM SPECIF_PLA_STACK_COOLING" + " WHERE 1=1" + " AND");

                sqlExecute.AppendLine(string.Format("PK = {0}", delModel.PK));
                
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The affected row count is ignored, so deleting a PK that matches no row
                    // still reports success.
                    db.Execute(sqlExecute.ToString());
                    requestEntity.msg = "操作成功";
                    requestEntity.code = "1";
                }
            }
            catch (System.Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("DelSpecifPlaStackCooling 报错", ex);
            }
            return requestEntity;
        }
        #endregion
    }
}
