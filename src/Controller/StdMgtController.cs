/*
 * Serves four HTTP POST endpoints that list, add, update and delete rows of EP_PLATELEN_M, each
 * row joined to its item name from ZP_APLY_ITEM. Each endpoint builds its SQL as text from request
 * values passed through Esc. It opens its own IDbContext from ObjectContainer under the key "db"
 * and reports the outcome in RequestEntity msg and code. Code "1" means success or an empty
 * result, and "0" means a validation or database failure. Add, update and delete find rows by
 * matching eight columns: PLT, PRC_LINE, APLY_ITEM, PROD_THK_MIN, PROD_THK_MAX, MINI, MAXI and
 * IF_HOT. The update endpoint takes a two-entry list of old and new values.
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
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Service.Controller
{
    /// <summary>
    /// 标准成材管理
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]

    public class StdMgtController : ApiController
    {
        /// <summary>
        /// Shared by every endpoint's catch block, which logs the exception with the method name
        /// before returning the "数据库错误！" response.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string Esc(string value)
        {
            // Doubles each single quote so a value stays inside its quoted SQL literal, e.g. O'N
            // becomes O''N. Null comes back as null, which string concatenation and string.Format
            // both render as empty text, so the SQL then compares against ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 标准成材查询
        /// </summary>
        /// <param name="queryArgs">查询参数</param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [System.Web.Http.Route("hotRoll/getstdmgtinfos")]
        public RequestEntity GetStdMgtInfos(ProductLineQueryArgs queryArgs)
        {
            // dt and drs start as empty tables so both are non-null before any query fills them.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            DataTable drs = new DataTable();

            using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
            {
                // A non-blank APLY_ITEM is taken as an item name and replaced by its item code.
                // The later filter tests A.APLY_ITEM, which holds codes, not names.
                if (queryArgs != null && !string.IsNullOrWhiteSpace(queryArgs.APLY_ITEM))
                {
                    // This lookup runs on its own context, which is disposed before the main query
                    // opens another, and it sits outside the try block below.
                    drs = db.Query($"SELECT APLY_ITEM FROM ZP_APLY_ITEM WHERE APLY_ITEM_NAME =  '{Esc(queryArgs.APLY_ITEM)}'");
                    var results = drs.Rows.Cast<DataRow>().Select(dr => dr[0]);
                    // An unknown name ends the request at once with an empty list and code "1",
                    // the same code as a successful search, told apart only by msg.
                    if (!results.Any())
                    {
                        requestEntity.data = new List<ProductionLineRequest>();
                        requestEntity.msg = "未找到查询所需数据！";
                        requestEntity.code = "1";
                        return requestEntity;
                    }
                    // When several rows carry the same name, the first returned code is used.
                    queryArgs.APLY_ITEM = (string)results.First();
                }
            }

            // WHERE 1=1 lets every optional filter below begin with AND. INS_DATE and INS_TIME are
            // stored as separate strings, written by AddStdMgtInfos as yyyyMMdd and HHmmss. They
            // are joined before to_date so one timestamp can be shown and compared.
            sbSql.AppendLine("SELECT A.PLT,A.PRC_LINE,A.APLY_ITEM,A.PROD_THK_MIN,A.PROD_THK_MAX,A.MINI,A.MAXI,to_date(A.INS_DATE || A.INS_TIME,'yyyy-mm-dd hh24:mi:ss') as INS_DATE,A.INS_TIME,A.INS_EMP,to_date(A.UPD_DATE || A.UPD_TIME,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,A.UPD_TIME,A.UPD_EMP,A.IF_HOT,A.STLGRD , B.APLY_ITEM_NAME FROM EP_PLATELEN_M A LEFT JOIN ZP_APLY_ITEM B ON A.APLY_ITEM = B.APLY_ITEM WHERE 1=1");
            // Each text filter is a substring LIKE, so PLT "1" also matches "10" or "21". Blank or
            // whitespace values add no condition. A null queryArgs lists every row.
            if (queryArgs != null)
            {
                //工厂
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT)) sbSql.AppendLine(" AND A.PLT LIKE '%" + Esc(queryArgs.PLT) + "%'");
                //机号
                if (!string.IsNullOrWhiteSpace(queryArgs.PRC_LINE)) sbSql.AppendLine(" AND A.PRC_LINE LIKE '%" + Esc(queryArgs.PRC_LINE) + "%'");
                //适用项目
                if (!string.IsNullOrWhiteSpace(queryArgs.APLY_ITEM)) sbSql.AppendLine(" AND A.APLY_ITEM LIKE '%" + Esc(queryArgs.APLY_ITEM) + "%'");
                //是否热处理
                if (!string.IsNullOrWhiteSpace(queryArgs.IF_HOT)) sbSql.AppendLine(" AND A.IF_HOT LIKE '%" + Esc(queryArgs.IF_HOT) + "%'");
                //钢种
                if (!string.IsNullOrWhiteSpace(queryArgs.STLGRD)) sbSql.AppendLine(" AND A.STLGRD LIKE '%" + Esc(queryArgs.STLGRD) + "%'");
                //项目名称
                if (!string.IsNullOrWhiteSpace(queryArgs.CD_NAME)) sbSql.AppendLine(" AND B.APLY_ITEM_NAME LIKE '%" + Esc(queryArgs.CD_NAME) + "%'");
                //录入起始日期
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && (CommonUtils.ObjectToStr(queryArgs.START_TIME) != ("0001/1/1 0:00:00"))) sbSql.AppendLine(" AND to_date(A.INS_DATE || A.INS_TIME,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + Esc(CommonUtils.ObjectToStr(queryArgs.START_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
                //录入终止日期
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && (CommonUtils.ObjectToStr(queryArgs.END_TIME) != ("0001/1/1 0:00:00"))) sbSql.AppendLine(" AND to_date(A.INS_DATE || A.INS_TIME,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + Esc(CommonUtils.ObjectToStr(queryArgs.END_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
            }

            // Sorting by plant and then line keeps the grid order stable between calls.
            sbSql.AppendLine("Order By PLT,PRC_LINE");
            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The same SQL runs twice: once as a DataTable, only to count rows for the
                    // message, and once mapped to ProductionLineRequest objects that become the
                    // returned data.
                    dt = db.Query(sbSql.ToString());
                    requestEntity.data = db.Query<ProductionLineRequest>(sbSql.ToString());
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
                // On failure, data is left unset and only msg, code and the log entry describe the
                // error.
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetStdMgtInfos 报错", ex);
                return requestEntity;
            }
            return requestEntity;
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="insertModel">查询参数</param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [System.Web.Http.Route("hotRoll/addstdmgtinfos")]
        public RequestEntity AddStdMgtInfos(ProductionLineRequest insertModel)
        {
            // The response starts with msg and code unset, and each exit below fills them.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            DataTable drs = new DataTable();
            ProductionLine addModel = new ProductionLine();
            DateTime now = DateTime.Now;

            //非空判断+int型判断
            try
            {
                // The checks run in order and the first failure returns code "0" with its own
                // message, so only one problem is reported per call. A null insertModel throws
                // here and is caught below as a database error.
                if (string.IsNullOrEmpty(insertModel.PLT) || insertModel.PLT.Length > 2)
                {
                    requestEntity.msg = "工厂不可为空且长度不可超过2！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (string.IsNullOrEmpty(insertModel.PRC_LINE) || insertModel.PRC_LINE.Length > 1)
                {
                    requestEntity.msg = "机号不可为空且长度不可超过1！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                // For this field the add path checks only that it is present, with no length
                // limit.
                if (string.IsNullOrEmpty(insertModel.APLY_ITEM))
                {
                    requestEntity.msg = "适用项目不可为空！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                // The length limit counts every character, sign and decimal point included.
                // "12.345" has 6 characters and passes, while "123.456" has 7 and is rejected.
                if (string.IsNullOrEmpty(insertModel.PROD_THK_MIN) || !CommonUtils.IsNumber(insertModel.PROD_THK_MIN) || insertModel.PROD_THK_MIN.Length > 6)
                {
                    requestEntity.msg = "产品厚度下限是不可为空的数字且长度不可超过6！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (string.IsNullOrEmpty(insertModel.PROD_THK_MAX) || !CommonUtils.IsNumber(insertModel.PROD_THK_MAX) || insertModel.PROD_THK_MAX.Length > 6)
                {
                    requestEntity.msg = "产品厚度上限是不可为空的数字且长度不可超过6！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (string.IsNullOrEmpty(insertModel.MINI) || !CommonUtils.IsNumber(insertModel.MINI) || insertModel.MINI.Length > 9)
                {
                    requestEntity.msg = "下限是不可为空的数字且长度不可超过9！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (string.IsNullOrEmpty(insertModel.MAXI) || !CommonUtils.IsNumber(insertModel.MAXI) || insertModel.MAXI.Length > 9)
                {
                    requestEntity.msg = "上限是不可为空的数字且长度不可超过9！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                // Equals is an exact, case-sensitive match, so "q" or "Q " is rejected.
                if (string.IsNullOrEmpty(insertModel.IF_HOT) || (!insertModel.IF_HOT.Equals("Q") && !insertModel.IF_HOT.Equals("N")))
                {
                    requestEntity.msg = "是否热处理不可为空且只能是 Q 或 N ！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                // Steel grade is optional: null or empty skips the check, and only text longer
                // than 500 characters is refused.
                if (!string.IsNullOrEmpty(insertModel.STLGRD))
                {
                    if (insertModel.STLGRD.Length > 500)
                    {
                        requestEntity.msg = "钢种长度不可超过500！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }
                }

                // The duplicate test uses the same eight columns that update and delete match on,
                // without STLGRD. A new row that differs from an existing one only in steel grade
                // is therefore refused as already existing.
                sbSql.AppendLine("SELECT * FROM EP_PLATELEN_M WHERE 1=1 ");
                sbSql.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND APLY_ITEM = '{2}' AND PROD_THK_MIN = '{3}' AND PROD_THK_MAX = '{4}' AND MINI = '{5}' AND  MAXI = '{6}' AND IF_HOT = '{7}'",
                        Esc(insertModel.PLT), Esc(insertModel.PRC_LINE), Esc(insertModel.APLY_ITEM), Esc(insertModel.PROD_THK_MIN), Esc(insertModel.PROD_THK_MAX), Esc(insertModel.MINI), Esc(insertModel.MAXI), Esc(insertModel.IF_HOT)));
                // Both stamps come from the single now value, so date and time cannot straddle
                // midnight. For example, 14:30:00 is stored as "143000".
                insertModel.INS_DATE = now.ToString("yyyyMMdd");
                insertModel.INS_TIME = now.ToString("HHmmss");

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    dt = db.Query(sbSql.ToString());
                    // The count comes from the same context that performs the insert below.
                    if (dt.Rows.Count > 0)
                    {
                        requestEntity.msg = "数据已存在，请确认后重试！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }

                    // Only these fields are copied into the persisted entity, so update fields and
                    // the INS_EMP operator column stay unset on new rows.
                    addModel.PLT = insertModel.PLT;
                    addModel.PRC_LINE = insertModel.PRC_LINE;
                    addModel.APLY_ITEM = insertModel.APLY_ITEM;
                    addModel.PROD_THK_MIN = insertModel.PROD_THK_MIN;
                    addModel.PROD_THK_MAX = insertModel.PROD_THK_MAX;
                    addModel.MINI = insertModel.MINI;
                    addModel.MAXI = insertModel.MAXI;
                    addModel.IF_HOT = insertModel.IF_HOT;
                    addModel.STLGRD = insertModel.STLGRD;
                    addModel.INS_DATE = insertModel.INS_DATE;
                    addModel.INS_TIME = insertModel.INS_TIME;
                    // If Insert reports no affected rows, msg and code keep their unset values.
                    if (db.Insert<ProductionLine>(addModel) > 0)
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
                logger.Error("AddStdMgtInfos 报错", ex);
                return requestEntity;
            }
            return requestEntity;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="requestData">查询参数</param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [System.Web.Http.Route("hotRoll/uptstdmgtinfos")]
        public RequestEntity UptStdMgtInfos(IList<ProductionLineRequest> requestData)
        {
            // The list carries the row as it was at index 0 and the edited row at index 1. It
            // needs at least two entries because index 1 is read before the try block starts.
            RequestEntity requestEntity = new RequestEntity();
            DataTable dtNew = new DataTable();
            DataTable dtOld = new DataTable();
            DataTable drs = new DataTable();
            StringBuilder sbNew = new StringBuilder();
            StringBuilder sbOld = new StringBuilder();
            DateTime now = DateTime.Now;

            // Validation is applied only to the new values at index 1. The old values at index 0
            // are used as-is to find the row.
            if (string.IsNullOrEmpty(requestData[1].PLT) || requestData[1].PLT.Length > 2)
            {
                requestEntity.msg = "工厂不可为空且长度不可超过2！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (string.IsNullOrEmpty(requestData[1].PRC_LINE) || requestData[1].PRC_LINE.Length > 1)
            {
                requestEntity.msg = "机号不可为空且长度不可超过1！";
                requestEntity.code = "0";
                return requestEntity;
            }
            // Here the item code must also be at most 15 characters, a limit the add path does not
            // apply.
            if (string.IsNullOrEmpty(requestData[1].APLY_ITEM) || requestData[1].APLY_ITEM.Length > 15)
            {
                requestEntity.msg = "适用项目不可为空！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (string.IsNullOrEmpty(requestData[1].PROD_THK_MIN) || !CommonUtils.IsNumber(requestData[1].PROD_THK_MIN) || requestData[1].PROD_THK_MIN.Length > 6)
            {
                requestEntity.msg = "产品厚度下限是不可为空的数字且长度不可超过6！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (string.IsNullOrEmpty(requestData[1].PROD_THK_MAX) || !CommonUtils.IsNumber(requestData[1].PROD_THK_MAX) || requestData[1].PROD_THK_MAX.Length > 6)
            {
                requestEntity.msg = "产品厚度上限是不可为空的数字且长度不可超过6！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (string.IsNullOrEmpty(requestData[1].MINI) || !CommonUtils.IsNumber(requestData[1].MINI) || requestData[1].MINI.Length > 9)
            {
                requestEntity.msg = "下限是不可为空的数字且长度不可超过9！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (string.IsNullOrEmpty(requestData[1].MAXI) || !CommonUtils.IsNumber(requestData[1].MAXI) || requestData[1].MAXI.Length > 9)
            {
                requestEntity.msg = "上限是不可为空的数字且长度不可超过9！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (string.IsNullOrEmpty(requestData[1].IF_HOT) || (!requestData[1].IF_HOT.Equals("Q") && !requestData[1].IF_HOT.Equals("N")))
            {
                requestEntity.msg = "是否热处理不可为空且只能是 Q 或 N ！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (!string.IsNullOrEmpty(requestData[1].STLGRD))
            {
                if (requestData[1].STLGRD.Length > 500)
                {
                    requestEntity.msg = "钢种长度不可超过500！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
            }
            // Only the update stamps are set, so the original INS_DATE and INS_TIME on the row are
            // left as they were.
            requestData[1].UPD_DATE = now.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = now.ToString("HHmmss");

            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // sbNew finds rows already holding the target eight-column values, and sbOld
                    // finds the rows being edited.
                    sbNew.AppendLine("SELECT * FROM EP_PLATELEN_M WHERE 1=1 ");
                    sbNew.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND APLY_ITEM = '{2}' AND PROD_THK_MIN = '{3}' AND PROD_THK_MAX = '{4}' AND MINI = '{5}' AND  MAXI = '{6}' AND IF_HOT = '{7}'",
                       Esc(requestData[1].PLT), Esc(requestData[1].PRC_LINE), Esc(requestData[1].APLY_ITEM), Esc(requestData[1].PROD_THK_MIN), Esc(requestData[1].PROD_THK_MAX), Esc(requestData[1].MINI), Esc(requestData[1].MAXI), Esc(requestData[1].IF_HOT)));
                    sbOld.AppendLine("SELECT * FROM EP_PLATELEN_M WHERE 1=1 ");
                    sbOld.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND APLY_ITEM = '{2}' AND PROD_THK_MIN = '{3}' AND PROD_THK_MAX = '{4}' AND MINI = '{5}' AND  MAXI = '{6}' AND IF_HOT = '{7}'",
                       Esc(requestData[0].PLT), Esc(requestData[0].PRC_LINE), Esc(requestData[0].APLY_ITEM), Esc(requestData[0].PROD_THK_MIN), Esc(requestData[0].PROD_THK_MAX), Esc(requestData[0].MINI), Esc(requestData[0].MAXI), Esc(requestData[0].IF_HOT)));

                    dtNew = db.Query(sbNew.ToString());
                    dtOld = db.Query(sbOld.ToString());
                    //判断修改的数据与原有数据是否重复
                    if (dtNew.Rows.Count > 0 && !CommonUtils.CompareDataTable(dtNew, dtOld))
                    {
                        requestEntity.msg = "数据已存在，请确认后重试！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }

                    // The SET part writes all new values plus the update stamp. The WHERE part
                    // matches all eight old columns, so every row sharing those old values is
                    // changed.
                    if (db.Execute("UPDATE EP_PLATELEN_M SET " + string.Format(" PLT = '{0}' , PRC_LINE = '{1}' , APLY_ITEM = '{2}' , PROD_THK_MIN = '{3}' , PROD_THK_MAX = '{4}' , MINI = '{5}' ,  MAXI = '{6}' , IF_HOT = '{7}', STLGRD = '{8}', UPD_DATE = '{9}',UPD_TIME='{10}' ",
                         Esc(requestData[1].PLT), Esc(requestData[1].PRC_LINE), Esc(requestData[1].APLY_ITEM), Esc(requestData[1].PROD_THK_MIN), Esc(requestData[1].PROD_THK_MAX), Esc(requestData[1].MINI), Esc(requestData[1].MAXI), Esc(requestData[1].IF_HOT), Esc(requestData[1].STLGRD), Esc(requestData[1].UPD_DATE), Esc(requestData[1].UPD_TIME)) +
                         string.Format("WHERE 1=1 AND PLT = '{0}' AND PRC_LINE = '{1}' AND APLY_ITEM = '{2}' AND PROD_THK_MIN = '{3}' AND PROD_THK_MAX = '{4}' AND MINI = '{5}' AND  MAXI = '{6}' AND IF_HOT = '{7}'",
                        Esc(requestData[0].PLT), Esc(requestData[0].PRC_LINE), Esc(requestData[0].APLY_ITEM), Esc(requestData[0].PROD_THK_MIN), Esc(requestData[0].PROD_THK_MAX), Esc(requestData[0].MINI), Esc(requestData[0].MAXI), Esc(requestData[0].IF_HOT))) > 0)
                    {
                        requestEntity.msg = "操作成功";
                        requestEntity.code = "1";
                    }
                    else
                    {
                        // Zero affected rows means no row matched the old values, reported with
                        // code "0".
                        requestEntity.msg = "数据未发生改变，请确认后重试！";
                        requestEntity.code = "0";

                    }
                    // The response is returned from inside the using block, so the context is
                    // disposed after the result is built.
                    return requestEntity;
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("UptStdMgtInfos 报错", ex);
                return requestEntity;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="delModel">查询参数</param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [System.Web.Http.Route("hotRoll/delstdmgtinfos")]
        public RequestEntity DelStdMgtInfos(ProductionLine delModel)
        {
            // dt and now are created here, but the delete path reads neither.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            DateTime now = DateTime.Now;

            try
            {
                // The delete matches the same eight columns as the duplicate checks, so every row
                // sharing them is removed regardless of STLGRD. A null field becomes '' through
                // Esc and matches only rows holding an empty string.
                sbSql.AppendLine("DELETE FROM EP_PLATELEN_M WHERE 1=1 ");
                sbSql.AppendLine(string.Format("AND PLT = '{0}' AND PRC_LINE = '{1}' AND APLY_ITEM = '{2}' AND PROD_THK_MIN = '{3}' AND PROD_THK_MAX = '{4}' AND MINI = '{5}' AND  MAXI = '{6}' AND IF_HOT = '{7}'",
                        Esc(delModel.PLT), Esc(delModel.PRC_LINE), Esc(delModel.APLY_ITEM), Esc(delModel.PROD_THK_MIN), Esc(delModel.PROD_THK_MAX), Esc(delModel.MINI), Esc(delModel.MAXI), Esc(delModel.IF_HOT)));

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The affected-row count from Execute is not inspected, so deleting a row that
                    // no longer exists still reports "操作成功" with code "1".
                    db.Execute(sbSql.ToString());
                    requestEntity.msg = "操作成功";
                    requestEntity.code = "1";
                }

            }
            catch (Exception ex)
            {
                // A null delModel throws while the SQL is being built and ends here with code "0".
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("DelStdMgtInfos 报错", ex);
                return requestEntity;
            }
            return requestEntity;
        }
    }
}
