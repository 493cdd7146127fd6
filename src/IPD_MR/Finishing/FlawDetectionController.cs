/*
 * Serves HTTP POST endpoints under ipd/ipdMr/finishing that list, add, change and delete rows of
 * INSP_GRA_SPECI, which are keyed by steel grade, order inspection requirement and inspection
 * grade. Each action builds its SQL as text and quotes user values through SqlText. It opens its
 * own IDbContext from ObjectContainer, disposes it when done, and reports the outcome in a
 * RequestEntity: code "1" on success, "0" on refusal or error. Add and update first run a SELECT
 * on the three key columns and refuse when a row already holds them. Caught exceptions are logged
 * through the shared static logger and answered with a generic database-error message.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Web.Http;
using log4net;
using System.Data;

using SOA.Objects;
using SOA.Persistent;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Common;

//参数一
//参数二
using dorrodor.IPD.Entity.IPD_MR.Finishing;
using dorrodor.IPD.Entity.IPD_MR.Finishing.QueryArgs;


namespace dorrodor.IPD.Controller.IPD_MR.Finishing
{
    #region 规范区
    /// <summary>
    /// 探伤等级规范区
    /// </summary>
    #endregion
    [RoutePrefix("ipd/ipdMr")]
    public class FlawDetectionController : ApiController
    {
        #region 查询区
        /// <summary>
        /// 查询目标数据
        /// </summary>
        /// <param name="queryArgs">查询参数</param>
        /// <returns></returns>
        [HttpPost]
        [Route("finishing/getFlawDetection")]
        public RequestEntity GetFlawDetection(InspGraSpeciQueryArgs queryArgs)
        {
            // RQ is the single response object; each branch fills msg and code on it before
            // returning it.
            RequestEntity RQ = new RequestEntity();
            StringBuilder CommonSql = new StringBuilder();
            //dt用作条数判断
            DataTable dt = new DataTable();

            // Date and time are stored in separate columns, so each pair is concatenated and
            // parsed with to_date into one timestamp under the INS_DATE or UPD_DATE alias; the raw
            // time columns are still selected beside it.
            CommonSql.AppendLine("SELECT PK,STEEL_GRADE,ORDER_INSP_GRA,INSP_GRA,to_date(UPD_DATE || UPD_TIME,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,");
            CommonSql.AppendLine("UPD_TIME,UPD_EMP,to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP");
            // WHERE 1=1 lets each optional filter below begin with AND, whether or not an earlier
            // filter was added.
            CommonSql.AppendLine("FROM INSP_GRA_SPECI WHERE 1=1");

            // A null body applies no filter and returns the whole table; blank or whitespace
            // fields are skipped, so only filled fields narrow the result.
            if (queryArgs != null)
            {
                // Text filters are substring matches: STEEL_GRADE "Q2" adds AND STEEL_GRADE LIKE
                // '%Q2%', which matches any grade containing Q2.
                if (!string.IsNullOrWhiteSpace(queryArgs.STEEL_GRADE))
                    CommonSql.AppendLine(" AND STEEL_GRADE LIKE '%" + SqlText(queryArgs.STEEL_GRADE) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.ORDER_INSP_GRA))
                    CommonSql.AppendLine(" AND ORDER_INSP_GRA LIKE '%" + SqlText(queryArgs.ORDER_INSP_GRA) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.INSP_GRA))
                    CommonSql.AppendLine(" AND INSP_GRA LIKE '%" + SqlText(queryArgs.INSP_GRA) + "%'");
                // A time bound is added only when its text form is non-blank and differs from the
                // literal "0001/1/1 0:00:00"; that text is then parsed by to_date with the format
                // 'yyyy-mm-dd hh24:mi:ss' and compared with the combined insert timestamp.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME))
                    && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    CommonSql.AppendLine(" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') >= to_date('"
                        + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME))
                    && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    CommonSql.AppendLine(" AND to_date(INS_DATE || INS_TIME,'yyyy-mm-dd hh24:mi:ss') <= to_date('"
                        + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
            }

            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY is appended after every filter, so it stays the last clause; rows
                    // come back newest insert date first.
                    CommonSql.AppendLine("Order By INS_DATE DESC");
                    // The same SQL runs twice: once into a DataTable used only for its row count,
                    // and once mapped into INSP_GRA_SPECI objects that become the response data.
                    dt = db.Query(CommonSql.ToString());
                    RQ.data = db.Query<INSP_GRA_SPECI>(CommonSql.ToString());
                    // An empty result still sets code "1", so a caller can tell "no rows" from
                    // success only by msg or by the empty data.
                    if (dt.Rows.Count > 0)
                    {
                        RQ.msg = "操作成功！";
                        RQ.code = "1";
                    }
                    else
                    {
                        RQ.msg = "未找到查询所需数据！";
                        RQ.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening the context, querying or mapping ends here as code
                // "0"; the exception is logged and the SQL text is not returned.
                RQ.msg = "数据库错误！";
                RQ.code = "0";
                logger.Error("GetFlawDetection 报错", ex);
            }
            return RQ;
        }
        #endregion
        #region 插入区
        /// <summary>
        /// 插入目标数据 表头有的用表头，没的用Model
        /// </summary>
        /// <param name="insertModel">插入的数据实体</param>
        /// <returns>执行情况</returns>
        [HttpPost]
        [Route("finishing/addFlawDetection")]
        public RequestEntity AddFlawDetection(INSP_GRA_SPECI insertModel)
        {
            RequestEntity RQ = new RequestEntity();
            StringBuilder Sql = new StringBuilder();

            // One clock reading feeds both stamps so date and time describe the same instant; a
            // reading of 14:05:09 gives INS_TIME "140509".
            DateTime CurTime = DateTime.Now;

            try
            {
                // Each key field must be non-empty and within its limit: 200 characters for steel
                // grade and order requirement, 20 for inspection grade. The first failed check
                // returns code "0" before any database work, and a null model makes these reads
                // throw into the catch below.
                if (string.IsNullOrEmpty(insertModel.STEEL_GRADE)
                    || insertModel.STEEL_GRADE.Length > 200)
                {
                    RQ.msg = "钢种不可为空且长度不可超过200！";
                    RQ.code = "0";
                    return RQ;
                }
                if (string.IsNullOrEmpty(insertModel.ORDER_INSP_GRA)
                    || insertModel.ORDER_INSP_GRA.Length > 200)
                {
                    RQ.msg = "订单探伤要求不可为空且长度不可超过200！";
                    RQ.code = "0";
                    return RQ;
                }
                if (string.IsNullOrEmpty(insertModel.INSP_GRA)
                  || insertModel.INSP_GRA.Length > 20)
                {
                    RQ.msg = "探伤等级不可为空且长度不可超过20！";
                    RQ.code = "0";
                    return RQ;
                }
                // The duplicate probe uses exact equality on all three fields, unlike the LIKE
                // filters used by GetFlawDetection.
                Sql.AppendLine("SELECT * FROM INSP_GRA_SPECI WHERE 1=1 ");
                Sql.AppendLine(string.Format("AND STEEL_GRADE = '{0}' AND ORDER_INSP_GRA = '{1}' AND INSP_GRA = '{2}' ",
                    SqlText(insertModel.STEEL_GRADE), SqlText(insertModel.ORDER_INSP_GRA), SqlText(insertModel.INSP_GRA)));
                // The insert stamps are written onto the model itself, so db.Insert stores them
                // together with the caller's fields.
                insertModel.INS_DATE = CurTime.ToString("yyyyMMdd");
                insertModel.INS_TIME = CurTime.ToString("HHmmss");
                //用Model的数据来插入
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {

                    DataTable dt = db.Query(Sql.ToString());
                    if (dt.Rows.Count > 0)
                    {
                        RQ.msg = "数据已存在，请确认后重试！";
                        RQ.code = "0";
                        return RQ;
                    }

                    var Data = db.Insert(insertModel);

                    // Only a positive insert count sets success; otherwise RQ is returned without
                    // msg or code being set in this method.
                    if (Data > 0)
                    {
                        RQ.msg = "操作成功";
                        RQ.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                RQ.msg = "数据库错误！";
                RQ.code = "0";
                logger.Error("AddFlawDetection 报错 : ", ex);
            }
            return RQ;
        }

        #endregion
        #region 修改区
        /// <summary>
        /// 修改目标数据
        /// </summary>
        /// <param name="requestData">修改的数据实体</param>
        /// <returns>执行情况</returns>
        [HttpPost]
        [Route("finishing/updFlawDetection")]
        public RequestEntity UpdFlawDetection(IList<INSP_GRA_SPECI> requestData)
        {
            // requestData[0] supplies only the PK of the row to change, while requestData[1]
            // supplies every new value, so the list must hold at least two items.
            RequestEntity RQ = new RequestEntity();
            DataTable dt = new DataTable();
            StringBuilder Sql = new StringBuilder();
            DateTime CurTime = DateTime.Now;
            // The update stamp is placed on requestData[1] before validation and later copied into
            // the UPDATE text.
            requestData[1].UPD_DATE = CurTime.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = CurTime.ToString("HHmmss");
            // Same limits as AddFlawDetection. These checks run before the try, so an exception
            // raised here is not turned into the database-error reply.
            if (string.IsNullOrEmpty(requestData[1].STEEL_GRADE)
                    || requestData[1].STEEL_GRADE.Length > 200)
            {
                RQ.msg = "钢种不可为空且长度不可超过200！";
                RQ.code = "0";
                return RQ;
            }
            if (string.IsNullOrEmpty(requestData[1].ORDER_INSP_GRA)
                || requestData[1].ORDER_INSP_GRA.Length > 200)
            {
                RQ.msg = "订单探伤要求不可为空且长度不可超过200！";
                RQ.code = "0";
                return RQ;
            }
            if (string.IsNullOrEmpty(requestData[1].INSP_GRA)
              || requestData[1].INSP_GRA.Length > 20)
            {
                RQ.msg = "探伤等级不可为空且长度不可超过20！";
                RQ.code = "0";
                return RQ;
            }
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    Sql.AppendLine("SELECT * FROM INSP_GRA_SPECI WHERE 1=1 ");
                    // The change is refused whenever any row already holds the new three-field
                    // combination, checked by exact equality.
                    Sql.AppendLine(string.Format("AND STEEL_GRADE = '{0}' AND ORDER_INSP_GRA = '{1}' AND INSP_GRA = '{2}' ",
                        SqlText(requestData[1].STEEL_GRADE), SqlText(requestData[1].ORDER_INSP_GRA), SqlText(requestData[1].INSP_GRA)));

                    dt = db.Query(Sql.ToString());

                    if (dt.Rows.Count > 0)
                    {
                        RQ.msg = "数据已存在，请确认后重试！";
                        RQ.code = "0";
                    }
                    else
                    {
                        // Sets the three key fields plus the update date, time and employee; the
                        // row is picked by PK compared as a quoted string, and result is the
                        // number of rows changed.
                        int result = db.Execute("UPDATE INSP_GRA_SPECI SET "
                            + string.Format("  STEEL_GRADE = '{0}' , ORDER_INSP_GRA = '{1}' , INSP_GRA = '{2}'"
                                    + " , UPD_DATE = '{3}',UPD_TIME='{4}',UPD_EMP = '{5}' "
                                 , SqlText(requestData[1].STEEL_GRADE), SqlText(requestData[1].ORDER_INSP_GRA)
                                        , SqlText(requestData[1].INSP_GRA), requestData[1].UPD_DATE, requestData[1].UPD_TIME
                                        , SqlText(requestData[1].UPD_EMP))
                            + string.Format("WHERE PK = '{0}' ", SqlText(requestData[0].PK)));
                        // A count of zero, for instance when no row has that PK, is reported as
                        // code "0".
                        if (result > 0)
                        {
                            RQ.msg = "操作成功";
                            RQ.code = "1";
                        }
                        else
                        {
                            RQ.msg = "数据未发生改变，请确认后重试！";
                            RQ.code = "0";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RQ.msg = "数据库错误！";
                RQ.code = "0";
                logger.Error("UpdFlawDetection 报错", ex);
            }
            return RQ;
        }

        #endregion

        #region 删除区
        /// <summary>
        /// 删除目标数据
        /// </summary>
        /// <returns>执行情况</returns>
        [HttpPost]
        [Route("finishing/delFlawDetection")]
        public RequestEntity DelFlawDetection(INSP_GRA_SPECI delModel)
        {
            RequestEntity RQ = new RequestEntity();
            StringBuilder Sql = new StringBuilder();
            try
            {
                // Deletes by PK alone; success is reported as soon as Execute returns, whatever
                // number of rows it removed.
                Sql.AppendLine("DELETE FROM INSP_GRA_SPECI WHERE 1=1 ");
                Sql.AppendLine(string.Format("AND PK = '{0}' ", SqlText(delModel.PK)));
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    db.Execute(Sql.ToString());
                    RQ.msg = "操作成功";
                    RQ.code = "1";
                }
            }
            catch (Exception e)
            {
                // Failures in building the statement, opening the context or executing it all end
                // as code "0" with the exception logged.
                RQ.msg = "数据库错误！";
                RQ.code = "0";
                logger.Error("DelFlawDetection 报错", e);
            }
            return RQ;
        }
        #endregion

        #region 校验区

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>可放入单引号内的字符串</returns>
        private static string SqlText(object value)
        {
            // Doubling each single quote lets the text sit inside a SQL literal: a'b becomes a''b.
            // Null becomes an empty string, so a null PK produces PK = ''.
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        #endregion

        #region 全局变量区

        /// <summary>
        /// log4net的初始化
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion


    }
}
