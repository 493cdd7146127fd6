/*
 * Drives the slab substitution configuration endpoints through Api.Post and checks their answers
 * against the database through Api.Sql and Api.Count. Each test first deletes rows carrying its
 * own key prefix, then seeds or posts its data. It asserts on the answer code ("1" for a write
 * that went through, "0" for a refused one, "2" for an update that changed nothing) and on the
 * returned rows, then deletes or restores what it touched. The cutting-rule and slab-config
 * helpers run the same sequence for each plant: read, post unchanged, post changed, restore. They
 * use try/finally so the shared config row is put back even when an assertion fails.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace IPD.Tests
{
    /// <summary>Slab substitution configuration: grade lists, order appointments, cutting lists and config rows (ipd/AipdSS).</summary>
    public class SlabSubstitutionConfigTests
    {
        /// <summary>
        /// Route prefix joined with the endpoint name on every post in this class.
        /// </summary>
        private const string Ss = "ipd/AipdSS/";

        /// <summary>
        /// Unwraps the answer's "data" array into objects. A missing or non-array "data" throws, so
        /// the test fails instead of passing on a malformed answer.
        /// </summary>
        private static JObject[] Rows(JObject answer)
        {
            return ((JArray)answer["data"]).Cast<JObject>().ToArray();
        }

        [Fact]
        public void GradeGroups_AddGetDel_KeepTheirPlant()
        {
            // Clearing by prefix first means rows left by an earlier run that stopped midway can't
            // break the Assert.Single checks below.
            Api.Sql("DELETE FROM TB_STLGRD_CHMC WHERE STLGRD LIKE 'SSC%'");
            // Batch add posts an array; both rows go through one call and come back with one
            // answer code.
            Assert.Equal("1", Api.Code(Api.Post(Ss + "AddTB_STLGRD_CHMC", new[] {
                new { STLGRD = "SSC1", STLGRD_GRP = "G1", STEEL_GRD_DETAIL = "SSCD-1" },
                new { STLGRD = "SSC2", STLGRD_GRP = "G2", STEEL_GRD_DETAIL = "SSCD-2" } })));
            // The filter value matches one detail only, so exactly one row must come back; Single
            // fails on zero or several.
            Assert.Equal("SSC2", (string)Assert.Single(Rows(Api.Post(Ss + "getTB_STLGRD_CHMC", new { STEEL_GRD_DETAIL = "SSCD-2" })))["STLGRD"]);

            // Each plant endpoint gets a row whose grade and detail end in the plant code, e.g. C2
            // writes SSCC2 with SSCP-C2.
            foreach (string plt in new[] { "C1", "C2", "C3" })
                Assert.Equal("1", Api.Code(Api.Post(Ss + "AddTB_STLGRD_CHMC_" + plt, new[] { new { STLGRD = "SSC" + plt, STLGRD_GRP = "G", STEEL_GRD_DETAIL = "SSCP-" + plt } })));
            // "SSCP-" is the common start of all three details, yet the C1 read returns one row.
            // The read therefore matches on part of the detail and keeps to its own plant.
            JObject c1 = Assert.Single(Rows(Api.Post(Ss + "getTB_STLGRD_CHMC_C1", new { STEEL_GRD_DETAIL = "SSCP-" })));
            Assert.Equal("SSCC1", (string)c1["STLGRD"]);
            // For C2 and C3 the PLT column itself is checked, which shows the per-plant add stored
            // PLT without it being posted.
            Assert.Equal("C2", (string)Assert.Single(Rows(Api.Post(Ss + "getTB_STLGRD_CHMC_C2", new { STEEL_GRD_DETAIL = "SSCP-" })))["PLT"]);
            Assert.Equal("C3", (string)Assert.Single(Rows(Api.Post(Ss + "getTB_STLGRD_CHMC_C3", new { STEEL_GRD_DETAIL = "SSCP-" })))["PLT"]);

            // A delete through the C2 endpoint is checked in the shared TB_STLGRD_CHMC table, so
            // the plant endpoints all write that one table.
            Assert.Equal("1", Api.Code(Api.Post(Ss + "DelTB_STLGRD_CHMC_C2", new[] { new { STLGRD = "SSCC2" } })));
            Assert.Equal(0, Api.Count("SELECT * FROM TB_STLGRD_CHMC WHERE STLGRD = 'SSCC2'"));
            // Delete takes the grade key only; the batch removes both rows of the first add.
            Assert.Equal("1", Api.Code(Api.Post(Ss + "DelTB_STLGRD_CHMC", new[] { new { STLGRD = "SSC1" }, new { STLGRD = "SSC2" } })));
            Assert.Equal(0, Api.Count("SELECT * FROM TB_STLGRD_CHMC WHERE STLGRD IN ('SSC1', 'SSC2')"));
            // The final sweep removes SSCC1 and SSCC3, which were added but never deleted through
            // the endpoints.
            Api.Sql("DELETE FROM TB_STLGRD_CHMC WHERE STLGRD LIKE 'SSC%'");
        }

        [Fact]
        public void GradeMaster_ReadsTelmerex()
        {
            Api.Sql("DELETE FROM QP_TELMEREX_CHMC WHERE STLGRD LIKE 'SSC%'");
            // Master rows are inserted straight into the table, without PLT, since no add endpoint
            // is used for them.
            Api.Sql("INSERT INTO QP_TELMEREX_CHMC (STLGRD, STLGRD_GRP, STEEL_GRD_DETAIL) VALUES ('SSCM1', 'G1', 'SSCM-A'), ('SSCM2', 'G2', 'SSCM-B')");
            Assert.Equal("SSCM2", (string)Assert.Single(Rows(Api.Post(Ss + "getQP_TELMEREX_CHMC", new { STEEL_GRD_DETAIL = "SSCM-B" })))["STLGRD"]);
            // Every plant variant returns both rows for the partial detail "SSCM-", so unlike the
            // grade groups these reads are not narrowed to a plant.
            foreach (string plt in new[] { "C1", "C2", "C3" })
                Assert.Equal(2, Rows(Api.Post(Ss + "getQP_TELMEREX_CHMC_" + plt, new { STEEL_GRD_DETAIL = "SSCM-" })).Length);
            Api.Sql("DELETE FROM QP_TELMEREX_CHMC WHERE STLGRD LIKE 'SSC%'");
        }

        [Fact]
        public void C3SpecialGrades_AddGetDel()
        {
            Api.Sql("DELETE FROM TB_C3_STLGRD_SEL WHERE STLGRD LIKE 'SSC%'");
            Assert.Equal("1", Api.Code(Api.Post(Ss + "AddTB_C3_STLGRD_SEL", new[] {
                new { STLGRD = "SSC1", STLGRD_GRP = "G1", STEEL_GRD_DETAIL = "SSCE-1" },
                new { STLGRD = "SSC2", STLGRD_GRP = "G2", STEEL_GRD_DETAIL = "SSCE-2" } })));
            // The add posted no PLT, yet the read reports C3 for the row.
            JObject row = Assert.Single(Rows(Api.Post(Ss + "getTB_C3_STLGRD_SEL", new { STEEL_GRD_DETAIL = "SSCE-2" })));
            Assert.Equal("C3", (string)row["PLT"]);
            Assert.Equal("1", Api.Code(Api.Post(Ss + "DelTB_C3_STLGRD_SEL", new[] { new { STLGRD = "SSC1" }, new { STLGRD = "SSC2" } })));
            // Counting by prefix checks that both deletes took effect.
            Assert.Equal(0, Api.Count("SELECT * FROM TB_C3_STLGRD_SEL WHERE STLGRD LIKE 'SSC%'"));
        }

        [Fact]
        public void StandardsLookup_ReadsTelmerex()
        {
            Api.Sql("DELETE FROM telmerex.QP_STD_HEAD WHERE STDSPEC LIKE 'SSCS%'");
            // Standards rows live in the telmerex schema and are seeded and removed directly.
            Api.Sql("INSERT INTO telmerex.QP_STD_HEAD (STDSPEC, STDSPEC_NAME_CHN, STDSPEC_STLGRD) VALUES ('SSCS-1', 'n1', 'Q345B'), ('SSCS-2', 'n2', 'Q235A')");
            Assert.Equal("Q235A", (string)Assert.Single(Rows(Api.Post(Ss + "getQP_STD_HEAD", new { STDSPEC = "SSCS-2" })))["STDSPEC_STLGRD"]);
            // "SSCS" is a prefix of both specs, so the filter is a partial match and both rows
            // come back.
            Assert.Equal(2, Rows(Api.Post(Ss + "getQP_STD_HEAD", new { STDSPEC = "SSCS" })).Length);
            Api.Sql("DELETE FROM telmerex.QP_STD_HEAD WHERE STDSPEC LIKE 'SSCS%'");
        }

        [Fact]
        public void FlameCutGrades_AddGetByGradeDel()
        {
            Api.Sql("DELETE FROM TB_BTF_STLGRD WHERE STDSPEC LIKE 'SSC%'");
            Assert.Equal("1", Api.Code(Api.Post(Ss + "AddTB_BTF_STLGRD", new[] {
                new { STDSPEC = "SSC1", STDSPEC_NAME_CHN = "n1", STDSPEC_STLGRD = "SSCG-1" },
                new { STDSPEC = "SSC2", STDSPEC_NAME_CHN = "n2", STDSPEC_STLGRD = "SSCG-2" } })));
            // The read takes a STEEL_GRD_DETAIL parameter, but SSCG-2 is found in the
            // STDSPEC_STLGRD column.
            Assert.Equal("SSC2", (string)Assert.Single(Rows(Api.Post(Ss + "getTB_BTF_STLGRD", new { STEEL_GRD_DETAIL = "SSCG-2" })))["STDSPEC"]);
            Assert.Equal("1", Api.Code(Api.Post(Ss + "DelTB_BTF_STLGRD", new[] { new { STDSPEC = "SSC1" }, new { STDSPEC = "SSC2" } })));
            Assert.Equal(0, Api.Count("SELECT * FROM TB_BTF_STLGRD WHERE STDSPEC LIKE 'SSC%'"));
        }

        [Fact]
        public void DowngradeRules_AddGetDel()
        {
            Api.Sql("DELETE FROM TB_OUT_CFG WHERE STLGRD LIKE 'SSC%'");
            // Single-object add, not an array. The SSC2 row below omits IS_OUT, and the add still
            // answers "1".
            Assert.Equal("1", Api.Code(Api.Post(Ss + "AddTB_OUT_CFG", new { STLGRD = "SSC1", STLGRD_GRP = "G1", STEEL_GRD_DETAIL = "SSCO-1", ORD_WID_MIN = "1500", ORD_WID_MAX = "2000", ORD_THK_MIN = "10", ORD_THK_MAX = "20", IS_OUT = "Y" })));
            Assert.Equal("1", Api.Code(Api.Post(Ss + "AddTB_OUT_CFG", new { STLGRD = "SSC2", STLGRD_GRP = "G2", STEEL_GRD_DETAIL = "SSCO-2", ORD_WID_MIN = "1600", ORD_WID_MAX = "2100", ORD_THK_MIN = "20", ORD_THK_MAX = "30" })));
            JObject row = Assert.Single(Rows(Api.Post(Ss + "getTB_OUT_CFG", new { STEEL_GRD_DETAIL = "SSCO-1" })));
            Assert.Equal("1500", (string)row["ORD_WID_MIN"]);
            // The row as read is posted back for delete, so the fields the read returns are enough
            // to find it. Only SSC1 goes; the sweep takes SSC2.
            Assert.Equal("1", Api.Code(Api.Post(Ss + "DelTB_OUT_CFG", new[] { row })));
            Assert.Equal(0, Api.Count("SELECT * FROM TB_OUT_CFG WHERE STLGRD = 'SSC1'"));
            Api.Sql("DELETE FROM TB_OUT_CFG WHERE STLGRD LIKE 'SSC%'");
        }

        [Fact]
        public void OnlyTypeRules_AddGetDel()
        {
            Api.Sql("DELETE FROM TB_ONLY_TYPE WHERE STLGRD LIKE 'SSC%'");
            // No PLT is posted in either row.
            Assert.Equal("1", Api.Code(Api.Post(Ss + "AddTB_ONLY_TYPE", new { STLGRD = "SSC1", STLGRD_GRP = "G1", STEEL_GRD_DETAIL = "SSCT-1", ORD_WID_MIN = "1500", ORD_WID_MAX = "2000", ORD_THK_MIN = "10", ORD_THK_MAX = "20" })));
            Assert.Equal("1", Api.Code(Api.Post(Ss + "AddTB_ONLY_TYPE", new { STLGRD = "SSC2", STLGRD_GRP = "G2", STEEL_GRD_DETAIL = "SSCT-2", ORD_WID_MIN = "1600", ORD_WID_MAX = "2100", ORD_THK_MIN = "20", ORD_THK_MAX = "30" })));
            JObject row = Assert.Single(Rows(Api.Post(Ss + "getTB_ONLY_TYPE", new { STEEL_GRD_DETAIL = "SSCT-2" })));
            // The add assigned C2 to the row.
            Assert.Equal("C2", (string)row["PLT"]);
            Assert.Equal("1", Api.Code(Api.Post(Ss + "DelTB_ONLY_TYPE", new[] { row })));
            Assert.Equal(0, Api.Count("SELECT * FROM TB_ONLY_TYPE WHERE STLGRD = 'SSC2'"));
            Api.Sql("DELETE FROM TB_ONLY_TYPE WHERE STLGRD LIKE 'SSC%'");
        }

        /// <summary>
        /// Clears the appointment table together with the three telmerex tables the next test seeds
        /// order data into.
        /// </summary>
        private static void ClearOrders()
        {
            Api.Sql("DELETE FROM TB_APPOINT_ORDER WHERE ORD_NO LIKE 'SSCO%'");
            Api.Sql("DELETE FROM telmerex.BP_ORDER_ITEM WHERE ORD_NO LIKE 'SSCO%'");
            Api.Sql("DELETE FROM telmerex.CP_PRC WHERE ORD_NO LIKE 'SSCO%'");
            Api.Sql("DELETE FROM telmerex.FP_SLAB_DES WHERE ORD_NO LIKE 'SSCO%'");
        }

        [Fact]
        public void AppointedOrders_AddGetWithOrderInfoDel()
        {
            ClearOrders();
            // Items are stored as three-digit ORD_ITEM values, while the adds below post "1" and
            // "2".
            Api.Sql("INSERT INTO telmerex.BP_ORDER_ITEM (ORD_NO, ORD_ITEM, STLGRD, ORD_THK, ORD_WID, ORD_LEN, IS_JC) VALUES ('SSCO1', '001', 'Q345B', '20', '2000', '10000', 'N'), ('SSCO2', '002', 'Q235A', '10', '1500', '8000', 'N')");
            Api.Sql("INSERT INTO telmerex.CP_PRC (ORD_NO, ORD_ITEM, ORD_WGT, ORD_REM_WGT, DEL_TOL_MAX, DEL_TOL_MIN) VALUES ('SSCO1', '001', 100, 50, 5, -5), ('SSCO2', '002', 80, 40, 5, -5)");
            // Only SSCO1 gets a slab design row.
            Api.Sql("INSERT INTO telmerex.FP_SLAB_DES (SLAB_NO, ORD_NO, ORD_ITEM, BLOCK_SEQ, SEQ) VALUES ('SSCS1', 'SSCO1', '001', '01', '01')");

            // AddAPPOINT and AddAPPOINTXYB each write one appointment; they differ in the XY_FLG
            // they set, as checked below.
            Assert.Equal("1", Api.Code(Api.Post(Ss + "AddAPPOINT", new[] { new { ORD_NO = "SSCO1", ORD_ITEM = "1" } })));
            Assert.Equal("1", Api.Code(Api.Post(Ss + "AddAPPOINTXYB", new[] { new { ORD_NO = "SSCO2", ORD_ITEM = "2" } })));
            // "SSCO" matches both orders, so the read filters on part of the order number.
            Assert.Equal(2, Rows(Api.Post(Ss + "getAPPOINT", new { ORD_NO = "SSCO" })).Length);
            JObject order = Assert.Single(Rows(Api.Post(Ss + "getAPPOINT", new { ORD_NO = "SSCO1" })));
            Assert.Equal("3.14", (string)order["ORD_WGT"]);
            Assert.Equal("非协议", (string)order["XY_FLG"]);
            // SetActionSlab returns SSCO2 carrying the flag that its XYB add set.
            Assert.Equal("协议（XYB）", (string)Assert.Single(Rows(Api.Post(Ss + "SetActionSlab", new { ORD_NO = "SSCO2" })))["XY_FLG"]);

            // One key is unpadded ("1") and one padded ("002"). Both rows go, so either form of
            // the item number finds the stored row.
            Assert.Equal("1", Api.Code(Api.Post(Ss + "DelAPPOINT", new[] { new { ORD_NO = "SSCO1", ORD_ITEM = "1" }, new { ORD_NO = "SSCO2", ORD_ITEM = "002" } })));
            Assert.Equal(0, Api.Count("SELECT * FROM TB_APPOINT_ORDER WHERE ORD_NO LIKE 'SSCO%'"));
            ClearOrders();
        }

        [Fact]
        public void AppointedSlabSubstitutes_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM TB_SLAB_APPOINTSUBSTITUTE WHERE SLAB_NO LIKE 'SSC%'");
            // Items posted as "1" and "2" are stored padded, as the read below shows.
            Assert.Equal("1", Api.Code(Api.Post(Ss + "AddTbSlabAS", new[] {
                new { SLAB_NO = "SSC1", ORD_NO = "SSCA1", ORD_ITEM = "1", REMARKS = "r1" },
                new { SLAB_NO = "SSC2", ORD_NO = "SSCA2", ORD_ITEM = "2", REMARKS = "r2" } })));
            // One-row variant that posts a single object instead of an array.
            Assert.Equal("1", Api.Code(Api.Post(Ss + "AddTbSlabASOne", new { SLAB_NO = "SSC3", ORD_NO = "SSCA3", ORD_ITEM = "3", REMARKS = "r3" })));
            // Posted item "2" reads back as "002", so the add pads item numbers to three digits.
            Assert.Equal("002", (string)Assert.Single(Rows(Api.Post(Ss + "GetTbSlabAS", new { ORD_NO = "SSCA2" })))["ORD_ITEM"]);

            // The update takes a pair [old, new]: the old row selects the record and the new row
            // supplies the values. The old row uses the padded item "001" to match what was
            // stored.
            var old = new { SLAB_NO = "SSC1", ORD_NO = "SSCA1", ORD_ITEM = "001", REMARKS = "r1" };
            Assert.Equal("1", Api.Code(Api.Post(Ss + "UpdateTbSlabASOne", new[] { old, new { SLAB_NO = "SSC1", ORD_NO = "SSCA1", ORD_ITEM = "001", REMARKS = "changed" } })));
            // Only REMARKS differs between the two, so exactly one row must now hold "changed".
            Assert.Equal(1, Api.Count("SELECT * FROM TB_SLAB_APPOINTSUBSTITUTE WHERE SLAB_NO = 'SSC1' AND REMARKS = 'changed'"));

            // Removes SSC1 and SSC3 and leaves SSC2, hence the count of 1 before the final sweep.
            Assert.Equal("1", Api.Code(Api.Post(Ss + "DelTbSlabASOne", new[] {
                new { SLAB_NO = "SSC1", ORD_NO = "SSCA1", ORD_ITEM = "001" },
                new { SLAB_NO = "SSC3", ORD_NO = "SSCA3", ORD_ITEM = "003" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_SLAB_APPOINTSUBSTITUTE WHERE SLAB_NO LIKE 'SSC%'"));
            Api.Sql("DELETE FROM TB_SLAB_APPOINTSUBSTITUTE WHERE SLAB_NO LIKE 'SSC%'");
        }

        [Fact]
        public void ManualCuttingList_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM TB_SLAB_MANUAL WHERE SLAB_NO LIKE 'SSC%'");
            Assert.Equal("1", Api.Code(Api.Post(Ss + "AddTbSlabManual", new[] {
                new { SLAB_NO = "SSC1", ORD_NO = "SSCM1", ORD_ITEM = "1", IS_CUTTING = "Y", PLT = "C1" },
                new { SLAB_NO = "SSC2", ORD_NO = "SSCM2", ORD_ITEM = "2", IS_CUTTING = "N", PLT = "C2" } })));
            // This item is posted already padded as "003".
            Assert.Equal("1", Api.Code(Api.Post(Ss + "AddTbSlabManualOne", new { SLAB_NO = "SSC3", ORD_NO = "SSCM3", ORD_ITEM = "003", IS_CUTTING = "N", PLT = "C3" })));
            Assert.Equal("C2", (string)Assert.Single(Rows(Api.Post(Ss + "getTbSlabManual", new { SLAB_NO = "SSC2" })))["PLT"]);

            // The old row holds IS_CUTTING "Y" as stored; the new row sets "N".
            var old = new { SLAB_NO = "SSC1", ORD_NO = "SSCM1", ORD_ITEM = "001", IS_CUTTING = "Y" };
            Assert.Equal("1", Api.Code(Api.Post(Ss + "UpdateTbSlabManual", new[] { old, new { SLAB_NO = "SSC1", ORD_NO = "SSCM1", ORD_ITEM = "001", IS_CUTTING = "N" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TB_SLAB_MANUAL WHERE SLAB_NO = 'SSC1' AND IS_CUTTING = 'N'"));

            // All three rows are deleted by padded item number, leaving none with the prefix.
            Assert.Equal("1", Api.Code(Api.Post(Ss + "DelTbSlabManual", new[] {
                new { SLAB_NO = "SSC1", ORD_NO = "SSCM1", ORD_ITEM = "001" },
                new { SLAB_NO = "SSC2", ORD_NO = "SSCM2", ORD_ITEM = "002" },
                new { SLAB_NO = "SSC3", ORD_NO = "SSCM3", ORD_ITEM = "003" } })));
            Assert.Equal(0, Api.Count("SELECT * FROM TB_SLAB_MANUAL WHERE SLAB_NO LIKE 'SSC%'"));
        }

        // Cutting rules: the row posted back unchanged answers "2"; a new value is written with one TB_CNF_LOG row.
        private static void CuttingRule(string plt, string column)
        {
            // Each plant has its own TB_CNF_ table whose GetCNF read must return a single row.
            // Direct SQL updates address that row as ID '1'.
            string table = "TB_CNF_" + plt;
            // The original is kept as a token so the finally block can write a null back as NULL.
            JToken original = Assert.Single(Rows(Api.Post(Ss + "GetCNF" + plt, new { })))[column];
            // Log rows from earlier runs would break the final count of 1; the pattern catches
            // both 0.871 and 0.872.
            Api.Sql("DELETE FROM TB_CNF_LOG WHERE UPD_AFT LIKE '%:0.87%'");
            // Seeding 0.871 first makes the later 0.872 a real change whatever value the row held
            // before.
            Api.Sql("UPDATE " + table + " SET " + column + " = '0.871' WHERE ID = '1'");
            try
            {
                JObject row = Assert.Single(Rows(Api.Post(Ss + "GetCNF" + plt, new { })));
                // The row posted back exactly as read must be recognised as unchanged.
                JObject unchanged = Api.Post(Ss + "UpdateCNF" + plt, row);
                Assert.Equal("2", Api.Code(unchanged));
                Assert.Equal("数据未变更无需确认", Api.Msg(unchanged));

                // Changes one column from 0.871 to 0.872 and leaves the rest as read.
                row[column] = "0.872";
                Assert.Equal("1", Api.Code(Api.Post(Ss + "UpdateCNF" + plt, row)));
                Assert.Equal("0.872", (string)Assert.Single(Rows(Api.Post(Ss + "GetCNF" + plt, new { })))[column]);
                // The log row carries the plant and an UPD_AFT text containing "column:value",
                // e.g. "RATE:0.872" for C1.
                Assert.Equal(1, Api.Count("SELECT * FROM TB_CNF_LOG WHERE PLT = '" + plt + "' AND UPD_AFT LIKE '%" + column + ":0.872%'"));
            }
            finally
            {
                // Runs even after a failed assertion; Literal lets a quoted or null original
                // round-trip.
                Api.Sql("UPDATE " + table + " SET " + column + " = " + Literal(original) + " WHERE ID = '1'");
                // Removes the log row the update wrote along with any leftovers.
                Api.Sql("DELETE FROM TB_CNF_LOG WHERE UPD_AFT LIKE '%:0.87%'");
            }
        }

        private static string Literal(JToken value)
        {
            // JSON null becomes NULL. Anything else is read as text, has its single quotes doubled
            // and is wrapped in quotes, e.g. O'x becomes 'O''x' and 0.9 becomes '0.9'.
            return value.Type == JTokenType.Null ? "NULL" : "'" + ((string)value).Replace("'", "''") + "'";
        }

        [Fact]
        public void CuttingRulesC1_UpdateLogsChange()
        {
            // C1 and C3 exercise RATE, while C2 exercises WAR_VAL.
            CuttingRule("C1", "RATE");
        }

        [Fact]
        public void CuttingRulesC2_UpdateLogsChange()
        {
            CuttingRule("C2", "WAR_VAL");
        }

        [Fact]
        public void CuttingRulesC3_UpdateLogsChange()
        {
            CuttingRule("C3", "RATE");
        }

        // Slab config: the row posted back unchanged answers "2"; a new value is written.
        private static void SlabConfig(string plt, string column, string value)
        {
            // Unlike CuttingRule, nothing is seeded first and no log is checked; the unchanged
            // post uses the row exactly as read.
            string table = "TB_SLAB_CONFIG_" + plt;
            JObject row = Assert.Single(Rows(Api.Post(Ss + "GetTBPSConf" + plt, new { })));
            // Captured before any change so the finally block can restore it.
            JToken original = row[column];
            try
            {
                JObject unchanged = Api.Post(Ss + "UpdateTBPSConf" + plt, row);
                Assert.Equal("2", Api.Code(unchanged));
                Assert.Equal("数据未变更无需确认", Api.Msg(unchanged));

                // Overwrites one column of the same JObject, so the second post differs from the
                // first only there.
                row[column] = value;
                Assert.Equal("1", Api.Code(Api.Post(Ss + "UpdateTBPSConf" + plt, row)));
                // Compared as a string, e.g. "0.81" for C1.
                Assert.Equal(value, (string)Assert.Single(Rows(Api.Post(Ss + "GetTBPSConf" + plt, new { })))[column]);
            }
            finally
            {
                Api.Sql("UPDATE " + table + " SET " + column + " = " + Literal(original) + " WHERE ID = '1'");
            }
        }

        [Fact]
        public void SlabConfigC1_UpdateWritesSubRateSpecAlone()
        {
            SlabConfig("C1", "SUB_RATE_SPEC", "0.81");
        }

        [Fact]
        public void SlabConfigC2_UpdateWritesSubRateSpecAlone()
        {
            SlabConfig("C2", "SUB_RATE_SPEC", "0.71");
        }

        [Fact]
        public void SlabConfigC3_UpdateWritesChange()
        {
            // C3 is checked on MAX_RATIO instead of SUB_RATE_SPEC.
            SlabConfig("C3", "MAX_RATIO", "3.5");
        }

        [Fact]
        public void SlabSubstitutionConf_UpdateAndReadPerPlant()
        {
            // Clearing both columns in every row, before and after, lets the reads below expect
            // one row set and the others null.
            const string clear = "UPDATE TB_SLAB_CONF SET YIELD_MIN = NULL, LEN_MAX = NULL";
            Api.Sql(clear);
            try
            {
                // PK 2 is the row the C2 reader and the B_ columns show.
                Assert.Equal("1", Api.Code(Api.Post(Ss + "UpdSlabConf", new { PK = "2", YIELD_MIN = "0.85", LEN_MAX = "12000" })));
                Assert.Equal(1, Api.Count("SELECT * FROM TB_SLAB_CONF WHERE PK = 2 AND YIELD_MIN = '0.85' AND LEN_MAX = '12000'"));

                // getSlabConf folds the rows into one row with prefixed columns: B_YIELD_MIN is PK
                // 2's 0.85 and A_YIELD_MIN is PK 1's cleared null.
                JObject all = Assert.Single(Rows(Api.Post(Ss + "getSlabConf", new { })));
                Assert.Equal("0.85", (string)all["B_YIELD_MIN"]);
                Assert.Equal(JTokenType.Null, all["A_YIELD_MIN"].Type);
                // getSlabConfig returns the rows unfolded, three in all.
                Assert.Equal(3, Rows(Api.Post(Ss + "getSlabConfig", new { })).Length);
                // Each plant reader returns one row: C1 reads PK 1, C2 reads PK 2 with columns
                // suffixed 2 (LEN_MAX2 is 12000), and C3 reads PK 3 as PK3.
                Assert.Equal(1, (int)Assert.Single(Rows(Api.Post(Ss + "getSlabConfC1", new { })))["PK"]);
                Assert.Equal("12000", (string)Assert.Single(Rows(Api.Post(Ss + "getSlabConfC2", new { })))["LEN_MAX2"]);
                Assert.Equal(3, (int)Assert.Single(Rows(Api.Post(Ss + "getSlabConfC3", new { })))["PK3"]);
            }
            finally
            {
                // Puts both columns back to null; other columns were never touched.
                Api.Sql(clear);
            }
        }

        [Fact]
        public void Adds_SkipIncompleteRows_RefuseEmptyGradeLongOrderAndDuplicate()
        {
            Api.Sql("DELETE FROM TB_STLGRD_CHMC WHERE STLGRD LIKE 'SSCR%'");
            Api.Sql("DELETE FROM TB_APPOINT_ORDER WHERE ORD_NO LIKE 'SSCR%'");
            // A row with an empty STLGRD_GRP still answers "1", but the count of 0 shows the add
            // skipped it without an error.
            Assert.Equal("1", Api.Code(Api.Post(Ss + "AddTB_STLGRD_CHMC_C1", new[] { new { STLGRD = "SSCR1", STLGRD_GRP = "", STEEL_GRD_DETAIL = "x" } })));
            Assert.Equal(0, Api.Count("SELECT * FROM TB_STLGRD_CHMC WHERE STLGRD = 'SSCR1'"));

            // Only STLGRD is given; this add refuses with code "0" and a message instead of
            // skipping.
            JObject noGrade = Api.Post(Ss + "AddTB_OUT_CFG", new { STLGRD = "SSCR1" });
            Assert.Equal("0", Api.Code(noGrade));
            Assert.Equal("钢种不能为空！", Api.Msg(noGrade));

            // A 101-character order number is refused with code "0" and its own message.
            JObject longOrder = Api.Post(Ss + "AddTbSlabAS", new[] { new { SLAB_NO = "SSCR1", ORD_NO = new string('9', 101), ORD_ITEM = "1" } });
            Assert.Equal("0", Api.Code(longOrder));
            Assert.Equal("订单长度不可超过100！", Api.Msg(longOrder));

            // The answer is not checked; this call only seeds the first appointment.
            Api.Post(Ss + "AddAPPOINT", new[] { new { ORD_NO = "SSCR1", ORD_ITEM = "1" } });
            // "001" and "1" name the same item after padding, so this counts as a duplicate even
            // though it goes through the XYB add.
            JObject duplicate = Api.Post(Ss + "AddAPPOINTXYB", new[] { new { ORD_NO = "SSCR1", ORD_ITEM = "001" } });
            Assert.Equal("0", Api.Code(duplicate));
            Assert.Equal("重复插入！", Api.Msg(duplicate));
            // The stored row keeps the flag from AddAPPOINT, so the refused add wrote nothing.
            Assert.Equal(1, Api.Count("SELECT * FROM TB_APPOINT_ORDER WHERE ORD_NO = 'SSCR1' AND XY_FLG = '非协议'"));
            Api.Sql("DELETE FROM TB_APPOINT_ORDER WHERE ORD_NO LIKE 'SSCR%'");
        }
    }
}
