/*
 * Web API controller part that serves two features: a query over slab cut-plan rows, and reading
 * and updating the cut-plan matching rule settings. getSlabDesAll1 builds one SQL string from the
 * optional filters in its argument and runs it through a database context taken from
 * ObjectContainer. It then turns the flat rows into a four-level tree keyed by slab, cut sequence,
 * block and sequence, using CopyToModel to copy each row into the tree node type. The rule
 * endpoints pass the work to SerSurMatSubService and UpdateCNFC3_SQL. Each endpoint wraps its
 * outcome in a RequestEntity, with code "1" for success and "0" when an exception is caught and
 * logged through logger.
 */
using dorrodor.IPD.Entity.IPD_SS;
using dorrodor.IPD.Common;
using dorrodor.IPD.Service.IPD_PS;
using dorrodor.IPD.Service.IPD_SS;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web.Http;
using System.Web;

namespace dorrodor.IPD.Controller.IPD_SS
{
    public partial class SlabSubstitutionController : ApiController
    {
        #region 钢坯切割方案查询
        /// <summary>
        /// Returns cut-plan rows that have no handling result (HAN_RSL IS NULL), arranged as a
        /// tree. The filters come from queryArgs, and a null queryArgs applies no filter at all,
        /// not even the date window. Code "1" is returned both with data and with no rows; only a
        /// caught exception gives "0".
        /// </summary>
        [HttpPost]
        [Route("getSlabDesAll1")]
        public Entity.RequestEntity getSlabDesAll1(TB_SLAB_DES_Args queryArgs)
        {
            //返回实体初始化
            Entity.RequestEntity entity = new Entity.RequestEntity();
            StringBuilder queryString = new StringBuilder();
            DataTable dt = new DataTable();
            #region 
            IList<FP_SLAB_DES> FPSD = new List<FP_SLAB_DES> { };
            IList<FP_SLAB_DES> FPSDNEW = new List<FP_SLAB_DES> { };
            IList<FP_SLAB_DES_ALL> result = new List<FP_SLAB_DES_ALL> { };

            #endregion
            #region sql拼接
            // The SQL text uses Oracle syntax (|| concatenation, TO_DATE with hh24). Every
            // selected column alias has to match an FP_SLAB_DES property name, because db.Query
            // maps the rows by those names.
            queryString.AppendLine("SELECT                      ");
            queryString.AppendLine("      FSD.SLAB_NO           ");
            queryString.AppendLine("    , FSD.BLOCK_SEQ         ");
            queryString.AppendLine("    , FSD.SEQ               ");
            queryString.AppendLine("    , FSD.PROC_CD           ");
            queryString.AppendLine("    , FSD.BEF_PROC_CD       ");
            queryString.AppendLine("    , FSD.ORD_NO            ");
            queryString.AppendLine("    , FSD.ORD_ITEM          ");
            queryString.AppendLine("    , FSD.ORD_CNT           ");
            queryString.AppendLine("    , FSD.OVER_FL           ");
            queryString.AppendLine("    , FSD.PROD_CD           ");
            queryString.AppendLine("    , FSD.STLGRD            ");
            queryString.AppendLine("    , FSD.THK               ");
            queryString.AppendLine("    , FSD.WID               ");
            queryString.AppendLine("    , FSD.LEN               ");
            queryString.AppendLine("    , FSD.WGT               ");
            queryString.AppendLine("    , FSD.CNT               ");
            queryString.AppendLine("    , FSD.CR_CD             ");
            queryString.AppendLine("    , FSD.UST_FL            ");
            queryString.AppendLine("    , FSD.TRIM_FL           ");
            queryString.AppendLine("    , FSD.SMP_FL            ");
            queryString.AppendLine("    , FSD.SMP_LOC           ");
            queryString.AppendLine("    , FSD.SMP_LEN           ");
            queryString.AppendLine("    , FSD.SMP_NO            ");
            queryString.AppendLine("    , FSD.INS_DATE          ");
            queryString.AppendLine("    , FSD.INS_TIME          ");
            queryString.AppendLine("    , FSD.END_DATE          ");
            queryString.AppendLine("    , FSD.END_TIME          ");
            queryString.AppendLine("    , FSD.UPD_PGMID         ");
            queryString.AppendLine("    , FSD.REC_STS           ");
            queryString.AppendLine("    , FSD.DESIGN_SMP_LEN    ");
            queryString.AppendLine("    , FSD.SLAB_CUT_SEQ      ");
            queryString.AppendLine("    , FSD.SLAB_LEN          ");
            queryString.AppendLine("    , FSD.SLAB_WGT          ");
            queryString.AppendLine("    , FSD.HTM_SHOT_BLAST    ");
            queryString.AppendLine("    , FSD.HTM_METH1         ");
            queryString.AppendLine("    , FSD.HTM_COND1         ");
            queryString.AppendLine("    , FSD.HTM_METH2         ");
            queryString.AppendLine("    , FSD.HTM_COND2         ");
            queryString.AppendLine("    , FSD.HTM_METH3         ");
            queryString.AppendLine("    , FSD.HTM_COND3         ");
            queryString.AppendLine("    , FSD.ORD_FL            ");
            queryString.AppendLine("    , FSD.MID_SMP_LEN       ");
            queryString.AppendLine("    , FSD.POSITION_TYPE     ");
            queryString.AppendLine("    , FSD.POSITION_X        ");
            queryString.AppendLine("    , FSD.POSITION_Y        ");
            queryString.AppendLine("    , FSD.OVER_FL2          ");
            queryString.AppendLine("    , FSD.INS_FL            ");
            queryString.AppendLine("    , FSD.FL                ");
            queryString.AppendLine("    , FSD.INS_PGMID         ");
            queryString.AppendLine("    , FSD.SMP_FL_RS         ");
            queryString.AppendLine("    , FSD.SMP_LOC_RS        ");
            queryString.AppendLine("    , FSD.SMP_LEN_RS        ");
            queryString.AppendLine("    , FSD.SMP_NO_RS         ");
            queryString.AppendLine("    , FSD.PLT               ");
            queryString.AppendLine("    , FSD.ID                ");
            queryString.AppendLine("    , FSD.HAN_CON           ");
            queryString.AppendLine("    , FSD.HAN_DATE          ");
            queryString.AppendLine("    , FSD.THK_RATIO         ");
            queryString.AppendLine("    , FSD.WID_RATIO         ");
            queryString.AppendLine("    , FSD.HEAD_LEN          ");
            queryString.AppendLine("    , FSD.TAIL_LEN          ");
            queryString.AppendLine("    , FSD.WID_MRGIN         ");
            queryString.AppendLine("    , FSD.SAMP_LEN          ");
            queryString.AppendLine("    , FSD.CUT_LOSS          ");
            queryString.AppendLine("    , FSD.ORG_LEN          ");
            queryString.AppendLine("    , FSD.ORG_WGT          ");
            queryString.AppendLine("    , FSD.ORG_THK          ");
            queryString.AppendLine("    , FSD.ORG_WID          ");
            queryString.AppendLine("    , FSD.REM_LEN          ");
            queryString.AppendLine("    , FSD.REM_WGT          ");
            queryString.AppendLine("    , FSD.YIELD          ");
            queryString.AppendLine("    , FSD.UTILIZATION          ");
            queryString.AppendLine("    ,C.CD SUB_KIND         ");
            // SUB_TIME joins the stored date and time strings and parses them with the mask
            // 'yyyy-mm-dd hh24:mi:ss'. If a row's INS_DATE/INS_TIME do not concatenate into that
            // shape, the conversion fails in the database.
            queryString.AppendLine("    , TO_DATE(FSD.INS_DATE||FSD.INS_TIME,'yyyy-mm-dd hh24:mi:ss')   SUB_TIME             ");
            queryString.AppendLine("    ,B.CD HAN_RSL\t\t\t\t        ");
            queryString.AppendLine("FROM FP_SLAB_DES  FSD       ");
            // The code table ZP_CD is joined twice under different code groups. B and C map the
            // stored names in HAN_RSL and SUB_KIND to their codes, so the filters below on B.CD
            // and C.CD work on codes, not names.
            queryString.AppendLine(" left join (select * from ZP_CD  where cd_mana_no= 'CLJG') B on FSD.HAN_RSL =B.CD_NAME    ");
            queryString.AppendLine(" left join (select * from ZP_CD  where cd_mana_no= 'YPLX') C on FSD.SUB_KIND =C.CD_NAME    ");
            // "1 = 1" lets every optional condition below begin with AND, whether or not any
            // filter is present.
            queryString.AppendLine("WHERE 1 = 1 AND FSD.HAN_RSL IS  NULL");
            if (queryArgs != null)
            {
                // A string filter is appended only when it is neither null nor empty. A
                // whitespace-only value still produces a condition.
                if (queryArgs.SLAB_NO != null && queryArgs.SLAB_NO != string.Empty)
                {
                    queryString.AppendLine(" AND  FSD.SLAB_NO = '" + EscapeSqlLiteral(queryArgs.SLAB_NO) + "'");
                }
                if (queryArgs.STLGRD != null && queryArgs.STLGRD != string.Empty)
                {
                    queryString.AppendLine(" AND  FSD.STLGRD = '" + EscapeSqlLiteral(queryArgs.STLGRD) + "'");
                }
                if (queryArgs.PLT != null && queryArgs.PLT != string.Empty)
                {
                    queryString.AppendLine(" AND  FSD.PLT = '" + EscapeSqlLiteral(queryArgs.PLT) + "'");
                }
                if (queryArgs.ORD_NO != null && queryArgs.ORD_NO != string.Empty)
                {
                    queryString.AppendLine(" AND  ORD_NO = '" + EscapeSqlLiteral(queryArgs.ORD_NO) + "'");
                }
                if (queryArgs.ORD_ITEM != null && queryArgs.ORD_ITEM != string.Empty)
                {
                    queryString.AppendLine(" AND  ORD_ITEM = '" + EscapeSqlLiteral(queryArgs.ORD_ITEM) + "'");
                }
                // SUB_KND and HAN_RSL filter on the joined code columns. Because the base WHERE
                // already requires FSD.HAN_RSL IS NULL, the B join has no match for those rows, so
                // a non-empty HAN_RSL filter leaves B.CD null and returns no rows.
                if (!string.IsNullOrEmpty(queryArgs.SUB_KND))
                {
                    queryString.AppendLine(" AND  C.CD = '" + EscapeSqlLiteral(queryArgs.SUB_KND) + "'");
                }
                if (!string.IsNullOrEmpty(queryArgs.HAN_RSL))
                {
                    queryString.AppendLine(" AND  B.CD = '" + EscapeSqlLiteral(queryArgs.HAN_RSL) + "'");
                }
                // A date bound is skipped when its string form is empty or equals the literal
                // "0001/1/1 0:00:00". The lower bound is inclusive on the record's insert
                // timestamp.
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.STARTTIME)) && CommonUtils.ObjectToStr(queryArgs.STARTTIME) != "0001/1/1 0:00:00")
                    queryString.AppendLine(" AND to_date(FSD.INS_DATE||FSD.INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.STARTTIME) + "','yyyy-mm-dd hh24:mi:ss')");
                // The upper bound adds one day and uses strict less-than, so the whole end day is
                // included. For example, ENDTIME 2020-01-05 becomes "< 2020-01-06".
                if (!string.IsNullOrWhiteSpace(CommonUtils.ObjectToStr(queryArgs.ENDTIME)) && CommonUtils.ObjectToStr(queryArgs.ENDTIME) != "0001/1/1 0:00:00")
                    queryString.AppendLine(" AND to_date(FSD.INS_DATE||FSD.INS_TIME ,'yyyy-mm-dd hh24:mi:ss') < to_date('" + CommonUtils.ObjectToStr(queryArgs.ENDTIME.AddDays(1)) + "','yyyy-mm-dd hh24:mi:ss')");
                // When neither bound was set, the query is limited to today: from today's date
                // (inclusive) up to tomorrow's date (exclusive). The assignments also overwrite
                // the caller's queryArgs object.
                if (queryArgs.STARTTIME == DateTime.MinValue && queryArgs.ENDTIME == DateTime.MinValue)
                {
                    queryArgs.STARTTIME = DateTime.Now;
                    queryArgs.ENDTIME = DateTime.Now;
                    queryString.AppendLine(" AND to_date(FSD.INS_DATE||FSD.INS_TIME ,'yyyy-mm-dd hh24:mi:ss') >= to_date('" + CommonUtils.ObjectToStr(queryArgs.STARTTIME.ToString("yyyy-MM-dd")) + "','yyyy-mm-dd hh24:mi:ss')");
                    queryString.AppendLine(" AND to_date(FSD.INS_DATE||FSD.INS_TIME ,'yyyy-mm-dd hh24:mi:ss') < to_date('" + CommonUtils.ObjectToStr(queryArgs.ENDTIME.AddDays(+1).ToString("yyyy-MM-dd")) + "','yyyy-mm-dd hh24:mi:ss')");
                }
            }
            // Rows come back ordered by slab, block and sequence. Level 4 below keeps this order
            // because it does not sort again.
            queryString.AppendLine("ORDER BY FSD.SLAB_NO ,FSD.BLOCK_SEQ,FSD.SEQ ");
            #endregion
            try
            {
                using (var db = ObjectContainer.GetObject<IDbContext>("db"))
                {
                    // FPSD holds every matching row for all slabs. Each level of the tree below is
                    // built by filtering this one list again in memory.
                    FPSD = db.Query<FP_SLAB_DES>(queryString.ToString());//slab匹配总数
                    if (FPSD.Count > 0)
                    {
                        FP_SLAB_DES_ALL one = new FP_SLAB_DES_ALL();
                        ////第一层，slab
                        foreach (var strSlab in FPSD.GroupBy(r => r.SLAB_NO).Select(g => g.Key).ToList())
                        {
                            if (result.Where(r => r.SLAB_NO == strSlab).Count() == 0)
                            {
                                one = new FP_SLAB_DES_ALL();
                                // The slab node copies the first row of the slab. Its size and
                                // weight are then replaced with the original slab values
                                // ORG_LEN/ORG_WGT/ORG_THK/ORG_WID.
                                one = CopyToModel<FP_SLAB_DES, FP_SLAB_DES_ALL>(FPSD.Where(r => r.SLAB_NO == strSlab).FirstOrDefault());
                                one.LEN = FPSD.Where(r => r.SLAB_NO == strSlab).FirstOrDefault().ORG_LEN;
                                one.WGT = FPSD.Where(r => r.SLAB_NO == strSlab).FirstOrDefault().ORG_WGT;
                                one.THK = FPSD.Where(r => r.SLAB_NO == strSlab).FirstOrDefault().ORG_THK;
                                one.WID = FPSD.Where(r => r.SLAB_NO == strSlab).FirstOrDefault().ORG_WID;
                                // The remaining length and weight come from the row with the
                                // highest SEQ. SEQ is compared as a string, so "10" sorts above
                                // "09".
                                one.SLAB_LEN = FPSD.Where(r => r.SLAB_NO == strSlab).OrderByDescending(s => s.SEQ).FirstOrDefault().REM_LEN;
                                one.SLAB_WGT = FPSD.Where(r => r.SLAB_NO == strSlab).OrderByDescending(s => s.SEQ).FirstOrDefault().REM_WGT;
                                // CNT is the number of rows for this slab at every level, children
                                // included.
                                one.CNT = FPSD.Where(r => r.SLAB_NO == strSlab).Count();
                                // Yield is the summed product weight of the slab's rows divided by
                                // the consumed weight (original minus remainder), as a percent to
                                // two decimals. Rows with any of the three listed PROD_CD values
                                // add 0. Example: ORG_WGT 20, REM_WGT 2, counted weights 16.2 give
                                // 16.2 / 18 × 100 = 90.00.
                                one.YIELD = Math.Round(FPSD.Where(r => r.SLAB_NO == strSlab).Select(r => r.PROD_CD == "S25105101030000000001" ? 0 : r.PROD_CD == "A09401102010000000002" ? 0 : r.PROD_CD == "A09401102070000000002" ? 0 : r.WGT).Sum() / (one.WGT - one.SLAB_WGT) * 100, 2);
                                // Utilization is the consumed weight as a share of the original
                                // weight. Example: (20 − 2) / 20 × 100 = 90.00.
                                one.UTILIZATION = Math.Round((one.WGT - one.SLAB_WGT) / one.WGT * 100, 2);
                                // Tree keys are built by joining codes, so every node in the
                                // response gets a distinct id. The root uses "00" for cut
                                // sequence, block and sequence.
                                one.KEY = one.SLAB_NO + "_00_00_00";
                                result.Add(one);
                                #region 第二层，指定切割顺序
                                one.children = new List<FP_SLAB_DES_ALL> { };
                                // Level 2 has one node per cut sequence, taken from rows with
                                // BLOCK_SEQ "00" and SEQ "00", ordered by SLAB_CUT_SEQ as a
                                // string. If a slab has no such row, it gets no children, and its
                                // deeper rows do not appear in the tree.
                                foreach (var item_1 in FPSD.Where(r => r.SLAB_NO == strSlab && r.BLOCK_SEQ == "00" && r.SEQ == "00").ToList().OrderBy(a => a.SLAB_CUT_SEQ).ToList())
                                {
                                    FP_SLAB_DES_ALL two = new FP_SLAB_DES_ALL();
                                    // This lookup finds item_1 itself, or an earlier row with the
                                    // same slab and cut sequence. It is never null, because item_1
                                    // meets its own condition.
                                    two = CopyToModel<FP_SLAB_DES, FP_SLAB_DES_ALL>(FPSD.Where(r => r.SLAB_NO == strSlab && r.SLAB_CUT_SEQ == item_1.SLAB_CUT_SEQ && r.BLOCK_SEQ == "00" && r.SEQ == "00").FirstOrDefault());
                                    two.KEY = one.SLAB_NO + "_" + item_1.SLAB_CUT_SEQ + "_00_00";
                                    // The count covers every row under this cut sequence,
                                    // including the header row and all blocks.
                                    two.CNT = FPSD.Where(r => r.SLAB_NO == strSlab && r.SLAB_CUT_SEQ == item_1.SLAB_CUT_SEQ).Count();
                                    one.children.Add(two);
                                    #region 第三层，存在跨垛块的情况
                                    two.children = new List<FP_SLAB_DES_ALL> { };
                                    // Level 3 holds the header rows (SEQ "00") of blocks other
                                    // than "00" within this cut sequence, ordered by BLOCK_SEQ.
                                    foreach (var item_2 in FPSD.Where(r => r.SLAB_NO == strSlab && r.SLAB_CUT_SEQ == item_1.SLAB_CUT_SEQ && r.BLOCK_SEQ != "00" && r.SEQ == "00").ToList().OrderBy(a => a.BLOCK_SEQ).ToList())
                                    {
                                        FP_SLAB_DES_ALL Three = new FP_SLAB_DES_ALL();
                                        Three = CopyToModel<FP_SLAB_DES, FP_SLAB_DES_ALL>(FPSD.Where(r => r.SLAB_NO == strSlab && r.SLAB_CUT_SEQ == item_1.SLAB_CUT_SEQ && r.BLOCK_SEQ == item_2.BLOCK_SEQ && r.SEQ == "00").FirstOrDefault());
                                        // The cut sequence and block codes are joined with no
                                        // separator between them, unlike level 2. For example,
                                        // slab S1, cut 01, block 02 gives "S1_0102_00".
                                        Three.KEY = one.SLAB_NO + "_" + item_1.SLAB_CUT_SEQ + item_2.BLOCK_SEQ + "_00";
                                        Three.CNT = FPSD.Where(r => r.SLAB_NO == strSlab && r.SLAB_CUT_SEQ == item_1.SLAB_CUT_SEQ && r.BLOCK_SEQ == item_2.BLOCK_SEQ).Count();
                                        two.children.Add(Three);
                                        //第四层
                                        Three.children = new List<FP_SLAB_DES_ALL> { };
                                        // Level 4 holds the detail rows (SEQ not "00") of this
                                        // block, in the SQL order. Detail rows in block "00" are
                                        // never attached, because level 3 skips that block.
                                        foreach (var item_3 in FPSD.Where(r => r.SLAB_NO == strSlab && r.SLAB_CUT_SEQ == item_1.SLAB_CUT_SEQ && r.BLOCK_SEQ == item_2.BLOCK_SEQ && r.SEQ != "00").ToList())
                                        {
                                            FP_SLAB_DES_ALL four = new FP_SLAB_DES_ALL();
                                            four = CopyToModel<FP_SLAB_DES, FP_SLAB_DES_ALL>(item_3);
                                            // A detail key ends with the row's own SEQ, for
                                            // example "S1_0102_03".
                                            four.KEY = one.SLAB_NO + "_" + item_1.SLAB_CUT_SEQ + item_2.BLOCK_SEQ + "_" + item_3.SEQ;
                                            Three.children.Add(four);
                                        }
                                    }
                                    #endregion                                    
                                }
                                #endregion 第二层
                            }
                        }
                        entity.data = result;
                        entity.msg = "操作成功！";
                        entity.code = "1";
                    }
                    else
                    {
                        // When nothing matches, data is the empty list and the code is still "1".
                        // Callers tell this case apart only by the message.
                        entity.data = FPSD;
                        entity.msg = "未找到查询所需数据！";
                        entity.code = "1";
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception in the query or the tree building is reported only as a database
                // error with code "0". The exception itself goes to the log.
                entity.msg = "数据库错误！";
                entity.code = "0";
                logger.Error("GetSlabSub 报错", e);
            }
            return entity;
        }

        /// <summary>
        /// 获取当前时间戳
        /// </summary>
        /// <returns></returns>
        public static string GetTimeStamp()
        {
            // UtcNow is measured from 1970-01-01 08:00, so the result is the Unix time in
            // milliseconds minus 28,800,000. It is returned as a decimal string.
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 8, 0, 0, 0)).TotalMilliseconds).ToString();
        }
        /// <summary>
        /// 按同名属性复制对象，返回新对象
        /// </summary>
        public static FP_SLAB_DES_ALL CopyToModel<FP_SLAB_DES, FP_SLAB_DES_ALL>(FP_SLAB_DES source)
        {
            // FP_SLAB_DES and FP_SLAB_DES_ALL here are generic type parameters, not the entity
            // classes, so any pair of types can be passed. The target type needs a public
            // parameterless constructor for Activator.CreateInstance.
            FP_SLAB_DES_ALL target = default(FP_SLAB_DES_ALL);
            System.Reflection.PropertyInfo[] targetPro = typeof(FP_SLAB_DES_ALL).GetProperties();
            System.Reflection.PropertyInfo[] resPro = typeof(FP_SLAB_DES).GetProperties();
            target = System.Activator.CreateInstance<FP_SLAB_DES_ALL>();
            // For each public property of the target, the source properties are searched for the
            // first one with the same name. Target properties with no match keep their default
            // values. The cost grows with the product of the two property counts.
            for (int i = 0; i < targetPro.Length; i++)
            {
                for (int j = 0; j < resPro.Length; j++)
                {
                    if (targetPro[i].Name == resPro[j].Name)
                    {
                        // Values are assigned as they are, so reference-typed properties end up
                        // shared between source and copy. A matched pair with incompatible types,
                        // or a target property without a setter, makes SetValue throw. A null
                        // source throws once any name matches.
                        targetPro[i].SetValue(target, resPro[j].GetValue(source, null), null);
                        break;
                    }
                }
            }
            return target;
        }
        #endregion


        #region 板坯切割方案匹配规则查询
        [HttpPost]
        [Route("GetCNFC3")]
        public Entity.RequestEntity GetCNFC3()
        {
            Entity.RequestEntity entity = new Entity.RequestEntity();
            try
            {
                // The rule rows are returned just as the service gives them.
                entity.data = SerSurMatSubService.GetCNFC3();
                entity.msg = "操作成功！";
                entity.code = "1";
            }
            catch (Exception e)
            {
                entity.msg = "数据库错误！";
                entity.code = "0";
                logger.Error("GetCNFC3 报错 : ", e);
            }
            return entity;
        }

        [HttpPost]
        [Route("UpdateCNFC3")]
        public Entity.RequestEntity UpdateCNFC3(TB_CNF_C3 prTBSubRules)
        {
            Entity.RequestEntity entity = new Entity.RequestEntity();
            try
            {
                IList<TB_CNF_C3> tbCnf_C3 = SerSurMatSubService.GetCNFC3();
                // The incoming rule is compared field by field with the first stored row only, and
                // fields not listed here are ignored. An empty stored list makes [0] throw, and a
                // null argument throws as well; both end in the catch with code "0".
                if (tbCnf_C3[0].ID == prTBSubRules.ID && tbCnf_C3[0].RATE == prTBSubRules.RATE && tbCnf_C3[0].RATE_NI == prTBSubRules.RATE_NI && tbCnf_C3[0].LEN_REM == prTBSubRules.LEN_REM
                    && tbCnf_C3[0].WAR_VAL == prTBSubRules.WAR_VAL && tbCnf_C3[0].SWITCH == prTBSubRules.SWITCH && tbCnf_C3[0].TIMERANGE == prTBSubRules.TIMERANGE
                    && tbCnf_C3[0].SLAB_LEN_MIN == prTBSubRules.SLAB_LEN_MIN && tbCnf_C3[0].SLAB_LEN_MAX == prTBSubRules.SLAB_LEN_MAX
                    && tbCnf_C3[0].SLAB_THK_MIN == prTBSubRules.SLAB_THK_MIN && tbCnf_C3[0].SLAB_THK_MAX == prTBSubRules.SLAB_THK_MAX
                    && tbCnf_C3[0].SLAB_WID_MIN == prTBSubRules.SLAB_WID_MIN && tbCnf_C3[0].SLAB_WID_MAX == prTBSubRules.SLAB_WID_MAX
                    && tbCnf_C3[0].ORD_THK_MIN == prTBSubRules.ORD_THK_MIN && tbCnf_C3[0].ORD_THK_MAX == prTBSubRules.ORD_THK_MAX
                    && tbCnf_C3[0].ORD_WID_MIN == prTBSubRules.ORD_WID_MIN && tbCnf_C3[0].ORD_WID_MAX == prTBSubRules.ORD_WID_MAX
                    && tbCnf_C3[0].DATERANGE == prTBSubRules.DATERANGE)
                {
                    // The update still runs when the listed fields are unchanged. Only the
                    // response differs: code "2" and an "unchanged" message instead of "1".
                    UpdateCNFC3_SQL(prTBSubRules);
                    entity.msg = "数据未变更无需确认";
                    entity.code = "2";
                    return entity;
                }

                // If any listed field differs, the rule is written and success code "1" is
                // returned.
                UpdateCNFC3_SQL(prTBSubRules);
                entity.msg = "操作成功！";
                entity.code = "1";
            }
            catch (Exception e)
            {
                // Database or argument errors give code "0". The log entry is written under the
                // text "GetOrder".
                entity.msg = "数据库错误！";
                entity.code = "0";
                logger.Error("GetOrder 报错 : ", e);
            }
            return entity;
        }
        #endregion
    }
}
