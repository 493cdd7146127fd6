/*
 * Tests two slab-substitution queries, getBpOrderInfo for open orders and getTbSlabInfo for
 * candidate slabs by plant. Private helpers insert fixture rows with direct SQL into the telmerex
 * tables, using T12 prefixes so each cleanup removes only this data. The order tests set the
 * remaining weight, open slab requests and agreement rows, then check whether the order is
 * returned and its computed fields. The slab tests check which slabs pass the filters and how
 * delivery comments are joined and flagged. Every test cleans up before or after it runs.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace IPD.Tests
{
    /// <summary>Slab substitution: the candidate slabs and the open orders a slab can be appointed to.</summary>
    public class SlabSubstitutionCandidateTests
    {
        /// <summary>
        /// Every query path is this prefix plus the action name.
        /// </summary>
        private const string Ss = "ipd/AipdSS/";

        /// <summary>
        /// The slab has grade T12GRD, width 3000, length 1800 and planned mill plant C2. Only the
        /// thickness varies, which decides whether the slab passes the filter.
        /// </summary>
        private static void Slab(string slabNo, decimal thk)
        {
            Api.Sql("INSERT INTO telmerex.FP_SLAB (SLAB_NO, STLGRD, CUR_INV, PROC_CD, ORD_FL, REC_STS, WGT, QUALITY_UPD_GRD, THK, WID, LEN, PLAN_MILL_PLT) "
                + "VALUES ('" + slabNo + "', 'T12GRD', 'ZB', 'CAC', '2', '2', 20, 'A', " + thk + ", 3000, 1800, 'C2')");
        }

        /// <summary>
        /// Adds one delivery-comment row. The date is an 8-digit string that decides which comment
        /// counts as latest.
        /// </summary>
        private static void Deli(string slabNo, string estCd, string comment, string date)
        {
            Api.Sql("INSERT INTO telmerex.CP_SLAB_DELI_DET (SLAB_NO, EST_CD, EST_COMMENT, EST_DATE) VALUES ('" + slabNo + "', '" + estCd + "', '" + comment + "', '" + date + "')");
        }

        /// <summary>
        /// The endpoint returns every slab for plant C2, so results are narrowed to this test's
        /// T12SL slabs.
        /// </summary>
        private static JObject[] C2Slabs()
        {
            return ((JArray)Api.Post(Ss + "getTbSlabInfo", new { PLT = "C2" })["data"]).Cast<JObject>()
                .Where(r => ((string)r["SLAB_NO"]).StartsWith("T12SL")).ToArray();
        }

        private static void CleanSlabs()
        {
            Api.Sql("DELETE FROM telmerex.FP_SLAB WHERE SLAB_NO LIKE 'T12SL%'");
            // The broader 'T12S%' pattern also removes comments filed under mother slabs named
            // T12SM.
            Api.Sql("DELETE FROM telmerex.CP_SLAB_DELI_DET WHERE SLAB_NO LIKE 'T12S%'");
            Api.Sql("DELETE FROM QP_TELMEREX_CHMC WHERE STLGRD = 'T12GRD'");
        }

        /// <summary>An open order of 20 x 2000 x 10000 (3.14 t a plate) with 100 t ordered and the remaining weight given.</summary>
        private static void Order(decimal remWgt)
        {
            // Clears the order first, so a row left by a failed run cannot turn into a second
            // order or a second row in the lack calculation.
            CleanOrder();
            Api.Sql("INSERT INTO telmerex.BP_ORDER_ITEM (ORD_NO, ORD_ITEM, PROD_CD, REC_STS, ORD_STS, ORD_KND, ORD_THK, ORD_WID, ORD_LEN, STDSPEC, STDSPEC_YY, CUST_DEL_TO_DATE) "
                + "VALUES ('T12ORD', '01', 'PP', '2', 'E', 'A', '20', '2000', '10000', 'T12STD', '2018', '20991231')");
            Api.Sql("INSERT INTO telmerex.CP_PRC (ORD_NO, ORD_ITEM, ORD_WGT, ORD_REM_WGT, DEL_TOL_MAX, DEL_TOL_MIN) VALUES ('T12ORD', '01', 100, " + remWgt + ", 5, -5)");
            // Two per-process weights for the same order item: BF with 12 and BC with 5.
            Api.Sql("INSERT INTO telmerex.CP_PRC_DET (ORD_NO, ORD_ITEM, PRC, TOT_WGT) VALUES ('T12ORD', '01', 'BF', 12), ('T12ORD', '01', 'BC', 5)");
        }

        /// <summary>
        /// Most order tables are keyed by ORD_NO, but the slab request header is keyed by
        /// REQ_SEQ_NO and the agreement table by ORDER_NO, so each gets its own delete.
        /// </summary>
        private static void CleanOrder()
        {
            foreach (string table in new[] { "BP_ORDER_ITEM", "CP_PRC", "CP_PRC_DET", "EP_REQ_SLAB_D" })
                Api.Sql("DELETE FROM telmerex." + table + " WHERE ORD_NO = 'T12ORD'");
            Api.Sql("DELETE FROM telmerex.EP_REQ_SLAB WHERE REQ_SEQ_NO = 'T12R1'");
            Api.Sql("DELETE FROM telmerex.BP_ODER_XY WHERE ORDER_NO = 'T12ORD'");
        }

        private static JArray Orders()
        {
            return (JArray)Api.Post(Ss + "getBpOrderInfo", new { ORD_NO = "T12ORD" })["data"];
        }

        [Fact]
        public void GetBpOrderInfo_ReturnsAnOpenOrderWithWhatItLacks()
        {
            Order(30);
            // An agreement row for the order item; test 416 shows that without it XY_FLG is "0".
            Api.Sql("INSERT INTO telmerex.BP_ODER_XY (ORDER_NO, ORDER_ITEM) VALUES ('T12ORD', '01')");
            JObject order = (JObject)Assert.Single(Orders());
            Assert.Equal("01", (string)order["ORD_ITEM"]);
            Assert.Equal("20", (string)order["DEL_TOL_MIN"]);
            // CCM_TOT_WGT takes the BF weight of 12 and SMS_TOT_WGT the BC weight of 5 from the
            // rows inserted by Order.
            Assert.Equal("12", (string)order["CCM_TOT_WGT"]);
            Assert.Equal("5", (string)order["SMS_TOT_WGT"]);
            Assert.Equal("1", (string)order["XY_FLG"]);
            CleanOrder();
        }

        [Fact]
        public void GetBpOrderInfo_LeavesOutAnOrderLackingNothing()
        {
            // With 10 t remaining the order is left out, while 30 t in the first test is enough
            // for it to be returned.
            Order(10);
            Assert.Empty(Orders());
            CleanOrder();
        }

        [Fact]
        public void GetBpOrderInfo_CountsOpenSlabRequestsInTheLack()
        {
            Order(10);
            Api.Sql("INSERT INTO telmerex.EP_REQ_SLAB (REQ_SEQ_NO, REC_STS) VALUES ('T12R1', '1')");
            // An open request (REC_STS '1') for one plate weight of 3.14 t on the same order item.
            // With it the order that was left out at 10 t is returned.
            Api.Sql("INSERT INTO telmerex.EP_REQ_SLAB_D (REQ_SEQ_NO, ORD_NO, ORD_ITEM, BLOCK_SEQ, SEQ, WGT) VALUES ('T12R1', 'T12ORD', '01', '01', '01', 3.14)");
            // No agreement row exists for this order, so XY_FLG is "0".
            Assert.Equal("0", (string)((JObject)Assert.Single(Orders()))["XY_FLG"]);
            CleanOrder();
        }

        [Fact]
        public void GetTbSlabInfo_C2ReturnsOnlySlabsMeetingItsRules()
        {
            CleanSlabs();
            // Gives the grade a detail name, which the query returns in place of the raw grade
            // code.
            Api.Sql("INSERT INTO QP_TELMEREX_CHMC (STLGRD, STEEL_GRD_DETAIL) VALUES ('T12GRD', 'T12 grade')");
            Slab("T12SL00001", 150);
            // Same slab but 100 thick; it is left out while the 150 slab is kept.
            Slab("T12SL00002", 100);
            Deli("T12SL00001", "1001", "old", "20261201");
            Deli("T12SL00001", "1002", "协议放行", "20261205");

            JObject slab = Assert.Single(C2Slabs());
            Assert.Equal("T12SL00001", (string)slab["SLAB_NO"]);
            Assert.Equal("T12 grade", (string)slab["STLGRD"]);
            // Expects 1800, the value inserted as LEN, not the 3000 inserted as WID.
            Assert.Equal(1800m, (decimal)slab["WID"]);
            // XY_FLG is "1" because the latest comment, dated 20261205, is the one containing
            // "协议放行".
            Assert.Equal("1", (string)slab["XY_FLG"]);
            // Each entry is the code followed by its comment, entries are joined with commas, and
            // the string ends with a space.
            Assert.Equal("1001old,1002协议放行 ", (string)slab["EST_COMMENT"]);
            CleanSlabs();
        }

        [Fact]
        public void GetTbSlabInfo_ASlabWithoutCommentsGetsNoneOfThePreviousSlabs()
        {
            CleanSlabs();
            Slab("T12SL00001", 150);
            Slab("T12SL00002", 150);
            // SUBSTR from position 6 keeps the digits, so T12SL00001 gets mother slab T12SM00001.
            // The plant moves to C3.
            Api.Sql("UPDATE telmerex.FP_SLAB SET PLAN_MILL_PLT = 'C3', MOTHER_SLAB = CONCAT('T12SM', SUBSTR(SLAB_NO, 6)) WHERE SLAB_NO LIKE 'T12SL%'");
            Deli("T12SL00001", "1001", "unlock", "20261201");
            Deli("T12SM00001", "1003", "mother", "20261202");
            JObject[] slabs = ((JArray)Api.Post(Ss + "getTbSlabInfo", new { PLT = "C3" })["data"]).Cast<JObject>()
                .Where(r => ((string)r["SLAB_NO"]).StartsWith("T12SL")).OrderBy(r => (string)r["SLAB_NO"]).ToArray();
            // The first slab joins its own comment and its mother's with a space. The second, with
            // no comments of its own or on its mother, gets a single space and nothing from the
            // first.
            Assert.Equal(new[] { "1001unlock 1003mother", " " }, slabs.Select(r => (string)r["EST_COMMENT"]));
            CleanSlabs();
        }

        [Fact]
        public void GetTbSlabInfo_AgreementFlagReadsOnlyTheLatestComment()
        {
            CleanSlabs();
            Slab("T12SL00001", 150);
            Deli("T12SL00001", "1002", "协议放行", "20261201");
            Deli("T12SL00001", "1001", "later", "20261205");
            // The agreement comment is older than "later", so the flag is "0". The latest is
            // chosen by date, not by the higher code 1002.
            Assert.Equal("0", (string)Assert.Single(C2Slabs())["XY_FLG"]);
            CleanSlabs();
        }

        [Fact]
        public void GetTbSlabInfo_LeavesOutASlabWithABlockingDeliveryCode()
        {
            CleanSlabs();
            Slab("T12SL00001", 150);
            // A single comment with code 0002 is enough to drop the slab from the results.
            Deli("T12SL00001", "0002", "held", "20261201");
            Assert.Empty(C2Slabs());
            CleanSlabs();
        }
    }
}
