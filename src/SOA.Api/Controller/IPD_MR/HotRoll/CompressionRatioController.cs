/*
 * Serves HTTP POST endpoints that list, add, update and delete rows of the QP_PROD_RATIO table.
 * Each endpoint builds SQL text and runs it through an IDbContext resolved by the name "db". Add
 * and update first pass the row through ParameterCalibration, which writes the first failing
 * field's message into the shared RequestEntity. They then use GetCheckString to look for an
 * existing row with the same five key columns: PLT, STDSPEC, DELIVERY_STATUS, ORD_THK_MIN and
 * ORD_THK_MAX. Update and delete find their target row with the WHERE fragment from
 * GetPrimaryKeyString, and exceptions inside each endpoint's try block are logged and returned as
 * code "0".
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.HotRoll;
using dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_MR.HotRoll
{

    /// <summary>
    /// 压缩比表
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class CompressionRatioController : ApiController
    {
        /// <summary>
        /// Log对象
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);



        #region 功能方法

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        /// <param name="value">字段值</param>
        private static string SqlEscape(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal; for
            // example, O'K becomes O''K. A null value stays null and interpolates as an empty
            // string.
            return value?.Replace("'", "''");
        }
      
        /// <summary>
        /// 字段值校验
        /// </summary>
        /// <param name="cncs">字段值</param>
        /// <param name="result">返回值</param>
        public bool ParameterCalibration(QP_PROD_RATIO cncs, RequestEntity result)
        {

            // Checks run top to bottom and return at the first failure, so one call reports only
            // one message. The three key text fields are required and length-limited; for example,
            // a PLT of "ABC" (3 characters) fails here.
            if (string.IsNullOrEmpty(cncs.PLT) || cncs.PLT.Length > 2)
            {
                result.msg = "产线不可为空且长度不可超过2！";
                result.code = "0";
                return false;
            }
            else if (string.IsNullOrEmpty(cncs.STDSPEC) || cncs.STDSPEC.Length > 60)
            {
                result.msg = "标准编号不可为空且长度不可超过60！";
                result.code = "0";
                return false;
            }
            else if (string.IsNullOrEmpty(cncs.DELIVERY_STATUS) || cncs.DELIVERY_STATUS.Length > 15)
            {
                result.msg = "交货状态不可为空且长度不可超过15！";
                result.code = "0";
                return false;
            }
            else
            {
                // Optional numeric fields are checked only when non-empty. The length limit counts
                // characters of the text as sent, so "1000" fails a 3-character limit even though
                // it is numeric.
                if (!string.IsNullOrEmpty(cncs.IMPACT_TMP_MIN)) 
                { 
                if (!CommonUtils.IsNumber(cncs.IMPACT_TMP_MIN) || cncs.IMPACT_TMP_MIN.Length > 3)
                {
                    result.msg = "冲击温度下限是长度不可超过3的数字！";
                    result.code = "0";
                    return false;
                }
                }
                if (!string.IsNullOrEmpty(cncs.IMPACT_TMP_MAX))
                {
                    if (!CommonUtils.IsNumber(cncs.IMPACT_TMP_MAX) || cncs.IMPACT_TMP_MAX.Length > 3)
                    {
                        result.msg = "冲击温度上线是长度不可超过3的数字！";
                        result.code = "0";
                        return false;
                    }
                }
                // Unlike the impact and slab bounds, both order-thickness bounds are mandatory;
                // they are also two of the five columns GetPrimaryKeyString matches on.
                if ( string.IsNullOrEmpty(cncs.ORD_THK_MIN) || !CommonUtils.IsNumber(cncs.ORD_THK_MIN) || cncs.ORD_THK_MIN.Length > 6)
                {
                    result.msg = "订单厚度下限不可为空且长度不可超过6 或者不是数字！";
                    result.code = "0";
                    return false;
                }
                else if(string.IsNullOrEmpty(cncs.ORD_THK_MAX) || !CommonUtils.IsNumber(cncs.ORD_THK_MAX)  || cncs.ORD_THK_MAX.Length > 6 )
                {
                    result.msg = "订单厚度上限不可为空且长度不可超过6 或者不是数字！";
                    result.code = "0";
                    return false;
                }
                else
                {
                    if (!string.IsNullOrEmpty(cncs.THK_MIN))
                    {
                        if (!CommonUtils.IsNumber(cncs.THK_MIN) || cncs.THK_MIN.Length > 3)
                        {
                            result.msg = "坯料厚度下限是长度不可超过3的数字！";
                            result.code = "0";
                            return false;
                        }
                    }
                    if (!string.IsNullOrEmpty(cncs.THK_MAX))
                    {
                        if (!CommonUtils.IsNumber(cncs.THK_MAX) || cncs.THK_MAX.Length > 3)
                        {
                            result.msg = "坯料厚度上限是长度不可超过3的数字！";
                            result.code = "0";
                            return false;
                        }
                    }
                    // IF_ROLL, when given, must be exactly "Y" or "N"; the comparison is
                    // case-sensitive, so "y" is rejected.
                    if (!string.IsNullOrEmpty(cncs.IF_ROLL))
                    {
                        if (!("Y".Equals(cncs.IF_ROLL) || "N".Equals(cncs.IF_ROLL)))
                        {
                            result.msg = "是否允许倍宽轧制 只能是 Y(允许) 或 N(不允许) ！";
                            result.code = "0";
                            return false;
                        }
                    }
                    if (!string.IsNullOrEmpty(cncs.RATE))
                    {
                        if (!CommonUtils.IsNumber(cncs.RATE) || cncs.RATE.Length > 10)
                        {
                            result.msg = "有效压缩比是长度不可超过10的数字！";
                            result.code = "0";
                            return false;
                        }
                    }

                    // Reached only when every check passed; in that case result is left untouched.
                    return true;
                }
            }



        }

        /// <summary>
        /// 拼接主键语句
        /// </summary>
        /// <param name="primaryKeyEntity">主键实体</param>
        public string GetPrimaryKeyString(QP_PROD_RATIO primaryKeyEntity)
        {
            // Produces AND clauses to follow a WHERE 1=1, so that all five key columns must match.
            // Each value is escaped and compared as a quoted literal.
            StringBuilder sqlPrimaryKey = new StringBuilder();
            //慎重修改此处须知：自增主键不可加入判断，主键需要区别大小写避免歧义

            sqlPrimaryKey.AppendLine($" AND PLT = '{SqlEscape(primaryKeyEntity.PLT)}'");
            sqlPrimaryKey.AppendLine($" AND STDSPEC = '{SqlEscape(primaryKeyEntity.STDSPEC)}'");
            sqlPrimaryKey.AppendLine($" AND DELIVERY_STATUS = '{SqlEscape(primaryKeyEntity.DELIVERY_STATUS)}'");
            sqlPrimaryKey.AppendLine($" AND ORD_THK_MIN = '{SqlEscape(primaryKeyEntity.ORD_THK_MIN)}'");
            sqlPrimaryKey.AppendLine($" AND ORD_THK_MAX = '{SqlEscape(primaryKeyEntity.ORD_THK_MAX)}'");
            return sqlPrimaryKey.ToString();
        }

        /// <summary>
        /// 拼接主键查询是否存在语句
        /// </summary>
        /// <param name="checkEntity">主键实体</param>
        public string GetCheckString(QP_PROD_RATIO checkEntity)
        {
            // Returns every column of any row sharing the key. Add looks only at the row count,
            // while update compares the whole result with the result for the old key.
            string checkString = $"SELECT * FROM QP_PROD_RATIO WHERE 1=1 " + GetPrimaryKeyString(checkEntity);

            return checkString;
        }
        #endregion


        /// <summary>
        /// 页面初始显示和条件查询
        /// </summary>
        /// <returns>返回列表</returns>
        [HttpPost]
        [Route("hotRoll/getCompressionRatio")]
        public RequestEntity GetCompressionRatio(QpProdRatioQueryArgs queryArgs)
        {
            // result2 is used only to count rows; result.data receives the same query mapped to
            // QP_PROD_RATIO objects.
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable result2 = new DataTable();
            // Insert and update dates and times are stored as separate text columns and are joined
            // and parsed into dates here. A missing insert date or time is replaced by a fixed
            // default so the concatenation stays parseable.
            sb.AppendLine("SELECT PLT , STDSPEC , DELIVERY_STATUS , IMPACT_TMP_MIN , IMPACT_TMP_MAX , ORD_THK_MIN , ORD_THK_MAX , THK_MIN , THK_MAX , IF_ROLL , RATE ,TO_DATE(NVL(INS_DATE, '19910101') || NVL(INS_TIME, '000000'), 'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  QP_PROD_RATIO WHERE 1 = 1 ");
            // A null body skips all filters, so the whole table is listed.
            if (queryArgs != null && queryArgs is QpProdRatioQueryArgs queryArgsEnd)            {

                // Text filters match substrings with LIKE '%value%'; for example, PLT "1" matches
                // both "11" and "21".
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    sb.AppendLine($" AND PLT LIKE '%{ SqlEscape(queryArgs.PLT)}%'");

                if (!string.IsNullOrWhiteSpace(queryArgs.STDSPEC))
                    sb.AppendLine($" AND STDSPEC LIKE '%{ SqlEscape(queryArgs.STDSPEC)}%'");

                if (!string.IsNullOrWhiteSpace(queryArgs.DELIVERY_STATUS))
                    sb.AppendLine($" AND DELIVERY_STATUS LIKE '%{ SqlEscape(queryArgs.DELIVERY_STATUS)}%'");

                // Numeric filters are added only when IsNumber accepts the text, and they are
                // written unquoted. MIN arguments use >= and MAX arguments use <=, so a row
                // qualifies when its own stored bounds lie inside the requested ones; for example,
                // asking 0..50 keeps a row stored as 10..40.
                if (!string.IsNullOrWhiteSpace(queryArgs.IMPACT_TMP_MIN) && CommonUtils.IsNumber(queryArgs.IMPACT_TMP_MIN))

                    sb.AppendLine($" AND IMPACT_TMP_MIN  >={queryArgs.IMPACT_TMP_MIN}");

                if (!string.IsNullOrWhiteSpace(queryArgs.IMPACT_TMP_MAX) && CommonUtils.IsNumber(queryArgs.IMPACT_TMP_MAX))

                    sb.AppendLine($" AND IMPACT_TMP_MAX  <={queryArgs.IMPACT_TMP_MAX}");

                if (!string.IsNullOrWhiteSpace(queryArgs.ORD_THK_MIN) && CommonUtils.IsNumber(queryArgs.ORD_THK_MIN))

                    sb.AppendLine($" AND ORD_THK_MIN  >={queryArgs.ORD_THK_MIN}");

                if (!string.IsNullOrWhiteSpace(queryArgs.ORD_THK_MAX) && CommonUtils.IsNumber(queryArgs.ORD_THK_MAX))

                    sb.AppendLine($" AND ORD_THK_MAX  <={queryArgs.ORD_THK_MAX}");

                if (!string.IsNullOrWhiteSpace(queryArgs.THK_MIN) && CommonUtils.IsNumber(queryArgs.THK_MIN))

                    sb.AppendLine($" AND THK_MIN  >={queryArgs.THK_MIN}");

                if (!string.IsNullOrWhiteSpace(queryArgs.THK_MAX) && CommonUtils.IsNumber(queryArgs.THK_MAX))

                    sb.AppendLine($" AND THK_MAX  <={queryArgs.THK_MAX}");

                if (!string.IsNullOrWhiteSpace(queryArgs.IF_ROLL))
                    sb.AppendLine($" AND IF_ROLL LIKE '%{ SqlEscape(queryArgs.IF_ROLL)}%'");

                // Both rate arguments filter the same RATE column, forming a closed interval from
                // START_RATE to END_RATE.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_RATE) && CommonUtils.IsNumber(queryArgs.START_RATE))

                    sb.AppendLine($" AND RATE  >={queryArgs.START_RATE}");

                if (!string.IsNullOrWhiteSpace(queryArgs.END_RATE) && CommonUtils.IsNumber(queryArgs.END_RATE))

                    sb.AppendLine($" AND RATE  <={queryArgs.END_RATE}");

                // A bound whose text equals "0001/1/1 0:00:00", the minimum DateTime written in
                // that form, is skipped as absent. The start bound compares insert date joined
                // with insert time.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sb.AppendLine($" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('{(CommonUtils.ObjectToStr(queryArgs.START_TIME))}','yyyy-mm-dd hh24:mi:ss')");
                // The end bound parses INS_DATE alone, without INS_TIME.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sb.AppendLine($" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('{(CommonUtils.ObjectToStr(queryArgs.END_TIME))}','yyyy-mm-dd hh24:mi:ss')");
            }


            try
            {
                using (var db = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    // ORDER BY is appended only after every filter, since it has to close the
                    // statement.
                    sb.AppendLine("Order By PLT  ");
                    // The same SQL runs twice: once as a DataTable for the row count and once
                    // mapped to entities for the response body.
                    result2 = db.Query(sb.ToString());
                    result.data = db.Query<QP_PROD_RATIO>(sb.ToString());
                    // An empty result still returns code "1", and only the message differs.
                    // Callers must therefore tell emptiness from msg or data, not from code.
                    if (result2.Rows.Count > 0)
                    {
                        result.msg = "操作成功！";
                        result.code = "1";
                    }
                    else
                    {
                        result.msg = "未找到查询所需数据！";
                        result.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any query failure returns code "0" with a generic message; the exception details
                // go only to the log.
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetCompressionRatio 报错", ex);
            }

            return result;
        }

        /// <summary>
        /// 表格添加数据接口
        /// </summary>
        /// <param name="insertModel">添加数据实体</param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/addCompressionRatio")]
        public RequestEntity AddCompressionRatio(QP_PROD_RATIO insertModel)
        {
            RequestEntity result = new RequestEntity();
            // now is read once, so INS_DATE (yyyyMMdd) and INS_TIME (HHmmss) come from the same
            // instant.
            DateTime now = DateTime.Now;

            try
            {
                // On failure, result already holds the validation message and is returned without
                // any database access.
                if (!ParameterCalibration(insertModel, result)) return result;
                insertModel.INS_DATE = now.ToString("yyyyMMdd");
                insertModel.INS_TIME = now.ToString("HHmmss");
                using (var db = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    // Rejects the insert when any stored row already has the same five key values.
                    var checkTable = db.Query(GetCheckString(insertModel));

                    if (checkTable.Rows.Count > 0)
                    {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }

                    // When Insert reports zero rows, neither msg nor code is assigned here.
                    if (db.Insert(insertModel) > 0)
                    {
                        result.msg = "操作成功";
                        result.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failures of the lookup, the insert or the context itself.
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddCompressionRatio 报错 : ", ex);
            }

            return result;
        }

        /// <summary>
        /// 添加状态和修改状态时更改表格的数据
        /// </summary>
        /// <returns>操作结果</returns>
        [HttpPost]
        [Route("hotRoll/updCompressionRatio")]
        public RequestEntity UpdCompressionRatio(IList<QP_PROD_RATIO> requestData)
        {
            // requestData is a pair: index 0 is the row as it was before editing and is used to
            // locate it, and index 1 holds the edited values to write.
            RequestEntity result = new RequestEntity();
            DataTable updCheckResult = new DataTable();
            DataTable oldDataCheckResult = new DataTable();
            StringBuilder updCheck = new StringBuilder();
            StringBuilder oldDataCheck = new StringBuilder();
            DateTime now = DateTime.Now;
            // Only the new row receives the update stamp, and it is validated before the database
            // is opened.
            requestData[1].UPD_DATE = now.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = now.ToString("HHmmss");
            if (!ParameterCalibration(requestData[1], result))
            {
                return result;
            }

            try
            {
                using (var db = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    // One lookup uses the new key and one uses the old key.
                    updCheckResult = db.Query(GetCheckString(requestData[1]));
                    oldDataCheckResult = db.Query(GetCheckString(requestData[0]));
                    // A row found under the new key counts as a clash unless CompareDataTable
                    // returns true for the two results. When only non-key fields change, both
                    // queries hit the same row and the update proceeds.
                    if (updCheckResult.Rows.Count > 0 && !CommonUtils.CompareDataTable(updCheckResult, oldDataCheckResult))
                    {
                        result.msg = "主键数据已存在，请确认后重试！";
                        result.code = "0";
                    }
                    else
                    {
                        // Every column, key columns included, is overwritten from requestData[1],
                        // while the WHERE clause matches the old key from requestData[0]. Changing
                        // a key field therefore moves the row to the new key.
                        if (db.Execute("UPDATE QP_PROD_RATIO SET " +
                            $"  PLT = '{SqlEscape(requestData[1].PLT)}' , STDSPEC = '{SqlEscape(requestData[1].STDSPEC)}' , DELIVERY_STATUS = '{SqlEscape(requestData[1].DELIVERY_STATUS)}' , IMPACT_TMP_MIN = '{requestData[1].IMPACT_TMP_MIN}' , IMPACT_TMP_MAX = '{requestData[1].IMPACT_TMP_MAX}',ORD_THK_MIN = '{requestData[1].ORD_THK_MIN}',ORD_THK_MAX = '{requestData[1].ORD_THK_MAX}', THK_MIN = '{requestData[1].THK_MIN}', THK_MAX = '{requestData[1].THK_MAX}', IF_ROLL = '{requestData[1].IF_ROLL}', RATE = '{requestData[1].RATE}' , UPD_DATE = '{requestData[1].UPD_DATE}' , UPD_TIME='{requestData[1].UPD_TIME}',UPD_EMP = '{SqlEscape(requestData[1].UPD_EMP)}'   " +
                            " WHERE 1 = 1 " + GetPrimaryKeyString(requestData[0])) > 0)
                        {
                            result.msg = "操作成功";
                            result.code = "1";
                        }
                        else
                        {
                            // Zero affected rows means no row matched the old key's WHERE clause.
                            result.msg = "数据未发生改变，请确认后重试！";
                            result.code = "0";
                        }
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Validation errors never reach here, because validation runs before the try
                // block.
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("UpdCompressionRatio 报错", ex);
                return result;
            }
        }

        /// <summary>
        /// 删除状态时更改表格的数据
        /// </summary>
        /// <returns>操作结果</returns>
        [HttpPost]
        [Route("hotRoll/delCompressionRatio")]
        public RequestEntity DelCompressionRatio(QP_PROD_RATIO delModel)
        {
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();

            try
            {
                // Deletes by all five key columns taken from delModel.
                sb.AppendLine("DELETE FROM QP_PROD_RATIO WHERE 1=1 ");
                sb.AppendLine(GetPrimaryKeyString(delModel));
                using (var db = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {

                    // The affected-row count is not checked, so a delete that matched no row still
                    // reports success.
                    db.Execute(sb.ToString());

                    result.msg = "操作成功";
                    result.code = "1";
                }

            }
            catch (Exception ex)
            {
                // Only failures from building the statement or running it reach this handler.
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelCompressionRatio 报错", ex);
            }

            return result;
        }
    }
}
