/*
 * Shared static state and helper routines for the supersede (substitution) work of this
 * controller. The static lists are per application domain, not per request, so every request sees
 * the same contents. GetSupHis copies a SUPERSEDE row into a SUPERSEDE_HISTORY record.
 * ExportDataGridToCSV writes COM_DATA rows to a tab-separated file inside the dated folder
 * returned by CreateDirectoryOrFile. SetSubNum reads gltGPTHKADD and gltQPSTDHEAD, and GetSubNum
 * reads gltUnConSur, so their results depend on what those lists hold when called; on empty lists
 * they fall back to defaults or zero. The Conver* helpers turn null values into empty or zero
 * defaults throughout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.Http;
using log4net;
using dorrodor.IPD.Entity.IPD_PS;
using dorrodor.IPD.Entity.IPD_PS.RequestArgs;
using dorrodor.IPD.Service.IPD_PS;
using dorrodor.IPD.Entity.IpdPs;
using dorrodor.IPD.Entity.IPD_MR.HotRoll;
using QP_STD_HEAD = dorrodor.IPD.Entity.IPD_PS.QP_STD_HEAD;
using System.Data;

namespace dorrodor.IPD.Controller.IPD_PS
{
    /// <summary>
    /// 重大代用功能介面
    /// </summary>
    public partial class SurMatSubController : ApiController
    {
        /// <summary>
        /// The logger is named after the declaring class (SurMatSubController), which is resolved
        /// through reflection once, when the type is initialised.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// One service instance is created at type initialisation and shared by every request and
        /// thread that uses this controller.
        /// </summary>
        private static SurMatSubService SerSurMatSubService = new SurMatSubService();
        /// <summary>不可重複代用清單宣告</summary>
        private static IList<SUPERSEDE> gltUnConSur = new List<SUPERSEDE>();
        private static int intLOOP_CYC = 2; //交期容許誤差天數
        private static int intORD_DAYS_DIFF = 200; //合約終止日容許誤差天數
        private static int intPLATE_DAYS_DIFF = 200; //鋼板入庫日容許誤差天數
        /// <summary>
        /// ConverDataToDecimal is a static method, not a field, so this initializer does not depend
        /// on the order of the field declarations; the double 0.85 becomes the decimal 0.85.
        /// </summary>
        private static decimal DecSUB_RATE = ConverDataToDecimal(0.85);//代用率設定
        private static decimal DecEFF_WID = 200;//鋼板於庫存中替代可用最小寬度(mm)
        private static decimal DecEFF_LEN = 200;//鋼板於庫存中替代可用最小長度(mm)
        private static decimal SPLITTING_LEN = 5000;//展卷優先=1時，鋼板於庫存中替代可用最小長度(mm)

        /// <summary>厚度加計設定檔 宣告</summary>
        private static IList<GP_THK_ADD> gltGPTHKADD = new List<GP_THK_ADD>();
        /// <summary>品質標準表頭檔 宣告</summary>
        private static IList<QP_STD_HEAD> gltQPSTDHEAD = new List<QP_STD_HEAD>();
        /// <summary>Ps系統指定代用主檔 宣告</summary>
        private static IList<TB_PS_CONFIG> gltTBSubRules = new List<TB_PS_CONFIG>();
        /// <summary>各倉庫進出天數設定 宣告</summary>
        private static IList<REMA_PLA_SUBSI_WAREH_MANAGE> gltWarDiffDays = new List<REMA_PLA_SUBSI_WAREH_MANAGE>();
        /// <summary>
        /// Being static, this single object is the same for all controller instances, so any lock
        /// taken on it serialises work across all requests.
        /// </summary>
        private static readonly object LOCK = new object();
        /// <summary>
        /// Static order-item list, shared by all requests like the other g-prefixed lists.
        /// </summary>
        private static IList<BP_ORDER_ITEM> orderEntities = new List<BP_ORDER_ITEM>();

        private static IList<GP_PLATE> gP_PLATEs = new List<GP_PLATE>();

        /// <summary>取得轉換鋼種 宣告</summary>
        private static IList<CP_TELMEREX_CHMC_SL> gCP_TELMEREX_CHMC_SLs = new List<CP_TELMEREX_CHMC_SL>();

        /// <summary>取得鋼板化學成分 宣告</summary>
        private static IList<QP_QLTY_CHEM> gQP_QLTY_CHEM = new List<QP_QLTY_CHEM>();
        /// <summary>取得母材化學成分 宣告</summary>
        private static IList<QP_CHEM_RSLT> gQP_CHEM_RSLT = new List<QP_CHEM_RSLT>();

        /// <summary>取得鋼胚物理化學成分 宣告</summary>
        private static IList<FP_SLAB> gFP_SLAB = new List<FP_SLAB>();
        /// <summary>代用產出的所有檔案資料 宣告</summary>
        private static IList<COM_DATA> gCOM_DATA = new List<COM_DATA>();
        /// <summary>代用產出的所有檔案資料 宣告</summary>
        private static IList<TEMP_DATA> gTEMP_DATA = new List<TEMP_DATA>();
        /// <summary>暫存代用後可切出來的紀錄</summary>
        private static IList<SUPERSEDE> gSUPERSEDE = new List<SUPERSEDE>();
        /// <summary>暫存當天所有代用的GP_PLATE.PLATE_NO 宣告</summary>
        private static List<string> ltPlateNo = new List<string>();
        /// <summary>取得進料檢查結果 宣告</summary>
        private static IList<QP_QLTY_MATR_HA> gQP_QLTY_MATR_HA = new List<QP_QLTY_MATR_HA>();
        /// <summary>
        /// Incoming-material inspection results, one list per suffix HA to HZ. They parallel the
        /// QP_TEST_RSLT_H* lists below, which use the same suffixes.
        /// </summary>
        private static IList<QP_QLTY_MATR_HB> gQP_QLTY_MATR_HB = new List<QP_QLTY_MATR_HB>();
        private static IList<QP_QLTY_MATR_HC> gQP_QLTY_MATR_HC = new List<QP_QLTY_MATR_HC>();
        private static IList<QP_QLTY_MATR_HD> gQP_QLTY_MATR_HD = new List<QP_QLTY_MATR_HD>();
        private static IList<QP_QLTY_MATR_HE> gQP_QLTY_MATR_HE = new List<QP_QLTY_MATR_HE>();
        private static IList<QP_QLTY_MATR_HF> gQP_QLTY_MATR_HF = new List<QP_QLTY_MATR_HF>();
        private static IList<QP_QLTY_MATR_HJ> gQP_QLTY_MATR_HJ = new List<QP_QLTY_MATR_HJ>();
        private static IList<QP_QLTY_MATR_HK> gQP_QLTY_MATR_HK = new List<QP_QLTY_MATR_HK>();
        private static IList<QP_QLTY_MATR_HM> gQP_QLTY_MATR_HM = new List<QP_QLTY_MATR_HM>();
        private static IList<QP_QLTY_MATR_HN> gQP_QLTY_MATR_HN = new List<QP_QLTY_MATR_HN>();
        private static IList<QP_QLTY_MATR_HR> gQP_QLTY_MATR_HR = new List<QP_QLTY_MATR_HR>();
        private static IList<QP_QLTY_MATR_HZ> gQP_QLTY_MATR_HZ = new List<QP_QLTY_MATR_HZ>();

        /// <summary>取得品質測試結果 宣告</summary>
        private static IList<QP_TEST_RSLT> gQP_TEST_RSLT = new List<QP_TEST_RSLT>();
        /// <summary>取得品質HA 測試結果 宣告</summary>
        private static IList<QP_TEST_RSLT_HA> gQP_TEST_RSLT_HA = new List<QP_TEST_RSLT_HA>();
        /// <summary>
        /// Test-result lists for the remaining suffixes, matching the inspection lists above one
        /// for one.
        /// </summary>
        private static IList<QP_TEST_RSLT_HB> gQP_TEST_RSLT_HB = new List<QP_TEST_RSLT_HB>();
        private static IList<QP_TEST_RSLT_HC> gQP_TEST_RSLT_HC = new List<QP_TEST_RSLT_HC>();
        private static IList<QP_TEST_RSLT_HD> gQP_TEST_RSLT_HD = new List<QP_TEST_RSLT_HD>();
        private static IList<QP_TEST_RSLT_HE> gQP_TEST_RSLT_HE = new List<QP_TEST_RSLT_HE>();
        private static IList<QP_TEST_RSLT_HF> gQP_TEST_RSLT_HF = new List<QP_TEST_RSLT_HF>();
        private static IList<QP_TEST_RSLT_HJ> gQP_TEST_RSLT_HJ = new List<QP_TEST_RSLT_HJ>();
        private static IList<QP_TEST_RSLT_HK> gQP_TEST_RSLT_HK = new List<QP_TEST_RSLT_HK>();
        private static IList<QP_TEST_RSLT_HM> gQP_TEST_RSLT_HM = new List<QP_TEST_RSLT_HM>();
        private static IList<QP_TEST_RSLT_HN> gQP_TEST_RSLT_HN = new List<QP_TEST_RSLT_HN>();
        private static IList<QP_TEST_RSLT_HR> gQP_TEST_RSLT_HR = new List<QP_TEST_RSLT_HR>();
        private static IList<QP_TEST_RSLT_HZ> gQP_TEST_RSLT_HZ = new List<QP_TEST_RSLT_HZ>();

        /// <summary>
        /// 取得代用出的紀錄到SUPERSEDE_HISTORY
        /// </summary>
        /// <param name="prsup"></param>
        /// <returns></returns>
        public static SUPERSEDE_HISTORY GetSupHis(SUPERSEDE prsup,SupersedeRequestArgs delAddModel)
        {
            // Builds a fresh history object and copies fields from prsup one by one. Both prsup
            // and delAddModel must be non-null, or a NullReferenceException is thrown at the first
            // access.
            SUPERSEDE_HISTORY his = new SUPERSEDE_HISTORY();
            his.APLY_STDSPEC = prsup.APLY_STDSPEC;
            // The history record keeps the same ID as the SUPERSEDE row it was copied from.
            his.ID = prsup.ID;
            his.PLATE_NO = prsup.PLATE_NO;
            his.APLY_STDSPEC = prsup.APLY_STDSPEC;
            his.PROC_CD = prsup.PROC_CD;
            his.THK = prsup.THK;
            his.WID = prsup.WID;
            his.LEN = prsup.LEN;
            his.WGT = prsup.WGT;
            his.REDO_HOT = prsup.REDO_HOT;
            his.SIZE_KND = prsup.SIZE_KND;
            his.TRIMMING = prsup.TRIMMING;
            his.ORD_NO = prsup.ORD_NO;
            his.SUB_RATE = prsup.SUB_RATE;
            his.ORD_ITEM = prsup.ORD_ITEM;
            his.STLGRD = prsup.STLGRD;
            his.TRIMMING_WID = prsup.TRIMMING_WID;
            his.TRIMMING_LEN = prsup.TRIMMING_LEN;
            his.SURPLUS_WID = prsup.SURPLUS_WID;
            his.SURPLUS_LEN = prsup.SURPLUS_LEN;
            his.PLATE_SIZE = prsup.PLATE_SIZE;
            his.SUB_DATE = prsup.SUB_DATE;
            his.GP_THK = prsup.GP_THK;
            his.GP_WID = prsup.GP_WID;
            his.GP_LEN = prsup.GP_LEN;
            his.GP_WGT = prsup.GP_WGT;
            his.GP_APLY_STDSPEC = prsup.GP_APLY_STDSPEC;
            his.GP_ORD_FL = prsup.GP_ORD_FL;
            his.GP_SURF_GRD = prsup.GP_SURF_GRD;
            his.BOI_ORD_NO = prsup.BOI_ORD_NO;
            his.BOI_ORD_ITEM = prsup.BOI_ORD_ITEM;
            his.BOI_STDSPEC = prsup.BOI_STDSPEC;
            his.BOI_ORD_THK = prsup.BOI_ORD_THK;
            his.BOI_ORD_WID = prsup.BOI_ORD_WID;
            his.BOI_ORD_LEN = prsup.BOI_ORD_LEN;
            his.BOI_WGT_UNIT = prsup.BOI_WGT_UNIT;
            his.BOI_CUST_CD = prsup.BOI_CUST_CD;
            his.BOI_ENDUSE_CD = prsup.BOI_ENDUSE_CD;
            his.BOI_ORD_KND = prsup.BOI_ORD_KND;
            his.BOB_ORD_NO = prsup.BOB_ORD_NO;
            his.BOB_ORD_ITEM = prsup.BOB_ORD_ITEM;
            his.BOB_STDSPEC = prsup.BOB_STDSPEC;
            his.BOB_ORD_THK = prsup.BOB_ORD_THK;
            his.BOB_ORD_WID = prsup.BOB_ORD_WID;
            his.BOB_ORD_LEN = prsup.BOB_ORD_LEN;
            his.BOB_WGT_UNIT = prsup.BOB_WGT_UNIT;
            his.BOB_CUST_CD = prsup.BOB_CUST_CD;
            his.BOB_ENDUSE_CD = prsup.BOB_ENDUSE_CD;
            his.BOB_ORD_KND = prsup.BOB_ORD_KND;
            his.BOO_ORD_NO = prsup.BOO_ORD_NO;
            his.BOO_ORD_ITEM = prsup.BOO_ORD_ITEM;
            his.BOO_STDSPEC = prsup.BOO_STDSPEC;
            his.BOO_ORD_THK = prsup.BOO_ORD_THK;
            his.BOO_ORD_WID = prsup.BOO_ORD_WID;
            his.BOO_ORD_LEN = prsup.BOO_ORD_LEN;
            his.BOO_WGT_UNIT = prsup.BOO_WGT_UNIT;
            his.BOO_CUST_CD = prsup.BOO_CUST_CD;
            his.SUB_USER = prsup.SUB_USER;
            his.SUR_PRO_REM = prsup.SUR_PRO_REM;
            his.GP_PLT = prsup.GP_PLT;
            his.GP_PROD_TIME = prsup.GP_PROD_TIME;
            his.SUR_FIR_TIM = prsup.SUR_FIR_TIM;
            his.GP_WOO_RSN = prsup.GP_WOO_RSN;
            his.SUR_COM = prsup.SUR_COM;
            his.SUB_NUM = prsup.SUB_NUM;
            his.SUB_DIR = prsup.SUB_DIR;
            his.SUB_US_WID = prsup.SUB_US_WID;
            his.SUB_US_LEN = prsup.SUB_US_LEN;
            his.SUB_CUT_X = prsup.SUB_CUT_X;
            his.SUB_CUT_Y = prsup.SUB_CUT_Y;
            his.SUB_LOS_WGT = prsup.SUB_LOS_WGT;
            his.SUB_FOR = prsup.SUB_FOR;
            his.SUB_REM = prsup.SUB_REM;
            his.GP_CUR_INV = prsup.GP_CUR_INV;
            his.GP_TRIM_FL = prsup.GP_TRIM_FL;
            his.GP_SIZE_KND = prsup.GP_SIZE_KND;
            his.ORD_REM = prsup.ORD_REM;
            his.GP_UST_RLT_CD = prsup.GP_UST_RLT_CD;
            his.GP_GAS_FL = prsup.GP_GAS_FL;
            his.GP_CL_FL = prsup.GP_CL_FL;
            his.GP_HTM_CNT = prsup.GP_HTM_CNT;
            his.GP_STLGRD = prsup.GP_STLGRD;
            his.BOI_SURFACE_REQUESTS = prsup.BOI_SURFACE_REQUESTS;
            his.BOI_VESSEL_NO = prsup.BOI_VESSEL_NO;
            his.BOI_SIDEMARK = prsup.BOI_SIDEMARK;
            his.BOI_FACEPAINT = prsup.BOI_FACEPAINT;
            his.BOI_SEALMEMO = prsup.BOI_SEALMEMO;
            his.BOI_ORD_PROD_END_TIME = prsup.BOI_ORD_PROD_END_TIME;
            his.BOI_PROD_CD = prsup.BOI_PROD_CD;
            his.BOI_DOME_FL = prsup.BOI_DOME_FL;
            his.BOI_DEL_FR_DATE = prsup.BOI_DEL_TO_DATE;
            his.SUB_FULL = prsup.SUB_FULL;
            his.SUB_LACK_CON = prsup.SUB_LACK_CON;
            // Uses the server's local time, formatted with the current thread culture, so the
            // stored text form can vary with server settings.
            his.CON_DATE = DateTime.Now.ToString();
            // The confirming user is always the fixed text "Auto" here, whoever made the request.
            his.CON_USER = "Auto";
            // Both the confirmation result and STATE (assigned again further down) take the
            // request's STATE value rather than any value on prsup.
            his.CON_RSL = delAddModel.STATE;
            his.PROD_GRD = prsup.PROD_GRD;
            his.CUR_INV = prsup.CUR_INV;
            his.LOC = prsup.LOC;
            his.EFF_RATE = prsup.EFF_RATE;
            his.PRICE_GRD = prsup.PRICE_GRD;
            his.STATE = delAddModel.STATE;

            // Quantity fields for the shortfall and cutting follow. They are copied unchanged,
            // with no recalculation.
            his.SUB_LACK_NUM = prsup.SUB_LACK_NUM;
            his.ORD_WGT = prsup.ORD_WGT;
            his.SUB_LACK_WGT = prsup.SUB_LACK_WGT;
            his.SLAB_LACK_NUM = prsup.SLAB_LACK_NUM;
            his.LACK_NUM = prsup.LACK_NUM;
            his.SLAB_LACK_FLG = prsup.SLAB_LACK_FLG;
            his.Cutting_WGT = prsup.Cutting_WGT;
            his.STEEL_SCRAP_WGT = prsup.STEEL_SCRAP_WGT;
            his.SUB_PLATE_WGT = prsup.SUB_PLATE_WGT;
            his.CUTTING_LEN = prsup.CUTTING_LEN;
            his.CUTTING_WID = prsup.CUTTING_WID;
            his.CUTTING_THK = prsup.CUTTING_THK;
            his.IS_END = prsup.IS_END;
            his.SPLITTING = prsup.SPLITTING;
            return his;
        }

        /// <summary>
        /// 判斷DB 資料是否為空回傳空白
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ConverDataToString(string obj)
        {
            // Only null is replaced. An empty or whitespace string is returned as it is, so " "
            // stays " ".
            if (obj == null)
            {
                return String.Empty;
            }
            else
            {
                return obj;
            }
        }
        /// <summary>
        /// 判斷DB 資料是否為空回傳0
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static decimal ConverDataToDecimal(object obj)
        {
            // Null becomes 0. Any other value goes through Convert.ToDecimal, which throws for
            // DBNull, for non-numeric strings and for values outside the decimal range. For
            // example, the double 0.85 becomes 0.85m.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToDecimal(obj);
            }
        }
        /// <summary>
        /// 判斷DB 資料是否為空回傳0
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static int ConverDataToInt(object obj)
        {
            // Null becomes 0. Convert.ToInt32 rounds fractional numbers to the nearest even
            // integer (2.5 gives 2, 3.5 gives 4) and throws OverflowException beyond the Int32
            // range.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 匯出代用資料
        /// </summary>
        public static void ExportDataGridToCSV(IList<COM_DATA> gCOM_DATAs, string strFile)
        {
            // csv分割符 \t 代表 Tab鍵, \n 代表換列
            string stPath = CreateDirectoryOrFile();
            // strFile is appended without checking, so it must be a bare file name valid in the
            // dated folder.
            string fileName = stPath + "\\" + strFile;

            // FileMode.Create truncates an existing file of the same name, so a second export with
            // that name on the same day replaces the first.
            FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
            // UnicodeEncoding is UTF-16 little-endian, and the writer emits its byte order mark at
            // the start of the file.
            System.Text.UnicodeEncoding aa = new System.Text.UnicodeEncoding();
            StreamWriter writer = new StreamWriter(stream, aa);

            // The header row has 14 columns. Every column, the last one included, is followed by a
            // tab, so each line ends with a trailing tab before the line break.
            writer.Write("钢板号");       // 第1行 第1欄
            writer.Write("\t");          // 分割符號
            writer.Write("订单号");       // 第1行 第2欄
            writer.Write("\t");          // 分割符號
            writer.Write("订单明细号");       // 第1行 第3欄
            writer.Write("\t");          // 分割符號
            writer.Write("完全替代未找到信息");       // 第1行 第4欄
            writer.Write("\t");          // 分割符號
            writer.Write("部分替代未找到信息");       // 第1行 第5欄
            writer.Write("\t");          // 分割符號
            writer.Write("标准");       // 第1行 第6欄
            writer.Write("\t");          // 分割符號
            writer.Write("百分率");       // 第1行 第7欄
            writer.Write("\t");          // 分割符號
            writer.Write("热处理");       // 第1行 第8欄
            writer.Write("\t");          // 分割符號
            writer.Write("探伤");       // 第1行 第9欄
            writer.Write("\t");          // 分割符號
            writer.Write("切边");       // 第1行 第10欄
            writer.Write("\t");          // 分割符號
            writer.Write("物理特性");       // 第1行 第11欄
            writer.Write("\t");          // 分割符號
            writer.Write("化学特性");       // 第1行 第12欄
            writer.Write("\t");          // 分割符號
            writer.Write("仓库");       // 第1行 第13欄
            writer.Write("\t");          // 分割符號
            writer.Write("厚度公差");       // 第1行 第14欄
            writer.Write("\t");          // 分割符號
            writer.WriteLine("");
            // One output line per entity, in list order; an empty list produces a file with only
            // the header row. The columns are written in the same order as the header.
            foreach (COM_DATA entity in gCOM_DATAs)
            {
                writer.Write(entity.PLATE_NO); // 第2行 第1欄
                writer.Write("\t");               // 分割符號
                writer.Write(entity.ORD_NO); // 第2行 第2欄
                writer.Write("\t");               // 分割符號
                writer.Write(entity.ORD_ITEM);
                writer.Write("\t");               // 分割符號
                // NULL_FULL and NULL_PART hold the "not found" text for full and partial
                // substitution, matching header columns 4 and 5.
                writer.Write(entity.NULL_FULL);
                writer.Write("\t");               // 分割符號
                writer.Write(entity.NULL_PART);
                writer.Write("\t");               // 分割符號
                writer.Write(entity.STDSPEC);
                writer.Write("\t");               // 分割符號
                writer.Write(entity.Rate);
                writer.Write("\t");               // 分割符號
                writer.Write(entity.Heat);
                writer.Write("\t");               // 分割符號
                writer.Write(entity.Flaw);
                writer.Write("\t");               // 分割符號
                writer.Write(entity.Cut);
                writer.Write("\t");               // 分割符號
                writer.Write(entity.Phy);
                writer.Write("\t");               // 分割符號
                writer.Write(entity.Chem);
                writer.Write("\t");               // 分割符號
                writer.Write(entity.War);
                writer.Write("\t");               // 分割符號
                writer.Write(entity.Thk);
                writer.Write("\t");               // 分割符號
                writer.WriteLine("");
            }
            // Flush, then Close, which also closes the underlying FileStream and releases the
            // file.
            writer.Flush();
            writer.Close();
        }

        /// <summary>
        /// 刪除特殊字元
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string DelQuota(string str)
        {
            // Each listed symbol is removed wherever it occurs, so "A-B.C/D" becomes "A-BCD"
            // because "-" is not in the list. A null str throws at IndexOf.
            string result = str;
            string[] strQuota = { "~", "!", "@", "#", "$", "%", "^", "&", "*", "(", ")", "`", ";", "'", ",", ".", "/", ":", "/,", "<", ">", "?" };
            for (int i = 0; i < strQuota.Length; i++)
            {
                // The IndexOf check only avoids calling Replace when the symbol is absent; the
                // result is the same either way.
                if (result.IndexOf(strQuota[i]) > -1)
                    result = result.Replace(strQuota[i], "");
            }
            return result;
        }

        /// <summary>
        /// 建立目錄
        /// </summary>
        public static string CreateDirectoryOrFile()
        {
            // The base folder is fixed on the D: drive, so the export fails on a host without that
            // drive or without write access to it.
            string basePath = @"" + "D:\\_NGProject";
            // One folder per calendar day, named year-month-day in local time, so all exports from
            // one day share a folder.
            string dirPath = basePath + "\\" + DateTime.Now.ToString("yyyy-MM-dd");
            // Directory.CreateDirectory also creates the base folder if it is missing.
            if (!System.IO.Directory.Exists(dirPath))
            {
                System.IO.Directory.CreateDirectory(dirPath);
            }
            return dirPath;
        }

        /// <summary>代用後板片數邏輯2</summary>
        /// <param name="prorder"></param>
        /// <returns></returns>
        public static Int32 SetSubNum(BP_ORDER_ITEM prorder)
        {
            // The starting value is the order's own SUB_LACK_NUM. It is returned unchanged for
            // SIZE_KND "01" and for any code other than "02".
            Int32 NewSubNum = prorder.SUB_LACK_NUM;
            // A negative lacking weight gives 0 pieces. Zero or null weight (null converts to 0)
            // goes on, and for "02" a zero weight yields 0 pieces.
            if ((ConverDataToDecimal(prorder.SUB_LACK_WGT)) < 0)
            {
                return 0;
            }
            else
            {
                if (ConverDataToString(prorder.SIZE_KND) == "01")
                {
                    NewSubNum = prorder.SUB_LACK_NUM;
                }

                // For size kind "02" the piece count is recalculated from the lacking weight and
                // the weight of one ordered plate.
                if (ConverDataToString(prorder.SIZE_KND) == "02")
                {
                    #region --計算SUB_LACK_NUM--
                    // The thickness addition stays 0 when no rule matches or the lookup throws.
                    decimal decAdd = 0;
                    double DoubleGravity = 7.85; //密度預設7.85
                    try
                    {
                        //取得厚度展寬加計(一般用品目)
                        GP_THK_ADD gL = gltGPTHKADD.Where(p => ConverDataToString(p.ENDUSE_CD) == ConverDataToString(prorder.ENDUSE_CD) &&
                                                     ConverDataToDecimal(p.THK_MIN) < ConverDataToDecimal(prorder.ORD_THK) && ConverDataToDecimal(p.THK_MAX) > ConverDataToDecimal(prorder.ORD_THK) &&
                                                     ConverDataToDecimal(p.WID_MIN) < ConverDataToDecimal(prorder.ORD_WID) && ConverDataToDecimal(p.WID_MAX) > ConverDataToDecimal(prorder.ORD_WID) &&
                                                     ConverDataToString(p.USE_CD) == "Y"
                                               ).FirstOrDefault();
                        if (gL != null)
                        {
                            decAdd = ConverDataToDecimal(gL.THK_ADD);
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                    // Exceptions from the lookup are swallowed, leaving the default density of
                    // 7.85.
                    try
                    {
                        //比重++先查標準號碼是否有管制版次,沒管制版次的判別方式只取最大值後查
                        QP_STD_HEAD dt2 = gltQPSTDHEAD.Where(p => p.STDSPEC == prorder.STDSPEC && ConverDataToString(p.STDSPEC_CHR_CD) != "N").OrderByDescending(p => p.STDSPEC_YY).FirstOrDefault();
                        if (dt2 != null)
                        {
                            string strYY = ConverDataToString(dt2.STDSPEC_YY);
                            // Re-reads the same standard and year, again without "N" rows, and
                            // takes the first row in list order. Its GRAVITY supplies the density.
                            QP_STD_HEAD dtsub = gltQPSTDHEAD.Where(p => ConverDataToString(p.STDSPEC) == prorder.STDSPEC && ConverDataToString(p.STDSPEC_YY) == strYY && ConverDataToString(p.STDSPEC_CHR_CD) != "N").FirstOrDefault();
                            if (dtsub != null)
                            {
                                // A null or unconvertible GRAVITY leaves DoubleGravity at 7.85.
                                try { DoubleGravity = Convert.ToDouble(dtsub.GRAVITY); }
                                catch (Exception ex) { }
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }

                    // Any density outside the inclusive range 4 to 10 (for example 0 or 78.5) is
                    // replaced by 7.85.
                    if (!(DoubleGravity >= 4 && DoubleGravity <= 10))
                    {
                        DoubleGravity = 7.85;

                    }

                    // Worked example: thickness 20 plus addition 0, width 2000, length 10000 and
                    // density 7.85 give 20*2000*10000*7.85/1e9 = 3.14 per plate, rounded to 3
                    // decimals with round-half-even. A lacking weight of 10 then gives 10/3.14 =
                    // 3.18, which floors to 3. A zero dimension makes the divisor 0, and the
                    // DivideByZeroException is not caught here.
                    NewSubNum = ConverDataToInt(Math.Floor(ConverDataToDecimal(prorder.SUB_LACK_WGT) / Math.Round(ConverDataToDecimal((((decAdd) + ConverDataToDecimal(prorder.ORD_THK)
                        ) * ConverDataToDecimal(prorder.ORD_WID) * ConverDataToDecimal(prorder.ORD_LEN) * ConverDataToDecimal(DoubleGravity) / 1000000000)), 3)));

                    #endregion--計算SUB_LACK_NUM--
                }
                // Returns the recalculated count for "02", or the original SUB_LACK_NUM otherwise.
                return NewSubNum;
            }
        }

        /// <summary>取得代用後板片數
        /// </summary>
        /// <param name="prorder"></param>
        /// <returns></returns>
        public static Int32 GetSubNum(BP_ORDER_ITEM prorder)
        {
            // The count starts at 0, so an order item with no matching rows returns 0.
            Int32 NewSubNum = 0;

            // Matches rows in gltUnConSur whose ORD_NO and ORD_ITEM both equal the order's values,
            // using exact string equality.
            List<SUPERSEDE> gltUnConSur2 = gltUnConSur.Where(p => p.ORD_NO == prorder.ORD_NO && p.ORD_ITEM == prorder.ORD_ITEM).ToList();
            if (gltUnConSur2.Count > 0)
            {
                foreach (SUPERSEDE item in gltUnConSur2)
                {
                    // Sums SUB_NUM over the matches, with null counted as 0. Two rows with SUB_NUM
                    // 2 and 3 give 5.
                    NewSubNum += ConverDataToInt(item.SUB_NUM);
                }
            }
            return NewSubNum;
        }
    }
}
