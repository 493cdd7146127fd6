/*
 * Matches a produced steel plate against one order item through a series of checks, plus three
 * helpers that load test-result lists through the service layer. Each check reads the plate, the
 * order item and shared static collections loaded elsewhere in the class (chemistry requirements
 * and results, slabs, standard groups, warehouse day rules). On a hard mismatch a check appends a
 * COM_DATA row, flagged with the failed check, to the shared gCOM_DATA list and returns false.
 * Where the plate merely lacks data, several checks set SUB_FULL to "P", append a tag to
 * SUB_LACK_CON and still pass. These mutations are shared, so the order of calls affects later
 * checks.
 */
using dorrodor.IPD.Entity.IPD_MR.HotRoll;
using dorrodor.IPD.Entity.IpdPs;
using dorrodor.IPD.Service.IPD_PS;
using log4net;
using log4net.Config;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using dorrodor.IPD.Entity.IPD_PS;

namespace dorrodor.IPD.Controller.IPD_PS
{
    public partial class SurMatSubController : ApiController
    {
        /// <summary>
        /// GetQP_TEST_RSLT_HN
        /// </summary>
        /// <returns></returns>
        public static IList<QP_TEST_RSLT_HN> GetQP_TEST_RSLT_HN(string strWHerePlate)
        {
            // Starts as an empty list, so a caller gets an empty result rather than null when the
            // query throws.
            IList<Entity.IpdPs.QP_TEST_RSLT_HN> lstrtn = new List<Entity.IpdPs.QP_TEST_RSLT_HN>();
            try
            {
                // A context is taken from the container under the name "db" and disposed by the
                // using block as soon as the service call returns.
                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    lstrtn = SerSurMatSubService.GetQP_TEST_RSLT_HN(strWHerePlate);
                }
            }
            catch (Exception m)
            {
                // The exception is logged and swallowed, so a failed query looks the same to the
                // caller as one that found no rows.
                logger.Error("GetQP_TEST_RSLT_HN 报错 : ", m);
            }
            return lstrtn;
        }

        /// <summary>
        /// GetQP_TEST_RSLT_HR
        /// </summary>
        /// <returns></returns>
        public static IList<QP_TEST_RSLT_HR> GetQP_TEST_RSLT_HR(string strWHerePlate)
        {
            // Same shape as the HN loader above: empty list by default, one service call inside a
            // "db" context, and errors logged rather than thrown.
            IList<Entity.IpdPs.QP_TEST_RSLT_HR> lstrtn = new List<Entity.IpdPs.QP_TEST_RSLT_HR>();
            try
            {
                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    lstrtn = SerSurMatSubService.GetQP_TEST_RSLT_HR(strWHerePlate);
                }
            }
            catch (Exception m)
            {
                logger.Error("GetQP_TEST_RSLT_HR 报错 : ", m);
            }
            return lstrtn;
        }

        /// <summary>
        /// GetQP_TEST_RSLT_HZ
        /// </summary>
        /// <returns></returns>
        public static IList<QP_TEST_RSLT_HZ> GetQP_TEST_RSLT_HZ(string strWHerePlate)
        {
            // Same shape again for the HZ results; only the entity type and the service method
            // differ.
            IList<Entity.IpdPs.QP_TEST_RSLT_HZ> lstrtn = new List<Entity.IpdPs.QP_TEST_RSLT_HZ>();
            try
            {
                using (ObjectContainer.GetObject<IDbContext>("db"))
                {
                    lstrtn = SerSurMatSubService.GetQP_TEST_RSLT_HZ(strWHerePlate);
                }
            }
            catch (Exception m)
            {
                logger.Error("GetQP_TEST_RSLT_HZ 报错 : ", m);
            }
            return lstrtn;
        }

        /// <summary>
        /// 1检查化学成分
        /// </summary>
        public static bool ChkChemCom(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorde)
        {
            //获取订单的化学信息
            var gQP_QLTY_CHEMInfo = gQP_QLTY_CHEM.Where(p => p.ORD_NO == prorde.ORD_NO && p.ORD_ITEM == prorde.ORD_ITEM).ToList();
            // Finds the heat of the plate's slab. When no slab row matches, the heat number falls
            // back to an empty string.
            var strHeatNo = gFP_SLAB.Where(p => p.SLAB_NO == prP_PLATE.SLAB_NO).ToList().Count > 0
                ? gFP_SLAB.Where(p => p.SLAB_NO == prP_PLATE.SLAB_NO).ToList().First().HEAT_NO
                : "";

            // Every chemistry result row recorded for that heat, one row per element code.
            var gQP_CHEM_RSLTInfo = gQP_CHEM_RSLT.Where(p => p.HEAT_NO == strHeatNo).ToList();
            // No results for the heat marks the plate as partial with a chemistry tag, but
            // execution continues. If the order has any chemistry requirement, the loop below then
            // finds no matching row and fails on the first one.
            if (gQP_CHEM_RSLTInfo.Count == 0)
            {
                prP_PLATE.SUB_FULL = "P";
                prP_PLATE.SUB_LACK_CON = prP_PLATE.SUB_LACK_CON + "/化学成分";
            }
            if (gQP_QLTY_CHEMInfo.Count > 0)
            {
                // Each order requirement must be met by at least one result row with the same
                // component code whose value lies inside [CHEM_COMP_MIN, CHEM_COMP_MAX], both ends
                // inclusive. Example: min 0.10 and max 0.20 accept a result of 0.15 or 0.20 but
                // reject 0.25.
                foreach (QP_QLTY_CHEM itemQP_QLTY_CHEM in gQP_QLTY_CHEMInfo)
                {
                    try
                    {
                        // Convert.ToDecimal throws on text that is not a number. That exception
                        // lands in the catch below and counts as a chemistry failure.
                        var RslTtmp = gQP_CHEM_RSLTInfo.Where(p => Convert.ToDecimal(itemQP_QLTY_CHEM.CHEM_COMP_MIN) <= Convert.ToDecimal(p.CHEM_RSLT)
                         && Convert.ToDecimal(itemQP_QLTY_CHEM.CHEM_COMP_MAX) >= Convert.ToDecimal(p.CHEM_RSLT)
                         && itemQP_QLTY_CHEM.CHEM_COMP_CD == p.CHEM_COMP_CD).ToList();
                        if (RslTtmp.Count == 0)
                        {
                            var dr = new COM_DATA();
                            dr.PLATE_NO = prP_PLATE.PLATE_NO;
                            dr.ORD_NO = prorde.ORD_NO;
                            dr.ORD_ITEM = prorde.ORD_ITEM;
                            dr.Chem = "1";  //化学成分
                            gCOM_DATA.Add(dr);
                            // Stops at the first requirement not met, so at most one chemistry row
                            // is added per call.
                            return false;
                        }
                    }
                    catch (Exception)
                    {
                        var dr = new COM_DATA();
                        dr.PLATE_NO = prP_PLATE.PLATE_NO;
                        dr.ORD_NO = prorde.ORD_NO;
                        dr.ORD_ITEM = prorde.ORD_ITEM;
                        dr.Chem = "1"; //化学成分
                        gCOM_DATA.Add(dr);
                        // An unparsable limit or result is recorded exactly like an out-of-range
                        // value.
                        return false;
                    }
                }
            }
            // Also reached when the order has no chemistry requirements, even if the heat had no
            // results and the plate was just marked partial.
            return true;
        }

        /// <summary>
        /// 检查物理性能
        /// </summary>
        public static bool ChkPhyCom(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorde)
        {
            // The sub-checks run in the fixed order A, C, D, E, F, J, M. The first failure adds
            // one row carrying that letter in Phy and returns, so later sub-checks are not
            // evaluated.
            if (!ChkPhyHA(prP_PLATE, prorde))
            {
                var dr = new COM_DATA();
                dr.PLATE_NO = prP_PLATE.PLATE_NO;
                dr.ORD_NO = prorde.ORD_NO;
                dr.ORD_ITEM = prorde.ORD_ITEM;
                dr.Phy = "A"; //物理性能A
                gCOM_DATA.Add(dr);
                return false;
            }
            if (!ChkPhyHC(prP_PLATE, prorde))
            {
                var dr = new COM_DATA();
                dr.PLATE_NO = prP_PLATE.PLATE_NO;
                dr.ORD_NO = prorde.ORD_NO;
                dr.ORD_ITEM = prorde.ORD_ITEM;
                dr.Phy = "C"; //物理性能C
                gCOM_DATA.Add(dr);
                return false;
            }
            if (!ChkPhyHD(prP_PLATE, prorde))
            {
                var dr = new COM_DATA();
                dr.PLATE_NO = prP_PLATE.PLATE_NO;
                dr.ORD_NO = prorde.ORD_NO;
                dr.ORD_ITEM = prorde.ORD_ITEM;
                dr.Phy = "D"; //物理性能D
                gCOM_DATA.Add(dr);
                return false;
            }
            if (!ChkPhyHE(prP_PLATE, prorde))
            {
                var dr = new COM_DATA();
                dr.PLATE_NO = prP_PLATE.PLATE_NO;
                dr.ORD_NO = prorde.ORD_NO;
                dr.ORD_ITEM = prorde.ORD_ITEM;
                dr.Phy = "E"; //物理性能E
                gCOM_DATA.Add(dr);
                return false;
            }
            if (!ChkPhyHF(prP_PLATE, prorde))
            {
                var dr = new COM_DATA();
                dr.PLATE_NO = prP_PLATE.PLATE_NO;
                dr.ORD_NO = prorde.ORD_NO;
                dr.ORD_ITEM = prorde.ORD_ITEM;
                dr.Phy = "F"; //物理性能F
                gCOM_DATA.Add(dr);
                return false;
            }
            if (!ChkPhyHJ(prP_PLATE, prorde))
            {
                var dr = new COM_DATA();
                dr.PLATE_NO = prP_PLATE.PLATE_NO;
                dr.ORD_NO = prorde.ORD_NO;
                dr.ORD_ITEM = prorde.ORD_ITEM;
                dr.Phy = "J"; //物理性能J
                gCOM_DATA.Add(dr);
                return false;
            }
            if (!ChkPhyHM(prP_PLATE, prorde))
            {
                var dr = new COM_DATA();
                dr.PLATE_NO = prP_PLATE.PLATE_NO;
                dr.ORD_NO = prorde.ORD_NO;
                dr.ORD_ITEM = prorde.ORD_ITEM;
                dr.Phy = "M"; //物理性能M
                gCOM_DATA.Add(dr);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查钢种是否一致
        /// </summary>
        public static bool ChkStandGroup(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorde)
        {
            // An exact match between the order's standard and the plate's applied standard passes
            // immediately, without consulting the group table.
            if (prorde.STDSPEC == prP_PLATE.APLY_STDSPEC)
            {
                return true;
            }
            else
            {
                // Otherwise it collects the group rows for the order's steel grade whose thickness
                // range contains the order thickness, with both ends inclusive. Example: order
                // thickness 20 selects a row with THK_MIN 10 and THK_MAX 30.
                var mm = gCP_TELMEREX_CHMC_SLs.Where(p => p.STLGRD == prorde.STLGRD
                && ConverDataToDecimal(prorde.ORD_THK) >= ConverDataToDecimal(p.THK_MIN)
                && ConverDataToDecimal(prorde.ORD_THK) <= ConverDataToDecimal(p.THK_MAX)).ToList();
                // No group row covers this grade and thickness, so the plate's standard cannot be
                // accepted as an equivalent.
                if (mm.Count == 0)
                {
                    var strSurFas2 = new COM_DATA();
                    strSurFas2.PLATE_NO = prP_PLATE.PLATE_NO;
                    strSurFas2.ORD_NO = prorde.ORD_NO;
                    strSurFas2.ORD_ITEM = prorde.ORD_ITEM;
                    strSurFas2.STDSPEC = "1"; //批标准
                    gCOM_DATA.Add(strSurFas2);
                    return false;
                }
                else
                {
                    // Passes when any covering row lists the plate's applied standard. Failure
                    // records the same STDSPEC flag as the branch above.
                    if (mm.Where(p => p.STDSPEC == prP_PLATE.APLY_STDSPEC).ToList().Count > 0)
                    {
                        return true;
                    }
                    else
                    {
                        var strSurFas2 = new COM_DATA();
                        strSurFas2.PLATE_NO = prP_PLATE.PLATE_NO;
                        strSurFas2.ORD_NO = prorde.ORD_NO;
                        strSurFas2.ORD_ITEM = prorde.ORD_ITEM;
                        strSurFas2.STDSPEC = "1"; //批标准
                        gCOM_DATA.Add(strSurFas2);
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// 检查厚度偏差
        /// </summary>
        public static bool ChkTHKTol(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorde)
        {
            // The plate's tolerance band must lie within the order's band. Example: with an order
            // band of -0.3 to +1.0, a plate minimum of -0.5 fails here, and a plate maximum of
            // +1.2 fails in the next branch.
            if (ConverDataToDecimal(prP_PLATE.THK_TOL_MIN) < ConverDataToDecimal(prorde.THK_TOL_MIN))
            {
                var strSurFas2 = new COM_DATA();
                strSurFas2.PLATE_NO = prP_PLATE.PLATE_NO;
                strSurFas2.ORD_NO = prorde.ORD_NO;
                strSurFas2.ORD_ITEM = prorde.ORD_ITEM;
                strSurFas2.Thk = "1"; //厚度偏差
                gCOM_DATA.Add(strSurFas2);
                return false;
            }
            else if (ConverDataToDecimal(prP_PLATE.THK_TOL_MAX) > ConverDataToDecimal(prorde.THK_TOL_MAX))
            {
                var strSurFas2 = new COM_DATA();
                strSurFas2.PLATE_NO = prP_PLATE.PLATE_NO;
                strSurFas2.ORD_NO = prorde.ORD_NO;
                strSurFas2.ORD_ITEM = prorde.ORD_ITEM;
                strSurFas2.Thk = "1"; //厚度偏差
                gCOM_DATA.Add(strSurFas2);
                return false;
            }
            else
            {
                // Equal limits pass, because both comparisons are strict.
                return true;
            }
        }

        /// <summary>
        /// 检查库存
        /// </summary>
        public static bool ChkWar(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorde)
        {
            // A rule row applies when its SUB_KND equals the plate's current SUB_FULL and its
            // warehouse class text contains the plate's CUR_INV. The order's delivery date must
            // also fall between today plus BEF_DEL_DIFF days and today plus AFT_DEL_DIFF days.
            // Dates are compared as yyyyMMdd numbers, which keeps calendar order. Example: BEF -5
            // and AFT 10 accept a delivery from five days ago up to ten days ahead. Because
            // earlier checks may have set SUB_FULL to "P", the rows that can match depend on which
            // checks ran before this one.
            var mm = gltWarDiffDays.Where(p => p.SUB_KND == prP_PLATE.SUB_FULL && p.WAREH_MANAGE_CLASS.ToString().Contains(prP_PLATE.CUR_INV) && ConverDataToDecimal(prorde.DEL_TO_DATE) >= ConverDataToDecimal(DateTime.Now.AddDays(Convert.ToDouble(p.BEF_DEL_DIFF)).ToString("yyyyMMdd")) && ConverDataToDecimal(prorde.DEL_TO_DATE) <= ConverDataToDecimal(DateTime.Now.AddDays(Convert.ToDouble(p.AFT_DEL_DIFF)).ToString("yyyyMMdd"))).ToList();

            // No applicable rule means the stock timing does not suit this order.
            if (mm.Count == 0)
            {
                var strSurFas2 = new COM_DATA();
                strSurFas2.PLATE_NO = prP_PLATE.PLATE_NO;
                strSurFas2.ORD_NO = prorde.ORD_NO;
                strSurFas2.ORD_ITEM = prorde.ORD_ITEM;
                strSurFas2.War = "1"; //库存
                gCOM_DATA.Add(strSurFas2);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 检查内部探伤
        /// </summary>
        public static bool ChkFlawCom(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorder)
        {
            // An order with no flaw-test code passes without looking at the plate.
            if (!string.IsNullOrEmpty(prorder.UST_FL))
            {
                // The order code "X" accepts any plate result.
                if (ConverDataToString(prorder.UST_FL) == "X")
                {
                    return true;
                }
                if (!string.IsNullOrEmpty(prP_PLATE.UST_FL))
                {
                    // Identical codes pass whatever their length.
                    if (ConverDataToString(prorder.UST_FL) == ConverDataToString(prP_PLATE.UST_FL))
                    {
                        return true;
                    }
                    // Four-character codes are read as a two-letter class followed by two
                    // single-digit grades.
                    if (ConverDataToString(prorder.UST_FL).Length == 4 && ConverDataToString(prP_PLATE.UST_FL).Length == 4)
                    {
                        // Order classes "AA" and "NN" accept a plate in either of those two
                        // classes, and both grade digits are then compared.
                        if (ConverDataToString(prorder.UST_FL).Substring(0, 2) == "AA" || ConverDataToString(prorder.UST_FL).Substring(0, 2) == "NN")
                        {
                            if (ConverDataToString(prP_PLATE.UST_FL).Substring(0, 2) == "AA" || ConverDataToString(prP_PLATE.UST_FL).Substring(0, 2) == "NN")
                            {
                                if (CheckNUM(ConverDataToString(prorder.UST_FL).Substring(2, 1))
                                    && CheckNUM(ConverDataToString(prorder.UST_FL).Substring(3, 1))
                                    && CheckNUM(ConverDataToString(prP_PLATE.UST_FL).Substring(2, 1))
                                    && CheckNUM(ConverDataToString(prP_PLATE.UST_FL).Substring(3, 1)))
                                {
                                    // The plate passes only when each of its digits is no higher
                                    // than the order's digit in the same position. Example: order
                                    // "AA32" accepts plate "NN21" (3≥2, 2≥1) but rejects "AA41"
                                    // (4>3).
                                    if (ConverDataToDecimal(ConverDataToString(prorder.UST_FL).Substring(2, 1)) >= ConverDataToDecimal(ConverDataToString(prP_PLATE.UST_FL).Substring(2, 1)) && ConverDataToDecimal(ConverDataToString(prorder.UST_FL).Substring(3, 1)) >= ConverDataToDecimal(ConverDataToString(prP_PLATE.UST_FL).Substring(3, 1)))
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        var strSurFasE = new COM_DATA();
                                        strSurFasE.PLATE_NO = prP_PLATE.PLATE_NO;
                                        strSurFasE.ORD_NO = prorder.ORD_NO;
                                        strSurFasE.ORD_ITEM = prorder.ORD_ITEM;
                                        strSurFasE.Flaw = "1"; //内部探伤
                                        gCOM_DATA.Add(strSurFasE);
                                        return false;
                                    }

                                }
                            }
                        }
                        else
                        {
                            // For any other order class, the plate's two-letter class must match
                            // it exactly before the digits are compared the same way.
                            if (ConverDataToString(prorder.UST_FL).Substring(0, 2) == ConverDataToString(prP_PLATE.UST_FL).Substring(0, 2))
                            {
                                if (CheckNUM(ConverDataToString(prorder.UST_FL).Substring(2, 1))
                                    && CheckNUM(ConverDataToString(prorder.UST_FL).Substring(3, 1))
                                    && CheckNUM(ConverDataToString(prP_PLATE.UST_FL).Substring(2, 1))
                                    && CheckNUM(ConverDataToString(prP_PLATE.UST_FL).Substring(3, 1)))
                                {
                                    if (ConverDataToDecimal(ConverDataToString(prorder.UST_FL).Substring(2, 1)) >= ConverDataToDecimal(ConverDataToString(prP_PLATE.UST_FL).Substring(2, 1)) && ConverDataToDecimal(ConverDataToString(prorder.UST_FL).Substring(3, 1)) >= ConverDataToDecimal(ConverDataToString(prP_PLATE.UST_FL).Substring(3, 1)))
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        var strSurFac = new COM_DATA();
                                        strSurFac.PLATE_NO = prP_PLATE.PLATE_NO;
                                        strSurFac.ORD_NO = prorder.ORD_NO;
                                        strSurFac.ORD_ITEM = prorder.ORD_ITEM;
                                        strSurFac.Flaw = "1"; //内部探伤
                                        gCOM_DATA.Add(strSurFac);
                                        return false;
                                    }

                                }
                            }
                            else
                            {
                                var strSurFa = new COM_DATA();
                                strSurFa.PLATE_NO = prP_PLATE.PLATE_NO;
                                strSurFa.ORD_NO = prorder.ORD_NO;
                                strSurFa.ORD_ITEM = prorder.ORD_ITEM;
                                strSurFa.Flaw = "1"; //内部探伤
                                gCOM_DATA.Add(strSurFa);
                                return false;
                            }
                        }
                    }
                    // Cases that reach here without a decision fail when the order code has four
                    // characters: a plate class outside AA/NN, a non-digit grade, or a plate code
                    // of another length. An unequal order code of any other length falls through
                    // and passes at the end.
                    if (ConverDataToString(prorder.UST_FL).Length == 4)
                    {
                        var strSurFaN = new COM_DATA();
                        strSurFaN.PLATE_NO = prP_PLATE.PLATE_NO;
                        strSurFaN.ORD_NO = prorder.ORD_NO;
                        strSurFaN.ORD_ITEM = prorder.ORD_ITEM;
                        strSurFaN.Flaw = "1"; //内部探伤
                        gCOM_DATA.Add(strSurFaN);
                        return false;
                    }
                }
                else
                {
                    // A plate with no flaw-test result is marked partial with a flaw-test tag but
                    // passes, so it stays a candidate.
                    if (string.IsNullOrEmpty(prP_PLATE.UST_FL))
                    {
                        prP_PLATE.SUB_FULL = "P";
                        prP_PLATE.SUB_LACK_CON = prP_PLATE.SUB_LACK_CON + "/探伤";
                        return true;
                    }
                    else if (ConverDataToString(prP_PLATE.UST_FL) == "X")
                    {
                        prP_PLATE.SUB_FULL = "P";
                        prP_PLATE.SUB_LACK_CON = prP_PLATE.SUB_LACK_CON + "/探伤";
                        return true;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 判断空是否为数字
        /// </summary>
        public static bool CheckNUM(string str)
        {
            //如果数字为空
            if (str == string.Empty || str == null) return false;
            // Decimal.Parse follows the current culture's number format, and any parse error is
            // treated as not numeric.
            try
            {
                var ss = Decimal.Parse(str);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查热处理
        /// </summary>
        public static bool ChkHeatCom(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorder)
        {
            // The three heat-treatment slots are checked in turn by the same rule. An empty order
            // slot is skipped, and an empty plate slot marks the plate partial with that slot's
            // tag and continues. Different values fail at once, so partial tags added for earlier
            // slots stay on the plate even when a later slot fails.
            if (!string.IsNullOrEmpty(prorder.HTM_METH1))
            {
                if (!string.IsNullOrEmpty(prP_PLATE.HTM_RLT_METH1))
                {
                    if (prorder.HTM_METH1 != prP_PLATE.HTM_RLT_METH1)
                    {
                        var dr = new COM_DATA();
                        dr.PLATE_NO = prP_PLATE.PLATE_NO;
                        dr.ORD_NO = prorder.ORD_NO;
                        dr.ORD_ITEM = prorder.ORD_ITEM;
                        // The Heat text records whether each of the two values was empty, not the
                        // values themselves.
                        dr.Heat = string.Format("order.HTM_METH1={0};P_PLATE.HTM_RLT_METH1={1}", string.IsNullOrEmpty(prorder.HTM_METH1), string.IsNullOrEmpty(prP_PLATE.HTM_RLT_METH1)); //热处理1
                        gCOM_DATA.Add(dr);
                        return false;
                    }
                }
                else
                {
                    prP_PLATE.SUB_LACK_CON = prP_PLATE.SUB_LACK_CON + "/热处理1";
                    prP_PLATE.SUB_FULL = "P";
                }
            }
            if (!string.IsNullOrEmpty(prorder.HTM_METH2))
            {
                if (!string.IsNullOrEmpty(prP_PLATE.HTM_RLT_METH2))
                {
                    if (prorder.HTM_METH2 != prP_PLATE.HTM_RLT_METH2)
                    {
                        var dr = new COM_DATA();
                        dr.PLATE_NO = prP_PLATE.PLATE_NO;
                        dr.ORD_NO = prorder.ORD_NO;
                        dr.ORD_ITEM = prorder.ORD_ITEM;
                        dr.Heat = string.Format("order.HTM_METH2={0};P_PLATE.HTM_RLT_METH2={1}", string.IsNullOrEmpty(prorder.HTM_METH2), string.IsNullOrEmpty(prP_PLATE.HTM_RLT_METH2)); //热处理2
                        gCOM_DATA.Add(dr);
                        return false;
                    }
                }
                else
                {
                    prP_PLATE.SUB_LACK_CON = prP_PLATE.SUB_LACK_CON + "/热处理2";
                    prP_PLATE.SUB_FULL = "P";
                }
            }
            if (!string.IsNullOrEmpty(prorder.HTM_METH3))
            {
                if (!string.IsNullOrEmpty(prP_PLATE.HTM_RLT_METH3))
                {
                    if (prorder.HTM_METH3 != prP_PLATE.HTM_RLT_METH3)
                    {
                        var dr = new COM_DATA();
                        dr.PLATE_NO = prP_PLATE.PLATE_NO;
                        dr.ORD_NO = prorder.ORD_NO;
                        dr.ORD_ITEM = prorder.ORD_ITEM;
                        dr.Heat = string.Format("order.HTM_METH3={0};P_PLATE.HTM_RLT_METH3={1}", string.IsNullOrEmpty(prorder.HTM_METH3), string.IsNullOrEmpty(prP_PLATE.HTM_RLT_METH3)); //热处理3
                        gCOM_DATA.Add(dr);
                        return false;
                    }
                }
                else
                {
                    prP_PLATE.SUB_LACK_CON = prP_PLATE.SUB_LACK_CON + "/热处理3";
                    prP_PLATE.SUB_FULL = "P";
                }
            }
            return true;
        }

        /// <summary>
        /// 检查拼板要求
        /// </summary>
        /// <returns></returns>
        public static bool ChkPlatCom(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorder)
        {
            return true;
        }

        /// <summary>
        /// 检查包装要求
        /// </summary>
        /// <returns></returns>
        public static bool ChkPackCom(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorder)
        {
            return true;
        }

        /// <summary>
        /// 检查用途
        /// </summary>
        /// <returns></returns>
        public static bool ChkUseCom(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorder)
        {
            return true;
        }

        /// <summary>
        /// 检查切边
        /// </summary>
        public static bool ChkCutCom(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorder)
        {
            // Edge trimming is only checked when the order specifies it. An empty plate value
            // marks the plate partial and passes; otherwise the two values must be equal.
            if (!string.IsNullOrEmpty(prorder.TRIM_FL))
            {
                if (!string.IsNullOrEmpty(prP_PLATE.TRIM_FL))
                {
                    if (prorder.TRIM_FL == prP_PLATE.TRIM_FL)
                    {
                        return true;
                    }
                    else
                    {
                        var dr = new COM_DATA();
                        dr.PLATE_NO = prP_PLATE.PLATE_NO;
                        dr.ORD_NO = prorder.ORD_NO;
                        dr.ORD_ITEM = prorder.ORD_ITEM;
                        dr.Cut = "1"; //切边
                        gCOM_DATA.Add(dr);
                        return false;
                    }
                }
                else
                {
                    prP_PLATE.SUB_LACK_CON = prP_PLATE.SUB_LACK_CON + "/切边";
                    prP_PLATE.SUB_FULL = "P";
                    return true;
                }
            }

            return true;
        }

        /// <summary>
        /// 核算共切
        /// </summary>
        public static bool ChkCalCut(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorder)
        {
            // Fails when the order area divided by the plate area is below 0.85. Example: an order
            // of 2000 × 10000 on a 2200 × 10500 plate gives 20,000,000 / 23,100,000 ≈ 0.866, which
            // passes. A plate with zero width or length makes the decimal division throw.
            if (Convert.ToDecimal(prorder.ORD_WID) * Convert.ToDecimal(prorder.ORD_LEN)
                 / (Convert.ToDecimal(prP_PLATE.WID) * Convert.ToDecimal(prP_PLATE.LEN)) < (Convert.ToDecimal(0.85)))
            {
                var dr = new COM_DATA();
                dr.PLATE_NO = prP_PLATE.PLATE_NO;
                dr.ORD_NO = prorder.ORD_NO;
                dr.ORD_ITEM = prorder.ORD_ITEM;
                dr.Rate = "1";  //利用率
                gCOM_DATA.Add(dr);
                return false;
            }
            else
            {
                // On a pass, the plate gets a single cut at the order's length and width, with
                // direction "H", one piece, and zero loss weight.
                prP_PLATE.SUB_CUT_POS_1 = prorder.ORD_LEN;
                prP_PLATE.SUB_CUT_POS_2 = prorder.ORD_WID;
                // Remnant 1 is the strip beyond the order length, kept at full plate width. In the
                // example above it is 500 × 2200.
                prP_PLATE.SUB_SUR_LEN_1 = Convert.ToString(Convert.ToDecimal(prP_PLATE.LEN) - Convert.ToDecimal(prorder.ORD_LEN));
                prP_PLATE.SUB_SUR_WID_1 = Convert.ToString(prP_PLATE.WID);
                prP_PLATE.SUB_SUR_STA_1 = "1";
                // Remnant 2 is the strip beside the order piece, as long as the order and as wide
                // as the leftover width. In the example above it is 10000 × 200.
                prP_PLATE.SUB_SUR_LEN_2 = Convert.ToString(prorder.ORD_LEN);
                prP_PLATE.SUB_SUR_WID_2 = Convert.ToString(Convert.ToDecimal(prP_PLATE.WID) - Convert.ToDecimal(prorder.ORD_WID));
                prP_PLATE.SUB_SUR_STA_2 = "1";
                prP_PLATE.SUB_DATE = DateTime.Now.ToString();
                prP_PLATE.SUB_NUM = "1";
                prP_PLATE.SUB_DIR = "H";
                // The usable leftover width and length repeat the two remnant differences, and the
                // cut point sits at the order length across the full plate width.
                prP_PLATE.SUB_US_WID = Convert.ToString(Convert.ToDecimal(prP_PLATE.WID) - Convert.ToDecimal(prorder.ORD_WID));
                prP_PLATE.SUB_US_LEN = Convert.ToString(Convert.ToDecimal(prP_PLATE.LEN) - Convert.ToDecimal(prorder.ORD_LEN));
                prP_PLATE.SUB_CUT_X = Convert.ToString(prorder.ORD_LEN);
                prP_PLATE.SUB_CUT_Y = Convert.ToString(prP_PLATE.WID);
                prP_PLATE.SUB_LOS_WGT = "0";
                return true;
            }
        }
    }
}
