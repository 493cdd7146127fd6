/*
 * Exercises the slab-substitution routes under ipd/AipdSS/ against a live database. It seeds one
 * slab's design rows with raw SQL, then reads results back through posted requests and row counts.
 * Design builds a three-row tree for one slab, and SubKind tags those rows with a kind code. Clean
 * removes what the tests may leave in the design, history, message and code tables. Most tests
 * call Design first and Clean last, and the tests that insert code-table rows also call Clean
 * before seeding, so leftovers from a failed run cannot shift the counts.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace IPD.Tests
{
    /// <summary>Slab substitution: the slab designs it produced, sending them on, starting a run.</summary>
    public class SlabSubstitutionRunTests
    {
        /// <summary>
        /// Route prefix joined with each action name, e.g. "ipd/AipdSS/getSlabDes".
        /// </summary>
        private const string Ss = "ipd/AipdSS/";
        /// <summary>
        /// Slab number shared by every seeded row; Clean and the message check both match on it.
        /// </summary>
        private const string Slab = "T12SD00001";

        /// <summary>One slab's design of today: the cut row, a block of it and one piece.</summary>
        private static void Design(string hanRsl = null)
        {
            // Deleting first lets Design run twice without doubling the rows.
            Api.Sql("DELETE FROM FP_SLAB_DES WHERE SLAB_NO = '" + Slab + "'");
            // INS_DATE carries today's date as yyyyMMdd, because the read routes return only
            // today's open designs.
            string today = DateTime.Now.ToString("yyyyMMdd");
            // A null result is written as SQL NULL, which keeps the rows open; any other value is
            // quoted and marks the rows handled.
            string rsl = hanRsl == null ? "NULL" : "'" + hanRsl + "'";
            string cols = "INSERT INTO FP_SLAB_DES (SLAB_NO, SLAB_CUT_SEQ, BLOCK_SEQ, SEQ, ID, PLT, PROC_CD, WGT, CNT, SLAB_WGT, ORG_WGT, REM_WGT, INS_DATE, INS_TIME, HAN_RSL) VALUES ";
            // Cut row: cut 01, block 00, piece 00. ORG_WGT 39.25 and REM_WGT 23.55 repeat on all
            // three rows, so 39.25 − 23.55 = 15.7 t was taken from the slab.
            Api.Sql(cols + "('" + Slab + "', '01', '00', '00', 'T12ID1', 'C1', 'CAC', 15.7, 1, 15.7, 39.25, 23.55, '" + today + "', '101010', " + rsl + ")");
            // Block 01 of cut 01, with piece 00.
            Api.Sql(cols + "('" + Slab + "', '01', '01', '00', 'T12ID2', 'C1', 'CAC', 15.7, 1, 15.7, 39.25, 23.55, '" + today + "', '101010', " + rsl + ")");
            // Piece 01 of block 01: four pieces of 3.77 t each, so WGT × CNT here is 15.08.
            Api.Sql(cols + "('" + Slab + "', '01', '01', '01', 'T12ID3', 'C1', 'CAD', 3.77, 4, 15.7, 39.25, 23.55, '" + today + "', '101010', " + rsl + ")");
        }

        /// <summary>
        /// Registers code T12 named T12K under YPLX and writes that name onto the slab's rows, so a
        /// filter given the code can find them by the name.
        /// </summary>
        private static void SubKind()
        {
            Api.Sql("DELETE FROM ZP_CD WHERE CD_MANA_NO = 'YPLX' AND CD = 'T12'");
            Api.Sql("INSERT INTO ZP_CD (CD_MANA_NO, CD, CD_NAME) VALUES ('YPLX', 'T12', 'T12K')");
            Api.Sql("UPDATE FP_SLAB_DES SET SUB_KIND = 'T12K' WHERE SLAB_NO = '" + Slab + "'");
        }

        /// <summary>
        /// Also removes the CLJG and YPLX codes that SubKind and the history tests insert, and any
        /// outgoing message whose data holds the slab number.
        /// </summary>
        private static void Clean()
        {
            Api.Sql("DELETE FROM FP_SLAB_DES WHERE SLAB_NO = '" + Slab + "'");
            Api.Sql("DELETE FROM FP_SLAB_DES_HIS WHERE SLAB_NO = '" + Slab + "'");
            Api.Sql("DELETE FROM TBDIPDO WHERE DATA LIKE '%" + Slab + "%'");
            Api.Sql("DELETE FROM ZP_CD WHERE CD_MANA_NO IN ('CLJG', 'YPLX') AND CD = 'T12'");
        }

        [Fact]
        public void GetSlabDes_ReturnsTodaysOpenDesignRows()
        {
            Design();
            JArray rows = (JArray)Api.Post(Ss + "getSlabDes", new { SLAB_NO = Slab })["data"];
            // Rows come back in cut, block, piece order.
            Assert.Equal(new[] { "T12ID1", "T12ID2", "T12ID3" }, rows.Select(r => (string)r["ID"]).ToArray());
            Clean();
        }

        [Fact]
        public void GetSlabDesAll1_ReturnsTheSlabAsTree()
        {
            Design();
            // The tree nests cut, block and piece under a root for the slab, with one child at
            // each level here; the root's weight is the slab's ORG_WGT of 39.25.
            JObject root = (JObject)Assert.Single((JArray)Api.Post(Ss + "getSlabDesAll1", new { SLAB_NO = Slab })["data"]);
            Assert.Equal(Slab + "_00_00_00", (string)root["KEY"]);
            Assert.Equal(39.25m, (decimal)root["WGT"]);
            JObject cut = (JObject)Assert.Single((JArray)root["children"]);
            Assert.Equal(Slab + "_01_00_00", (string)cut["KEY"]);
            JObject block = (JObject)Assert.Single((JArray)cut["children"]);
            // The block key joins the cut number 01 and the block number 01 into one segment.
            Assert.Equal(Slab + "_0101_00", (string)block["KEY"]);
            JObject piece = (JObject)Assert.Single((JArray)block["children"]);
            Assert.Equal("T12ID3", (string)piece["ID"]);
            // getSlabDesAll groups rows by cut; for this slab its yield works out as 3 × 15.7 =
            // 47.1 over 15.7, times 100, giving 300.00.
            Assert.NotEmpty((JArray)Api.Post(Ss + "getSlabDesAll", new { SLAB_NO = Slab })["data"]);
            // the rows of one cut make one node
            Assert.Single((JArray)((JObject)Assert.Single((JArray)Api.Post(Ss + "getSlabDesAll", new { SLAB_NO = Slab })["data"]))["children"]);
            // the yield is what the slab gave over the weight taken from it (39.25 t less the 23.55 t left)
            Assert.Equal(Math.Round(3 * 15.7m / (39.25m - 23.55m) * 100, 2), (decimal)Api.Data(Api.Post(Ss + "getSlabDesAll", new { SLAB_NO = Slab }))[0]["YIELD"]);
            // the kind of substitution is found by its code
            SubKind();
            // With the kind tagged, filtering by code T12 still finds the slab in both tree
            // routes.
            Assert.Single((JArray)Api.Post(Ss + "getSlabDesAll", new { SLAB_NO = Slab, SUB_KND = "T12" })["data"]);
            Assert.Single((JArray)Api.Post(Ss + "getSlabDesAll1", new { SLAB_NO = Slab, SUB_KND = "T12" })["data"]);
            Clean();
        }

        [Fact]
        public void GetSlabDesHis_ReturnsHandledSlabWithItsResultCode()
        {
            // Cleaning first means the insert below starts with no CLJG T12 code in the table.
            Clean();
            // Result name T12H is registered under code T12, and the history route turns the rows'
            // HAN_RSL name back into this code.
            Api.Sql("INSERT INTO ZP_CD (CD_MANA_NO, CD, CD_NAME) VALUES ('CLJG', 'T12', 'T12H')");
            Design("T12H");
            // A non-null HAN_RSL takes the slab out of the open tree.
            Assert.Empty((JArray)Api.Post(Ss + "getSlabDesAll1", new { SLAB_NO = Slab })["data"]);
            JObject root = (JObject)Assert.Single((JArray)Api.Post(Ss + "getSlabDesHis", new { SLAB_NO = Slab })["data"]);
            Assert.Equal("T12", (string)root["HAN_RSL"]);
            Assert.Single((JArray)root["children"]);
            // The history yield sums WGT × CNT: 15.7 + 15.7 + 4 × 3.77 = 46.48, and 46.48 over
            // 15.7, times 100, gives 296.05.
            Assert.Equal(Math.Round((15.7m + 15.7m + 4 * 3.77m) / (39.25m - 23.55m) * 100, 2), (decimal)root["YIELD"]);
            SubKind();
            // all three rows of the slab, though they share the code of their kind
            Assert.Equal(3, (int)Assert.Single(Api.Data(Api.Post(Ss + "getSlabDesHis", new { SLAB_NO = Slab, SUB_KND = "T12" })))["CNT"]);
            Clean();
        }

        [Fact]
        public void SendSlab_CopiesToHistoryWritesMessageAndMarksSent()
        {
            Clean();
            Design();
            // Sending block 00 with STATE Y confirms the cut row's design.
            JObject answer = Api.Post(Ss + "SendSlab", new[] { new { SLAB_NO = Slab, BLOCK_SEQ = "00", ID = "T12ID1", STATE = "Y" } });
            Assert.Equal("1", Api.Code(answer));
            // All three rows of the slab are copied to history, not only the row that was sent.
            Assert.Equal(3, Api.Count("SELECT * FROM FP_SLAB_DES_HIS WHERE SLAB_NO = '" + Slab + "'"));
            // One pending message with status N pairs the sent ID and plant with the slab number;
            // LIKE with no wildcard here asks for that exact text.
            Assert.Equal(1, Api.Count("SELECT * FROM TBDIPDO WHERE STATUS = 'N' AND DATA LIKE 'BKDMES011 T12ID1      C1" + Slab + "'"));
            // HAN_RSL N on every row marks them handled, which is why the open tree then comes
            // back empty.
            Assert.Equal(3, Api.Count("SELECT * FROM FP_SLAB_DES WHERE SLAB_NO = '" + Slab + "' AND HAN_RSL = 'N'"));
            Assert.Empty((JArray)Api.Post(Ss + "getSlabDesAll1", new { SLAB_NO = Slab })["data"]);
            Clean();
        }

        [Fact]
        public void SendSlab_CancelRemovesTheDesign()
        {
            Design();
            // STATE N on block 00, the cut row, deletes the slab's whole design.
            Assert.Equal("1", Api.Code(Api.Post(Ss + "SendSlab", new[] { new { SLAB_NO = Slab, BLOCK_SEQ = "00", STATE = "N" } })));
            Assert.Equal(0, Api.Count("SELECT * FROM FP_SLAB_DES WHERE SLAB_NO = '" + Slab + "'"));
        }

        [Fact]
        public void SendSlab_SkipsRowsBelowTheCut()
        {
            Design();
            // The same cancel on block 01 deletes nothing: all three rows remain.
            Assert.Equal("1", Api.Code(Api.Post(Ss + "SendSlab", new[] { new { SLAB_NO = Slab, BLOCK_SEQ = "01", STATE = "N" } })));
            Assert.Equal(3, Api.Count("SELECT * FROM FP_SLAB_DES WHERE SLAB_NO = '" + Slab + "'"));
            Clean();
        }

        [Fact]
        public void ManualSlabC1_RunsTheSlabProgramForThePlant()
        {
            // Code "1" means the program run for plant C1 was accepted.
            Assert.Equal("1", Api.Code(Api.Post(Ss + "ManualSlabC1", new { PLT = "C1" })));
        }

        [Fact]
        public void ManualSlabC1_FailsWithNoPlant()
        {
            // An empty plant answers code "0" with the failure message.
            JObject answer = Api.Post(Ss + "ManualSlabC1", new { PLT = "" });
            Assert.Equal("0", Api.Code(answer));
            Assert.Equal("操作失败！", Api.Msg(answer));
        }

        [Fact]
        public void ManualTriggering_SetsTheFlag()
        {
            // Row 1 is reset to FLG '0' so the count below shows that the route set it to '1'.
            Api.Sql("DELETE FROM TB_MANUAL_TRIGGER WHERE ID = 1");
            Api.Sql("INSERT INTO TB_MANUAL_TRIGGER (ID, FLG) VALUES (1, '0')");
            Assert.Equal("1", Api.Code(Api.Post(Ss + "ManualTriggering", new { })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_MANUAL_TRIGGER WHERE ID = 1 AND FLG = '1'"));
            Api.Sql("DELETE FROM TB_MANUAL_TRIGGER WHERE ID = 1");
        }

        [Fact]
        public void GetSlabDesHis_NamesAnUnknownResultUnhandled()
        {
            // No CLJG code is named T12X, so the history route shows the unhandled text in place
            // of a code.
            Design("T12X");
            JObject root = (JObject)Assert.Single((JArray)Api.Post(Ss + "getSlabDesHis", new { SLAB_NO = Slab })["data"]);
            Assert.Equal("未处理", (string)root["HAN_RSL"]);
            Clean();
        }
    }
}
