/*
 * Serves HTTP POST endpoints under ipd/ipdMr/hotRoll that query, add, update and delete
 * ZP_APLY_ITEM rows, with APLY_ITEM alone as the key. GetPrimaryKeyString turns that key into one
 * AND condition, which the duplicate check, the update and the delete all use. Add and update
 * validate through ParameterCalibration, which records the first error in the shared RequestEntity
 * and returns false so the caller returns at once. SQL text is built by concatenation, with text
 * values passed through EscapeSqlValue, and runs on an IDbContext obtained from ObjectContainer as
 * "db". Outcomes come back in msg and code, where "1" means success and "0" means a rejection or a
 * logged database error.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.HotRoll;
using dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs;
using log4net;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_MR.HotRoll
{
    [RoutePrefix("ipd/ipdMr")]
    public class ApplyItemController : ApiController
    {
        /// <summary>
        /// Class-wide log4net logger named after this controller type; each catch block logs the
        /// exception through it.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Doubles single quotes, so a'b becomes a''b, before the value goes into a quoted
            // literal or a LIKE pattern. Null stays null. Percent and underscore characters are
            // left as they are, so they still act as LIKE wildcards.
            return value == null ? null : value.Replace("'", "''");
        }


        /// <summary>
        /// 参数校准方法
        /// </summary>
        /// <param name="cncs">CNCS对象</param>
        /// <param name="result">返回对象</param>
        /// <returns></returns>
        public Boolean ParameterCalibration(ZP_APLY_ITEM cncs, RequestEntity result)
        {
            // APLY_ITEM, the key, is the only required field: null, "" and anything over 15
            // characters are rejected. The other fields are checked only when non-empty, and
            // checking stops at the first failure.
            if (string.IsNullOrEmpty(cncs.APLY_ITEM) || cncs.APLY_ITEM.Length > 15)
            {
                result.msg = "适用项目不可为空且长度不可超过15！";
                result.code = "0";
                return false;
            }

            // BIZ_AREA holds at most one character, so "A" passes and "AB" fails.
            if (!string.IsNullOrEmpty(cncs.BIZ_AREA))
                if (cncs.BIZ_AREA.Length > 1)
                {
                    result.msg = "业务范围长度不可超过1！";
                    result.code = "0";
                    return false;
                }

            if (!string.IsNullOrEmpty(cncs.TABLE_ID))
                if (cncs.TABLE_ID.Length > 20)
                {
                    result.msg = "数据表ID长度不可超过20！";
                    result.code = "0";
                    return false;
                }

            // SEQ must be numeric and at most 3 characters, so "999" passes and "1000" fails.
            if (!string.IsNullOrEmpty(cncs.SEQ))
                if (!CommonUtils.IsNumber(cncs.SEQ) || cncs.SEQ.Length > 3)
                {
                    result.msg = "顺序是长度不可超过6的数字！";
                    result.code = "0";
                    return false;
                }

            if (!string.IsNullOrEmpty(cncs.APLY_ITEM_NAME))
                if (cncs.APLY_ITEM_NAME.Length > 50)
                {
                    result.msg = "适用项目名称长度不可超过50！";
                    result.code = "0";
                    return false;
                }

            if (!string.IsNullOrEmpty(cncs.APLY_ITEM_DESC))
                if (cncs.APLY_ITEM_DESC.Length > 100)
                {
                    result.msg = "适用项目说明长度不可超过100！";
                    result.code = "0";
                    return false;
                }


            // This return is reached only when every check passed, and result is left untouched.
            return true;
        }


        /// <summary>
        /// 获取条件字符串（主键）
        /// </summary>
        /// <param name="primaryKeyEntity">数据库实体</param>
        /// <returns></returns>
        public string GetPrimaryKeyString(ZP_APLY_ITEM primaryKeyEntity)
        {
            // The key is compared as a quoted literal. A null APLY_ITEM concatenates as nothing
            // and yields " AND APLY_ITEM = ''".
            StringBuilder DefString = new StringBuilder();

            DefString.AppendLine(" AND APLY_ITEM = '" + EscapeSqlValue(primaryKeyEntity.APLY_ITEM) + "'");
            return DefString.ToString();
        }


        /// <summary>
        /// 查询是否存在传入主键字符串
        /// </summary>
        public string GetCheckString(ZP_APLY_ITEM checkEntity)
        {
            // The "1=1" lets the key's leading " AND" attach directly. Any returned row means the
            // APLY_ITEM is already taken.
            string checkSql = "SELECT * FROM ZP_APLY_ITEM WHERE 1=1 " + GetPrimaryKeyString(checkEntity);
            return checkSql;
        }


        /// <summary>
        /// 获取适用项目
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/getApplyItem")]
        public RequestEntity GetApplyItem(ZpAplyItemQueryArgs queryArgs)
        {
            // dt is used only for its row count. The same SQL runs a second time to fill
            // result.data with typed entities.
            RequestEntity result = new RequestEntity();
            StringBuilder sql = new StringBuilder();
            DataTable dt = new DataTable();


            // INS_DATE is parsed on its own with a date-only mask, while UPD_DATE concatenates the
            // date and time before parsing.
            sql.AppendLine("SELECT APLY_ITEM  , BIZ_AREA ,TABLE_ID , SEQ , APLY_ITEM_NAME ,  APLY_ITEM_DESC ,to_date(INS_DATE ,'yyyy-mm-dd') as INS_DATE,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  ZP_APLY_ITEM WHERE 1 = 1 ");

            //添加筛选条件
            if (queryArgs != null)
            {
                // Text filters are substring matches: the escaped value is wrapped in % on both
                // sides, so TABLE_ID "ROLL" matches "HOT_ROLL_01".
                if (!string.IsNullOrWhiteSpace(queryArgs.APLY_ITEM))
                    sql.AppendLine(" AND APLY_ITEM LIKE '%" + EscapeSqlValue(queryArgs.APLY_ITEM) + "%'");

                if (!string.IsNullOrWhiteSpace(queryArgs.BIZ_AREA))
                    sql.AppendLine(" AND BIZ_AREA LIKE '%" + EscapeSqlValue(queryArgs.BIZ_AREA) + "%'");

                if (!string.IsNullOrWhiteSpace(queryArgs.TABLE_ID))
                    sql.AppendLine(" AND TABLE_ID LIKE '%" + EscapeSqlValue(queryArgs.TABLE_ID) + "%'");

                // SEQ bounds are added only when numeric per CommonUtils.IsNumber, and they are
                // appended without quotes.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_SEQ) && CommonUtils.IsNumber(queryArgs.START_SEQ))
                    sql.AppendLine(" AND SEQ  >=" + queryArgs.START_SEQ);

                if (!string.IsNullOrWhiteSpace(queryArgs.END_SEQ) && CommonUtils.IsNumber(queryArgs.END_SEQ))
                    sql.AppendLine(" AND SEQ  <=" + queryArgs.END_SEQ);

                if (!string.IsNullOrWhiteSpace(queryArgs.APLY_ITEM_NAME))
                    sql.AppendLine(" AND APLY_ITEM_NAME LIKE '%" + EscapeSqlValue(queryArgs.APLY_ITEM_NAME) + "%'");

                if (!string.IsNullOrWhiteSpace(queryArgs.APLY_ITEM_DESC))
                    sql.AppendLine(" AND APLY_ITEM_DESC LIKE '%" + EscapeSqlValue(queryArgs.APLY_ITEM_DESC) + "%'");

                // The text "0001/1/1 0:00:00" is treated as an unset time and adds no filter.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sql.AppendLine(" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");

                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sql.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");

            }

            try
            {
                using (var ctx = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Rows are sorted by TABLE_ID descending, then by SEQ ascending within each
                    // TABLE_ID.
                    sql.AppendLine("Order By TABLE_ID DESC , SEQ  ");
                    dt = ctx.Query(sql.ToString());
                    result.data = ctx.Query<ZP_APLY_ITEM>(sql.ToString());
                    // An empty result still returns code "1"; only the message tells the caller
                    // that nothing matched.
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
            catch (Exception ex)
            {
                // Exceptions from the container lookup or either query end up here, so result.data
                // may be unset.
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetApplyItem 报错", ex);
            }

            return result;
        }



        /// <summary>
        /// 新增适用项目
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/addApplyItem")]
        public RequestEntity AddApplyItem(ZP_APLY_ITEM insertModel)
        {
            RequestEntity result = new RequestEntity();
            // One timestamp gives INS_DATE as yyyyMMdd and INS_TIME as HHmmss, so 09:30:00 becomes
            // "093000".
            DateTime UpdTime = System.DateTime.Now;

            try
            {

                // Validation runs before any database work; on failure, result already holds the
                // message and code "0".
                if (!ParameterCalibration(insertModel, result))
                    return result;

                insertModel.INS_DATE = UpdTime.ToString("yyyyMMdd");
                insertModel.INS_TIME = UpdTime.ToString("HHmmss");
                using (var ctx = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The key is APLY_ITEM alone, so an existing row with the same item blocks the
                    // insert even when every other field differs.
                    DataTable willdt = ctx.Query(GetCheckString(insertModel));

                    if (willdt.Rows.Count > 0)
                    {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }

                    // If Insert reports 0 rows, no msg or code is set on this path.
                    if (ctx.Insert<ZP_APLY_ITEM>(insertModel) > 0)
                    {
                        result.msg = "操作成功";
                        result.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddApplyItem 报错 : ", ex);
            }

            return result;
        }

        /// <summary>
        /// 修改适用项目
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/updApplyItem")]
        public RequestEntity UpdApplyItem(IList<ZP_APLY_ITEM> requestData)
        {
            // requestData needs at least two entries: [0] holds the current key and [1] the new
            // values. Fewer entries throw before the try block, so this method does not catch that
            // exception.
            RequestEntity result = new RequestEntity();
            DataTable changedt = new DataTable();
            DataTable resultdt = new DataTable();
            StringBuilder ChangeSql = new StringBuilder();
            StringBuilder ResultSql = new StringBuilder();

            DateTime CreateTime = System.DateTime.Now;
            // The update stamps go onto the new values before validation so that the UPDATE writes
            // them.
            requestData[1].UPD_DATE = CreateTime.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = CreateTime.ToString("HHmmss");

            //检查数结构
            if (!ParameterCalibration(requestData[1], result))
                return result;
            try
            {

                using (var ctx = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // changedt holds the row with the new APLY_ITEM and resultdt the row with the
                    // old one. If the key is unchanged, both queries return the same row, and the
                    // check relies on CommonUtils.CompareDataTable to treat the tables as equal.
                    // If the new key already belongs to a different row, the tables differ and the
                    // update is refused.
                    changedt = ctx.Query(GetCheckString(requestData[1]));
                    resultdt = ctx.Query(GetCheckString(requestData[0]));
                    //如果结果集大于0且不相同，代表数据库中已存在相同数据
                    if (changedt.Rows.Count > 0 && CommonUtils.CompareDataTable(changedt, resultdt) == false)
                    {
                        result.msg = "主键数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }

                    // The WHERE clause comes from the old key in [0], so APLY_ITEM itself can be
                    // renamed to [1]'s value in the same statement.
                    if (ctx.Execute("UPDATE ZP_APLY_ITEM SET "
                       + string.Format("  APLY_ITEM = '{0}' , BIZ_AREA = '{1}' , TABLE_ID = '{2}' , SEQ = '{3}' , APLY_ITEM_NAME = '{4}',APLY_ITEM_DESC = '{5}' , UPD_DATE = '{6}' , UPD_TIME='{7}',UPD_EMP = '{8}'   WHERE 1 = 1 "
                       , EscapeSqlValue(requestData[1].APLY_ITEM), EscapeSqlValue(requestData[1].BIZ_AREA), EscapeSqlValue(requestData[1].TABLE_ID), EscapeSqlValue(requestData[1].SEQ), EscapeSqlValue(requestData[1].APLY_ITEM_NAME), EscapeSqlValue(requestData[1].APLY_ITEM_DESC), requestData[1].UPD_DATE, requestData[1].UPD_TIME, EscapeSqlValue(requestData[1].UPD_EMP))
                       + GetPrimaryKeyString(requestData[0])) > 0)
                    {
                        result.msg = "操作成功";
                        result.code = "1";
                    }
                    else
                    {
                        // Zero affected rows, for example when the old key no longer exists, is
                        // reported with code "0".
                        result.msg = "数据未发生改变，请确认后重试！";
                        result.code = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("UpdApplyItem 报错", ex);
                // This early return has the same effect as falling through to the final return.
                return result;
            }

            return result;
        }

        /// <summary>
        /// 删除适用项目
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/delApplyItem")]
        public RequestEntity DelApplyItem(ZP_APLY_ITEM delModel)
        {
            // Deletes by the APLY_ITEM key; GetPrimaryKeyString supplies the AND condition that
            // follows WHERE 1=1.
            RequestEntity result = new RequestEntity();
            StringBuilder delSql = new StringBuilder();
            try
            {
                delSql.AppendLine("DELETE FROM ZP_APLY_ITEM WHERE 1=1 ");
                delSql.AppendLine(GetPrimaryKeyString(delModel));
                using (var ctx = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The affected row count is ignored, so a key that matches nothing still
                    // reports success.
                    ctx.Execute(delSql.ToString());
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelApplyItem 报错", ex);
            }

            return result;
        }
    }
}
