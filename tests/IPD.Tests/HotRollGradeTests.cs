/*
 * Drives two hot-rolling endpoints under ipd/ipdMr/hotRoll/: steel-grade substitutions in
 * QP_QLTY_TECH_REPLACE, and width rules in ANGLE_RLOL_WIDTH_RATIO and EP_PLATEWID_STD. Small
 * builder methods fix every field except the ones a test varies. The round-trip tests add, filter,
 * update and delete. The refusal tests check field validation, duplicate adds, and updates that
 * would collide with another row. Test rows sit in reserved prefixes or numeric ranges that are
 * cleared before and after each test.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace IPD.Tests
{
    public class HotRollGradeTests
    {
        private const string Mr = "ipd/ipdMr/hotRoll/";

        /// <summary>
        /// Builds a substitution row where only the original grade and DIFFER_CODE vary. The same
        /// shape serves as the add body, as either half of an update, and as the delete key.
        /// </summary>
        private static object Grade(string orestlgrd, string differCode)
        {
            return new { MILL_PLT = "H3", ORESTLGRD = orestlgrd, TGT_STLGRD = "Q345", SLAB_THK_MIN = "200", SLAB_THK_MAX = "260", ORD_THK_MIN = "10", ORD_THK_MAX = "40", DIFFER_CODE = differCode };
        }

        [Fact]
        public void DifferentSteelGrade_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM QP_QLTY_TECH_REPLACE WHERE ORESTLGRD LIKE 'HRG3W%'");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addDifferentSteelGrade", Grade("HRG3W1", "0"))));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addDifferentSteelGrade", Grade("HRG3W2", "1"))));

            // ORESTLGRD "HRG3W" returns both rows, so the filter matches by prefix or substring;
            // the full value HRG3W2 narrows it to one row.
            Assert.Equal(2, ((JArray)Api.Post(Mr + "getDifferentSteelGrade", new { ORESTLGRD = "HRG3W" })["data"]).Count);
            JArray one = (JArray)Api.Post(Mr + "getDifferentSteelGrade", new { ORESTLGRD = "HRG3W2" })["data"];
            Assert.Equal("1", (string)Assert.Single(one)["DIFFER_CODE"]);

            // No PK is sent; the old row's values identify the record to change, here HRG3W1
            // becoming HRG3W3 with DIFFER_CODE 1.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updDifferentSteelGrade", new[] { Grade("HRG3W1", "0"), Grade("HRG3W3", "1") })));
            Assert.Equal(1, Api.Count("SELECT * FROM QP_QLTY_TECH_REPLACE WHERE ORESTLGRD = 'HRG3W3' AND DIFFER_CODE = '1' AND UPD_DATE IS NOT NULL"));

            // Delete also identifies its row by values. Of the two rows, HRG3W2 is removed and the
            // renamed HRG3W3 is the one left to count.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delDifferentSteelGrade", Grade("HRG3W2", "1"))));
            Assert.Equal(1, Api.Count("SELECT * FROM QP_QLTY_TECH_REPLACE WHERE ORESTLGRD LIKE 'HRG3W%'"));
            Api.Sql("DELETE FROM QP_QLTY_TECH_REPLACE WHERE ORESTLGRD LIKE 'HRG3W%'");
        }

        [Fact]
        public void DifferentSteelGrade_RefusesInvalidAndDuplicate()
        {
            Api.Sql("DELETE FROM QP_QLTY_TECH_REPLACE WHERE ORESTLGRD LIKE 'HRG3R%'");
            // An empty original grade is refused with the message about its 200-character limit.
            JObject empty = Api.Post(Mr + "addDifferentSteelGrade", Grade("", "0"));
            Assert.Equal("0", Api.Code(empty));
            Assert.Equal("原始钢种不可为空且长度不可超过200！", (string)empty["msg"]);
            // DIFFER_CODE 2 is refused, while 0 and 1 are accepted elsewhere in this class.
            Assert.Equal("0", Api.Code(Api.Post(Mr + "addDifferentSteelGrade", Grade("HRG3R1", "2"))));

            Api.Post(Mr + "addDifferentSteelGrade", Grade("HRG3R1", "0"));
            // The second add differs only in DIFFER_CODE (1 instead of 0) yet is still refused as
            // existing, so DIFFER_CODE is not part of the duplicate check.
            Assert.Equal("数据已存在，请确认后重试！", (string)Api.Post(Mr + "addDifferentSteelGrade", Grade("HRG3R1", "1"))["msg"]);
            Api.Sql("DELETE FROM QP_QLTY_TECH_REPLACE WHERE ORESTLGRD LIKE 'HRG3R%'");
        }

        /// <summary>
        /// PK is null for adds and the row's real PK for updates; the parameter keeps the column's
        /// SALB_LEN spelling.
        /// </summary>
        private static object Ratio(string pk, string slabWidth, string salbLen)
        {
            return new { PK = pk, SLAB_WIDTH = slabWidth, SALB_LEN = salbLen, ROLLED_WIDTH_MAX = "1500", BROAD_MAX = "200", BROAD_RATIO = "1.2", SINGLE_WEI_260 = "10", SINGLE_WEI_320 = "12" };
        }

        [Fact]
        public void AngleRlolWidthRatio_AddGetUpdDel()
        {
            // Widths 93100–93199 belong to this test and 93200–93299 to the refusal test, so the
            // two never clear each other's rows.
            Api.Sql("DELETE FROM ANGLE_RLOL_WIDTH_RATIO WHERE SLAB_WIDTH BETWEEN 93100 AND 93199");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addAngleRlolWidthRatio", Ratio(null, "93101", "3000"))));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addAngleRlolWidthRatio", Ratio(null, "93102", "3200"))));

            Assert.Equal(2, ((JArray)Api.Post(Mr + "getAngleRlolWidthRatio", new { START_SLAB_WIDTH = "93100", END_SLAB_WIDTH = "93199" })["data"]).Count);
            // With START_SALB_LEN 3100, the row with length 3000 is dropped and the one with 3200
            // kept, so the start value acts as a lower bound.
            JArray one = (JArray)Api.Post(Mr + "getAngleRlolWidthRatio", new { START_SLAB_WIDTH = "93100", END_SLAB_WIDTH = "93199", START_SALB_LEN = "3100" })["data"];
            JToken row = Assert.Single(one);
            Assert.Equal("93102", (string)row["SLAB_WIDTH"]);
            string pk = (string)row["PK"];

            // Both halves carry the same PK; the count by PK confirms the row changed in place
            // from 93102/3200 to 93103/3300.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updAngleRlolWidthRatio", new[] { Ratio(pk, "93102", "3200"), Ratio(pk, "93103", "3300") })));
            Assert.Equal(1, Api.Count("SELECT * FROM ANGLE_RLOL_WIDTH_RATIO WHERE PK = " + pk + " AND SLAB_WIDTH = 93103 AND SALB_LEN = 3300"));

            Assert.Equal("1", Api.Code(Api.Post(Mr + "delAngleRlolWidthRatio", new { PK = pk })));
            Assert.Equal(0, Api.Count("SELECT * FROM ANGLE_RLOL_WIDTH_RATIO WHERE PK = " + pk));
            // Only the 93101 row remains after the PK delete.
            Assert.Equal(1, Api.Count("SELECT * FROM ANGLE_RLOL_WIDTH_RATIO WHERE SLAB_WIDTH BETWEEN 93100 AND 93199"));
            Api.Sql("DELETE FROM ANGLE_RLOL_WIDTH_RATIO WHERE SLAB_WIDTH BETWEEN 93100 AND 93199");
        }

        [Fact]
        public void AngleRlolWidthRatio_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM ANGLE_RLOL_WIDTH_RATIO WHERE SLAB_WIDTH BETWEEN 93200 AND 93299");
            // The trailing "x" makes the width non-numeric, which the width rule (a number of at
            // most 6 characters) refuses.
            JObject invalid = Api.Post(Mr + "addAngleRlolWidthRatio", Ratio(null, "93201x", "3000"));
            Assert.Equal("0", Api.Code(invalid));
            Assert.Equal("坯料宽度是长度不可超过6的数字！", (string)invalid["msg"]);

            Api.Post(Mr + "addAngleRlolWidthRatio", Ratio(null, "93201", "3000"));
            Api.Post(Mr + "addAngleRlolWidthRatio", Ratio(null, "93202", "3000"));
            Assert.Equal("数据已存在，请确认后重试！", (string)Api.Post(Mr + "addAngleRlolWidthRatio", Ratio(null, "93201", "3000"))["msg"]);
            string pk = (string)((JArray)Api.Post(Mr + "getAngleRlolWidthRatio", new { START_SLAB_WIDTH = "93201", END_SLAB_WIDTH = "93201" })["data"])[0]["PK"];
            // Moving the 93201 row onto 93202, whose other values are the same, collides with the
            // existing 93202 row; this endpoint reports the "相同数据" variant of the message.
            JObject collision = Api.Post(Mr + "updAngleRlolWidthRatio", new[] { Ratio(pk, "93201", "3000"), Ratio(pk, "93202", "3000") });
            Assert.Equal("相同数据已存在，请确认后重试！", (string)collision["msg"]);
            Api.Sql("DELETE FROM ANGLE_RLOL_WIDTH_RATIO WHERE SLAB_WIDTH BETWEEN 93200 AND 93299");
        }

        /// <summary>
        /// Plate-width rule builder; PLT, TRIM_FL and STLGRD vary while product, thickness and
        /// width limits stay fixed.
        /// </summary>
        private static object Wid(string plt, string trimFl, string stlgrd)
        {
            return new { PLT = plt, PROD_CD = "PW", TRIM_FL = trimFl, THK_MIN = "10", THK_MAX = "20", WID_MIN = "1500", WID_MAX = "2000", STLGRD = stlgrd };
        }

        [Fact]
        public void PlateWid_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM EP_PLATEWID_STD WHERE STLGRD LIKE 'HRG3W%'");
            Api.Sql("DELETE FROM QP_TELMEREX_CHMC WHERE STLGRD LIKE 'HRG3W%'");
            // Only HRG3W2 gets a detail row here, so the read below can show that getPlateWid
            // pulls STEEL_GRD_DETAIL from QP_TELMEREX_CHMC.
            Api.Sql("INSERT INTO QP_TELMEREX_CHMC (STLGRD, STEEL_GRD_DETAIL) VALUES ('HRG3W2', '乙钢')");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addPlateWid", Wid("H3", "Y", "HRG3W1"))));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addPlateWid", Wid("H3", "N", "HRG3W2"))));

            Assert.Equal(2, ((JArray)Api.Post(Mr + "getPlateWid", new { STLGRD = "HRG3W" })["data"]).Count);
            // TRIM_FL N leaves only HRG3W2, whose detail "乙钢" comes from the seeded row.
            JArray one = (JArray)Api.Post(Mr + "getPlateWid", new { STLGRD = "HRG3W", TRIM_FL = "N" })["data"];
            Assert.Equal("乙钢", (string)Assert.Single(one)["STEEL_GRD_DETAIL"]);

            Assert.Equal("1", Api.Code(Api.Post(Mr + "updPlateWid", new[] { Wid("H3", "Y", "HRG3W1"), Wid("H3", "Y", "HRG3W3") })));
            Assert.Equal(1, Api.Count("SELECT * FROM EP_PLATEWID_STD WHERE STLGRD = 'HRG3W3' AND UPD_DATE IS NOT NULL"));

            Assert.Equal("1", Api.Code(Api.Post(Mr + "delPlateWid", Wid("H3", "N", "HRG3W2"))));
            Assert.Equal(1, Api.Count("SELECT * FROM EP_PLATEWID_STD WHERE STLGRD LIKE 'HRG3W%'"));
            Api.Sql("DELETE FROM EP_PLATEWID_STD WHERE STLGRD LIKE 'HRG3W%'");
            // The seeded detail table is cleared too, because this test is the one that inserted
            // into it.
            Api.Sql("DELETE FROM QP_TELMEREX_CHMC WHERE STLGRD LIKE 'HRG3W%'");
        }

        [Fact]
        public void PlateWid_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM EP_PLATEWID_STD WHERE STLGRD LIKE 'HRG3R%'");
            // TRIM_FL "YY" is two characters, over the one-character limit.
            JObject invalid = Api.Post(Mr + "addPlateWid", Wid("H3", "YY", "HRG3R1"));
            Assert.Equal("0", Api.Code(invalid));
            Assert.Equal("切边方式不可为空且长度不可超过1！", (string)invalid["msg"]);

            Api.Post(Mr + "addPlateWid", Wid("H3", "Y", "HRG3R1"));
            Api.Post(Mr + "addPlateWid", Wid("H4", "Y", "HRG3R2"));
            Assert.Equal("数据已存在，请确认后重试！", (string)Api.Post(Mr + "addPlateWid", Wid("H3", "Y", "HRG3R1"))["msg"]);
            // Rewriting H3/HRG3R1 into the existing H4/HRG3R2 row is refused with the "主键数据"
            // variant of the collision message.
            JObject collision = Api.Post(Mr + "updPlateWid", new[] { Wid("H3", "Y", "HRG3R1"), Wid("H4", "Y", "HRG3R2") });
            Assert.Equal("主键数据已存在，请确认后重试！", (string)collision["msg"]);
            Api.Sql("DELETE FROM EP_PLATEWID_STD WHERE STLGRD LIKE 'HRG3R%'");
        }
    }
}
