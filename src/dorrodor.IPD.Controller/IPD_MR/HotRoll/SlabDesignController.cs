/*
 * Exposes HTTP POST endpoints that list, add, update and delete rows of the EP_SLABDESIGN table,
 * which is keyed by the three columns PLT, APLY_ITEM and PRC_LINE. Each endpoint fills a
 * RequestEntity with code "1" on success or "0" on failure, plus a Chinese message. Add and update
 * first check field lengths and formats with ParameterCalibration. Both then look up any row with
 * the same key through GetCheckString to refuse duplicates. Update and delete find the target row
 * through the WHERE fragment from GetPrimaryKeyString, and each request takes a "db" context from
 * ObjectContainer that its using block disposes.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.HotRoll;
using dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs;
using dorrodor.IPD.Entity.IPD_MR.HotRoll.RequestArgs;
using log4net;
using Newtonsoft.Json;
using SOA.Objects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_MR.HotRoll
{
    [RoutePrefix("ipd/ipdMr")]
    public class SlabDesignController : ApiController
    {
        /// <summary>
        /// Used only in the catch blocks, so each database exception is logged while the caller
        /// sees only the generic code "0" message.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil; null stays null, and C# concatenation then inserts an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Checks fields in a fixed order and stops at the first failure, writing that message and
        /// code "0" into result and returning false; callers return result as it stands. PLT must
        /// be 1–2 characters, APLY_ITEM 1–15 and PRC_LINE exactly 1. APLY_FL, MINI and MAXI are
        /// optional, and MINI is never compared with MAXI.
        /// </summary>
        public Boolean ParameterCalibration(EP_SLABDESIGN cncs, RequestEntity result)
        {
            if (string.IsNullOrEmpty(cncs.PLT) || cncs.PLT.Length > 2)
            {
                result.msg = "工厂不可为空且长度不可超过2！";
                result.code = "0";
                return false;
            }

            if (string.IsNullOrEmpty(cncs.APLY_ITEM) || cncs.APLY_ITEM.Length > 15)
            {
                result.msg = "适用项目不可为空且长度不可超过15！";
                result.code = "0";
                return false;
            }

            if (string.IsNullOrEmpty(cncs.PRC_LINE) || cncs.PRC_LINE.Length > 1)
            {
                result.msg = "机号不可为空且长度不可超过1！";
                result.code = "0";
                return false;
            }

            if (!string.IsNullOrEmpty(cncs.APLY_FL))
            { 
                if(cncs.APLY_FL.Length > 1)
                {
                    result.msg = "适用代码长度不可超过1！";
                    result.code = "0";
                    return false;
                }
            }

            if (!string.IsNullOrEmpty(cncs.MINI))
            {
                // Length counts every character, so "-123.45" counts as 7 toward the limit of 15.
                if (!CommonUtils.IsNumber(cncs.MINI) || cncs.MINI.Length > 15)
                {
                    result.msg = "下限是长度不可超过15的数字！";
                    result.code = "0";
                    return false;
                }
            }

            if (!string.IsNullOrEmpty(cncs.MAXI))
            {
                if (!CommonUtils.IsNumber(cncs.MAXI) || cncs.MAXI.Length > 15)
                {
                    result.msg = "上限是长度不可超过15的数字！";
                    result.code = "0";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 拼接主键，修改或删除时使用
        /// </summary>
        /// <param name="primaryKeyEntity"></param>
        /// <returns></returns>
        public string GetPrimaryKeyString(EP_SLABDESIGN primaryKeyEntity)
        {
            // Every condition begins with " AND " so the text can follow "WHERE 1=1", and all
            // three key values are compared as quoted strings.
            StringBuilder str = new StringBuilder();
            str.AppendLine(" AND PLT = '" + EscapeSqlValue(primaryKeyEntity.PLT) +"'");
            str.AppendLine(" AND APLY_ITEM = '" + EscapeSqlValue(primaryKeyEntity.APLY_ITEM) + "'");
            str.AppendLine(" AND PRC_LINE = '" + EscapeSqlValue(primaryKeyEntity.PRC_LINE) + "'");
            return str.ToString();
        }
        public string GetCheckString(EP_SLABDESIGN checkEntity)
        {
            // Callers treat any returned row as meaning the key is already taken.
            string sql = "SELECT * FROM EP_SLABDESIGN WHERE 1=1 " + GetPrimaryKeyString(checkEntity);
            return sql;
        }
        #region 板坯设计参数

        /// <summary>
        /// 查询板坯设计参数
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/getSlabDesign")]
        public RequestEntity GetSlabDesign(EpSlabdesignQueryArgs queryArgs)
        {
            RequestEntity result = new RequestEntity();
            StringBuilder sql = new StringBuilder();
            // Date and time columns are concatenated and parsed as one value, so INS_DATE and
            // UPD_DATE come back as full timestamps. The LEFT JOIN keeps rows with no ZP_APLY_ITEM
            // match, leaving APLY_ITEM_NAME null. "WHERE 1 = 1" lets every optional filter start
            // with AND.
            sql.AppendLine("SELECT A.PLT " +
                                ", A.APLY_ITEM " +
                                ", A.PRC_LINE " +
                                ", A.APLY_FL " +
                                ", A.MINI " +
                                ", A.MAXI " +
                                ", to_date(A.INS_DATE || A.INS_TIME ,'yyyy-mm-dd hh24:mi:ss') as INS_DATE" +
                                ",A.INS_TIME" +
                                ",A.INS_EMP " +
                                ", to_date(A.UPD_DATE || A.UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE" +
                                ",  A.UPD_TIME" +
                                ", A.UPD_EMP " +
                                ",  B.APLY_ITEM_NAME " +
                            " FROM " +
                                " EP_SLABDESIGN A " +
                                "LEFT JOIN ZP_APLY_ITEM B ON A.APLY_ITEM = B.APLY_ITEM " +
                                " WHERE 1 = 1 ");
            // With null arguments no filter is added and every row is returned. Text filters are
            // substring matches, and the APLY_ITEM argument is matched against the joined name
            // B.APLY_ITEM_NAME rather than the code, so rows without a joined name cannot match
            // it.
            if (queryArgs != null)
            {
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    sql.AppendLine(" AND A.PLT LIKE '%" + EscapeSqlValue(queryArgs.PLT) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.APLY_ITEM))
                    sql.AppendLine(" AND B.APLY_ITEM_NAME LIKE '%" + EscapeSqlValue(queryArgs.APLY_ITEM) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.PRC_LINE))
                    sql.AppendLine(" AND A.PRC_LINE LIKE '%" + EscapeSqlValue(queryArgs.PRC_LINE) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.APLY_FL))
                    sql.AppendLine(" AND A.APLY_FL LIKE '%" + EscapeSqlValue(queryArgs.APLY_FL) + "%'");

                // MINI and MAXI go into the SQL unquoted, and only after IsNumber accepts them;
                // non-numeric input is dropped without error. Together they select rows whose own
                // range lies inside the requested one: MINI=10 and MAXI=50 keep a row with 20–40
                // but not one with 5–40.
                if (!string.IsNullOrWhiteSpace(queryArgs.MINI) && CommonUtils.IsNumber(queryArgs.MINI))
                    sql.AppendLine(" AND A.MINI  >=" + queryArgs.MINI);
                if (!string.IsNullOrWhiteSpace(queryArgs.MAXI) && CommonUtils.IsNumber(queryArgs.MAXI))
                    sql.AppendLine(" AND A.MAXI  <=" + queryArgs.MAXI);

                // A time equal to the text "0001/1/1 0:00:00" is treated as not supplied. The
                // start bound compares date plus time, while the end bound below compares INS_DATE
                // alone.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME))	&& CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sql.AppendLine(" AND to_date(A.INS_DATE || A.INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sql.AppendLine(" AND to_date(A.INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
            }

            try
            {
                using (var bs = ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    // ORDER BY is appended last because every WHERE condition must come before it.
                    sql.AppendLine("Order By A.PLT");
                    // The same SQL runs twice: once as a DataTable only to count rows, and once
                    // mapped into EpSlabdesignZpAplyItemRequestArgs for the returned data. An
                    // empty result still gets code "1", with a "no data found" message.
                    DataTable table = bs.Query(sql.ToString());
                    result.data = bs.Query<EpSlabdesignZpAplyItemRequestArgs>(sql.ToString());

                    if (table.Rows.Count > 0)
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
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetSlabDesign 报错",ex);
            }
            return result;
        }

        /// <summary>
        /// 插入板坯设计参数
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/addSlabDesign")]
        public RequestEntity AddSlabDesign(EP_SLABDESIGN insertModel)
        {
            RequestEntity result = new RequestEntity();
            // Read once so INS_DATE ("yyyyMMdd") and INS_TIME ("HHmmss") come from the same
            // instant.
            DateTime dt = System.DateTime.Now;
            try
            {
                if (!ParameterCalibration(insertModel, result))
                    return result;

                insertModel.INS_DATE = dt.ToString("yyyyMMdd");
                insertModel.INS_TIME = dt.ToString("HHmmss");
                using (var bs = ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    // The check uses only the three key columns, so a row that differs in APLY_FL,
                    // MINI or MAXI but has the same key is still refused.
                    DataTable table = bs.Query(GetCheckString(insertModel));
                    if (table.Rows.Count > 0)
                    {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }
                    else
                    {
                        // If Insert reports zero rows, no message or code is set here and result
                        // is returned as constructed.
                        if (bs.Insert<EP_SLABDESIGN>(insertModel) > 0)
                        {
                            result.msg = "操作成功";
                            result.code = "1";
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("AddSlabDesign 报错 : ",ex);
            }
            return result;
        }

        /// <summary>
        /// 修改板坯设计参数
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/updSlabDesign")]
        //第一个参数位待更新实体，应包含用于查询的唯一键，第二个参数为修改后实体
        public RequestEntity UpdSlabDesign(IList<EP_SLABDESIGN> requestData)
        {
            // requestData must hold at least two entries: [0] carries the key of the row to change
            // and [1] the new values. Indexing happens before the try block, so a short or null
            // list raises an exception instead of a code "0" result.
            RequestEntity result = new RequestEntity();
            DataTable isExistTable = new DataTable();
            DataTable UpdModelTable = new DataTable();

            StringBuilder sql = new StringBuilder();
            StringBuilder sql1 = new StringBuilder();

            DateTime dt = System.DateTime.Now;
            // Update stamps are set before validation, which does not look at them.
            requestData[1].UPD_DATE = dt.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = dt.ToString("HHmmss");

            if (!ParameterCalibration(requestData[1], result))
                return result;
            try
            {
                using (var bs = ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    // isExistTable holds any row already using the new key, and UpdModelTable
                    // holds the row at the old key. If the key is unchanged, both queries return
                    // the same row, CompareDataTable matches them and the update proceeds. If the
                    // new key belongs to another row, the tables differ and the request is
                    // refused.
                    isExistTable = bs.Query(GetCheckString(requestData[1]));
                    UpdModelTable = bs.Query(GetCheckString(requestData[0]));

                    if (isExistTable.Rows.Count > 0 && !CommonUtils.CompareDataTable(isExistTable, UpdModelTable))
                    {
                        result.msg = "主键数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }
                    else
                    {
                        // SET rewrites the key columns too, so an update can move a row to a new
                        // key, while WHERE still finds it by the old key from requestData[0]. MINI
                        // and MAXI are written as quoted text, and a null field is written as ''.
                        sql.AppendLine("UPDATE EP_SLABDESIGN SET " +
                            "  PLT = '" + EscapeSqlValue(requestData[1].PLT) + "'" +
                            ",  APLY_ITEM = '" + EscapeSqlValue(requestData[1].APLY_ITEM) + "'" +
                            ", PRC_LINE = '" + EscapeSqlValue(requestData[1].PRC_LINE) + "'" +
                            ", APLY_FL = '" + EscapeSqlValue(requestData[1].APLY_FL) + "'" +
                            ", MINI = '" + EscapeSqlValue(requestData[1].MINI) + "'" +
                            ",MAXI = '" + EscapeSqlValue(requestData[1].MAXI) + "'" +
                            ", UPD_DATE = '" + requestData[1].UPD_DATE + "'" +
                            ", UPD_TIME='" + requestData[1].UPD_TIME + "'" +
                            ",UPD_EMP = '" + EscapeSqlValue(requestData[1].UPD_EMP) + "'" +
                            "  WHERE 1 = 1 " + GetPrimaryKeyString(requestData[0]));

                        // Execute returns the number of rows affected; zero means no row matched
                        // the old key, which is reported as "no change" with code "0".
                        if (bs.Execute(sql.ToString()) > 0)
                        {
                            result.msg = "操作成功";
                            result.code = "1";
                        }
                        else
                        {
                            result.msg = "数据未发生改变，请确认后重试！";
                            result.code = "0";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("UpdSlabDesign 报错",ex);
            }
            return result;
        }

         /// <summary>
        /// 删除板坯设计参数
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/delSlabDesign")]

        public RequestEntity DelSlabDesign(EP_SLABDESIGN delModel)
        {
            RequestEntity result = new RequestEntity();
            StringBuilder sql = new StringBuilder();
            try
            {
                // The DELETE is built from the key columns alone.
                sql.AppendLine("DELETE FROM EP_SLABDESIGN WHERE 1=1 ");
                sql.AppendLine(GetPrimaryKeyString(delModel));
                using (var bs = ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    // The affected-row count is not checked, so code "1" is returned even when no
                    // row matched the key.
                    bs.Execute(sql.ToString());
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelSlabDesign 报错",ex);
            }

            return result;
        }
        #endregion
    }
}
