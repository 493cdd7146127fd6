/*
 * Exposes four POST endpoints under ipd/ipdMr/hotRoll that query, insert, update and delete rows
 * of the QP_STD_HEAD table. Each endpoint gets an IDbContext named "db" from
 * SOA.Objects.ObjectContainer. Each returns a RequestEntity whose code is "1" on success paths and
 * "0" on rejection or on a caught exception, with the reason in msg. Insert and update first run
 * ParameterCalibration, which writes the first failed check into the same result. They then probe
 * for an existing key with GetCheckString before writing. The statements are concatenated SQL
 * text, string values pass through EscapeSql, and the key filter from GetPrimaryKeyString is
 * shared by the probe, update and delete.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_MR.HotRoll;
using dorrodor.IPD.Entity.IPD_MR.HotRoll.QueryArgs;
using SOA.Persistent;
using System.Data;


namespace dorrodor.IPD.Controller.IPD_MR.HotRoll
{
    /// <summary>
    /// The prefix joins each method's Route, so the query endpoint is reached at
    /// ipd/ipdMr/hotRoll/getStandardHead.
    /// </summary>
    [RoutePrefix("ipd/ipdMr")]
    public class StandardHeadController : ApiController
    {
        /// <summary>
        /// 日志操作
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 添加/修改参数校准
        /// </summary>
        public bool ParameterCalibration(QP_STD_HEAD cncs, RequestEntity result)
        {
            #region 添加/修改参数校准

            // Checks run in a fixed order and return at the first failure, so result carries one
            // message only; STDSPEC and STDSPEC_YY are the only required fields and together form
            // the key that GetPrimaryKeyString matches on.
            if (string.IsNullOrEmpty(cncs.STDSPEC) || cncs.STDSPEC.Length > 60)
            {
                result.msg = "标准号不可为空且长度不可超过60！";
                // Code "0" marks a rejected request; callers return this same result object
                // unchanged.
                result.code = "0";
                return false;
            }
            // The year must be accepted by CommonUtils.IsNumber and be at most six characters, so
            // "2015" passes while "20a5" or "2015001" fail.
            if (string.IsNullOrEmpty(cncs.STDSPEC_YY) || !CommonUtils.IsNumber(cncs.STDSPEC_YY) || cncs.STDSPEC_YY.Length > 6)
            {
                result.msg = "标准号发布年度不可为空且长度不可超过6 或不是数字！";
                result.code = "0";
                return false;
            }
            // From here on the fields are optional: a null or empty value skips its check
            // entirely.
            if (!string.IsNullOrEmpty(cncs.STDSPEC_NAME_ENG))
            {
                if (cncs.STDSPEC_NAME_ENG.Length > 160)
                {
                    result.msg = "标准名称(英文)长度不可超过160！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.STDSPEC_NAME_CHN))
            {
                if (cncs.STDSPEC_NAME_CHN.Length > 100)
                {
                    result.msg = "标准名称(中文)长度不可超过100！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.STDSPEC_CHR_CD))
            {
                // The comparison is exact and case-sensitive, so "y" or "Yes" is rejected.
                if (!"Y".Equals(cncs.STDSPEC_CHR_CD) && !"N".Equals(cncs.STDSPEC_CHR_CD))
                {
                    result.msg = "是否在用 只能是 Y(是) 或 N(否) ！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.DEV_STD_CD))
            {
                if (cncs.DEV_STD_CD.Length > 30)
                {
                    result.msg = "交付条件长度不可超过30！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.GRAVITY))
            {
                // The limit counts every character of the text, so any sign or decimal point that
                // IsNumber accepts uses up part of the four characters.
                if (!CommonUtils.IsNumber(cncs.GRAVITY) || cncs.GRAVITY.Length > 4)
                {
                    result.msg = "比重是长度不可超过4的数字！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.STDSPEC_STLGRD))
            {
                if (cncs.STDSPEC_STLGRD.Length > 60)
                {
                    result.msg = "打印钢种长度不可超过60！";
                    result.code = "0";
                    return false;
                }
            }
            // CERT_TYPE, STDSPEC_ORG_KND, STDSPEC_KND, MAIN_CLASS_NO and DEPART_NO allow one
            // character and SUB_CLASS_NO and GROUP_NO two; only length is checked, not content.
            if (!string.IsNullOrEmpty(cncs.CERT_TYPE))
            {
                if (cncs.CERT_TYPE.Length > 1)
                {
                    result.msg = "质保书类型长度不可超过1！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.STDSPEC_ORG_KND))
            {
                if (cncs.STDSPEC_ORG_KND.Length > 1)
                {
                    result.msg = "打印标准编号长度不可超过1！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.STDSPEC_KND))
            {
                if (cncs.STDSPEC_KND.Length > 1)
                {
                    result.msg = "标准种类长度不可超过1！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.PAINTNUM))
            {
                // PAINTNUM must be a single character that IsNumber accepts.
                if (!CommonUtils.IsNumber(cncs.PAINTNUM) || cncs.PAINTNUM.Length > 1)
                {
                    result.msg = "标印次数是长度不可超过1的数字！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.STDSPEC_STAMP))
            {
                if (cncs.STDSPEC_STAMP.Length > 60)
                {
                    result.msg = "标印牌号长度不可超过60！";
                    result.code = "0";
                    return false;
                }
            }
            // GRAVITY_A and GRAVITY_B follow the same numeric and four-character rule as GRAVITY.
            if (!string.IsNullOrEmpty(cncs.GRAVITY_A))
            {
                if (!CommonUtils.IsNumber(cncs.GRAVITY_A) || cncs.GRAVITY_A.Length > 4)
                {
                    result.msg = "比重基材是长度不可超过4的数字！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.GRAVITY_B))
            {
                if (!CommonUtils.IsNumber(cncs.GRAVITY_B) || cncs.GRAVITY_B.Length > 4)
                {
                    result.msg = "比重覆材是长度不可超过4的数字！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.MAIN_CLASS_NO))
            {
                if (cncs.MAIN_CLASS_NO.Length > 1)
                {
                    result.msg = "产品大类长度不可超过1！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.SUB_CLASS_NO))
            {
                if (cncs.SUB_CLASS_NO.Length > 2)
                {
                    result.msg = "产品细分类长度不可超过2！";
                    result.code = "0";
                    return false;
                }
            }  
            if (!string.IsNullOrEmpty(cncs.DEPART_NO))
            {
                if (cncs.DEPART_NO.Length > 1)
                {
                    result.msg = "部门长度不可超过1！";
                    result.code = "0";
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(cncs.GROUP_NO))
            {
                if (cncs.GROUP_NO.Length > 2)
                {
                    result.msg = "课题组长度不可超过2！";
                    result.code = "0";
                    return false;
                }
            }

            #endregion
            // Success leaves result untouched, so the caller decides its msg and code.
            return true;
        }

        /// <summary>
        /// 生成 主键查询语句
        /// </summary>
        public string GetPrimaryKeyString(QP_STD_HEAD primaryKeyEntity)
        {
            // Produces two equality clauses that start with AND, so the text must follow a WHERE
            // 1=1; for STDSPEC O'X it yields " AND STDSPEC = 'O''X'". The newlines from AppendLine
            // are just whitespace to SQL.
            StringBuilder checkString = new StringBuilder();
            checkString.AppendLine(" AND STDSPEC = '" + EscapeSql(primaryKeyEntity.STDSPEC) + "'");
            checkString.AppendLine(" AND STDSPEC_YY = '" + EscapeSql(primaryKeyEntity.STDSPEC_YY) + "'");
            return checkString.ToString();
        }
        /// <summary>
        /// 生成 主键是否已存在 查询语句
        /// </summary>
        public string GetCheckString(QP_STD_HEAD checkEntity)
        {
            // Selects whole rows with the given key; callers only count the rows or compare the
            // two tables, never read columns.
            string checkString = "SELECT * FROM QP_STD_HEAD WHERE 1=1 " + GetPrimaryKeyString(checkEntity);
            return checkString;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(object value)
        {
            // Convert.ToString turns a null object into an empty string, so a null field becomes
            // '' in the SQL; each single quote is doubled, the usual SQL literal escape, so O'Neil
            // becomes O''Neil.
            return Convert.ToString(value).Replace("'", "''");
        }

        #region 查询
        /// <summary>
        /// 查询
        /// </summary>
        [HttpPost]
        [Route("hotRoll/getStandardHead")]
        public RequestEntity GetStandardHead(QpStdHeadQueryArgs queryArgs)
        {
            RequestEntity result = new RequestEntity();
            StringBuilder queryString = new StringBuilder();
            DataTable dataTable = new DataTable();

            // WHERE 1 = 1 lets every optional filter below be appended as " AND ...". INS_DATE is
            // returned as a date built from INS_DATE and INS_TIME, with NVL supplying '19910101'
            // and '000000' when a part is null; UPD_DATE is combined with UPD_TIME without such
            // defaults.
            queryString.AppendLine("SELECT STDSPEC , STDSPEC_YY , STDSPEC_NAME_ENG , STDSPEC_NAME_CHN , STDSPEC_CHR_CD , DEV_STD_CD , GRAVITY , STDSPEC_STLGRD , CERT_TYPE , STDSPEC_ORG_KND , STDSPEC_KND , PAINTNUM , STDSPEC_STAMP , GRAVITY_A , GRAVITY_B , MAIN_CLASS_NO , SUB_CLASS_NO , DEPART_NO , GROUP_NO ,TO_DATE(NVL(INS_DATE, '19910101') || NVL(INS_TIME, '000000'), 'yyyy-mm-dd hh24:mi:ss') as INS_DATE,INS_TIME,INS_EMP , to_date(UPD_DATE || UPD_TIME ,'yyyy-mm-dd hh24:mi:ss') as UPD_DATE,  UPD_TIME,UPD_EMP FROM  QP_STD_HEAD WHERE 1 = 1 ");
            // A null queryArgs adds no filters, so every row is returned.
            if (queryArgs != null)
            {
                // Text filters are substring matches through LIKE '%value%'; IsNullOrWhiteSpace
                // already covers null, so blank input adds no filter. EscapeSql only doubles
                // quotes, so a % or _ in the input keeps its LIKE wildcard meaning.
                if (queryArgs.STDSPEC !=null && !string.IsNullOrWhiteSpace(queryArgs.STDSPEC)) queryString.AppendLine(" AND STDSPEC LIKE '%" + EscapeSql(queryArgs.STDSPEC) + "%'");
                if (queryArgs.STDSPEC_YY !=null && !string.IsNullOrWhiteSpace(queryArgs.STDSPEC_YY)) queryString.AppendLine(" AND STDSPEC_YY LIKE '%" + EscapeSql(queryArgs.STDSPEC_YY) + "%'");
                if (queryArgs.STDSPEC_NAME_ENG !=null && !string.IsNullOrWhiteSpace(queryArgs.STDSPEC_NAME_ENG)) queryString.AppendLine(" AND STDSPEC_NAME_ENG LIKE '%" + EscapeSql(queryArgs.STDSPEC_NAME_ENG) + "%'");
                if (queryArgs.STDSPEC_NAME_CHN !=null && !string.IsNullOrWhiteSpace(queryArgs.STDSPEC_NAME_CHN)) queryString.AppendLine(" AND STDSPEC_NAME_CHN LIKE '%" + EscapeSql(queryArgs.STDSPEC_NAME_CHN) + "%'");
                if (queryArgs.STDSPEC_CHR_CD !=null && !string.IsNullOrWhiteSpace(queryArgs.STDSPEC_CHR_CD)) queryString.AppendLine(" AND STDSPEC_CHR_CD LIKE '%" + EscapeSql(queryArgs.STDSPEC_CHR_CD) + "%'");
                if (queryArgs.DEV_STD_CD !=null && !string.IsNullOrWhiteSpace(queryArgs.DEV_STD_CD)) queryString.AppendLine(" AND DEV_STD_CD LIKE '%" + EscapeSql(queryArgs.DEV_STD_CD) + "%'");
                
                // Numeric bounds are appended unquoted and only when IsNumber accepts them; a
                // bound it rejects is dropped without any message. Start and end are independent,
                // so giving only one makes an open-ended range.
                if (queryArgs.START_GRAVITY !=null && !string.IsNullOrWhiteSpace(queryArgs.START_GRAVITY) && CommonUtils.IsNumber(queryArgs.START_GRAVITY)) queryString.AppendLine(" AND GRAVITY  >=" + queryArgs.START_GRAVITY);
                
                if (queryArgs.END_GRAVITY !=null && !string.IsNullOrWhiteSpace(queryArgs.END_GRAVITY) && CommonUtils.IsNumber(queryArgs.END_GRAVITY)) queryString.AppendLine(" AND GRAVITY  <=" + queryArgs.END_GRAVITY);
                
                if (queryArgs.STDSPEC_STLGRD !=null && !string.IsNullOrWhiteSpace(queryArgs.STDSPEC_STLGRD)) queryString.AppendLine(" AND STDSPEC_STLGRD LIKE '%" + EscapeSql(queryArgs.STDSPEC_STLGRD) + "%'");
                if (queryArgs.CERT_TYPE !=null && !string.IsNullOrWhiteSpace(queryArgs.CERT_TYPE)) queryString.AppendLine(" AND CERT_TYPE LIKE '%" + EscapeSql(queryArgs.CERT_TYPE) + "%'");
                if (queryArgs.STDSPEC_ORG_KND !=null && !string.IsNullOrWhiteSpace(queryArgs.STDSPEC_ORG_KND)) queryString.AppendLine(" AND STDSPEC_ORG_KND LIKE '%" + EscapeSql(queryArgs.STDSPEC_ORG_KND) + "%'");
                if (queryArgs.STDSPEC_KND !=null && !string.IsNullOrWhiteSpace(queryArgs.STDSPEC_KND)) queryString.AppendLine(" AND STDSPEC_KND LIKE '%" + EscapeSql(queryArgs.STDSPEC_KND) + "%'");
                
                // PAINTNUM and, below, GRAVITY_A and GRAVITY_B use the same optional start/end
                // pattern as GRAVITY.
                if (queryArgs.START_PAINTNUM !=null && !string.IsNullOrWhiteSpace(queryArgs.START_PAINTNUM) && CommonUtils.IsNumber(queryArgs.START_PAINTNUM)) queryString.AppendLine(" AND PAINTNUM  >=" + queryArgs.START_PAINTNUM);
                
                if (queryArgs.END_PAINTNUM !=null && !string.IsNullOrWhiteSpace(queryArgs.END_PAINTNUM) && CommonUtils.IsNumber(queryArgs.END_PAINTNUM)) queryString.AppendLine(" AND PAINTNUM  <=" + queryArgs.END_PAINTNUM);
                
                if (queryArgs.STDSPEC_STAMP !=null && !string.IsNullOrWhiteSpace(queryArgs.STDSPEC_STAMP)) queryString.AppendLine(" AND STDSPEC_STAMP LIKE '%" + EscapeSql(queryArgs.STDSPEC_STAMP) + "%'");
                
                if (queryArgs.START_GRAVITY_A !=null && !string.IsNullOrWhiteSpace(queryArgs.START_GRAVITY_A) && CommonUtils.IsNumber(queryArgs.START_GRAVITY_A)) queryString.AppendLine(" AND GRAVITY_A  >=" + queryArgs.START_GRAVITY_A);
                
                if (queryArgs.END_GRAVITY_A !=null && !string.IsNullOrWhiteSpace(queryArgs.END_GRAVITY_A) && CommonUtils.IsNumber(queryArgs.END_GRAVITY_A)) queryString.AppendLine(" AND GRAVITY_A  <=" + queryArgs.END_GRAVITY_A);
                
                if (queryArgs.START_GRAVITY_B !=null && !string.IsNullOrWhiteSpace(queryArgs.START_GRAVITY_B) && CommonUtils.IsNumber(queryArgs.START_GRAVITY_B)) queryString.AppendLine(" AND GRAVITY_B  >=" + queryArgs.START_GRAVITY_B);
                
                if (queryArgs.END_GRAVITY_B !=null && !string.IsNullOrWhiteSpace(queryArgs.END_GRAVITY_B) && CommonUtils.IsNumber(queryArgs.END_GRAVITY_B)) queryString.AppendLine(" AND GRAVITY_B  <=" + queryArgs.END_GRAVITY_B);
                
                if (queryArgs.MAIN_CLASS_NO !=null && !string.IsNullOrWhiteSpace(queryArgs.MAIN_CLASS_NO)) queryString.AppendLine(" AND MAIN_CLASS_NO LIKE '%" + EscapeSql(queryArgs.MAIN_CLASS_NO) + "%'");
                if (queryArgs.SUB_CLASS_NO !=null && !string.IsNullOrWhiteSpace(queryArgs.SUB_CLASS_NO)) queryString.AppendLine(" AND SUB_CLASS_NO LIKE '%" + EscapeSql(queryArgs.SUB_CLASS_NO) + "%'");
                if (queryArgs.DEPART_NO !=null && !string.IsNullOrWhiteSpace(queryArgs.DEPART_NO)) queryString.AppendLine(" AND DEPART_NO LIKE '%" + EscapeSql(queryArgs.DEPART_NO) + "%'");
                if (queryArgs.GROUP_NO !=null && !string.IsNullOrWhiteSpace(queryArgs.GROUP_NO)) queryString.AppendLine(" AND GROUP_NO LIKE '%" + EscapeSql(queryArgs.GROUP_NO) + "%'");

                // START_TIME is turned into text by CommonUtils.ObjectToStr, and the text
                // "0001/1/1 0:00:00" counts as no bound. Otherwise that text is parsed by Oracle
                // to_date with the mask 'yyyy-mm-dd hh24:mi:ss', so the lower bound works only if
                // the text fits that mask.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                {
                    queryString.AppendLine(" AND to_date(INS_DATE || INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.START_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
                }
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                {
                    // The upper bound converts INS_DATE alone, whereas the lower bound above
                    // concatenates INS_DATE and INS_TIME before converting.
                    queryString.AppendLine(" AND to_date(INS_DATE ,'yyyy-mm-dd hh24:mi:ss') <= to_date('" + EscapeSql(CommonUtils.ObjectToStr(queryArgs.END_TIME)) + "','yyyy-mm-dd hh24:mi:ss')");
                }
                
            }
            try
            {
                using (IDbContext dbContext = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The sort is appended last because it must follow every WHERE clause; rows
                    // come newest first.
                    queryString.AppendLine("Order By INS_DATE DESC  ");
                    // The same text runs twice: as a DataTable only to count rows, and mapped to
                    // QP_STD_HEAD objects that become result.data.
                    dataTable = dbContext.Query(queryString.ToString());

                    result.data = dbContext.Query<QP_STD_HEAD>(queryString.ToString());

                    // An empty result is still code "1"; only msg tells a caller that nothing
                    // matched.
                    if (dataTable.Rows.Count > 0)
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
                // Any exception from building the context or running either query ends here, is
                // logged with its stack, and reports code "0".
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("GetStandardHead 报错", ex);
            }

            return result;
        }
        #endregion

        #region 增加
        /// <summary>
        /// 增加
        /// </summary>
        [HttpPost]
        [Route("hotRoll/addStandardHead")]
        public RequestEntity AddStandardHead(QP_STD_HEAD insertModel)
        {
            RequestEntity result = new RequestEntity();
            DateTime nowTime = DateTime.Now;
            try
            {
                // ParameterCalibration has already written its message into result, so returning
                // result sends that reason to the caller.
                if (ParameterCalibration(insertModel, result) != true)
                    return result;
                // The insert stamp comes from local time taken at entry, as yyyyMMdd and HHmmss;
                // 14:05:09 becomes INS_TIME "140509".
                insertModel.INS_DATE = nowTime.ToString("yyyyMMdd");
                insertModel.INS_TIME = nowTime.ToString("HHmmss");
                using (IDbContext dbContext = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // A row with the same STDSPEC and STDSPEC_YY makes the request fail with code
                    // "0" before any insert.
                    DataTable dt = dbContext.Query(GetCheckString(insertModel));
                    if (dt.Rows.Count > 0)
                    {
                        result.msg = "数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }
                    // If Insert reports zero rows, msg and code keep whatever values a new
                    // RequestEntity starts with.
                    int resultNum = dbContext.Insert(insertModel);
                    if (resultNum > 0)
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
                logger.Error("AddStandardHead 报错 : ", ex);
            }
            return result;
        }
        #endregion

        #region 更新
        /// <summary>
        /// 更新
        /// </summary>
        [HttpPost]
        [Route("hotRoll/updStandardHead")]
        public RequestEntity UpdStandardHead(IList<QP_STD_HEAD> requestData)
        {
            RequestEntity result = new RequestEntity();
            DataTable dt0 = new DataTable();
            DataTable dt1 = new DataTable();

            StringBuilder queryString = new StringBuilder();
            StringBuilder updateStr = new StringBuilder();

            DateTime nowTime = DateTime.Now;
            // requestData[0] holds the row as currently stored, and its key locates the row;
            // requestData[1] holds the new values. The list needs at least two entries. The update
            // stamp is set on the new values before validation.
            requestData[1].UPD_DATE = nowTime.ToString("yyyyMMdd");
            requestData[1].UPD_TIME = nowTime.ToString("HHmmss");

            // Only the new values are validated; this runs before the try, so validation errors
            // never reach the catch below.
            if (ParameterCalibration(requestData[1], result) != true)
                return result;
            try
            {
                using (IDbContext dbContext = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // dt0 holds rows with the new key and dt1 rows with the old key. Keeping the
                    // key gives equal tables and passes. Renaming STDSPEC from A to B fails when a
                    // row A/B with year 2010 already exists, because that row differs from the old
                    // one.
                    dt0 = dbContext.Query(GetCheckString(requestData[1]));
                    dt1 = dbContext.Query(GetCheckString(requestData[0]));
                    if (dt0.Rows.Count > 0 && !CommonUtils.CompareDataTable(dt0, dt1))
                    {
                        result.msg = "主键数据已存在，请确认后重试！";
                        result.code = "0";
                        return result;
                    }
                    // Every column, including both key columns, is overwritten from
                    // requestData[1], so the key itself can change. Null fields are written as ''.
                    // The WHERE clause comes from requestData[0]'s key, and the INS_ columns are
                    // left as they were.
                    updateStr.AppendLine("UPDATE QP_STD_HEAD SET " +
                        string.Format(@"  STDSPEC = '{0}' , STDSPEC_YY = '{1}' , STDSPEC_NAME_ENG = '{2}' , STDSPEC_NAME_CHN = '{3}' , STDSPEC_CHR_CD = '{4}',DEV_STD_CD = '{5}',GRAVITY = '{6}', STDSPEC_STLGRD = '{7}', CERT_TYPE = '{8}', STDSPEC_ORG_KND = '{9}', STDSPEC_KND = '{10}' , PAINTNUM = '{11}' ,  STDSPEC_STAMP = '{12}' , GRAVITY_A = '{13}' , GRAVITY_B = '{14}' , MAIN_CLASS_NO = '{15}' , SUB_CLASS_NO = '{16}' , DEPART_NO = '{17}' , GROUP_NO = '{18}' , UPD_DATE = '{19}' , UPD_TIME='{20}',UPD_EMP = '{21}'   WHERE 1 = 1 ", EscapeSql(requestData[1].STDSPEC), EscapeSql(requestData[1].STDSPEC_YY), EscapeSql(requestData[1].STDSPEC_NAME_ENG), EscapeSql(requestData[1].STDSPEC_NAME_CHN), EscapeSql(requestData[1].STDSPEC_CHR_CD), EscapeSql(requestData[1].DEV_STD_CD), EscapeSql(requestData[1].GRAVITY), EscapeSql(requestData[1].STDSPEC_STLGRD), EscapeSql(requestData[1].CERT_TYPE), EscapeSql(requestData[1].STDSPEC_ORG_KND), EscapeSql(requestData[1].STDSPEC_KND), EscapeSql(requestData[1].PAINTNUM), EscapeSql(requestData[1].STDSPEC_STAMP), EscapeSql(requestData[1].GRAVITY_A), EscapeSql(requestData[1].GRAVITY_B), EscapeSql(requestData[1].MAIN_CLASS_NO), EscapeSql(requestData[1].SUB_CLASS_NO), EscapeSql(requestData[1].DEPART_NO), EscapeSql(requestData[1].GROUP_NO), EscapeSql(requestData[1].UPD_DATE), EscapeSql(requestData[1].UPD_TIME), EscapeSql(requestData[1].UPD_EMP)) + GetPrimaryKeyString(requestData[0]));
                    // Zero affected rows means no row still has the old key, and the caller gets
                    // code "0".
                    if (dbContext.Execute(updateStr.ToString()) > 0)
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
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("UpdStandardHead 报错", ex);
            }
            return result;
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        [HttpPost]
        [Route("hotRoll/delStandardHead")]
        public RequestEntity DelStandardHead(QP_STD_HEAD delModel)
        {
            RequestEntity result = new RequestEntity();
            StringBuilder deleteStr = new StringBuilder();

            try
            {
                // Rows are matched on the key alone; the clauses from GetPrimaryKeyString go after
                // WHERE 1=1.
                deleteStr.AppendLine("DELETE FROM QP_STD_HEAD WHERE 1=1 ");
                deleteStr.AppendLine(GetPrimaryKeyString(delModel));
                using (IDbContext dbContext = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // The affected-row count is not read, so code "1" is returned even when no row
                    // had that key; only an exception gives "0".
                    dbContext.Execute(deleteStr.ToString());
                    result.msg = "操作成功";
                    result.code = "1";
                }
            }
            catch (Exception ex)
            {
                result.msg = "数据库错误！";
                result.code = "0";
                logger.Error("DelStandardHead 报错", ex);
            }
            return result;
        }
        #endregion

    }
}
