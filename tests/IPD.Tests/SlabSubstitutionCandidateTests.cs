using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace IPD.Tests
{
    /// <summary>Slab substitution: the candidate slabs and the open orders a slab can be appointed to.</summary>
    public class SlabSubstitutionCandidateTests
    {
        private const string Ss = "ipd/AipdSS/";

        private static void Slab(string slabNo, decimal thk)
        {
            Api.Sql("INSERT INTO telmerex.FP_SLAB (SLAB_NO, STLGRD, CUR_INV, PROC_CD, ORD_FL, REC_STS, WGT, QUALITY_UPD_GRD, THK, WID, LEN, PLAN_MILL_PLT) "
                + "VALUES ('" + slabNo + "', 'T12GRD', 'ZB', 'CAC', '2', '2', 20, 'A', " + thk + ", 3000, 1800, 'C2')");
        }

        private static void Deli(string slabNo, string estCd, string comment, string date)
        {
            Api.Sql("INSERT INTO telmerex.CP_SLAB_DELI_DET (SLAB_NO, EST_CD, EST_COMMENT, EST_DATE) VALUES ('" + slabNo + "', '" + estCd + "', '" + comment + "', '" + date + "')");
        }

        private static JObject[] C2Slabs()
        {
            return ((JArray)Api.Post(Ss + "getTbSlabInfo", new { PLT = "C2" })["data"]).Cast<JObject>()
                .Where(r => ((string)r["SLAB_NO"]).StartsWith("T12SL")).ToArray();
        }

        private static void CleanSlabs()
        {
            Api.Sql("DELETE FROM telmerex.FP_SLAB WHERE SLAB_NO LIKE 'T12SL%'");
            Api.Sql("DELETE FROM telmerex.CP_SLAB_DELI_DET WHERE SLAB_NO LIKE 'T12SL%'");
            Api.Sql("DELETE FROM QP_TELMEREX_CHMC WHERE STLGRD = 'T12GRD'");
        }

        [Fact]
        public void GetTbSlabInfo_C2ReturnsOnlySlabsMeetingItsRules()
        {
            CleanSlabs();
            Api.Sql("INSERT INTO QP_TELMEREX_CHMC (STLGRD, STEEL_GRD_DETAIL) VALUES ('T12GRD', 'T12 grade')");
            Slab("T12SL00001", 150);
            Slab("T12SL00002", 100);
            Deli("T12SL00001", "1001", "old", "20261201");
            Deli("T12SL00001", "1002", "协议放行", "20261205");

            JObject slab = Assert.Single(C2Slabs());
            Assert.Equal("T12SL00001", (string)slab["SLAB_NO"]);
            Assert.Equal("T12 grade", (string)slab["STLGRD"]);
            Assert.Equal(1800m, (decimal)slab["WID"]);
            Assert.Equal("1", (string)slab["XY_FLG"]);
            Assert.Equal("1001old,1002协议放行 ", (string)slab["EST_COMMENT"]);
            CleanSlabs();
        }

        [Fact]
        public void GetTbSlabInfo_AgreementFlagReadsOnlyTheLatestComment()
        {
            CleanSlabs();
            Slab("T12SL00001", 150);
            Deli("T12SL00001", "1002", "协议放行", "20261201");
            Deli("T12SL00001", "1001", "later", "20261205");
            Assert.Equal("0", (string)Assert.Single(C2Slabs())["XY_FLG"]);
            CleanSlabs();
        }

        [Fact]
        public void GetTbSlabInfo_LeavesOutASlabWithABlockingDeliveryCode()
        {
            CleanSlabs();
            Slab("T12SL00001", 150);
            Deli("T12SL00001", "0002", "held", "20261201");
            Assert.Empty(C2Slabs());
            CleanSlabs();
        }
    }
}
