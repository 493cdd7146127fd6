/*
 * Serves Web API endpoints that list, add, change and remove rows of table EP_STD_CROP_LEN, each
 * reached by POST under the route prefix. Every action builds its SQL text in a StringBuilder by
 * appending a base statement and then one condition per filled field, gets an IDbContext named
 * "db" from ObjectContainer inside a using block, and reports the outcome in a RequestEntity whose
 * code is "1" or "0" with a message in msg. Add and update first run a SELECT over all filled
 * fields and refuse the write when any row already matches. Update takes a list whose element 0
 * describes the row as stored and element 1 the values to write. The static logger is the only
 * state shared between requests, and it is written only from catch blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.HotRoll;
using dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs;
using log4net;
using SOA.Objects;
using SOA.Persistent;

namespace dorrodor.IPD.Controller.IPD_MR.HotRoll
{
    /// <summary>
    /// The prefix joins with each action's Route, so the list action answers at
    /// ipd/ipdMr/hotRoll/getHeadAndTailRuler and the other three follow the same pattern.
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class TopEndRulerController : ApiController
    {
        /// <summary>
        /// Named after the declaring type through reflection, so log lines carry this controller's
        /// full type name; one instance serves all requests.
        /// </summary>
        private static readonly ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Doubles every single quote so that a value placed between quotes in the SQL text keeps
        /// the quote as a character, e.g. O'B becomes O''B; null comes back as null, which string
        /// concatenation and interpolation then write as nothing.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取标准剪切表
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/getHeadAndTailRuler")]
        public RequestEntity GetHeadAndTailRuler(EpStdCropLenQueryArgs queryArgs)
        {
            // code and msg stay unset until the query finishes or fails.
            var requestEntity = new RequestEntity();
            var sbSql = new StringBuilder();
            DataTable basicUnitData = new DataTable();
            // The "WHERE 1 = 1" base lets every optional filter below start with AND, whichever of
            // them are present.
            sbSql.AppendLine(@"SELECT PLT , STLGRD ,THK_MIN , THK_MAX , ASROLL_LEN_MIN ,  ASROLL_LEN_MAX , BASIC_LEN , UNIT_LEN , UNIT_RATIO , SIZE_FL , ASROLL_WID_MIN , ASROLL_WID_MAX , WID_RATIO_MIN , WID_RATIO_MAX , SLAB_THK , UPD_DATE,UPD_TIME,UPD_EMP,INS_DATE,INS_TIME,INS_EMP FROM  EP_STD_CROP_LEN WHERE 1 = 1 ");
            // With a null argument no filter is added and every row of the table is returned.
            if (queryArgs != null)
            {
                // Text fields match as substrings, so PLT "A" selects every plant code that
                // contains an A.
                if (!string.IsNullOrWhiteSpace(queryArgs.PLT))
                    sbSql.AppendLine(" AND PLT LIKE '%" + EscapeSql(queryArgs.PLT) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.STLGRD))
                    sbSql.AppendLine(" AND STLGRD LIKE '%" + EscapeSql(queryArgs.STLGRD) + "%'");
                // Numeric bounds are appended without quotes, and only when CommonUtils.IsNumber
                // accepts them; a non-numeric value is dropped silently and the query runs without
                // that filter.
                if (!string.IsNullOrWhiteSpace(queryArgs.THK_MIN) && CommonUtils.IsNumber(queryArgs.THK_MIN))
                    sbSql.AppendLine(" AND THK_MIN  >=" + queryArgs.THK_MIN);
                if (!string.IsNullOrWhiteSpace(queryArgs.THK_MAX) && CommonUtils.IsNumber(queryArgs.THK_MAX))
                    sbSql.AppendLine(" AND THK_MAX  <=" + queryArgs.THK_MAX);
                if (!string.IsNullOrWhiteSpace(queryArgs.ASROLL_LEN_MIN) && CommonUtils.IsNumber(queryArgs.ASROLL_LEN_MIN))
                    sbSql.AppendLine(" AND ASROLL_LEN_MIN  >=" + queryArgs.ASROLL_LEN_MIN);
                if (!string.IsNullOrWhiteSpace(queryArgs.ASROLL_LEN_MAX) && CommonUtils.IsNumber(queryArgs.ASROLL_LEN_MAX))
                    sbSql.AppendLine(" AND ASROLL_LEN_MAX  <=" + queryArgs.ASROLL_LEN_MAX);
                // Slab thickness is matched exactly, unlike the range fields around it.
                if (!string.IsNullOrWhiteSpace(queryArgs.SLAB_THK) && CommonUtils.IsNumber(queryArgs.SLAB_THK))
                    sbSql.AppendLine(" AND SLAB_THK  =" + queryArgs.SLAB_THK);
                if (!string.IsNullOrWhiteSpace(queryArgs.ASROLL_WID_MIN) && CommonUtils.IsNumber(queryArgs.ASROLL_WID_MIN))
                    sbSql.AppendLine(" AND ASROLL_WID_MIN  >=" + queryArgs.ASROLL_WID_MIN);
                if (!string.IsNullOrWhiteSpace(queryArgs.ASROLL_WID_MAX) && CommonUtils.IsNumber(queryArgs.ASROLL_WID_MAX))
                    sbSql.AppendLine(" AND ASROLL_WID_MAX  <=" + queryArgs.ASROLL_WID_MAX);
                if (!string.IsNullOrWhiteSpace(queryArgs.SIZE_FL))
                    sbSql.AppendLine(" AND SIZE_FL LIKE '%" + EscapeSql(queryArgs.SIZE_FL) + "%'");
                // The start bound joins INS_DATE and INS_TIME before parsing them with Oracle
                // to_date. It is skipped when the text from ObjectToStr is blank or equals the
                // literal shown, which is how a DateTime at year 1, January 1, midnight is
                // written.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    sbSql.AppendLine(" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.START_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
                // The end bound parses INS_DATE alone, with the same format mask and the same skip
                // rule as the start bound.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    sbSql.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.END_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
            }
            try
            {
                // The context is disposed when the using block ends, on success or on an
                // exception.
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY must be appended after the last filter; rows that share a PLT come
                    // back in no stated order.
                    sbSql.AppendLine(@"Order By PLT DESC");
                    basicUnitData = db.Query(sbSql.ToString());
                    // An empty result still answers with code "1", with a "no data found" message
                    // and data left unset, so a client tells an empty result from a found one by
                    // data, not by code.
                    if (basicUnitData.Rows.Count > 0)
                    {
                        requestEntity.data = basicUnitData;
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
                // Any failure in getting the context or running the query gives code "0" with a
                // "database error" message, and the exception is logged with the action name.
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetHeadAndTailRuler 报错", e);
            }
            return requestEntity;
        }

        /// <summary>
        /// 新增标准剪切表
        /// </summary>
        /// <param name="insertModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/addHeadAndTailRuler")]
        public RequestEntity AddHeadAndTailRuler(EP_STD_CROP_LEN insertModel)
        {
            // Validation results, the duplicate refusal and database failures all return code "0";
            // only a successful insert sets code "1".
            var requestEntity = new RequestEntity();
            StringBuilder sbSql = new StringBuilder();
            // Read once, so INS_DATE and INS_TIME come from the same instant.
            var now = DateTime.Now;
            try
            {
                // The checks run in order and the first failure returns at once. PLT and STLGRD
                // are required, with at most 2 and 40 characters.
                if (string.IsNullOrEmpty(insertModel.PLT) || insertModel.PLT.Length > 2)
                {
                    requestEntity.msg = "工厂不可为空且长度不可超过2！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (string.IsNullOrEmpty(insertModel.STLGRD) || insertModel.STLGRD.Length > 40)
                {
                    requestEntity.msg = "钢种不可为空且长度不可超过40！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                // Optional numeric fields must pass IsNumber and a length limit when present: 6
                // characters for thickness and width, 8 for length, 2 for SIZE_FL. Length counts
                // every character, so "12.345" passes and "123.456" fails. BASIC_LEN, UNIT_LEN,
                // UNIT_RATIO, the width ratios and SLAB_THK get no check here.
                if (!string.IsNullOrEmpty(insertModel.THK_MIN) && (insertModel.THK_MIN.Length > 6 || !CommonUtils.IsNumber(insertModel.THK_MIN)))
                {
                    requestEntity.msg = "轧件厚度下限是长度不可超过6的数字！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (!string.IsNullOrEmpty(insertModel.THK_MAX) && (insertModel.THK_MAX.Length > 6 || !CommonUtils.IsNumber(insertModel.THK_MAX)))
                {
                    requestEntity.msg = "轧件厚度上限长度不可超过6的数字！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (!string.IsNullOrEmpty(insertModel.ASROLL_LEN_MIN) && (insertModel.ASROLL_LEN_MIN.Length > 8 || !CommonUtils.IsNumber(insertModel.ASROLL_LEN_MIN)))
                {
                    requestEntity.msg = "轧件长度下限长度不可超过8的数字！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (!string.IsNullOrEmpty(insertModel.ASROLL_LEN_MAX) && (insertModel.ASROLL_LEN_MAX.Length > 8 || !CommonUtils.IsNumber(insertModel.ASROLL_LEN_MAX)))
                {
                    requestEntity.msg = "轧件长度上限长度不可超过8的数字！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (!string.IsNullOrEmpty(insertModel.ASROLL_WID_MIN) && (insertModel.ASROLL_WID_MIN.Length > 6 || !CommonUtils.IsNumber(insertModel.ASROLL_WID_MIN)))
                {
                    requestEntity.msg = "轧件宽度下限长度不可超过6的数字！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (!string.IsNullOrEmpty(insertModel.ASROLL_WID_MAX) && (insertModel.ASROLL_WID_MAX.Length > 6 || !CommonUtils.IsNumber(insertModel.ASROLL_WID_MAX)))
                {
                    requestEntity.msg = "轧件宽度上限长度不可超过6的数字！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                if (!string.IsNullOrEmpty(insertModel.SIZE_FL) && (insertModel.SIZE_FL.Length > 2 || !CommonUtils.IsNumber(insertModel.SIZE_FL)))
                {
                    requestEntity.msg = "定尺  单定尺  毛边长度不可超过2的数字！";
                    requestEntity.code = "0";
                    return requestEntity;
                }
                // The duplicate check compares every non-blank field by equality, with values
                // quoted as text. A blank field adds no condition, so a new row that leaves
                // BASIC_LEN blank and equals a stored row in every other field counts as a
                // duplicate, whatever that row holds in BASIC_LEN.
                sbSql.AppendLine(@"SELECT * FROM EP_STD_CROP_LEN WHERE 1=1 ");
                if (!string.IsNullOrWhiteSpace(insertModel.PLT))
                    sbSql.AppendLine(" AND PLT = '" + EscapeSql(insertModel.PLT) + "'");
                if (!string.IsNullOrWhiteSpace(insertModel.STLGRD))
                    sbSql.AppendLine(" AND STLGRD = '" + EscapeSql(insertModel.STLGRD) + "'");
                if (!string.IsNullOrWhiteSpace(insertModel.THK_MIN))
                    sbSql.AppendLine(" AND THK_MIN = '" + EscapeSql(insertModel.THK_MIN) + "'");
                if (!string.IsNullOrWhiteSpace(insertModel.THK_MAX))
                    sbSql.AppendLine(" AND THK_MAX = '" + EscapeSql(insertModel.THK_MAX) + "'");
                if (!string.IsNullOrWhiteSpace(insertModel.ASROLL_LEN_MIN))
                    sbSql.AppendLine(" AND ASROLL_LEN_MIN = '" + EscapeSql(insertModel.ASROLL_LEN_MIN) + "'");
                if (!string.IsNullOrWhiteSpace(insertModel.ASROLL_LEN_MAX))
                    sbSql.AppendLine(" AND ASROLL_LEN_MAX = '" + EscapeSql(insertModel.ASROLL_LEN_MAX) + "'");
                if (!string.IsNullOrWhiteSpace(insertModel.BASIC_LEN))
                    sbSql.AppendLine(" AND BASIC_LEN = '" + EscapeSql(insertModel.BASIC_LEN) + "'");
                if (!string.IsNullOrWhiteSpace(insertModel.UNIT_LEN))
                    sbSql.AppendLine(" AND UNIT_LEN = '" + EscapeSql(insertModel.UNIT_LEN) + "'");
                if (!string.IsNullOrWhiteSpace(insertModel.UNIT_RATIO))
                    sbSql.AppendLine(" AND UNIT_RATIO = '" + EscapeSql(insertModel.UNIT_RATIO) + "'");
                if (!string.IsNullOrWhiteSpace(insertModel.SIZE_FL))
                    sbSql.AppendLine(" AND SIZE_FL = '" + EscapeSql(insertModel.SIZE_FL) + "'");
                if (!string.IsNullOrWhiteSpace(insertModel.ASROLL_WID_MIN))
                    sbSql.AppendLine(" AND ASROLL_WID_MIN = '" + EscapeSql(insertModel.ASROLL_WID_MIN) + "'");
                if (!string.IsNullOrWhiteSpace(insertModel.ASROLL_WID_MAX))
                    sbSql.AppendLine(" AND ASROLL_WID_MAX = '" + EscapeSql(insertModel.ASROLL_WID_MAX) + "'");
                if (!string.IsNullOrWhiteSpace(insertModel.WID_RATIO_MIN))
                    sbSql.AppendLine(" AND WID_RATIO_MIN = '" + EscapeSql(insertModel.WID_RATIO_MIN) + "'");
                if (!string.IsNullOrWhiteSpace(insertModel.WID_RATIO_MAX))
                    sbSql.AppendLine(" AND WID_RATIO_MAX = '" + EscapeSql(insertModel.WID_RATIO_MAX) + "'");
                if (!string.IsNullOrWhiteSpace(insertModel.SLAB_THK))
                    sbSql.AppendLine(" AND SLAB_THK = '" + EscapeSql(insertModel.SLAB_THK) + "'");
                // The stamps are set after validation and before the insert: eight digits for the
                // date and six for the 24-hour time. The start-time filter of the list action
                // reads these two columns joined together.
                insertModel.INS_DATE = now.ToString("yyyyMMdd");
                insertModel.INS_TIME = now.ToString("HHmmss");
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // y holds every stored row that matches the filled fields of the new row.
                    var y = db.Query(sbSql.ToString());
                    if (y.Rows.Count > 0)
                    {
                        requestEntity.msg = "数据已存在，请确认后重试！";
                        requestEntity.code = "0";
                        return requestEntity;
                    }
                    else
                    {
                        // The insert writes the whole entity, stamps included. When Insert reports
                        // no rows, msg and code keep whatever the RequestEntity constructor gave
                        // them.
                        if (db.Insert(insertModel) > 0)
                        {
                            requestEntity.msg = "操作成功";
                            requestEntity.code = "1";
                        }
                    }
                }
            }
            catch (Exception e)
            {
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("AddHeadAndTailRuler 报错 : ", e);
            }
            // The returned entity comes from one of the outcomes above, or the constructor
            // defaults when Insert reports no rows.
            return requestEntity;
        }

        /// <summary>
        /// 更新标准剪切表
        /// </summary>
        /// <param name="requestData"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/updHeadAndTailRuler")]
        public RequestEntity UpdHeadAndTailRuler(IList<EP_STD_CROP_LEN> requestData)
        {
            // Element 0 of the list holds the row's current values and is used only to build the
            // WHERE clause. Element 1 holds the new values and is used for the stamps, the checks,
            // the duplicate lookup and the SET clause. The list must hold at least two entries.
            var requestEntity = new RequestEntity();
            DataTable headAndTailRulerdData = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            StringBuilder sbNewSql = new StringBuilder();
            var now = DateTime.Now;
            // The update stamps go on the new values before validation, so they are part of the
            // duplicate lookup's entity but not of its conditions.
            requestData[1].UPD_DATE = now.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = now.ToString("HHmmss");
            #region 参数检验
            // These checks match those of the add action, but they run before the try block. An
            // exception raised here, or by the indexing above, is not turned into a code "0"
            // response.
            if (string.IsNullOrEmpty(requestData[1].PLT) || requestData[1].PLT.Length > 2)
            {
                requestEntity.msg = "工厂不可为空且长度不可超过2！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (string.IsNullOrEmpty(requestData[1].STLGRD) || requestData[1].STLGRD.Length > 40)
            {
                requestEntity.msg = "钢种不可为空且长度不可超过40！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (!string.IsNullOrEmpty(requestData[1].THK_MIN) && (requestData[1].THK_MIN.Length > 6 || !CommonUtils.IsNumber(requestData[1].THK_MIN)))
            {
                requestEntity.msg = "轧件厚度下限是长度不可超过6的数字！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (!string.IsNullOrEmpty(requestData[1].THK_MAX) && (requestData[1].THK_MAX.Length > 6 || !CommonUtils.IsNumber(requestData[1].THK_MAX)))
            {
                requestEntity.msg = "轧件厚度上限长度不可超过6的数字！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (!string.IsNullOrEmpty(requestData[1].ASROLL_LEN_MIN) && (requestData[1].ASROLL_LEN_MIN.Length > 8 || !CommonUtils.IsNumber(requestData[1].ASROLL_LEN_MIN)))
            {
                requestEntity.msg = "轧件长度下限长度不可超过8的数字！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (!string.IsNullOrEmpty(requestData[1].ASROLL_LEN_MAX) && (requestData[1].ASROLL_LEN_MAX.Length > 8 || !CommonUtils.IsNumber(requestData[1].ASROLL_LEN_MAX)))
            {
                requestEntity.msg = "轧件长度上限长度不可超过8的数字！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (!string.IsNullOrEmpty(requestData[1].ASROLL_WID_MIN) && (requestData[1].ASROLL_WID_MIN.Length > 6 || !CommonUtils.IsNumber(requestData[1].ASROLL_WID_MIN)))
            {
                requestEntity.msg = "轧件宽度下限长度不可超过6的数字！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (!string.IsNullOrEmpty(requestData[1].ASROLL_WID_MAX) && (requestData[1].ASROLL_WID_MAX.Length > 6 || !CommonUtils.IsNumber(requestData[1].ASROLL_WID_MAX)))
            {
                requestEntity.msg = "轧件宽度上限长度不可超过6的数字！";
                requestEntity.code = "0";
                return requestEntity;
            }
            if (!string.IsNullOrEmpty(requestData[1].SIZE_FL) && (requestData[1].SIZE_FL.Length > 2 || !CommonUtils.IsNumber(requestData[1].SIZE_FL)))
            {
                requestEntity.msg = "定尺  单定尺  毛边长度不可超过2的数字！";
                requestEntity.code = "0";
                return requestEntity;
            }
            try
            {
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The duplicate lookup uses the new values. Sending them unchanged finds the
                    // row itself and is refused with "data already exists"; so is any change whose
                    // filled fields all equal another stored row.
                    sbSql.AppendLine(@"SELECT * FROM EP_STD_CROP_LEN WHERE 1=1 ");
                    if (!string.IsNullOrWhiteSpace(requestData[1].PLT))
                        sbSql.AppendLine(" AND PLT = '" + EscapeSql(requestData[1].PLT) + "'");
                    if (!string.IsNullOrWhiteSpace(requestData[1].STLGRD))
                        sbSql.AppendLine(" AND STLGRD = '" + EscapeSql(requestData[1].STLGRD) + "'");
                    if (!string.IsNullOrWhiteSpace(requestData[1].THK_MIN))
                        sbSql.AppendLine(" AND THK_MIN = '" + EscapeSql(requestData[1].THK_MIN) + "'");
                    if (!string.IsNullOrWhiteSpace(requestData[1].THK_MAX))
                        sbSql.AppendLine(" AND THK_MAX = '" + EscapeSql(requestData[1].THK_MAX) + "'");
                    if (!string.IsNullOrWhiteSpace(requestData[1].ASROLL_LEN_MIN))
                        sbSql.AppendLine(" AND ASROLL_LEN_MIN = '" + EscapeSql(requestData[1].ASROLL_LEN_MIN) + "'");
                    if (!string.IsNullOrWhiteSpace(requestData[1].ASROLL_LEN_MAX))
                        sbSql.AppendLine(" AND ASROLL_LEN_MAX = '" + EscapeSql(requestData[1].ASROLL_LEN_MAX) + "'");
                    if (!string.IsNullOrWhiteSpace(requestData[1].BASIC_LEN))
                        sbSql.AppendLine(" AND BASIC_LEN = '" + EscapeSql(requestData[1].BASIC_LEN) + "'");
                    if (!string.IsNullOrWhiteSpace(requestData[1].UNIT_LEN))
                        sbSql.AppendLine(" AND UNIT_LEN = '" + EscapeSql(requestData[1].UNIT_LEN) + "'");
                    if (!string.IsNullOrWhiteSpace(requestData[1].UNIT_RATIO))
                        sbSql.AppendLine(" AND UNIT_RATIO = '" + EscapeSql(requestData[1].UNIT_RATIO) + "'");
                    if (!string.IsNullOrWhiteSpace(requestData[1].SIZE_FL))
                        sbSql.AppendLine(" AND SIZE_FL = '" + EscapeSql(requestData[1].SIZE_FL) + "'");
                    if (!string.IsNullOrWhiteSpace(requestData[1].ASROLL_WID_MIN))
                        sbSql.AppendLine(" AND ASROLL_WID_MIN = '" + EscapeSql(requestData[1].ASROLL_WID_MIN) + "'");
                    if (!string.IsNullOrWhiteSpace(requestData[1].ASROLL_WID_MAX))
                        sbSql.AppendLine(" AND ASROLL_WID_MAX = '" + EscapeSql(requestData[1].ASROLL_WID_MAX) + "'");
                    if (!string.IsNullOrWhiteSpace(requestData[1].WID_RATIO_MIN))
                        sbSql.AppendLine(" AND WID_RATIO_MIN = '" + EscapeSql(requestData[1].WID_RATIO_MIN) + "'");
                    if (!string.IsNullOrWhiteSpace(requestData[1].WID_RATIO_MAX))
                        sbSql.AppendLine(" AND WID_RATIO_MAX = '" + EscapeSql(requestData[1].WID_RATIO_MAX) + "'");
                    if (!string.IsNullOrWhiteSpace(requestData[1].SLAB_THK))
                        sbSql.AppendLine(" AND SLAB_THK = '" + EscapeSql(requestData[1].SLAB_THK) + "'");
                    headAndTailRulerdData = db.Query(sbSql.ToString());
                    if (headAndTailRulerdData.Rows.Count > 0)
                    {
                        requestEntity.msg = "数据已存在，请确认后重试！";
                        requestEntity.code = "0";
                    }
                    else
                    {

                        // SET writes every column from element 1, including blank ones. A null
                        // field is written as '' because EscapeSql returns null and interpolation
                        // writes nothing between the quotes. UPD_EMP comes from the client, and
                        // the update stamps come from the server clock.
                        sbNewSql.AppendLine(@"UPDATE EP_STD_CROP_LEN SET  ");
                        sbNewSql.AppendLine($@"  PLT = '{EscapeSql(requestData[1].PLT)}' , STLGRD = '{EscapeSql(requestData[1].STLGRD)}' , THK_MIN = '{EscapeSql(requestData[1].THK_MIN)}' , THK_MAX = '{EscapeSql(requestData[1].THK_MAX)}' , ASROLL_LEN_MIN = '{EscapeSql(requestData[1].ASROLL_LEN_MIN)}' , ASROLL_LEN_MAX = '{EscapeSql(requestData[1].ASROLL_LEN_MAX)}' , BASIC_LEN = '{EscapeSql(requestData[1].BASIC_LEN)}' , UNIT_LEN = '{EscapeSql(requestData[1].UNIT_LEN)}' , UNIT_RATIO = '{EscapeSql(requestData[1].UNIT_RATIO)}' , SIZE_FL = '{EscapeSql(requestData[1].SIZE_FL)}' , ASROLL_WID_MIN = '{EscapeSql(requestData[1].ASROLL_WID_MIN)}' , ASROLL_WID_MAX = '{EscapeSql(requestData[1].ASROLL_WID_MAX)}' , WID_RATIO_MIN = '{EscapeSql(requestData[1].WID_RATIO_MIN)}' , WID_RATIO_MAX = '{EscapeSql(requestData[1].WID_RATIO_MAX)}' , SLAB_THK = '{EscapeSql(requestData[1].SLAB_THK)}' , UPD_DATE = '{EscapeSql(requestData[1].UPD_DATE)}',UPD_TIME='{EscapeSql(requestData[1].UPD_TIME)}',UPD_EMP = '{EscapeSql(requestData[1].UPD_EMP)}' ");
                        sbNewSql.AppendLine(@"WHERE 1 = 1  ");
                        // baseLen marks the end of the fixed WHERE text, so the later length test
                        // shows whether element 0 added any condition.
                        var baseLen = sbNewSql.Length;
                        // Each non-blank field of element 0 must equal the stored text. Every row
                        // that matches is updated, which may be more than one when element 0
                        // leaves fields blank.
                        if (!string.IsNullOrWhiteSpace(requestData[0].PLT))
                            sbNewSql.AppendLine(" AND PLT = '" + EscapeSql(requestData[0].PLT) + "'");
                        if (!string.IsNullOrWhiteSpace(requestData[0].STLGRD))
                            sbNewSql.AppendLine(" AND STLGRD = '" + EscapeSql(requestData[0].STLGRD) + "'");
                        if (!string.IsNullOrWhiteSpace(requestData[0].THK_MIN))
                            sbNewSql.AppendLine(" AND THK_MIN = '" + EscapeSql(requestData[0].THK_MIN) + "'");
                        if (!string.IsNullOrWhiteSpace(requestData[0].THK_MAX))
                            sbNewSql.AppendLine(" AND THK_MAX = '" + EscapeSql(requestData[0].THK_MAX) + "'");
                        if (!string.IsNullOrWhiteSpace(requestData[0].ASROLL_LEN_MIN))
                            sbNewSql.AppendLine(" AND ASROLL_LEN_MIN = '" + EscapeSql(requestData[0].ASROLL_LEN_MIN) + "'");
                        if (!string.IsNullOrWhiteSpace(requestData[0].ASROLL_LEN_MAX))
                            sbNewSql.AppendLine(" AND ASROLL_LEN_MAX = '" + EscapeSql(requestData[0].ASROLL_LEN_MAX) + "'");
                        if (!string.IsNullOrWhiteSpace(requestData[0].BASIC_LEN))
                            sbNewSql.AppendLine(" AND BASIC_LEN = '" + EscapeSql(requestData[0].BASIC_LEN) + "'");
                        if (!string.IsNullOrWhiteSpace(requestData[0].UNIT_LEN))
                            sbNewSql.AppendLine(" AND UNIT_LEN = '" + EscapeSql(requestData[0].UNIT_LEN) + "'");
                        if (!string.IsNullOrWhiteSpace(requestData[0].UNIT_RATIO))
                            sbNewSql.AppendLine(" AND UNIT_RATIO = '" + EscapeSql(requestData[0].UNIT_RATIO) + "'");
                        if (!string.IsNullOrWhiteSpace(requestData[0].SIZE_FL))
                            sbNewSql.AppendLine(" AND SIZE_FL = '" + EscapeSql(requestData[0].SIZE_FL) + "'");
                        if (!string.IsNullOrWhiteSpace(requestData[0].ASROLL_WID_MIN))
                            sbNewSql.AppendLine(" AND ASROLL_WID_MIN = '" + EscapeSql(requestData[0].ASROLL_WID_MIN) + "'");
                        if (!string.IsNullOrWhiteSpace(requestData[0].ASROLL_WID_MAX))
                            sbNewSql.AppendLine(" AND ASROLL_WID_MAX = '" + EscapeSql(requestData[0].ASROLL_WID_MAX) + "'");
                        if (!string.IsNullOrWhiteSpace(requestData[0].WID_RATIO_MIN))
                            sbNewSql.AppendLine(" AND WID_RATIO_MIN = '" + EscapeSql(requestData[0].WID_RATIO_MIN) + "'");
                        if (!string.IsNullOrWhiteSpace(requestData[0].WID_RATIO_MAX))
                            sbNewSql.AppendLine(" AND WID_RATIO_MAX = '" + EscapeSql(requestData[0].WID_RATIO_MAX) + "'");
                        if (!string.IsNullOrWhiteSpace(requestData[0].SLAB_THK))
                            sbNewSql.AppendLine(" AND SLAB_THK = '" + EscapeSql(requestData[0].SLAB_THK) + "'");
                        // The && short-circuits, so no UPDATE is sent when element 0 gave no
                        // condition, since that statement would change every row. That case and an
                        // update that touches no row both answer "data not changed" with code "0".
                        if (sbNewSql.Length > baseLen && db.Execute(sbNewSql.ToString()) > 0)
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
                // Errors from the duplicate lookup or the update are logged with the action name;
                // those raised during the checks above are not caught here.
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("UpdHeadAndTailRuler 报错", e);
            }
            #endregion

            return requestEntity;
        }

        /// <summary>
        /// 删除标准剪切表
        /// </summary>
        /// <param name="delModel"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("hotRoll/delHeadAndTailRuler")]
        public RequestEntity DelHeadAndTailRuler(EP_STD_CROP_LEN delModel)
        {
            // The delete uses only the filled fields of the model, and each of them must equal the
            // stored text.
            var requestEntity = new RequestEntity();
            var sbSql = new StringBuilder();
            try
            {
                sbSql.AppendLine(@"DELETE FROM EP_STD_CROP_LEN WHERE 1=1 ");
                // baseLen is the length of the fixed statement, so any appended condition makes
                // the builder longer than this.
                var baseLen = sbSql.Length;
                // Blank fields add no condition, so a model with only PLT filled removes every row
                // of that plant.
                if (!string.IsNullOrWhiteSpace(delModel.PLT))
                    sbSql.AppendLine(" AND PLT = '" + EscapeSql(delModel.PLT) + "'");
                if (!string.IsNullOrWhiteSpace(delModel.STLGRD))
                    sbSql.AppendLine(" AND STLGRD = '" + EscapeSql(delModel.STLGRD) + "'");
                if (!string.IsNullOrWhiteSpace(delModel.THK_MIN))
                    sbSql.AppendLine(" AND THK_MIN = '" + EscapeSql(delModel.THK_MIN) + "'");
                if (!string.IsNullOrWhiteSpace(delModel.THK_MAX))
                    sbSql.AppendLine(" AND THK_MAX = '" + EscapeSql(delModel.THK_MAX) + "'");
                if (!string.IsNullOrWhiteSpace(delModel.ASROLL_LEN_MIN))
                    sbSql.AppendLine(" AND ASROLL_LEN_MIN = '" + EscapeSql(delModel.ASROLL_LEN_MIN) + "'");
                if (!string.IsNullOrWhiteSpace(delModel.ASROLL_LEN_MAX))
                    sbSql.AppendLine(" AND ASROLL_LEN_MAX = '" + EscapeSql(delModel.ASROLL_LEN_MAX) + "'");
                if (!string.IsNullOrWhiteSpace(delModel.BASIC_LEN))
                    sbSql.AppendLine(" AND BASIC_LEN = '" + EscapeSql(delModel.BASIC_LEN) + "'");
                if (!string.IsNullOrWhiteSpace(delModel.UNIT_LEN))
                    sbSql.AppendLine(" AND UNIT_LEN = '" + EscapeSql(delModel.UNIT_LEN) + "'");
                if (!string.IsNullOrWhiteSpace(delModel.UNIT_RATIO))
                    sbSql.AppendLine(" AND UNIT_RATIO = '" + EscapeSql(delModel.UNIT_RATIO) + "'");
                if (!string.IsNullOrWhiteSpace(delModel.SIZE_FL))
                    sbSql.AppendLine(" AND SIZE_FL = '" + EscapeSql(delModel.SIZE_FL) + "'");
                if (!string.IsNullOrWhiteSpace(delModel.ASROLL_WID_MIN))
                    sbSql.AppendLine(" AND ASROLL_WID_MIN = '" + EscapeSql(delModel.ASROLL_WID_MIN) + "'");
                if (!string.IsNullOrWhiteSpace(delModel.ASROLL_WID_MAX))
                    sbSql.AppendLine(" AND ASROLL_WID_MAX = '" + EscapeSql(delModel.ASROLL_WID_MAX) + "'");
                if (!string.IsNullOrWhiteSpace(delModel.WID_RATIO_MIN))
                    sbSql.AppendLine(" AND WID_RATIO_MIN = '" + EscapeSql(delModel.WID_RATIO_MIN) + "'");
                if (!string.IsNullOrWhiteSpace(delModel.WID_RATIO_MAX))
                    sbSql.AppendLine(" AND WID_RATIO_MAX = '" + EscapeSql(delModel.WID_RATIO_MAX) + "'");
                if (!string.IsNullOrWhiteSpace(delModel.SLAB_THK))
                    sbSql.AppendLine(" AND SLAB_THK = '" + EscapeSql(delModel.SLAB_THK) + "'");
                // The context is fetched even when no condition was built and nothing will run.
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // A DELETE with only "1=1" would remove every row, so the statement runs only
                    // when at least one condition was appended.
                    if (sbSql.Length > baseLen)
                    {
                        // The affected-row count is not read, so success is reported even when no
                        // row matched.
                        db.Execute(sbSql.ToString());
                        requestEntity.msg = "操作成功";
                        requestEntity.code = "1";
                    }
                    else
                    {
                        requestEntity.msg = "删除条件不可为空！";
                        requestEntity.code = "0";
                    }
                }
            }
            catch
            (Exception e)
            {
                // A null model fails at the first field access inside the try block and is
                // answered here with the same "database error" message as a database failure.
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("DelHeadAndTailRuler 报错", e);
            }
            // The response carries code "1" only after the delete statement ran.
            return requestEntity;
        }
    }
}
