/*
 * Serves HTTP POST endpoints under ipd/ipdMr/hotRoll that list, add, update and delete rows of the
 * QP_QLTY_TECH_REPLACE table, which maps an original steel grade to a target grade for given slab
 * and order thickness ranges. Each method builds SQL text, with Escape doubling quotes in every
 * string value it embeds, and opens its own IDbContext named "db" from ObjectContainer inside a
 * using block. Each result goes back in a RequestEntity through msg and code, where failed
 * validation and caught exceptions set code "0". Add and delete take one row. Update takes a
 * two-element list: the stored row's key at index 0 and the replacement values at index 1. The
 * static logger is the only shared state, and it is used only in the catch blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using System.Web.Http;
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs;
using dorrodor.IPD.Entity.IPD_PS;
using log4net;
using SOA.Objects;
using SOA.Persistent;

namespace dorrodor.IPD.Controller.IPD_MR.HotRoll
{
    [RoutePrefix("ipd/ipdMr")]
    public class DifferentSteelGradeController : ApiController
    {
        /// <summary>
        /// Named after the declaring type, so log lines from every endpoint in this controller
        /// share one logger name.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Doubles each single quote so that a value stays inside a quoted SQL string literal; for
        /// example A'B becomes A''B. A null value comes back as null, and the interpolation then
        /// writes it as an empty string between the quotes.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 加载异钢种数据
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost, Route("hotRoll/getDifferentSteelGrade")]
        public RequestEntity GetDifferentSteelGrade(QpQltyTechReplaceQueryArgs queryArgs)
        {
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // The WHERE 1 = 1 lets every optional filter below begin with AND, whichever filters
            // are present.
            sb.AppendLine("SELECT MILL_PLT  , ORESTLGRD ,TGT_STLGRD , SLAB_THK_MIN , SLAB_THK_MAX ,  ORD_THK_MIN , ORD_THK_MAX , HEAT_TGT_TMP , HEAT_TGT_TMP_MAX , HEAT_TGT_TMP_MIN, AVGH_TGT_TMP , AVGH_TGT_TMP_MAX , AVGH_TGT_TMP_MIN , MILL_TMP_MIN , MILL_TMP_MAX , MILL_TMP_TGT , AVG_HEAT_TIME_MIN, COOL_TMP_MIN , COOL_TMP_MAX , COOL_TMP_TGT ,UST_FL ,  HOT_LVL_USE , COOL_TMP_RATE , COOL_BED_TMP_TGT , CR_CD , HEAT_TIME_MAX , HEAT_TIME_MIN , COOL_WAY , HCR_KND_1 , CR_MILL_TMPT1 , CR_MILL_RATET1 ,COOL_CTL_TYP ,DEL_STATE , CR_MILL_TMPT2 ,CR_MILL_RATET2,MILL_STD_EDT_NO,AVG_HEAT_TIME_MAX ,CR_MILL_TMPT2_MIN , CR_MILL_TMPT2_MAX ,COOLHOT_LOAD ,  DIFFER_CODE ,  FLG , TAP_TMP_TGT , TAP_TMP_MIN , TAP_TMP_MAX , COOL_RATE ,  MES_STDSPEC ,  DIFFER_CODE  , to_date(UPD_DATE  ,'yyyy-mm-dd') as UPD_DATE,  UPD_TIME,UPD_EMP,to_date(INS_DATE ,'yyyy-mm-dd') as INS_DATE,INS_TIME,INS_EMP FROM  QP_QLTY_TECH_REPLACE WHERE 1 = 1 ");
            // With a null argument object no filters are added, so every row of the table comes
            // back.
            if (queryArgs != null)
            {
                // Text filters use substring matching, so a MILL_PLT argument of "1" matches any
                // plant code containing that character.
                if (!string.IsNullOrWhiteSpace(queryArgs.MILL_PLT)) sb.AppendLine(" AND MILL_PLT LIKE '%" + Escape(queryArgs.MILL_PLT) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.ORESTLGRD)) sb.AppendLine(" AND ORESTLGRD LIKE '%" + Escape(queryArgs.ORESTLGRD) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.TGT_STLGRD)) sb.AppendLine(" AND TGT_STLGRD LIKE '%" + Escape(queryArgs.TGT_STLGRD) + "%'");
                // Numeric filters are added without quotes, and only when CommonUtils.IsNumber
                // accepts the text; other input drops that filter without any error. A minimum
                // argument bounds the MIN column from below and a maximum argument bounds the MAX
                // column from above. For example, SLAB_THK_MIN 20 with SLAB_THK_MAX 80 keeps rows
                // whose stored range lies within 20 to 80.
                if (!string.IsNullOrWhiteSpace(queryArgs.SLAB_THK_MIN) && CommonUtils.IsNumber(queryArgs.SLAB_THK_MIN)) sb.AppendLine(" AND SLAB_THK_MIN  >=" + queryArgs.SLAB_THK_MIN);
                if (!string.IsNullOrWhiteSpace(queryArgs.SLAB_THK_MAX) && CommonUtils.IsNumber(queryArgs.SLAB_THK_MAX)) sb.AppendLine(" AND SLAB_THK_MAX  <=" + queryArgs.SLAB_THK_MAX);
                if (!string.IsNullOrWhiteSpace(queryArgs.ORD_THK_MIN) && CommonUtils.IsNumber(queryArgs.ORD_THK_MIN)) sb.AppendLine(" AND ORD_THK_MIN  >=" + queryArgs.ORD_THK_MIN);
                if (!string.IsNullOrWhiteSpace(queryArgs.ORD_THK_MAX) && CommonUtils.IsNumber(queryArgs.ORD_THK_MAX)) sb.AppendLine(" AND ORD_THK_MAX  <=" + queryArgs.ORD_THK_MAX);
                // The heat target temperature filter is an exact match, unlike the range filters
                // around it.
                if (!string.IsNullOrWhiteSpace(queryArgs.HEAT_TGT_TMP) && CommonUtils.IsNumber(queryArgs.HEAT_TGT_TMP)) sb.AppendLine(" AND HEAT_TGT_TMP  =" + queryArgs.HEAT_TGT_TMP);
                if (!string.IsNullOrWhiteSpace(queryArgs.HEAT_TGT_TMP_MIN) && CommonUtils.IsNumber(queryArgs.HEAT_TGT_TMP_MIN)) sb.AppendLine(" AND HEAT_TGT_TMP_MIN  >=" + queryArgs.HEAT_TGT_TMP_MIN);
                if (!string.IsNullOrWhiteSpace(queryArgs.HEAT_TGT_TMP_MAX) && CommonUtils.IsNumber(queryArgs.HEAT_TGT_TMP_MAX)) sb.AppendLine(" AND HEAT_TGT_TMP_MAX  <=" + queryArgs.HEAT_TGT_TMP_MAX);
                // The start bound joins INS_DATE and INS_TIME into one value before it compares
                // them. The filter is skipped when the argument's text is empty or equals the text
                // of an unset DateTime.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00") sb.AppendLine(" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + Escape(CommonUtils.ObjectToStr(queryArgs.START_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00") sb.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + Escape(CommonUtils.ObjectToStr(queryArgs.END_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
            }

            try
            {
                using (var dbNet = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The same SQL runs twice: once as a DataTable, used only for the row count
                    // that picks the message, and once mapped to entities for the returned data.
                    dt = dbNet.Query(sb.ToString());
                    result.data = dbNet.Query<QP_QLTY_TECH_REPLACE>(sb.ToString());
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
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetDifferentSteelGrade 报错", ex);
            }
            return result;
        }

        /// <summary>
        /// 异钢种数据新增
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost, Route("hotRoll/addDifferentSteelGrade")]
        public RequestEntity AddDifferentSteelGrade(QP_QLTY_TECH_REPLACE insertModel)
        {
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            // One timestamp is taken up front, so INS_DATE and INS_TIME always come from the same
            // instant.
            DateTime dateTime = DateTime.Now;
            try
            {
                // The checks run in order and return at the first failure with code "0". A null
                // insertModel throws here, and the generic catch below handles it and reports a
                // database error.
                if (string.IsNullOrEmpty(insertModel.MILL_PLT) || insertModel.MILL_PLT.Length > 2)
                {
                    result.msg = "轧钢工厂不可为空且长度不可超过2！";
                    result.code = "0";
                    return result;
                }
                if (string.IsNullOrEmpty(insertModel.ORESTLGRD) || insertModel.ORESTLGRD.Length > 200)
                {
                    result.msg = "原始钢种不可为空且长度不可超过200！";
                    result.code = "0";
                    return result;
                }
                if (string.IsNullOrEmpty(insertModel.TGT_STLGRD) || insertModel.TGT_STLGRD.Length > 60)
                {
                    result.msg = "目标钢种不可为空且长度不可超过60！";
                    result.code = "0";
                    return result;
                }
                // Each thickness value must be non-empty, pass IsNumber, and be at most 6
                // characters long. For example, "123.45" (6 characters) passes and "1234.56" (7)
                // fails.
                if (string.IsNullOrEmpty(insertModel.SLAB_THK_MIN) || !CommonUtils.IsNumber(insertModel.SLAB_THK_MIN) || insertModel.SLAB_THK_MIN.Length > 6)
                {
                    result.msg = "柸料厚度最小是不可为空且长度不可超过6的数字！";
                    result.code = "0";
                    return result;
                }
                if (string.IsNullOrEmpty(insertModel.SLAB_THK_MAX) || !CommonUtils.IsNumber(insertModel.SLAB_THK_MAX) || insertModel.SLAB_THK_MAX.Length > 6)
                {
                    result.msg = "柸料厚度最大是不可为空且长度不可超过6的数字！";
                    result.code = "0";
                    return result;
                }
                if (string.IsNullOrEmpty(insertModel.ORD_THK_MIN) || !CommonUtils.IsNumber(insertModel.ORD_THK_MIN) || insertModel.ORD_THK_MIN.Length > 6)
                {
                    result.msg = "订单厚度最小值是不可为空且长度不可超过6的数字！";
                    result.code = "0";
                    return result;
                }
                if (string.IsNullOrEmpty(insertModel.ORD_THK_MAX) || !CommonUtils.IsNumber(insertModel.ORD_THK_MAX) || insertModel.ORD_THK_MAX.Length > 6)
                {
                    result.msg = "订单厚度最大值是不可为空且长度不可超过6的数字！";
                    result.code = "0";
                    return result;
                }
                // DIFFER_CODE must be exactly "0" or "1". Values such as " 1" or "01" are
                // rejected.
                if (string.IsNullOrEmpty(insertModel.DIFFER_CODE) || !("0".Equals(insertModel.DIFFER_CODE) || "1".Equals(insertModel.DIFFER_CODE)))
                {
                    result.msg = "区分代码(0非热处理/1热处理)不可为空且只能是 0 或 1！";
                    result.code = "0";
                    return result;
                }
                sb.AppendLine("SELECT MILL_PLT FROM QP_QLTY_TECH_REPLACE WHERE 1=1 ");
                // The duplicate check matches seven columns and leaves out DIFFER_CODE. A new row
                // that differs from a stored row only in DIFFER_CODE is therefore reported as
                // already existing.
                sb.AppendLine($"AND MILL_PLT = '{Escape(insertModel.MILL_PLT)}' AND ORESTLGRD = '{Escape(insertModel.ORESTLGRD)}' AND TGT_STLGRD = '{Escape(insertModel.TGT_STLGRD)}' AND SLAB_THK_MIN = '{Escape(insertModel.SLAB_THK_MIN)}' AND SLAB_THK_MAX = '{Escape(insertModel.SLAB_THK_MAX)}' AND ORD_THK_MIN = '{Escape(insertModel.ORD_THK_MIN)}' AND ORD_THK_MAX = '{Escape(insertModel.ORD_THK_MAX)}'");
                // Dates are stored as eight-digit yyyyMMdd text and times as six-digit 24-hour
                // HHmmss text. The query in GetDifferentSteelGrade parses INS_DATE and INS_TIME
                // back from this text.
                insertModel.INS_DATE = dateTime.ToString("yyyyMMdd");
                insertModel.INS_TIME = dateTime.ToString("HHmmss");
                
                using (var dbNet = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    var dt = dbNet.Query(sb.ToString());
                    if (dt.Rows.Count > 0)
                    {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }
                    // If Insert reports zero rows, msg and code are not assigned and keep their
                    // RequestEntity defaults.
                    if (dbNet.Insert(insertModel) > 0)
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
                logger.Error("AddDifferentSteelGrade 报错 : ", ex);
            }
            return result;
        }

        /// <summary>
        /// 异钢种数据修改
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost, Route("hotRoll/updDifferentSteelGrade")]
        public RequestEntity UpdDifferentSteelGrade(IList<QP_QLTY_TECH_REPLACE> requestData)
        { 
            RequestEntity result = new RequestEntity();
            DateTime dateTime = DateTime.Now;
            // Index 1 carries the new values and index 0 identifies the row to change. The update
            // stamp is written to index 1 before validation, so UPD_DATE and UPD_TIME come from
            // the server and not from the client.
            requestData[1].UPD_DATE = dateTime.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = dateTime.ToString("HHmmss");
            // These checks repeat those in AddDifferentSteelGrade, but they run only against the
            // new values at index 1. The old key at index 0 is not validated.
            if (string.IsNullOrEmpty(requestData[1].MILL_PLT) || requestData[1].MILL_PLT.Length > 2)
            {
                result.msg = "轧钢工厂不可为空且长度不可超过2！";
                result.code = "0";
                return result;
            }
            if (string.IsNullOrEmpty(requestData[1].ORESTLGRD) || requestData[1].ORESTLGRD.Length > 200)
            {
                result.msg = "原始钢种不可为空且长度不可超过200！";
                result.code = "0";
                return result;
            }
            if (string.IsNullOrEmpty(requestData[1].TGT_STLGRD) || requestData[1].TGT_STLGRD.Length > 60)
            {
                result.msg = "目标钢种不可为空且长度不可超过60！";
                result.code = "0";
                return result;
            }
            if (string.IsNullOrEmpty(requestData[1].SLAB_THK_MIN) || !CommonUtils.IsNumber(requestData[1].SLAB_THK_MIN) || requestData[1].SLAB_THK_MIN.Length > 6)
            {
                result.msg = "柸料厚度最小是不可为空且长度不可超过6的数字！";
                result.code = "0";
                return result;
            }
            if (string.IsNullOrEmpty(requestData[1].SLAB_THK_MAX) || !CommonUtils.IsNumber(requestData[1].SLAB_THK_MAX) || requestData[1].SLAB_THK_MAX.Length > 6)
            {
                result.msg = "柸料厚度最大是不可为空且长度不可超过6的数字！";
                result.code = "0";
                return result;
            }
            if (string.IsNullOrEmpty(requestData[1].ORD_THK_MIN) || !CommonUtils.IsNumber(requestData[1].ORD_THK_MIN) || requestData[1].ORD_THK_MIN.Length > 6)
            {
                result.msg = "订单厚度最小值是不可为空且长度不可超过6的数字！";
                result.code = "0";
                return result;
            }
            if (string.IsNullOrEmpty(requestData[1].ORD_THK_MAX) || !CommonUtils.IsNumber(requestData[1].ORD_THK_MAX) || requestData[1].ORD_THK_MAX.Length > 6)
            {
                result.msg = "订单厚度最大值是不可为空且长度不可超过6的数字！";
                result.code = "0";
                return result;
            }
            if (string.IsNullOrEmpty(requestData[1].DIFFER_CODE) || !("0".Equals(requestData[1].DIFFER_CODE) || "1".Equals(requestData[1].DIFFER_CODE)))
            {
                result.msg = "区分代码(0非热处理/1热处理)不可为空且只能是 0 或 1！";
                result.code = "0";
                return result;
            }
            try
            {
                using (var dbNet = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // SET rewrites all eight key columns from index 1, and WHERE matches the old
                    // row at index 0 on the same eight columns, DIFFER_CODE included. Zero
                    // affected rows, whether from a stale key or no match, returns code "0" with a
                    // "not changed" message.
                    if (dbNet.Execute("UPDATE QP_QLTY_TECH_REPLACE SET " +
                        $"  MILL_PLT = '{Escape(requestData[1].MILL_PLT)}' , ORESTLGRD = '{Escape(requestData[1].ORESTLGRD)}' , TGT_STLGRD = '{Escape(requestData[1].TGT_STLGRD)}' , SLAB_THK_MIN = '{Escape(requestData[1].SLAB_THK_MIN)}'  , SLAB_THK_MAX = '{Escape(requestData[1].SLAB_THK_MAX)}' ,ORD_THK_MIN = '{Escape(requestData[1].ORD_THK_MIN)}' , ORD_THK_MAX = '{Escape(requestData[1].ORD_THK_MAX)}' , DIFFER_CODE = '{Escape(requestData[1].DIFFER_CODE)}', UPD_DATE = '{Escape(requestData[1].UPD_DATE)}',UPD_TIME='{Escape(requestData[1].UPD_TIME)}',UPD_EMP = '{Escape(requestData[1].UPD_EMP)}' "+
                        $"WHERE MILL_PLT = '{Escape(requestData[0].MILL_PLT)}' AND ORESTLGRD = '{Escape(requestData[0].ORESTLGRD)}' AND TGT_STLGRD = '{Escape(requestData[0].TGT_STLGRD)}' AND SLAB_THK_MIN = '{Escape(requestData[0].SLAB_THK_MIN)}'  AND SLAB_THK_MAX = '{Escape(requestData[0].SLAB_THK_MAX)}' AND ORD_THK_MIN = '{Escape(requestData[0].ORD_THK_MIN)}' AND ORD_THK_MAX = '{Escape(requestData[0].ORD_THK_MAX)}' AND DIFFER_CODE = '{Escape(requestData[0].DIFFER_CODE)}'") > 0)
                    {
                        result.msg = "操作成功";
                        result.code = "1";
                    } else
                    {
                        result.msg = "数据未发生改变，请确认后重试！";
                        result.code = "0";
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("UpdDifferentSteelGrade 报错", ex);
                return result;
            }
        }

        /// <summary>
        /// 异钢种数据删除
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost, Route("hotRoll/delDifferentSteelGrade")]
        public RequestEntity DelDifferentSteelGrade(QP_QLTY_TECH_REPLACE delModel)
        {
            RequestEntity result = new RequestEntity();
            StringBuilder sb = new StringBuilder();
            try
            {
                // The delete matches on all eight key columns, DIFFER_CODE included. That is one
                // more column than the duplicate check in AddDifferentSteelGrade uses.
                sb.AppendLine("DELETE FROM QP_QLTY_TECH_REPLACE WHERE 1=1 ");
                sb.AppendLine($"AND MILL_PLT = '{Escape(delModel.MILL_PLT)}' AND ORESTLGRD = '{Escape(delModel.ORESTLGRD)}' AND TGT_STLGRD = '{Escape(delModel.TGT_STLGRD)}' AND SLAB_THK_MIN = '{Escape(delModel.SLAB_THK_MIN)}' AND SLAB_THK_MAX = '{Escape(delModel.SLAB_THK_MAX)}' AND ORD_THK_MIN = '{Escape(delModel.ORD_THK_MIN)}' AND ORD_THK_MAX = '{Escape(delModel.ORD_THK_MAX)}' AND DIFFER_CODE = '{Escape(delModel.DIFFER_CODE)}' ");
                
                using (var dbNet = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The affected-row count from Execute is not read, so success is reported
                    // whenever the statement runs without throwing, even if no row matched.
                    dbNet.Execute(sb.ToString());
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelDifferentSteelGrade 报错", ex);
            }
            return result;
        }

    }
}
