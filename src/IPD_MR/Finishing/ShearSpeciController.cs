/*
 * Serves POST endpoints that list, add, change and delete SHEAR_SPECI rows, each returning a
 * RequestEntity with code "1" or "0" and a message. Add and update validate STEEL_GRADE,
 * SHEAR_CLASS and SHEAR_QUANTI as required and REMARK and SHEAR_LINE as optional, then use
 * GetCheckString, built from GetPrimaryKeyString, to find a row with the same steel grade, shear
 * class, shear quantity and shear line. SQL is assembled by concatenating text, with EscapeSql
 * doubling single quotes in string values. Each endpoint takes its own IDbContext named "db" from
 * ObjectContainer in a using block, and exceptions caught in the try are logged and answered with
 * "数据库错误！".
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.Finishing;
using dorrodor.IPD.Entity.IPD_MR.Finishing.QueryArgs;
using log4net;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_MR.Finishing
{
    /// <summary>
    /// Each endpoint path is this prefix plus its Route, e.g. ipd/ipdMr/finishing/getShearSpeci.
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class ShearSpeciController : ApiController
    {
        #region 全局参数

        /// <summary>
        /// Shared by every instance and named after this class.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Keeps a value inside a '...' literal by doubling quotes, e.g. A'B becomes A''B; null
            // is returned unchanged and prints as empty text when concatenated.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 参数校验
        /// </summary>
        /// <param name="cncs"></param>
        /// <returns></returns>
        public bool ParameterCalibration(SHEAR_SPECI cncs, RequestEntity result)
        {
            // The first failing rule writes its message into result and stops; STEEL_GRADE must
            // hold 1 to 200 characters, SHEAR_CLASS 1 to 20 and SHEAR_QUANTI 1 to 40.
            if (string.IsNullOrEmpty(cncs.STEEL_GRADE) || cncs.STEEL_GRADE.Length > 200)
            {
                result.msg = "钢种不可为空且长度不可超过200！"; result.code = "0";
                return false;
            }
            if (string.IsNullOrEmpty(cncs.SHEAR_CLASS) || cncs.SHEAR_CLASS.Length > 20)
            {
                result.msg = "剪切种类不可为空且长度不可超过20！"; result.code = "0";
                return false;
            }
            if (string.IsNullOrEmpty(cncs.SHEAR_QUANTI) || cncs.SHEAR_QUANTI.Length > 40)
            {
                result.msg = "剪切量不可为空且长度不可超过40！"; result.code = "0";
                return false;
            }
            // REMARK may be null or empty; only a present value longer than 200 characters fails.
            if (!string.IsNullOrEmpty(cncs.REMARK))
                if (cncs.REMARK.Length > 200)
                {
                    result.msg = "备注长度不可超过200！"; result.code = "0";
                    return false;
                }
            // SHEAR_LINE may be null or empty; only a present value over 20 characters fails.
            if (!string.IsNullOrEmpty(cncs.SHEAR_LINE))
                if (cncs.SHEAR_LINE.Length > 20)
                {
                    result.msg = "剪切线长度不可超过20！"; result.code = "0";
                    return false;
                }
            return true;
        }

        /// <summary>
        /// 返回唯一主键查重字符串
        /// </summary>
        /// <param name="primaryKeyEntity"></param>
        /// <returns></returns>
        public string GetPrimaryKeyString(SHEAR_SPECI primaryKeyEntity)
        {
            // Conditions start with " AND", so the text must follow an existing WHERE condition;
            // SHEAR_LINE is part of the key, and an empty or null line matches only rows whose
            // SHEAR_LINE IS NULL rather than an equality test.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(" AND STEEL_GRADE = '" + EscapeSql(primaryKeyEntity.STEEL_GRADE) + "'");
            sb.AppendLine(" AND SHEAR_CLASS = '" + EscapeSql(primaryKeyEntity.SHEAR_CLASS) + "'");
            sb.AppendLine(" AND SHEAR_QUANTI = '" + EscapeSql(primaryKeyEntity.SHEAR_QUANTI) + "'");
            sb.AppendLine(string.IsNullOrEmpty(primaryKeyEntity.SHEAR_LINE) ? " AND SHEAR_LINE IS NULL" : " AND SHEAR_LINE = '" + EscapeSql(primaryKeyEntity.SHEAR_LINE) + "'");
            return sb.ToString();
        }

        /// <summary>
        /// 返回查重字符串
        /// </summary>
        /// <param name="checkEntity"></param>
        /// <returns></returns>
        public string GetCheckString(SHEAR_SPECI checkEntity)
        {
            // The "1=1" lets the AND conditions follow directly; callers look at row counts, or in
            // update compare whole tables.
            string CheckString = "SELECT * FROM SHEAR_SPECI WHERE 1=1 " + GetPrimaryKeyString(checkEntity);

            return CheckString;
        }



        #region 接口列表

        /// <summary>
        /// 剪切规格-获取
        /// </summary>
        /// <param name="queryArgs">queryArgs</param>
        /// <returns>剪切规格信息集合</returns>
        [HttpPost, Route("finishing/getShearSpeci")]
        public RequestEntity GetShearSpeci(ShearSpeciQueryArgs queryArgs)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder GetSql = new StringBuilder();
            DataTable Check = new DataTable();

            // Date and time text columns are joined and parsed with to_date, so INS_DATE and
            // UPD_DATE come back as dates while INS_TIME and UPD_TIME are also returned as stored.
            GetSql.AppendLine("SELECT PK , STEEL_GRADE , SHEAR_CLASS , SHEAR_QUANTI , REMARK , SHEAR_LINE ,to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  SHEAR_SPECI WHERE 1 = 1 ");

            // Null arguments add no filter, so all rows are returned.
            if (queryArgs != null)
            {
                // Blank filters are skipped; STEEL_GRADE, SHEAR_CLASS, SHEAR_QUANTI and REMARK
                // match as substrings through LIKE '%value%', and SHEAR_LINE has no filter here.
                if (!string.IsNullOrWhiteSpace(queryArgs.STEEL_GRADE))
                    GetSql.AppendLine(" AND STEEL_GRADE LIKE '%" + EscapeSql(queryArgs.STEEL_GRADE) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.SHEAR_CLASS))
                    GetSql.AppendLine(" AND SHEAR_CLASS LIKE '%" + EscapeSql(queryArgs.SHEAR_CLASS) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.SHEAR_QUANTI))
                    GetSql.AppendLine(" AND SHEAR_QUANTI LIKE '%" + EscapeSql(queryArgs.SHEAR_QUANTI) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.REMARK))
                    GetSql.AppendLine(" AND REMARK LIKE '%" + EscapeSql(queryArgs.REMARK) + "%'");
                // A start time whose text is "0001/1/1 0:00:00" is treated as not given.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    GetSql.AppendLine(" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.START_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
                // The end bound is checked against INS_DATE alone, without INS_TIME.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    GetSql.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.END_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
            }
            try
            {
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                  
                    // Appended after every filter so ORDER BY closes the statement, newest insert
                    // first.
                    GetSql.AppendLine("Order By INS_DATE DESC  ");
                    // The query runs twice: the DataTable gives the row count and the typed query
                    // fills data.
                    Check = db.Query(GetSql.ToString());
                    requestEntity.data = db.Query<SHEAR_SPECI>(GetSql.ToString());
                    if (Check.Rows.Count > 0)
                    {
                        requestEntity.msg = "操作成功！"; requestEntity.code = "1";
                    }
                    else
                    {
                        // No rows still yields code "1"; only msg differs from the found case.
                        requestEntity.msg = "未找到查询所需数据！"; requestEntity.code = "1";
                    }
                }
                
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！"; requestEntity.code = "0";
                logger.Error("GetShearSpeci 报错", ex);
            }



            return requestEntity;
        }

        /// <summary>
        /// 剪切规格-新增
        /// </summary>
        /// <param name="insertModel">insertModel</param>
        /// <returns>操作结果描述</returns>
        [HttpPost, Route("finishing/addShearSpeci")]
        public RequestEntity AddShearSpeci(SHEAR_SPECI insertModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            DateTime now = DateTime.Now;
            try
            {
                // ParameterCalibration has filled msg and code when it returns false.
                if (!ParameterCalibration(insertModel, requestEntity))
                    return requestEntity;

                // Stamps are stored as text, e.g. 9:07:03 AM gives INS_TIME "090703".
                insertModel.INS_DATE = now.ToString("yyyyMMdd");
                insertModel.INS_TIME = now.ToString("HHmmss");
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Any existing row with the same four key values rejects the insert.
                    var checkDT = db.Query(GetCheckString(insertModel));
                    if (checkDT.Rows.Count > 0)
                    {
                        requestEntity.msg = "数据已存在，请确认后重试！"; requestEntity.code = "0";
                        return requestEntity;
                    }

                    // If Insert reports zero rows, msg and code stay at their RequestEntity
                    // defaults.
                    if (db.Insert<SHEAR_SPECI>(insertModel) > 0)
                    {
                        requestEntity.msg = "操作成功"; requestEntity.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！"; requestEntity.code = "0";
                logger.Error("AddShearSpeci 报错 : ", ex);

            }

            return requestEntity;
        }

        /// <summary>
        /// 剪切规格-修改
        /// </summary>
        /// <param name="requestData">requestData</param>
        /// <returns>操作结果描述</returns>
        [HttpPost, Route("finishing/updShearSpeci")]
        public RequestEntity UpdShearSpeci(IList<SHEAR_SPECI> requestData)
        {
            // Index 0 is the row as it was, supplying the PK of the target, and index 1 carries
            // the new values; fewer than two items throws on indexing before the try is entered.
            RequestEntity requestEntity = new RequestEntity();
            DataTable CheckUpdated = new DataTable();
            DataTable OldSpeci = new DataTable();
            StringBuilder UpdSql = new StringBuilder();
            StringBuilder builder = new StringBuilder();
            DateTime now = DateTime.Now;

            // Stamps are placed on the new values first so the SET clause below writes them.
            requestData[1].UPD_DATE = now.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = now.ToString("HHmmss");

            // Validation looks only at the new values; the old values are used only for their key
            // lookup and PK.
            if (!ParameterCalibration(requestData[1], requestEntity))
                return requestEntity;
            try
            {
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // A row found with the new key counts as a conflict only when CompareDataTable
                    // reports it differs from the rows found with the old key, so an edit that
                    // keeps the key finds the same row and is allowed.
                    CheckUpdated = db.Query(GetCheckString(requestData[1]));
                    OldSpeci = db.Query(GetCheckString(requestData[0]));
                    if (CheckUpdated.Rows.Count > 0 && !CommonUtils.CompareDataTable(CheckUpdated, OldSpeci))
                    {
                        requestEntity.msg = "数据已存在，请确认后重试！";
                        requestEntity.code = "0";
                    }
                    else
                    {
                        // Sets every editable field from index 1, including REMARK and SHEAR_LINE,
                        // on the row whose PK equals index 0's PK, inserted without quotes; a null
                        // REMARK or SHEAR_LINE is written as ''. Insert stamps are not touched.
                        if (db.Execute("UPDATE SHEAR_SPECI SET "
                        + string.Format("  STEEL_GRADE = '{0}' , SHEAR_CLASS = '{1}' , SHEAR_QUANTI = '{2}' , REMARK = '{3}' , SHEAR_LINE = '{4}'  , UPD_DATE = '{5}' , UPD_TIME='{6}',UPD_EMP = '{7}'   WHERE 1 = 1 ",
                                        EscapeSql(requestData[1].STEEL_GRADE), EscapeSql(requestData[1].SHEAR_CLASS), EscapeSql(requestData[1].SHEAR_QUANTI), EscapeSql(requestData[1].REMARK), EscapeSql(requestData[1].SHEAR_LINE), requestData[1].UPD_DATE, requestData[1].UPD_TIME, EscapeSql(requestData[1].UPD_EMP))
                              + String.Format(" AND PK = {0}", requestData[0].PK)) > 0)
                        {
                            requestEntity.msg = "操作成功"; requestEntity.code = "1";
                        }
                        else
                        {
                            // Zero affected rows, for example when the PK no longer exists.
                            requestEntity.msg = "数据未发生改变，请确认后重试！"; requestEntity.code = "0";
                        }
                    }
                    // The context is disposed as this return leaves the using block.
                    return requestEntity;
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！"; requestEntity.code = "0";
                logger.Error("UpdShearSpeci 报错", ex);
                return requestEntity;
            }
        }

        /// <summary>
        /// 剪切规格-删除
        /// </summary>
        /// <param name="delModel">delModel</param>
        /// <returns></returns>
        [HttpPost, Route("finishing/delShearSpeci")]
        public RequestEntity DelShearSpeci(SHEAR_SPECI delModel)
        {
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder builder = new StringBuilder();
            try
            {
                //拼sql
                builder.AppendLine("DELETE FROM SHEAR_SPECI WHERE 1=1 AND");
                // Only PK is used; it is formatted to text and quoted, so it is compared as a
                // string literal.
                builder.AppendLine(string.Format("PK = '{0}'", EscapeSql(string.Format("{0}", delModel.PK))));

                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    if (db.Execute(builder.ToString()) > 0)
                    {
                        requestEntity.msg = "操作成功"; requestEntity.code = "1";
                    }
                    else
                    {
                        // Reached when no row had that PK.
                        requestEntity.msg = "删除失败"; requestEntity.code = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                requestEntity.msg = "数据库错误！"; requestEntity.code = "0";
                logger.Error("DelShearSpeci 报错", ex);
            }

            return requestEntity;
        }

        #endregion
    }
}
