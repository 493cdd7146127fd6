/*
 * Exposes a POST endpoint that builds an Oracle-style SELECT over FP_SLAB_DES as text, adding a
 * filter for each query argument that is set, and returns the raw rows in a RequestEntity. Only
 * rows whose HAN_RSL is null are read, and rows are limited by an insertion-time window that
 * defaults to the current day when neither bound is given. The query runs through a "db" context
 * taken from the object container, and database errors are logged and reported as code "0" instead
 * of being thrown.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_SS;
using dorrodor.IPD.Service.IPD_SS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_SS
{
    public partial class SlabSubstitutionController : ApiController
    {
        /// <summary>
        /// 实绩明细
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("getSlabDes")]
        public RequestEntity getSlabDes(TB_SLAB_DES_Args queryArgs)
        {
            // The result envelope: data holds the DataTable, msg a user message, and code "1" for
            // a completed query or "0" for a database error.
            var re = new RequestEntity();
            StringBuilder sbSql = new StringBuilder();
            DataTable dt = new DataTable();
            IList<FP_SLAB_DES> _fpSlabDes = new List<FP_SLAB_DES>();
            sbSql.AppendLine("SELECT                      ");
            sbSql.AppendLine("      FSD.SLAB_NO           ");
            sbSql.AppendLine("    , FSD.BLOCK_SEQ         ");
            sbSql.AppendLine("    , FSD.SEQ               ");
            sbSql.AppendLine("    , FSD.PROC_CD           ");
            sbSql.AppendLine("    , FSD.BEF_PROC_CD       ");
            sbSql.AppendLine("    , FSD.ORD_NO            ");
            sbSql.AppendLine("    , FSD.ORD_ITEM          ");
            sbSql.AppendLine("    , FSD.ORD_CNT           ");
            sbSql.AppendLine("    , FSD.OVER_FL           ");
            sbSql.AppendLine("    , FSD.PROD_CD           ");
            sbSql.AppendLine("    , FSD.STLGRD            ");
            sbSql.AppendLine("    , FSD.THK               ");
            sbSql.AppendLine("    , FSD.WID               ");
            sbSql.AppendLine("    , FSD.LEN               ");
            sbSql.AppendLine("    , FSD.WGT               ");
            sbSql.AppendLine("    , FSD.CNT               ");
            sbSql.AppendLine("    , FSD.CR_CD             ");
            sbSql.AppendLine("    , FSD.UST_FL            ");
            sbSql.AppendLine("    , FSD.TRIM_FL           ");
            sbSql.AppendLine("    , FSD.SMP_FL            ");
            sbSql.AppendLine("    , FSD.SMP_LOC           ");
            sbSql.AppendLine("    , FSD.SMP_LEN           ");
            sbSql.AppendLine("    , FSD.SMP_NO            ");
            sbSql.AppendLine("    , FSD.INS_DATE          ");
            sbSql.AppendLine("    , FSD.INS_TIME          ");
            sbSql.AppendLine("    , FSD.END_DATE          ");
            sbSql.AppendLine("    , FSD.END_TIME          ");
            sbSql.AppendLine("    , FSD.UPD_PGMID         ");
            sbSql.AppendLine("    , FSD.REC_STS           ");
            sbSql.AppendLine("    , FSD.DESIGN_SMP_LEN    ");
            sbSql.AppendLine("    , FSD.SLAB_CUT_SEQ      ");
            sbSql.AppendLine("    , FSD.SLAB_LEN          ");
            sbSql.AppendLine("    , FSD.SLAB_WGT          ");
            sbSql.AppendLine("    , FSD.HTM_SHOT_BLAST    ");
            sbSql.AppendLine("    , FSD.HTM_METH1         ");
            sbSql.AppendLine("    , FSD.HTM_COND1         ");
            sbSql.AppendLine("    , FSD.HTM_METH2         ");
            sbSql.AppendLine("    , FSD.HTM_COND2         ");
            sbSql.AppendLine("    , FSD.HTM_METH3         ");
            sbSql.AppendLine("    , FSD.HTM_COND3         ");
            sbSql.AppendLine("    , FSD.ORD_FL            ");
            sbSql.AppendLine("    , FSD.MID_SMP_LEN       ");
            sbSql.AppendLine("    , FSD.POSITION_TYPE     ");
            sbSql.AppendLine("    , FSD.POSITION_X        ");
            sbSql.AppendLine("    , FSD.POSITION_Y        ");
            sbSql.AppendLine("    , FSD.OVER_FL2          ");
            sbSql.AppendLine("    , FSD.INS_FL            ");
            sbSql.AppendLine("    , FSD.FL                ");
            sbSql.AppendLine("    , FSD.INS_PGMID         ");
            sbSql.AppendLine("    , FSD.SMP_FL_RS         ");
            sbSql.AppendLine("    , FSD.SMP_LOC_RS        ");
            sbSql.AppendLine("    , FSD.SMP_LEN_RS        ");
            sbSql.AppendLine("    , FSD.SMP_NO_RS         ");
            sbSql.AppendLine("    , FSD.PLT               ");
            sbSql.AppendLine("    , FSD.ID                ");
            sbSql.AppendLine("    , FSD.HAN_RSL           ");
            sbSql.AppendLine("    , FSD.HAN_CON           ");
            sbSql.AppendLine("    , FSD.HAN_DATE          ");
            sbSql.AppendLine("    , FSD.THK_RATIO         ");
            sbSql.AppendLine("    , FSD.WID_RATIO         ");
            sbSql.AppendLine("    , FSD.HEAD_LEN          ");
            sbSql.AppendLine("    , FSD.TAIL_LEN          ");
            sbSql.AppendLine("    , FSD.WID_MRGIN         ");
            sbSql.AppendLine("    , FSD.SAMP_LEN          ");
            sbSql.AppendLine("    , FSD.CUT_LOSS          ");
            // INS_DATE and INS_TIME are stored apart, so they are concatenated and parsed together
            // to give one comparable timestamp; the date filters below use the same expression.
            sbSql.AppendLine("    , TO_DATE(FSD.INS_DATE||FSD.INS_TIME,'yyyy-mm-dd hh24:mi:ss')   SUB_TIME             ");
            // This second HAN_RSL column carries the code looked up through join B, not the stored
            // text of FSD.HAN_RSL.
            sbSql.AppendLine("    ,B.CD HAN_RSL\t\t\t\t        ");
            sbSql.AppendLine("FROM FP_SLAB_DES  FSD       ");
            // Maps the stored HAN_RSL name to its code, using only ZP_CD entries under CD_MANA_NO
            // 'CLJG'; the left join keeps slab rows that have no matching entry.
            sbSql.AppendLine(" left join (select * from ZP_CD  where cd_mana_no= 'CLJG') B on FSD.HAN_RSL =B.CD_NAME    ");
            // "1 = 1" lets every optional filter below start with AND, whichever of them are
            // added.
            sbSql.AppendLine("WHERE 1 = 1 AND FSD.HAN_RSL IS  NULL");
            // With a null argument object no filters are added, not even the default date window,
            // so every row with a null HAN_RSL is returned.
            if (queryArgs != null)
            {

                // Doubling each single quote keeps the value inside its SQL string literal; null
                // and empty values skip the filter.
                if (queryArgs.SLAB_NO != null && queryArgs.SLAB_NO != string.Empty)
                {
                    sbSql.AppendLine(" AND  FSD.SLAB_NO = '" + queryArgs.SLAB_NO.Replace("'", "''") + "'");
                }
                if (queryArgs.STLGRD != null && queryArgs.STLGRD != string.Empty)
                {
                    sbSql.AppendLine(" AND  FSD.STLGRD = '" + queryArgs.STLGRD.Replace("'", "''") + "'");
                }
                if (queryArgs.PLT != null && queryArgs.PLT != string.Empty)
                {
                    sbSql.AppendLine(" AND  FSD.PLT = '" + queryArgs.PLT.Replace("'", "''") + "'");
                }
                if (!string.IsNullOrEmpty(queryArgs.SUB_KND))
                {
                    // Matches SUB_KIND against the names of every ZP_CD row whose CD equals the
                    // given code, so one code can select several kinds.
                    sbSql.AppendLine(" AND  SUB_KIND in  (select CD_NAME from ZP_CD where CD ='" + queryArgs.SUB_KND.Replace("'", "''") + "')");
                }
                if (!string.IsNullOrEmpty(queryArgs.HAN_RSL))
                {
                    // Filters on the code produced by join B, not on FSD.HAN_RSL directly.
                    sbSql.AppendLine(" AND  B.CD = '" + queryArgs.HAN_RSL.Replace("'", "''") + "'");
                }
                // A value that converts to blank, or to the literal "0001/1/1 0:00:00" used here
                // to recognise an unset date, adds no lower bound.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.STARTTIME)) && CommonUtils.ObjectToStr(queryArgs.STARTTIME) != "0001/1/1 0:00:00")
                    sbSql.AppendLine(" AND to_date(FSD.INS_DATE||FSD.INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.STARTTIME) + "','yyyy-mm-dd hh24:mi:ss')");
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.ENDTIME)) && CommonUtils.ObjectToStr(queryArgs.ENDTIME) != "0001/1/1 0:00:00")
                    sbSql.AppendLine(" AND to_date(FSD.INS_DATE||FSD.INS_TIME ,'yyyy-mm-dd hh24:mi:ss') < to_date('" + CommonUtils.ObjectToStr(queryArgs.ENDTIME.AddDays(1)) + "','yyyy-mm-dd hh24:mi:ss')");
                // When neither bound was set, the search falls back to today: on day D it keeps
                // rows from D 00:00 up to but not including D+1 00:00. This also overwrites both
                // fields on the caller's argument object.
                if (queryArgs.STARTTIME == DateTime.MinValue && queryArgs.ENDTIME == DateTime.MinValue)
                {
                    queryArgs.STARTTIME = DateTime.Now;
                    queryArgs.ENDTIME = DateTime.Now;
                    sbSql.AppendLine(" AND to_date(FSD.INS_DATE||FSD.INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.STARTTIME.ToString("yyyy-MM-dd")) + "','yyyy-mm-dd hh24:mi:ss')");
                    sbSql.AppendLine(" AND to_date(FSD.INS_DATE||FSD.INS_TIME ,'yyyy-mm-dd hh24:mi:ss') < to_date('" + CommonUtils.ObjectToStr(queryArgs.ENDTIME.AddDays(1).ToString("yyyy-MM-dd")) + "','yyyy-mm-dd hh24:mi:ss')");
                }
            }
            // Sorting by slab, then block sequence, then sequence keeps each slab's detail lines
            // together and in order.
            sbSql.AppendLine("ORDER BY FSD.SLAB_NO ,FSD.BLOCK_SEQ,FSD.SEQ ");
            try
            {
                // The context comes from the container under the key "db" and is disposed when the
                // block ends, also after an exception.
                using (var ctx = SOA.Objects.ObjectContainer.GetObject<SOA.Persistent.IDbContext>("db"))
                {
                    dt = ctx.Query(sbSql.ToString());
                    // The table is attached before the row check, so an empty result still returns
                    // an empty DataTable.
                    re.data = dt;
                    if (dt.Rows.Count > 0)
                    {
                        re.msg = "操作成功！";
                        re.code = "1";
                    }
                    else
                    {
                        // An empty result still gets code "1", so callers must tell it apart by
                        // msg or the row count, not by code.
                        re.msg = "未找到查询所需数据！";
                        re.code = "1";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in getting the context or running the query is caught here; data
                // stays unset and the exception is logged instead of reaching the client.
                re.msg = "数据库错误！";
                re.code = "0";
                logger.Error("GetSlabSub 报错", ex);
            }
            return re;
        }
    }
}
