/*
 * Serves a POST endpoint that searches plate substitution history. It builds an Oracle query from
 * whichever filter fields arrive and runs it on the "db" context. It then looks up each returned
 * plate's current process, order flag, inventory and location on the "db_sur" context and merges
 * them in as extra columns. The ORD_FL and PROC_CD_NOW filters exist only after that merge, so
 * they run in memory on the DataTable. The outcome is wrapped in a RequestEntity with a code and
 * message, and EscapeSql doubles single quotes in text spliced into SQL and DataTable filter
 * strings.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_PS.QueryArgs;
using log4net;
using log4net.Util;
using Newtonsoft.Json;
using NPOI.HSSF.Util;
using NPOI.SS.Formula.Functions;
using NPOI.SS.Formula.PTG;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using SOA.Persistent;
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_PS
{
    public partial class SurMatSubController : ApiController
    {
        #region 
        [HttpPost]
        [Route("getSupersedeConfiram")]
        public RequestEntity GetSupersedeConfiram(SupersedeConfiramQueryArgs queryArgs)
        {
            // Counts the argument properties whose value is non-null and not blank text. The two
            // DateTime fields always count, even when unset, because a value type never reads as
            // null or empty. This count decides the default date window further down.
            var count = 0;
            foreach (PropertyInfo info in (queryArgs == null ? new PropertyInfo[0] : queryArgs.GetType().GetProperties()))
            {
                var ss = queryArgs.GetType().GetProperty(info.Name).GetValue(queryArgs, null);
                if (ss != null)
                {
                    if (!string.IsNullOrWhiteSpace(ss.ToString()))
                    {
                        count++;
                    }
                }
            }

            RequestEntity re = new RequestEntity();
            StringBuilder strSql = new StringBuilder();
            DataTable table = new DataTable();
            DataTable pt = new DataTable();
            // DIVISION, HAN_STATE, IS_FULL and PROC_STATE turn stored codes into display text.
            // BOB_WGT multiplies the three dimensions by 7.85, divides by 1,000,000,000 and rounds
            // to three places; for example, 10000 × 2000 × 20 gives 3.14.
            strSql.AppendLine("select DISTINCT CASE SPLITTING when '1' then '是' when '2' then '是' else '否' end DIVISION ," +
                "  CASE HAN_RSL when 'S' then '成功' when 'F' then '失败' else '未处理' end HAN_STATE, TO_CHAR(TO_date(CON_DATE, 'yyyy-mm-dd HH24:mi:ss'), 'mm-dd HH24:mi') con_time," +
                " PROC_CD || DECODE(PRICE_GRD, '2', '现货', '') PROC_STATE, CASE SUB_FULL when 'C' then '完全替代' when 'P' then '部分替代' else '' end IS_FULL, a.*, SUB_DATE as  data_time, CD_NAME, ROUND((BOI_ORD_LEN * BOI_ORD_WID * BOI_ORD_THK * 7.85 / 1000000000), 3) as BOB_WGT from SUPERSEDE_HISTORY a  ");
            // Joins code list G0099 on GP_WOO_RSN to supply CD_NAME. The WHERE 1=1 lets every
            // later filter start with AND.
            strSql.AppendLine("left join (select * from ZP_CD where cd_mana_no='G0099') b on  a.GP_WOO_RSN=b.CD WHERE 1=1 ");

            if (null != queryArgs)
            {

                if (!string.IsNullOrWhiteSpace(queryArgs.STATE))
                    strSql.AppendLine(" AND a.STATE = '" + EscapeSql(queryArgs.STATE) + "'");
                // Spaces are stripped from both the column and the pattern, so "AB 12" and "AB12"
                // match the same plates.
                if (!string.IsNullOrWhiteSpace(queryArgs.PLATE_NO))
                    strSql.AppendLine(" AND TRIM(REPLACE(a.PLATE_NO,' ','')) LIKE TRIM(REPLACE('%" + EscapeSql(queryArgs.PLATE_NO) + "%',' ',''))");
                if (!string.IsNullOrWhiteSpace(queryArgs.IS_FULL))
                {
                    // Only the two exact display texts add a condition. Any other value leaves
                    // SUB_FULL unfiltered.
                    if (queryArgs.IS_FULL == "完全替代")
                    {
                        strSql.AppendLine(" AND a.SUB_FULL = 'C'");
                    }
                    if (queryArgs.IS_FULL == "部分替代")
                    {
                        strSql.AppendLine(" AND a.SUB_FULL = 'P'");
                    }
                }

                if (!string.IsNullOrWhiteSpace(queryArgs.GP_CUR_INV))
                {
                    string strWhere = EscapeSql(queryArgs.GP_CUR_INV);
                    // Turns a comma-separated list into an IN list; for example, "A,B" becomes in
                    // ('A','B').
                    strWhere = strWhere.Replace(",", "','");
                    strSql.AppendLine(" AND a.GP_CUR_INV in ('" + strWhere + "')");
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.DIVISION))
                {
                    // "是" matches SPLITTING 1 or 2, mirroring the DIVISION display. Any other
                    // non-blank value selects rows where SPLITTING is null.
                    if (queryArgs.DIVISION == "是")
                    {
                        strSql.AppendLine(" AND a.SPLITTING in ('1','2')");
                    }
                    else
                    {
                        strSql.AppendLine(" AND a.SPLITTING is null ");
                    }

                }

                if (!string.IsNullOrWhiteSpace(queryArgs.PROC_CD))
                {
                    // The codes go into a subquery on id. Any "XAC现货" choice adds an OR branch for
                    // XAC rows with PRICE_GRD 2, which is how the select shows PROC_STATE as
                    // XAC现货.
                    strSql.AppendLine(" AND a.id in (select id from SUPERSEDE_HISTORY where 1=1 ");
                    string strWhere = EscapeSql(queryArgs.PROC_CD);
                    strWhere = strWhere.Replace(",", "','");
                    strSql.AppendLine(" AND a.PROC_CD in ('" + strWhere + "')");
                    if (queryArgs.PROC_CD.Contains("XAC现货"))
                    {
                        strSql.AppendLine(" or a.PROC_CD = 'XAC' AND a.PRICE_GRD = '2'");
                    }

                    strSql.AppendLine(")");
                }

                // Only the three display texts add a condition; any other value adds none.
                if (!string.IsNullOrEmpty(queryArgs.HAN_STATE))
                {
                    if (queryArgs.HAN_STATE == "未处理")
                    {
                        strSql.AppendLine(" AND a.HAN_RSL is null ");
                    }
                    if (queryArgs.HAN_STATE == "成功")
                    {
                        strSql.AppendLine(" AND a.HAN_RSL = 'S'");
                    }
                    if (queryArgs.HAN_STATE == "失败")
                    {
                        strSql.AppendLine(" AND a.HAN_RSL = 'F'");
                    }
                }
                if (!string.IsNullOrWhiteSpace(queryArgs.IS_END))
                    strSql.AppendLine(" AND a.IS_END = '" + EscapeSql(queryArgs.IS_END) + "'");
                if (!string.IsNullOrWhiteSpace(queryArgs.HAN_CON))
                    strSql.AppendLine(" AND a.HAN_CON LIKE '%" + EscapeSql(queryArgs.HAN_CON) + "%'");
                if (!string.IsNullOrWhiteSpace(queryArgs.ORD_NO))
                    strSql.AppendLine(" AND TRIM(REPLACE(a.BOI_ORD_NO,' ','')) LIKE TRIM(REPLACE('%" + EscapeSql(queryArgs.ORD_NO) + "% ',' ',''))");
                if (!string.IsNullOrWhiteSpace(queryArgs.ORD_ITEM))
                    strSql.AppendLine(" AND a.BOI_ORD_ITEM LIKE '%" + EscapeSql(queryArgs.ORD_ITEM) + "%'");

                // Skips a date whose text equals that of an unset DateTime, so an empty date adds
                // no bound.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.START_TIME)) && CommonUtils.ObjectToStr(queryArgs.START_TIME) != "0001/1/1 0:00:00")
                    strSql.AppendLine(" AND to_date(a.SUB_DATE ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME) + "','yyyy-mm-dd hh24:mi:ss')");
                // Adds one day and compares with <, so the whole end day is included; an end of
                // day D becomes < D+1.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.END_TIME)) && CommonUtils.ObjectToStr(queryArgs.END_TIME) != "0001/1/1 0:00:00")
                    strSql.AppendLine(" AND to_date(a.SUB_DATE ,'yyyy-mm-dd hh24:mi:ss') < to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME.AddDays(1)) + "','yyyy-mm-dd hh24:mi:ss')");

                // With both dates unset, the count reaches 2 only when nothing else reads as
                // non-blank. In that case the search defaults to the last two days. The start is
                // formatted as a bare date, so it begins at midnight two days back, and the end
                // runs to now plus one day.
                if (queryArgs.START_TIME == DateTime.MinValue && queryArgs.END_TIME == DateTime.MinValue && count == 2)
                {
                    queryArgs.START_TIME = DateTime.Now.AddDays(-2);
                    queryArgs.END_TIME = DateTime.Now;
                    strSql.AppendLine(" AND to_date(a.SUB_DATE ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.START_TIME.ToString("yyyy-MM-dd")) + "','yyyy-mm-dd hh24:mi:ss')");
                    strSql.AppendLine(" AND to_date(a.SUB_DATE ,'yyyy-mm-dd hh24:mi:ss') < to_date('" + CommonUtils.ObjectToStr(queryArgs.END_TIME.AddDays(1)) + "','yyyy-mm-dd hh24:mi:ss')");
                }
            }

            try
            {
                using (IDbContext ctx = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // ORDER BY must come after every filter, so it is appended only here, just
                    // before the query runs.
                    strSql.AppendLine(" Order By TO_date(CON_DATE, 'yyyy-mm-dd HH24:mi:ss')  DESC ");
                    table = ctx.Query(strSql.ToString());

                    // These columns are filled from the second database. Rows without a matching
                    // plate keep them empty.
                    table.Columns.Add("PROC_CD_NOW");
                    table.Columns.Add("ORD_FL"); ;
                    table.Columns.Add("CURRENT_CUR_INV");
                    table.Columns.Add("CURRENT_LOC");
                    StringBuilder strSql_again = new StringBuilder();
                    // Builds an IN list of the returned plate numbers for the lookup in
                    // TELMEREX.GP_PLATE.
                    strSql_again.Append(" select PLATE_NO,PROC_CD,ORD_FL,CUR_INV,LOC from TELMEREX.GP_PLATE where PLATE_NO in ('");
                    if (table.Rows.Count > 0)
                    {
                        int aa = 0;
                        foreach (DataRow item in table.Rows)
                        {
                            if (aa == 0)
                            {
                                strSql_again.Append(EscapeSql(item["PLATE_NO"].ToString()));
                            }
                            else
                            {
                                strSql_again.Append("','" + EscapeSql(item["PLATE_NO"].ToString()));
                            }

                            // Once the counter passes 900, the list is closed and a new "or
                            // PLATE_NO in" group opens. The group starts by repeating the current
                            // plate, which is harmless inside IN. The counter then drops back by
                            // 900. This keeps each list under Oracle's 1000-item limit.
                            if (aa > 900)
                            {
                                aa = aa - 900;
                                strSql_again.Append("') or PLATE_NO in ('" + EscapeSql(item["PLATE_NO"].ToString()));
                            }
                            aa++;
                        }
                        strSql_again.Append("')");

                        using (IDbContext ctx1 = SOA.Objects.ObjectContainer.GetObject<IDbContext>("db_sur"))
                        {
                            pt = ctx1.Query(strSql_again.ToString());
                        }
                        if (pt.Rows.Count > 0)
                        {
                            foreach (DataRow item in table.Rows)
                            {
                                // Escaping the plate number lets a quote inside it survive the
                                // DataTable filter expression.
                                DataRow[] arr_1 = pt.Select(" PLATE_NO='" + EscapeSql(item["PLATE_NO"].ToString()) + "'");
                                if (arr_1.Length > 0)
                                {
                                    String PROC_CD_NOW = arr_1[0]["PROC_CD"].ToString();
                                    String ORD_FL = arr_1[0]["ORD_FL"].ToString();
                                    String CURRENT_CUR_INV = arr_1[0]["CUR_INV"].ToString();
                                    String CURRENT_LOC = arr_1[0]["LOC"].ToString();

                                    item["PROC_CD_NOW"] = PROC_CD_NOW;
                                    // Only flags "1" and "2" are copied. Any other value leaves
                                    // ORD_FL empty, so such rows never match the ORD_FL filter
                                    // below.
                                    if (ORD_FL == "2")
                                    {
                                        item["ORD_FL"] = "2";
                                    }
                                    else if (ORD_FL == "1")
                                    {
                                        item["ORD_FL"] = "1";
                                    }
                                    item["CURRENT_CUR_INV"] = CURRENT_CUR_INV;
                                    item["CURRENT_LOC"] = CURRENT_LOC;

                                    // When handling follows submission by 3 or more whole minutes,
                                    // DATA_TIME is moved to 2 minutes before handling. For
                                    // example, a gap of 10.5 minutes floors to 10, and DATA_TIME
                                    // becomes the submission time plus 8 minutes. Gaps under 3
                                    // minutes leave it unchanged.
                                    String start = item["HAN_DATE"].ToString();
                                    String end = item["DATA_TIME"].ToString();
                                    if (!string.IsNullOrEmpty(start) && !string.IsNullOrEmpty(end))
                                    {
                                        DateTime time1 = DateTime.Parse(start);
                                        DateTime time2 = DateTime.Parse(end);
                                        TimeSpan ts = time1 - time2;
                                        double ts_time = Math.Floor(ts.TotalMinutes);
                                        if (ts_time >= 3)
                                        {
                                            String cha_time = time2.AddMinutes(ts_time - 2).ToString();
                                            item["DATA_TIME"] = cha_time;
                                        }
                                    }


                                }
                            }
                        }
                    }

                    // Applied in memory because ORD_FL only exists after the merge from the second
                    // database.
                    if (null != queryArgs && !string.IsNullOrWhiteSpace(queryArgs.ORD_FL))
                    {
                        // 过滤条件为指定列的值

                        DataRow[] arr = table.Select(" ORD_FL='" + EscapeSql(queryArgs.ORD_FL) + "'");
                        if (arr.Length > 0)
                        {
                            // CopyToDataTable throws on an empty source, so an empty match is
                            // replaced with a new table. That table has no columns.
                            table = arr.CopyToDataTable();
                        }
                        else
                        {
                            table = new DataTable();
                        }
                    }

                    // Same in-memory filtering as ORD_FL, here on the current process code taken
                    // from GP_PLATE.
                    if (null != queryArgs && !string.IsNullOrWhiteSpace(queryArgs.PROC_CD_NOW))
                    {
                        // 过滤条件为指定列的值

                        DataRow[] arr = table.Select(" PROC_CD_NOW='" + EscapeSql(queryArgs.PROC_CD_NOW) + "'");
                        if (arr.Length > 0)
                        {
                            table = arr.CopyToDataTable();
                        }
                        else
                        {
                            table = new DataTable();
                        }
                    }

                    // Both branches return code "1" with the table; only the message tells a hit
                    // from an empty result.
                    if (table.Rows.Count > 0)
                    {

                        re.data = table;
                        re.msg = "操作成功！";
                        re.code = "1";
                    }
                    else
                    {
                        re.data = table;
                        re.msg = "未找到查询所需数据！";
                        re.code = "1";
                    }
                }
            }
            catch (Exception e)
            {
                // On any failure, code "0" is returned with no data, and the exception is logged.
                re.msg = "数据库错误！";
                re.code = "0";
                logger.Error("GetSupersedeConfiram 报错", e);
            }
            return re;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted literal; null passes
        /// through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
