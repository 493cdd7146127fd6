/*
 * Matches surplus steel plates against order items and records which plates can substitute for
 * which orders. AddSupersede loads the substitution rules, builds SQL filter fragments from the
 * requested plate number and the day offsets, and fills the controller's shared lists (plates,
 * orders, standards, chemistry, heats, appearance and test results) that the Chk* methods read.
 * Each order then goes through three passes: plates of exactly the order's size, plates at least
 * twice as long or wide for a two-piece cut, and plates at least as large as the order. Candidates
 * that pass the process-code gate and the check chain are queued in gTEMP_DATA through
 * AddTempData. A second pass gives each plate to one order, and SaveData turns the chosen pairs
 * into gSUPERSEDE rows that are saved in one batch, while orders with no candidate plate are
 * exported to CSV.
 */
using dorrodor.IPD.Entity.IpdPs;
using dorrodor.IPD.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using dorrodor.IPD.Common;
using System.Data.OleDb;
using log4net;
using System.Data;
using dorrodor.IPD.Entity.IPD_PS;
using NPOI.SS.Formula.Functions;

namespace dorrodor.IPD.Controller.IPD_PS
{
    public partial class SurMatSubController : ApiController
    {
        #region 余材替代
        /// <summary>
        /// 余材替代
        /// </summary>
        [HttpPost]
        [Route("addSupersede")]
        public void AddSupersede(GP_PLATE gP_PLATE)
        {
            // Any failure is logged and rethrown, so the caller still sees the exception and no
            // batch save happens after the point of failure.
            try
            {
                // These three collections are emptied so that candidates and results from an
                // earlier call are not mixed into this run.
                gSUPERSEDE.Clear();
                gTEMP_DATA.Clear();
                ltPlateNo.Clear();
                RequestEntity request = new RequestEntity();
                StringBuilder strSql = new StringBuilder();
                DataTable dt = new DataTable();
                gltGPTHKADD = GetGPTHKADD();
                gltQPSTDHEAD = GetQPSTDHEAD();
                //初期化BP替代ルール
                gltTBSubRules = GetTBPSRules();
                gltWarDiffDays = GetWarDiffDays();
                // Only the first rule row is read. If no row comes back, the day offsets, rate,
                // minimum sizes and splitting length keep the values they already had.
                if (gltTBSubRules.Count > 0)
                {
                    // The converted values are stored in shared fields, so the Chk* and
                    // AddTempData methods called later can read them without being passed them.
                    intLOOP_CYC = ConverDataToInt(gltTBSubRules[0].LOOP_CYC);
                    logger.Info("【周期】：" + intLOOP_CYC);
                    intORD_DAYS_DIFF = ConverDataToInt(gltTBSubRules[0].ORD_DAYS_DIFF);
                    logger.Info("【订单日期偏移量】：" + intORD_DAYS_DIFF.ToString());
                    intPLATE_DAYS_DIFF = ConverDataToInt(gltTBSubRules[0].PLATE_DAYS_DIFF);
                    logger.Info("【钢板日期偏移量】：" + intPLATE_DAYS_DIFF.ToString());
                    DecSUB_RATE = ConverDataToDecimal(gltTBSubRules[0].SUB_RATE);
                    logger.Info("【替代率】：" + DecSUB_RATE.ToString());
                    DecEFF_WID = ConverDataToDecimal(gltTBSubRules[0].EFF_WID);
                    logger.Info("【剩余最小宽】：" + DecEFF_WID.ToString());
                    DecEFF_LEN = ConverDataToDecimal(gltTBSubRules[0].EFF_LEN);
                    logger.Info("【剩余最小长】：" + DecEFF_LEN.ToString());
                    SPLITTING_LEN = ConverDataToDecimal(gltTBSubRules[0].SPLITTING_LEN);
                    logger.Info("【分板长度】：" + SPLITTING_LEN.ToString());
                }

                // Both fragments start empty and grow only by conditions that each begin with AND.
                // subPlateWhere is passed to the plate-side loaders and subOrdWhere to the
                // order-side loaders.
                string subOrdWhere = string.Empty;
                string subPlateWhere = string.Empty;
                //余材编号
                if (!string.IsNullOrEmpty(gP_PLATE.PLATE_NO))
                {
                    // A plate number is applied only when it is longer than 7 characters. A
                    // shorter or empty number adds no plate-number condition at all.
                    if (gP_PLATE.PLATE_NO.Length > 7)
                    {
                        // Single quotes are doubled before the value is placed inside the SQL
                        // literal; for example AB'1234 becomes AB''1234.
                        subPlateWhere += " AND  GP.PLATE_NO ='" + gP_PLATE.PLATE_NO.Replace("'", "''") + "'";
                    }
                }
                //余材日期偏移量
                if (intPLATE_DAYS_DIFF != 0)
                {
                    // The offset is added to today's date and formatted as yyyyMMdd. Fixed-width
                    // digit strings sort like dates, so the string comparison keeps plates
                    // produced after that day. An offset of -30 keeps the last 30 days, and 0
                    // turns the filter off.
                    subPlateWhere += " AND GP.PROD_DATE >  '" + DateTime.Now.AddDays(intPLATE_DAYS_DIFF).ToString("yyyyMMdd") + "'";
                }
                //订单日期偏移量
                if (intORD_DAYS_DIFF != 0)
                {
                    // The same yyyyMMdd comparison applies to the order delivery date, and it is
                    // skipped when the offset is 0.
                    subOrdWhere += " AND boi.DEL_TO_DATE >  '" + DateTime.Now.AddDays(intORD_DAYS_DIFF).ToString("yyyyMMdd") + "'";
                }

                // Plates found in this list are skipped in every matching pass below, so a plate
                // already waiting for confirmation is not offered again.
                gltUnConSur = GetUnConSUPERSEDE();
                logger.Info("【待确认数据】：" + gltUnConSur.Count);
                gP_PLATEs = GetSurplusMaterial(subPlateWhere);
                logger.Info("【余材信息】：" + gP_PLATEs.Count);
                orderEntities = GetOrders(subOrdWhere);
                logger.Info("【订单信息】：" + orderEntities.Count);
                gCP_TELMEREX_CHMC_SLs = GetStandGroup();
                logger.Info("【全部标准信息】：" + gCP_TELMEREX_CHMC_SLs.Count);
                gQP_QLTY_CHEM = GetOrderChemistry(subOrdWhere);
                logger.Info("【余材化学成分】：" + gQP_QLTY_CHEM.Count);
                gQP_CHEM_RSLT = GetChemistry(subPlateWhere);
                logger.Info("【订单化学成分】：" + gQP_CHEM_RSLT.Count);
                gFP_SLAB = GetHeat(subPlateWhere);
                logger.Info("【炉号】：" + gFP_SLAB.Count);
                //订单成品外观(HA)
                gQP_QLTY_MATR_HA = GetQP_QLTY_MATR_HA(subOrdWhere);
                logger.Info("【订单HA】：" + gQP_QLTY_MATR_HA.Count);
                //订单成品外观(HB）
                gQP_QLTY_MATR_HB = GetQP_QLTY_MATR_HB(subOrdWhere);
                logger.Info("【订单HB】：" + gQP_QLTY_MATR_HB.Count);
                //订单成品外观(HC)
                gQP_QLTY_MATR_HC = GetQP_QLTY_MATR_HC(subOrdWhere);
                logger.Info("【订单HC】：" + gQP_QLTY_MATR_HC.Count);
                //订单成品外观(HD)
                gQP_QLTY_MATR_HD = GetQP_QLTY_MATR_HD(subOrdWhere);
                logger.Info("【订单HD】：" + gQP_QLTY_MATR_HD.Count);
                //订单成品外观(HE)
                gQP_QLTY_MATR_HE = GetQP_QLTY_MATR_HE(subOrdWhere);
                logger.Info("【订单HE】：" + gQP_QLTY_MATR_HE.Count);
                //订单成品外观(HF)
                gQP_QLTY_MATR_HF = GetQP_QLTY_MATR_HF(subOrdWhere);
                logger.Info("【订单HF】：" + gQP_QLTY_MATR_HF.Count);
                //订单成品外观(HJ）
                gQP_QLTY_MATR_HJ = GetQP_QLTY_MATR_HJ(subOrdWhere);
                logger.Info("【订单HJ】：" + gQP_QLTY_MATR_HJ.Count);
                //订单成品外观(HK)
                gQP_QLTY_MATR_HK = GetQP_QLTY_MATR_HK(subOrdWhere);
                logger.Info("【订单HK】：" + gQP_QLTY_MATR_HK.Count);
                //订单成品外观(HM)
                gQP_QLTY_MATR_HM = GetQP_QLTY_MATR_HM(subOrdWhere);
                logger.Info("【订单HM】：" + gQP_QLTY_MATR_HM.Count);
                //订单成品外观(HN)
                gQP_QLTY_MATR_HN = GetQP_QLTY_MATR_HN(subOrdWhere);
                logger.Info("【订单HN】：" + gQP_QLTY_MATR_HN.Count);
                //订单成品外观(HR)
                gQP_QLTY_MATR_HR = GetQP_QLTY_MATR_HR(subOrdWhere);
                logger.Info("【订单HR】：" + gQP_QLTY_MATR_HR.Count);
                //订单成品外观(HZ)
                gQP_QLTY_MATR_HZ = GetQP_QLTY_MATR_HZ(subOrdWhere);
                logger.Info("【订单HZ】：" + gQP_QLTY_MATR_HZ.Count);
                // The plate-side result sets use subPlateWhere and so cover the same plates as
                // gP_PLATEs, just as the order-side sets above use subOrdWhere.
                gQP_TEST_RSLT_HA = GetQP_TEST_RSLT_HA(subPlateWhere);
                logger.Info("【钢板HA】：" + gQP_TEST_RSLT_HA.Count);
                gQP_TEST_RSLT_HB = GetQP_TEST_RSLT_HB(subPlateWhere);
                logger.Info("【钢板HB】：" + gQP_TEST_RSLT_HB.Count);
                gQP_TEST_RSLT_HC = GetQP_TEST_RSLT_HC(subPlateWhere);
                logger.Info("【钢板HC】：" + gQP_TEST_RSLT_HC.Count);
                gQP_TEST_RSLT_HD = GetQP_TEST_RSLT_HD(subPlateWhere);
                logger.Info("【钢板HD】：" + gQP_TEST_RSLT_HD.Count);
                gQP_TEST_RSLT_HE = GetQP_TEST_RSLT_HE(subPlateWhere);
                logger.Info("【钢板HE】：" + gQP_TEST_RSLT_HE.Count);
                gQP_TEST_RSLT_HF = GetQP_TEST_RSLT_HF(subPlateWhere);
                logger.Info("【钢板HF】：" + gQP_TEST_RSLT_HF.Count);
                gQP_TEST_RSLT_HJ = GetQP_TEST_RSLT_HJ(subPlateWhere);
                logger.Info("【钢板HJ】：" + gQP_TEST_RSLT_HJ.Count);
                gQP_TEST_RSLT_HK = GetQP_TEST_RSLT_HK(subPlateWhere);
                logger.Info("【钢板HK】：" + gQP_TEST_RSLT_HK.Count);
                gQP_TEST_RSLT_HM = GetQP_TEST_RSLT_HM(subPlateWhere);
                logger.Info("【钢板HM】：" + gQP_TEST_RSLT_HM.Count);
                gQP_TEST_RSLT_HN = GetQP_TEST_RSLT_HN(subPlateWhere);
                logger.Info("【钢板HN】：" + gQP_TEST_RSLT_HN.Count);
                gQP_TEST_RSLT_HR = GetQP_TEST_RSLT_HR(subPlateWhere);
                logger.Info("【钢板HR】：" + gQP_TEST_RSLT_HR.Count);
                gQP_TEST_RSLT_HZ = GetQP_TEST_RSLT_HZ(subPlateWhere);
                logger.Info("【钢板HZ】：" + gQP_TEST_RSLT_HZ.Count);

                List<SUPERSEDE> listSub = new List<SUPERSEDE>();
                List<SUPERSEDE> listSubLck = new List<SUPERSEDE>();

                // Orders are handled one at a time in the order GetOrders returned them. Marks set
                // on shared plate objects in one order's pass therefore affect later orders.
                foreach (BP_ORDER_ITEM order in orderEntities)
                {
                    logger.InfoFormat("*******开始匹配  订单号:【{0}-{1}】. *******", order.ORD_NO, order.ORD_ITEM);
                    int decLeftLackNum = Convert.ToInt32(order.SUB_LACK_NUM);//剩余替代数

                    // The SUB_LACK_NUM value read just above is replaced here. The count still
                    // needed is SetSubNum(order) minus GetSubNum(order).
                    decLeftLackNum = SetSubNum(order);
                    decLeftLackNum = decLeftLackNum - GetSubNum(order);

                    #region 完全匹配
                    // Exact size means plain equality of the LEN, WID and THK properties with the
                    // order's ORD_LEN, ORD_WID and ORD_THK.
                    var gP_PLATEList = gP_PLATEs.Where(p => p.LEN == order.ORD_LEN && p.WID == order.ORD_WID && p.THK == order.ORD_THK).ToList();
                    // An order with no exact-size plate gets a COM_DATA row with an empty plate
                    // number and NULL_FULL set to "1", for the CSV export at the end.
                    if (gP_PLATEList.Count == 0)
                    {
						//设备对计量组余材为空钢板（余材编号、订单id）数据导出
                        COM_DATA data = new COM_DATA();
                        data.PLATE_NO = "";
                        data.ORD_NO = order.ORD_NO;
                        data.ORD_ITEM = order.ORD_ITEM;
                        data.NULL_FULL = "1";
                        gCOM_DATA.Add(data);
                    }
                    foreach (GP_PLATE itemGP_PLATE in gP_PLATEList)
                    {
                        // decLeftLackNum is not changed anywhere in this method after it is
                        // computed. This check therefore decides, before the first plate, whether
                        // the order takes any candidates in this pass.
                        if (decLeftLackNum <= 0) { break; }
                        #region 待确认
                        // A plate that already has an unconfirmed substitution is left out of this
                        // pass.
                        var subSurs = gltUnConSur.Where(p => p.PLATE_NO == itemGP_PLATE.PLATE_NO).ToList();
                        if (subSurs.Count > 0)
                        {
                            continue;
                        }
                        #endregion
                        #region 工序逻辑验证
                        // Only the process codes XAC, QAB and DZB can go on. XAC breaks out to the
                        // common check chain below, while QAB and DZB run their own chains and
                        // then continue.
                        switch (itemGP_PLATE.PROC_CD)
                        {
                            case "XAC":
                                // For XAC a failed ChkCalCut drops the plate. If it passes,
                                // control falls through to the common chain after the switch.
                                if (!ChkCalCut(itemGP_PLATE, order)) { continue; }
                                break;
                            case "QAB":
                                // QAB is gated by ChkCalCut and then runs the full chain,
                                // including the thickness tolerance and cut checks.
                                if (ChkCalCut(itemGP_PLATE, order))
                                {
                                    #region 特殊产线修改量相等就行
                                    if (!ChkStandGroup(itemGP_PLATE, order)) { continue; }
                                    if (!ChkTHKTol(itemGP_PLATE, order)) { continue; }
                                    if (!ChkFlawCom(itemGP_PLATE, order)) { continue; }
                                    if (!ChkHeatCom(itemGP_PLATE, order)) { continue; }
                                    if (!ChkCutCom(itemGP_PLATE, order)) { continue; }
                                    if (!ChkChemCom(itemGP_PLATE, order)) { continue; }
                                    if (!ChkPhyCom(itemGP_PLATE, order)) { continue; }
                                    // Setting SUB_PRO_STA to "1" keeps this plate out of the
                                    // double-cut and larger-plate lists for this order and every
                                    // later order, because both lists filter on it.
                                    itemGP_PLATE.SUB_PRO_STA = "1";
                                    // The pass type is "P" here, while XAC exact matches are
                                    // queued with "C". The 1 is the same value passed by the other
                                    // one-piece calls, and double cuts pass 2.
                                    AddTempData(itemGP_PLATE, order, decLeftLackNum, 1, "P");
                                    #endregion
                                }
                                continue;
                            case "DZB":
                                // DZB uses ChkTHKTol as its gate instead of ChkCalCut, so the
                                // chain inside does not repeat the thickness check.
                                if (ChkTHKTol(itemGP_PLATE, order))
                                {
                                    #region 特殊产线只修改量相等允许厚度公差替代//SUB_PRO_STA为1，订单号为优先替代
                                    if (!ChkStandGroup(itemGP_PLATE, order)) { continue; }
                                    if (!ChkFlawCom(itemGP_PLATE, order)) { continue; }
                                    if (!ChkHeatCom(itemGP_PLATE, order)) { continue; }
                                    if (!ChkCutCom(itemGP_PLATE, order)) { continue; }
                                    if (!ChkChemCom(itemGP_PLATE, order)) { continue; }
                                    if (!ChkPhyCom(itemGP_PLATE, order)) { continue; }
                                    itemGP_PLATE.SUB_PRO_STA = "1";
                                    AddTempData(itemGP_PLATE, order, decLeftLackNum, 1, "P");
                                    #endregion
                                }
                                continue;
                            // Any other process code, including null, skips the plate.
                            default:
                                continue;
                        }
                        //判断标准组
                        if (!ChkStandGroup(itemGP_PLATE, order)) { continue; }
                        //判断BP厚度公差区分
                        if (!ChkTHKTol(itemGP_PLATE, order)) { continue; }
                        //判断表面缺陷
                        if (!ChkFlawCom(itemGP_PLATE, order)) { continue; }
                        //判断炉号
                        if (!ChkHeatCom(itemGP_PLATE, order)) { continue; }
                        //判断切割状态
                        if (!ChkCutCom(itemGP_PLATE, order)) { continue;}
                        //判断化学成分
                        if (!ChkChemCom(itemGP_PLATE, order)) { continue; }
                        //判断力学性能
                        if (!ChkPhyCom(itemGP_PLATE, order)) { continue; }
                        // Only XAC plates reach this call. They are queued as "C" and, unlike QAB
                        // and DZB, are not marked with SUB_PRO_STA.
                        AddTempData(itemGP_PLATE, order, decLeftLackNum, 1, "C");
                        #endregion
                    }
                    #endregion

                    #region 二次切割
                    // A two-piece cut is tried only when at least two pieces are still needed.
                    if (decLeftLackNum >= 2)
                    {
                        // && binds tighter than ||, so a plate qualifies either by length of at
                        // least twice the order length with equal width, or by width of at least
                        // twice the order width with equal length. In both cases the thickness
                        // must be equal and the plate unmarked. For an order length of 3000, a
                        // 6500 plate qualifies and a 5900 plate does not.
                        var gP_PLATEDouList = gP_PLATEs.Where(p =>
        Convert.ToDecimal(p.LEN) >= Convert.ToDecimal(order.ORD_LEN) * 2 && p.WID == order.ORD_WID && Convert.ToDecimal(p.THK) == Convert.ToDecimal(order.ORD_THK) && ConverDataToString(p.SUB_PRO_STA) != "1" ||
p.LEN == order.ORD_LEN && Convert.ToDecimal(p.THK) == Convert.ToDecimal(order.ORD_THK) && ConverDataToString(p.SUB_PRO_STA) != "1" && Convert.ToDecimal(p.WID) >= Convert.ToDecimal(order.ORD_WID) * 2).ToList();
                        foreach (GP_PLATE itemGP_PLATE in gP_PLATEDouList)
                        {
                            if (decLeftLackNum <= 0) { break; }
                            #region 待确认
                            var subSurs = gltUnConSur.Where(p => p.PLATE_NO == itemGP_PLATE.PLATE_NO).ToList();
                            if (subSurs.Count > 0)
                            {
                                continue;
                            }
                            #endregion
                            #region 工序逻辑验证
                            switch (itemGP_PLATE.PROC_CD)
                            {
                                case "XAC":
                                    // Two-piece candidates use ChkCalDoubleCut instead of
                                    // ChkCalCut, and none of the chains in this pass calls
                                    // ChkCutCom.
                                    if (!ChkCalDoubleCut(itemGP_PLATE, order)) { continue; }
                                    break;
                                case "QAB":
                                    if (ChkCalDoubleCut(itemGP_PLATE, order))
                                    {
                                        #region 取一件钢板，不允许厚度公差替代
                                        if (!ChkStandGroup(itemGP_PLATE, order)) { continue; }
                                        if (!ChkTHKTol(itemGP_PLATE, order)) { continue; }
                                        if (!ChkFlawCom(itemGP_PLATE, order)) { continue; }
                                        if (!ChkHeatCom(itemGP_PLATE, order)) { continue; }
                                        if (!ChkChemCom(itemGP_PLATE, order)) { continue; }
                                        if (!ChkPhyCom(itemGP_PLATE, order)) { continue; }
                                        // Unlike the exact-size pass, a double-cut match does not
                                        // set SUB_PRO_STA. The plate can therefore still appear in
                                        // the larger-plate pass that follows.
                                        AddTempData(itemGP_PLATE, order, decLeftLackNum, 2, "P");
                                        #endregion
                                    }
                                    continue;
                                case "DZB":
                                    if (ChkCalDoubleCut(itemGP_PLATE, order))
                                    {
                                        #region 取一件钢板，不允许厚度公差替代
                                        if (!ChkStandGroup(itemGP_PLATE, order)) { continue; }
                                        if (!ChkTHKTol(itemGP_PLATE, order)) { continue; }
                                        if (!ChkFlawCom(itemGP_PLATE, order)) { continue; }
                                        if (!ChkHeatCom(itemGP_PLATE, order)) { continue; }
                                        if (!ChkChemCom(itemGP_PLATE, order)) { continue; }
                                        if (!ChkPhyCom(itemGP_PLATE, order)) { continue; }
                                        AddTempData(itemGP_PLATE, order, decLeftLackNum, 2, "P");
                                        #endregion
                                    }
                                    continue;
                                default:
                                    continue;
                            }
                            //判断标准组
                            if (!ChkStandGroup(itemGP_PLATE, order)) { continue; }
                            //判断BP厚度公差区分
                            if (!ChkTHKTol(itemGP_PLATE, order)) { continue; }
                            //判断表面缺陷
                            if (!ChkFlawCom(itemGP_PLATE, order)) { continue; }
                            //判断炉号
                            if (!ChkHeatCom(itemGP_PLATE, order)) { continue; }
                            //判断化学成分
                            if (!ChkChemCom(itemGP_PLATE, order)) { continue; }
                            //判断力学性能
                            if (!ChkPhyCom(itemGP_PLATE, order)) { continue; }
                            // XAC double-cut matches are queued as "P" with a count of 2, the same
                            // as QAB and DZB.
                            AddTempData(itemGP_PLATE, order, decLeftLackNum, 2, "P");
                            #endregion
                        }
                    }
                    #endregion
					//判断数量
                    List<GP_PLATE> effectivePlate = gP_PLATEs.Where(p => Convert.ToDecimal(p.LEN) >= Convert.ToDecimal(order.ORD_LEN) && Convert.ToDecimal(p.WID) >= Convert.ToDecimal(order.ORD_WID) && p.THK == order.ORD_THK && ConverDataToString(p.SUB_PRO_STA) != "1").OrderByDescending(p => p.ORD_LEN).OrderByDescending(p => p.ORD_WID).ToList();
                    // The larger-plate list keeps unmarked plates with equal thickness and length
                    // and width at least the order's. The second OrderByDescending replaces the
                    // first as the main key, so plates end up sorted by the plate's ORD_WID
                    // descending, with ties in ORD_LEN descending order. An empty list adds a
                    // COM_DATA row flagged NULL_PART.
                    if (effectivePlate.Count == 0)
                    {
						//设备对计量组余材为空钢板（余材编号、订单id）数据导出
                        COM_DATA data = new COM_DATA();
                        data.PLATE_NO = "";
                        data.ORD_NO = order.ORD_NO;
                        data.ORD_ITEM = order.ORD_ITEM;
                        data.NULL_PART = "1";
                        gCOM_DATA.Add(data);
                    }
                    // Exact-size plates that were not marked also meet the "at least as large"
                    // filter, so they can be queued again here as "P" candidates.
                    foreach (GP_PLATE itemGP_PLATE in effectivePlate)
                    {
                        if (decLeftLackNum <= 0) { break; }
                        #region 待确认
                        var subSurs = gltUnConSur.Where(p => p.PLATE_NO == itemGP_PLATE.PLATE_NO).ToList();
                        if (subSurs.Count > 0)
                        {
                            continue;
                        }
                        #endregion
                        #region 工序逻辑验证
                        switch (itemGP_PLATE.PROC_CD)
                        {
                            case "XAC":
                                // As in the exact-size pass, ChkCalCut gates XAC, but ChkCutCom is
                                // not part of any chain in this pass.
                                if (!ChkCalCut(itemGP_PLATE, order)) { continue; }
                                break;
                            case "QAB":
                                if (ChkCalCut(itemGP_PLATE, order))
                                {
                                    #region 取一件钢板，允许厚度公差替代
                                    if (!ChkStandGroup(itemGP_PLATE, order)) { continue; }
                                    if (!ChkTHKTol(itemGP_PLATE, order)) { continue; }
                                    if (!ChkFlawCom(itemGP_PLATE, order)) { continue; }
                                    if (!ChkHeatCom(itemGP_PLATE, order)) { continue; }
                                    if (!ChkChemCom(itemGP_PLATE, order)) { continue; }
                                    if (!ChkPhyCom(itemGP_PLATE, order)) { continue; }
                                    AddTempData(itemGP_PLATE, order, decLeftLackNum, 1, "P");
                                    #endregion
                                }
                                continue;
                            case "DZB":
                                #region 取一件钢板，不允许厚度替代
                                // For DZB this pass gates on ChkCalCut and then runs ChkTHKTol
                                // inside the chain, unlike the exact-size pass, which gates on
                                // ChkTHKTol.
                                if (ChkCalCut(itemGP_PLATE, order))
                                {
                                    if (!ChkStandGroup(itemGP_PLATE, order)) { continue; }
                                    if (!ChkTHKTol(itemGP_PLATE, order)) { continue; }
                                    if (!ChkFlawCom(itemGP_PLATE, order)) { continue; }
                                    if (!ChkHeatCom(itemGP_PLATE, order)) { continue; }
                                    if (!ChkChemCom(itemGP_PLATE, order)) { continue; }
                                    if (!ChkPhyCom(itemGP_PLATE, order)) { continue; }
                                    AddTempData(itemGP_PLATE, order, decLeftLackNum, 1, "P");
                                }
                                continue;
                            #endregion
                            default:
                                continue;
                        }
                        //判断标准组
                        if (!ChkStandGroup(itemGP_PLATE, order)) { continue; }
                        //判断BP厚度公差区分
                        if (!ChkTHKTol(itemGP_PLATE, order)) { continue; }
                        //判断表面缺陷
                        if (!ChkFlawCom(itemGP_PLATE, order)) { continue; }
                        //判断炉号
                        if (!ChkHeatCom(itemGP_PLATE, order)) { continue; }
                        //判断化学成分
                        if (!ChkChemCom(itemGP_PLATE, order)) { continue; }
                        //判断力学性能
                        if (!ChkPhyCom(itemGP_PLATE, order)) { continue; }
                        // Each accepted larger plate is queued as a one-piece "P" candidate and is
                        // not marked, so later orders can also queue it.
                        AddTempData(itemGP_PLATE, order, decLeftLackNum, 1, "P");
                        #endregion
                    }
                    logger.InfoFormat("*******结束匹配  订单号:【{0}-{1}】.*******", order.ORD_NO, order.ORD_ITEM);
                }
                logger.InfoFormat("*******开始二次优化*******");
                logger.InfoFormat("*优化前的数量：" + gTEMP_DATA.Count);

                #region 修改,新增数据
                // Each entry in gTEMP_DATA triggers one pick for its plate. Once a plate is
                // picked, every entry for it is marked USE_FLG "1", so later entries for the same
                // plate find nothing.
                foreach (TEMP_DATA TD in gTEMP_DATA)
                {
                    // The second OrderByDescending becomes the main key. Among the plate's unused
                    // entries, the one with the highest SUB_NUM wins, and ties go to the higher
                    // SUB_RATE.
                    TEMP_DATA itemMax = gTEMP_DATA.Where(p => p.PLATE_NO == TD.PLATE_NO && p.USE_FLG != "1").OrderByDescending(p => p.SUB_RATE).OrderByDescending(p => p.SUB_NUM).FirstOrDefault();
                    if (itemMax != null)
                    {
                        // An entry whose DEF_NUM has reached 0 is not picked. Its plate stays
                        // unused and can be picked again from a later entry.
                        if (itemMax.DEF_NUM != 0)
                        {
                            logger.InfoFormat("*二次优化（替代率【{3}】）*---订单号【{0}-{1}】==>>钢板号【{2}】", itemMax.ORD_NO, itemMax.ORD_ITEM, itemMax.PLATE_NO, itemMax.SUB_RATE);
                            // CON_FLG "1" is what the save loop below looks for. Only entries
                            // picked here become substitutions.
                            itemMax.CON_FLG = "1";
                            //将与该钢板编号相同的余材全部标记为已使用
                            foreach (TEMP_DATA itemSURT in gTEMP_DATA.Where(p => p.PLATE_NO == TD.PLATE_NO).ToList())
                            {
                                // Marking every entry for this plate, the picked one included,
                                // stops the same plate from going to a second order.
                                itemSURT.USE_FLG = "1";
                            }
                            //将与该订单号相同的数据的替代总数减去替代数
                            foreach (TEMP_DATA itemSURT in gTEMP_DATA.Where(p => p.ORD_NO == itemMax.ORD_NO && p.ORD_ITEM == itemMax.ORD_ITEM).ToList())
                            {
                                // Each entry of the same order line loses its own SUB_NUM, not the
                                // picked entry's. An entry with DEF_NUM 5 and SUB_NUM 2 drops to
                                // 3, and one with SUB_NUM 1 drops to 4.
                                itemSURT.DEF_NUM = itemSURT.DEF_NUM - itemSURT.SUB_NUM;
                            }
                        }
                    }
                }
                #endregion
                logger.Info("完全替代数量：" + gSUPERSEDE.Count);
                #region 余材完全替代
                foreach (TEMP_DATA TD in gTEMP_DATA)
                {
                    // Entries that were not picked in the loop above are ignored.
                    if (TD.CON_FLG != "1") { continue; }
                    // The plate and order objects are found again by their keys in the lists
                    // loaded at the start of this call.
                    GP_PLATE plate = gP_PLATEs.Where(p => p.PLATE_NO == TD.PLATE_NO).FirstOrDefault();
                    BP_ORDER_ITEM order = orderEntities.Where(p => p.ORD_NO == TD.ORD_NO && p.ORD_ITEM == TD.ORD_ITEM).FirstOrDefault();
                    // SUB_FULL is set to "0" on the shared plate object before SaveData receives
                    // it together with the order and the chosen entry.
                    plate.SUB_FULL = "0";
                    SaveData(plate, order, TD);
                }
                #endregion
                logger.InfoFormat("*******结束二次优化*******");
                // The save service is called once, with every row collected in gSUPERSEDE, and
                // only when that list has at least one row.
                if (gSUPERSEDE.Count > 0)
                {
                    logger.Info("替代总数量：" + gSUPERSEDE.Count);
                    SerSurMatSubService.SaveSupersede(gSUPERSEDE);
                }
                if (gCOM_DATA.Count > 0)
                {
                    // The CSV of orders with no candidate plates is named by the current time as
                    // yyyyMMddHHmmss.csv, so two runs in the same second produce the same name.
                    ExportDataGridToCSV(gCOM_DATA, System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv");
                }
            }
            catch (Exception ex)
            {
                // The bare throw keeps the original stack trace for the caller after the error is
                // logged.
                logger.Error("AddSupersede 报错 : ", ex);
                throw;
            }
        }
        #endregion
    }
}
