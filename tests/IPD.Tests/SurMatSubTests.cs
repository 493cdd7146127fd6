/*
 * Integration tests for the surplus-material substitution web routes under the ipd/AipdPs/ prefix,
 * run against a live database. Each test seeds rows in the telmerex plate, order and price tables
 * and in the local result tables, then calls a route through Api.Post. It checks the response
 * code, the returned rows or the rows the route wrote. Every seeded key starts with SMT, so Clean
 * can wipe a test's data by prefix; tests call it both first and last, so rows left by an aborted
 * run cannot change the next test's counts. Tests share the database and are not isolated from
 * other data beyond that prefix.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using SOA.Objects;
using SOA.Persistent;
using Xunit;

namespace IPD.Tests
{
    /// <summary>Surplus-material substitution, ipd/AipdPs: plates and orders in telmerex, results in SUPERSEDE.</summary>
    public class SurMatSubTests
    {
        private const string Ps = "ipd/AipdPs/";

        /// <summary>
        /// Removes every SMT-prefixed row from the tables the common tests touch. SUPERSEDE_ORDER,
        /// SUPERSEDE_BACKUPS, TB_PLATE_MANUAL, TB_PROCESS_DATA and the reorder tables are not
        /// covered here, so the tests that use them delete those rows themselves.
        /// </summary>
        private static void Clean()
        {
            Api.Sql("DELETE FROM telmerex.GP_PLATE WHERE PLATE_NO LIKE 'SMT%'");
            Api.Sql("DELETE FROM telmerex.BP_ORDER_ITEM WHERE ORD_NO LIKE 'SMT%'");
            Api.Sql("DELETE FROM telmerex.CP_PRC WHERE ORD_NO LIKE 'SMT%'");
            Api.Sql("DELETE FROM SUPERSEDE WHERE PLATE_NO LIKE 'SMT%'");
            Api.Sql("DELETE FROM SUPERSEDE_HISTORY WHERE PLATE_NO LIKE 'SMT%'");
            // Queue rows have no plate column, so they are matched on the SMT text anywhere inside
            // DATA.
            Api.Sql("DELETE FROM TBDIPDO WHERE DATA LIKE '%SMT%'");
        }

        /// <summary>A surplus plate of today that the selection takes (XAC, grade 1).</summary>
        private static void Plate(string no, int thk, int wid, int len, string prodGrd = "1", string stdspec = "GB/T SMT")
        {
            // PROD_DATE is today's date as yyyymmdd from the database clock. Per the helper's
            // summary, the selection takes only plates of today, so a seeded plate stays
            // selectable whenever the test runs.
            Api.Sql("INSERT INTO telmerex.GP_PLATE (PLATE_NO, PROC_CD, PROD_CD, REC_STS, ORD_FL, PROD_GRD, SURF_GRD, PRICE_GRD, APLY_STDSPEC, STLGRD, THK, WID, LEN, WGT, PROD_DATE, PLT) "
                + $"VALUES ('{no}', 'XAC', 'PP', '2', '2', '{prodGrd}', '1', '1', '{stdspec}', 'Q345', {thk}, {wid}, {len}, 2.5, TO_CHAR(SYSDATE, 'yyyymmdd'), 'C1')");
        }

        /// <summary>An open order short of about <paramref name="lack"/> pieces of 20x1900x7500 (2.237 t each).</summary>
        private static void Order(string no, int thk, int wid, int len, int lack = 2, string stdspec = "GB/T SMT")
        {
            Api.Sql("INSERT INTO telmerex.BP_ORDER_ITEM (ORD_NO, ORD_ITEM, PROD_CD, REC_STS, ORD_STS, ORD_KND, STDSPEC, STLGRD, ORD_THK, ORD_WID, ORD_LEN, DEL_TO_DATE) "
                + $"VALUES ('{no}', '001', 'PP', '2', 'E', 'A', '{stdspec}', 'Q345', {thk}, {wid}, {len}, TO_CHAR(SYSDATE, 'yyyymmdd'))");
            // ORD_REM_WGT is the weight still owed. It is lack × 2.237 + 0.1, so exactly lack
            // pieces fit and one more does not. For lack 2: 4.574 t holds two pieces (4.474) but
            // not three (6.711). For lack 4: 9.048 t holds four (8.948) but not five (11.185).
            Api.Sql($"INSERT INTO telmerex.CP_PRC (ORD_NO, ORD_ITEM, ORD_WGT, ORD_REM_WGT, DEL_TOL_MAX, DEL_TOL_MIN) VALUES ('{no}', '001', 10, {lack * 2.237 + 0.1}, 0, 0)");
        }

        /// <summary>
        /// Opens a db context from the container and disposes it after the read. Returns the first
        /// column of the first row as text, and fails if the query returns no row.
        /// </summary>
        private static string Scalar(string sql)
        {
            using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                return db.Query(sql).Rows[0][0].ToString();
        }

        /// <summary>
        /// Counts result rows whose plate number matches the LIKE pattern, for example "SMT%" for
        /// all seeded plates.
        /// </summary>
        private static int Results(string plateLike) { return Api.Count($"SELECT * FROM SUPERSEDE WHERE PLATE_NO LIKE '{plateLike}'"); }

        [Fact]
        public void GetSurplusMaterials_ListsPlatesOfTheSelection()
        {
            Clean();
            Plate("SMT0000001", 20, 2000, 8000);
            Plate("SMT0000002", 20, 2000, 8000, prodGrd: "2");

            // strWHerePlate is URL-encoded and decodes to " AND GP.PLATE_NO LIKE 'SMT%'", a
            // condition appended to the route's plate selection. Only the grade-1 plate comes
            // back; the plate with PROD_GRD 2 is left out.
            JArray plates = Api.Data(Api.Post(Ps + "getSurplusMaterials?strWHerePlate=%20AND%20GP.PLATE_NO%20LIKE%20%27SMT%25%27", null));
            Assert.Equal("SMT0000001", (string)Assert.Single(plates)["PLATE_NO"]);
            Assert.Equal("1", Api.Code(Api.Post(Ps + "AddSurTest", null)));
            Clean();
        }

        [Fact]
        public void AddSurplusMaterial_StoresThePartialCut()
        {
            Clean();
            Plate("SMT0000001", 20, 2000, 8000);
            Order("SMT0000101", 20, 1900, 7500);

            // The rate is the area share of the order piece on the plate: 1900 × 7500 / (2000 ×
            // 8000) = 14,250,000 / 16,000,000 = 0.890625, stored as 89.06. SUB_FULL 'P' marks a
            // partial cut, and PLATE_SIZE is thickness*width*length of the plate.
            Assert.Equal("1", Api.Code(Api.Post(Ps + "addSurplusMaterial", new { PLATE_NO = "SMT0000001" })));
            Assert.Equal(1, Api.Count("SELECT * FROM SUPERSEDE WHERE PLATE_NO = 'SMT0000001' AND ORD_NO = 'SMT0000101' AND SUB_RATE = 89.06 AND SUB_FULL = 'P' AND PLATE_SIZE = '20*2000*8000'"));
            // the run on its own route, which answers no body
            Api.Sql("DELETE FROM SUPERSEDE WHERE PLATE_NO = 'SMT0000001'");
            // Posts an empty JSON object. Because the result row was just deleted, the count below
            // can only be 1 if this route ran the substitution again and produced the same 89.06
            // rate.
            Assert.Equal(HttpStatusCode.NoContent, Api.Client.PostAsync("http://localhost/" + Ps + "addSupersede", new StringContent("{}", Encoding.UTF8, "application/json")).Result.StatusCode);
            Assert.Equal(1, Api.Count("SELECT * FROM SUPERSEDE WHERE PLATE_NO = 'SMT0000001' AND ORD_NO = 'SMT0000101' AND SUB_RATE = 89.06"));
            Clean();
        }

        [Fact]
        public void AddSingleSup_RunsTheOutsideProgram()
        {
            // No rows are seeded. Only the success code is checked, for the single-object form,
            // the array form and the two-plate verification form.
            Assert.Equal("1", Api.Code(Api.Post(Ps + "AddSingleSup", new { PLATE_NO = "SMT0000001" })));
            Assert.Equal("1", Api.Code(Api.Post(Ps + "AddSingleSup1", new[] { new { PLATE_NO = "SMT0000001" } })));
            Assert.Equal("1", Api.Code(Api.Post(Ps + "TB_PLATE_MANUALVerification", new[] { new { PLATE_NO = "SMT0000001" }, new { PLATE_NO = "SMT0000002" } })));
        }

        [Fact]
        public void AddSurplusMaterialReset_ClearsTheResults()
        {
            Clean();
            Plate("SMT0000001", 20, 2000, 8000);
            Order("SMT0000101", 20, 1900, 7500);
            Api.Post(Ps + "addSurplusMaterial", new { PLATE_NO = "SMT0000001" });
            Assert.Equal(1, Results("SMT%"));

            // The reset takes an empty body. The check after it counts the whole SUPERSEDE table,
            // not just SMT rows, so the reset is expected to empty the table completely.
            Assert.Equal("1", Api.Code(Api.Post(Ps + "addSurplusMaterialReset", new { })));
            Assert.Equal(0, Api.Count("SELECT * FROM SUPERSEDE"));
            Clean();
        }

        [Fact]
        public void Results_CountOrderLayoutAndBackups()
        {
            Clean();
            // Clean does not cover these two tables, so their SMT rows are removed here before
            // seeding and again at the end.
            Api.Sql("DELETE FROM SUPERSEDE_ORDER WHERE PLATE_NO LIKE 'SMT%'");
            Api.Sql("DELETE FROM SUPERSEDE_BACKUPS WHERE PLATE_NO LIKE 'SMT%'");
            Plate("SMT0000001", 20, 2000, 8000);
            Order("SMT0000101", 20, 1900, 7500);
            Api.Post(Ps + "addSurplusMaterial", new { PLATE_NO = "SMT0000001" });
            Api.Sql("INSERT INTO SUPERSEDE_ORDER (PLATE_NO, ORD_NO, ORD_ITEM, ORD_THK, ORD_WID, ORD_LEN, X, Y) VALUES ('SMT0000001', 'SMT0000101', '001', '20', '1900', '7500', '0', '0')");
            Api.Sql("INSERT INTO SUPERSEDE_BACKUPS (ID, PLATE_NO, PROC_CD, SUB_FULL, SUB_RATE, BOI_ORD_THK, BOI_ORD_WID, BOI_ORD_LEN) VALUES ('1', 'SMT0000001', 'XAC', 'P', 89.06, '20', '1900', '7500')");

            // PLATE_NO "SMT" is only a fragment of the seeded numbers. These routes match plates
            // by partial number, and CNT is 1 for the single result row that addSurplusMaterial
            // wrote.
            Assert.Equal(1, (int)Api.Data(Api.Post(Ps + "GetCnt", new { PLATE_NO = "SMT" }))[0]["CNT"]);
            Assert.Equal("SMT0000101", (string)Assert.Single(Api.Data(Api.Post(Ps + "GetSupersedeOrder", new { PLATE_NO = "SMT" })))["ORD_NO"]);
            // The IS_FULL label 部分替代 (partial substitution) selects the backup row with SUB_FULL
            // 'P'. BOB_WGT 2.237 equals the one-piece weight of 20x1900x7500 noted on the Order
            // helper.
            JObject backup = (JObject)Assert.Single(Api.Data(Api.Post(Ps + "getSupersede", new { PLATE_NO = "SMT", IS_FULL = "部分替代" })));
            Assert.Equal(2.237, (double)backup["BOB_WGT"]);
            Assert.Equal("1", Api.Code(Api.Post(Ps + "GetSUPERSEDE_BACKUPS_copy2", new { PLATE_NO = "SMT" })));

            Api.Sql("DELETE FROM SUPERSEDE_ORDER WHERE PLATE_NO LIKE 'SMT%'");
            Api.Sql("DELETE FROM SUPERSEDE_BACKUPS WHERE PLATE_NO LIKE 'SMT%'");
            Clean();
        }

        [Fact]
        public void DelSupAddSupersedeConfiram_MovesTheResultToHistoryAndQueuesIt()
        {
            Clean();
            Plate("SMT0000001", 20, 2000, 8000);
            Order("SMT0000101", 20, 1900, 7500);
            Api.Post(Ps + "addSurplusMaterial", new { PLATE_NO = "SMT0000001" });
            // The result row's generated ID, read back so the following routes can address this
            // exact row.
            string id = Scalar("SELECT ID FROM SUPERSEDE WHERE PLATE_NO = 'SMT0000001'");

            Assert.Equal("1", Api.Code(Api.Post(Ps + "AddPDO", new { ID = id })));
            Assert.Equal(1, Api.Count("SELECT * FROM TBDIPDO WHERE DATA LIKE '%SMT0000001%'"));
            // The AddPDO message is removed so the queue check after the confirm only sees the row
            // the confirm writes.
            Api.Sql("DELETE FROM TBDIPDO WHERE DATA LIKE '%SMT%'");

            var confirm = new { ID = id, PLATE_NO = "SMT0000001", APLY_STDSPEC = "GB/T SMT", ORD_NO = "SMT0000101", ORD_ITEM = "001", STATE = "1" };
            // The confirm takes an array of rows. It removes the result from SUPERSEDE, keeps it
            // with its rate and STATE in SUPERSEDE_HISTORY under the same ID, and queues one
            // message.
            Assert.Equal("1", Api.Code(Api.Post(Ps + "delSupAddSupersedeConfiram", new[] { confirm })));
            Assert.Equal(0, Results("SMT%"));
            Assert.Equal(1, Api.Count($"SELECT * FROM SUPERSEDE_HISTORY WHERE ID = '{id}' AND PLATE_NO = 'SMT0000001' AND SUB_RATE = 89.06 AND STATE = '1'"));
            // The LIKE pattern fixes the layout: DATA begins with BKDERP001 and carries the plate
            // number before the order number, in queue BKDERP000.
            Assert.Equal(1, Api.Count("SELECT * FROM TBDIPDO WHERE QUEUEID = 'BKDERP000' AND DATA LIKE 'BKDERP001%SMT0000001%SMT0000101%'"));
            Clean();
        }

        [Fact]
        public void GetSupersedeConfiram_ListsConfirmedResults()
        {
            Clean();
            Api.Sql("INSERT INTO SUPERSEDE_HISTORY (ID, PLATE_NO, PROC_CD, SUB_FULL, SUB_DATE, CON_DATE, STATE) VALUES ('9101', 'SMT0000001', 'XAC', 'P', '2026-01-05 08:00:00', '2026/1/5 9:00:00', '1')");
            Api.Sql("INSERT INTO SUPERSEDE_HISTORY (ID, PLATE_NO, PROC_CD, SUB_FULL, SUB_DATE, CON_DATE, STATE) VALUES ('9102', 'SMT0000002', 'XAC', 'C', '2026-01-05 08:00:00', '2026/1/5 9:00:00', '1')");

            // Two confirmed rows differ only in SUB_FULL, 'P' against 'C'. The
            // partial-substitution filter keeps just the 'P' row.
            JObject row = (JObject)Assert.Single(Api.Data(Api.Post(Ps + "getSupersedeConfiram", new { PLATE_NO = "SMT", IS_FULL = "部分替代" })));
            Assert.Equal("SMT0000001", (string)row["PLATE_NO"]);
            // HAN_RSL was never set on the seeded row, and it is expected back as 未处理
            // (unprocessed).
            Assert.Equal("未处理", (string)row["HAN_STATE"]);
            // CON_DATE is stored without leading zeros and comes back zero-padded as month-day
            // hour:minute, with seconds and year dropped.
            Assert.Equal("01-05 09:00", (string)row["CON_TIME"]);
            Clean();
        }

        [Fact]
        public void AddOrder_GetOrderFindsItBySize()
        {
            Clean();
            var order = new { ORD_NO = "SMT0000201", ORD_ITEM = "001", PROD_CD = "PP", REC_STS = "2", ORD_STS = "E", ORD_KND = "A", ORD_THK = "31", ORD_WID = "2110", ORD_LEN = "9010" };
            Assert.Equal("1", Api.Code(Api.Post(Ps + "addOrder", order)));

            // getOrder matches thickness, width and length exactly. The second query differs only
            // in thickness, 32 against 31, and finds nothing.
            Assert.Equal("SMT0000201", (string)Assert.Single(Api.Data(Api.Post(Ps + "getOrder", new { THK = "31", WID = "2110", LEN = "9010" })))["ORD_NO"]);
            Assert.Empty(Api.Data(Api.Post(Ps + "getOrder", new { THK = "32", WID = "2110", LEN = "9010" })));
            Clean();
        }

        [Fact]
        public void UpdateTBPSConf_WritesAChangeAndSaysWhenNothingChanged()
        {
            JObject conf = (JObject)Api.Data(Api.Post(Ps + "GetTBPSConf", null))[0];
            string profit = (string)conf["MINIMUM_PROFIT"];
            // The original value is kept so the last line can write it back, since this test
            // changes the shared config row.
            conf["MINIMUM_PROFIT"] = "123";

            Assert.Equal("1", Api.Code(Api.Post(Ps + "UpdateTBPSConf", conf)));
            Assert.Equal("123", (string)Api.Data(Api.Post(Ps + "GetTBPSConf", null))[0]["MINIMUM_PROFIT"]);
            JObject same = Api.Post(Ps + "UpdateTBPSConf", conf);
            // Posting the same values a second time is expected to answer code 2 with 数据未变更无需确认
            // (data unchanged, no confirmation needed) rather than writing again.
            Assert.Equal("2", Api.Code(same));
            Assert.Equal("数据未变更无需确认", Api.Msg(same));
            // Restores the value by plain SQL with no WHERE clause, so every row of TB_PS_CONFIG
            // gets it. A null original is written back as NULL instead of the text 'null'.
            Api.Sql("UPDATE TB_PS_CONFIG SET MINIMUM_PROFIT = " + (profit == null ? "NULL" : "'" + profit + "'"));
        }

        [Fact]
        public void GetTB_PROCESS_DATA_ListsRunsWithSendTimeAndSeconds()
        {
            Api.Sql("DELETE FROM TB_PROCESS_DATA WHERE PLATE_NO LIKE 'SMT%'");
            // TIMESTAMP: milliseconds after 1970-01-01 16:00:00 (1015142400000 = 2002-03-04 00:00:00)
            Api.Sql("INSERT INTO TB_PROCESS_DATA (TIMESTAMP, PLATE_CNT, ORD_CNT, RESULTS_CNT, START_TIME, END_TIME, TYPE, PLATE_NO, ORD_NO, ORD_ITEM) VALUES "
                + "('1015142400000', 4, 2, 3, '2002-03-04 08:00:00', '2002-03-04 08:01:30', '0', 'SMT0000091', 'SMT91', '001'), "
                + "('1015146030000', 5, 1, 1, '2002-03-04 23:59:50', '2002-03-05 00:00:40', '1', 'SMT0000092', 'SMT92', '001')");
            // The date range spans both seeded runs, the second ending just past midnight.
            JArray runs = Api.Data(Api.Post(Ps + "GetTB_PROCESS_DATA", new { START_TIME = "2002-03-04", END_TIME = "2002-03-05" }));
            // SEND_DATE comes from TIMESTAMP, not START_TIME. The second run is 3,630,000 ms (1 h
            // 0 min 30 s) after the first and shows as 01:00, and it is listed first, so runs are
            // newest first. MINCUT is end minus start in seconds: 08:00:00 to 08:01:30 gives 90,
            // and 23:59:50 to 00:00:40 across midnight gives 50. TYPE '0' reads 批量 (batch) and '1'
            // reads 实时 (real-time).
            Assert.Equal(new[] { "03-04 01:00 50 批量", "03-04 00:00 90 实时" }, runs.Select(r => r["SEND_DATE"] + " " + (int)r["MINCUT"] + " " + r["TYPE"]));
            // The full column list and its order are part of the route's answer.
            Assert.Equal(new[] { "SEND_DATE", "START_TIME", "END_TIME", "PLATE_CNT", "ORD_CNT", "RESULTS_CNT", "MINCUT", "TYPE", "PLATE_NO", "ORD_NO", "ORD_ITEM" }, ((JObject)runs[0]).Properties().Select(c => c.Name));
            Api.Sql("DELETE FROM TB_PROCESS_DATA WHERE PLATE_NO LIKE 'SMT%'");
        }

        [Fact]
        public void HistoryStatistics_SumTheSuccessfulResultsPerDay()
        {
            Clean();
            Api.Sql("INSERT INTO SUPERSEDE_HISTORY (ID, PLATE_NO, SUB_DATE, HAN_RSL, HAN_USER, EFF_RATE, SUB_NUM, GP_PLT, IS_END, PROFIT, CUTTING_WGT) VALUES ('9201', 'SMT0000001', '2020-01-05 08:00:00', 'S', 'Auto', 90, 1, 'C1', '是', 100.5, 2.5)");
            Api.Sql("INSERT INTO SUPERSEDE_HISTORY (ID, PLATE_NO, SUB_DATE, HAN_RSL, HAN_USER, EFF_RATE, SUB_NUM, GP_PLT, IS_END, PROFIT, CUTTING_WGT) VALUES ('9202', 'SMT0000002', '2020-01-05 09:30:00', 'S', 'Auto', 85, 2, 'C2', '否', 50.25, 1.5)");
            Api.Sql("INSERT INTO SUPERSEDE_HISTORY (ID, PLATE_NO, SUB_DATE, HAN_RSL, HAN_USER, EFF_RATE, SUB_NUM, GP_PLT, IS_END, PROFIT, CUTTING_WGT) VALUES ('9203', 'SMT0000003', '2020-01-05 10:00:00', 'F', 'Auto', 10, 5, 'C3', '否', 1, 1)");
            var day = new { START_TIME = new DateTime(2020, 1, 5), END_TIME = new DateTime(2020, 1, 5) };

            // Only the two rows with HAN_RSL 'S' count: SUB_NUM 1 + 2 = 3, while the failed row's
            // 5 is left out.
            Assert.Equal(3.0, (double)Api.Data(Api.Post(Ps + "GetHisDataTol", day))[0]["SUB_NUM"]);
            // The mean efficiency of the successful rows: (90 + 85) / 2 = 87.5. The failed row's
            // 10 would pull it down.
            Assert.Equal(87.5, (double)Api.Data(Api.Post(Ps + "GetHisDataRate", day))[0]["SUB_RATE"]);
            JObject total = (JObject)Assert.Single(Api.Data(Api.Post(Ps + "GetHisDataTotal", day)));
            // Successful results counted per plant: C1 and C2 once each, C3 zero because its only
            // row failed. IS_END counts the one row marked 是 (yes).
            Assert.Equal(new[] { 1.0, 1.0, 0.0, 1.0 }, new[] { "C1", "C2", "C3", "IS_END" }.Select(c => (double)total[c]));
            JArray wgt = Api.Data(Api.Post(Ps + "GetHisDataWGT", day));
            Assert.Equal("合计", (string)wgt[1]["SUB_DATE"]);
            // The first row holds the day's figures, and the second row is labelled 合计 (total).
            // SUB_NUM is 4.0, which matches the summed cutting weight 2.5 + 1.5, not a piece
            // count. The plant columns carry each plant's cutting weight, and PROFIT is 100.5 +
            // 50.25 = 150.75.
            Assert.Equal(new[] { 4.0, 2.5, 1.5, 150.75 }, new[] { "SUB_NUM", "C1", "C2", "PROFIT" }.Select(c => (double)wgt[0][c]));
            Clean();
        }

        [Fact]
        public void GetREP_HIS_ListsAReorderedPlate()
        {
            Api.Sql("DELETE FROM telmerex.GP_PLATE WHERE PLATE_NO = 'SMT0000301'");
            Api.Sql("DELETE FROM telmerex.CP_REP_HIS WHERE MAT_NO = 'SMT0000301'");
            Api.Sql("DELETE FROM telmerex.GP_ROLLING WHERE SLAB_NO = 'SMTS01'");
            Api.Sql("DELETE FROM telmerex.FP_SLAB WHERE SLAB_NO = 'SMTS01'");
            Api.Sql("DELETE FROM telmerex.BP_ORDER_ITEM WHERE ORD_NO IN ('SMT0000311', 'SMT0000312')");
            // Plate, slab and order numbers here are outside Clean's patterns, so these rows are
            // deleted by exact key before and after the test. The slab gets rolling and slab rows
            // too, and both orders exist with the same standard.
            Api.Sql("INSERT INTO telmerex.GP_PLATE (PLATE_NO, SLAB_NO, ORG_ORD_NO, ORG_ORD_ITEM, PROD_CD, PROC_CD, APLY_STDSPEC, WGT) VALUES ('SMT0000301', 'SMTS01', 'SMT0000311', '001', 'PP', 'XAC', 'GB/T SMT', 2.5)");
            // INS_DATE is today followed by 100000, a yyyymmddHHmmss stamp. UPD_AFT_ORD names the
            // order after the change.
            Api.Sql("INSERT INTO telmerex.CP_REP_HIS (MAT_NO, REP_TYP, INS_DATE, INS_EMP, UPD_AFT_ORD, UPD_AFT_ORD_ITEM, UPD_PGMID) VALUES ('SMT0000301', '2', TO_CHAR(SYSDATE, 'yyyymmdd') || '100000', '000001', 'SMT0000312', '001', 'ARC0020P')");
            Api.Sql("INSERT INTO telmerex.GP_ROLLING (SLAB_NO) VALUES ('SMTS01')");
            Api.Sql("INSERT INTO telmerex.FP_SLAB (SLAB_NO) VALUES ('SMTS01')");
            Api.Sql("INSERT INTO telmerex.BP_ORDER_ITEM (ORD_NO, ORD_ITEM, STDSPEC, ORD_KND) VALUES ('SMT0000311', '001', 'GB/T SMT', 'A')");
            Api.Sql("INSERT INTO telmerex.BP_ORDER_ITEM (ORD_NO, ORD_ITEM, STDSPEC, ORD_KND) VALUES ('SMT0000312', '001', 'GB/T SMT', 'A')");

            // The row reports the order after the change (SMT0000312), not the plate's original
            // order. REP_TYP '2' is expected to read 终结订单 (closed order).
            JObject row = (JObject)Assert.Single(Api.Data(Api.Post(Ps + "GetREP_HIS", new { PLATE_NO = "SMT0000301" })));
            Assert.Equal("SMT0000312", (string)row["ORD_NO"]);
            Assert.Equal("终结订单", (string)row["TYPE"]);
            Assert.Equal("SMT0000301", (string)Assert.Single(Api.Data(Api.Post(Ps + "GetCP_REP_HIS", new { PLATE_NO = "SMT0000301" })))["PLATE_NO"]);

            Api.Sql("DELETE FROM telmerex.GP_PLATE WHERE PLATE_NO = 'SMT0000301'");
            Api.Sql("DELETE FROM telmerex.CP_REP_HIS WHERE MAT_NO = 'SMT0000301'");
            Api.Sql("DELETE FROM telmerex.GP_ROLLING WHERE SLAB_NO = 'SMTS01'");
            Api.Sql("DELETE FROM telmerex.FP_SLAB WHERE SLAB_NO = 'SMTS01'");
            Api.Sql("DELETE FROM telmerex.BP_ORDER_ITEM WHERE ORD_NO IN ('SMT0000311', 'SMT0000312')");
        }

        [Fact]
        public void ManualPlates_AddListUpdateDelete()
        {
            Clean();
            Api.Sql("DELETE FROM TB_PLATE_MANUAL WHERE PLATE_NO LIKE 'SMT%'");
            Plate("SMT0000001", 20, 2000, 8000);
            // The array form and the single-object form both add manual plates under plant SM. The
            // first plate is given ORD_ITEM "1", the second "001".
            Assert.Equal("1", Api.Code(Api.Post(Ps + "AddTbPLATEManual", new[] { new { PLATE_NO = "SMT0000001", ORD_NO = "SMT0000101", ORD_ITEM = "1", IS_CUTTING = "N", PLT = "SM" } })));
            Assert.Equal("1", Api.Code(Api.Post(Ps + "AddTbPLATEManualOne", new { PLATE_NO = "SMT0000002", ORD_NO = "SMT0000101", ORD_ITEM = "001", IS_CUTTING = "N", PLT = "SM" })));

            JArray rows = Api.Data(Api.Post(Ps + "getTbPLATEManual", new { PLT = "SM" }));
            Assert.Equal(2, rows.Count);
            // LEN 8000 comes from the seeded GP_PLATE row. The second plate has no GP_PLATE row
            // and is still among the two listed.
            Assert.Equal("8000", (string)rows.Cast<JObject>().Single(r => (string)r["PLATE_NO"] == "SMT0000001")["LEN"]);

            var first = new { PLATE_NO = "SMT0000001", ORD_NO = "SMT0000101", ORD_ITEM = "001", IS_CUTTING = "Y" };
            // Update and delete take arrays of rows. After the delete only the second plate is
            // left.
            Assert.Equal("1", Api.Code(Api.Post(Ps + "UpdateTbPLATEManual", new[] { first })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_PLATE_MANUAL WHERE PLATE_NO = 'SMT0000001' AND IS_CUTTING = 'Y'"));
            Assert.Equal("1", Api.Code(Api.Post(Ps + "DelTbPLATEManual", new[] { first })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_PLATE_MANUAL WHERE PLATE_NO LIKE 'SMT%'"));
            Api.Sql("DELETE FROM TB_PLATE_MANUAL WHERE PLATE_NO LIKE 'SMT%'");
            Clean();
        }

        // The rules the run rests on.

        [Fact]
        public void Run_NeedsTheSameThicknessAndAnAreaRatioOfAtLeast085()
        {
            Clean();
            Plate("SMT0000001", 20, 2000, 8000);
            // Thickness 18 against the plate's 20 gives no result, although width and length fit.
            Order("SMT0000101", 18, 1900, 7500);
            Api.Post(Ps + "addSurplusMaterial", new { PLATE_NO = "SMT0000001" });
            Assert.Equal(0, Results("SMT%"));

            Clean();
            Plate("SMT0000001", 20, 2000, 8000);
            // Same thickness, but the area share is 1500 × 7500 / 16,000,000 = 0.703, below 0.85,
            // so no result.
            Order("SMT0000101", 20, 1500, 7500);
            Api.Post(Ps + "addSurplusMaterial", new { PLATE_NO = "SMT0000001" });
            Assert.Equal(0, Results("SMT%"));
            Clean();
        }

        [Fact]
        public void Run_StopsAtTheOrdersCount()
        {
            Clean();
            // Five identical plates compete for an order short of four pieces.
            for (int i = 1; i <= 5; i++)
                Plate("SMT000000" + i, 20, 2000, 8000);
            Order("SMT0000101", 20, 1900, 7500, lack: 4);

            // An empty body runs over every selected plate, not one. The run is expected to stop
            // at four results, the pieces the remaining weight allows.
            Api.Post(Ps + "addSurplusMaterial", new { });
            Assert.Equal(4, Results("SMT%"));
            Clean();
        }

        [Fact]
        public void Run_NeedsBothFlawGradesAndTheOrdersHeatTreatment()
        {
            Clean();
            Plate("SMT0000001", 20, 2000, 8000);
            Order("SMT0000101", 20, 1900, 7500);
            // With graded flaw-test values on both sides that are not accepted together, no result
            // is written.
            Api.Sql("UPDATE telmerex.BP_ORDER_ITEM SET UST_FL = 'AA22' WHERE ORD_NO = 'SMT0000101'");
            Api.Sql("UPDATE telmerex.GP_PLATE SET UST_FL = 'AA13' WHERE PLATE_NO = 'SMT0000001'");
            Api.Post(Ps + "addSurplusMaterial", new { PLATE_NO = "SMT0000001" });
            Assert.Equal(0, Results("SMT%"));

            // an order that needs no graded test takes a tested plate
            Api.Sql("UPDATE telmerex.BP_ORDER_ITEM SET UST_FL = 'N' WHERE ORD_NO = 'SMT0000101'");
            Api.Sql("UPDATE telmerex.GP_PLATE SET UST_FL = 'Y' WHERE PLATE_NO = 'SMT0000001'");
            Api.Post(Ps + "addSurplusMaterial", new { PLATE_NO = "SMT0000001" });
            Assert.Equal(1, Results("SMT%"));

            // The previous result is removed so the next count reflects only the heat-treatment
            // case.
            Api.Sql("DELETE FROM SUPERSEDE WHERE PLATE_NO LIKE 'SMT%'");
            Api.Sql("INSERT INTO telmerex.QP_QLTY_TECH (ORD_NO, ORD_ITEM, HTM_METH1) VALUES ('SMT0000101', '001', 'N')");
            // The order asks for heat treatment N, and the plate's result method is Q, so no
            // result is expected.
            Api.Sql("UPDATE telmerex.GP_PLATE SET HTM_RLT_METH1 = 'Q' WHERE PLATE_NO = 'SMT0000001'");
            Api.Post(Ps + "addSurplusMaterial", new { PLATE_NO = "SMT0000001" });
            Assert.Equal(0, Results("SMT%"));
            Api.Sql("DELETE FROM telmerex.QP_QLTY_TECH WHERE ORD_NO LIKE 'SMT%'");
            Clean();
        }

        [Fact]
        public void Run_TakesAnotherStandardOnlyInTheOrdersStandardGroup()
        {
            Clean();
            // Clears any leftover group row so the first run sees no link between the two
            // standards.
            Api.Sql("DELETE FROM CP_TELMEREX_CHMC_SL WHERE STLGRD = 'Q345' AND ZZ_PLT = 'SMT'");
            Plate("SMT0000001", 20, 2000, 8000, stdspec: "GB/T SMT-B");
            Order("SMT0000101", 20, 1900, 7500);
            Api.Post(Ps + "addSurplusMaterial", new { PLATE_NO = "SMT0000001" });
            Assert.Equal(0, Results("SMT%"));

            // Puts GB/T SMT-B into the standard group for Q345 over thicknesses 10 to 30, which
            // covers the 20 mm plate. After that the plate with the other standard is accepted.
            Api.Sql("INSERT INTO CP_TELMEREX_CHMC_SL (STLGRD, STDSPEC, THK_MIN, THK_MAX, ZZ_PLT) VALUES ('Q345', 'GB/T SMT-B', 10, 30, 'SMT')");
            Api.Post(Ps + "addSurplusMaterial", new { PLATE_NO = "SMT0000001" });
            Assert.Equal(1, Results("SMT%"));
            Api.Sql("DELETE FROM CP_TELMEREX_CHMC_SL WHERE STLGRD = 'Q345' AND ZZ_PLT = 'SMT'");
            Clean();
        }

        [Fact]
        public void OutsideProgram_FailsWithoutAPlate()
        {
            // A null body is expected to answer 0. An empty array is expected to answer 0 with
            // 操作失败！ (operation failed).
            Assert.Equal("0", Api.Code(Api.Post(Ps + "AddSingleSup", null)));
            JObject none = Api.Post(Ps + "TB_PLATE_MANUALVerification", new object[0]);
            Assert.Equal("0", Api.Code(none));
            Assert.Equal("操作失败！", Api.Msg(none));
        }

        [Fact]
        public void ManualPlates_RefuseADuplicate()
        {
            Api.Sql("DELETE FROM TB_PLATE_MANUAL WHERE PLATE_NO LIKE 'SMT%'");
            var plate = new { PLATE_NO = "SMT0000001", ORD_NO = "SMT0000101", ORD_ITEM = "001", IS_CUTTING = "N", PLT = "SM" };
            Api.Post(Ps + "AddTbPLATEManualOne", plate);
            // A second add of the same row is expected to answer code 0 with 重复插入！ (duplicate
            // insert).
            JObject again = Api.Post(Ps + "AddTbPLATEManualOne", plate);
            Assert.Equal("0", Api.Code(again));
            Assert.Equal("重复插入！", Api.Msg(again));
            Api.Sql("DELETE FROM TB_PLATE_MANUAL WHERE PLATE_NO LIKE 'SMT%'");
        }
    }
}
