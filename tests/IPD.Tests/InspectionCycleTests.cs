/*
 * Tests the inspection-cycle configuration endpoints under one route prefix: equipment process
 * capacity, equipment types, equipment counts and warning times per steel grade. Each table has a
 * round trip and a refusal test. The round trip adds two rows under its own key prefix, checks
 * that a filtered get returns exactly one, updates with a two-element array of the fetched row and
 * its replacement, and deletes by the fetched PK. The refusal tests check field validation and
 * duplicates, and for two tables also an update that would collide with an existing row. Prefixed
 * deletes run before and after each test so reruns start clean.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace IPD.Tests
{
    /// <summary>
    /// Prefixes ICP, ICR, ICT, ICU, ICC, ICD, ICW and ICX each belong to one test, so cleanup in
    /// one test never removes another test's rows.
    /// </summary>
    public class InspectionCycleTests
    {
        /// <summary>
        /// Same pattern as the hot-treatment tests: each path is this prefix followed by the action
        /// name.
        /// </summary>
        private const string Mr = "ipd/ipdMr/inspectionCycle/";

        [Fact]
        public void TestEquProcessCap_AddGetUpdDel()
        {
            // A leftover ICP1 from a failed run would make the first add a duplicate, so rows are
            // cleared up front.
            Api.Sql("DELETE FROM TEST_EQU_PROCESS_CAP WHERE EQU_MODEL LIKE 'ICP%'");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addTestEquProcessCap", new { EQU_MODEL = "ICP1", TEST_TYPE = "拉伸", STEEL_GRADE = "Q345B", THICK_MIN = "10", THICK_MAX = "20", STANDARD_PROCESS_CYCLE = "24" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addTestEquProcessCap", new { EQU_MODEL = "ICP2", TEST_TYPE = "冲击", STEEL_GRADE = "Q390C", THICK_MIN = "20", THICK_MAX = "40", STANDARD_PROCESS_CYCLE = "48" })));

            // EQU_MODEL "ICP" matches both rows and TEST_TYPE "冲击" narrows the result to ICP2,
            // whose cycle is 48.
            JArray rows = (JArray)Api.Post(Mr + "getTestEquProcessCap", new { EQU_MODEL = "ICP", TEST_TYPE = "冲击" })["data"];
            Assert.Equal("48", (string)Assert.Single(rows)["STANDARD_PROCESS_CYCLE"]);

            // The stored ICP1 row is read back to get its PK for the update and the delete.
            JObject old = Api.Row(Api.Post(Mr + "getTestEquProcessCap", new { EQU_MODEL = "ICP1" }), "EQU_MODEL", "ICP1");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updTestEquProcessCap", new object[] { old, new { EQU_MODEL = "ICP3", TEST_TYPE = "拉伸", STEEL_GRADE = "Q345B", THICK_MIN = "12", THICK_MAX = "22", STANDARD_PROCESS_CYCLE = "36" } })));
            // The query compares STANDARD_PROCESS_CYCLE with a quoted '36' but THICK_MIN with a
            // bare 12, matching how each is written in this check.
            Assert.Equal(1, Api.Count("SELECT * FROM TEST_EQU_PROCESS_CAP WHERE EQU_MODEL = 'ICP3' AND THICK_MIN = 12 AND STANDARD_PROCESS_CYCLE = '36'"));

            // Deleting by the pre-update PK removes the row now named ICP3, so the update kept
            // that PK.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delTestEquProcessCap", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM TEST_EQU_PROCESS_CAP WHERE EQU_MODEL = 'ICP3'"));
            Api.Sql("DELETE FROM TEST_EQU_PROCESS_CAP WHERE EQU_MODEL LIKE 'ICP%'");
        }

        [Fact]
        public void TestEquProcessCap_RefusesInvalidAndDuplicate()
        {
            Api.Sql("DELETE FROM TEST_EQU_PROCESS_CAP WHERE EQU_MODEL LIKE 'ICR%'");
            // "ICR1234" has seven characters, over the limit of 6. It still starts with ICR, so
            // the cleanup would catch it if it were stored.
            JObject tooLong = Api.Post(Mr + "addTestEquProcessCap", new { EQU_MODEL = "ICR1234", TEST_TYPE = "拉伸", STEEL_GRADE = "Q345B", THICK_MIN = "10", THICK_MAX = "20", STANDARD_PROCESS_CYCLE = "24" });
            Assert.Equal("0", Api.Code(tooLong));
            // One message covers both an empty and an over-long equipment model.
            Assert.Equal("设备型号不可为空且长度不可超过6！", Api.Msg(tooLong));
            // An empty THICK_MIN is refused with the numeric-field message, so an empty string
            // does not count as a number here.
            Assert.Equal("厚度最小值是长度不可超过6的数字！", Api.Msg(Api.Post(Mr + "addTestEquProcessCap", new { EQU_MODEL = "ICR1", TEST_TYPE = "拉伸", STEEL_GRADE = "Q345B", THICK_MIN = "", THICK_MAX = "20", STANDARD_PROCESS_CYCLE = "24" })));

            var r1 = new { EQU_MODEL = "ICR1", TEST_TYPE = "拉伸", STEEL_GRADE = "Q345B", THICK_MIN = "10", THICK_MAX = "20", STANDARD_PROCESS_CYCLE = "24" };
            Api.Post(Mr + "addTestEquProcessCap", r1);
            // The second add of r1 is refused as already existing.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addTestEquProcessCap", r1)));
            Api.Sql("DELETE FROM TEST_EQU_PROCESS_CAP WHERE EQU_MODEL LIKE 'ICR%'");
        }

        [Fact]
        public void TestEquType_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM TEST_EQU_TYPE WHERE EQU_MODEL LIKE 'ICT%'");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addTestEquType", new { EQU_MODEL = "ICT1", EQU_MODEL_NAME = "拉伸机", DEAL_TYPE = "D1", DEAL_TYPE_NAME = "力学", TEST_DETAIL_CATE = "T1", TEST_DETAIL_CATE_NAME = "拉伸" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addTestEquType", new { EQU_MODEL = "ICT2", EQU_MODEL_NAME = "冲击机", DEAL_TYPE = "D1", DEAL_TYPE_NAME = "力学", TEST_DETAIL_CATE = "T2", TEST_DETAIL_CATE_NAME = "冲击" })));

            // EQU_MODEL "ICT" matches both rows; the detail-category name "冲击" keeps only ICT2.
            JArray rows = (JArray)Api.Post(Mr + "getTestEquType", new { EQU_MODEL = "ICT", TEST_DETAIL_CATE_NAME = "冲击" })["data"];
            Assert.Equal("ICT2", (string)Assert.Single(rows)["EQU_MODEL"]);

            JObject old = Api.Row(Api.Post(Mr + "getTestEquType", new { EQU_MODEL = "ICT1" }), "EQU_MODEL", "ICT1");
            // The model is renamed to ICT3 and its name changed. The count below matches on both
            // new values.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updTestEquType", new object[] { old, new { EQU_MODEL = "ICT3", EQU_MODEL_NAME = "拉伸机二", DEAL_TYPE = "D1", DEAL_TYPE_NAME = "力学", TEST_DETAIL_CATE = "T1", TEST_DETAIL_CATE_NAME = "拉伸" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM TEST_EQU_TYPE WHERE EQU_MODEL = 'ICT3' AND EQU_MODEL_NAME = '拉伸机二'"));

            Assert.Equal("1", Api.Code(Api.Post(Mr + "delTestEquType", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM TEST_EQU_TYPE WHERE EQU_MODEL = 'ICT3'"));
            Api.Sql("DELETE FROM TEST_EQU_TYPE WHERE EQU_MODEL LIKE 'ICT%'");
        }

        [Fact]
        public void TestEquType_RefusesEmptyAndDuplicate()
        {
            Api.Sql("DELETE FROM TEST_EQU_TYPE WHERE EQU_MODEL LIKE 'ICU%'");
            // An empty DEAL_TYPE is refused with a "cannot be empty" message even though the other
            // name fields are also left out.
            JObject empty = Api.Post(Mr + "addTestEquType", new { EQU_MODEL = "ICU1", DEAL_TYPE = "", TEST_DETAIL_CATE = "T1" });
            Assert.Equal("0", Api.Code(empty));
            Assert.Equal("处理大类不可为空且长度不可超过20！", Api.Msg(empty));

            // r1 and r2 differ only in EQU_MODEL. Both can be added, so EQU_MODEL is enough to
            // tell these rows apart.
            var r1 = new { EQU_MODEL = "ICU1", DEAL_TYPE = "D1", TEST_DETAIL_CATE = "T1" };
            var r2 = new { EQU_MODEL = "ICU2", DEAL_TYPE = "D1", TEST_DETAIL_CATE = "T1" };
            Api.Post(Mr + "addTestEquType", r1);
            Api.Post(Mr + "addTestEquType", r2);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addTestEquType", r1)));
            // Updating r1 to r2's values would create a second ICU2 row, so the update is refused
            // with the same duplicate message an add gets. The array holds plain values with no
            // PK.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "updTestEquType", new[] { r1, r2 })));
            Api.Sql("DELETE FROM TEST_EQU_TYPE WHERE EQU_MODEL LIKE 'ICU%'");
        }

        [Fact]
        public void ConfiTestEqu_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM CONFI_TEST_EQU WHERE EQU_MODEL LIKE 'ICC%'");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addConfiTestEqu", new { EQU_MODEL = "ICC1", DEAL_TYPE = "D1", EQU_NUM = "2", TEST_DETAIL_CATE = "T1" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addConfiTestEqu", new { EQU_MODEL = "ICC2", DEAL_TYPE = "D2", EQU_NUM = "5", TEST_DETAIL_CATE = "T2" })));

            // START_EQU_NUM 3 keeps ICC2 (count 5) and leaves out ICC1 (count 2).
            JArray rows = (JArray)Api.Post(Mr + "getConfiTestEqu", new { EQU_MODEL = "ICC", START_EQU_NUM = "3" })["data"];
            Assert.Equal("ICC2", (string)Assert.Single(rows)["EQU_MODEL"]);

            JObject old = Api.Row(Api.Post(Mr + "getConfiTestEqu", new { EQU_MODEL = "ICC1" }), "EQU_MODEL", "ICC1");
            // The model stays ICC1 while the count and test category change, and the count query
            // checks both new values.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updConfiTestEqu", new object[] { old, new { EQU_MODEL = "ICC1", DEAL_TYPE = "D1", EQU_NUM = "3", TEST_DETAIL_CATE = "T3" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM CONFI_TEST_EQU WHERE EQU_MODEL = 'ICC1' AND EQU_NUM = 3 AND TEST_DETAIL_CATE = 'T3'"));

            Assert.Equal("1", Api.Code(Api.Post(Mr + "delConfiTestEqu", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM CONFI_TEST_EQU WHERE EQU_MODEL = 'ICC1'"));
            Api.Sql("DELETE FROM CONFI_TEST_EQU WHERE EQU_MODEL LIKE 'ICC%'");
        }

        [Fact]
        public void ConfiTestEqu_RefusesTooLongAndDuplicate()
        {
            Api.Sql("DELETE FROM CONFI_TEST_EQU WHERE EQU_MODEL LIKE 'ICD%'");
            // EQU_NUM "123" has three digits, over the limit of 2 named in the message.
            JObject tooLong = Api.Post(Mr + "addConfiTestEqu", new { EQU_MODEL = "ICD1", DEAL_TYPE = "D1", EQU_NUM = "123", TEST_DETAIL_CATE = "T1" });
            Assert.Equal("0", Api.Code(tooLong));
            Assert.Equal("设备数量是长度不可超过2的数字！", Api.Msg(tooLong));

            var r1 = new { EQU_MODEL = "ICD1", DEAL_TYPE = "D1", EQU_NUM = "2", TEST_DETAIL_CATE = "T1" };
            Api.Post(Mr + "addConfiTestEqu", r1);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addConfiTestEqu", r1)));
            Api.Sql("DELETE FROM CONFI_TEST_EQU WHERE EQU_MODEL LIKE 'ICD%'");
        }

        [Fact]
        public void TestEquWarnTime_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM TEST_EQU_WARN_TIME WHERE STEEL_GRADE LIKE 'ICW%'");
            // In every row of these tests WARN_TIME equals the sum of the three times, e.g. 2 + 1
            // + 3 = 6 and 4 + 2 + 5 = 11.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addTestEquWarnTime", new { STEEL_GRADE = "ICW1", IMPACT_TIME = "2", OUTTURN_SHEET_TIME = "1", STRETCH_TIME = "3", WARN_TIME = "6" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addTestEquWarnTime", new { STEEL_GRADE = "ICW2", IMPACT_TIME = "4", OUTTURN_SHEET_TIME = "2", STRETCH_TIME = "5", WARN_TIME = "11" })));

            // START_WARN_TIME 10 keeps ICW2 (11) and leaves out ICW1 (6).
            JArray rows = (JArray)Api.Post(Mr + "getTestEquWarnTime", new { STEEL_GRADE = "ICW", START_WARN_TIME = "10" })["data"];
            Assert.Equal("ICW2", (string)Assert.Single(rows)["STEEL_GRADE"]);

            JObject old = Api.Row(Api.Post(Mr + "getTestEquWarnTime", new { STEEL_GRADE = "ICW1" }), "STEEL_GRADE", "ICW1");
            // Decimal times are accepted: IMPACT_TIME 2.5 with WARN_TIME 6.5, which is again 2.5 +
            // 1 + 3.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updTestEquWarnTime", new object[] { old, new { STEEL_GRADE = "ICW1", IMPACT_TIME = "2.5", OUTTURN_SHEET_TIME = "1", STRETCH_TIME = "3", WARN_TIME = "6.5" } })));
            // Compares 2.5 and 6.5 as numbers in SQL, so the decimal values were stored as given.
            Assert.Equal(1, Api.Count("SELECT * FROM TEST_EQU_WARN_TIME WHERE STEEL_GRADE = 'ICW1' AND IMPACT_TIME = 2.5 AND WARN_TIME = 6.5"));

            Assert.Equal("1", Api.Code(Api.Post(Mr + "delTestEquWarnTime", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM TEST_EQU_WARN_TIME WHERE STEEL_GRADE = 'ICW1'"));
            Api.Sql("DELETE FROM TEST_EQU_WARN_TIME WHERE STEEL_GRADE LIKE 'ICW%'");
        }

        [Fact]
        public void TestEquWarnTime_RefusesEmptyDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM TEST_EQU_WARN_TIME WHERE STEEL_GRADE LIKE 'ICX%'");
            // An empty IMPACT_TIME is refused with the numeric-field message, and the other times
            // are left out of the request.
            JObject empty = Api.Post(Mr + "addTestEquWarnTime", new { STEEL_GRADE = "ICX1", IMPACT_TIME = "" });
            Assert.Equal("0", Api.Code(empty));
            Assert.Equal("冲击时间是长度不可超过6的数字！", Api.Msg(empty));

            var r1 = new { STEEL_GRADE = "ICX1", IMPACT_TIME = "2", OUTTURN_SHEET_TIME = "1", STRETCH_TIME = "3", WARN_TIME = "6" };
            // r2 differs from r1 only in STEEL_GRADE, so both adds succeed.
            var r2 = new { STEEL_GRADE = "ICX2", IMPACT_TIME = "2", OUTTURN_SHEET_TIME = "1", STRETCH_TIME = "3", WARN_TIME = "6" };
            Api.Post(Mr + "addTestEquWarnTime", r1);
            Api.Post(Mr + "addTestEquWarnTime", r2);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addTestEquWarnTime", r1)));
            // Updating r1 to r2's values would duplicate ICX2, so the update is refused as already
            // existing.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "updTestEquWarnTime", new[] { r1, r2 })));
            Api.Sql("DELETE FROM TEST_EQU_WARN_TIME WHERE STEEL_GRADE LIKE 'ICX%'");
        }
    }
}
