/*
 * Returns the substitution history of slabs as a tree, built from one SQL query over the
 * FP_SLAB_DES table. The query is assembled from the optional filter fields of the request and
 * runs through an IDbContext taken from ObjectContainer. Each returned row's SUB_TIME is then
 * adjusted against its handling time. The rows are grouped into four nested levels: one
 * substitution event per slab, its cut, its blocks, and the single output pieces, each with a
 * composed KEY. The result goes back in a RequestEntity whose code is "1" on success or when
 * nothing matches, and "0" when any exception is caught.
 */
using dorrodor.IPD.Service.IPD_SS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Http;
using SOA.Objects;
using SOA.Persistent;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_SS;
using dorrodor.IPD.Common;
using log4net;
using System.Transactions;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using System.Data.SqlClient;
 using System.IO.Ports;

namespace dorrodor.IPD.Controller.IPD_SS
{
    public partial class SlabSubstitutionController : ApiController
    {

        #region 取代履历
        /// <summary>
        /// 取代履历
        /// </summary>
        /// <param name="queryArgs"></param>
        /// <returns></returns>
        [HttpPost, Route("getSlabDesHis")]
        public RequestEntity getSlabDesHis(TB_SLAB_DES_Args queryArgs)
        {
            #region 
            // The response envelope; data, msg and code are filled only after the query runs, so
            // on every path the method returns this same object.
            RequestEntity requestEntity = new RequestEntity();
            StringBuilder queryStr = new StringBuilder();
            DataTable dataTable = new DataTable();
            // Flat rows exactly as the query returns them, already sorted by LEN; every tree level
            // below is derived from this list by filtering.
            IList<FP_SLAB_DES> fP_SLAB_DESs = new List<FP_SLAB_DES>();
            // Top-level tree nodes, one per substitution event; it is also searched by KEY to
            // decide whether a group still needs a node.
            IList<FP_SLAB_DES_ALL> fP_SLAB_DESs_all = new List<FP_SLAB_DES_ALL>();
            #endregion
            #region 查询条件
            #region
            // Selects every stored column, plus SUB_KIND mapped to its code, a SUB_TIME built from
            // INS_DATE and INS_TIME, HAN_DATE and a mapped HAN_RSL.
            queryStr.AppendLine("SELECT                      ");
            queryStr.AppendLine("      FSD.SLAB_NO           ");
            queryStr.AppendLine("    , FSD.BLOCK_SEQ         ");
            queryStr.AppendLine("    , FSD.SEQ               ");
            queryStr.AppendLine("    , FSD.PROC_CD           ");
            queryStr.AppendLine("    , FSD.BEF_PROC_CD       ");
            queryStr.AppendLine("    , FSD.ORD_NO            ");
            queryStr.AppendLine("    , FSD.ORD_ITEM          ");
            queryStr.AppendLine("    , FSD.ORD_CNT           ");
            queryStr.AppendLine("    , FSD.OVER_FL           ");
            queryStr.AppendLine("    , FSD.PROD_CD           ");
            queryStr.AppendLine("    , FSD.STLGRD            ");
            queryStr.AppendLine("    , FSD.THK               ");
            queryStr.AppendLine("    , FSD.WID               ");
            queryStr.AppendLine("    , FSD.LEN               ");
            queryStr.AppendLine("    , FSD.WGT               ");
            queryStr.AppendLine("    , FSD.CNT               ");
            queryStr.AppendLine("    , FSD.CR_CD             ");
            queryStr.AppendLine("    , FSD.UST_FL            ");
            queryStr.AppendLine("    , FSD.TRIM_FL           ");
            queryStr.AppendLine("    , FSD.SMP_FL            ");
            queryStr.AppendLine("    , FSD.SMP_LOC           ");
            queryStr.AppendLine("    , FSD.SMP_LEN           ");
            queryStr.AppendLine("    , FSD.SMP_NO            ");
            queryStr.AppendLine("    , FSD.INS_DATE          ");
            queryStr.AppendLine("    , FSD.INS_TIME          ");
            queryStr.AppendLine("    , FSD.END_DATE          ");
            queryStr.AppendLine("    , FSD.END_TIME          ");
            queryStr.AppendLine("    , FSD.UPD_PGMID         ");
            queryStr.AppendLine("    , FSD.REC_STS           ");
            queryStr.AppendLine("    , FSD.DESIGN_SMP_LEN    ");
            queryStr.AppendLine("    , FSD.SLAB_CUT_SEQ      ");
            queryStr.AppendLine("    , FSD.SLAB_LEN          ");
            queryStr.AppendLine("    , FSD.SLAB_WGT          ");
            queryStr.AppendLine("    , FSD.HTM_SHOT_BLAST    ");
            queryStr.AppendLine("    , FSD.HTM_METH1         ");
            queryStr.AppendLine("    , FSD.HTM_COND1         ");
            queryStr.AppendLine("    , FSD.HTM_METH2         ");
            queryStr.AppendLine("    , FSD.HTM_COND2         ");
            queryStr.AppendLine("    , FSD.HTM_METH3         ");
            queryStr.AppendLine("    , FSD.HTM_COND3         ");
            queryStr.AppendLine("    , FSD.ORD_FL            ");
            queryStr.AppendLine("    , FSD.MID_SMP_LEN       ");
            queryStr.AppendLine("    , FSD.POSITION_TYPE     ");
            queryStr.AppendLine("    , FSD.POSITION_X        ");
            queryStr.AppendLine("    , FSD.POSITION_Y        ");
            queryStr.AppendLine("    , FSD.OVER_FL2          ");
            queryStr.AppendLine("    , FSD.INS_FL            ");
            queryStr.AppendLine("    , FSD.FL                ");
            queryStr.AppendLine("    , FSD.INS_PGMID         ");
            queryStr.AppendLine("    , FSD.SMP_FL_RS         ");
            queryStr.AppendLine("    , FSD.SMP_LOC_RS        ");
            queryStr.AppendLine("    , FSD.SMP_LEN_RS        ");
            queryStr.AppendLine("    , FSD.SMP_NO_RS         ");
            queryStr.AppendLine("    , FSD.PLT               ");
            queryStr.AppendLine("    , FSD.ID                ");
            queryStr.AppendLine("    , FSD.HAN_CON           ");
            queryStr.AppendLine("    , FSD.HAN_DATE          ");
            queryStr.AppendLine("    , FSD.THK_RATIO         ");
            queryStr.AppendLine("    , FSD.WID_RATIO         ");
            queryStr.AppendLine("    , FSD.HEAD_LEN          ");
            queryStr.AppendLine("    , FSD.TAIL_LEN          ");
            queryStr.AppendLine("    , FSD.WID_MRGIN         ");
            queryStr.AppendLine("    , FSD.SAMP_LEN          ");
            queryStr.AppendLine("    , FSD.CUT_LOSS          ");
            queryStr.AppendLine("    , FSD.ORG_LEN          ");
            queryStr.AppendLine("    , FSD.ORG_WGT          ");
            queryStr.AppendLine("    , FSD.ORG_THK          ");
            queryStr.AppendLine("    , FSD.ORG_WID          ");
            queryStr.AppendLine("    , FSD.REM_LEN          ");
            queryStr.AppendLine("    , FSD.REM_WGT          ");
            queryStr.AppendLine("    , FSD.YIELD          ");
            queryStr.AppendLine("    , FSD.UTILIZATION          ");
            queryStr.AppendLine("    , C.CD SUB_KIND          ");
            // Concatenates the stored date and time text and parses it as one timestamp; the loop
            // after the query reads this as SUB_TIME.
            queryStr.AppendLine("    , TO_DATE(FSD.INS_DATE||FSD.INS_TIME,'yyyy-mm-dd hh24:mi:ss')   SUB_TIME             ");
            queryStr.AppendLine("    , HAN_DATE             ");
            // If the stored handling result has no match in the code table, the row still appears,
            // with a fixed placeholder in place of a code.
            queryStr.AppendLine("    ,(case when B.CD is not null then B.CD else '未处理' end) as HAN_RSL       ");
            queryStr.AppendLine("FROM FP_SLAB_DES  FSD       ");
            // Both joins are left joins on the code's display name, so rows whose HAN_RSL or
            // SUB_KIND has no entry under CLJG or YPLX are kept, with B.CD or C.CD null.
            queryStr.AppendLine(" left join (select * from ZP_CD  where cd_mana_no= 'CLJG') B on FSD.HAN_RSL =B.CD_NAME    ");
            queryStr.AppendLine(" left join (select * from ZP_CD  where cd_mana_no= 'YPLX') C on FSD.SUB_KIND =C.CD_NAME    ");
            // The always-true condition lets every optional filter below begin with AND, whichever
            // of them are present.
            queryStr.AppendLine("WHERE 1 = 1 ");
            #endregion

            #region//查询条件
            // A null argument object adds no filters and no default date range, so the query
            // returns the whole table.
            if (queryArgs != null)
            {
                if (queryArgs.SLAB_NO != null && queryArgs.SLAB_NO != string.Empty)
                {
                    // User text is put inside the SQL literal with each single quote doubled, so a
                    // value such as O'B becomes 'O''B' and cannot close the string early.
                    queryStr.AppendLine(" AND  FSD.SLAB_NO = '" + queryArgs.SLAB_NO.Replace("'", "''") + "'");
                }
                if (queryArgs.STLGRD != null && queryArgs.STLGRD != string.Empty)
                {
                    queryStr.AppendLine(" AND  FSD.STLGRD = '" + queryArgs.STLGRD.Replace("'", "''") + "'");
                }
                if (queryArgs.PLT != null && queryArgs.PLT != string.Empty)
                {
                    queryStr.AppendLine(" AND  FSD.PLT = '" + queryArgs.PLT.Replace("'", "''") + "'");
                }
                if (queryArgs.ORD_NO != null && queryArgs.ORD_NO != string.Empty)
                {
                    // ORD_NO and ORD_ITEM are left unqualified here, unlike the other filters.
                    queryStr.AppendLine(" AND  ORD_NO = '" + queryArgs.ORD_NO.Replace("'", "''") + "'");
                }
                if (queryArgs.ORD_ITEM != null && queryArgs.ORD_ITEM != string.Empty)
                {
                    queryStr.AppendLine(" AND  ORD_ITEM = '" + queryArgs.ORD_ITEM.Replace("'", "''") + "'");
                }
                if (!string.IsNullOrEmpty(queryArgs.SUB_KND))
                {
                    // Filters on the mapped code from the YPLX join, not on the stored SUB_KIND
                    // text, so the caller sends the code value.
                    queryStr.AppendLine(" AND  C.CD = '" + queryArgs.SUB_KND.Replace("'", "''") + "'");

                }
                if (!string.IsNullOrEmpty(queryArgs.HAN_RSL))
                {
                    // Filters on the mapped code from the CLJG join; rows whose result had no
                    // match have a null B.CD and are excluded by any value given here.
                    queryStr.AppendLine(" AND  B.CD = '" + queryArgs.HAN_RSL.Replace("'", "''") + "'");
                }
                // The lower bound is inclusive and is skipped when STARTTIME is empty or renders
                // as the default DateTime text.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.STARTTIME)) && CommonUtils.ObjectToStr(queryArgs.STARTTIME) != "0001/1/1 0:00:00")
                    queryStr.AppendLine(" AND to_date(FSD.INS_DATE||FSD.INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.STARTTIME) + "','yyyy-mm-dd hh24:mi:ss')");
                // The upper bound adds one day and is exclusive, so an ENDTIME of day D keeps
                // every row stamped on D, up to midnight after it.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.ENDTIME)) && CommonUtils.ObjectToStr(queryArgs.ENDTIME) != "0001/1/1 0:00:00")
                    queryStr.AppendLine(" AND to_date(FSD.INS_DATE||FSD.INS_TIME ,'yyyy-mm-dd hh24:mi:ss') < to_date('" + CommonUtils.ObjectToStr(queryArgs.ENDTIME.AddDays(1)) + "','yyyy-mm-dd hh24:mi:ss')");
                // When neither bound was supplied, the search defaults to today only: from today's
                // midnight up to, but excluding, tomorrow's midnight. The request object itself is
                // changed to hold the current time.
                if (queryArgs.STARTTIME == DateTime.MinValue && queryArgs.ENDTIME == DateTime.MinValue)
                {
                    queryArgs.STARTTIME = DateTime.Now;
                    queryArgs.ENDTIME = DateTime.Now;
                    queryStr.AppendLine(" AND to_date(FSD.INS_DATE||FSD.INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.STARTTIME.ToString("yyyy-MM-dd")) + "','yyyy-mm-dd hh24:mi:ss')");
                    queryStr.AppendLine(" AND to_date(FSD.INS_DATE||FSD.INS_TIME ,'yyyy-mm-dd hh24:mi:ss') < to_date('" + CommonUtils.ObjectToStr(queryArgs.ENDTIME.AddDays(1).ToString("yyyy-MM-dd")) + "','yyyy-mm-dd hh24:mi:ss')");
                }
            }
            #endregion
            // Rows come back ordered by length; the tree levels later re-sort their own children,
            // so this order matters only for which row FirstOrDefault picks.
            queryStr.AppendLine("ORDER BY  FSD.LEN  ");
            #endregion

            try
            {
                // The context is disposed when the block ends, including when an exception is
                // thrown inside it.
                using (IDbContext dbHelper = ObjectContainer.GetObject<IDbContext>(EDbContextName.db.ToString()))
                {
                    fP_SLAB_DESs = dbHelper.Query<FP_SLAB_DES>(queryStr.ToString());
                    // An empty result skips the whole tree build and returns the empty flat list
                    // with a not-found message, but still with code "1".
                    if (fP_SLAB_DESs.Count>0)
                    {
                            #region 用入库时间减去切换时间得到取代时间
                            // Moves SUB_TIME closer to the handling time. If HAN_DATE is 10:15:40
                            // and SUB_TIME is 10:05:00, the gap floors to 10 minutes and SUB_TIME
                            // becomes 10:13:00, two minutes before the whole-minute gap ends. Gaps
                            // under 3 minutes, and rows missing either time, are left unchanged.
                            foreach (var item in fP_SLAB_DESs)
                            {
                                if (!string.IsNullOrEmpty(item.HAN_DATE) && !string.IsNullOrEmpty(item.SUB_TIME))
                                {
                                    // DateTime.Parse uses the current culture and throws on text
                                    // it cannot read; that exception is caught below and turns the
                                    // whole response into code "0".
                                    DateTime sTime = DateTime.Parse(item.SUB_TIME);
                                    DateTime hTime = DateTime.Parse(item.HAN_DATE);
                                    TimeSpan date_dif = hTime - sTime;
                                    double minutes = Math.Floor(date_dif.TotalMinutes);//转化为int整型（不考虑秒）
                                    if (minutes >= 3)
                                        item.SUB_TIME = sTime.AddMinutes(minutes - 2).ToString();
                                }

                            }
                            #endregion
                            #region 加工数据
                            FP_SLAB_DES_ALL slabAll; //四级数据
                            // Each distinct concatenation of slab number, insert date and insert
                            // time is one substitution event and becomes one top-level node.
                            foreach (var sno in fP_SLAB_DESs.GroupBy(a => a.SLAB_NO + a.INS_DATE + a.INS_TIME).Select(a => a.Key).ToList())
                            {

                                // The key is split again by fixed widths: 10 characters of slab
                                // number, 8 of date and 6 of time. A slab number of any other
                                // length would shift the date and time and break the matching
                                // below.
                                var slab_no = sno.Substring(0, 10);
                                var ins_date = sno.Substring(10, 8);
                                var ins_time = sno.Substring(18, 6);
                                var slab_cut_seq = "01";
                                #region 判断是否为start，是加载start值 否加载end值
                                // A top-level node is built only when the result list has no entry
                                // with this cut-level key; the nodes added to that list carry
                                // "_00_00_00" keys.
                                if (fP_SLAB_DESs_all.Count(a => a.KEY == slab_no + ins_date + ins_time + "_" + slab_cut_seq + "_00_00") == 0)
                                {
                                    #region 此key值没有值为新start

                                    slabAll = new FP_SLAB_DES_ALL();
                                    // The event's first row with cut sequence "01" is the
                                    // template. If the event has no such row, FirstOrDefault
                                    // yields null, the ORG_LEN read below throws, and the catch
                                    // returns code "0".
                                    slabAll = CopyToModel<FP_SLAB_DES, FP_SLAB_DES_ALL>(fP_SLAB_DESs.Where(a => a.SLAB_NO == slab_no && a.INS_DATE == ins_date && a.INS_TIME == ins_time && a.SLAB_CUT_SEQ == "01").FirstOrDefault());
                                    //取代前原长度
                                    slabAll.LEN = fP_SLAB_DESs.Where(a => a.SLAB_NO == slab_no && a.INS_DATE == ins_date && a.INS_TIME == ins_time && a.SLAB_CUT_SEQ == "01" && a.SLAB_CUT_SEQ == "01").FirstOrDefault().ORG_LEN;
                                    //取代前原重量
                                    slabAll.WGT = fP_SLAB_DESs.Where(a => a.SLAB_NO == slab_no && a.INS_DATE == ins_date && a.INS_TIME == ins_time && a.SLAB_CUT_SEQ == "01" && a.SLAB_CUT_SEQ == "01").FirstOrDefault().ORG_WGT;
                                    //取代前原厚度
                                    slabAll.THK = fP_SLAB_DESs.Where(a => a.SLAB_NO == slab_no && a.INS_DATE == ins_date && a.INS_TIME == ins_time && a.SLAB_CUT_SEQ == "01" && a.SLAB_CUT_SEQ == "01").FirstOrDefault().ORG_THK;
                                    //取代前原宽度
                                    slabAll.WID = fP_SLAB_DESs.Where(a => a.SLAB_NO == slab_no && a.INS_DATE == ins_date && a.INS_TIME == ins_time && a.SLAB_CUT_SEQ == "01" && a.SLAB_CUT_SEQ == "01").FirstOrDefault().ORG_WID;

                                    // The remaining length and weight come from the row with the
                                    // highest SEQ, excluding "FF" rows. SEQ is compared as text,
                                    // so "10" sorts below "9" unless values are zero-padded.
                                    slabAll.SLAB_LEN = fP_SLAB_DESs.Where(a => a.SLAB_NO == slab_no && a.INS_DATE == ins_date && a.INS_TIME == ins_time && a.SLAB_CUT_SEQ == "01" && a.SEQ != "FF").OrderByDescending(a => a.SEQ).FirstOrDefault().REM_LEN;
                                    slabAll.SLAB_WGT = fP_SLAB_DESs.Where(a => a.SLAB_NO == slab_no && a.INS_DATE == ins_date && a.INS_TIME == ins_time && a.SLAB_CUT_SEQ == "01" && a.SEQ != "FF").OrderByDescending(a => a.SEQ).FirstOrDefault().REM_WGT;

                                    // The node's count is the number of non-"FF" rows in cut "01",
                                    // which replaces the CNT copied from the template.
                                    slabAll.CNT = fP_SLAB_DESs.Where(a => a.SLAB_NO == slab_no && a.INS_DATE == ins_date && a.INS_TIME == ins_time && a.SLAB_CUT_SEQ == "01" && a.SEQ != "FF").Count();
                                    // The output weight sums each row's piece count times its
                                    // piece weight; for rows with CNT 2 and WGT 3.5 plus CNT 1 and
                                    // WGT 8, it gives 15.
                                    var outWgt = fP_SLAB_DESs.Where(a => a.SLAB_NO == slab_no && a.INS_DATE == ins_date && a.INS_TIME == ins_time && a.SLAB_CUT_SEQ == "01" && a.SEQ != "FF").Select(a => a.CNT * a.WGT).Sum();
                                    // Yield is output weight over consumed weight, the original
                                    // weight minus what remains. With WGT 20, SLAB_WGT 4 and
                                    // outWgt 15, it is 15 / 16 × 100 = 93.75. The check avoids
                                    // dividing by zero when nothing was consumed.
                                    if (slabAll.WGT != slabAll.SLAB_WGT)
                                        slabAll.YIELD = Math.Round(outWgt / (slabAll.WGT - slabAll.SLAB_WGT) * 100, 2);
                                    // Utilization divides the same output weight by the original
                                    // weight, so with the numbers above it is 15 / 20 × 100 = 75.
                                    if (slabAll.ORG_WGT != 0)
                                        slabAll.UTILIZATION = Math.Round(outWgt / slabAll.ORG_WGT * 100, 2);
                                    // The "_00_00_00" suffix marks this node as the top level;
                                    // lower levels replace these zero fields with their cut, block
                                    // and piece sequences.
                                    slabAll.KEY = slabAll.SLAB_NO + ins_date + ins_time + "_00_00_00";
                                    // The node is added before its children are attached, which is
                                    // fine because the list holds a reference to the same object.
                                    fP_SLAB_DESs_all.Add(slabAll);
                                    #endregion
                                    #region 取代下的切割
                                    slabAll.children = new List<FP_SLAB_DES_ALL>();
                                    // Only cut sequence "01" passes the filter, so this grouping
                                    // yields at most one cut node per event.
                                    foreach (var seq in fP_SLAB_DESs.Where(a => a.SLAB_NO == slab_no && a.INS_DATE == ins_date && a.INS_TIME == ins_time && a.SLAB_CUT_SEQ == "01" && a.SEQ != "FF").GroupBy(a => a.SLAB_CUT_SEQ).Select(g => g.First()).ToList().OrderBy(a => a.SLAB_CUT_SEQ))
                                    {
                                        FP_SLAB_DES_ALL slabAll1 = new FP_SLAB_DES_ALL();
                                        slabAll1 = CopyToModel<FP_SLAB_DES, FP_SLAB_DES_ALL>(fP_SLAB_DESs.Where(a => a.SLAB_NO == slab_no && a.INS_DATE == ins_date && a.INS_TIME == ins_time && a.SLAB_CUT_SEQ == seq.SLAB_CUT_SEQ && a.SEQ != "FF").FirstOrDefault());

                                        // The cut-level key keeps the event prefix and fills only
                                        // the first field, for example "_01_00_00".
                                        slabAll1.KEY = slabAll.SLAB_NO + ins_date + ins_time + "_" + seq.SLAB_CUT_SEQ + "_00_00";
                                        slabAll1.CNT = fP_SLAB_DESs.Where(a => a.SLAB_NO == slab_no && a.INS_DATE == ins_date && a.INS_TIME == ins_time && a.SLAB_CUT_SEQ == seq.SLAB_CUT_SEQ && a.SEQ != "FF").Count();
                                        slabAll.children.Add(slabAll1);
                                        #region 切割下的block
                                        slabAll1.children = new List<FP_SLAB_DES_ALL>();
                                        // One node per distinct BLOCK_SEQ within the cut,
                                        // represented by the first row of each group and ordered
                                        // by block sequence as text.
                                        foreach (var block in fP_SLAB_DESs.Where(a => a.SLAB_NO == slab_no && a.INS_DATE == ins_date && a.INS_TIME == ins_time && a.SLAB_CUT_SEQ == seq.SLAB_CUT_SEQ && a.SEQ != "FF").GroupBy(a => a.BLOCK_SEQ).Select(g => g.First()).ToList().OrderBy(a => a.BLOCK_SEQ))
                                        {
                                            FP_SLAB_DES_ALL slabAll2 = new FP_SLAB_DES_ALL();
                                            slabAll2 = CopyToModel<FP_SLAB_DES, FP_SLAB_DES_ALL>(fP_SLAB_DESs.Where(a => a.SLAB_NO == slab_no && a.INS_DATE == ins_date && a.INS_TIME == ins_time && a.SLAB_CUT_SEQ == seq.SLAB_CUT_SEQ && a.BLOCK_SEQ == block.BLOCK_SEQ && a.SEQ != "FF").FirstOrDefault());

                                            // The block sequence is appended directly after the
                                            // cut sequence with no separator, so the two fields
                                            // are told apart only by their lengths.
                                            slabAll2.KEY = slabAll.SLAB_NO + ins_date + ins_time + "_" + seq.SLAB_CUT_SEQ + block.BLOCK_SEQ + "_00";
                                            // The block's count is its number of non-"FF" rows,
                                            // not the sum of their CNT values.
                                            slabAll2.CNT = fP_SLAB_DESs.Where(a => a.SLAB_NO == slab_no && a.INS_DATE == ins_date && a.INS_TIME == ins_time && a.SLAB_CUT_SEQ == seq.SLAB_CUT_SEQ && a.BLOCK_SEQ == block.BLOCK_SEQ && a.SEQ != "FF").Count();
                                            slabAll1.children.Add(slabAll2);
                                            #region 取代下的单个材料
                                            slabAll2.children = new List<FP_SLAB_DES_ALL>();
                                            // The leaf level has one node per non-"FF" row of the
                                            // block, ordered by SEQ as text, so "FF" rows never
                                            // appear anywhere in the tree.
                                            foreach (var lseq in fP_SLAB_DESs.Where(a => a.SLAB_NO == slab_no && a.INS_DATE == ins_date && a.INS_TIME == ins_time && a.SLAB_CUT_SEQ == seq.SLAB_CUT_SEQ && a.BLOCK_SEQ == block.BLOCK_SEQ && a.SEQ != "FF").ToList().OrderBy(a => a.SEQ))
                                            {
                                                FP_SLAB_DES_ALL slabAll3 = new FP_SLAB_DES_ALL();
                                                slabAll3 = CopyToModel<FP_SLAB_DES, FP_SLAB_DES_ALL>(lseq);
                                                // The leaf key ends with the row's own SEQ, which
                                                // makes it unique when SEQ does not repeat within a
                                                // block.
                                                slabAll3.KEY = slabAll.SLAB_NO + ins_date + ins_time + "_" + seq.SLAB_CUT_SEQ + block.BLOCK_SEQ + "_" + lseq.SEQ;
                                                slabAll2.children.Add(slabAll3);
                                            }
                                            #endregion
                                        }
                                        #endregion
                                    }
                                    #endregion
                                }
                                #endregion
                            }
                            // The built tree replaces the flat rows as the response data; the
                            // top-level nodes are listed in the order their groups were first met
                            // in the LEN-sorted rows.
                            requestEntity.data = fP_SLAB_DESs_all;
                            requestEntity.msg = "操作成功！";
                            requestEntity.code = "1";
                            return requestEntity;
                            #endregion
                        }
                        else
                        {
                            requestEntity.data = fP_SLAB_DESs;
                            requestEntity.msg = "未找到查询所需数据！";
                            requestEntity.code = "1";
                        }
                }
               
            }
            catch (Exception ex)
            {
                // Any failure, whether the query, date parsing or a null template row, lands here
                // and returns code "0" with no data.
                requestEntity.msg = "数据库错误！";
                requestEntity.code = "0";
                logger.Error("GetSlabSub 报错", ex);
            }
            // Reached from the not-found branch and from the catch; the success branch has already
            // returned.
            return requestEntity;
        }

        #endregion

    }

}
