/*
 * Seeds the substitution result, slab design, supersede history, stock, process-run and plant
 * stock tables with a few rows, calls the history and dashboard endpoints, and checks the per-day
 * and total figures they return. Most tests post the fixed Window and date their rows inside it.
 * The dashboard and slab stock tests are posted with an empty body and use today's date. Rows are
 * deleted by the same date or key prefix before seeding and again at the end. Each expected number
 * is worked out from the seeded rows, such as a yield average or a weight sum.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace IPD.Tests
{
    /// <summary>Slab substitution: the history statistics and the mill dashboard, on rows of 2001-01-01 and -02.</summary>
    public class SlabSubstitutionHistoryTests
    {
        private const string Ss = "ipd/AipdSS/";
        /// <summary>
        /// Shared two-day request body; the per-day results show both end days are included.
        /// </summary>
        private static readonly object Window = new { START_TIME = "2001-01-01", END_TIME = "2001-01-02" };

        /// <summary>
        /// Posts to the route and unwraps its "data" array in one step.
        /// </summary>
        private static JObject[] Rows(string route, object body)
        {
            return ((JArray)Api.Post(Ss + route, body)["data"]).Cast<JObject>().ToArray();
        }

        /// <summary>
        /// Builds the insert by concatenation; counts, yields and percent go in unquoted as
        /// numbers.
        /// </summary>
        private static void SubResult(string plt, string date, int manual, int sys, decimal manualYield, decimal sysYield, decimal percent)
        {
            Api.Sql("INSERT INTO TB_SUB_RESULT (PLT, SUB_DATE, MANMMDE_COUNT, SYS_COUNT, MANMMDE_YIELD, SYS_YIELD, SYS_PERCENT) VALUES ('"
                + plt + "', '" + date + "', " + manual + ", " + sys + ", " + manualYield + ", " + sysYield + ", " + percent + ")");
        }

        [Fact]
        public void GetC1HisDataWGT_ReturnsTheLinesFiguresPerDay()
        {
            Api.Sql("DELETE FROM TB_SUB_RESULT WHERE SUB_DATE LIKE '2001-%'");
            // Two C1 days and one C2 day; C3 gets none, so its read is empty.
            SubResult("C1", "2001-01-01", 2, 6, 90.123m, 92.456m, 75);
            SubResult("C1", "2001-01-02", 1, 3, 88, 91, 75);
            SubResult("C2", "2001-01-02", 4, 4, 80, 86, 50);
            JObject[] c1 = Rows("GetC1HisDataWGT", Window);
            // Days come back in date order.
            Assert.Equal(new[] { "2001-01-01", "2001-01-02" }, c1.Select(r => (string)r["SUB_DATE"]).ToArray());
            // Yields are rounded to two places: 90.123 gives 90.12 and 92.456 gives 92.46.
            Assert.Equal(90.12m, (decimal)c1[0]["MANMMDE_YIELD"]);
            Assert.Equal(92.46m, (decimal)c1[0]["SYS_YIELD"]);
            // C2 has one day in the window, with SYS_COUNT 4.
            Assert.Equal(4, (int)Assert.Single(Rows("GetC2HisDataWGT", Window))["SYS_COUNT"]);
            Assert.Empty(Rows("GetC3HisDataWGT", Window));
            Api.Sql("DELETE FROM TB_SUB_RESULT WHERE SUB_DATE LIKE '2001-%'");
        }

        [Fact]
        public void GetAllHisDataWGT_SumsTheLinesPerDayAndInTotal()
        {
            Api.Sql("DELETE FROM TB_SUB_RESULT WHERE SUB_DATE LIKE '2001-%'");
            SubResult("C1", "2001-01-01", 2, 6, 90, 92, 75);
            SubResult("C1", "2001-01-02", 1, 3, 88, 91, 75);
            SubResult("C2", "2001-01-02", 4, 4, 80, 86, 50);
            JObject[] days = Rows("GetAllHisDataWGT", Window);
            // One row per day, then the total row last.
            Assert.Equal(new[] { "2001-01-01", "2001-01-02", "总计" }, days.Select(r => (string)r["SUB_DATE_ALL"]).ToArray());
            // Day two sums both lines: manual 1 + 4 = 5 and system 3 + 4 = 7.
            Assert.Equal(5m, (decimal)days[1]["MANMMDE_COUNT_ALL"]);
            Assert.Equal(7m, (decimal)days[1]["SYS_COUNT_ALL"]);
            // Yield is averaged over the lines: (88 + 80) / 2 = 84.
            Assert.Equal(84m, (decimal)days[1]["MANMMDE_YIELD_ALL"]);
            // System percent is system count over all counts: 7 / (5 + 7) = 58.3 to one place.
            Assert.Equal(58.3m, (decimal)days[1]["SYS_PERCENT_ALL"]);
            // The total sums every row: system 6 + 3 + 4 = 13 and manual 2 + 1 + 4 = 7, so the
            // percent is 13 / 20 = 65.
            Assert.Equal(13m, (decimal)days[2]["SYS_COUNT_ALL"]);
            Assert.Equal(65m, (decimal)days[2]["SYS_PERCENT_ALL"]);
            // a day without substitutions counts 0, and an end date alone shows the week up to it
            Assert.Equal(0m, (decimal)Rows("GetAllHisDataWGT", new { START_TIME = "2001-01-01", END_TIME = "2001-01-03" })[2]["SYS_PERCENT_ALL"]);
            // Seven day rows plus the total make 8.
            Assert.Equal(8, Rows("GetAllHisDataWGT", new { END_TIME = "2001-01-02" }).Length);
            Api.Sql("DELETE FROM TB_SUB_RESULT WHERE SUB_DATE LIKE '2001-%'");
        }

        [Fact]
        public void GetAllHisDataWGT_ShowsAYieldAbove100As95()
        {
            Api.Sql("DELETE FROM TB_SUB_RESULT WHERE SUB_DATE LIKE '2001-%'");
            // Both yields exceed 100, and each C3 column is expected to report 95.
            SubResult("C3", "2001-01-01", 1, 1, 120, 101, 50);
            JObject day = Rows("GetAllHisDataWGT", Window)[0];
            Assert.Equal(95m, (decimal)day["MANMMDE_YIELD_C3"]);
            Assert.Equal(95m, (decimal)day["SYS_YIELD_C3"]);
            Api.Sql("DELETE FROM TB_SUB_RESULT WHERE SUB_DATE LIKE '2001-%'");
        }

        /// <summary>Sent designs: slab 1 cut of 20 t into 8 + 8 t, slab 2 of 10 t into 9 t on the 2nd; slab 3 of 10 t into 5 t on the 1st.</summary>
        private static void SentDesigns(string date1, string date2)
        {
            CleanDesigns();
            // Each slab has a block 00, seq 00 row with the whole slab weight, followed by its cut
            // rows.
            string cols = "INSERT INTO FP_SLAB_DES (SLAB_NO, SLAB_CUT_SEQ, BLOCK_SEQ, SEQ, PROC_CD, WGT, SLAB_WGT, HAN_RSL, INS_DATE, INS_TIME) VALUES ";
            Api.Sql(cols + "('T12HA00001', '01', '00', '00', 'CAD', 20, 20, 'S', '" + date2 + "', '080000')");
            Api.Sql(cols + "('T12HA00001', '01', '01', '01', 'CAD', 8, 20, 'S', '" + date2 + "', '080000')");
            Api.Sql(cols + "('T12HA00001', '01', '01', '02', 'CAD', 8, 20, 'S', '" + date2 + "', '080000')");
            Api.Sql(cols + "('T12HA00002', '01', '00', '00', 'CAD', 10, 10, 'S', '" + date2 + "', '090000')");
            Api.Sql(cols + "('T12HA00002', '01', '01', '01', 'CAD', 9, 10, 'S', '" + date2 + "', '090000')");
            Api.Sql(cols + "('T12HA00003', '01', '00', '00', 'CAD', 10, 10, 'S', '" + date1 + "', '090000')");
            Api.Sql(cols + "('T12HA00003', '01', '01', '01', 'CAD', 5, 10, 'S', '" + date1 + "', '090000')");
        }

        private static void CleanDesigns()
        {
            Api.Sql("DELETE FROM FP_SLAB_DES WHERE SLAB_NO LIKE 'T12HA%'");
            Api.Sql("DELETE FROM telmerex.CP_REP_HIS WHERE MAT_NO LIKE 'T12HA%'");
        }

        [Fact]
        public void GetHisDataTolAndRate_CountSlabsAndAverageTheirYieldPerDay()
        {
            // Slab 3 falls on the first day and slabs 1 and 2 on the second.
            SentDesigns("20010101", "20010102");
            JObject[] tol = Rows("GetHisDataTol", Window);
            // SUB_NUM counts slabs, not rows: day two has five rows but two slabs.
            Assert.Equal(new[] { "2001-01-01:1", "2001-01-02:2" }, tol.Select(r => r["SUB_DATE"] + ":" + r["SUB_NUM"]).ToArray());
            JObject[] rate = Rows("GetHisDataRate", Window);
            // Rate is cut weight over slab weight, averaged per day: day one 5 / 10 = 50; day two
            // averages 16 / 20 = 80 and 9 / 10 = 90 to 85.
            Assert.Equal(new[] { "2001-01-01:50", "2001-01-02:85" }, rate.Select(r => r["SUB_DATE"] + ":" + (decimal)r["SUB_RATE"]).ToArray());
            CleanDesigns();
        }

        private static void Supersedes()
        {
            Api.Sql("DELETE FROM SUPERSEDE_HISTORY WHERE PLATE_NO LIKE 'T12P%'");
            string cols = "INSERT INTO SUPERSEDE_HISTORY (PLATE_NO, SUB_DATE, HAN_RSL, GP_PLT, CUTTING_WGT, EFF_RATE, BOI_ORD_NO, BOI_ORD_ITEM) VALUES ";
            Api.Sql(cols + "('T12P1', '2001-01-02 08:00:00', 'S', 'T1', '2.5', '90', 'T12O1', '01')");
            Api.Sql(cols + "('T12P2', '2001-01-02 09:00:00', 'S', 'T2', '1.25', '80', 'T12O1', '01')");
            Api.Sql(cols + "('T12P3', '2001-01-01 09:00:00', 'S', 'T1', '4', '70', 'T12O2', '01')");
            // P4 has HAN_RSL 'N' and drops out of every figure below.
            Api.Sql(cols + "('T12P4', '2001-01-02 10:00:00', 'N', 'T1', '9', '10', 'T12O3', '01')");
        }

        [Fact]
        public void GetHisWGTAndRate_SumWeightAndAverageRatePerDay()
        {
            Supersedes();
            JObject[] wgt = Rows("GetHisWGT", Window);
            // Dates come back as month-day. Day one has P3's 4; day two sums 2.5 + 1.25 = 3.75
            // over two plates.
            Assert.Equal(new[] { "01-01:4:1", "01-02:3.75:2" }, wgt.Select(r => r["SUB_DATE"] + ":" + (decimal)r["SUB_NUM"] + ":" + (int)r["CNT"]).ToArray());
            JObject[] rate = Rows("GetHisRate", Window);
            // Rate averages EFF_RATE: (90 + 80) / 2 = 85.
            Assert.Equal(new[] { "01-01:70", "01-02:85" }, rate.Select(r => r["SUB_DATE"] + ":" + (decimal)r["SUB_RATE"]).ToArray());
            Api.Sql("DELETE FROM SUPERSEDE_HISTORY WHERE PLATE_NO LIKE 'T12P%'");
        }

        [Fact]
        public void GetPlateAndOrderTotal_CountTheLinesSupersededPlates()
        {
            Supersedes();
            // Filtered by PLT only: T1 has P1 (2.5) and P3 (4), with P4 excluded, giving 2 plates
            // and 6.5.
            JObject plates = Assert.Single(Rows("GetPlateTotal", new { PLT = "T1" }));
            Assert.Equal(2, (int)plates["CNT"]);
            Assert.Equal(6.5m, (decimal)plates["SUB_NUM"]);
            // Orders T12O1 and T12O2 count once each: 2 orders over the same 6.5.
            JObject orders = Assert.Single(Rows("GetOrderTotal", new { PLT = "T1", START_TIME = "2001-01-01", END_TIME = "2001-01-02" }));
            Assert.Equal(2, (int)orders["CNT"]);
            Assert.Equal(6.5m, (decimal)orders["SUB_NUM"]);
            Api.Sql("DELETE FROM SUPERSEDE_HISTORY WHERE PLATE_NO LIKE 'T12P%'");
        }

        [Fact]
        public void GetStockDate_ReturnsTheStockOfEachDay()
        {
            Api.Sql("DELETE FROM TB_STOCK WHERE STOCK_DATE LIKE '2001-%'");
            // The third day lies outside the window, so two rows come back.
            Api.Sql("INSERT INTO TB_STOCK (STOCK_DATE, PLATE_CNT) VALUES ('2001-01-01 00:00:00', 120), ('2001-01-02 00:00:00', 135), ('2001-01-03 00:00:00', 99)");
            JObject[] stock = Rows("GetStockDate", Window);
            Assert.Equal(new[] { "01-01:120", "01-02:135" }, stock.Select(r => r["STOCK_DATE"] + ":" + (int)r["CNT"]).ToArray());
            Api.Sql("DELETE FROM TB_STOCK WHERE STOCK_DATE LIKE '2001-%'");
        }

        [Fact]
        public void GetPeriodOftime_ReturnsEachRunsStartAndSeconds()
        {
            Api.Sql("DELETE FROM TB_PROCESS_DATA WHERE START_TIME LIKE '2001-%'");
            Api.Sql("INSERT INTO TB_PROCESS_DATA (TIMESTAMP, RESULTS_CNT, START_TIME, END_TIME, TYPE) VALUES "
                + "('978336000000', 5, '2001-01-01 08:00:00', '2001-01-01 08:01:30', '0'), "
                + "('978339600000', 3, '2001-01-01 23:59:50', '2001-01-02 00:00:40', '0'), "
                + "('978343200000', 0, '2001-01-01 10:00:00', '2001-01-01 10:00:09', '0')");
            // This endpoint is posted compact dates instead of the dashed Window.
            JArray runs = (JArray)Api.Post(Ss + "GetPeriodOftime", new { START_TIME = "20010101", END_TIME = "20010102" })["data"];
            // Each entry is an array of start time and run seconds: 08:00:00 to 08:01:30 is 90,
            // and 23:59:50 to 00:00:40 crosses midnight for 50. The nine-second run with zero
            // results is not returned. Sorted because order is not asserted.
            Assert.Equal(new[] { "08:00:00:90", "23:59:50:50" }, runs.Select(r => r[0] + ":" + r[1]).OrderBy(s => s).ToArray());
            JArray slabRuns = (JArray)Api.Post(Ss + "GetSlabOftime", new { START_TIME = "20010101", END_TIME = "20010102" })["data"];
            Assert.Equal(2, slabRuns.Count);
            // The slab read is checked against a range, not an exact value.
            Assert.InRange((int)slabRuns.Single(r => (string)r[0] == "08:00:00")[1], 88, 91);
            Api.Sql("DELETE FROM TB_PROCESS_DATA WHERE START_TIME LIKE '2001-%'");
        }

        [Fact]
        public void MillDashboard_FiguresOfTodaysSubstitutions()
        {
            string today = DateTime.Now.ToString("yyyyMMdd");
            // Slabs 1 and 2 land on today and slab 3 on yesterday, so only the first two count for
            // today.
            SentDesigns(DateTime.Now.AddDays(-1).ToString("yyyyMMdd"), today);
            // Records the two slabs' earlier weights, 20 and 10, with INS_DATE as the date
            // followed by the time.
            Api.Sql("INSERT INTO telmerex.CP_REP_HIS (MAT_NO, UPD_PGMID, UPD_BEF_WGT, INS_DATE) VALUES "
                + "('T12HA00001', 'WEC4005C', 20, '" + today + "080000'), ('T12HA00002', 'WEC4005C', 10, '" + today + "090000')");
            // Dashboard rows are keyed by month-day.
            string day = DateTime.Now.ToString("MM-dd");

            JObject wgt = Rows("GetSlabWGT", new { }).Single(r => (string)r["INS_DATE"] == day);
            Assert.Equal(2, (int)wgt["COUNTC1"]);
            // 20 + 10 for the two slabs.
            Assert.Equal(30m, (decimal)wgt["WGTC1"]);
            // Cut weight over slab weight: (8 + 8 + 9) / 30 = 83.33.
            Assert.Equal(83.33m, (decimal)Rows("GetSlabCcl", new { }).Single(r => (string)r["INS_DATE"] == day)["C1"]);
            JObject sum = Assert.Single(Rows("GetSlabWgtSum", new { }));
            // Compared with >= so rows beyond today's two still pass.
            Assert.True((int)sum["COUNTC1"] >= 2 && (decimal)sum["WGTC1"] >= 30m);
            CleanDesigns();
        }

        [Fact]
        public void GetSlabStock_SumsEachLinesStockPerDay()
        {
            string today = DateTime.Now.ToString("yyyyMMdd");
            Api.Sql("DELETE FROM telmerex.PLKC1 WHERE PLCK_DATE = '" + today + "'");
            // The two C1 rows sum to 120; C3 gets no rows.
            Api.Sql("INSERT INTO telmerex.PLKC1 (PLT, YC_TOTAL, PLCK_DATE) VALUES ('C1', 100, '" + today + "'), ('C1', 20, '" + today + "'), ('C2', 50, '" + today + "')");
            JObject stock = Rows("GetSlabStock", new { }).Single(r => (string)r["PLCK_DATE"] == DateTime.Now.ToString("MM-dd"));
            Assert.Equal(120m, (decimal)stock["C1"]);
            Assert.Equal(50m, (decimal)stock["C2"]);
            // A line with no rows reads 0, not null.
            Assert.Equal(0m, (decimal)stock["C3"]);
            Api.Sql("DELETE FROM telmerex.PLKC1 WHERE PLCK_DATE = '" + today + "'");
        }
    }
}
