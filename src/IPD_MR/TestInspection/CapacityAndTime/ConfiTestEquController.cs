/*
 * Serves HTTP POST endpoints under ipd/ipdMr/inspectionCycle that query, add, edit and delete rows
 * of the CONFI_TEST_EQU table. Each endpoint answers with a RequestEntity whose code is "1" on
 * success and "0" on rejection or database error. Add and edit first pass through
 * ParameterCalibration, which checks field lengths and stops at the first failure. They then run a
 * duplicate check that GetCheckString builds from the four business fields EQU_MODEL, DEAL_TYPE,
 * EQU_NUM and TEST_DETAIL_CATE. Lookups, updates and deletes build their SQL as text, and each
 * endpoint opens its own IDbContext named "db" inside a using block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web.Http;
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.CapacityAndTime;
using dorrodor.IPD.Entity.IPD_MR.CapacityAndTime.QueryArgs;
using log4net;
using SOA.Objects;
using SOA.Persistent;

namespace dorrodor.IPD.Controller.IPD_MR.CapacityAndTime
{
    /// <summary>
    /// 检查周期信息维护Controller
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class ConfiTestEquController : ApiController
    {
        /// <summary>
        /// One log4net logger per class, keyed to the declaring type found through reflection.
        /// Every catch block writes its exception here before replying.
        /// </summary>
        private static readonly ILog logger =
            LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// SQL 字符串转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' literal; for example,
            // ab'c becomes ab''c. Null stays null, and string concatenation then turns it into
            // empty text.
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// 参数校验(WEB API的参数校验)
        /// </summary>
        /// <param name="cncs"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool ParameterCalibration(CONFI_TEST_EQU cncs, RequestEntity result)
        {
            //设备型号长度不可超过8
            if (!string.IsNullOrEmpty(cncs.EQU_MODEL))
                if (CommonUtils.GetLength(cncs.EQU_MODEL) > 8)
                {
                    // Checks run in a fixed order. The first failure writes its message and code
                    // "0" into the caller's result and returns false, so later fields are never
                    // checked. Null or empty fields skip their check entirely, so an all-empty
                    // entity passes.
                    result.msg = "设备型号长度不可超过8！";
                    result.code = "0";
                    return false;
                }

            //处理大类长度不可超过20
            if (!string.IsNullOrEmpty(cncs.DEAL_TYPE))
                if (CommonUtils.GetLength(cncs.DEAL_TYPE) > 20)
                {
                    result.msg = "处理大类长度不可超过20！";
                    result.code = "0";
                    return false;
                }

            //设备数量是长度不可超过2的数字！
            if (!string.IsNullOrEmpty(cncs.EQU_NUM))
                if (!CommonUtils.IsNumber(cncs.EQU_NUM) || CommonUtils.GetLength(cncs.EQU_NUM) > 2)
                {
                    // EQU_NUM must also pass CommonUtils.IsNumber. The two conditions are ORed, so
                    // either a non-number or an over-long value rejects it.
                    result.msg = "设备数量是长度不可超过2的数字！";
                    result.code = "0";
                    return false;
                }

            //试验详细类别长度不可超过20
            if (!string.IsNullOrEmpty(cncs.TEST_DETAIL_CATE))
                if (CommonUtils.GetLength(cncs.TEST_DETAIL_CATE) > 20)
                {
                    result.msg = "试验详细类别长度不可超过20！";
                    result.code = "0";
                    return false;
                }

            // Reaching here means every non-empty field passed, and result is left untouched.
            return true;
        }

        /// <summary>
        /// 主健字符串
        /// </summary>
        /// <param name="primaryKeyEntity"></param>
        /// <returns></returns>
        public string GetPrimaryKeyString(CONFI_TEST_EQU primaryKeyEntity)
        {
            // Each of the four business fields yields one line starting with " AND ", meant to
            // follow a WHERE 1=1. A null or empty field becomes IS NULL instead of = '', so empty
            // and missing values match the same rows. Example: EQU_MODEL "X1" with the rest empty
            // gives " AND EQU_MODEL = 'X1'" followed by three IS NULL lines.
            var sb = new StringBuilder();
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.EQU_MODEL) ? " AND EQU_MODEL IS NULL" : " AND EQU_MODEL = '" + EscapeSql(primaryKeyEntity.EQU_MODEL) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.DEAL_TYPE) ? " AND DEAL_TYPE IS NULL" : " AND DEAL_TYPE = '" + EscapeSql(primaryKeyEntity.DEAL_TYPE) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.EQU_NUM) ? " AND EQU_NUM IS NULL" : " AND EQU_NUM = '" + EscapeSql(primaryKeyEntity.EQU_NUM) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.TEST_DETAIL_CATE) ? " AND TEST_DETAIL_CATE IS NULL" : " AND TEST_DETAIL_CATE = '" + EscapeSql(primaryKeyEntity.TEST_DETAIL_CATE) + "'");
            return sb.ToString();
        }


        /// <summary>
        /// 检索  数据 是否存在
        /// </summary>
        /// <param name="checkEntity"></param>
        /// <returns></returns>
        public string GetCheckString(CONFI_TEST_EQU checkEntity)
        {
            // 1=1 lets every appended condition begin with AND. PK and the audit columns are not
            // part of the match, so this finds any record with the same four business values.
            var str = "SELECT * FROM CONFI_TEST_EQU WHERE 1=1 " + GetPrimaryKeyString(checkEntity);

            return str;
        }


        /// <summary>
        /// 检查周期信息维护查询
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("inspectionCycle/getConfiTestEqu")]
        public RequestEntity GetConfiTestEqu(ConfiTestEquQueryArgs queryArgs)
        {
            // The response is filled in place. Code "1" is returned both when rows are found and
            // when none are; only the message differs.
            var result = new RequestEntity();
            var strSql = new StringBuilder();
            var dt = new DataTable();
            // INS_DATE and UPD_DATE come back as dates, built with to_date from the joined stored
            // date and time texts under the same names. The raw INS_TIME and UPD_TIME columns are
            // still returned.
            strSql.AppendLine(
                "SELECT  PK , EQU_MODEL , DEAL_TYPE , EQU_NUM , TEST_DETAIL_CATE ,to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE ,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  CONFI_TEST_EQU WHERE 1 = 1 ");

            // A null body skips every filter and returns the whole table.
            if (queryArgs != null)
            {
                // Text filters are substring matches: the value is escaped and wrapped in %
                // wildcards, and whitespace-only input is ignored.
                if (!string.IsNullOrWhiteSpace(queryArgs.EQU_MODEL))
                    strSql.AppendLine(" AND EQU_MODEL LIKE '%" + EscapeSql(queryArgs.EQU_MODEL) + "%'");

                if (!string.IsNullOrWhiteSpace(queryArgs.DEAL_TYPE))
                    strSql.AppendLine(" AND DEAL_TYPE LIKE '%" + EscapeSql(queryArgs.DEAL_TYPE) + "%'");

                // The EQU_NUM bounds are appended unquoted, so each is added only when
                // CommonUtils.IsNumber accepts it, and either may be given alone. Example:
                // START_EQU_NUM "2" and END_EQU_NUM "5" add >=2 and <=5.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_EQU_NUM) && CommonUtils.IsNumber(queryArgs.START_EQU_NUM))
                    strSql.AppendLine(" AND EQU_NUM  >=" + queryArgs.START_EQU_NUM);

                if (!string.IsNullOrWhiteSpace(queryArgs.END_EQU_NUM) && CommonUtils.IsNumber(queryArgs.END_EQU_NUM))
                    strSql.AppendLine(" AND EQU_NUM  <=" + queryArgs.END_EQU_NUM);

                if (!string.IsNullOrWhiteSpace(queryArgs.TEST_DETAIL_CATE))
                    strSql.AppendLine(" AND TEST_DETAIL_CATE LIKE '%" + EscapeSql(queryArgs.TEST_DETAIL_CATE) + "%'");

                // A time bound applies only when its text form is non-blank and differs from the
                // fixed string tested here. START_TIME is compared against the joined insertion
                // date and time.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) &&
                    CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    strSql.AppendLine(
                        " AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" +
                        CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");

                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) &&
                    CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    strSql.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" +
                                      CommonUtils.ObjectToStr(queryArgs.END_TIME) +
                                      "','yyyy-mm-dd hh24:mi:ss')");
            }

            // Exceptions thrown while building the filters above are not caught here; only the
            // context work is covered.
            try
            {
                using (var context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // 添加排序
                    strSql.AppendLine("Order By INS_DATE DESC  ");
                    // ORDER BY was appended just before, after all filters. The same SQL then runs
                    // twice: the DataTable is used only to count rows for the message, and the
                    // typed list from Query<CONFI_TEST_EQU> becomes the response data.
                    dt = context.Query(strSql.ToString());
                    result.data = context.Query<CONFI_TEST_EQU>(strSql.ToString());

                    if (dt.Rows.Count > 0)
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
            catch (Exception e)
            {
                // Any exception from opening the context or running the queries ends here. It is
                // logged with the method name and gives code "0".
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetConfiTestEqu 报错", e);
                return result;
            }

            return result;
        }

        /// <summary>
        /// 检查周期信息维护新增
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("inspectionCycle/addConfiTestEqu")]
        public RequestEntity AddConfiTestEqu(CONFI_TEST_EQU insertModel)
        {
            // The order is validate, stamp the insert time, check for duplicates, then insert. A
            // validation failure returns before any context is opened, and a duplicate returns
            // code "0" without inserting.
            var result = new RequestEntity();

            var now = DateTime.Now;
            try
            {
                if (!ParameterCalibration(insertModel, result))
                    return result;

                // Both stamps come from one DateTime.Now reading so they describe the same
                // instant. Example: 14:05:09 gives INS_TIME "140509", and INS_DATE gets eight
                // digits in year-month-day order.
                insertModel.INS_DATE = now.ToString("yyyyMMdd");
                insertModel.INS_TIME = now.ToString("HHmmss");


                using (var context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Only the four business fields decide a duplicate; the freshly set INS_DATE
                    // and INS_TIME play no part.
                    var dt = context.Query(GetCheckString(insertModel));
                    if (dt.Rows.Count > 0)
                    {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }
                    else
                    {
                        var ret = context.Insert(insertModel);
                        // Only a positive count from Insert writes the success message. Otherwise
                        // result comes back with msg and code as created.
                        if (ret > 0)
                        {
                            result.msg = "操作成功";
                            result.code = "1";
                        }
                    }
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddConfiTestEqu 报错 : ", e);
                return result;
            }

            return result;
        }

        /// <summary>
        /// 检查周期信息维护修改
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("inspectionCycle/updConfiTestEqu")]
        public RequestEntity UpdConfiTestEqu(IList<CONFI_TEST_EQU> requestData)
        {
            // requestData must hold at least two items. Index 0 is the record before editing: its
            // PK picks the row and its business values are its current identity. Index 1 carries
            // the new values.
            var result = new RequestEntity();
            var alreadyData = new DataTable();
            var selfData = new DataTable();
            var strSql = new StringBuilder();

            //获取服务器时间
            var now = DateTime.Now;

            // The update stamps go onto the new-values item so they reach the SET clause, and
            // validation then runs on that same item before any database access.
            requestData[1].UPD_DATE = now.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = now.ToString("HHmmss");


            if (!ParameterCalibration(requestData[1], result))
                return result;

            try
            {
                using (var context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Both lookups match on the business fields, not PK. alreadyData holds rows
                    // that already carry the new values, and selfData holds rows carrying the old
                    // ones.
                    alreadyData = context.Query(GetCheckString(requestData[1]));
                    selfData = context.Query(GetCheckString(requestData[0]));
                    //存在相同数据
                    if (alreadyData.Rows.Count > 0 && !CommonUtils.CompareDataTable(alreadyData, selfData))
                    {
                        // Reached when rows with the new values exist and
                        // CommonUtils.CompareDataTable reports them different from the old-value
                        // rows. If the four fields were left unchanged, both queries are the same
                        // text, so the row being edited does not block itself.
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                    }
                    else
                    {
                        // SET rewrites all four business fields plus UPD_DATE, UPD_TIME and
                        // UPD_EMP from index 1, and the INS_* columns are not touched.
                        // string.Format renders a null argument as empty text, so a missing field
                        // is written as ''.
                        strSql.AppendLine("UPDATE CONFI_TEST_EQU SET " +
                                          string.Format(
                                              "  EQU_MODEL = '{0}' , DEAL_TYPE = '{1}' , EQU_NUM = '{2}' , TEST_DETAIL_CATE = '{3}'   , UPD_DATE = '{4}' , UPD_TIME='{5}',UPD_EMP = '{6}'   WHERE 1 = 1 ",
                                              EscapeSql(requestData[1].EQU_MODEL),
                                              EscapeSql(requestData[1].DEAL_TYPE),
                                              EscapeSql(requestData[1].EQU_NUM),
                                              EscapeSql(requestData[1].TEST_DETAIL_CATE),
                                              requestData[1].UPD_DATE,
                                              requestData[1].UPD_TIME,
                                              EscapeSql(requestData[1].UPD_EMP)
                                          ));
                        // The row is chosen only by the PK from index 0, appended unquoted after
                        // WHERE 1 = 1.
                        strSql.AppendLine(string.Format(" AND PK = {0}",
                            requestData[0].PK));


                        var aRet = context.Execute(strSql.ToString());

                        if (aRet > 0)
                        {
                            result.msg = "操作成功";
                            result.code = "1";
                        }
                        else
                        {
                            // Zero affected rows, for example when no row has that PK, is reported
                            // as code "0".
                            result.msg = "数据未发生改变，请确认后重试！";
                            result.code = "0";
                        }
                    }

                    // The return sits inside using, so the context is disposed after the reply is
                    // decided.
                    return result;
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("UpdConfiTestEqu 报错", e);
                return result;
            }
        }

        /// <summary>
        /// 检查周期信息维护删除
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("inspectionCycle/delConfiTestEqu")]
        public RequestEntity DelConfiTestEqu(CONFI_TEST_EQU delModel)
        {
            // Deletes by PK alone, with no existence or duplicate check.
            var result = new RequestEntity();
            var strSql = new StringBuilder();
            try
            {
                // The line break from AppendLine serves as whitespace between AND and the PK
                // condition. The PK itself is inserted unquoted.
                strSql.AppendLine("DELETE FROM CONFI_TEST_EQU WHERE 1=1 AND");
                strSql.AppendLine(string.Format("PK = {0}", delModel.PK));

                using (var context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The affected-row count is ignored, so deleting a PK that matches nothing
                    // still reports success with code "1".
                    context.Execute(strSql.ToString());
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception e)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelConfiTestEqu 报错", e);
                return result;
            }

            return result;
        }
    }
}
