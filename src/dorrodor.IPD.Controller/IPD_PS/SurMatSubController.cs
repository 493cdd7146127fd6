/*
 * Holds static checks that decide whether a plate can serve an order item. ChkCalDoubleCut tests
 * whether two order-sized pieces fit on the plate with enough yield. On failure it appends a
 * record to the shared gCOM_DATA list; on success it writes the cut layout back onto the plate.
 * Each ChkPhy* method reads the order's requirement row and the plate sample's test row from
 * shared static lists (gQP_QLTY_MATR_*, gQP_TEST_RSLT_*), which are read but never filled here. No
 * requirement passes; no test data also passes but marks the plate partial; otherwise any value
 * outside a configured bound returns false.
 */
using dorrodor.IPD.Entity.IpdPs;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;

namespace dorrodor.IPD.Controller.IPD_PS
{
    public partial class SurMatSubController : ApiController
    {
        /// <summary>
        /// 判断切二条整板
        /// </summary>
        /// <param name="prP_PLATE"></param>
        /// <param name="prorder"></param>
        /// <returns></returns>
        public static bool ChkCalDoubleCut(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorder)
        {
            // Chooses the layout. If the plate holds two order lengths end to end, both pieces go
            // along the length (direction "H"). Example: plate LEN 5200, ORD_LEN 2500 gives 5200
            // >= 5000, so this branch. Otherwise the other branch lays the two pieces side by side
            // across the width; it is entered only because this test failed.
            if (Convert.ToDecimal(prP_PLATE.LEN) >= 2 * Convert.ToDecimal(prorder.ORD_LEN))    // 纵切
            {
                // Yield test: the area of two order pieces divided by the plate area must reach
                // 0.85. Example: order 2000x2500 on plate 2200x6000 gives 10,000,000 / 13,200,000
                // = 0.758, which is rejected. On plate 2100x5200 it gives 10,000,000 / 10,920,000
                // = 0.916, which passes. A plate width or length of zero makes the decimal
                // division throw DivideByZeroException.
                if ((Convert.ToDecimal(prorder.ORD_WID) * Convert.ToDecimal(prorder.ORD_LEN) * 2 / (Convert.ToDecimal(prP_PLATE.WID) * Convert.ToDecimal(prP_PLATE.LEN))) < Convert.ToDecimal(0.85))
                {
                    // A rejection is recorded against plate, order and item with Rate "2" in the
                    // shared static gCOM_DATA list, and the plate itself is left untouched. Each
                    // rejected call appends a new entry, so calling again with the same pair adds
                    // a duplicate.
                    COM_DATA lDATA = new COM_DATA();
                    lDATA.PLATE_NO = prP_PLATE.PLATE_NO;
                    lDATA.ORD_NO = prorder.ORD_NO;
                    lDATA.ORD_ITEM = prorder.ORD_ITEM;
                    lDATA.Rate = "2";
                    gCOM_DATA.Add(lDATA);
                    return false;
                }
                // From here the plate's SUB_* fields are overwritten with the layout. Cut
                // positions copy the order length and width as given. Remnant 1 is (plate length
                // minus one order length) by full plate width. Remnant 2 is one order length by
                // (plate width minus order width). With plate 2100x5200 and order 2000x2500,
                // remnant 1 is 2700x2100 and remnant 2 is 2500x100.
                prP_PLATE.SUB_CUT_POS_1 = prorder.ORD_LEN;
                prP_PLATE.SUB_CUT_POS_2 = prorder.ORD_WID;
                // 定尺1条
                prP_PLATE.SUB_SUR_LEN_1 = Convert.ToString(Convert.ToDecimal(prP_PLATE.LEN) - Convert.ToDecimal(prorder.ORD_LEN));
                prP_PLATE.SUB_SUR_WID_1 = Convert.ToString(prP_PLATE.WID);
                prP_PLATE.SUB_SUR_STA_1 = "1";
                // 定尺2条
                prP_PLATE.SUB_SUR_LEN_2 = Convert.ToString(prorder.ORD_LEN);
                prP_PLATE.SUB_SUR_WID_2 = Convert.ToString(Convert.ToDecimal(prP_PLATE.WID) - Convert.ToDecimal(prorder.ORD_WID));
                prP_PLATE.SUB_SUR_STA_2 = "1";
                // The timestamp is the local time, formatted by the current culture's default
                // DateTime.ToString pattern.
                prP_PLATE.SUB_DATE = System.DateTime.Now.ToString();
                // Two pieces are cut. "H" marks the lengthwise layout; the other branch writes
                // "V".
                prP_PLATE.SUB_NUM = "2";
                prP_PLATE.SUB_DIR = "H";
                // The unused strip is one order width narrower than the plate and two order
                // lengths shorter. The cut block spans two order lengths by the full plate width.
                // For plate 2100x5200 and order 2000x2500: US_WID 100, US_LEN 200, CUT_X 5000,
                // CUT_Y 2100.
                prP_PLATE.SUB_US_WID = Convert.ToString(Convert.ToDecimal(prP_PLATE.WID) - Convert.ToDecimal(prorder.ORD_WID));
                prP_PLATE.SUB_US_LEN = Convert.ToString(Convert.ToDecimal(prP_PLATE.LEN) - 2 * Convert.ToDecimal(prorder.ORD_LEN));
                prP_PLATE.SUB_CUT_X = Convert.ToString((Convert.ToDecimal(prorder.ORD_LEN) * 2));
                prP_PLATE.SUB_CUT_Y = Convert.ToString(prP_PLATE.WID);
                // No loss weight is computed; the field is always set to "0" on success.
                prP_PLATE.SUB_LOS_WGT = "0";
            }
            else  // 横切
            {
                // Uses the same 0.85 yield ratio as the lengthwise branch, with the factors in a
                // different order. Example: order 2000x2500 on plate 4100x2600 gives 10,000,000 /
                // 10,660,000 = 0.938, which passes.
                if ((Convert.ToDecimal(prorder.ORD_WID) * 2 * Convert.ToDecimal(prorder.ORD_LEN)) / ((Convert.ToDecimal(prP_PLATE.WID) * Convert.ToDecimal(prP_PLATE.LEN))) < Convert.ToDecimal(0.85))
                {
                    // Rejection record, the same as in the lengthwise branch.
                    COM_DATA lCom_DATA = new COM_DATA();
                    lCom_DATA.PLATE_NO = prP_PLATE.PLATE_NO;
                    lCom_DATA.ORD_NO = prorder.ORD_NO;
                    lCom_DATA.ORD_ITEM = prorder.ORD_ITEM;
                    lCom_DATA.Rate = "2";
                    gCOM_DATA.Add(lCom_DATA);
                    return false;
                }
                // The cut positions and both remnants use exactly the same formulas as the
                // lengthwise branch. Only direction, unused strip and cut block differ below.
                prP_PLATE.SUB_CUT_POS_1 = prorder.ORD_LEN;
                prP_PLATE.SUB_CUT_POS_2 = prorder.ORD_WID;
                // 定尺1条
                prP_PLATE.SUB_SUR_LEN_1 = Convert.ToString(Convert.ToDecimal(prP_PLATE.LEN) - Convert.ToDecimal(prorder.ORD_LEN));
                prP_PLATE.SUB_SUR_WID_1 = Convert.ToString(prP_PLATE.WID);
                prP_PLATE.SUB_SUR_STA_1 = "1";
                // 定尺2条
                prP_PLATE.SUB_SUR_LEN_2 = Convert.ToString(prorder.ORD_LEN);
                prP_PLATE.SUB_SUR_WID_2 = Convert.ToString(Convert.ToDecimal(prP_PLATE.WID) - Convert.ToDecimal(prorder.ORD_WID));
                prP_PLATE.SUB_SUR_STA_2 = "1";
                prP_PLATE.SUB_DATE = System.DateTime.Now.ToString();
                prP_PLATE.SUB_NUM = "2";
                prP_PLATE.SUB_DIR = "V";
                // Here the two widths are subtracted from the plate width and one length from the
                // plate length. The cut block is one order length by two order widths. For plate
                // 4100x2600 and order 2000x2500: US_WID 100, US_LEN 100, CUT_X 2500, CUT_Y 4000.
                prP_PLATE.SUB_US_WID = Convert.ToString(Convert.ToDecimal(prP_PLATE.WID) - 2 * Convert.ToDecimal(prorder.ORD_WID));
                prP_PLATE.SUB_US_LEN = Convert.ToString(Convert.ToDecimal(prP_PLATE.LEN) - Convert.ToDecimal(prorder.ORD_LEN));
                prP_PLATE.SUB_CUT_X = Convert.ToString(Convert.ToDecimal(prorder.ORD_LEN));
                prP_PLATE.SUB_CUT_Y = Convert.ToString(Convert.ToDecimal(prorder.ORD_WID) * 2);
                prP_PLATE.SUB_LOS_WGT = "0";
            }
            // True means the yield test passed and the plate's SUB_* fields now describe the
            // two-piece layout.
            return true;
        }


        /// <summary>
        /// 物理性能判断
        /// </summary>
        /// <param name="prP_PLATE"></param>
        /// <param name="prorder"></param>
        /// <returns></returns>
        public static bool ChkPhyHA(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorder)
        {
            // Requirement rows are matched on both order number and order item. The empty list
            // created first is replaced at once by the query result.
            List<QP_QLTY_MATR_HA> lQUAL = new List<QP_QLTY_MATR_HA>();
            lQUAL = gQP_QLTY_MATR_HA.Where(p => p.ORD_NO == prorder.ORD_NO && p.ORD_ITEM == prorder.ORD_ITEM).ToList();

            List<QP_TEST_RSLT_HA> lVAL = new List<QP_TEST_RSLT_HA>();   //相应物理性能实绩值
            // Test rows are matched only on the plate's sample number, so every plate sharing a
            // sample shares its results.
            lVAL = gQP_TEST_RSLT_HA.Where(p => p.SMP_NO == prP_PLATE.SMP_NO).ToList();

            //需要判断物理性能，但是却没有取到物理性能实绩值或没有规格要求
            if (lQUAL.Count == 0)
                return true;
            else if (lVAL.Count == 0)
            {
                // Missing test data does not reject the plate. It marks SUB_FULL "P" and appends a
                // tag to SUB_LACK_CON. Each such call appends the tag again, so repeated checks on
                // one plate repeat it.
                prP_PLATE.SUB_FULL = "P";
                prP_PLATE.SUB_LACK_CON = prP_PLATE.SUB_LACK_CON + "/物理性能HA"; 
                return true;
            }
            else
            {
                //屈服强度，MIN判断
                if (ConverDataToDecimal(lQUAL[0].YP_MIN) != 0)
                {
                    // Only the first row of each list is compared. A bound that converts to zero
                    // counts as "no limit" and its check is skipped. Example: YP_MIN 355 with
                    // YP_RST 340 returns false, while YP_MIN 0 skips the check.
                    if (ConverDataToDecimal(lVAL[0].YP_RST) < ConverDataToDecimal(lQUAL[0].YP_MIN))
                    {
                        return false;
                    }
                }

                //屈服强度，MAX判断
                if (ConverDataToDecimal(lQUAL[0].YP_MAX) != 0)
                {
                    // The comparisons are strict, so a result equal to the bound passes. The first
                    // failing property returns at once and the later ones are not examined.
                    if (ConverDataToDecimal(lVAL[0].YP_RST) > ConverDataToDecimal(lQUAL[0].YP_MAX))
                    {
                        return false;
                    }
                }

                //抗拉强度MIN判断
                if (ConverDataToDecimal(lQUAL[0].TS_MIN) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].TS_RST) < ConverDataToDecimal(lQUAL[0].TS_MIN))
                    {
                        return false;
                    }
                }        

                //抗拉强度MAX判断
                if (ConverDataToDecimal(lQUAL[0].TS_MAX) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].TS_RST) > ConverDataToDecimal(lQUAL[0].TS_MAX))
                    {
                        return false;
                    }
                }      
             

                //断面收缩率MIN判断
                if (ConverDataToDecimal(lQUAL[0].RA_MIN) != 0)
                {
                    // Reduction of area is checked on the averaged result field RA_RST_AVE, not a
                    // single reading.
                    if (ConverDataToDecimal(lVAL[0].RA_RST_AVE) < ConverDataToDecimal(lQUAL[0].RA_MIN))
                    {
                        return false;
                    }
                }

                //断面收缩率MAX判断
                if (ConverDataToDecimal(lQUAL[0].RA_MAX) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].RA_RST_AVE) > ConverDataToDecimal(lQUAL[0].RA_MAX))
                    {
                        return false;
                    }
                }          

                //伸长率MIN判断
                if (ConverDataToDecimal(lQUAL[0].EL_MIN) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].EL_RST) < ConverDataToDecimal(lQUAL[0].EL_MIN))
                    {
                        return false;
                    }
                } 

                //伸长率MAX判断
                if (ConverDataToDecimal(lQUAL[0].EL_MAX) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].EL_RST) > ConverDataToDecimal(lQUAL[0].EL_MAX))
                    {
                        return false;
                    }
                } 

                //钢板表面宽度的方向伸长率  MIN判断
                if (ConverDataToDecimal(lQUAL[0].SNPP_EL_MIN) != 0)
                {
                    // Each directional elongation (SNPP, SG, SP) has its own result field and its
                    // own min/max pair, checked independently.
                    if (ConverDataToDecimal(lVAL[0].SNPP_EL_RST) < ConverDataToDecimal(lQUAL[0].SNPP_EL_MIN))
                    {
                        return false;
                    }
                } 

                //钢板表面宽度的方向伸长率  MAX判断
                if (ConverDataToDecimal(lQUAL[0].SNPP_EL_MAX) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].SNPP_EL_RST) > ConverDataToDecimal(lQUAL[0].SNPP_EL_MAX))
                    {
                        return false;
                    }
                }             

                //钢板表面腹板方向伸长率MIN判断
                if (ConverDataToDecimal(lQUAL[0].SG_EL_MIN) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].SG_EL_RST) < ConverDataToDecimal(lQUAL[0].SG_EL_MIN))
                    {
                        return false;
                    }
                }

                //钢板表面腹板方向伸长率  MAX判断
                if (ConverDataToDecimal(lQUAL[0].SG_EL_MAX) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].SG_EL_RST) > ConverDataToDecimal(lQUAL[0].SG_EL_MAX))
                    {
                        return false;
                    }
                }                

                //钢板表面的翼板方向伸长率  MIN判断
                if (ConverDataToDecimal(lQUAL[0].SP_EL_MIN) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].SP_EL_RST) < ConverDataToDecimal(lQUAL[0].SP_EL_MIN))
                    {
                        return false;
                    }
                }  

                //钢板表面的翼板方向伸长率  MAX判断
                if (ConverDataToDecimal(lQUAL[0].SP_EL_MAX) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].SP_EL_RST) > ConverDataToDecimal(lQUAL[0].SP_EL_MAX))
                    {
                        return false;
                    }
                }              

                //屈服点伸长率 MIN判断  
                if (ConverDataToDecimal(lQUAL[0].YR_MIN) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].YR_RST) < ConverDataToDecimal(lQUAL[0].YR_MIN))
                    {
                        return false;
                    }
                }

                //屈服点伸长率 MAX判断  
                if (ConverDataToDecimal(lQUAL[0].YR_MAX) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].YR_RST) > ConverDataToDecimal(lQUAL[0].YR_MAX))
                    {
                        return false;
                    }
                }             

                //厚度方向断面收缩率MIN判断
                if (ConverDataToDecimal(lQUAL[0].ZRA_AVE_MIN) != 0)
                {
                    // Through-thickness reduction has only a minimum, and it is checked on the
                    // average ZRA_RST_AVE.
                    if (ConverDataToDecimal(lVAL[0].ZRA_RST_AVE) < ConverDataToDecimal(lQUAL[0].ZRA_AVE_MIN))
                    {
                        return false;
                    }
                }
                
                //均匀伸长率 MIN判断
                if (ConverDataToDecimal(lQUAL[0].UEL_MIN) != 0)
                {
                    // Uniform elongation reads UEL_VAL, not a *_RST field like the other
                    // properties.
                    if (ConverDataToDecimal(lVAL[0].UEL_VAL) < ConverDataToDecimal(lQUAL[0].UEL_MIN))
                    {
                        return false;
                    }
                }

                //均匀伸长率 MAX判断
                if (ConverDataToDecimal(lQUAL[0].UEL_MAX) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].UEL_VAL) > ConverDataToDecimal(lQUAL[0].UEL_MAX))
                    {
                        return false;
                    }
                }             

                //时效值MIN判断
                if (ConverDataToDecimal(lQUAL[0].RMA_MIN) != 0)
                {
                    // Ageing value has only a minimum. Reaching the final return means every
                    // nonzero bound was met.
                    if (ConverDataToDecimal(lVAL[0].RMA_RST) < ConverDataToDecimal(lQUAL[0].RMA_MIN))
                    {
                        return false;
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// HC型物理性能
        /// </summary>
        /// <param name="prP_PLATE"></param>
        /// <param name="prorder"></param>
        /// <returns></returns>
        public static bool ChkPhyHC(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorder)
        {
            List<QP_QLTY_MATR_HC> lQUAL = new List<QP_QLTY_MATR_HC>();
            // Same lookup and missing-data handling as the HA check, but on the HC requirement and
            // result lists.
            lQUAL = gQP_QLTY_MATR_HC.Where(p => p.ORD_NO == prorder.ORD_NO && p.ORD_ITEM == prorder.ORD_ITEM).ToList();

            List<QP_TEST_RSLT_HC> lVAL = new List<QP_TEST_RSLT_HC>();   //相应物理性能实绩值
            lVAL = gQP_TEST_RSLT_HC.Where(p => p.SMP_NO == prP_PLATE.SMP_NO).ToList();

            //需要判断物理性能，但是却没有取到物理性能实绩值或没有规格要求
            if (lQUAL.Count == 0)
                return true;
            else if (lVAL.Count == 0)
            {
                prP_PLATE.SUB_FULL = "P";
                // The tag names the HC group, so SUB_LACK_CON shows which test groups were missing
                // for this plate.
                prP_PLATE.SUB_LACK_CON = prP_PLATE.SUB_LACK_CON + "/物理性能HC";
                return true;
            }
            else
            {
                //如果质量要求有写方向 ,与实绩方向一致才判断
                //冲击 MIN判断
                if (ConverDataToString(lQUAL[0].IMPACT_DIR) != string.Empty)
                {
                    // Impact results count only when the requirement names a direction and the
                    // result has the same direction string. A mismatch skips the block and the
                    // plate passes this part.
                    if (ConverDataToString(lVAL[0].IMPACT_DIR) == ConverDataToString(lQUAL[0].IMPACT_DIR))
                    {
                        // Only tests run at or below the required temperature are judged. Example:
                        // required -20, tested -40 gives -40 <= -20, so the values are checked; a
                        // test at 0 is skipped.
                        if (ConverDataToDecimal(lVAL[0].IMPACT_TMP) <= ConverDataToDecimal(lQUAL[0].IMPACT_TMP))
                        {
                            // This minimum has no zero skip. A requirement that converts to zero
                            // fails only a negative average.
                            if (ConverDataToDecimal(lVAL[0].IMPACT_RST_AVE) < ConverDataToDecimal(lQUAL[0].IMPACT_MIN_MIN))
                            {
                                return false;
                            }

                            // The impact rate must lie inside the inclusive range from
                            // IMPACT_RATE_MIN to IMPACT_RATE_MAX.
                            if (ConverDataToDecimal(lVAL[0].IMPACT_RATE_RST) < ConverDataToDecimal(lQUAL[0].IMPACT_RATE_MIN) ||
                                ConverDataToDecimal(lVAL[0].IMPACT_RATE_RST) > ConverDataToDecimal(lQUAL[0].IMPACT_RATE_MAX))
                            {
                                return false;
                            }

                            if (ConverDataToDecimal(lVAL[0].IMPACT_RST_AVE) < ConverDataToDecimal(lQUAL[0].IMPACT_MIN_MIN))
                            {
                                return false;
                            }

                        }
                    }
                }

                /*切割方向冲击实绩值判定*/
                //如果质量要求有写方向 ,与实绩方向一致才判断
                //冲击 MIN判断
                if (ConverDataToString(lQUAL[0].TIM_IMPACT_DIR) != string.Empty)
                {
                    // The TIM_ block repeats the same direction, temperature, average and rate
                    // logic on separate fields. Both blocks must pass for the method to return
                    // true.
                    if (ConverDataToString(lVAL[0].TIM_IMPACT_DIR) == ConverDataToString(lQUAL[0].TIM_IMPACT_DIR))
                    {
                        if (ConverDataToDecimal(lVAL[0].TIM_IMPACT_TMP) <= ConverDataToDecimal(lQUAL[0].TIM_IMPACT_TMP))
                        {
                            if (ConverDataToDecimal(lVAL[0].TIM_IMPACT_RST_AVE) < ConverDataToDecimal(lQUAL[0].TIM_IMPACT_MIN_MIN))
                            {
                                return false;
                            }

                            if (ConverDataToDecimal(lVAL[0].TIM_IMPACT_RATE_RST) < ConverDataToDecimal(lQUAL[0].TIM_IMPACT_RATE_MIN) ||
                                ConverDataToDecimal(lVAL[0].TIM_IMPACT_RATE_RST) > ConverDataToDecimal(lQUAL[0].TIM_IMPACT_RATE_MAX))
                            {
                                return false;
                            }

                            if (ConverDataToDecimal(lVAL[0].TIM_IMPACT_RST_AVE) < ConverDataToDecimal(lQUAL[0].TIM_IMPACT_MIN_MIN))
                            {
                                return false;
                            }

                        }
                    }
                }
            }
            // True when no requirement row exists, when no test row exists, or when every
            // applicable impact check passed.
            return true;
        }

        /// <summary>
        /// HD型物理性能
        /// </summary>
        /// <param name="prP_PLATE"></param>
        /// <param name="prorder"></param>
        /// <returns></returns>
        public static bool ChkPhyHD(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorder)
        {
            List<QP_QLTY_MATR_HD> lQUAL = new List<QP_QLTY_MATR_HD>();
            // Hardness requirements and results are looked up the same way as the other groups.
            lQUAL = gQP_QLTY_MATR_HD.Where(p => p.ORD_NO == prorder.ORD_NO && p.ORD_ITEM == prorder.ORD_ITEM).ToList();

            List<QP_TEST_RSLT_HD> lVAL = new List<QP_TEST_RSLT_HD>();   //相应物理性能实绩值
            lVAL = gQP_TEST_RSLT_HD.Where(p => p.SMP_NO == prP_PLATE.SMP_NO).ToList();

            //需要判断物理性能，但是却没有取到物理性能实绩值或没有规格要求
            if (lQUAL.Count == 0)
                return true;
            else if (lVAL.Count == 0)
            {
                prP_PLATE.SUB_FULL = "P";
                // Tag for missing HD results; the plate is marked partial but not rejected.
                prP_PLATE.SUB_LACK_CON = prP_PLATE.SUB_LACK_CON + "/物理性能HD";
                return true;
            }
            else
            {
                //硬度 MIN判断
                if (ConverDataToDecimal(lVAL[0].HARD_RST) < ConverDataToDecimal(lQUAL[0].HARD_MIN))
                {
                    // The hardness minimum is compared without a zero skip, so a minimum that
                    // converts to zero passes any non-negative result. The maximum below is
                    // skipped when zero.
                    return false;
                }

                //硬度 MAX判断
                if (ConverDataToDecimal(lQUAL[0].HARD_MAX) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].HARD_RST) > ConverDataToDecimal(lQUAL[0].HARD_MAX))
                    {
                        return false;
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// HE型物理性能
        /// </summary>
        /// <param name="prP_PLATE"></param>
        /// <param name="prorder"></param>
        /// <returns></returns>
        public static bool ChkPhyHE(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorder)
        {
            List<QP_QLTY_MATR_HE> lQUAL = new List<QP_QLTY_MATR_HE>();
            // Grain size requirements and results are looked up by order item and sample number.
            lQUAL = gQP_QLTY_MATR_HE.Where(p => p.ORD_NO == prorder.ORD_NO && p.ORD_ITEM == prorder.ORD_ITEM).ToList();

            List<QP_TEST_RSLT_HE> lVAL = new List<QP_TEST_RSLT_HE>();   //相应物理性能实绩值
            lVAL = gQP_TEST_RSLT_HE.Where(p => p.SMP_NO == prP_PLATE.SMP_NO).ToList();

            //需要判断物理性能，但是却没有取到物理性能实绩值或没有规格要求
            if (lQUAL.Count == 0)
                return true;
            else if (lVAL.Count == 0)
            {
                prP_PLATE.SUB_FULL = "P";
                // Tag for missing HE results; the plate is marked partial but not rejected.
                prP_PLATE.SUB_LACK_CON = prP_PLATE.SUB_LACK_CON + "/物理性能HE";
                return true;
            }
            else
            {
                //晶粒度 MIN判断
                if (ConverDataToDecimal(lVAL[0].GRAIN_SIZE_RST) < ConverDataToDecimal(lQUAL[0].GRAIN_SIZE_MIN))
                {
                    // Both grain size minimums are compared without a zero skip; only the maximums
                    // treat zero as no limit.
                    return false;
                }

                //晶粒度 MAX判断
                if (ConverDataToDecimal(lQUAL[0].GRAIN_SIZE_MAX) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].GRAIN_SIZE_RST) > ConverDataToDecimal(lQUAL[0].GRAIN_SIZE_MAX))
                    {
                        return false;
                    }
                }

                //外表面晶粒度 MIN判断
                if (ConverDataToDecimal(lVAL[0].OST_GRAIN_SIZE_RST) < ConverDataToDecimal(lQUAL[0].OST_GRAIN_SIZE_MIN))
                {
                    // Outer-surface grain size follows the same rule as the main grain size: an
                    // unconditional minimum and a maximum skipped when zero.
                    return false;
                }

                //外表面晶粒度 MAX判断
                if (ConverDataToDecimal(lQUAL[0].OST_GRAIN_SIZE_MAX) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].OST_GRAIN_SIZE_RST) > ConverDataToDecimal(lQUAL[0].OST_GRAIN_SIZE_MAX))
                    {
                        return false;
                    }
                }

                //中心间隙度 MAX判断
                if (ConverDataToDecimal(lQUAL[0].RMV_CAR_MAX) != 0)
                {
                    // This value has only a maximum; a result above it fails.
                    if (ConverDataToDecimal(lVAL[0].RMV_CAR_RST) > ConverDataToDecimal(lQUAL[0].RMV_CAR_MAX))
                    {
                        return false;
                    }
                }

                //中心偏析度 MIN判断
                if (ConverDataToDecimal(lQUAL[0].BELT_STR_GRD) != 0)
                {
                    // The BELT_STR_GRD bound is used as a minimum: a result below the grade fails,
                    // and a grade of zero skips the check.
                    if (ConverDataToDecimal(lVAL[0].BELT_STR_GRD_RST) < ConverDataToDecimal(lQUAL[0].BELT_STR_GRD))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// HF型物理性能
        /// </summary>
        /// <param name="prP_PLATE"></param>
        /// <param name="prorder"></param>
        /// <returns></returns>
        public static bool ChkPhyHF(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorder)
        {
            List<QP_QLTY_MATR_HF> lQUAL = new List<QP_QLTY_MATR_HF>();
            // Drop-weight tear test requirements and results are looked up by order item and
            // sample number.
            lQUAL = gQP_QLTY_MATR_HF.Where(p => p.ORD_NO == prorder.ORD_NO && p.ORD_ITEM == prorder.ORD_ITEM).ToList();

            List<QP_TEST_RSLT_HF> lVAL = new List<QP_TEST_RSLT_HF>();   //相应物理性能实绩值
            lVAL = gQP_TEST_RSLT_HF.Where(p => p.SMP_NO == prP_PLATE.SMP_NO).ToList();

            //需要判断物理性能，但是却没有取到物理性能实绩值或没有规格要求
            if (lQUAL.Count == 0)
                return true;
            else if (lVAL.Count == 0)
            {
                prP_PLATE.SUB_FULL = "P";
                // Tag for missing HF results; the plate is marked partial but not rejected.
                prP_PLATE.SUB_LACK_CON = prP_PLATE.SUB_LACK_CON + "/物理性能HF";
                return true;
            }
            else
            {
                //DWTT SA=85%
                if (ConverDataToDecimal(lVAL[0].DWTT_TMP) <= ConverDataToDecimal(lQUAL[0].DWTT_TMP))
                {
                    // DWTT is judged only when the test temperature is at or below the required
                    // one. Example: required -15, tested -20 checks the average against
                    // DWTT_YP_MIN; a test at -10 is skipped and passes.
                    if (ConverDataToDecimal(lVAL[0].DWTT_YP_RST_AVE) < ConverDataToDecimal(lQUAL[0].DWTT_YP_MIN))
                    {
                        return false;
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// HJ型物理性能
        /// </summary>
        /// <param name="prP_PLATE"></param>
        /// <param name="prorder"></param>
        /// <returns></returns>
        public static bool ChkPhyHJ(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorder)
        {
            List<QP_QLTY_MATR_HJ> lQUAL = new List<QP_QLTY_MATR_HJ>();
            // Inclusion grade requirements and results are looked up by order item and sample
            // number.
            lQUAL = gQP_QLTY_MATR_HJ.Where(p => p.ORD_NO == prorder.ORD_NO && p.ORD_ITEM == prorder.ORD_ITEM).ToList();

            List<QP_TEST_RSLT_HJ> lVAL = new List<QP_TEST_RSLT_HJ>();   //相应物理性能实绩值
            lVAL = gQP_TEST_RSLT_HJ.Where(p => p.SMP_NO == prP_PLATE.SMP_NO).ToList();

            //需要判断物理性能，但是却没有取到物理性能实绩值或没有规格要求
            if (lQUAL.Count == 0)
                return true;
            else if (lVAL.Count == 0)
            {
                prP_PLATE.SUB_FULL = "P";
                // Tag for missing HJ results; the plate is marked partial but not rejected.
                prP_PLATE.SUB_LACK_CON = prP_PLATE.SUB_LACK_CON + "/物理性能HJ";
                return true;
            }
            else
            {
                //等级 MAX判断
                if (ConverDataToDecimal(lQUAL[0].NON_METAL_AGRD1) != 0)
                {
                    // Each of the eight grades (A1 to A4, B1 to B4) is a maximum paired with its
                    // own result field. A grade of zero skips the check. Example: grade 2 with
                    // result 2.5 returns false.
                    if (ConverDataToDecimal(lVAL[0].NON_METAL_ARST1) > ConverDataToDecimal(lQUAL[0].NON_METAL_AGRD1))
                    {
                        return false;
                    }
                }

                //等级 MAX判断
                if (ConverDataToDecimal(lQUAL[0].NON_METAL_AGRD2) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].NON_METAL_ARST2) > ConverDataToDecimal(lQUAL[0].NON_METAL_AGRD2))
                    {
                        return false;
                    }
                }

                //等级 MAX判断
                if (ConverDataToDecimal(lQUAL[0].NON_METAL_AGRD3) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].NON_METAL_ARST3) > ConverDataToDecimal(lQUAL[0].NON_METAL_AGRD3))
                    {
                        return false;
                    }
                }

                //等级 MAX判断
                if (ConverDataToDecimal(lQUAL[0].NON_METAL_AGRD4) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].NON_METAL_ARST4) > ConverDataToDecimal(lQUAL[0].NON_METAL_AGRD4))
                    {
                        return false;
                    }
                }


                //等级 MAX判断
                if (ConverDataToDecimal(lQUAL[0].NON_METAL_BGRD1) != 0)
                {
                    // The B series follows the same rule as the A series. Each index is compared
                    // only with its own grade, never across series.
                    if (ConverDataToDecimal(lVAL[0].NON_METAL_BRST1) > ConverDataToDecimal(lQUAL[0].NON_METAL_BGRD1))
                    {
                        return false;
                    }
                }

                //等级 MAX判断
                if (ConverDataToDecimal(lQUAL[0].NON_METAL_BGRD2) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].NON_METAL_BRST2) > ConverDataToDecimal(lQUAL[0].NON_METAL_BGRD2))
                    {
                        return false;
                    }
                }

                //等级 MAX判断
                if (ConverDataToDecimal(lQUAL[0].NON_METAL_BGRD3) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].NON_METAL_BRST3) > ConverDataToDecimal(lQUAL[0].NON_METAL_BGRD3))
                    {
                        return false;
                    }
                }

                //等级 MAX判断
                if (ConverDataToDecimal(lQUAL[0].NON_METAL_BGRD4) != 0)
                {
                    if (ConverDataToDecimal(lVAL[0].NON_METAL_BRST4) > ConverDataToDecimal(lQUAL[0].NON_METAL_BGRD4))
                    {
                        return false;
                    }
                }

            }
            // True when no requirement row exists, when no test row exists, or when no result
            // exceeds a nonzero grade.
            return true;
        }
    }
}
