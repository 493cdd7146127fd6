/*
 * Serves four POST endpoints under ipd/ipdMr/hotRoll that query, add, update and delete rows of
 * EP_PLATEWID_STD. Each request builds SQL text, opens an IDbContext taken from ObjectContainer
 * under the key "db" in a using block, and returns a RequestEntity with code "1" or "0" and a
 * message. Rows are identified by the eight columns that GetPrimaryKeyString matches. Add and
 * update call GetCheckString to look for an existing row before writing, and update and delete
 * target rows through the same key clause. Text values pass through EscapeSqlValue, which doubles
 * single quotes, before they are placed inside quoted SQL literals.
 */
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.HotRoll;
using dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs;
using log4net;
using dorrodor.IPD.Common;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_MR.HotRoll
{
    /// <summary>
    /// 板宽标准Controller
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class PlateWidController : ApiController
    {
        /// <summary>
        /// The logger is keyed to the declaring type, and only the catch blocks write to it.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 查询板宽标准数据
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost()]
        [Route("hotRoll/getPlateWid")]
        public RequestEntity GetPlateWid(EpPlatewidStdQueryArgs queryArgs)
        {
            // Every path returns this one response object, and its code and msg are set by
            // whichever branch finishes last.
            RequestEntity responseResult = new RequestEntity();
            StringBuilder strSql = new StringBuilder();
            // The DataTable result is used only for its row count. The typed list built from the
            // same SQL is what the caller receives.
            DataTable dt_PriceSource = new DataTable();

            // The left join keeps standards that have no match in qp_telmerex_chmc, with
            // steel_grd_detail left null for them. UPD_DATE and INS_DATE are rebuilt as dates by
            // concatenating each date column with its time column, and the raw time columns are
            // still selected. "1 = 1" lets every optional filter below start with AND.
            strSql.AppendLine("SELECT t.PLT " +
                                " ,t. PROD_CD " +
                                " ,t.TRIM_FL " +
                                " , t.THK_MIN " +
                                " , t.THK_MAX " +
                                " ,  t.WID_MIN " +
                                " , t.WID_MAX " +
                                " , t.WID_MARGIN " +
                                " , t.WID_MARGIN_2 " +
                                " , t.WID_MARGIN_3 " +
                                ", t.STLGRD " +
                                " , t.SFKP " +
                                " , to_date(t.UPD_DATE || t.UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE" +
                                ",  t.UPD_TIME,t.UPD_EMP" +
                                ",to_date(t.INS_DATE || t.INS_TIME ,'yyyy-mm-dd  hh24:mi:ss') as INS_DATE" +
                                ",t.INS_TIME,t.INS_EMP," +
                 "qnc.steel_grd_detail FROM  " +
                "EP_PLATEWID_STD  t left join qp_telmerex_chmc qnc on  t.stlgrd=qnc.stlgrd WHERE " +
                                    " 1 = 1 ");
            // A null queryArgs adds no filters, so every row is returned.
            if (queryArgs != null)
            {
                // Text filters are substring matches. For example, PLT "A" keeps any plant code
                // that contains A, and the value is quote-escaped before it goes inside the LIKE
                // pattern.
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                {
                    strSql.AppendLine(" AND PLT LIKE '%" + EscapeSqlValue(queryArgs.PLT) + "%'");
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.PROD_CD))
                {
                    strSql.AppendLine(" AND PROD_CD LIKE '%" + EscapeSqlValue(queryArgs.PROD_CD) + "%'");
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.TRIM_FL))
                {
                    strSql.AppendLine(" AND TRIM_FL LIKE '%" + EscapeSqlValue(queryArgs.TRIM_FL) + "%'");
                }
                // Numeric bounds are appended without quotes, and only when CommonUtils.IsNumber
                // accepts the text. The thickness filters are a containment test: a request of 2
                // to 10 keeps a 3–8 row but drops a 1–8 row, because THK_MIN must be >= 2 and
                // THK_MAX must be <= 10.
                if (!string.IsNullOrWhiteSpace(queryArgs.THK_MIN) && CommonUtils.IsNumber(queryArgs.THK_MIN))
                {
                    strSql.AppendLine(" AND THK_MIN  >=" + queryArgs.THK_MIN + "");
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.THK_MAX) && CommonUtils.IsNumber(queryArgs.THK_MAX))
                {
                    strSql.AppendLine(" AND THK_MAX  <=" + queryArgs.THK_MAX + "");
                }
                // Width follows the same containment rule as thickness. The lower bound is tested
                // against WID_MIN and the upper bound against WID_MAX.
                if (!string.IsNullOrWhiteSpace(queryArgs.WID_MIN) && CommonUtils.IsNumber(queryArgs.WID_MIN))
                {
                    strSql.AppendLine(" AND WID_MIN  >=" + queryArgs.WID_MIN + "");
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.WID_MAX) && CommonUtils.IsNumber(queryArgs.WID_MAX))
                {
                    strSql.AppendLine(" AND WID_MAX  <=" + queryArgs.WID_MAX + "");
                }
                // Unlike thickness and width, each margin column is bounded on itself, so
                // START_WID_MARGIN <= WID_MARGIN <= END_WID_MARGIN. Either side may be given
                // alone.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_WID_MARGIN) && CommonUtils.IsNumber(queryArgs.START_WID_MARGIN))
                {
                    strSql.AppendLine(" AND WID_MARGIN  >=" + queryArgs.START_WID_MARGIN + "");
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.END_WID_MARGIN) && CommonUtils.IsNumber(queryArgs.END_WID_MARGIN))
                {
                    strSql.AppendLine(" AND WID_MARGIN  <=" + queryArgs.END_WID_MARGIN + "");
                }

                // The second margin column gets its own independent START/END pair, with the same
                // inclusive bounds.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_WID_MARGIN_2) && CommonUtils.IsNumber(queryArgs.START_WID_MARGIN_2))
                {
                    strSql.AppendLine(" AND WID_MARGIN_2  >=" + queryArgs.START_WID_MARGIN_2 + "");
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.END_WID_MARGIN_2) && CommonUtils.IsNumber(queryArgs.END_WID_MARGIN_2))
                {
                    strSql.AppendLine(" AND WID_MARGIN_2  <=" + queryArgs.END_WID_MARGIN_2 + "");
                }

                // The third margin column is filtered the same way, and each of its bounds is
                // applied only when it is present and numeric.
                if (!string.IsNullOrWhiteSpace(queryArgs.START_WID_MARGIN_3) && CommonUtils.IsNumber(queryArgs.START_WID_MARGIN_3))
                {
                    strSql.AppendLine(" AND WID_MARGIN_3  >=" + queryArgs.START_WID_MARGIN_3 + "");
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.END_WID_MARGIN_3) && CommonUtils.IsNumber(queryArgs.END_WID_MARGIN_3))
                {
                    strSql.AppendLine(" AND WID_MARGIN_3  <=" + queryArgs.END_WID_MARGIN_3 + "");
                }


                // STLGRD is qualified with t because the joined table also has a stlgrd column.
                // Without the qualifier the reference would be ambiguous.
                if (!string.IsNullOrWhiteSpace(queryArgs.STLGRD))
                {
                    strSql.AppendLine(" AND t.STLGRD LIKE '%" + EscapeSqlValue(queryArgs.STLGRD) + "%'");
                }
                // The SFKP filter is also a substring match, so "Y" matches any value containing
                // Y.
                if (!string.IsNullOrWhiteSpace(queryArgs.SFKP))
                {
                    strSql.AppendLine(" AND SFKP LIKE '%" + EscapeSqlValue(queryArgs.SFKP) + "%'");
                }
                // The start time filter is applied only when the text form of START_TIME is
                // non-blank and differs from the fixed literal. It compares against the insert
                // timestamp rebuilt from INS_DATE and INS_TIME.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    strSql.AppendLine(" AND to_date(t.INS_DATE || t.INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    strSql.AppendLine(" AND to_date(t.INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
            }

            try
            {
                // The context is disposed when the block ends, including on early return or
                // exception.
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY is appended only after all WHERE filters, because SQL requires it
                    // to come last.
                    strSql.AppendLine("Order By PLT ");
                    // The same SQL runs twice: once into a DataTable for the count, and once
                    // mapped onto EP_PLATEWID_STD objects for the response data.
                    dt_PriceSource = db.Query(strSql.ToString());

                    responseResult.data = db.Query<EP_PLATEWID_STD>(strSql.ToString());
                    // An empty result still returns code "1", and only the message differs.
                    // Callers must check msg or the data to detect that no rows matched.
                    if (dt_PriceSource.Rows.Count > 0)
                    {
                        responseResult.msg = "操作成功！";
                        responseResult.code = "1";
                    }
                    else
                    {
                        responseResult.msg = "未找到查询所需数据！";
                        responseResult.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from either query gives code "0" with a generic message, so the
                // logged exception is the only record of the cause.
                responseResult.msg = "数据库错误！";
                responseResult.code = "0";
                logger.Error("GetPlateWid 报错", ex);
            }

            return responseResult;
        }



        /// <summary>
        /// 添加板宽标准数据
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost()]
        [Route("hotRoll/addPlateWid")]
        public RequestEntity AddPlateWid(EP_PLATEWID_STD insertModel)
        {
            RequestEntity responseResult = new RequestEntity();
            // One captured timestamp makes INS_DATE and INS_TIME come from the same instant.
            DateTime current = DateTime.Now;
            try
            {
                #region 校验

                // Validation stops at the first failing field and returns code "0" without
                // touching the database. A null insertModel throws here and is reported through
                // the catch block as a database error.
                if (string.IsNullOrEmpty(insertModel.PLT) || insertModel.PLT.Length > 2)
                {
                    responseResult.msg = "轧钢工厂不可为空且长度不可超过2！";
                    responseResult.code = "0";
                    return responseResult;
                }
                if (string.IsNullOrEmpty(insertModel.PROD_CD) || insertModel.PROD_CD.Length > 2)
                {
                    responseResult.msg = "产品形态不可为空且长度不可超过2！";
                    responseResult.code = "0";
                    return responseResult;
                }
                // TRIM_FL allows a single character, while PLT and PROD_CD allow two.
                if (string.IsNullOrEmpty(insertModel.TRIM_FL) || insertModel.TRIM_FL.Length > 1)
                {
                    responseResult.msg = "切边方式不可为空且长度不可超过1！";
                    responseResult.code = "0";
                    return responseResult;
                }
                // Thickness and width bounds are required, must pass IsNumber, and may be at most
                // 6 characters, counting any decimal point. For example, "123.45" passes and
                // "1234.56" fails.
                if (string.IsNullOrEmpty(insertModel.THK_MIN) || !CommonUtils.IsNumber(insertModel.THK_MIN) || insertModel.THK_MIN.Length > 6)
                {
                    responseResult.msg = "厚度下限是不可为空且长度不可超过6的数字！";
                    responseResult.code = "0";
                    return responseResult;
                }
                if (string.IsNullOrEmpty(insertModel.THK_MAX) || !CommonUtils.IsNumber(insertModel.THK_MAX) || insertModel.THK_MAX.Length > 6)
                {
                    responseResult.msg = "厚度上限是不可为空且长度不可超过6的数字！";
                    responseResult.code = "0";
                    return responseResult;
                }
                if (string.IsNullOrEmpty(insertModel.WID_MIN) || !CommonUtils.IsNumber(insertModel.WID_MIN) || insertModel.WID_MIN.Length > 6)
                {
                    responseResult.msg = "宽度下限是不可为空且长度不可超过6的数字！";
                    responseResult.code = "0";
                    return responseResult;
                }
                if (string.IsNullOrEmpty(insertModel.WID_MAX) || !CommonUtils.IsNumber(insertModel.WID_MAX) || insertModel.WID_MAX.Length > 6)
                {
                    responseResult.msg = "宽度上限是不可为空且长度不可超过6的数字！";
                    responseResult.code = "0";
                    return responseResult;
                }
                // The margins are optional: null or empty skips the check. When a margin is
                // present, it must be numeric and at most 8 characters.
                if (!string.IsNullOrEmpty(insertModel.WID_MARGIN))
                {
                    if (!CommonUtils.IsNumber(insertModel.WID_MARGIN) || insertModel.WID_MARGIN.Length > 8)
                    {
                        responseResult.msg = "单排列宽度余量是长度不可超过8的数字！";
                        responseResult.code = "0";
                        return responseResult;
                    }
                }
                if (!string.IsNullOrEmpty(insertModel.WID_MARGIN_2))
                {
                    if (!CommonUtils.IsNumber(insertModel.WID_MARGIN_2) || insertModel.WID_MARGIN_2.Length > 8)
                    {
                        responseResult.msg = "双排列宽度余量是长度不可超过8的数字！";
                        responseResult.code = "0";
                        return responseResult;
                    }
                }
                if (!string.IsNullOrEmpty(insertModel.WID_MARGIN_3))
                {
                    if (!CommonUtils.IsNumber(insertModel.WID_MARGIN_3) || insertModel.WID_MARGIN_3.Length > 8)
                    {
                        responseResult.msg = "三排列宽度余量是长度不可超过8的数字！";
                        responseResult.code = "0";
                        return responseResult;
                    }
                }
                // STLGRD is required and capped at 11 characters, and it is one of the eight key
                // columns.
                if (string.IsNullOrEmpty(insertModel.STLGRD) || insertModel.STLGRD.Length > 11)
                {
                    responseResult.msg = "钢种不可为空且长度不可超过11！";
                    responseResult.code = "0";
                    return responseResult;
                }

                // SFKP may be omitted. When it is given, it must be exactly "Y" or "N", and the
                // comparison is case-sensitive, so "y" is rejected.
                if (!string.IsNullOrEmpty(insertModel.SFKP))
                {
                    if (!"Y".Equals(insertModel.SFKP) && !"N".Equals(insertModel.SFKP))
                    {
                        responseResult.msg = "是否开坯只能是 Y 或 N！";
                        responseResult.code = "0";
                        return responseResult;
                    }
                }
                #endregion

                // Dates are stored as yyyyMMdd text and times as HHmmss text. For example,
                // 14:05:09 is written as "140509".
                insertModel.INS_DATE = current.ToString("yyyyMMdd");
                insertModel.INS_TIME = current.ToString("HHmmss");
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Any existing row with the same eight key values blocks the insert with code
                    // "0".
                    DataTable searchTable = db.Query(GetCheckString(insertModel));
                    if (searchTable.Rows.Count > 0)
                    {
                        responseResult.msg = "数据已存在，请确认后重试！";
                        responseResult.code = "0";
                        return responseResult;
                    }
                    if (db.Insert<EP_PLATEWID_STD>(insertModel) > 0)
                    {
                        responseResult.msg = "操作成功";
                        responseResult.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                responseResult.msg = "数据库错误！";
                responseResult.code = "0";
                logger.Error("AddPlateWid 报错 : ", ex);
            }

            return responseResult;
        }

        /// <summary>
        /// 修改板宽标准数据
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost()]
        [Route("hotRoll/updPlateWid")]
        public RequestEntity UpdPlateWid(IList<EP_PLATEWID_STD> requestData)
        {
            // requestData is read as a pair: element 0 holds the row's current key values, which
            // locate the row, and element 1 holds the new values. Only element 1 is validated and
            // written.
            RequestEntity responseResult = new RequestEntity();
            DataTable searchTable = new DataTable();
            DataTable searchTable2 = new DataTable();
            StringBuilder searchBuilder = new StringBuilder();
            StringBuilder updateBuilder = new StringBuilder();
            DateTime current = DateTime.Now;
            // The update stamp is set before validation, but it only reaches the database through
            // the UPDATE text built below.
            requestData[1].UPD_DATE = current.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = current.ToString("HHmmss");

            #region 校验
            // These checks run outside the try block and follow the same rules, in the same order,
            // as AddPlateWid.
            if (string.IsNullOrEmpty(requestData[1].PLT) || requestData[1].PLT.Length > 2)
            {
                responseResult.msg = "轧钢工厂不可为空且长度不可超过2！";
                responseResult.code = "0";
                return responseResult;

            }
            if (string.IsNullOrEmpty(requestData[1].PROD_CD) || requestData[1].PROD_CD.Length > 2)
            {
                responseResult.msg = "产品形态不可为空且长度不可超过2！";
                responseResult.code = "0";
                return responseResult;
            }
            if (string.IsNullOrEmpty(requestData[1].TRIM_FL) || requestData[1].TRIM_FL.Length > 1)
            {
                responseResult.msg = "切边方式不可为空且长度不可超过1！";
                responseResult.code = "0";
                return responseResult;
            }
            if (string.IsNullOrEmpty(requestData[1].THK_MIN) || !CommonUtils.IsNumber(requestData[1].THK_MIN) || requestData[1].THK_MIN.Length > 6)
            {
                responseResult.msg = "厚度下限是不可为空且长度不可超过6的数字！";
                responseResult.code = "0";
                return responseResult;
            }
            if (string.IsNullOrEmpty(requestData[1].THK_MAX) || !CommonUtils.IsNumber(requestData[1].THK_MAX) || requestData[1].THK_MAX.Length > 6)
            {
                responseResult.msg = "厚度上限是不可为空且长度不可超过6的数字！";
                responseResult.code = "0";
                return responseResult;
            }
            if (string.IsNullOrEmpty(requestData[1].WID_MIN) || !CommonUtils.IsNumber(requestData[1].WID_MIN) || requestData[1].WID_MIN.Length > 6)
            {
                responseResult.msg = "宽度下限是不可为空且长度不可超过6的数字！";
                responseResult.code = "0";
                return responseResult;
            }
            if (string.IsNullOrEmpty(requestData[1].WID_MAX) || !CommonUtils.IsNumber(requestData[1].WID_MAX) || requestData[1].WID_MAX.Length > 6)
            {
                responseResult.msg = "宽度上限是不可为空且长度不可超过6的数字！";
                responseResult.code = "0";
                return responseResult;
            }
            if (!string.IsNullOrEmpty(requestData[1].WID_MARGIN))
            {
                if (!CommonUtils.IsNumber(requestData[1].WID_MARGIN) || requestData[1].WID_MARGIN.Length > 8)
                {
                    responseResult.msg = "单排列宽度余量是长度不可超过8的数字！";
                    responseResult.code = "0";
                    return responseResult;
                }
            }
            if (!string.IsNullOrEmpty(requestData[1].WID_MARGIN_2))
            {
                if (!CommonUtils.IsNumber(requestData[1].WID_MARGIN_2) || requestData[1].WID_MARGIN_2.Length > 8)
                {
                    responseResult.msg = "双排列宽度余量是长度不可超过8的数字！";
                    responseResult.code = "0";
                    return responseResult;
                }
            }
            if (!string.IsNullOrEmpty(requestData[1].WID_MARGIN_3))
            {
                if (!CommonUtils.IsNumber(requestData[1].WID_MARGIN_3) || requestData[1].WID_MARGIN_3.Length > 8)
                {
                    responseResult.msg = "三排列宽度余量是长度不可超过8的数字！";
                    responseResult.code = "0";
                    return responseResult;
                }
            }
            if (string.IsNullOrEmpty(requestData[1].STLGRD) || requestData[1].STLGRD.Length > 11)
            {
                responseResult.msg = "钢种不可为空且长度不可超过11！";
                responseResult.code = "0";
                return responseResult;
            }

            if (!string.IsNullOrEmpty(requestData[1].SFKP))
            {
                if (!"Y".Equals(requestData[1].SFKP) && !"N".Equals(requestData[1].SFKP))
                {
                    responseResult.msg = "是否开坯只能是 Y 或 N！";
                    responseResult.code = "0";
                    return responseResult;
                }
            }
            #endregion

            try
            {
                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // Both the new key and the old key are looked up. If the new key already
                    // exists and CommonUtils.CompareDataTable does not report the two results as
                    // matching, a different row owns that key and the update is refused. When the
                    // key is left unchanged, both lookups return the same row and the update goes
                    // ahead.
                    searchTable = db.Query(GetCheckString(requestData[1]));
                    searchTable2 = db.Query(GetCheckString(requestData[0]));
                    if (searchTable.Rows.Count > 0 && !CommonUtils.CompareDataTable(searchTable, searchTable2))
                    {
                        responseResult.msg = "主键数据已存在，请确认后重试！";
                        responseResult.code = "0";
                        return responseResult;
                    }
                    // Every editable column is overwritten from element 1, with values quoted as
                    // text even for numeric columns. Empty optional margins become ''.
                    searchBuilder.AppendLine("UPDATE EP_PLATEWID_STD SET ");
                    updateBuilder.AppendLine(string.Format(
                          "  PLT = '{0}' , PROD_CD = '{1}' , TRIM_FL = '{2}' , " +
                           "  THK_MIN = '{3}' , THK_MAX = '{4}',WID_MIN = '{5}' ,WID_MAX = '{6}' , STLGRD = '{7}' , WID_MARGIN = '{8}' , WID_MARGIN_2 = '{9}' , WID_MARGIN_3 = '{10}' , SFKP = '{11}',UPD_DATE = '{12}',UPD_TIME='{13}',UPD_EMP = '{14}'   ",
                            EscapeSqlValue(requestData[1].PLT), EscapeSqlValue(requestData[1].PROD_CD), EscapeSqlValue(requestData[1].TRIM_FL),
                            EscapeSqlValue(requestData[1].THK_MIN), EscapeSqlValue(requestData[1].THK_MAX), EscapeSqlValue(requestData[1].WID_MIN), EscapeSqlValue(requestData[1].WID_MAX),
                            EscapeSqlValue(requestData[1].STLGRD), EscapeSqlValue(requestData[1].WID_MARGIN), EscapeSqlValue(requestData[1].WID_MARGIN_2), EscapeSqlValue(requestData[1].WID_MARGIN_3), EscapeSqlValue(requestData[1].SFKP), requestData[1].UPD_DATE, requestData[1].UPD_TIME, EscapeSqlValue(requestData[1].UPD_EMP)
                            ));
                    // The SET clause is placed between UPDATE and WHERE. The key clause from
                    // element 0 then starts with AND after "1 = 1".
                    searchBuilder.AppendLine(updateBuilder.ToString());
                    searchBuilder.AppendLine(" WHERE 1 = 1 ");
                    searchBuilder.AppendLine(GetPrimaryKeyString(requestData[0]));

                    // An affected count of zero means no row matched element 0's key values, and
                    // the call returns code "0".
                    if (db.Execute(searchBuilder.ToString()) > 0)
                    {
                        responseResult.msg = "操作成功";
                        responseResult.code = "1";

                    }
                    else
                    {
                        responseResult.msg = "数据未发生改变，请确认后重试！";
                        responseResult.code = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                responseResult.msg = "数据库错误！";
                responseResult.code = "0";
                logger.Error("UpdPlateWid 报错", ex);
            }
            return responseResult;
        }

        /// <summary>
        /// 删除板宽标准数据
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost()]
        [Route("hotRoll/delPlateWid")]
        public RequestEntity DelPlateWid(EP_PLATEWID_STD delModel)
        {
            RequestEntity responseResult = new RequestEntity();
            StringBuilder addSql = new StringBuilder();

            try
            {
                // The delete removes every row matching all eight key columns of delModel.
                addSql.AppendLine("DELETE FROM EP_PLATEWID_STD WHERE 1=1 ");
                addSql.AppendLine(GetPrimaryKeyString(delModel));

                using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The affected row count is not checked, so code "1" is returned even when no
                    // row matched.
                    db.Execute(addSql.ToString());
                    responseResult.msg = "操作成功";
                    responseResult.code = "1";
                }
            }
            catch (Exception ex)
            {
                responseResult.msg = "数据库错误！";
                responseResult.code = "0";
                logger.Error("DelPlateWid 报错", ex);
            }
            return responseResult;
        }

        #region 私有方法
        /// <summary>
        /// Builds a WHERE fragment that starts with AND, so callers append it after a "1=1" clause.
        /// It equates all eight key columns to quoted, escaped values from the entity. A null
        /// property renders as an empty literal, because EscapeSqlValue returns null and
        /// string.Format writes null as nothing. For example, PLT "A'B" becomes PLT = 'A''B'.
        /// </summary>
        public string GetPrimaryKeyString(EP_PLATEWID_STD primaryKeyEntity)
        {
            string primarykeyString = string.Format("AND PLT = '{0}' AND PROD_CD = '{1}' AND TRIM_FL = '{2}' AND THK_MIN = '{3}' AND THK_MAX = '{4}' AND WID_MIN = '{5}' AND WID_MAX = '{6}'AND STLGRD = '{7}'"
                         , EscapeSqlValue(primaryKeyEntity.PLT), EscapeSqlValue(primaryKeyEntity.PROD_CD), EscapeSqlValue(primaryKeyEntity.TRIM_FL),
                         EscapeSqlValue(primaryKeyEntity.THK_MIN), EscapeSqlValue(primaryKeyEntity.THK_MAX), EscapeSqlValue(primaryKeyEntity.WID_MIN), EscapeSqlValue(primaryKeyEntity.WID_MAX), EscapeSqlValue(primaryKeyEntity.STLGRD)
                         );
            return primarykeyString;
        }

        public string GetCheckString(EP_PLATEWID_STD checkEntity)
        {

            // Only the row count of this query is used by the callers, so selecting PLT alone is
            // enough.
            string primarykeyString = "SELECT PLT FROM EP_PLATEWID_STD WHERE 1=1 " + GetPrimaryKeyString(checkEntity);

            return primarykeyString;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // A null input returns null through the null-conditional operator. Otherwise each
            // single quote is doubled, so "a'b" becomes "a''b" and stays inside the surrounding
            // quotes.
            return value?.Replace("'", "''");
        }

        #endregion

    }
}
