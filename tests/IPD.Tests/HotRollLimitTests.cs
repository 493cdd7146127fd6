/*
 * Runs add, get, update, delete and refusal checks against three hot-rolling endpoints:
 * long/transverse rolling limits, location management of substitute material and material
 * standards. Round trips fetch the old row and send [old, new] pairs to update, deleting either by
 * the PK of the fetched row or by the full row values. Refusal tests assert exact message strings,
 * so message text and the order of validation are part of what is checked. Reserved plant codes
 * and class prefixes isolate each test's rows.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace IPD.Tests
{
    public class HotRollLimitTests
    {
        private const string Mr = "ipd/ipdMr/hotRoll/";

        [Fact]
        public void LongTransRollingLimit_AddGetUpdDel()
        {
            // Q1/Q2 belong to the round trip and Q3/Q4 to the refusal test, so their cleanups
            // never overlap.
            Api.Sql("DELETE FROM LONG_TRANS_ROLLING_LIMIT WHERE PLT IN ('Q1', 'Q2')");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addLongTransRollingLimit", new { PLT = "Q1", SLAB_THICK = "250", SLAB_WIDTH_MIN = "1500", SLAB_WIDTH_MAX = "2000", THK_MAX_ALLOW = "40" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addLongTransRollingLimit", new { PLT = "Q2", SLAB_THICK = "300", SLAB_WIDTH_MIN = "1600", SLAB_WIDTH_MAX = "2200", THK_MAX_ALLOW = "50" })));

            JArray rows = (JArray)Api.Post(Mr + "getLongTransRollingLimit", new { PLT = "Q2" })["data"];
            Assert.Equal("300", (string)Assert.Single(rows)["SLAB_THICK"]);

            JObject old = Api.Row(Api.Post(Mr + "getLongTransRollingLimit", new { PLT = "Q1" }), "PLT", "Q1");
            // Q1's slab thickness goes from 250 to 260 and the allowed thickness from 40 to 45;
            // the count checks both on one row.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updLongTransRollingLimit", new object[] { old, new { PLT = "Q1", SLAB_THICK = "260", SLAB_WIDTH_MIN = "1500", SLAB_WIDTH_MAX = "2000", THK_MAX_ALLOW = "45" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM LONG_TRANS_ROLLING_LIMIT WHERE PLT = 'Q1' AND SLAB_THICK = 260 AND THK_MAX_ALLOW = 45"));

            // The update kept the row's PK, so the PK taken before it still finds the row to
            // delete.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delLongTransRollingLimit", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM LONG_TRANS_ROLLING_LIMIT WHERE PLT = 'Q1'"));
            Api.Sql("DELETE FROM LONG_TRANS_ROLLING_LIMIT WHERE PLT IN ('Q1', 'Q2')");
        }

        [Fact]
        public void LongTransRollingLimit_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM LONG_TRANS_ROLLING_LIMIT WHERE PLT IN ('Q3', 'Q4')");
            // With every other field absent, the reply names the plant code, so PLT is the first
            // field validated.
            Assert.Equal("工厂代码不可为空且长度不可超过2！", Api.Msg(Api.Post(Mr + "addLongTransRollingLimit", new { PLT = "" })));
            // PLT is now valid and SLAB_THICK is not numeric; the error names slab thickness even
            // though the width and allowance fields are missing, so slab thickness is checked
            // before them.
            JObject notNumber = Api.Post(Mr + "addLongTransRollingLimit", new { PLT = "Q3", SLAB_THICK = "abc" });
            Assert.Equal("0", Api.Code(notNumber));
            Assert.Equal("板坯厚度是长度不可超过8的数字！", Api.Msg(notNumber));

            var q3 = new { PLT = "Q3", SLAB_THICK = "250", SLAB_WIDTH_MIN = "1500", SLAB_WIDTH_MAX = "2000", THK_MAX_ALLOW = "40" };
            var q4 = new { PLT = "Q4", SLAB_THICK = "250", SLAB_WIDTH_MIN = "1500", SLAB_WIDTH_MAX = "2000", THK_MAX_ALLOW = "40" };
            Api.Post(Mr + "addLongTransRollingLimit", q3);
            Api.Post(Mr + "addLongTransRollingLimit", q4);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addLongTransRollingLimit", q3)));
            // The update collision message here is the "相同数据" variant, not the plain duplicate
            // message used for adds.
            Assert.Equal("相同数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "updLongTransRollingLimit", new[] { q3, q4 })));
            Api.Sql("DELETE FROM LONG_TRANS_ROLLING_LIMIT WHERE PLT IN ('Q3', 'Q4')");
        }

        [Fact]
        public void LocMgt_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM REMA_PLA_SUBSI_LOC_MANAGE WHERE WAREH_MANAGE_CLASS LIKE 'HRLT%'");
            // SUB_KND is sent as display text ("完全替代" or "部分替代").
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addLocMgt", new { WAREH_MANAGE_CLASS = "HRLT1", SUB_KND = "完全替代", LOC = "L1", SUB_MODE = "Y" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addLocMgt", new { WAREH_MANAGE_CLASS = "HRLT2", SUB_KND = "部分替代", LOC = "L2", SUB_MODE = "N" })));

            // The query filters by the partial kind and by today as START_TIME. The asserts check
            // that HRLT2 is returned and HRLT1, of the other kind, is not.
            JObject partial = Api.Post(Mr + "getLocMgt", new { SUB_KND = "部分替代", START_TIME = System.DateTime.Today });
            Assert.Equal("L2", (string)Api.Row(partial, "WAREH_MANAGE_CLASS", "HRLT2")["LOC"]);
            Assert.DoesNotContain(((JArray)partial["data"]).Cast<JObject>(), r => (string)r["WAREH_MANAGE_CLASS"] == "HRLT1");

            JObject old = Api.Row(Api.Post(Mr + "getLocMgt", new { SUB_KND = "完全替代" }), "WAREH_MANAGE_CLASS", "HRLT1");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updLocMgt", new object[] { old, new { WAREH_MANAGE_CLASS = "HRLT3", SUB_KND = "部分替代", LOC = "L3", SUB_MODE = "N" } })));
            // The row was updated with SUB_KND "部分替代" but is found with SUB_KND 'P', so the
            // endpoint stores a code rather than the display text.
            Assert.Equal(1, Api.Count("SELECT * FROM REMA_PLA_SUBSI_LOC_MANAGE WHERE WAREH_MANAGE_CLASS = 'HRLT3' AND SUB_KND = 'P' AND LOC = 'L3'"));

            Assert.Equal("1", Api.Code(Api.Post(Mr + "delLocMgt", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM REMA_PLA_SUBSI_LOC_MANAGE WHERE WAREH_MANAGE_CLASS = 'HRLT3'"));
            Api.Sql("DELETE FROM REMA_PLA_SUBSI_LOC_MANAGE WHERE WAREH_MANAGE_CLASS LIKE 'HRLT%'");
        }

        [Fact]
        public void LocMgt_RefusesInvalidFields()
        {
            Api.Sql("DELETE FROM REMA_PLA_SUBSI_LOC_MANAGE WHERE WAREH_MANAGE_CLASS LIKE 'HRLR%'");
            // LOC is 13 characters, one over the 12 allowed.
            JObject longLoc = Api.Post(Mr + "addLocMgt", new { WAREH_MANAGE_CLASS = "HRLR1", SUB_KND = "完全替代", LOC = "L123456789012", SUB_MODE = "Y" });
            Assert.Equal("0", Api.Code(longLoc));
            Assert.Equal("货位不可为空且长度不可超过12！", Api.Msg(longLoc));
            // The expected message is compared exactly as written, including its lack of a closing
            // "！".
            Assert.Equal("是否可替代不可为空且长度不可超过1", Api.Msg(Api.Post(Mr + "addLocMgt", new { WAREH_MANAGE_CLASS = "HRLR1", SUB_KND = "完全替代", LOC = "L1", SUB_MODE = "" })));
            // The update's new half has an empty warehouse class, so it is refused before any row
            // changes.
            Assert.Equal("仓库类别不可为空且长度不可超过100！", Api.Msg(Api.Post(Mr + "updLocMgt", new[] { new { WAREH_MANAGE_CLASS = "HRLR1" }, new { WAREH_MANAGE_CLASS = "" } })));
            // Confirms none of the three refused calls left an HRLR row behind.
            Assert.Equal(0, Api.Count("SELECT * FROM REMA_PLA_SUBSI_LOC_MANAGE WHERE WAREH_MANAGE_CLASS LIKE 'HRLR%'"));
            Api.Sql("DELETE FROM REMA_PLA_SUBSI_LOC_MANAGE WHERE WAREH_MANAGE_CLASS LIKE 'HRLR%'");
        }

        [Fact]
        public void MaterialStand_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM YCTD_WH WHERE PLT = 'HRLTA'");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addMaterialStand", new { PLT = "HRLTA", PLT_NAME = "甲厂", STANDARD_NO = "S1", TD_STANDARD_NO = "T1", SEQ_NO = "1" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addMaterialStand", new { PLT = "HRLTA", PLT_NAME = "甲厂", STANDARD_NO = "S2", TD_STANDARD_NO = "T2", SEQ_NO = "2" })));

            Assert.Equal(2, ((JArray)Api.Post(Mr + "getMaterialStand", new { PLT = "HRLTA" })["data"]).Count);
            JArray one = (JArray)Api.Post(Mr + "getMaterialStand", new { PLT = "HRLTA", STANDARD_NO = "S2" })["data"];
            Assert.Equal("T2", (string)Assert.Single(one)["TD_STANDARD_NO"]);

            // The old row is rebuilt from literal values rather than fetched, since this endpoint
            // identifies records by their values, not by PK.
            var old = new { PLT = "HRLTA", PLT_NAME = "甲厂", STANDARD_NO = "S1", TD_STANDARD_NO = "T1", SEQ_NO = "1" };
            var upd = new { PLT = "HRLTA", PLT_NAME = "乙厂", STANDARD_NO = "S3", TD_STANDARD_NO = "T3", SEQ_NO = "3" };
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updMaterialStand", new[] { old, upd })));
            // UPD_TIEM is this table's modification-time column, spelled as in the table; a
            // non-null value shows the update stamped it.
            Assert.Equal(1, Api.Count("SELECT * FROM YCTD_WH WHERE PLT = 'HRLTA' AND PLT_NAME = '乙厂' AND STANDARD_NO = 'S3' AND UPD_TIEM IS NOT NULL"));

            // The delete body is the updated row's values, matching S3 after the update.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delMaterialStand", upd)));
            Assert.Equal(0, Api.Count("SELECT * FROM YCTD_WH WHERE PLT = 'HRLTA' AND STANDARD_NO = 'S3'"));
            Api.Sql("DELETE FROM YCTD_WH WHERE PLT = 'HRLTA'");
        }

        [Fact]
        public void MaterialStand_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM YCTD_WH WHERE PLT = 'HRLTB'");
            JObject empty = Api.Post(Mr + "addMaterialStand", new { PLT = "HRLTB", PLT_NAME = "", STANDARD_NO = "S1", TD_STANDARD_NO = "T1", SEQ_NO = "1" });
            Assert.Equal("0", Api.Code(empty));
            Assert.Equal("工厂名称不可为空且长度不可超过100！", Api.Msg(empty));

            var s1 = new { PLT = "HRLTB", PLT_NAME = "甲厂", STANDARD_NO = "S1", TD_STANDARD_NO = "T1", SEQ_NO = "1" };
            var s2 = new { PLT = "HRLTB", PLT_NAME = "甲厂", STANDARD_NO = "S2", TD_STANDARD_NO = "T2", SEQ_NO = "2" };
            Api.Post(Mr + "addMaterialStand", s1);
            Api.Post(Mr + "addMaterialStand", s2);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addMaterialStand", s1)));
            // Updating S1 into S2's values collides with the existing S2 row and gets the "主键数据"
            // variant.
            Assert.Equal("主键数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "updMaterialStand", new[] { s1, s2 })));
            Api.Sql("DELETE FROM YCTD_WH WHERE PLT = 'HRLTB'");
        }
    }
}
