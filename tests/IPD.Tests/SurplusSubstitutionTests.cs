/*
 * Exercises the surplus-material substitution endpoints under the ipd/ipdPs/ route through the Api
 * helper, which posts JSON bodies, runs SQL and counts rows. Each test calls Clean first, seeds
 * rows whose keys begin with T14 (ST14 for slabs, HT14 for heats), then calls one or more
 * endpoints. It checks both the returned data and the rows left in the database, and calls Clean
 * again at the end. The tests share one database and every seeded key carries the same prefix, so
 * cleaning at both ends keeps leftovers of one test, including a failed one, out of the next.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using NPOI.XSSF.UserModel;
using Xunit;

namespace IPD.Tests
{
    /// <summary>Surplus-material substitution, ipd/ipdPs, and its timer.</summary>
    public class SurplusSubstitutionTests
    {
        /// <summary>
        /// Route prefix joined to each endpoint name for Api.Post; the timer test also places it
        /// after the host in its own URL.
        /// </summary>
        private const string Ps = "ipd/ipdPs/";

        /// <summary>
        /// True when any row of the answer's data array has the field equal to value; the string
        /// cast of a missing field gives null, so a row without the field matches no non-null
        /// value.
        /// </summary>
        private static bool Has(JObject answer, string field, string value)
        {
            return Api.Data(answer).Cast<JObject>().Any(r => (string)r[field] == value);
        }

        // A QAB plate the run takes, and an order with its progress row that the run takes.
        private static void Plate(string plateNo, string procCd, int thk, int wid, int len)
        {
            // The slab number is "S" plus the plate number, so Clean's ST14 slab delete matches
            // the slabs of T14 plates. Surface grade is 1 for QAB plates and 4 for any other
            // process code. Production time is fixed at 08:00, which the time-filter test depends
            // on.
            Api.Sql("INSERT INTO telmerex.GP_PLATE (PLATE_NO, PROC_CD, PROD_CD, REC_STS, ORD_FL, SURF_GRD, APLY_STDSPEC, STLGRD, THK, WID, LEN, SLAB_NO, PROD_DATE, PROD_TIME) VALUES ('"
                + plateNo + "', '" + procCd + "', 'PP', '2', '2', '" + (procCd == "QAB" ? "1" : "4") + "', 'GB/T3274', 'Q235B', " + thk + ", " + wid + ", " + len + ", 'S" + plateNo + "', '20261201', '080000')");
        }

        /// <summary>
        /// Progress row with order weight 10, remaining weight 10 and zero delivery tolerances,
        /// keyed by order and item 01 to match Order.
        /// </summary>
        private static void Progress(string ordNo)
        {
            Api.Sql("INSERT INTO telmerex.CP_PRC (ORD_NO, ORD_ITEM, ORD_WGT, ORD_REM_WGT, DEL_TOL_MAX, DEL_TOL_MIN) VALUES ('" + ordNo + "', '01', 10, 10, 0, 0)");
        }

        /// <summary>
        /// Order body for addOrder, item 01, status E; dimensions go as strings, so 27, 2700, 12700
        /// are sent as "27", "2700", "12700".
        /// </summary>
        private static object Order(string ordNo, int thk, int wid, int len)
        {
            return new { ORD_NO = ordNo, ORD_ITEM = "01", PROD_CD = "PP", REC_STS = "2", ORD_STS = "E", ORD_KND = "A", ORD_THK = thk.ToString(), ORD_WID = wid.ToString(), ORD_LEN = len.ToString() };
        }

        private static void Clean()
        {
            // Plate-keyed tables, both result tables and the message sources among them, are
            // cleared by the T14 plate prefix.
            foreach (string table in new[] { "telmerex.GP_PLATE", "SUPERSEDE", "SUPERSEDE_CONFIRAM", "PDI_SMP_NO", "PDI_QAE", "CONFIRMSMPNO", "REMA_LOC_WG", "TB_INVENTORY_ANALYSIS", "TREND_ANALYSIS" })
                Api.Sql("DELETE FROM " + table + " WHERE PLATE_NO LIKE 'T14%'");
            foreach (string table in new[] { "telmerex.BP_ORDER_ITEM", "telmerex.CP_PRC", "telmerex.QP_QLTY_CHEM" })
                Api.Sql("DELETE FROM " + table + " WHERE ORD_NO LIKE 'T14%'");
            // Slab and heat rows carry their own prefixes, so they need their own deletes.
            Api.Sql("DELETE FROM telmerex.FP_SLAB WHERE SLAB_NO LIKE 'ST14%'");
            Api.Sql("DELETE FROM telmerex.QP_CHEM_RSLT WHERE HEAT_NO LIKE 'HT14%'");
            // Message rows are matched on their DATA text, which every test here starts with T14.
            Api.Sql("DELETE FROM TBDIPDO WHERE DATA LIKE 'T14%'");
            Api.Sql("DELETE FROM YCTD_WH_NO WHERE STANDARD_NO LIKE 'T14%'");
            Api.Sql("DELETE FROM YCTD_WH_NO_COPY WHERE STANDARD_NO LIKE 'T14%'");
        }

        [Fact]
        public void GetSurplusMaterials_ListsPlateAndNarrowsByFilter()
        {
            Clean();
            Plate("T14L01", "QAB", 20, 2000, 10000);
            // The PLATE_NO filter matches by prefix: "T14L" finds T14L01.
            Assert.True(Has(Api.Post(Ps + "getSurplusMaterials", new { PLATE_NO = "T14L" }), "PLATE_NO", "T14L01"));
            // Adding a process code the plate doesn't have drops it, so the filters combine.
            Assert.False(Has(Api.Post(Ps + "getSurplusMaterials", new { PLATE_NO = "T14L", PROC_CD = "XAC" }), "PLATE_NO", "T14L01"));
            // PROD_DATE || ' ' || PROD_TIME read as a date
            Assert.True(Has(Api.Post(Ps + "getSurplusMaterials", new { PLATE_NO = "T14L", START_TIME = new DateTime(2026, 12, 1), END_TIME = new DateTime(2026, 12, 1, 9, 0, 0) }), "PLATE_NO", "T14L01"));
            // A start of 09:00 lies after the plate's 08:00 time, so the plate drops out, while
            // the window ending at 09:00 kept it.
            Assert.False(Has(Api.Post(Ps + "getSurplusMaterials", new { PLATE_NO = "T14L", START_TIME = new DateTime(2026, 12, 1, 9, 0, 0) }), "PLATE_NO", "T14L01"));
            Clean();
        }

        [Fact]
        public void AddOrderAndAddSurplusMaterial_StoreTheirRowsAndPairSameSize()
        {
            Clean();
            Progress("T14O01");
            // Code "1" means success, and the order row must also land in BP_ORDER_ITEM.
            Assert.Equal("1", Api.Code(Api.Post(Ps + "addOrder", Order("T14O01", 27, 2700, 12700))));
            Assert.Equal(1, Api.Count("SELECT * FROM BP_ORDER_ITEM WHERE ORD_NO = 'T14O01'"));

            // The plate is added after its order exists, so adding the plate alone must pair it
            // with that order.
            JObject added = Api.Post(Ps + "addSurplusMaterial", new { PLATE_NO = "T14P01", PROC_CD = "QAB", PROD_CD = "PP", REC_STS = "2", ORD_FL = "2", SURF_GRD = "1", CUR_INV = "HB", APLY_STDSPEC = "GB/T3274", THK = "27", WID = "2700", LEN = "12700" });
            Assert.Equal("1", Api.Code(added));
            Assert.Equal(1, Api.Count("SELECT * FROM telmerex.GP_PLATE WHERE PLATE_NO = 'T14P01'"));
            // The pairing stores the size as THK*WID*LEN, here 27*2700*12700, and an equal-size
            // match as a 100% rate.
            Assert.Equal(1, Api.Count("SELECT * FROM SUPERSEDE WHERE PLATE_NO = 'T14P01' AND ORD_NO = 'T14O01' AND SUB_RATE = '100%' AND PLATE_SIZE = '27*2700*12700'"));
            Clean();
        }

        [Fact]
        public void Run_TakesOnlyUnconfirmedQabPlatesOfTheOrdersSize()
        {
            Clean();
            // Of these four plates only T14R02 should be taken: T14R01 already has a confirmed
            // row, T14R03 has process code DZB, and T14R04 is 12000 long against the order's
            // 12600.
            Plate("T14R01", "QAB", 26, 2600, 12600);
            Plate("T14R02", "QAB", 26, 2600, 12600);
            Plate("T14R03", "DZB", 26, 2600, 12600);
            Plate("T14R04", "QAB", 26, 2600, 12000);
            Api.Sql("INSERT INTO SUPERSEDE_CONFIRAM (PLATE_NO, ORD_NO, ORD_ITEM, STATE) VALUES ('T14R01', 'T14X', '01', 'Y')");
            Progress("T14O02");
            // Adding the order starts the run over the plates already stored.
            Api.Post(Ps + "addOrder", Order("T14O02", 26, 2600, 12600));
            Assert.Equal(1, Api.Count("SELECT * FROM SUPERSEDE WHERE PLATE_NO = 'T14R02'"));
            Assert.Equal(0, Api.Count("SELECT * FROM SUPERSEDE WHERE PLATE_NO IN ('T14R01', 'T14R03', 'T14R04')"));
            Clean();
        }

        [Fact]
        public void GetSupersede_ListsResultsByFilter()
        {
            Clean();
            Api.Sql("INSERT INTO SUPERSEDE (PLATE_NO, APLY_STDSPEC, STLGRD, THK, WID, LEN, ORD_NO, ORD_ITEM, SUB_RATE) VALUES ('T14S01', 'GB/T3274', 'Q235B', 20, 2000, 10000, 'T14O03', '01', '100%')");
            // Thickness 20 lies in the range 10 to 30, so the row comes back.
            JObject answer = Api.Post(Ps + "getSupersede", new { PLATE_NO = "T14S", START_THK = "10", END_THK = "30" });
            Assert.Equal("T14O03", (string)Assert.Single(Api.Data(answer))["ORD_NO"]);
            // A start thickness of 25 with no end bound excludes the 20 thick row.
            Assert.Empty(Api.Data(Api.Post(Ps + "getSupersede", new { PLATE_NO = "T14S", START_THK = "25" })));
            Clean();
        }

        [Fact]
        public void DelSupAddSupersedeConfiram_MovesResultToConfirmed()
        {
            Clean();
            Api.Sql("INSERT INTO SUPERSEDE (PLATE_NO, APLY_STDSPEC, THK, WID, LEN, ORD_NO, ORD_ITEM, SUB_RATE) VALUES ('T14C01', 'GB/T3274', 20, 2000, 10000, 'T14O04', '01', '100%')");
            var confirm = new { PLATE_NO = "T14C01", APLY_STDSPEC = "GB/T3274", ORD_NO = "T14O04", ORD_ITEM = "01", PROC_CD = "QAB", THK = "20", WID = "2000", LEN = "10000", STATE = "Y" };
            // One call removes the result from SUPERSEDE and writes the confirmed row; the posted
            // LEN is stored as SURPLUS_LEN.
            Assert.Equal("1", Api.Code(Api.Post(Ps + "delSupAddSupersedeConfiram", confirm)));
            Assert.Equal(0, Api.Count("SELECT * FROM SUPERSEDE WHERE PLATE_NO = 'T14C01'"));
            Assert.Equal(1, Api.Count("SELECT * FROM SUPERSEDE_CONFIRAM WHERE PLATE_NO = 'T14C01' AND ORD_NO = 'T14O04' AND SURPLUS_LEN = '10000' AND STATE = 'Y'"));

            // Nothing left to confirm: refused, nothing written.
            JObject again = Api.Post(Ps + "delSupAddSupersedeConfiram", confirm);
            // A second call, with the result already gone, answers code "0" and the message
            // checked next.
            Assert.Equal("0", Api.Code(again));
            Assert.Equal("操作失败！", Api.Msg(again));
            // The refused call adds no second confirmed row.
            Assert.Equal(1, Api.Count("SELECT * FROM SUPERSEDE_CONFIRAM WHERE PLATE_NO = 'T14C01'"));
            Clean();
        }

        [Fact]
        public void GetSupersedeConfiram_ListsConfirmedPlates()
        {
            Clean();
            Api.Sql("INSERT INTO SUPERSEDE_CONFIRAM (PLATE_NO, PROC_CD, ORD_NO, ORD_ITEM, STATE) VALUES ('T14F01', 'QAB', 'T14O05', '01', 'Y')");
            JObject answer = Api.Post(Ps + "getSupersedeConfiram", new { PLATE_NO = "T14F", ORD_NO = "T14O05" });
            Assert.Equal("Y", (string)Assert.Single(Api.Data(answer))["STATE"]);
            Clean();
        }

        [Fact]
        public void GetOrderAndChemistry_ReturnTheRowsMade()
        {
            Clean();
            Plate("T14H01", "QAB", 20, 2000, 10000);
            Api.Sql("INSERT INTO telmerex.FP_SLAB (SLAB_NO, HEAT_NO) VALUES ('ST14H01', 'HT14H01')");
            Api.Sql("INSERT INTO telmerex.QP_CHEM_RSLT (HEAT_NO, CHEM_COMP_CD, CHEM_RSLT) VALUES ('HT14H01', 'C', '0.16')");
            Api.Sql("INSERT INTO telmerex.BP_ORDER_ITEM (ORD_NO, ORD_ITEM, PROD_CD, REC_STS, ORD_STS, ORD_KND, ORD_THK, ORD_WID, ORD_LEN) VALUES ('T14O06', '01', 'PP', '2', 'D', 'A', 21, 2100, 11000)");
            Api.Sql("INSERT INTO telmerex.QP_QLTY_CHEM (ORD_NO, ORD_ITEM, KND, CHEM_COMP_CD, CHEM_COMP_MIN, CHEM_COMP_MAX) VALUES ('T14O06', '01', '1', 'C', '0.1', '0.2')");
            Progress("T14O06");

            // getOrder matches size exactly: a length of 11001 instead of 11000 finds nothing.
            Assert.True(Has(Api.Post(Ps + "getOrder", new { THK = "21", WID = "2100", LEN = "11000" }), "ORD_NO", "T14O06"));
            Assert.Empty(Api.Data(Api.Post(Ps + "getOrder", new { THK = "21", WID = "2100", LEN = "11001" })));
            // Both calls have empty bodies and are not narrowed to T14, so the seeded heat and
            // order only need to be among the rows returned.
            Assert.True(Has(Api.Post(Ps + "getChemistry", new { }), "HEAT_NO", "HT14H01"));
            Assert.True(Has(Api.Post(Ps + "getOrderChemistry", new { }), "ORD_NO", "T14O06"));
            Clean();
        }

        [Fact]
        public void InventoryAnalysis_ListsRowsAndWritesExcel_TrendAnalysisLists()
        {
            Clean();
            // INS_DATE is now and PROD_DATE, in yyyyMMdd form, is four months back, so the plate's
            // age falls in the bucket checked below.
            Api.Sql("INSERT INTO TB_INVENTORY_ANALYSIS (PLATE_NO, INVENTORY_TYPE, INS_DATE, PROD_DATE, PLT) VALUES ('T14I01', '2', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + DateTime.Now.AddMonths(-4).ToString("yyyyMMdd") + "', 'C1')");
            Api.Sql("INSERT INTO TREND_ANALYSIS (PLATE_NO, STLGRD, SUPERSED_TIME, PLATE_SIZE) VALUES ('T14T01', 'Q235B', '20261210120000', '20*2000*10000')");

            // INVENTORY_TYPE is sent as a label; the row stored with type 2 matches this label and
            // not the other one, as the later empty result shows.
            JObject row = (JObject)Assert.Single(Api.Data(Api.Post(Ps + "GetTB_INVENTORY_ANALYSIS", new { PLATE_NO = "T14I01", INVENTORY_TYPE = "判废" })));
            Assert.Equal("3~6个月", (string)row["TYPE"]);
            // The same call writes a workbook to a fixed folder, and row index 1, just below row
            // 0, must hold the plate number.
            using (FileStream file = File.OpenRead(Path.Combine(@"D:\Test\nginx\html\assets", "库存分析.xlsx")))
            {
                var sheet = new XSSFWorkbook(file).GetSheetAt(0);
                Assert.Contains(sheet.GetRow(1).Cells, c => c.StringCellValue == "T14I01");
            }
            Assert.Empty(Api.Data(Api.Post(Ps + "GetTB_INVENTORY_ANALYSIS", new { PLATE_NO = "T14I01", INVENTORY_TYPE = "判现" })));

            Assert.True(Has(Api.Post(Ps + "getTrendAnalysis", new { }), "PLATE_NO", "T14T01"));
            Clean();
        }

        [Fact]
        public void SampleNumbersAndPdiQueue_ListAndConfirmWritesTbdipdo()
        {
            Clean();
            Api.Sql("INSERT INTO PDI_SMP_NO (PLATE_NO, SMP_NO, ORD_NO, ORD_ITEM, DISPOSE, SYNOPSIS, IS_STATE, INS_DATE) VALUES ('T14M01', 'M01', 'T14O07', '01', '1', '1', '1', '20261210120000')");
            // 2026-12-10 12:00:00 as milliseconds after 1970-01-01 08:00:00
            Api.Sql("INSERT INTO PDI_QAE (TIMESTAMP, PLATE_NO, SMP_NO) VALUES ('1796875200000', 'T14M01', 'M01')");
            Api.Sql("INSERT INTO CONFIRMSMPNO (SMP_NO, PLATE_NO, ORD_NO, ORD_ITEM, DATA, CERT_TYPE, IS_BING) VALUES ('M01', 'T14M01', 'T14O07', '01', 'T14DATA1', 'S', '0')");

            // TYPES is a label computed from the stored flags, not a stored column.
            Assert.Equal("并号", (string)Assert.Single(Api.Data(Api.Post(Ps + "GetPDI_SMP_NO", new { PLATE_NO = "T14M01" })))["TYPES"]);
            // SEND_DATE comes back as a DateTime built from the millisecond TIMESTAMP, and the
            // window from midnight to 13:00 holds it.
            Assert.Equal(new DateTime(2026, 12, 10, 12, 0, 0), (DateTime)Assert.Single(Api.Data(Api.Post(Ps + "GetPDI_QAE", new { PLATE_NO = "T14M01", START_TIME = new DateTime(2026, 12, 10), END_TIME = new DateTime(2026, 12, 10, 13, 0, 0) })))["SEND_DATE"]);
            // A start one second after SEND_DATE excludes the row, so the bound is compared to the
            // full time, seconds included.
            Assert.Empty(Api.Data(Api.Post(Ps + "GetPDI_QAE", new { PLATE_NO = "T14M01", START_TIME = new DateTime(2026, 12, 10, 12, 0, 1) })));
            // The row stored with code S is found when filtering by this CERT_TYPE label.
            Assert.Single(Api.Data(Api.Post(Ps + "GetCONFIRMSMPNO", new { PLATE_NO = "T14M01", CERT_TYPE = "船板" })));

            // The body is an array, one entry per sample to send.
            Assert.Equal("1", Api.Code(Api.Post(Ps + "ADDPDO_CONFIRMSMPNO", new[] { new { SMP_NO = "M01", PLATE_NO = "T14M01", ORD_NO = "T14O07", ORD_ITEM = "01", DATA = "T14DATA1" } })));
            // The message is queued with status N under a fixed queue id.
            Assert.Equal(1, Api.Count("SELECT * FROM TBDIPDO WHERE DATA = 'T14DATA1' AND QUEUEID = 'BKDMES000' AND STATUS = 'N'"));
            // IS_BING goes from 0 to 1 once the sample is sent.
            Assert.Equal(1, Api.Count("SELECT * FROM CONFIRMSMPNO WHERE PLATE_NO = 'T14M01' AND IS_BING = '1'"));
            Clean();
        }

        [Fact]
        public void PlateLocationWeight_ListsAndSendRemovesMessage()
        {
            Clean();
            Api.Sql("INSERT INTO REMA_LOC_WG (PLATE_NO, ORD_NO, ORD_ITEM, LOC, DATA, QUEUEID) VALUES ('T14W01', 'T14O08', '01', 'L1', 'T14DATA2', 'BKDWG0001')");
            Assert.Equal("L1", (string)Assert.Single(Api.Data(Api.Post(Ps + "GetConfirmWG", new { PLATE_NO = "T14W01" })))["LOC"]);

            // Here the queue id comes from the posted entry.
            Assert.Equal("1", Api.Code(Api.Post(Ps + "ADDPDO_REMA_LOC_WG", new[] { new { PLATE_NO = "T14W01", ORD_NO = "T14O08", ORD_ITEM = "01", DATA = "T14DATA2", QUEUEID = "BKDWG0001" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TBDIPDO WHERE DATA = 'T14DATA2' AND QUEUEID = 'BKDWG0001'"));
            // Sending removes the source row, whereas the sample send only flags its row.
            Assert.Equal(0, Api.Count("SELECT * FROM REMA_LOC_WG WHERE PLATE_NO = 'T14W01'"));
            Clean();
        }

        [Fact]
        public void Tolerances_MoveToCopyThenDeleteFromCopy()
        {
            Clean();
            Api.Sql("INSERT INTO YCTD_WH_NO (STANDARD_NO, TD_STANDARD_NO, INS_DATE, TD_FL, THK_TOL_MIN, THK_TOL_MAX) VALUES ('T14STD', 'T14TD', '20261210120000', 'Y', -0.3, 0.5)");
            Assert.Equal("Y", (string)Assert.Single(Api.Data(Api.Post(Ps + "GetYCTD_WH_NO", new { STANDARD_NO = "T14STD" })))["TD_FL"]);

            var tolerance = new[] { new { STANDARD_NO = "T14STD", TD_STANDARD_NO = "T14TD", THK_TOL_MIN = "-0.3", THK_TOL_MAX = "0.5" } };
            // The first step moves the row out of YCTD_WH_NO into the copy table.
            Assert.Equal("1", Api.Code(Api.Post(Ps + "Del_YCTD_WH_NO", tolerance)));
            // The get still finds the row, now in the copy, with TD_FL returned as a label instead
            // of Y.
            Assert.Equal("不维护", (string)Assert.Single(Api.Data(Api.Post(Ps + "GetYCTD_WH_NO", new { STANDARD_NO = "T14STD" })))["TD_FL"]);
            Assert.Equal(0, Api.Count("SELECT * FROM YCTD_WH_NO WHERE STANDARD_NO = 'T14STD'"));

            // The second step deletes the row from the copy, after which the get returns nothing.
            Assert.Equal("1", Api.Code(Api.Post(Ps + "Del_YCTD_WH_NO2", tolerance)));
            Assert.Empty(Api.Data(Api.Post(Ps + "GetYCTD_WH_NO", new { STANDARD_NO = "T14STD" })));
            Clean();
        }

        [Fact]
        public void StartTimer_FillsSupersedeWhileItsRequestStaysOpen()
        {
            Clean();
            Plate("T14Z01", "QAB", 33, 2300, 9300);
            Progress("T14O09");
            Api.Sql("INSERT INTO telmerex.BP_ORDER_ITEM (ORD_NO, ORD_ITEM, PROD_CD, REC_STS, ORD_STS, ORD_KND, ORD_THK, ORD_WID, ORD_LEN) VALUES ('T14O09', '01', 'PP', '2', 'E', 'A', 33, 2300, 9300)");

            // Task.Run keeps the call in the background, so the test can poll the table while the
            // request is still running.
            var request = Task.Run(() => Api.Client.PostAsync("http://localhost/" + Ps + "startTimer", new StringContent("{}", Encoding.UTF8, "application/json")));
            // Polls up to 50 times, 200 ms apart, about ten seconds in all, and stops as soon as
            // the pair appears.
            for (int i = 0; i < 50 && Api.Count("SELECT * FROM SUPERSEDE WHERE PLATE_NO = 'T14Z01' AND ORD_NO = 'T14O09'") == 0; i++)
                Thread.Sleep(200);
            Assert.Equal(1, Api.Count("SELECT * FROM SUPERSEDE WHERE PLATE_NO = 'T14Z01' AND ORD_NO = 'T14O09'"));
            // The timer endpoint has not answered yet, so the request is still open after the pair
            // is written.
            Assert.False(request.IsCompleted);
            Clean();
        }
    }
}
