/*
 * Builds one SQL query over the slab design table and runs it through an `IDbContext` taken from
 * `ObjectContainer`. The query returns design rows that have no handling result and that match the
 * optional filters. It then turns the flat rows into a four-level tree for each slab: the slab,
 * its cut sequences, the blocks within a cut, and the individual SEQ rows. Each node gets a
 * composite KEY string. The top node also carries totals and yield and utilization percentages.
 * The tree is wrapped in a `RequestEntity` whose code is "1" when the query ran and "0" when an
 * exception was caught.
 */
using dorrodor.IPD.Common;
using dorrodor.IPD.Entity;
using dorrodor.IPD.Entity.IPD_SS;
using dorrodor.IPD.Service.IPD_SS;
using Newtonsoft.Json;
using NPOI.SS.Formula.Functions;
using NPOI.SS.UserModel;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_SS
{
    public partial class SlabSubstitutionController : ApiController
    {
        #region 查询所有合同数据

        /// <summary>
        /// POST endpoint for the slab design tree. A null `queryArgs` applies no filter beyond the
        /// fixed HAN_RSL IS NULL condition, so the query then has no date window either.
        /// </summary>
        [HttpPost]
        [Route("getSlabDesAll")]
        public RequestEntity getSlabDesAll(TB_SLAB_DES_Args queryArgs)
        {
            RequestEntity resultEntity = new RequestEntity();
            var sqlWhere = new StringBuilder();
            DataTable dt = new DataTable();
            // `reslist` receives the flat query rows. `reslist2` collects only the top-level slab
            // nodes; the lower levels hang off their `children` lists.
            IList<FP_SLAB_DES> reslist = new List<FP_SLAB_DES>();
            IList<FP_SLAB_DES_ALL> reslist2 = new List<FP_SLAB_DES_ALL>();
            #region 组合查询条件
            sqlWhere.AppendLine("SELECT                      ");
            sqlWhere.AppendLine("      FSD.SLAB_NO           ");
            sqlWhere.AppendLine("    , FSD.BLOCK_SEQ         ");
            sqlWhere.AppendLine("    , FSD.SEQ               ");
            sqlWhere.AppendLine("    , FSD.PROC_CD           ");
            sqlWhere.AppendLine("    , FSD.BEF_PROC_CD       ");
            sqlWhere.AppendLine("    , FSD.ORD_NO            ");
            sqlWhere.AppendLine("    , FSD.ORD_ITEM          ");
            sqlWhere.AppendLine("    , FSD.ORD_CNT           ");
            sqlWhere.AppendLine("    , FSD.OVER_FL           ");
            sqlWhere.AppendLine("    , FSD.PROD_CD           ");
            sqlWhere.AppendLine("    , FSD.STLGRD            ");
            sqlWhere.AppendLine("    , FSD.THK               ");
            sqlWhere.AppendLine("    , FSD.WID               ");
            sqlWhere.AppendLine("    , FSD.LEN               ");
            sqlWhere.AppendLine("    , FSD.WGT               ");
            sqlWhere.AppendLine("    , FSD.CNT               ");
            sqlWhere.AppendLine("    , FSD.CR_CD             ");
            sqlWhere.AppendLine("    , FSD.UST_FL            ");
            sqlWhere.AppendLine("    , FSD.TRIM_FL           ");
            sqlWhere.AppendLine("    , FSD.SMP_FL            ");
            sqlWhere.AppendLine("    , FSD.SMP_LOC           ");
            sqlWhere.AppendLine("    , FSD.SMP_LEN           ");
            sqlWhere.AppendLine("    , FSD.SMP_NO            ");
            sqlWhere.AppendLine("    , FSD.INS_DATE          ");
            sqlWhere.AppendLine("    , FSD.INS_TIME          ");
            sqlWhere.AppendLine("    , FSD.END_DATE          ");
            sqlWhere.AppendLine("    , FSD.END_TIME          ");
            sqlWhere.AppendLine("    , FSD.UPD_PGMID         ");
            sqlWhere.AppendLine("    , FSD.REC_STS           ");
            sqlWhere.AppendLine("    , FSD.DESIGN_SMP_LEN    ");
            sqlWhere.AppendLine("    , FSD.SLAB_CUT_SEQ      ");
            sqlWhere.AppendLine("    , FSD.SLAB_LEN          ");
            sqlWhere.AppendLine("    , FSD.SLAB_WGT          ");
            sqlWhere.AppendLine("    , FSD.HTM_SHOT_BLAST    ");
            sqlWhere.AppendLine("    , FSD.HTM_METH1         ");
            sqlWhere.AppendLine("    , FSD.HTM_COND1         ");
            sqlWhere.AppendLine("    , FSD.HTM_METH2         ");
            sqlWhere.AppendLine("    , FSD.HTM_COND2         ");
            sqlWhere.AppendLine("    , FSD.HTM_METH3         ");
            sqlWhere.AppendLine("    , FSD.HTM_COND3         ");
            sqlWhere.AppendLine("    , FSD.ORD_FL            ");
            sqlWhere.AppendLine("    , FSD.MID_SMP_LEN       ");
            sqlWhere.AppendLine("    , FSD.POSITION_TYPE     ");
            sqlWhere.AppendLine("    , FSD.POSITION_X        ");
            sqlWhere.AppendLine("    , FSD.POSITION_Y        ");
            sqlWhere.AppendLine("    , FSD.OVER_FL2          ");
            sqlWhere.AppendLine("    , FSD.INS_FL            ");
            sqlWhere.AppendLine("    , FSD.FL                ");
            sqlWhere.AppendLine("    , FSD.INS_PGMID         ");
            sqlWhere.AppendLine("    , FSD.SMP_FL_RS         ");
            sqlWhere.AppendLine("    , FSD.SMP_LOC_RS        ");
            sqlWhere.AppendLine("    , FSD.SMP_LEN_RS        ");
            sqlWhere.AppendLine("    , FSD.SMP_NO_RS         ");
            sqlWhere.AppendLine("    , FSD.PLT               ");
            sqlWhere.AppendLine("    , FSD.ID                ");
            sqlWhere.AppendLine("    , FSD.HAN_CON           ");
            sqlWhere.AppendLine("    , FSD.HAN_DATE          ");
            sqlWhere.AppendLine("    , FSD.THK_RATIO         ");
            sqlWhere.AppendLine("    , FSD.WID_RATIO         ");
            sqlWhere.AppendLine("    , FSD.HEAD_LEN          ");
            sqlWhere.AppendLine("    , FSD.TAIL_LEN          ");
            sqlWhere.AppendLine("    , FSD.WID_MRGIN         ");
            sqlWhere.AppendLine("    , FSD.SAMP_LEN          ");
            sqlWhere.AppendLine("    , FSD.CUT_LOSS          ");
            sqlWhere.AppendLine("    , FSD.ORG_LEN          ");
            sqlWhere.AppendLine("    , FSD.ORG_WGT          ");
            sqlWhere.AppendLine("    , FSD.ORG_THK          ");
            sqlWhere.AppendLine("    , FSD.ORG_WID          ");
            sqlWhere.AppendLine("    , FSD.REM_LEN          ");
            sqlWhere.AppendLine("    , FSD.REM_WGT          ");
            sqlWhere.AppendLine("    , FSD.YIELD          ");
            sqlWhere.AppendLine("    , FSD.UTILIZATION          ");
            // SUB_KIND and HAN_RSL are returned as the code (CD) looked up from the code table,
            // not as the stored name. The SUB_KND and HAN_RSL filters below therefore compare
            // against codes.
            sqlWhere.AppendLine("    ,C.CD SUB_KIND         ");
            // SUB_TIME joins the INS_DATE and INS_TIME text columns and parses the result with the
            // given format mask. The same expression is reused by the date filters below.
            sqlWhere.AppendLine("    , TO_DATE(FSD.INS_DATE||FSD.INS_TIME,'yyyy-mm-dd hh24:mi:ss')   SUB_TIME             ");
            sqlWhere.AppendLine("    ,B.CD HAN_RSL				        ");
            sqlWhere.AppendLine("FROM FP_SLAB_DES  FSD       ");
            // Left joins keep design rows that have no matching code entry. Each subquery limits
            // the code table to one category, so a name is matched only within that category.
            sqlWhere.AppendLine(" left join (select * from ZP_CD  where cd_mana_no= 'CLJG') B on FSD.HAN_RSL =B.CD_NAME    ");
            sqlWhere.AppendLine(" left join (select * from ZP_CD  where cd_mana_no= 'YPLX') C on FSD.SUB_KIND =C.CD_NAME    ");
            // "1 = 1" lets every optional filter start with AND. The HAN_RSL IS NULL condition
            // limits the result to rows with no handling result recorded.
            sqlWhere.AppendLine("WHERE 1 = 1 AND FSD.HAN_RSL IS  NULL");
            if (queryArgs != null)
            {
              
                // Each text filter is added only when its value is non-empty. Single quotes are
                // doubled so that a value such as O'B stays inside the SQL literal as 'O''B'.
                if (queryArgs.SLAB_NO != null && queryArgs.SLAB_NO != string.Empty)
                    sqlWhere.AppendLine(" AND  FSD.SLAB_NO = '" + queryArgs.SLAB_NO.Replace("'", "''") + "'");
                if (queryArgs.STLGRD != null && queryArgs.STLGRD != string.Empty)
                    sqlWhere.AppendLine(" AND  FSD.STLGRD = '" + queryArgs.STLGRD.Replace("'", "''") + "'");
                if (queryArgs.PLT != null && queryArgs.PLT != string.Empty)
                    sqlWhere.AppendLine(" AND  FSD.PLT = '" + queryArgs.PLT.Replace("'", "''") + "'");
                if (queryArgs.ORD_NO != null && queryArgs.ORD_NO != string.Empty)
                    sqlWhere.AppendLine(" AND  ORD_NO = '" + queryArgs.ORD_NO.Replace("'", "''") + "'");
                if (queryArgs.ORD_ITEM != null && queryArgs.ORD_ITEM != string.Empty)
                    sqlWhere.AppendLine(" AND  ORD_ITEM = '" + queryArgs.ORD_ITEM.Replace("'", "''") + "'");
                // Filters on the looked-up code C.CD, not on the raw SUB_KIND name stored in the
                // row.
                if (!string.IsNullOrEmpty(queryArgs.SUB_KND))
                {
                    sqlWhere.AppendLine(" AND  C.CD = '" + queryArgs.SUB_KND.Replace("'", "''") + "'");
                }
                if (!string.IsNullOrEmpty(queryArgs.HAN_RSL))
                {
                    sqlWhere.AppendLine(" AND  B.CD = '" + queryArgs.HAN_RSL.Replace("'", "''") + "'");
                }

                // A `DateTime` argument left at its default is detected through its text form and
                // skipped. Otherwise its text is passed to TO_DATE, so that text must fit the
                // 'yyyy-mm-dd hh24:mi:ss' mask.
                if (!string.IsNullOrWhiteSpace(queryArgs.STARTTIME.ObjectToStr()) && queryArgs.STARTTIME.ObjectToStr() != "0001/1/1 0:00:00")
                    sqlWhere.AppendLine(" AND to_date(FSD.INS_DATE||FSD.INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + queryArgs.STARTTIME.ObjectToStr() + "','yyyy-mm-dd hh24:mi:ss')");

                // The upper bound is exclusive and moved forward by one day, so the whole end day
                // is included. An ENDTIME at midnight of day D gives the bound "< midnight of
                // D+1".
                if (!string.IsNullOrWhiteSpace(queryArgs.ENDTIME.ObjectToStr()) && queryArgs.ENDTIME.ObjectToStr() != "0001/1/1 0:00:00")
                    sqlWhere.AppendLine(" AND to_date(FSD.INS_DATE||FSD.INS_TIME ,'yyyy-mm-dd hh24:mi:ss') < to_date('" + queryArgs.ENDTIME.AddDays(1).ObjectToStr() + "','yyyy-mm-dd hh24:mi:ss')");
                // When neither bound was supplied, the window defaults to today: from today's date
                // up to, but not including, tomorrow's date. `queryArgs` itself is overwritten
                // with the current time.
                if (queryArgs.STARTTIME == DateTime.MinValue && queryArgs.ENDTIME == DateTime.MinValue)
                {
                    queryArgs.STARTTIME = DateTime.Now;
                    queryArgs.ENDTIME = DateTime.Now;
                    sqlWhere.AppendLine(" AND to_date(FSD.INS_DATE||FSD.INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + queryArgs.STARTTIME.ToString("yyyy-MM-dd").ObjectToStr() + "','yyyy-mm-dd hh24:mi:ss')");
                    sqlWhere.AppendLine(" AND to_date(FSD.INS_DATE||FSD.INS_TIME ,'yyyy-mm-dd hh24:mi:ss') < to_date('" + queryArgs.ENDTIME.AddDays(1).ToString("yyyy-MM-dd").ObjectToStr() + "','yyyy-mm-dd hh24:mi:ss')");
                }
            }

            // The ordering decides which row `FirstOrDefault` picks for each group below. It also
            // decides the order of first appearance that `GroupBy` keeps for the slab list.
            sqlWhere.AppendLine("ORDER BY FSD.SLAB_NO ,FSD.BLOCK_SEQ,FSD.SEQ ");
            #endregion
            try
            {
                // The context is disposed when the block ends, including when the query throws.
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    reslist = context.Query<FP_SLAB_DES>(sqlWhere.ToString());
                    if (reslist.Count > 0)
                    {
                        FP_SLAB_DES_ALL slab = new FP_SLAB_DES_ALL();
                        // Distinct slab numbers, in the order they first appear in the sorted
                        // rows.
                        List<string> lists = reslist.GroupBy(s => s.SLAB_NO).Select(s => s.Key).ToList();
                        #region 赋值主节点  

                        foreach (string strSlab in lists)
                        {
                            // Adds a node for a slab only if none exists yet in `reslist2`.
                            if (reslist2.Where(x => x.SLAB_NO == strSlab).Count() == 0)
                            {
                                slab = new FP_SLAB_DES_ALL();
                                // The top node starts as a copy of the slab's first row. Its
                                // dimensions are then replaced with that row's ORG_* original
                                // values. Its SLAB_LEN and SLAB_WGT come from the REM_* remaining
                                // values of the row with the highest SEQ.
                                slab = CopyToModel<FP_SLAB_DES, FP_SLAB_DES_ALL>(reslist.Where(x => x.SLAB_NO == strSlab).FirstOrDefault());
                                slab.LEN = reslist.Where(x => x.SLAB_NO == strSlab).FirstOrDefault().ORG_LEN;
                                slab.WGT = reslist.Where(x => x.SLAB_NO == strSlab).FirstOrDefault().ORG_WGT;
                                slab.THK= reslist.Where(x => x.SLAB_NO == strSlab).FirstOrDefault().ORG_THK;
                                slab.WID = reslist.Where(x => x.SLAB_NO == strSlab).FirstOrDefault().ORG_WID;
                                slab.SLAB_LEN = reslist.Where(x => x.SLAB_NO == strSlab).OrderByDescending(x => x.SEQ).FirstOrDefault().REM_LEN;
                                slab.SLAB_WGT = reslist.Where(x => x.SLAB_NO == strSlab).OrderByDescending(x => x.SEQ).FirstOrDefault().REM_WGT;
                                // At the top level, CNT is the number of flat rows for the slab,
                                // including rows whose cut, block or SEQ is "0".
                                slab.CNT = reslist.Where(x => x.SLAB_NO == strSlab).Count();
                                // Sums the SLAB_WGT of every row of this slab. This is the
                                // numerator of both percentages.
                                decimal decSum = reslist.Where(x => x.SLAB_NO == strSlab).Select(x => x.SLAB_WGT).Sum();
                                // Each of these cases would divide by zero or give no meaningful
                                // ratio, so both values are set to 0. Example: WGT 20, SLAB_WGT 2,
                                // ORG_WGT 20 and decSum 15 give YIELD = 15/(20-2)*100 = 83.33 and
                                // UTILIZATION = 15/20*100 = 75.
                                if(decSum == 0 || slab.ORG_WGT == 0 || slab.WGT == slab.SLAB_WGT)
                                {
                                    slab.YIELD = 0;
                                    slab.UTILIZATION = 0;
                                }
                                else
                                {
                                    slab.YIELD = Math.Round(decSum / (slab.WGT - slab.SLAB_WGT) * 100, 2);
                                    slab.UTILIZATION = Math.Round(decSum / slab.ORG_WGT * 100, 2);
                                }
                                // "_00_00_00" pads the key to the same shape as the lower levels.
                                // Slab S1 becomes "S1_00_00_00".
                                slab.KEY = slab.SLAB_NO + "_00_00_00"; 
                                // The node is added before its children are filled. Because it is
                                // added by reference, the children built below still appear in the
                                // result.
                                reslist2.Add(slab);
                                #region 多一级嵌套
                                slab.children = new List<FP_SLAB_DES_ALL>();
                                // Second level: one node per distinct SLAB_CUT_SEQ other than "0",
                                // built from the first row of each group. `OrderBy` compares the
                                // sequence values as strings.
                                foreach (var item in reslist.Where(x => x.SLAB_NO == strSlab && x.SLAB_CUT_SEQ != "0").GroupBy(x => x.SLAB_CUT_SEQ).Select(g => g.First()).OrderBy(x => x.SLAB_CUT_SEQ).ToList())
                                {
                                    {
                                        FP_SLAB_DES_ALL slabchild = new FP_SLAB_DES_ALL();
                                        slabchild = CopyToModel<FP_SLAB_DES, FP_SLAB_DES_ALL>(reslist.Where(x => x.SLAB_NO == strSlab && x.SLAB_CUT_SEQ == item.SLAB_CUT_SEQ).FirstOrDefault());
                                        // Example: slab S1 with cut "2" gets the key "S1_2_00_00".
                                        slabchild.KEY = slab.SLAB_NO + "_" +item.SLAB_CUT_SEQ + "_00_00";
                                        // CNT counts every row under this cut, including rows
                                        // whose BLOCK_SEQ is "0".
                                        slabchild.CNT = reslist.Where(x => x.SLAB_NO == strSlab && x.SLAB_CUT_SEQ == item.SLAB_CUT_SEQ).Count();
                                        slab.children.Add(slabchild);
                                        #region 三级赋值
                                        slabchild.children = new List<FP_SLAB_DES_ALL>();
                                        // Third level: one node per distinct BLOCK_SEQ other than
                                        // "0" within the current cut, again using the first row of
                                        // each group.
                                        foreach (var itemsmall in reslist.Where(x => x.SLAB_NO == strSlab && x.SLAB_CUT_SEQ == item.SLAB_CUT_SEQ  && x.BLOCK_SEQ != "0").GroupBy(x => x.BLOCK_SEQ).Select(g => g.First()).OrderBy(x => x.BLOCK_SEQ).ToList())
                                        {
                                            FP_SLAB_DES_ALL slabsmall = new FP_SLAB_DES_ALL();
                                            slabsmall = CopyToModel<FP_SLAB_DES, FP_SLAB_DES_ALL>(reslist.Where(x => x.SLAB_NO == strSlab && x.SLAB_CUT_SEQ == item.SLAB_CUT_SEQ && x.BLOCK_SEQ == itemsmall.BLOCK_SEQ).FirstOrDefault());
                                            // The cut and block values are joined with no
                                            // separator. Cut "1" and block "2" give "S1_12_00".
                                            slabsmall.KEY = slab.SLAB_NO + "_" + item.SLAB_CUT_SEQ + itemsmall.BLOCK_SEQ + "_00" ;
                                            slabsmall.CNT = reslist.Where(x => x.SLAB_NO == strSlab && x.SLAB_CUT_SEQ == item.SLAB_CUT_SEQ && x.BLOCK_SEQ == itemsmall.BLOCK_SEQ).Count();
                                            slabchild.children.Add(slabsmall);
                                            #region 四级
                                            slabsmall.children = new List<FP_SLAB_DES_ALL>();
                                            // Fourth level: every row of this slab, cut and block
                                            // whose SEQ is not "0". There is no grouping here, so
                                            // each qualifying row becomes its own leaf.
                                            foreach (var children in reslist.Where(x => x.SLAB_NO == strSlab && x.SLAB_CUT_SEQ == item.SLAB_CUT_SEQ && x.BLOCK_SEQ == itemsmall.BLOCK_SEQ && x.SEQ != "0").ToList())
                                            {   
                                                FP_SLAB_DES_ALL slabchildren = new FP_SLAB_DES_ALL();
                                                slabchildren = CopyToModel<FP_SLAB_DES, FP_SLAB_DES_ALL>(children);
                                                // The leaf key ends with the row's SEQ. Cut "1",
                                                // block "2" and SEQ "3" give "S1_12_3".
                                                slabchildren.KEY = slab.SLAB_NO + "_" + item.SLAB_CUT_SEQ + itemsmall.BLOCK_SEQ +"_" + children.SEQ;
                                                slabsmall.children.Add(slabchildren);
                                            }
                                            #endregion
                                        }
                                        #endregion
                                    }
                                }
                                #endregion
                            }
                        }
                        #endregion
                        // Returns only the top-level slab nodes; the deeper levels are reached
                        // through `children`.
                        resultEntity.data =reslist2;
                        resultEntity.msg = "操作成功！";
                        resultEntity.code = ("1");
                    }
                    else
                    {
                        // When nothing matched, the empty flat list is returned. The code is still
                        // "1"; only the message differs from the success case.
                        resultEntity.data = reslist;
                        resultEntity.msg = "未找到查询所需数据！";
                        resultEntity.code = ("1");
                    }
                }
            }
            catch (Exception ex)
            {
                // On any exception, `data` keeps its initial value and the code is "0". The
                // exception is logged through the class's logger.
                resultEntity.msg = "数据库错误！";
                resultEntity.code = ("0");
                logger.Error(string.Format("GetSlabSub 报错"), ex);
            }
            return resultEntity;
        }
        #endregion


    }
}
