/*
 * Exercises the specification maintenance routes under ipd/ipdMr/ by posting requests, reading the
 * answers and counting table rows with raw SQL. Most tests run one cycle: delete rows with a test
 * prefix, add a list and a single row, and read them back with prefix and field filters. They then
 * update one row, delete some, check what is left and delete the prefix again. Update routes take
 * a two-entry array: the first entry is the row as it stood and the second holds the new values.
 * The last tests cover refusals, duplicates, and checks that answer a message with no code; Col
 * and AssertRefused serve all of them.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace IPD.Tests
{
    /// <summary>Order, slab, plate and yard specifications (TbPlateSpe, TbUstFl, TbSlabSpe, TbOrdSpe controllers).</summary>
    public class SpecificationTests
    {
        /// <summary>
        /// Route prefix joined with each action name, e.g. "ipd/ipdMr/GetTbPlateSpe".
        /// </summary>
        private const string Mr = "ipd/ipdMr/";

        /// <summary>
        /// Takes one field from every data row of an answer and sorts the values, so comparisons
        /// don't depend on the order the route returns rows in.
        /// </summary>
        private static string[] Col(JObject answer, string field)
        {
            return Api.Data(answer).Select(r => (string)r[field]).OrderBy(v => v).ToArray();
        }

        [Fact]
        public void PlateSpe_AddGetUpdDel_ShowsProcCdFromGpPlate()
        {
            // Clears the spec rows and the seeded GP_PLATE rows; the add reads GP_PLATE to fill in
            // the processing code.
            Api.Sql("DELETE FROM TB_PLATE_SPE WHERE PLATE_NO LIKE 'SPT%'");
            Api.Sql("DELETE FROM telmerex.GP_PLATE WHERE PLATE_NO LIKE 'SPT%'");
            // Only SPT01 gets a GP_PLATE row, with processing code DAA.
            Api.Sql("INSERT INTO telmerex.GP_PLATE (PLATE_NO, PROC_CD, PRICE_GRD) VALUES ('SPT01', 'DAA', '2')");
            // The list add takes an array; its One variant below takes a single object.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddTbPlateSpe", new[] { new { PLATE_NO = "SPT01", PLATE_CON = "待检" }, new { PLATE_NO = "SPT02", PLATE_CON = "封锁" } })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddTbPlateSpeOne", new { PLATE_NO = "SPT03", PLATE_CON = "单" })));

            // A PLATE_NO of "SPT" finds all three plates, so this filter matches part of a number.
            Assert.Equal(new[] { "SPT01", "SPT02", "SPT03" }, Col(Api.Post(Mr + "GetTbPlateSpe", new { PLATE_NO = "SPT" }), "PLATE_NO"));
            // This processing-code filter keeps only SPT01, the one plate with a GP_PLATE row;
            // PROC_CD_NOW joins its code DAA with the filter text.
            JObject spot = (JObject)Assert.Single(Api.Data(Api.Post(Mr + "GetTbPlateSpe", new { PLATE_NO = "SPT", PROC_CD = "现货" })));
            Assert.Equal("DAA现货", (string)spot["PROC_CD_NOW"]);
            // The add stored DAA in TB_PLATE_SPE itself, copied from GP_PLATE.
            Assert.Equal(1, Api.Count("SELECT * FROM TB_PLATE_SPE WHERE PLATE_NO = 'SPT01' AND PROC_CD = 'DAA'"));

            // The second entry's IS_DELETE Y is the value that lands on SPT02.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "UpdateTbPlateSpe", new[] { new { PLATE_NO = "SPT02", IS_DELETE = "" }, new { PLATE_NO = "SPT02", IS_DELETE = "Y" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_PLATE_SPE WHERE PLATE_NO = 'SPT02' AND IS_DELETE = 'Y'"));

            // Deleting SPT01 and SPT03 leaves SPT02, and its IS_DELETE Y does not hide it from the
            // read.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "DelTbPlateSpe", new[] { new { PLATE_NO = "SPT01" }, new { PLATE_NO = "SPT03" } })));
            Assert.Equal(new[] { "SPT02" }, Col(Api.Post(Mr + "GetTbPlateSpe", new { PLATE_NO = "SPT" }), "PLATE_NO"));
            Api.Sql("DELETE FROM TB_PLATE_SPE WHERE PLATE_NO LIKE 'SPT%'");
            Api.Sql("DELETE FROM telmerex.GP_PLATE WHERE PLATE_NO LIKE 'SPT%'");
        }

        [Fact]
        public void BatchTest_StoresRowsAndRunsTheBatchTestProgram()
        {
            Api.Sql("DELETE FROM TB_BATCH_TEST WHERE PLATE_NO LIKE 'SBT%'");
            // Each added row is stored with STATUS 'N'.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddTbBatchTest", new[] { new { PLATE_NO = "SBT01", ORD_NO = "O1", ORD_ITEM = "001" }, new { PLATE_NO = "SBT02", ORD_NO = "O1", ORD_ITEM = "002" } })));
            Assert.Equal(2, Api.Count("SELECT * FROM TB_BATCH_TEST WHERE PLATE_NO LIKE 'SBT%' AND STATUS = 'N'"));

            // Verification takes a bare array of plate numbers; an empty array is refused in the
            // Refusals test.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "TbBatchTestVerification", new[] { "SBT01", "SBT02" })));
            Api.Sql("DELETE FROM TB_BATCH_TEST WHERE PLATE_NO LIKE 'SBT%'");
        }

        [Fact]
        public void UstFl_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM TB_UST_FL WHERE FL_CD LIKE 'SUF%'");
            // The kinds UT and MT let the read below filter by kind.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addTbUstFl", new { FL_KND = "UT", FL_CD = "SUF1", FL_LEV = "I", FL_CON = "板厚>20" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addTbUstFl", new { FL_KND = "MT", FL_CD = "SUF2", FL_LEV = "II", FL_CON = "表面" })));

            // FL_CD "SUF" finds both codes by their shared start.
            Assert.Equal(new[] { "SUF1", "SUF2" }, Col(Api.Post(Mr + "getTbUstFl", new { FL_CD = "SUF" }), "FL_CD"));
            // The fetched row keeps its ID, which the update and the delete below need.
            JObject ut = (JObject)Assert.Single(Api.Data(Api.Post(Mr + "getTbUstFl", new { FL_CD = "SUF", FL_KND = "UT" })));

            // The fetched row is posted back as it came, paired with the new level and condition.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updTbUstFl", new object[] { ut, new { FL_KND = "UT", FL_CD = "SUF1", FL_LEV = "III", FL_CON = "改" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_UST_FL WHERE FL_CD = 'SUF1' AND FL_LEV = 'III' AND FL_CON = '改'"));

            // This delete takes one object with an ID, not an array.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delTbUstFl", new { ID = (int)ut["ID"] })));
            Assert.Equal(new[] { "SUF2" }, Col(Api.Post(Mr + "getTbUstFl", new { FL_CD = "SUF" }), "FL_CD"));
            Api.Sql("DELETE FROM TB_UST_FL WHERE FL_CD LIKE 'SUF%'");
        }

        [Fact]
        public void YieldControl_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM TB_YIELD_CONTROL WHERE STLGRD LIKE 'SYC%'");
            // Numeric fields are posted as strings.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddTbYieldControl", new { PLT = "Y1", STLGRD = "SYC1", REMLEN = "2000", REMLEN_MIN = "1000", YIELD = "92.5" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddTbYieldControl", new { PLT = "Y2", STLGRD = "SYC2", REMLEN = "3000", REMLEN_MIN = "1500", YIELD = "90" })));

            // Assert.Single requires that no other row of plant Y1 exists in the table.
            JObject y1 = (JObject)Assert.Single(Api.Data(Api.Post(Mr + "getTbYieldControl", new { PLT = "Y1" })));
            // YIELD reads back as the text "92.5".
            Assert.Equal("92.5", (string)y1["YIELD"]);

            // The new values carry the fetched ID so the update can match the row.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "UpdateTbYieldControl", new object[] { y1, new { ID = (string)y1["ID"], PLT = "Y1", STLGRD = "SYC1", REMLEN = "2500", REMLEN_MIN = "1200", YIELD = "93" } })));
            // The count compares REMLEN and YIELD as the numbers 2500 and 93, though they were
            // sent as strings.
            Assert.Equal(1, Api.Count("SELECT * FROM TB_YIELD_CONTROL WHERE STLGRD = 'SYC1' AND REMLEN = 2500 AND YIELD = 93"));

            // Deleting by the fetched ID leaves only the SYC2 row.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "DelTbYieldControl", new[] { new { ID = (string)y1["ID"] } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_YIELD_CONTROL WHERE STLGRD LIKE 'SYC%'"));
            Api.Sql("DELETE FROM TB_YIELD_CONTROL WHERE STLGRD LIKE 'SYC%'");
        }

        [Fact]
        public void SlabOrdSpe_AddGetUpdDel_ShowsOrderProgressFromTelmerex()
        {
            Api.Sql("DELETE FROM TB_SLAB_ORD_SPE WHERE ORD_NO LIKE 'SSO%'");
            // Order data for SSO1 is seeded in the telmerex schema so the read can join it; SSO2
            // and SSO3 get none.
            Api.Sql("DELETE FROM telmerex.BP_ORDER_ITEM WHERE ORD_NO = 'SSO1'");
            Api.Sql("DELETE FROM telmerex.CP_PRC WHERE ORD_NO = 'SSO1'");
            Api.Sql("DELETE FROM telmerex.CP_PRC_DET WHERE ORD_NO = 'SSO1'");
            // Order item 001 with status E.
            Api.Sql("INSERT INTO telmerex.BP_ORDER_ITEM (ORD_NO, ORD_ITEM, ORD_STS, STLGRD, ORD_THK, ORD_WID, ORD_LEN, IS_JC) VALUES ('SSO1', '001', 'E', 'Q345B', '20', '2000', '8000', 'N')");
            Api.Sql("INSERT INTO telmerex.CP_PRC (ORD_NO, ORD_ITEM, ORD_WGT, ORD_REM_WGT, DEL_TOL_MAX, DEL_TOL_MIN) VALUES ('SSO1', '001', 100, 40, 5, -5)");
            // Two process rows for the same item: BC weighs 30 and BF weighs 20.
            Api.Sql("INSERT INTO telmerex.CP_PRC_DET (ORD_NO, ORD_ITEM, PRC, TOT_WGT) VALUES ('SSO1', '001', 'BC', 30), ('SSO1', '001', 'BF', 20)");
            // ORD_ITEM "1" is stored as "001": the read for SSO1 joins the seeded item 001, and
            // the delete of SSO1/001 below finds the row.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddTbSlabOrdSpe", new[] { new { ORD_NO = "SSO1", ORD_ITEM = "1", ORD_CON = "急" }, new { ORD_NO = "SSO2", ORD_ITEM = "2", ORD_CON = "缓" } })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddTbSlabOrdSpeOne", new { ORD_NO = "SSO3", ORD_ITEM = "003", ORD_CON = "单" })));

            Assert.Equal(new[] { "SSO1", "SSO2", "SSO3" }, Col(Api.Post(Mr + "getTbSlabOrdSpe", new { ORD_NO = "SSO" }), "ORD_NO"));
            // The full order number SSO1 returns that order alone.
            JObject order = (JObject)Assert.Single(Api.Data(Api.Post(Mr + "getTbSlabOrdSpe", new { ORD_NO = "SSO1" })));
            Assert.Equal("E", (string)order["ORD_STS"]);
            // SMS_TOT_WGT takes the BC row's 30 and CCM_TOT_WGT the BF row's 20, both read as
            // text.
            Assert.Equal("30", (string)order["SMS_TOT_WGT"]);
            Assert.Equal("20", (string)order["CCM_TOT_WGT"]);

            // The update writes the new row's condition onto the row of its order item.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "UpdateTbSlabOrdSpe", new[] { new { ORD_NO = "SSO2", ORD_ITEM = "002", ORD_CON = "缓" }, new { ORD_NO = "SSO2", ORD_ITEM = "002", ORD_CON = "急" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_SLAB_ORD_SPE WHERE ORD_NO = 'SSO2' AND ORD_CON = '急'"));

            // Deleting SSO1 and SSO3 leaves only SSO2, with its new condition.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "DelTbSlabOrdSpe", new[] { new { ORD_NO = "SSO1", ORD_ITEM = "001" }, new { ORD_NO = "SSO3", ORD_ITEM = "003" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_SLAB_ORD_SPE WHERE ORD_NO LIKE 'SSO%'"));
            Api.Sql("DELETE FROM TB_SLAB_ORD_SPE WHERE ORD_NO LIKE 'SSO%'");
            Api.Sql("DELETE FROM telmerex.BP_ORDER_ITEM WHERE ORD_NO = 'SSO1'");
            Api.Sql("DELETE FROM telmerex.CP_PRC WHERE ORD_NO = 'SSO1'");
            Api.Sql("DELETE FROM telmerex.CP_PRC_DET WHERE ORD_NO = 'SSO1'");
        }

        [Fact]
        public void PltSpe_AddGetUpdDel_ShowsOrdFlFromFpSlab()
        {
            Api.Sql("DELETE FROM TB_PLT_SPE WHERE SLAB_NO LIKE 'SPS%'");
            Api.Sql("DELETE FROM telmerex.FP_SLAB WHERE SLAB_NO LIKE 'SPS%'");
            // Only SPS1 has an FP_SLAB row, with ORD_FL '2'.
            Api.Sql("INSERT INTO telmerex.FP_SLAB (SLAB_NO, ORD_FL) VALUES ('SPS1', '2')");
            // Plants C1 to C3 are ones the list add keeps; a C9 row is skipped in the last test.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddTbPltSpe", new[] { new { SLAB_NO = "SPS1", PLT = "C1", REMARK = "尾板" }, new { SLAB_NO = "SPS2", PLT = "C2", REMARK = "尾垛" } })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddTbPltSpeOne", new { SLAB_NO = "SPS3", PLT = "C3", REMARK = "单" })));

            Assert.Equal(new[] { "SPS1", "SPS2", "SPS3" }, Col(Api.Post(Mr + "getTbPltSpe", new { SLAB_NO = "SPS" }), "SLAB_NO"));
            // ORD_FL '2' in FP_SLAB shows one label here, while SPS2, which has no FP_SLAB row,
            // shows the other.
            Assert.Equal("未替代", (string)Assert.Single(Api.Data(Api.Post(Mr + "getTbPltSpe", new { SLAB_NO = "SPS1" })))["ORD_FL"]);
            Assert.Equal("已替代", (string)Assert.Single(Api.Data(Api.Post(Mr + "getTbPltSpe", new { SLAB_NO = "SPS2" })))["ORD_FL"]);

            // The update writes the new row's plant onto the row of its slab and remark.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "UpdateTbPltSpe", new[] { new { SLAB_NO = "SPS2", PLT = "C2", REMARK = "尾垛" }, new { SLAB_NO = "SPS2", PLT = "C3", REMARK = "尾垛" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_PLT_SPE WHERE SLAB_NO = 'SPS2' AND PLT = 'C3'"));

            // The delete matches on slab number and remark together.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "DelTbPltSpe", new[] { new { SLAB_NO = "SPS1", REMARK = "尾板" }, new { SLAB_NO = "SPS3", REMARK = "单" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_PLT_SPE WHERE SLAB_NO LIKE 'SPS%'"));
            Api.Sql("DELETE FROM TB_PLT_SPE WHERE SLAB_NO LIKE 'SPS%'");
            Api.Sql("DELETE FROM telmerex.FP_SLAB WHERE SLAB_NO LIKE 'SPS%'");
        }

        [Fact]
        public void YardSpe_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM TB_YARD_SPE WHERE LOC LIKE 'SYS%'");
            // Location, plant and remark are stored as given.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddTbYardSpe", new[] { new { LOC = "SYS1", PLT = "C1", REMARK = "露天" }, new { LOC = "SYS2", PLT = "C2", REMARK = "库内" } })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddTbYardSpeOne", new { LOC = "SYS3", PLT = "C3", REMARK = "单" })));

            Assert.Equal(new[] { "SYS1", "SYS2", "SYS3" }, Col(Api.Post(Mr + "getTbYardSpe", new { LOC = "SYS" }), "LOC"));
            // A full location narrows the read to one row.
            Assert.Equal("库内", (string)Assert.Single(Api.Data(Api.Post(Mr + "getTbYardSpe", new { LOC = "SYS2" })))["REMARK"]);

            // The update writes the new row's plant onto the row of its location and remark.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "UpdateTbYardSpe", new[] { new { LOC = "SYS2", PLT = "C2", REMARK = "库内" }, new { LOC = "SYS2", PLT = "C1", REMARK = "库内" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_YARD_SPE WHERE LOC = 'SYS2' AND PLT = 'C1'"));

            // The delete matches on location and remark together, leaving SYS2.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "DelTbYardSpe", new[] { new { LOC = "SYS1", REMARK = "露天" }, new { LOC = "SYS3", REMARK = "单" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_YARD_SPE WHERE LOC LIKE 'SYS%'"));
            Api.Sql("DELETE FROM TB_YARD_SPE WHERE LOC LIKE 'SYS%'");
        }

        [Fact]
        public void SlabSpe_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM TB_SLAB_SPE WHERE SLAB_NO LIKE 'SSS%'");
            // Both rows share one condition and differ by slab and plant.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddTbSlabSpe", new[] { new { SLAB_NO = "SSS1", PLT = "C1", SLAB_CON = "改判" }, new { SLAB_NO = "SSS2", PLT = "C2", SLAB_CON = "改判" } })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddTbSlabSpeOne", new { SLAB_NO = "SSS3", PLT = "C3", SLAB_CON = "单" })));

            Assert.Equal(new[] { "SSS1", "SSS2", "SSS3" }, Col(Api.Post(Mr + "getTbSlabSpe", new { SLAB_NO = "SSS" }), "SLAB_NO"));
            // Adding a plant to the slab prefix narrows the read to SSS2.
            Assert.Equal(new[] { "SSS2" }, Col(Api.Post(Mr + "getTbSlabSpe", new { SLAB_NO = "SSS", PLT = "C2" }), "SLAB_NO"));

            // The update moves SSS1 from plant C1 to C3.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "UpdateTbSlabSpe", new[] { new { SLAB_NO = "SSS1", PLT = "C1" }, new { SLAB_NO = "SSS1", PLT = "C3" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_SLAB_SPE WHERE SLAB_NO = 'SSS1' AND PLT = 'C3'"));

            // This delete matches on slab number alone, leaving SSS1.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "DelTbSlabSpe", new[] { new { SLAB_NO = "SSS2" }, new { SLAB_NO = "SSS3" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_SLAB_SPE WHERE SLAB_NO LIKE 'SSS%'"));
            Api.Sql("DELETE FROM TB_SLAB_SPE WHERE SLAB_NO LIKE 'SSS%'");
        }

        [Fact]
        public void OrdSpe_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM TB_ORD_SPE WHERE ORD_NO LIKE 'SOS%'");
            // Items "1" and "2" are padded to three digits, as the read of 001, 002 and 003 below
            // shows.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddTbOrdSpe", new[] { new { ORD_NO = "SOS1", ORD_ITEM = "1", ORD_CON = "甲", IS_FULL = "Y", IS_PART = "N" }, new { ORD_NO = "SOS2", ORD_ITEM = "2", ORD_CON = "乙", IS_FULL = "N", IS_PART = "Y" } })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddTbOrdSpeOne", new { ORD_NO = "SOS3", ORD_ITEM = "3", ORD_CON = "丙", IS_FULL = "Y", IS_PART = "Y" })));

            Assert.Equal(new[] { "001", "002", "003" }, Col(Api.Post(Mr + "getTbOrdSpe", new { ORD_NO = "SOS" }), "ORD_ITEM"));
            // The item filter takes the padded form.
            Assert.Equal(new[] { "SOS2" }, Col(Api.Post(Mr + "getTbOrdSpe", new { ORD_NO = "SOS", ORD_ITEM = "002" }), "ORD_NO"));

            // The padded item identifies the row, and condition and both flags change at once.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "UpdateTbOrdSpeOne", new[] { new { ORD_NO = "SOS1", ORD_ITEM = "001", ORD_CON = "甲", IS_FULL = "Y", IS_PART = "N" }, new { ORD_NO = "SOS1", ORD_ITEM = "001", ORD_CON = "改", IS_FULL = "N", IS_PART = "Y" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_ORD_SPE WHERE ORD_NO = 'SOS1' AND ORD_CON = '改' AND IS_FULL = 'N' AND IS_PART = 'Y'"));

            // Deleting by order and padded item leaves only SOS1.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "DelTbOrdSpe", new[] { new { ORD_NO = "SOS2", ORD_ITEM = "002" }, new { ORD_NO = "SOS3", ORD_ITEM = "003" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_ORD_SPE WHERE ORD_NO LIKE 'SOS%'"));
            Api.Sql("DELETE FROM TB_ORD_SPE WHERE ORD_NO LIKE 'SOS%'");
        }

        [Fact]
        public void TbSpecialOrd_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM TB_SPECIAL_ORD WHERE ORD_NO LIKE 'STO%'");
            // ORD_FLG tells the rows apart; filter "2" below picks STO2.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddTbSpecialOrd", new[] { new { ORD_NO = "STO1", ORD_ITEM = "1", ORD_FLG = "1", ORD_CON = "急", IS_FULL = "Y", IS_PART = "N" }, new { ORD_NO = "STO2", ORD_ITEM = "2", ORD_FLG = "2", ORD_CON = "缓", IS_FULL = "N", IS_PART = "Y" } })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddTbSpecialOrdOne", new { ORD_NO = "STO3", ORD_ITEM = "003", ORD_FLG = "1", ORD_CON = "单", IS_FULL = "Y", IS_PART = "Y" })));

            Assert.Equal(new[] { "STO1", "STO2", "STO3" }, Col(Api.Post(Mr + "GetTbSpecialOrd", new { ORD_NO = "STO" }), "ORD_NO"));
            Assert.Equal(new[] { "STO2" }, Col(Api.Post(Mr + "GetTbSpecialOrd", new { ORD_NO = "STO", ORD_FLG = "2" }), "ORD_NO"));

            // The update sets flag 3, a new condition and both flags to N on STO1.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "UpdateTbSpecialOrd", new[] { new { ORD_NO = "STO1", ORD_ITEM = "001", ORD_FLG = "1", ORD_CON = "急", IS_FULL = "Y", IS_PART = "N" }, new { ORD_NO = "STO1", ORD_ITEM = "001", ORD_FLG = "3", ORD_CON = "改", IS_FULL = "N", IS_PART = "N" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_SPECIAL_ORD WHERE ORD_NO = 'STO1' AND ORD_FLG = '3' AND ORD_CON = '改'"));

            // Deleting by padded item leaves only STO1.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "DelTbSpecialOrd", new[] { new { ORD_NO = "STO2", ORD_ITEM = "002" }, new { ORD_NO = "STO3", ORD_ITEM = "003" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_SPECIAL_ORD WHERE ORD_NO LIKE 'STO%'"));
            Api.Sql("DELETE FROM TB_SPECIAL_ORD WHERE ORD_NO LIKE 'STO%'");
        }

        [Fact]
        public void SpecialOrd_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM SPECIAL_ORD WHERE ORD_NO LIKE 'SPO%'");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddSpecialOrd", new[] { new { ORD_NO = "SPO1", ORD_ITEM = "1", ORD_CON = "急" }, new { ORD_NO = "SPO2", ORD_ITEM = "2", ORD_CON = "缓" } })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddSpecialOrdOne", new { ORD_NO = "SPO3", ORD_ITEM = "003", ORD_CON = "单" })));

            Assert.Equal(new[] { "SPO1", "SPO2", "SPO3" }, Col(Api.Post(Mr + "GetSpecialOrd", new { ORD_NO = "SPO" }), "ORD_NO"));
            Assert.Equal(new[] { "SPO2" }, Col(Api.Post(Mr + "GetSpecialOrd", new { ORD_NO = "SPO", ORD_ITEM = "002" }), "ORD_NO"));

            // The second entry carries a new order number and item, and the row takes them:
            // SPO4/004 exists afterwards.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "UpdateSpecialOrd", new[] { new { ORD_NO = "SPO1", ORD_ITEM = "001", ORD_CON = "急" }, new { ORD_NO = "SPO4", ORD_ITEM = "004", ORD_CON = "改" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM SPECIAL_ORD WHERE ORD_NO = 'SPO4' AND ORD_ITEM = '004' AND ORD_CON = '改'"));

            Assert.Equal("1", Api.Code(Api.Post(Mr + "DelSpecialOrd", new[] { new { ORD_NO = "SPO2", ORD_ITEM = "002" }, new { ORD_NO = "SPO3", ORD_ITEM = "003" } })));
            // The one row left is the renamed SPO4, so SPO1 no longer exists.
            Assert.Equal(1, Api.Count("SELECT * FROM SPECIAL_ORD WHERE ORD_NO LIKE 'SPO%'"));
            Api.Sql("DELETE FROM SPECIAL_ORD WHERE ORD_NO LIKE 'SPO%'");
        }

        [Fact]
        public void Specialstdspec_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM SPECIAL_STDSPEC WHERE STDSPEC LIKE 'SSD%'");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddSpecialstdspec", new[] { new { STDSPEC = "SSD-GB", ORD_CON = "甲" }, new { STDSPEC = "SSD-EN", ORD_CON = "乙" } })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddSpecialstdspecOne", new { STDSPEC = "SSD-ASTM", ORD_CON = "单" })));

            // Col's sort puts the ASTM, EN and GB rows in that order.
            Assert.Equal(new[] { "SSD-ASTM", "SSD-EN", "SSD-GB" }, Col(Api.Post(Mr + "GetSpecialstdspec", new { STDSPEC = "SSD" }), "STDSPEC"));
            // A full STDSPEC works as the filter too.
            Assert.Equal(new[] { "SSD-EN" }, Col(Api.Post(Mr + "GetSpecialstdspec", new { STDSPEC = "SSD-EN" }), "STDSPEC"));

            // The update renames SSD-GB to SSD-GB2 along with its condition.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "UpdateSpecialstdspec", new[] { new { STDSPEC = "SSD-GB", ORD_CON = "甲" }, new { STDSPEC = "SSD-GB2", ORD_CON = "改" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM SPECIAL_STDSPEC WHERE STDSPEC = 'SSD-GB2' AND ORD_CON = '改'"));

            Assert.Equal("1", Api.Code(Api.Post(Mr + "DelSpecialstdspec", new[] { new { STDSPEC = "SSD-EN" }, new { STDSPEC = "SSD-ASTM" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM SPECIAL_STDSPEC WHERE STDSPEC LIKE 'SSD%'"));
            Api.Sql("DELETE FROM SPECIAL_STDSPEC WHERE STDSPEC LIKE 'SSD%'");
        }

        [Fact]
        public void BrandPrice_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM TB_BRAND_PRICE WHERE STDSPEC LIKE 'SBP%'");
            // PRICE is posted as text.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddBrandPrice", new[] { new { STDSPEC = "SBP-GB", PRICE = "5000", ORD_CON = "甲" }, new { STDSPEC = "SBP-EN", PRICE = "6000", ORD_CON = "乙" } })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddBrandPriceOne", new { STDSPEC = "SBP-ASTM", PRICE = "5500", ORD_CON = "单" })));

            Assert.Equal(new[] { "SBP-ASTM", "SBP-EN", "SBP-GB" }, Col(Api.Post(Mr + "GetBrandPrice", new { STDSPEC = "SBP" }), "STDSPEC"));
            Assert.Equal(new[] { "6000" }, Col(Api.Post(Mr + "GetBrandPrice", new { STDSPEC = "SBP-EN" }), "PRICE"));

            // STDSPEC stays the same while price goes from 5000 to 5200 and the condition changes.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "UpdateBrandPrice", new[] { new { STDSPEC = "SBP-GB", PRICE = "5000", ORD_CON = "甲" }, new { STDSPEC = "SBP-GB", PRICE = "5200", ORD_CON = "改" } })));
            // The count compares PRICE with the text '5200'.
            Assert.Equal(1, Api.Count("SELECT * FROM TB_BRAND_PRICE WHERE STDSPEC = 'SBP-GB' AND PRICE = '5200' AND ORD_CON = '改'"));

            Assert.Equal("1", Api.Code(Api.Post(Mr + "DelBrandPrice", new[] { new { STDSPEC = "SBP-EN" }, new { STDSPEC = "SBP-ASTM" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_BRAND_PRICE WHERE STDSPEC LIKE 'SBP%'"));
            Api.Sql("DELETE FROM TB_BRAND_PRICE WHERE STDSPEC LIKE 'SBP%'");
        }

        [Fact]
        public void OrdNospe_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM TB_ORD_NOSPE WHERE ORD_CUST_CD LIKE 'SON%'");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddTbOrdNospe", new[] { new { ORD_CUST_CD = "SON1", STDSPEC = "GB", ORD_CAUSE = "无价", IS_FULL = "Y", IS_PART = "N" }, new { ORD_CUST_CD = "SON2", STDSPEC = "EN", ORD_CAUSE = "无规", IS_FULL = "N", IS_PART = "Y" } })));
            // This add has no ORD_CAUSE and still succeeds; the Refusals test shows that a missing
            // STDSPEC fails.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddTbOrdNospeOne", new { ORD_CUST_CD = "SON3", STDSPEC = "ASTM", IS_FULL = "Y", IS_PART = "Y" })));

            Assert.Equal(new[] { "SON1", "SON2", "SON3" }, Col(Api.Post(Mr + "getTbOrdNospe", new { ORD_CUST_CD = "SON" }), "ORD_CUST_CD"));
            // STDSPEC "GB" within prefix SON picks SON1 alone, and its PK keys the update and the
            // delete.
            JObject son1 = (JObject)Assert.Single(Api.Data(Api.Post(Mr + "getTbOrdNospe", new { ORD_CUST_CD = "SON", STDSPEC = "GB" })));

            // The new values keep the fetched PK.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "UpdateTbOrdNospeOne", new object[] { son1, new { PK = (string)son1["PK"], ORD_CUST_CD = "SON1", STDSPEC = "GB", ORD_CAUSE = "改", ORD_CON = "改", IS_FULL = "N", IS_PART = "Y" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_ORD_NOSPE WHERE ORD_CUST_CD = 'SON1' AND ORD_CAUSE = '改' AND IS_FULL = 'N'"));

            // Deleting by PK leaves SON2 and SON3.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "DelTbOrdNospe", new[] { new { PK = (string)son1["PK"] } })));
            Assert.Equal(new[] { "SON2", "SON3" }, Col(Api.Post(Mr + "getTbOrdNospe", new { ORD_CUST_CD = "SON" }), "ORD_CUST_CD"));
            Api.Sql("DELETE FROM TB_ORD_NOSPE WHERE ORD_CUST_CD LIKE 'SON%'");
        }

        [Fact]
        public void Refusals_AnswerCodeZeroWithTheCodesMessage()
        {
            // 101 characters, one over the 100-character limit the messages name.
            string longer = new string('X', 101);
            AssertRefused("钢板号长度不可超过100！", Api.Post(Mr + "AddTbPlateSpeOne", new { PLATE_NO = longer }));
            AssertRefused("探伤种类不可为空且长度不可超过100！", Api.Post(Mr + "addTbUstFl", new { FL_KND = "", FL_CD = "SUR", FL_LEV = "I", FL_CON = "x" }));
            AssertRefused("订单长度不可超过100！", Api.Post(Mr + "AddTbSlabOrdSpeOne", new { ORD_NO = longer, ORD_ITEM = "001" }));
            // A list add also refuses an item number over 100 characters.
            AssertRefused("订单探项次号不可超过100！", Api.Post(Mr + "AddTbOrdSpe", new[] { new { ORD_NO = "SUR1", ORD_ITEM = longer, IS_FULL = "Y", IS_PART = "Y" } }));
            // No STDSPEC: the add fails on it and answers its catch-all message.
            AssertRefused("数据库错误！", Api.Post(Mr + "AddTbOrdNospeOne", new { ORD_CUST_CD = "SUR1", IS_FULL = "Y", IS_PART = "Y" }));
            // The batch-test program answers 0 when given no plates.
            AssertRefused("操作失败！", Api.Post(Mr + "TbBatchTestVerification", new string[0]));
            // Summing the two counts checks both tables at once: neither refused add left a row.
            Assert.Equal(0, Api.Count("SELECT * FROM TB_ORD_NOSPE WHERE ORD_CUST_CD = 'SUR1'") + Api.Count("SELECT * FROM TB_UST_FL WHERE FL_CD = 'SUR'"));
        }

        [Fact]
        public void Duplicates_AnswerRepeatedInsert()
        {
            // Clears all four tables so that the first add of each pair can succeed.
            Api.Sql("DELETE FROM TB_SPECIAL_ORD WHERE ORD_NO = 'SDU1'");
            Api.Sql("DELETE FROM SPECIAL_ORD WHERE ORD_NO = 'SDU1'");
            Api.Sql("DELETE FROM SPECIAL_STDSPEC WHERE STDSPEC = 'SDU1'");
            Api.Sql("DELETE FROM TB_BRAND_PRICE WHERE STDSPEC = 'SDU1'");
            // Casting each body to object gives all four array entries one anonymous type; the two
            // order routes share one body and the two spec routes the other.
            var order = new { ORD_NO = "SDU1", ORD_ITEM = "001", IS_FULL = "Y", IS_PART = "N" };
            var spec = new { STDSPEC = "SDU1", PRICE = "1" };
            foreach (var add in new[] { new { Route = "AddTbSpecialOrdOne", Body = (object)order }, new { Route = "AddSpecialOrdOne", Body = (object)order }, new { Route = "AddSpecialstdspecOne", Body = (object)spec }, new { Route = "AddBrandPriceOne", Body = (object)spec } })
            {
                // The first add succeeds, and the same body posted again is refused as a repeat.
                Assert.Equal("1", Api.Code(Api.Post(Mr + add.Route, add.Body)));
                AssertRefused("重复插入！", Api.Post(Mr + add.Route, add.Body));
            }
            Api.Sql("DELETE FROM TB_SPECIAL_ORD WHERE ORD_NO = 'SDU1'");
            Api.Sql("DELETE FROM SPECIAL_ORD WHERE ORD_NO = 'SDU1'");
            Api.Sql("DELETE FROM SPECIAL_STDSPEC WHERE STDSPEC = 'SDU1'");
            Api.Sql("DELETE FROM TB_BRAND_PRICE WHERE STDSPEC = 'SDU1'");
        }

        [Fact]
        public void ChecksThatSetNoCode_StoreNothing()
        {
            Api.Sql("DELETE FROM TB_PLT_SPE WHERE SLAB_NO = 'SNC1'");
            // This first add's answer is not checked; the row count after the repeat shows it was
            // stored.
            Api.Post(Mr + "AddTbPltSpeOne", new { SLAB_NO = "SNC1", PLT = "C1", REMARK = "x" });
            JObject again = Api.Post(Mr + "AddTbPltSpeOne", new { SLAB_NO = "SNC1", PLT = "C1", REMARK = "x" });
            Assert.Equal("不能重复插入！", Api.Msg(again));
            // The duplicate check answers its message with no code at all, not "0".
            Assert.Null(Api.Code(again));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_PLT_SPE WHERE SLAB_NO = 'SNC1'"));
            // A plant other than C1-C3 is skipped by the list add, which still answers "1".
            Assert.Equal("1", Api.Code(Api.Post(Mr + "AddTbPltSpe", new[] { new { SLAB_NO = "SNC2", PLT = "C9", REMARK = "x" } })));
            // The skipped C9 row was not stored.
            Assert.Equal(0, Api.Count("SELECT * FROM TB_PLT_SPE WHERE SLAB_NO = 'SNC2'"));

            // An empty location answers a message.
            Assert.Equal("垛位不能为空！", Api.Msg(Api.Post(Mr + "AddTbYardSpeOne", new { LOC = "", PLT = "C1", REMARK = "x" })));
            // An empty plant answers no code.
            Assert.Null(Api.Code(Api.Post(Mr + "AddTbYieldControl", new { PLT = "", STLGRD = "SNC1" })));
            // "SNC" plus 20 zeros makes a 23-character slab number, which the add answers with no
            // code.
            Assert.Null(Api.Code(Api.Post(Mr + "AddTbSlabSpeOne", new { SLAB_NO = "SNC" + new string('0', 20), PLT = "C1" })));
            // Neither add left a row.
            Assert.Equal(0, Api.Count("SELECT * FROM TB_YIELD_CONTROL WHERE STLGRD = 'SNC1'") + Api.Count("SELECT * FROM TB_SLAB_SPE WHERE SLAB_NO LIKE 'SNC%'"));
            Api.Sql("DELETE FROM TB_PLT_SPE WHERE SLAB_NO = 'SNC1'");
        }

        /// <summary>
        /// A refusal means code "0" together with the exact message given.
        /// </summary>
        private static void AssertRefused(string msg, JObject answer)
        {
            Assert.Equal("0", Api.Code(answer));
            Assert.Equal(msg, Api.Msg(answer));
        }
    }
}
