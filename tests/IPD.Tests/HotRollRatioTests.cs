/*
 * Checks the hot-rolling endpoints for compression ratios, conventional slab sections and
 * multiple-standard steel grades. Builder methods fix the columns a test does not vary. Round-trip
 * tests add two rows, filter to one, update one and delete it, counting rows directly in the
 * database to confirm each step. Refusal tests cover invalid fields, duplicate adds and update
 * collisions, each with its exact message. Every test clears its reserved STDSPEC prefix,
 * thickness range or ZZ_PLT value before and after it runs.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace IPD.Tests
{
    public class HotRollRatioTests
    {
        private const string Mr = "ipd/ipdMr/hotRoll/";

        /// <summary>
        /// Plant Y8 and delivery status HR stay fixed; the standard number and the order-thickness
        /// range vary.
        /// </summary>
        private static object Ratio(string stdspec, string thkMin, string thkMax)
        {
            return new { PLT = "Y8", STDSPEC = stdspec, DELIVERY_STATUS = "HR", ORD_THK_MIN = thkMin, ORD_THK_MAX = thkMax };
        }

        /// <summary>
        /// STDSPEC stays fixed at HRT2S; ZZ_PLT carries the test's reserved value, which scopes
        /// both the queries and the cleanup.
        /// </summary>
        private static object Standard(string plt, string stlgrd, string thkMin, string thkMax)
        {
            return new { STLGRD = stlgrd, STDSPEC = "HRT2S", THK_MIN = thkMin, THK_MAX = thkMax, ZZ_PLT = plt };
        }

        [Fact]
        public void CompressionRatio_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM QP_PROD_RATIO WHERE STDSPEC LIKE 'HRT2W%'");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addCompressionRatio", Ratio("HRT2W1", "10", "20"))));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addCompressionRatio", Ratio("HRT2W2", "20", "40"))));
            Assert.Equal(2, ((JArray)Api.Post(Mr + "getCompressionRatio", new { STDSPEC = "HRT2W" })["data"]).Count);

            // ORD_THK_MIN 15 drops HRT2W1 (minimum 10) and keeps HRT2W2 (minimum 20), so this
            // filter is a lower bound on the stored minimum.
            JArray one = (JArray)Api.Post(Mr + "getCompressionRatio", new { STDSPEC = "HRT2W", ORD_THK_MIN = "15" })["data"];
            Assert.Equal("HRT2W2", (string)Assert.Single(one)["STDSPEC"]);

            // HRT2W1 (10–20) becomes HRT2W3 (10–25); the count checks the new standard number and
            // maximum together.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updCompressionRatio", new[] { Ratio("HRT2W1", "10", "20"), Ratio("HRT2W3", "10", "25") })));
            Assert.Equal(1, Api.Count("SELECT * FROM QP_PROD_RATIO WHERE STDSPEC = 'HRT2W3' AND ORD_THK_MAX = 25"));

            Assert.Equal("1", Api.Code(Api.Post(Mr + "delCompressionRatio", Ratio("HRT2W3", "10", "25"))));
            // After deleting HRT2W3 by its values, only HRT2W2 remains under the prefix.
            Assert.Equal(1, Api.Count("SELECT * FROM QP_PROD_RATIO WHERE STDSPEC LIKE 'HRT2W%'"));
            Api.Sql("DELETE FROM QP_PROD_RATIO WHERE STDSPEC LIKE 'HRT2W%'");
        }

        [Fact]
        public void CompressionRatio_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM QP_PROD_RATIO WHERE STDSPEC LIKE 'HRT2R%'");
            JObject empty = Api.Post(Mr + "addCompressionRatio", Ratio("", "10", "20"));
            Assert.Equal("0", Api.Code(empty));
            // An empty standard number is refused with the message for its 60-character limit.
            Assert.Equal("标准编号不可为空且长度不可超过60！", (string)empty["msg"]);

            Api.Post(Mr + "addCompressionRatio", Ratio("HRT2R1", "10", "20"));
            Api.Post(Mr + "addCompressionRatio", Ratio("HRT2R2", "10", "20"));
            Assert.Equal("数据已存在，请确认后重试！", (string)Api.Post(Mr + "addCompressionRatio", Ratio("HRT2R1", "10", "20"))["msg"]);
            // HRT2R1 and HRT2R2 share every other value, so renaming one to the other collides
            // with the existing row.
            JObject collision = Api.Post(Mr + "updCompressionRatio", new[] { Ratio("HRT2R1", "10", "20"), Ratio("HRT2R2", "10", "20") });
            Assert.Equal("主键数据已存在，请确认后重试！", (string)collision["msg"]);
            Api.Sql("DELETE FROM QP_PROD_RATIO WHERE STDSPEC LIKE 'HRT2R%'");
        }

        [Fact]
        public void ConventionalSection_AddGetUpdDel()
        {
            // Thicknesses 87100–87109 are reserved for this test and 87110–87119 for the refusal
            // test.
            Api.Sql("DELETE FROM MILL_PLT_CONVEN_SEC WHERE SLAB_THICK BETWEEN 87100 AND 87109");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addConventionalSection", new { SLAB_THICK = "87101", SLAB_WIDTH = "1500", SLAB_WID_MIN = "1400", SLAB_WID_MAX = "1600" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addConventionalSection", new { SLAB_THICK = "87102", SLAB_WIDTH = "1800", SLAB_WID_MIN = "1700", SLAB_WID_MAX = "1900" })));
            Assert.Equal(2, ((JArray)Api.Post(Mr + "getConventionalSection", new { START_SLAB_THICK = "87100", END_SLAB_THICK = "87109" })["data"]).Count);

            // SLAB_WID_MAX 1600 keeps 87101 (maximum 1600) and drops 87102 (maximum 1900).
            JArray one = (JArray)Api.Post(Mr + "getConventionalSection", new { START_SLAB_THICK = "87100", END_SLAB_THICK = "87109", SLAB_WID_MAX = "1600" })["data"];
            JToken row = Assert.Single(one);
            Assert.Equal("87101", (string)row["SLAB_THICK"]);

            string pk = (string)row["PK"];
            // Both halves carry only PK, thickness and width; the row is matched by PK and changed
            // in place from 87101/1500 to 87103/1550.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updConventionalSection", new[] { new { PK = pk, SLAB_THICK = "87101", SLAB_WIDTH = "1500" }, new { PK = pk, SLAB_THICK = "87103", SLAB_WIDTH = "1550" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM MILL_PLT_CONVEN_SEC WHERE PK = " + pk + " AND SLAB_THICK = 87103 AND SLAB_WIDTH = 1550"));

            Assert.Equal("1", Api.Code(Api.Post(Mr + "delConventionalSection", new { PK = pk })));
            Assert.Equal(0, Api.Count("SELECT * FROM MILL_PLT_CONVEN_SEC WHERE PK = " + pk));
            Api.Sql("DELETE FROM MILL_PLT_CONVEN_SEC WHERE SLAB_THICK BETWEEN 87100 AND 87109");
        }

        [Fact]
        public void ConventionalSection_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM MILL_PLT_CONVEN_SEC WHERE SLAB_THICK BETWEEN 87110 AND 87119");
            // SLAB_WIDTH has 7 digits, over the 6 allowed; the other width fields are absent, yet
            // the reply names slab width.
            JObject invalid = Api.Post(Mr + "addConventionalSection", new { SLAB_THICK = "87111", SLAB_WIDTH = "1234567" });
            Assert.Equal("0", Api.Code(invalid));
            Assert.Equal("坯料宽度是不可超过6的数字！", (string)invalid["msg"]);

            var a = new { SLAB_THICK = "87111", SLAB_WIDTH = "1500", SLAB_WID_MIN = "1400", SLAB_WID_MAX = "1600" };
            var b = new { SLAB_THICK = "87112", SLAB_WIDTH = "1500", SLAB_WID_MIN = "1400", SLAB_WID_MAX = "1600" };
            Api.Post(Mr + "addConventionalSection", a);
            Api.Post(Mr + "addConventionalSection", b);
            Assert.Equal("数据已存在，请确认后重试！", (string)Api.Post(Mr + "addConventionalSection", a)["msg"]);
            // a and b differ only in thickness, so moving a onto b's values collides; this
            // endpoint uses the "相同数据" message.
            JObject collision = Api.Post(Mr + "updConventionalSection", new[] { a, b });
            Assert.Equal("相同数据已存在，请确认后重试！", (string)collision["msg"]);
            Api.Sql("DELETE FROM MILL_PLT_CONVEN_SEC WHERE SLAB_THICK BETWEEN 87110 AND 87119");
        }

        [Fact]
        public void MultipleStandards_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM CP_TELMEREX_CHMC_SL WHERE ZZ_PLT = 'HRT2W'");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addMultipleStandards", Standard("HRT2W", "HRT2G1", "10", "20"))));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addMultipleStandards", Standard("HRT2W", "HRT2G2", "20", "40"))));
            Assert.Equal(2, ((JArray)Api.Post(Mr + "getMultipleStandards", new { ZZ_PLT = "HRT2W" })["data"]).Count);

            // STLGRD HRT2G2 narrows the two ZZ_PLT rows to the one whose maximum thickness is 40.
            JArray one = (JArray)Api.Post(Mr + "getMultipleStandards", new { ZZ_PLT = "HRT2W", STLGRD = "HRT2G2" })["data"];
            Assert.Equal("40", (string)Assert.Single(one)["THK_MAX"]);

            // HRT2G1 (10–20) becomes HRT2G3 (10–25), with old and new rows identified by values.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updMultipleStandards", new[] { Standard("HRT2W", "HRT2G1", "10", "20"), Standard("HRT2W", "HRT2G3", "10", "25") })));
            Assert.Equal(1, Api.Count("SELECT * FROM CP_TELMEREX_CHMC_SL WHERE ZZ_PLT = 'HRT2W' AND STLGRD = 'HRT2G3' AND THK_MAX = 25"));

            // Deleting HRT2G3 by its values leaves HRT2G2 as the only HRT2W row.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delMultipleStandards", Standard("HRT2W", "HRT2G3", "10", "25"))));
            Assert.Equal(1, Api.Count("SELECT * FROM CP_TELMEREX_CHMC_SL WHERE ZZ_PLT = 'HRT2W'"));
            Api.Sql("DELETE FROM CP_TELMEREX_CHMC_SL WHERE ZZ_PLT = 'HRT2W'");
        }

        [Fact]
        public void MultipleStandards_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM CP_TELMEREX_CHMC_SL WHERE ZZ_PLT = 'HRT2R'");
            JObject empty = Api.Post(Mr + "addMultipleStandards", Standard("HRT2R", "", "10", "20"));
            Assert.Equal("0", Api.Code(empty));
            // An empty steel grade is refused with the message for its 11-character limit.
            Assert.Equal("钢种不可为空且长度不可超过11！", (string)empty["msg"]);

            Api.Post(Mr + "addMultipleStandards", Standard("HRT2R", "HRT2G1", "10", "20"));
            Api.Post(Mr + "addMultipleStandards", Standard("HRT2R", "HRT2G2", "10", "20"));
            Assert.Equal("数据已存在，请确认后重试！", (string)Api.Post(Mr + "addMultipleStandards", Standard("HRT2R", "HRT2G1", "10", "20"))["msg"]);
            // Renaming HRT2G1 to the existing HRT2G2 under the same plant and standard is refused
            // with the "主键数据" collision message.
            JObject collision = Api.Post(Mr + "updMultipleStandards", new[] { Standard("HRT2R", "HRT2G1", "10", "20"), Standard("HRT2R", "HRT2G2", "10", "20") });
            Assert.Equal("主键数据已存在，请确认后重试！", (string)collision["msg"]);
            Api.Sql("DELETE FROM CP_TELMEREX_CHMC_SL WHERE ZZ_PLT = 'HRT2R'");
        }
    }
}
