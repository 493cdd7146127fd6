/*
 * Builds in-memory substitution records that pair a steel plate with an order item, and turns
 * saved records into fixed-width queue messages. AddTempData appends candidate matches to
 * gTEMP_DATA. SaveData turns a plate, an order and one such TEMP_DATA entry into a SUPERSEDE
 * record. SaveData2 builds one for a fixed two-piece cut and lowers the caller's shortage count.
 * Both append to gSUPERSEDE and add the plate number to ltPlateNo, static collections shared by
 * these methods. ResetData wipes the SUPERSEDE table and blanks the substitution columns of orders
 * and plates in the database, and GetTBDIBKDPDO formats a SUPERSEDE into a queue row, looking up a
 * slab number through GetSlabNo.
 */
using dorrodor.IPD.Controller;
using dorrodor.IPD.Entity.IpdPs;
using log4net;
using SOA.Objects;
using SOA.Persistent;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web.Http;
using dorrodor.IPD.Entity.IPD_PS;

namespace dorrodor.IPD.Controller.IPD_PS
{
    /// <summary>
    /// 替代计划管理
    /// </summary>
    public partial class SurMatSubController : ApiController
    {
        /// <summary>
        /// 替代更新数保存（用于：当没有钢板可以替代时 增加锅炉 或者 分摊处理时，写入表）
        /// prP_PLATE 钢板实物
        /// prorder 订单
        /// prTempData 计划
        /// </summary>
        public static void SaveData(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorder, TEMP_DATA prTempData)
        {
            //**** 实例化 替代对象

            SUPERSEDE sup = new SUPERSEDE();
            // The plate number is recorded before any calculation, so it stays in ltPlateNo even
            // if a later Convert throws and the record itself is never added.
            ltPlateNo.Add(prP_PLATE.PLATE_NO);
            // Share of the plate area used: order width × length × SUB_NUM over plate width ×
            // length, as a percentage rounded to two decimals and stored as text. Example: order
            // 2000×6000, SUB_NUM 2, plate 2500×15000 gives 24,000,000 / 37,500,000 = 0.64, so 64.
            // A zero plate width or length throws DivideByZeroException.
            sup.SUB_RATE = Math.Round(Convert.ToDecimal(prorder.ORD_WID) * Convert.ToDecimal(prorder.ORD_LEN) * Convert.ToDecimal(prTempData.SUB_NUM) / (Convert.ToDecimal(prP_PLATE.WID) * Convert.ToDecimal(prP_PLATE.LEN)) * 100, 2).ToString();

            // The test compares text, so TRIMMING becomes "1" only when the rounded rate prints
            // exactly as "100"; every other rate, above or below, gives "2".
            if (sup.SUB_RATE=="100")
            {
                sup.TRIMMING = "1";
            }
            else
            {
                sup.TRIMMING = "2";
            }
            // A single piece leaves leftovers in both directions: the width and length left are
            // plate minus order in each, and the cut position is the order's own length and width.
            if(Convert.ToDecimal(prTempData.SUB_NUM) == 1)
            {
				sup.SUB_US_WID = (ConverDataToDecimal(prP_PLATE.WID) - ConverDataToDecimal(prorder.ORD_WID)).ToString();
				sup.SUB_US_LEN = (ConverDataToDecimal(prP_PLATE.LEN) - ConverDataToDecimal(prorder.ORD_LEN)).ToString();
                sup.SUB_CUT_X = ConverDataToDecimal(prorder.ORD_LEN).ToString();
                sup.SUB_CUT_Y = ConverDataToDecimal(prorder.ORD_WID).ToString();
            }
            else
            {
                // For several pieces the code first tries laying them end to end along the plate
                // length. Example: plate 2500×15000, order 2000×6000, SUB_NUM 2: 15000 ≥ 12000, so
                // leftover width 500, leftover length 3000, CUT_X 3000, CUT_Y 2000. CUT_X here
                // equals the leftover length.
                if (ConverDataToDecimal(prP_PLATE.LEN) >= Convert.ToDecimal(prTempData.SUB_NUM) * ConverDataToDecimal(prorder.ORD_LEN))
                {
                    sup.SUB_US_WID = (ConverDataToDecimal(prP_PLATE.WID) - ConverDataToDecimal(prorder.ORD_WID)).ToString();
                    sup.SUB_US_LEN = (ConverDataToDecimal(prP_PLATE.LEN) - (Convert.ToDecimal(prTempData.SUB_NUM) * ConverDataToDecimal(prorder.ORD_LEN))).ToString();
                    sup.SUB_CUT_X = (ConverDataToDecimal(prP_PLATE.LEN) - Convert.ToDecimal(prTempData.SUB_NUM) * ConverDataToDecimal(prorder.ORD_LEN)).ToString();
                    sup.SUB_CUT_Y = ConverDataToDecimal(prorder.ORD_WID).ToString();
                }
                else
                {
                    // Otherwise the pieces are placed side by side across the width. Example:
                    // plate 4500×10000, order 2000×6000, SUB_NUM 2: 10000 < 12000, so leftover
                    // length 4000, leftover width 4500 − 4000 = 500, CUT_X 500, CUT_Y 6000. If
                    // SUB_NUM × order width exceeds the plate width the leftover comes out
                    // negative; nothing here rejects it.
                    sup.SUB_US_LEN = (ConverDataToDecimal(prP_PLATE.LEN) - ConverDataToDecimal(prorder.ORD_LEN)).ToString();
                    sup.SUB_US_WID = (ConverDataToDecimal(prP_PLATE.WID) - (Convert.ToDecimal(prTempData.SUB_NUM) * ConverDataToDecimal(prorder.ORD_WID))).ToString();
                    sup.SUB_CUT_X = (ConverDataToDecimal(prP_PLATE.WID) - Convert.ToDecimal(prTempData.SUB_NUM) * ConverDataToDecimal(prorder.ORD_WID)).ToString();
                    sup.SUB_CUT_Y = ConverDataToDecimal(prorder.ORD_LEN).ToString();
                }
            }

            sup.STLGRD = prP_PLATE.STLGRD;
            sup.PLATE_NO = prP_PLATE.PLATE_NO;
            sup.APLY_STDSPEC = prP_PLATE.APLY_STDSPEC;
            sup.PROC_CD = prP_PLATE.PROC_CD;
            sup.THK = prorder.ORD_THK;
            sup.WID = prorder.ORD_WID;
            sup.LEN = prorder.ORD_LEN;
            // Joins the plate's thickness, width and length with '*' as they are held on the
            // plate, without the decimal conversion used for the GP_ fields below.
            sup.PLATE_SIZE = prP_PLATE.THK + '*' + prP_PLATE.WID + '*' + prP_PLATE.LEN;
            sup.ORD_NO = prorder.ORD_NO;
            sup.ORD_ITEM = prorder.ORD_ITEM;
            sup.TRIMMING_WID = "0";
            sup.TRIMMING_LEN = "0";
            sup.SURPLUS_WID = "0";
            sup.SURPLUS_LEN = "0";
            sup.WGT = "0";
            sup.REDO_HOT = "";
            sup.SIZE_KND = "";
            // Creation time in local clock time, formatted as text to the second.
            sup.SUB_DATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");



			//钢板信息
			sup.GP_THK = ConverDataToDecimal(prP_PLATE.THK).ToString();//钢板-厚度
			sup.GP_WID = ConverDataToDecimal(prP_PLATE.WID).ToString();//钢板-宽度
			sup.GP_LEN = ConverDataToDecimal(prP_PLATE.LEN).ToString();//钢板-长度
			sup.GP_WGT = ConverDataToDecimal(prP_PLATE.WGT).ToString();//钢板-重量
			sup.GP_APLY_STDSPEC = prP_PLATE.APLY_STDSPEC;//钢板-执行标准
			sup.GP_ORD_FL = prP_PLATE.ORD_FL;
			sup.GP_SURF_GRD = prP_PLATE.SURF_GRD;//钢板-表面等级

			//订单信息
			sup.BOI_ORD_NO = prorder.ORD_NO;//订单-订单号
			sup.BOI_ORD_ITEM = prorder.ORD_ITEM;//订单-订单号+订单号面
			sup.BOI_STDSPEC = prorder.STDSPEC;//订单-标准规范
			sup.BOI_ORD_THK = ConverDataToDecimal(prorder.ORD_THK).ToString();//订单-订单厚度
			sup.BOI_ORD_WID = ConverDataToDecimal(prorder.ORD_WID).ToString();//订单-订单宽度
			sup.BOI_ORD_LEN = ConverDataToDecimal(prorder.ORD_LEN).ToString();//订单-定尺长度
			sup.BOI_WGT_UNIT = prorder.ORD_WGT;//订单-预计重量
			sup.BOI_CUST_CD = prorder.CUST_CD;//订单-订货客户
			sup.BOI_ENDUSE_CD = prorder.ENDUSE_CD;//订单-用途
			sup.BOI_ORD_KND = prorder.ORD_KND;//订单-订单类型


			//多余备料信息
			sup.BOB_ORD_NO = prP_PLATE.BOB_ORD_NO;//多备料-订单号
			sup.BOB_ORD_ITEM = prP_PLATE.BOB_ORD_ITEM;//多备料-订单号面
			sup.BOB_STDSPEC = prP_PLATE.BOB_STDSPEC;//多备料-标准规范
			sup.BOB_ORD_THK = ConverDataToDecimal(prP_PLATE.BOB_ORD_THK).ToString();//多备料-厚度
			sup.BOB_ORD_WID = ConverDataToDecimal(prP_PLATE.BOB_ORD_WID).ToString();//多备料-宽度
			sup.BOB_ORD_LEN = ConverDataToDecimal(prP_PLATE.BOB_ORD_LEN).ToString();//多备料-长度
			sup.BOB_WGT_UNIT = prP_PLATE.BOB_WGT_UNIT;//多备料-重量
			sup.BOB_CUST_CD = prP_PLATE.BOB_CUST_CD;//多备料-订货客户
			sup.BOB_ENDUSE_CD = prP_PLATE.BOB_ENDUSE_CD;//多备料-用途
			sup.BOB_ORD_KND = prP_PLATE.BOB_ORD_KND;//多备料-订单类型


			//表外增加字段

			sup.BOO_ORD_NO = prP_PLATE.BOO_ORD_NO;//N
			sup.BOO_ORD_ITEM = prP_PLATE.BOO_ORD_ITEM;//N
			sup.BOO_STDSPEC = prP_PLATE.BOO_STDSPEC;//N
			sup.BOO_ORD_THK = ConverDataToDecimal(prP_PLATE.BOO_ORD_THK).ToString();//N
			sup.BOO_ORD_WID = ConverDataToDecimal(prP_PLATE.BOO_ORD_WID).ToString();//N
			sup.BOO_ORD_LEN = ConverDataToDecimal(prP_PLATE.BOO_ORD_LEN).ToString();//N
			sup.BOO_WGT_UNIT = prP_PLATE.BOO_WGT_UNIT;//N
			sup.BOO_CUST_CD = prP_PLATE.BOO_CUST_CD;//N

			// These fields receive the same fixed Chinese text for every record rather than a
			// value from the plate or order.
			sup.SUB_USER = "替代人员";//N-Replace substitute 
			sup.SUR_PRO_REM = "产品备注";//判级插入检化备注 N-Surface Grading  Remarks 
			sup.GP_PLT = prP_PLATE.PLT;//N
			sup.GP_PROD_TIME = prP_PLATE.PROD_TIME;//N
			sup.SUR_FIR_TIM = "首次降级时间";//N-time of first degradation 
			sup.GP_WOO_RSN = prP_PLATE.WOO_RSN;//P
			sup.SUR_COM = "责任单位";//N-responsible unit 
			// SUB_NUM is copied from the plan entry, while SUB_DIR is always "H" whichever layout
			// branch above was taken.
			sup.SUB_NUM = Convert.ToString(prTempData.SUB_NUM);//N-number of substitutes
			sup.SUB_DIR = "H";//N-direction of substitutes
										 																	 
			sup.SUB_LOS_WGT = "0";//N-substitute smart weight

			sup.SUB_FOR = "Y";//N-effective mark of substitute备料状态
								
			sup.SUB_REM = "替代备注";//N-substitute remarks			
			sup.GP_CUR_INV = prP_PLATE.CUR_INV;//N

			sup.GP_TRIM_FL = prP_PLATE.TRIM_FL;//N
			sup.GP_SIZE_KND = prP_PLATE.SIZE_KND;//N
											
							
			sup.ORD_REM = "订单备注";//插入排版备注N-Order Remarks


			//订单补充信息

			sup.GP_UST_RLT_CD = prP_PLATE.UST_RLT_CD;//N
			sup.GP_GAS_FL = prP_PLATE.GAS_FL;//N
			sup.GP_CL_FL = prP_PLATE.CL_FL;//N
			sup.GP_HTM_CNT = prP_PLATE.HTM_CNT;//N
			sup.GP_STLGRD = prP_PLATE.STLGRD;//N
			sup.BOI_SURFACE_REQUESTS = prorder.SURFACE_REQUESTS;//N
			sup.BOI_VESSEL_NO = prorder.VESSEL_NO;//N
			sup.BOI_SIDEMARK = prorder.SIDEMARK;//N
			sup.BOI_FACEPAINT = prorder.FACEPAINT;//N
			sup.BOI_SEALMEMO = prorder.SEALMEMO;//N
			sup.BOI_ORD_PROD_END_TIME = prorder.ORD_PROD_END_TIME;//N

			sup.BOI_PROD_CD = prorder.PROD_CD;//N
			sup.BOI_DOME_FL = prorder.DOME_FL;//N
			sup.BOI_DEL_TO_DATE = prorder.DEL_TO_DATE;//N

			// SUB_FULL carries the plan's SUB_KND; GetTBDIBKDPDO later writes it unpadded into the
			// queue message and compares it with "C".
			sup.SUB_FULL = prTempData.SUB_KND;
			sup.SUB_LACK_CON = prP_PLATE.SUB_LACK_CON;

			// The record is only appended to the in-memory list; nothing is written to the
			// database here.
			gSUPERSEDE.Add(sup);
	    }


        /// <summary>
        /// Builds a SUPERSEDE for a plate cut into exactly two order pieces, taking leftover sizes
        /// and cut positions from values already stored on the plate instead of computing them,
        /// then reduces the caller's shortage count by two.
        /// </summary>
        public static void SaveData2(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorder, ref int intLackNum)
        {
            //**** 实例化 替代对象
            SUPERSEDE sup = new SUPERSEDE();
            ltPlateNo.Add(prP_PLATE.PLATE_NO);

			sup.TRIMMING = "1";
			// Same rate formula as SaveData with the piece count fixed at 2; TRIMMING is set to
			// "1" without looking at the rate. Example: order 2000×6000 on plate 2500×15000 gives
			// 64.
			sup.SUB_RATE = Math.Round(Convert.ToDecimal(prorder.ORD_WID) * Convert.ToDecimal(prorder.ORD_LEN) * 2 / (Convert.ToDecimal(prP_PLATE.WID) * Convert.ToDecimal(prP_PLATE.LEN)) * 100, 2).ToString();
            sup.STLGRD = prP_PLATE.STLGRD;
            sup.PLATE_NO = prP_PLATE.PLATE_NO;
            sup.APLY_STDSPEC = prP_PLATE.APLY_STDSPEC;
            sup.PROC_CD = prP_PLATE.PROC_CD;
            sup.THK = ConverDataToDecimal(prorder.ORD_THK).ToString();
            sup.WID = ConverDataToDecimal(prorder.ORD_WID).ToString();
            sup.LEN = ConverDataToDecimal(prorder.ORD_LEN).ToString();
            sup.PLATE_SIZE = prP_PLATE.THK + '*' + prP_PLATE.WID + '*' + prP_PLATE.LEN;
            sup.ORD_NO = prorder.ORD_NO;
            sup.ORD_ITEM = prorder.ORD_ITEM;
            sup.TRIMMING_WID = "0";
            sup.TRIMMING_LEN = "0";
            sup.SURPLUS_WID = "0";
            sup.SURPLUS_LEN = "0";
            sup.WGT = "0";
            sup.REDO_HOT = "";
            sup.SIZE_KND = "";
            sup.SUB_DATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

			sup.BOI_ORD_THK = ConverDataToDecimal(prorder.ORD_THK).ToString();
            sup.BOI_ORD_WID = ConverDataToDecimal(prorder.ORD_WID).ToString();
            sup.BOI_ORD_LEN = ConverDataToDecimal(prorder.ORD_LEN).ToString();

            sup.GP_THK = ConverDataToDecimal(prP_PLATE.THK).ToString();
            sup.GP_WID = ConverDataToDecimal(prP_PLATE.WID).ToString();

            sup.GP_LEN = ConverDataToDecimal(prP_PLATE.LEN).ToString();
            sup.GP_WGT = ConverDataToDecimal(prP_PLATE.WGT).ToString();
            sup.GP_APLY_STDSPEC = prP_PLATE.APLY_STDSPEC;
            sup.GP_ORD_FL = prP_PLATE.ORD_FL;
            sup.GP_SURF_GRD = prP_PLATE.SURF_GRD;
            sup.BOI_ORD_NO = prorder.ORD_NO;
            sup.BOI_ORD_ITEM = prorder.ORD_ITEM;
            sup.BOI_STDSPEC = prorder.STDSPEC;

            sup.BOI_WGT_UNIT = prorder.WGT_UNIT;
            sup.BOI_CUST_CD = prorder.CUST_CD;
            sup.BOI_ENDUSE_CD = prorder.ENDUSE_CD;
            sup.BOI_ORD_KND = prorder.ORD_KND;
            sup.BOB_ORD_NO = prP_PLATE.BOB_ORD_NO;
            sup.BOB_ORD_ITEM = prP_PLATE.BOB_ORD_ITEM;
            sup.BOB_STDSPEC = prP_PLATE.BOB_STDSPEC;
            sup.BOB_ORD_THK = ConverDataToDecimal(prP_PLATE.BOB_ORD_THK).ToString();
            sup.BOB_ORD_WID = ConverDataToDecimal(prP_PLATE.BOB_ORD_WID).ToString();
            sup.BOB_ORD_LEN = ConverDataToDecimal(prP_PLATE.BOB_ORD_LEN).ToString();
            sup.BOB_WGT_UNIT = prP_PLATE.BOB_WGT_UNIT;
            sup.BOB_CUST_CD = prP_PLATE.BOB_CUST_CD;
            sup.BOB_ENDUSE_CD = prP_PLATE.BOB_ENDUSE_CD;
            sup.BOB_ORD_KND = prP_PLATE.BOB_ORD_KND;
            sup.BOO_ORD_NO = prP_PLATE.BOO_ORD_NO;
            sup.BOO_ORD_ITEM = prP_PLATE.BOO_ORD_ITEM;
            sup.BOO_STDSPEC = prP_PLATE.BOO_STDSPEC;
            sup.BOO_ORD_THK = ConverDataToDecimal(prP_PLATE.BOO_ORD_THK).ToString();
            sup.BOO_ORD_WID = ConverDataToDecimal(prP_PLATE.BOO_ORD_WID).ToString();

            sup.BOO_ORD_LEN = ConverDataToDecimal(prP_PLATE.BOO_ORD_LEN).ToString();
            sup.BOO_WGT_UNIT = prP_PLATE.BOO_WGT_UNIT;

			sup.BOO_CUST_CD = prP_PLATE.BOO_CUST_CD;
            sup.SUB_USER = "替代人员";//N-Replace substitute 
            sup.SUR_PRO_REM = "产品备注";//判级插入检化备注
			sup.GP_PLT = prP_PLATE.PLT;
            sup.GP_PROD_TIME = prP_PLATE.PROD_TIME;

			sup.SUR_FIR_TIM = "首次降级时间";//N-time of first degradation 
			sup.GP_WOO_RSN = prP_PLATE.WOO_RSN;

			sup.SUR_COM = "责任单位";//N-responsible unit 
            sup.SUB_NUM = "2";//N-number of substitutes
			sup.SUB_DIR = "H";//N-direction of substitutes
			// The leftover width takes SUB_SUR_LEN_1 and the leftover length takes SUB_SUR_WID_1;
			// the cut position is copied from the plate's SUB_CUT_X and SUB_CUT_Y.
			sup.SUB_US_WID = ConverDataToDecimal(prP_PLATE.SUB_SUR_LEN_1).ToString();
            sup.SUB_US_LEN = ConverDataToDecimal(prP_PLATE.SUB_SUR_WID_1).ToString();
            sup.SUB_CUT_X = ConverDataToDecimal(prP_PLATE.SUB_CUT_X).ToString();
            sup.SUB_CUT_Y = ConverDataToDecimal(prP_PLATE.SUB_CUT_Y).ToString();
			sup.SUB_LOS_WGT = "0";//N-substitute smart weight

			sup.SUB_FOR = "Y";//N-effective mark of substitute	备料状态					  

			sup.SUB_REM = "替代备注";//N-substitute remarks

			sup.GP_CUR_INV = prP_PLATE.CUR_INV;
            sup.GP_TRIM_FL = prP_PLATE.TRIM_FL;
			sup.GP_SIZE_KND = prP_PLATE.SIZE_KND;

			sup.ORD_REM = "订单备注";//插入排版备注N-Order Remarks
			sup.GP_UST_RLT_CD = prP_PLATE.UST_RLT_CD;
			sup.GP_GAS_FL = prP_PLATE.GAS_FL;
			sup.GP_CL_FL = prP_PLATE.CL_FL;

			//订单补充信息
			sup.GP_HTM_CNT = prP_PLATE.HTM_CNT;
			sup.GP_STLGRD = prP_PLATE.STLGRD;
			sup.BOI_SURFACE_REQUESTS = prorder.SURFACE_REQUESTS;
			sup.BOI_VESSEL_NO = prorder.VESSEL_NO;
			sup.BOI_SIDEMARK = prorder.SIDEMARK;
			sup.BOI_FACEPAINT = prorder.FACEPAINT;
			sup.BOI_SEALMEMO = prorder.SEALMEMO;
			sup.BOI_ORD_PROD_END_TIME = prorder.ORD_PROD_END_TIME;
			sup.BOI_PROD_CD = prorder.PROD_CD;
			sup.BOI_DOME_FL = prorder.DOME_FL;
			sup.BOI_DEL_TO_DATE = prorder.DEL_TO_DATE;

			// SUB_FULL is always "0" here, so queue messages built from these records never take
			// the "C" path in GetTBDIBKDPDO.
			sup.SUB_FULL = "0";
			sup.SUB_LACK_CON = prP_PLATE.SUB_LACK_CON;

			gSUPERSEDE.Add(sup);

            // Through ref the caller's count drops by 2 per call; nothing stops it going below
            // zero, e.g. 1 becomes −1.
            intLackNum = intLackNum - 2;
        }

    

        /// <summary>
        /// 写入【替代】计划数据
        /// </summary>
        public static void AddTempData(GP_PLATE prP_PLATE, BP_ORDER_ITEM prorder, int intLackNum, int intSubNum, string strSubKND)
        {
            //**** 实例化 替代对象
            TEMP_DATA temp_data = new TEMP_DATA();
            temp_data.PLATE_NO = prP_PLATE.PLATE_NO;
            // Same area ratio as SaveData, but kept as a decimal rounded to two places. Example:
            // order 1500×8000, one piece, plate 2000×12000: 12,000,000 / 24,000,000 × 100 = 50.
            temp_data.SUB_RATE = Math.Round(Convert.ToDecimal(prorder.ORD_WID) * Convert.ToDecimal(prorder.ORD_LEN) * intSubNum / (Convert.ToDecimal(prP_PLATE.WID) * Convert.ToDecimal(prP_PLATE.LEN)) * 100, 2);
            temp_data.ORD_NO = prorder.ORD_NO;
            temp_data.ORD_ITEM = prorder.ORD_ITEM;
            // DEF_NUM stores the shortage count passed in and SUB_PRI is fixed at "1"; SUB_NUM and
            // SUB_KND are the fields SaveData reads from a TEMP_DATA entry.
            temp_data.DEF_NUM = intLackNum;
            temp_data.SUB_PRI = "1";
            temp_data.SUB_NUM = intSubNum;
            temp_data.SUB_KND = strSubKND;

            // Logged per candidate so each preliminary order-to-plate match can be traced.
            logger.InfoFormat("*初步匹配*---订单号【{0}-{1}】==>>钢板号【{2}】", prorder.ORD_NO, prorder.ORD_ITEM, prP_PLATE.PLATE_NO);

            // Only appended to the shared list; repeated pairs of the same plate and order are not
            // filtered.
            gTEMP_DATA.Add(temp_data);
        }


        /// <summary>
        /// 每次查询前，都先把替代表数据清除掉
        /// </summary>
        public static void ResetData()
        {
            StringBuilder sb = new StringBuilder();//替代表结果数据
            StringBuilder sb1 = new StringBuilder();//清空订单
            StringBuilder sb2 = new StringBuilder();//清空钢板

            // All three statements use one context from the "db" connection and run in order: the
            // SUPERSEDE delete first, then the order update, then the plate update.
            using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db"))
            {
                try
                {
                    // No WHERE clause: every row of SUPERSEDE is removed.
                    sb.AppendLine("DELETE FROM SUPERSEDE   ");
                    context.Execute(sb.ToString());

                    // Blanks the four substitution fields on every order item row, again with no
                    // WHERE clause.
                    sb1.AppendLine("UPDATE BP_ORDER_ITEM SET ");
                    sb1.AppendLine("SUB_PRO_STA=''");
                    sb1.AppendLine(",SUB_CON_STA=''");
                    sb1.AppendLine(",SUB_SLAB_NO=''");
                    sb1.AppendLine(",SUB_SLAB_REM=''");

                    context.Execute(sb1.ToString());

                    // Blanks all substitution columns on every plate row, including the leftover
                    // sizes and cut positions that SaveData2 reads.
                    sb2.AppendLine("UPDATE GP_PLATE SET ");
                    sb2.AppendLine("SUB_PRO_STA=''");
                    sb2.AppendLine(",SUB_CON_STA=''");
                    sb2.AppendLine(",SUB_CUT_POS_1=''");
                    sb2.AppendLine(",SUB_CUT_POS_2=''");
                    sb2.AppendLine(",SUB_ORD_NO=''");
                    sb2.AppendLine(",SUB_ORD_ITEM=''");
                    sb2.AppendLine(",SUB_ORD_REM=''");

                    sb2.AppendLine(", SUB_SUR_LEN_1 = ''");      sb2.AppendLine(", SUB_SUR_WID_1 = ''");
                    sb2.AppendLine(", SUB_SUR_LEN_2 = ''");      sb2.AppendLine(", SUB_SUR_WID_2 = ''");
                    sb2.AppendLine(", SUB_SUR_STA_1 = ''");      sb2.AppendLine(", SUB_SUR_STA_2 = ''");
                    sb2.AppendLine(", SUB_DATE = ''");
                    sb2.AppendLine(", SUB_NUM = ''");
                    sb2.AppendLine(", SUB_DIR = ''");
                    sb2.AppendLine(", SUB_US_WID = ''");
                    sb2.AppendLine(", SUB_US_LEN = ''");
                    sb2.AppendLine(", SUB_CUT_X = ''");
                    sb2.AppendLine(", SUB_CUT_Y = ''");
                    sb2.AppendLine(", SUB_LOS_WGT = ''");

                    context.Execute(sb2.ToString());

                }
                catch (Exception ex)
                {
                    // Errors are only logged, so the caller cannot tell the reset failed; a
                    // failure skips the later statements, and nothing here undoes the earlier
                    // ones.
                    logger.Error("ERROR INFO:" + ex.ToString());
                }
            }
        }



        #region **** 附加方法 ****

        /// <summary>
        /// 获取时间戳
        /// </summary>
        public static string GetTimeStamp()
        {
            // Milliseconds between a base of the Unix epoch plus eight hours and the current UTC
            // time, so the result is the Unix millisecond time less 28,800,000.
            return (Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 8, 0, 0, 0)).TotalMilliseconds)).ToString();

        }


		/// <summary>
		/// 生成订单外部队列返回表
		/// </summary>
		public static TBDIPDO GetTBDIBKDPDO(SUPERSEDE prsup)
        {
			// Builds one queue row whose DATA is a fixed-width text record; the header fields are
			// set first, and QUEUEID is overwritten in both branches below.
			TBDIPDO dpdo = new TBDIPDO();

			dpdo.TIMESTAMP = GetTimeStamp();
            dpdo.SERIALNO = "0";
			dpdo.QUEUEID = "BKDMES000";
            dpdo.HEADER = "";
            dpdo.STATUS = "N";
			// PROCESSTIME uses local clock time to the second, while TIMESTAMP above is
			// GetTimeStamp's UTC-based millisecond count.
			dpdo.PROCESSTIME = DateTime.Now.ToString("yyyyMMddHHmmss");
			dpdo.DESCRIPTION = "";

            System.Text.StringBuilder sbDATA = new System.Text.StringBuilder();
           
            // Both branches build the same layout. PROC_CD "XAC" sets the leading code to
            // "BKDERP001" and QUEUEID to "BKDERP000"; any other value uses "BKDMES002" and
            // "BKDMES000".
            if (prsup.PROC_CD == "XAC")
            {
                // Layout: code padded to 10, ID to 12, SUB_FULL unpadded, plate number 14, order
                // number 11, item 4, slab number 14, then two one-character flags. With a
                // one-character SUB_FULL the record is 68 characters. PadRight never truncates, so
                // a longer value shifts every following field, and a null ID, plate number, order
                // number or item throws.
                sbDATA.Append("BKDERP001".PadRight(10));
                sbDATA.Append(prsup.ID.PadRight(12));
				sbDATA.Append(prsup.SUB_FULL);
                sbDATA.Append(prsup.PLATE_NO.PadRight(14));
                sbDATA.Append(prsup.ORD_NO.PadRight(11));
                sbDATA.Append(prsup.ORD_ITEM.PadRight(4));
                // GetSlabNo runs a database query for each message and gives an empty string,
                // padded to 14 spaces, when nothing matches or the query fails.
                sbDATA.Append(GetSlabNo(prsup).PadRight(14));

                // Defect flag: "1" only when SUB_FULL is not "C" and SUB_LACK_CON is non-empty;
                // otherwise "0".
                if (prsup.SUB_FULL != "C")
                {
                    if (!string.IsNullOrEmpty(prsup.SUB_LACK_CON))//是否是缺陷板
                    {
                        sbDATA.Append("1");
                    }
                    else
                    {
                        sbDATA.Append("0");
                    }
                }
                else
                {
                    sbDATA.Append("0");
                }
                // End flag: "1" only when IS_END is exactly "是".
                if (prsup.IS_END == "是")
                {
                    sbDATA.Append("1");
                }
                else
                {
                    sbDATA.Append("0");
                }
				dpdo.QUEUEID = "BKDERP000";
			}
            else
            {
				sbDATA.Append("BKDMES002".PadRight(10));
				sbDATA.Append(prsup.ID.PadRight(12));
				sbDATA.Append(prsup.SUB_FULL);
				sbDATA.Append(prsup.PLATE_NO.PadRight(14));
				sbDATA.Append(prsup.ORD_NO.PadRight(11));
				sbDATA.Append(prsup.ORD_ITEM.PadRight(4));
				sbDATA.Append(GetSlabNo(prsup).PadRight(14));

				if (prsup.SUB_FULL != "C")
				{
					if (!string.IsNullOrEmpty(prsup.SUB_LACK_CON))//是否是缺陷板
					{
						sbDATA.Append("1");
					}
					else
					{
						sbDATA.Append("0");
					}
				}
				else
				{
					sbDATA.Append("0");
				}
				if (prsup.IS_END == "是")
				{
					sbDATA.Append("1");
				}
				else
				{
					sbDATA.Append("0");
				}
				dpdo.QUEUEID = "BKDMES000";
			}
			dpdo.DATA = sbDATA.ToString();
            return dpdo;
        }

        /// <summary>
        /// 获取板坯号
        /// </summary>
        /// <param name="prsup"></param>
        /// <returns></returns>
        public static string GetSlabNo(SUPERSEDE prsup)
        {
            string ss = string.Empty;

            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            try
            {
                // Uses the "db_sur" connection, not the "db" one that ResetData uses.
                using (IDbContext context = ObjectContainer.GetObject<IDbContext>("db_sur"))
                {

                    sb.AppendLine("    SELECT A.REQ_SEQ_NO                                ");
                    sb.AppendLine("   FROM TELMEREX.EP_REQ_SLAB_D A, TELMEREX.EP_REQ_SLAB B");
                    sb.AppendLine("   WHERE                                             ");
                    sb.AppendLine("   1 = 1                                             ");
                    // BLOCK_SEQ and SEQ are compared with the text '01', so the comparison follows
                    // the database's string ordering.
                    sb.AppendLine("   AND A.BLOCK_SEQ >= '01'                             ");
                    sb.AppendLine("     AND A.SEQ >= '01'                              ");
                    sb.AppendLine("     And B.REQ_SEQ_NO = A.REQ_SEQ_NO                  ");
                    sb.AppendLine("     AND B.REC_STS = '1'                        ");
                    // Single quotes in the order number and item are doubled before being placed
                    // inside the SQL literal; a null value formats as empty, giving = ''.
                    sb.AppendFormat("   AND A.ORD_NO = '{0}'                        ", prsup.ORD_NO?.Replace("'", "''"));
                    sb.AppendFormat("   AND A.ORD_ITEM = '{0}'                      ", prsup.ORD_ITEM?.Replace("'", "''"));

                    dt = context.Query(sb.ToString());
                    // With several matches the first returned row wins; the query has no ORDER BY,
                    // so the database decides which row that is.
                    if (dt.Rows.Count > 0)
                    {
                        ss = dt.Rows[0]["REQ_SEQ_NO"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
            }
            // Returns empty both when no row matches and when the query throws, since the catch
            // discards the exception without logging it.
            return ss;
        }
        #endregion

        
        
    }

}
