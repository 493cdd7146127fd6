/*
 * Exercises the finishing-area specification endpoints under the ipd/ipdMr/finishing/ route
 * against a live database through the Api helper, covering four tables: stack-cooling rules,
 * flaw-detection grades, goods positions and shear specifications. Each table has one round-trip
 * test that adds rows, filters them back, updates one and deletes it by PK, and one test that
 * checks validation and duplicate refusals. Each test deletes its own rows by a reserved key or
 * prefix before and after running, so every test starts from a known state. A leftover row would
 * break Assert.Single and the exact counts.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace IPD.Tests
{
    public class FinishingTests
    {
        /// <summary>
        /// Route prefix shared by every call in this class; each endpoint name is appended to it,
        /// for example Mr + "addShearSpeci".
        /// </summary>
        private const string Mr = "ipd/ipdMr/finishing/";

        [Fact]
        public void SpecifPlaStackCooling_AddGetUpdDel()
        {
            // This delete runs before anything is added, so rows left behind by an earlier run
            // that failed before its final cleanup cannot trip the duplicate check on the adds
            // below.
            Api.Sql("DELETE FROM SPECIF_PLA_STACK_COOLING WHERE PLT IN ('F1', 'F2')");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addSpecifPlaStackCooling", new { PLT = "F1", PLATE_THK_MIN = "10", PLATE_THK_MAX = "20", COILING_TIME = "24" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addSpecifPlaStackCooling", new { PLT = "F2", PLATE_THK_MIN = "30", PLATE_THK_MAX = "60", COILING_TIME = "48" })));

            // START_TIME is set to today, so the rows just inserted fall inside the time filter.
            // Combined with PLT F2, exactly one row should come back.
            JArray rows = (JArray)Api.Post(Mr + "getSpecifPlaStackCooling", new { PLT = "F2", START_TIME = System.DateTime.Today })["data"];
            Assert.Equal("48", (string)Assert.Single(rows)["COILING_TIME"]);

            // The fetched row is kept whole, because the update takes it as the "before" image and
            // the delete later reads its PK.
            JObject old = Api.Row(Api.Post(Mr + "getSpecifPlaStackCooling", new { PLT = "F1" }), "PLT", "F1");
            // Update bodies are a two-element array of the old row followed by the new values;
            // here F1 moves from thickness 10–20 and time 24 to 12–22 and 36.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updSpecifPlaStackCooling", new object[] { old, new { PLT = "F1", PLATE_THK_MIN = "12", PLATE_THK_MAX = "22", COILING_TIME = "36" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM SPECIF_PLA_STACK_COOLING WHERE PLT = 'F1' AND PLATE_THK_MIN = 12 AND COILING_TIME = 36"));

            // The update kept the row's PK, so the PK read before the update still finds the row
            // to delete.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delSpecifPlaStackCooling", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM SPECIF_PLA_STACK_COOLING WHERE PLT = 'F1'"));
            Api.Sql("DELETE FROM SPECIF_PLA_STACK_COOLING WHERE PLT IN ('F1', 'F2')");
        }

        [Fact]
        public void SpecifPlaStackCooling_RefusesInvalidAndDuplicate()
        {
            Api.Sql("DELETE FROM SPECIF_PLA_STACK_COOLING WHERE PLT IN ('F3', 'F4')");
            // PLATE_THK_MIN is empty, so the add must be refused with code "0" rather than
            // inserting a row.
            JObject empty = Api.Post(Mr + "addSpecifPlaStackCooling", new { PLT = "F3", PLATE_THK_MIN = "", PLATE_THK_MAX = "20", COILING_TIME = "24" });
            Assert.Equal("0", Api.Code(empty));
            // The message text is compared exactly; it says the minimum plate thickness must be
            // non-empty and a number no longer than 4.
            Assert.Equal("钢板厚度最小值不可为空且是长度不可超过4的数字！", Api.Msg(empty));

            var f3 = new { PLT = "F3", PLATE_THK_MIN = "10", PLATE_THK_MAX = "20", COILING_TIME = "24" };
            var f4 = new { PLT = "F4", PLATE_THK_MIN = "10", PLATE_THK_MAX = "20", COILING_TIME = "24" };
            Api.Post(Mr + "addSpecifPlaStackCooling", f3);
            Api.Post(Mr + "addSpecifPlaStackCooling", f4);
            // Adding F3 a second time with identical values is reported as already existing.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addSpecifPlaStackCooling", f3)));
            // Updating F3 into the exact values of the existing F4 row gets the same "already
            // exists" message as a duplicate add.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "updSpecifPlaStackCooling", new[] { f3, f4 })));
            Api.Sql("DELETE FROM SPECIF_PLA_STACK_COOLING WHERE PLT IN ('F3', 'F4')");
        }

        [Fact]
        public void FlawDetection_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM INSP_GRA_SPECI WHERE STEEL_GRADE LIKE 'FDT%'");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addFlawDetection", new { STEEL_GRADE = "FDT1", ORDER_INSP_GRA = "I级", INSP_GRA = "T1" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addFlawDetection", new { STEEL_GRADE = "FDT2", ORDER_INSP_GRA = "II级", INSP_GRA = "T2" })));

            // STEEL_GRADE "FDT" matches both FDT1 and FDT2, so the grade filter matches by prefix
            // or substring; INSP_GRA T2 then narrows the result to the single FDT2 row.
            JArray rows = (JArray)Api.Post(Mr + "getFlawDetection", new { STEEL_GRADE = "FDT", INSP_GRA = "T2" })["data"];
            Assert.Equal("II级", (string)Assert.Single(rows)["ORDER_INSP_GRA"]);

            JObject old = Api.Row(Api.Post(Mr + "getFlawDetection", new { STEEL_GRADE = "FDT1" }), "STEEL_GRADE", "FDT1");
            // The update renames FDT1 to FDT3, so the later checks look for FDT3 and not FDT1.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updFlawDetection", new object[] { old, new { STEEL_GRADE = "FDT3", ORDER_INSP_GRA = "I级", INSP_GRA = "T3" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM INSP_GRA_SPECI WHERE STEEL_GRADE = 'FDT3' AND INSP_GRA = 'T3'"));

            Assert.Equal("1", Api.Code(Api.Post(Mr + "delFlawDetection", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM INSP_GRA_SPECI WHERE STEEL_GRADE = 'FDT3'"));
            Api.Sql("DELETE FROM INSP_GRA_SPECI WHERE STEEL_GRADE LIKE 'FDT%'");
        }

        [Fact]
        public void FlawDetection_RefusesTooLongAndDuplicate()
        {
            Api.Sql("DELETE FROM INSP_GRA_SPECI WHERE STEEL_GRADE LIKE 'FDR%'");
            // INSP_GRA here is 22 characters, two over the 20-character limit named in the
            // expected message.
            JObject tooLong = Api.Post(Mr + "addFlawDetection", new { STEEL_GRADE = "FDR1", ORDER_INSP_GRA = "I级", INSP_GRA = "T123456789012345678901" });
            Assert.Equal("0", Api.Code(tooLong));
            Assert.Equal("探伤等级不可为空且长度不可超过20！", Api.Msg(tooLong));

            var r1 = new { STEEL_GRADE = "FDR1", ORDER_INSP_GRA = "I级", INSP_GRA = "T1" };
            Api.Post(Mr + "addFlawDetection", r1);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addFlawDetection", r1)));
            Api.Sql("DELETE FROM INSP_GRA_SPECI WHERE STEEL_GRADE LIKE 'FDR%'");
        }

        [Fact]
        public void GoodsPosManageSpeci_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM GOODS_POS_MANAGE_SPECI WHERE WAGON_POS LIKE 'GPT%'");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addGoodsPosManageSpeci", new { PLT = "C1", DOMAIN = "精整区", WAGON_POS = "GPT1" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addGoodsPosManageSpeci", new { PLT = "C1", DOMAIN = "成品库", WAGON_POS = "GPT2" })));

            // DOMAIN "成品" matches the stored value "成品库", so the domain filter accepts a partial
            // value; WAGON_POS "GPT" matches both test rows, and only the domain leaves GPT2.
            JArray rows = (JArray)Api.Post(Mr + "getGoodsPosManageSpeci", new { DOMAIN = "成品", WAGON_POS = "GPT" })["data"];
            Assert.Equal("GPT2", (string)Assert.Single(rows)["WAGON_POS"]);

            JObject old = Api.Row(Api.Post(Mr + "getGoodsPosManageSpeci", new { WAGON_POS = "GPT1" }), "WAGON_POS", "GPT1");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updGoodsPosManageSpeci", new object[] { old, new { PLT = "C1", DOMAIN = "精整区", WAGON_POS = "GPT3" } })));
            // The UPD_DATE check shows the update also stamps a modification date, not just the
            // changed columns.
            Assert.Equal(1, Api.Count("SELECT * FROM GOODS_POS_MANAGE_SPECI WHERE WAGON_POS = 'GPT3' AND UPD_DATE IS NOT NULL"));

            Assert.Equal("1", Api.Code(Api.Post(Mr + "delGoodsPosManageSpeci", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM GOODS_POS_MANAGE_SPECI WHERE WAGON_POS = 'GPT3'"));
            Api.Sql("DELETE FROM GOODS_POS_MANAGE_SPECI WHERE WAGON_POS LIKE 'GPT%'");
        }

        [Fact]
        public void GoodsPosManageSpeci_RefusesEmptyDuplicateAndMissingRow()
        {
            Api.Sql("DELETE FROM GOODS_POS_MANAGE_SPECI WHERE WAGON_POS LIKE 'GPR%'");
            // DOMAIN is empty, so the domain length and emptiness check must reject the add.
            JObject empty = Api.Post(Mr + "addGoodsPosManageSpeci", new { PLT = "C1", DOMAIN = "", WAGON_POS = "GPR1" });
            Assert.Equal("0", Api.Code(empty));
            Assert.Equal("功能区不可为空且长度不可超过40！", Api.Msg(empty));

            var r1 = new { PLT = "C1", DOMAIN = "精整区", WAGON_POS = "GPR1" };
            Api.Post(Mr + "addGoodsPosManageSpeci", r1);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addGoodsPosManageSpeci", r1)));
            // PK -1 matches no row; the delete reports "删除失败" instead of succeeding silently.
            Assert.Equal("删除失败", Api.Msg(Api.Post(Mr + "delGoodsPosManageSpeci", new { PK = "-1" })));
            Api.Sql("DELETE FROM GOODS_POS_MANAGE_SPECI WHERE WAGON_POS LIKE 'GPR%'");
        }

        [Fact]
        public void ShearSpeci_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM SHEAR_SPECI WHERE STEEL_GRADE LIKE 'SST%'");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addShearSpeci", new { STEEL_GRADE = "SST1", SHEAR_CLASS = "切边", SHEAR_QUANTI = "30", REMARK = "常规", SHEAR_LINE = "L1" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addShearSpeci", new { STEEL_GRADE = "SST2", SHEAR_CLASS = "定尺", SHEAR_QUANTI = "50", REMARK = "加严", SHEAR_LINE = "L2" })));

            // REMARK "加严" leaves only SST2 of the two SST rows, whose shear quantity is 50.
            JArray rows = (JArray)Api.Post(Mr + "getShearSpeci", new { STEEL_GRADE = "SST", REMARK = "加严" })["data"];
            Assert.Equal("50", (string)Assert.Single(rows)["SHEAR_QUANTI"]);

            JObject old = Api.Row(Api.Post(Mr + "getShearSpeci", new { STEEL_GRADE = "SST1" }), "STEEL_GRADE", "SST1");
            // Only SHEAR_QUANTI (30 to 35) and SHEAR_LINE (L1 to L3) change; the count query
            // checks both new values on the same row.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updShearSpeci", new object[] { old, new { STEEL_GRADE = "SST1", SHEAR_CLASS = "切边", SHEAR_QUANTI = "35", REMARK = "常规", SHEAR_LINE = "L3" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM SHEAR_SPECI WHERE STEEL_GRADE = 'SST1' AND SHEAR_QUANTI = '35' AND SHEAR_LINE = 'L3'"));

            Assert.Equal("1", Api.Code(Api.Post(Mr + "delShearSpeci", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM SHEAR_SPECI WHERE STEEL_GRADE = 'SST1'"));
            Api.Sql("DELETE FROM SHEAR_SPECI WHERE STEEL_GRADE LIKE 'SST%'");
        }

        [Fact]
        public void ShearSpeci_RefusesEmptyAndDuplicate()
        {
            Api.Sql("DELETE FROM SHEAR_SPECI WHERE STEEL_GRADE LIKE 'SSR%'");
            // SHEAR_QUANTI is empty, and the reply reports the shear-quantity rule (non-empty, at
            // most 40 characters).
            JObject empty = Api.Post(Mr + "addShearSpeci", new { STEEL_GRADE = "SSR1", SHEAR_CLASS = "切边", SHEAR_QUANTI = "" });
            Assert.Equal("0", Api.Code(empty));
            Assert.Equal("剪切量不可为空且长度不可超过40！", Api.Msg(empty));

            var r1 = new { STEEL_GRADE = "SSR1", SHEAR_CLASS = "切边", SHEAR_QUANTI = "30", SHEAR_LINE = "L1" };
            // The result of this first add is not checked; only the repeat add below is asserted
            // to be refused as a duplicate.
            Api.Post(Mr + "addShearSpeci", r1);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addShearSpeci", r1)));
            Api.Sql("DELETE FROM SHEAR_SPECI WHERE STEEL_GRADE LIKE 'SSR%'");
        }
    }
}
