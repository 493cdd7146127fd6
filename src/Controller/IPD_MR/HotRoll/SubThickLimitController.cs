/*
 * Exposes HTTP POST endpoints for listing, adding, updating and deleting rows of the
 * SUBS_THICK_LIMIT table, which holds plant, slab thickness, rolling thickness limits and steel
 * grade. Incoming values are checked by ParameterCalibration, then GetCheckString builds a
 * duplicate-lookup query from the key columns. Add and update run that lookup before writing. Each
 * endpoint opens its own IDbContext named "db" and returns a RequestEntity whose code is "1" on
 * success and "0" on failure, with a message in msg.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web.Http;
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR;
using dorrodor.IPD.Entity.IPD_MR.HotRoll;
using dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs;
using log4net;
using SOA.Objects;
using SOA.Persistent;

namespace dorrodor.IPD.Controller.IPD_MR.HotRoll
{
    /// <summary>
    /// Every route below is combined with this prefix, so the query endpoint is reached at
    /// ipd/ipdMr/hotRoll/getSubThickLimit.
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class SubThickLimitController : ApiController
    {
        /// <summary>
        /// A single static logger, named after this controller type, is shared by all requests; it
        /// records only exceptions caught in the endpoints.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Doubles each single quote so a value stays inside one quoted SQL literal, for example
        /// O'K becomes O''K. A null input returns null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Returns false after writing a message and code "0" into result on the first rule broken,
        /// otherwise true. PLT is required and at most 2 characters. The three thickness fields are
        /// optional, but when present they must pass CommonUtils.IsNumber and fit a character
        /// limit. The limit counts the decimal point, so "123.4567" (8 characters) passes for
        /// SLAB_THICK while "1234.5678" (9) does not.
        /// </summary>
        public bool ParameterCalibration(SUBS_THICK_LIMIT cncs, RequestEntity result)
        {
            if (string.IsNullOrEmpty(cncs.PLT) || cncs.PLT.Length > 2)
            {
                result.msg = "工厂代码不可为空且长度不可超过2！";
                result.code = "0";
                return false;
            }
            else
            {
                // This if has no braces, so its body is the whole nested if that follows. An empty
                // SLAB_THICK skips the numeric and length checks entirely.
                if (!String.IsNullOrEmpty(cncs.SLAB_THICK))

                    if (!(CommonUtils.IsNumber(cncs.SLAB_THICK) && cncs.SLAB_THICK.Length <= 8))
                    {
                        result.msg = "坯料厚度是不可超过8的数字！";
                        result.code = "0";
                        return false;
                    }
                if (!String.IsNullOrEmpty(cncs.THK_MIN))
                    if (!(CommonUtils.IsNumber(cncs.THK_MIN) && cncs.THK_MIN.Length <= 6))
                    {
                        result.msg = "轧制厚度最小值是不可超过6的数字！";
                        result.code = "0";
                        return false;
                    }
                if (!String.IsNullOrEmpty(cncs.THK_MAX))
                    if (!(CommonUtils.IsNumber(cncs.THK_MAX) && cncs.THK_MAX.Length <= 6))
                    {
                        result.msg = "轧制厚度最大值是不可超过6的数字！";
                        result.code = "0";
                        return false;
                    }
                return true; 
            }
        }
        
        /// <summary>
        /// Builds one AND clause per key column: PLT, SLAB_THICK, THK_MIN, THK_MAX and STLGRD. An
        /// empty or null optional field becomes IS NULL rather than = '', so a row stored without
        /// that value still matches. For example, PLT "A1" with no SLAB_THICK yields " AND PLT =
        /// 'A1'" and " AND SLAB_THICK IS NULL".
        /// </summary>
        public string GetPrimaryKeyString(SUBS_THICK_LIMIT primaryKeyEntity)
        {
            StringBuilder sbPrimaryString = new StringBuilder();
            // PLT always gets an equality test, with no IS NULL branch, because
            // ParameterCalibration requires it for validated input.
            sbPrimaryString.AppendLine(" AND PLT = '" + EscapeSqlValue(primaryKeyEntity.PLT) + "'");
            sbPrimaryString.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.SLAB_THICK) ? " AND SLAB_THICK IS NULL" : " AND SLAB_THICK = '" + EscapeSqlValue(primaryKeyEntity.SLAB_THICK) + "'");
            sbPrimaryString.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.THK_MIN) ? " AND THK_MIN IS NULL" : " AND THK_MIN = '" + EscapeSqlValue(primaryKeyEntity.THK_MIN) + "'");
            sbPrimaryString.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.THK_MAX) ? " AND THK_MAX IS NULL" : " AND THK_MAX = '" + EscapeSqlValue(primaryKeyEntity.THK_MAX) + "'");
            sbPrimaryString.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.STLGRD) ? " AND STLGRD IS NULL" : " AND STLGRD = '" + EscapeSqlValue(primaryKeyEntity.STLGRD) + "'");
            return sbPrimaryString.ToString();
        }

        
        /// <summary>
        /// "WHERE 1=1" lets every clause from GetPrimaryKeyString start with AND.
        /// </summary>
        public string GetCheckString( SUBS_THICK_LIMIT checkEntity)
        {
            string sql = @"SELECT * FROM SUBS_THICK_LIMIT WHERE 1=1 " + GetPrimaryKeyString(checkEntity);
            return sql;
        }
        
        /// <summary>
        ///   获取配置信息.
        /// </summary>
        [HttpPost]
        [Route("hotRoll/getSubThickLimit")]
        public RequestEntity GetSubThickLimit(SubsThickLimitQueryArgs queryArgs)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder sbStr = new StringBuilder();
            DataTable checkDt = new DataTable();
            
            // Missing INS_DATE or INS_TIME parts are replaced by fixed defaults through NVL, so
            // TO_DATE always receives a full date-time string. UPD_DATE and UPD_TIME get no such
            // default.
            sbStr.AppendLine(@"SELECT   PK , PLT ,  SLAB_THICK , THK_MIN , THK_MAX ,TO_DATE(NVL(INS_DATE, '19910101') || NVL(INS_TIME, '000000'), 'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP,STLGRD FROM  SUBS_THICK_LIMIT WHERE 1 = 1 ");
            // A null queryArgs returns the whole table, ordered.
            if (queryArgs != null)
            {
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    sbStr.AppendLine(" AND PLT LIKE '%" + EscapeSqlValue(queryArgs.PLT) + "%'");
                // Numeric bounds are added without quotes, and only when the text passes
                // CommonUtils.IsNumber. Any other value drops that filter silently instead of
                // failing.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_SLAB_THICK) && CommonUtils.IsNumber(queryArgs.START_SLAB_THICK))
                    sbStr.AppendLine(" AND SLAB_THICK  >=" + queryArgs.START_SLAB_THICK);
                if (!string.IsNullOrWhiteSpace(queryArgs.END_SLAB_THICK) && CommonUtils.IsNumber(queryArgs.END_SLAB_THICK))
                    sbStr.AppendLine(" AND SLAB_THICK  <=" + queryArgs.END_SLAB_THICK);
                
                
                // THK_MIN is compared as a lower bound and THK_MAX as an upper bound, so a row
                // matches only if its whole range lies inside the requested one.
                if (!string.IsNullOrWhiteSpace(queryArgs.THK_MIN) && CommonUtils.IsNumber(queryArgs.THK_MIN))
                    sbStr.AppendLine(" AND THK_MIN  >=" + queryArgs.THK_MIN);
                if (!string.IsNullOrWhiteSpace(queryArgs.THK_MAX) && CommonUtils.IsNumber(queryArgs.THK_MAX))
                    sbStr.AppendLine(" AND THK_MAX  <=" + queryArgs.THK_MAX);
                
                // A time that converts to "0001/1/1 0:00:00" is treated as not supplied. The start
                // filter joins INS_DATE and INS_TIME, while the end filter uses INS_DATE alone.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sbStr.AppendLine(" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('"+CommonUtils.ObjectToStr(queryArgs.START_TIME)+"','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sbStr.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('"+CommonUtils.ObjectToStr(queryArgs.END_TIME)+"','yyyy-mm-dd hh24:mi:ss')");
            }
            try
            {
                using (IDbContext dac = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The ORDER BY is appended inside the using block, after all filters, so it
                    // stays the last clause.
                    sbStr.AppendLine("Order By PLT ,SLAB_THICK ");
                    // The same SQL runs twice. The DataTable result is used only to count rows,
                    // and the typed result becomes the response data.
                    checkDt = dac.Query(sbStr.ToString());
                    requestEntity.data = dac.Query<SUBS_THICK_LIMIT>(sbStr.ToString());
                    // Both outcomes return code "1"; an empty result differs only in its message.
                    if (checkDt.Rows.Count > 0)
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
            catch (Exception e)
            {
                // Connection, SQL and mapping errors all produce the same generic message and code
                // "0"; details go only to the log.
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetSubThickLimit 报错", e);
            }
            return requestEntity;
        }

        /// <summary>
        ///   新增数据.
        /// </summary>
        [HttpPost]
        [Route("hotRoll/addSubThickLimit")]
        public RequestEntity AddSubThickLimit(SUBS_THICK_LIMIT insertModel)
        {
            RequestEntity requestEntity = new RequestEntity();

            // The timestamp is taken once, so date and time come from the same moment.
            DateTime dateTimeNow = DateTime.Now;

            try
            {
                // The check is inside the try, so an exception thrown while validating is also
                // reported as a database error.
                if (!ParameterCalibration(insertModel, requestEntity))
                    return requestEntity;
                // Insert stamps use compact formats, yyyyMMdd and HHmmss, which the query endpoint
                // joins back together before parsing.
                insertModel.INS_DATE = dateTimeNow.ToString("yyyyMMdd"); 
                insertModel.INS_TIME = dateTimeNow.ToString("HHmmss"); 
                
                using (IDbContext dac = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    string checksql = GetCheckString(insertModel);     
                    DataTable checkDt = dac.Query(checksql);
                    // Any existing row with the same five key values blocks the insert, even when
                    // the optional fields are all empty.
                    if (checkDt.Rows.Count > 0)
                    {
                        requestEntity.msg = "数据已存在，请确认后重试！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }
                    // If Insert reports zero rows, neither msg nor code is set before returning.
                    if (dac.Insert(insertModel) > 0)
                    {
                        requestEntity.msg = "操作成功";
                        requestEntity.code = "1";
                    }
                }
            }
            catch (Exception e)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("AddSubThickLimit 报错 : ", e);
            }
            return requestEntity;
        }

        /// <summary>
        ///   修改数据.
        /// </summary>
        [HttpPost]
        [Route("hotRoll/updSubThickLimit")]
        public RequestEntity UpdSubThickLimit(IList<SUBS_THICK_LIMIT> requestData)
        {
            RequestEntity requestEntity = new RequestEntity();

            DataTable checkDt = new DataTable();
            DataTable checkDt2 = new DataTable();
            StringBuilder sbStr = new StringBuilder();
            StringBuilder sbStr2 = new StringBuilder();
            DateTime dateTimeNow = DateTime.Now;
            // The update stamp is written onto the new values before validation. A rejected
            // request therefore returns without touching the database.
            requestData[1].UPD_DATE = dateTimeNow.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = dateTimeNow.ToString("HHmmss");
            
            // Only the new values are validated; the original row is used only to build the lookup
            // and its PK.
            if (!ParameterCalibration(requestData[1], requestEntity))
                return requestEntity;
            
            try
            {
                using (IDbContext dac = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    string checkSql = GetCheckString(requestData[1]); 
                    // Looks up the rows matching the original key, so that result can be compared
                    // with rows matching the new key.
                    string checkSql2 = GetCheckString(requestData[0]); 
                    checkDt = dac.Query(checkSql);
                    checkDt2 = dac.Query(checkSql2);
                    
                    
                    
                    // A match on the new key blocks the update unless CommonUtils.CompareDataTable
                    // reports both lookups as equal. In that case the match is the row being
                    // edited, for example when only UPD_EMP changes.
                    if (checkDt.Rows.Count > 0 && !CommonUtils.CompareDataTable(checkDt,checkDt2))
                    {
                        requestEntity.msg = "相同数据已存在，请确认后重试！";
                        requestEntity.code = "0";
                    }
                    else
                    {
                        // Every column is written as a quoted literal, including the thickness
                        // values. An empty optional field is stored as '' here, whereas
                        // GetPrimaryKeyString looks for it with IS NULL.
                        string setSql = @"UPDATE SUBS_THICK_LIMIT SET " +
                                           $"  PLT = '{EscapeSqlValue(requestData[1].PLT)}' , SLAB_THICK = '{EscapeSqlValue(requestData[1].SLAB_THICK)}' , THK_MIN = '{EscapeSqlValue(requestData[1].THK_MIN)}' ," +
                                           $"THK_MAX = '{EscapeSqlValue(requestData[1].THK_MAX)}' ,  UPD_DATE = '{requestData[1].UPD_DATE}' , UPD_TIME='{requestData[1].UPD_TIME}',UPD_EMP = '{EscapeSqlValue(requestData[1].UPD_EMP)}' ,STLGRD='{EscapeSqlValue(requestData[1].STLGRD)}' " +
                                           " WHERE 1 = 1 ";
                                           
                        // The target row is chosen by the original row's PK, not by its key
                        // columns, so changing the key fields still updates the same row.
                        string whereSql = $" AND PK = {requestData[0].PK}";
                        
                        
                        // Zero affected rows, for example when the PK no longer exists, is
                        // reported as code "0".
                        if (dac.Execute(setSql + whereSql) > 0)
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
                    
                }
            }
            catch (Exception e)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("UpdSubThickLimit 报错", e);
            }

            return requestEntity;
        }

        /// <summary>
        ///   删除数据.
        /// </summary>
        [HttpPost]
        [Route("hotRoll/delSubThickLimit")]
        public RequestEntity DelSubThickLimit(SUBS_THICK_LIMIT delModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder str = new StringBuilder();
            try
            {
                
                // The two AppendLine calls leave a line break between AND and the PK condition,
                // which SQL treats as whitespace.
                str.AppendLine("DELETE FROM SUBS_THICK_LIMIT WHERE 1=1 AND");
                str.AppendLine(String.Format("PK = {0}", delModel.PK));
                using (IDbContext dbContext = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The affected-row count is not read, so deleting a PK that does not exist
                    // still returns code "1".
                    dbContext.Execute(str.ToString());
                    requestEntity.msg = "操作成功";
                    requestEntity.code = "1";
                }
            }
            catch (Exception e)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("DelSubThickLimit 报错", e);
            }
            return requestEntity;
        }
    }
}
