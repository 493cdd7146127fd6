/*
 * Tests the hot-treatment configuration endpoints under one route prefix: cooling speeds per
 * furnace, in-furnace times per steel grade, reserve-area warnings, plate entry limits for a
 * furnace and delivery-period warnings. Each table gets a round-trip test and a refusal test. The
 * round trip adds two rows, checks that a filtered query returns exactly one, updates by posting
 * the fetched row and its replacement as a two-element array, and deletes by the fetched PK.
 * Results are checked both in the JSON code and message and in the tables through direct SQL. Most
 * tests delete rows under their own key prefix before and after running, so reruns start from an
 * empty slice of each table.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace IPD.Tests
{
    /// <summary>
    /// The tests share real tables, so each keeps to its own key prefix (HTS, HTR, HTE, RAT, RAR,
    /// HPF, HPR, HDW, HDR). Rows under one prefix never match another test's cleanup or filters.
    /// </summary>
    public class HotTreatmentTests
    {
        /// <summary>
        /// Every request path is this prefix plus an action name, e.g. Mr + "addHotCoolingSpeed"
        /// gives "ipd/ipdMr/hotTreatment/addHotCoolingSpeed".
        /// </summary>
        private const string Mr = "ipd/ipdMr/hotTreatment/";

        [Fact]
        public void HotCoolingSpeed_AddGetUpdDel()
        {
            // Clears rows left by an earlier failed run, because a leftover HTS1 would make the
            // add below fail as a duplicate.
            Api.Sql("DELETE FROM HEAT_TREAT_HEAT_SPEED_CONFI WHERE FUR_NUM LIKE 'HTS%'");
            // A code of "1" is what the test expects for success; the refusal tests below expect
            // "0" together with a message.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addHotCoolingSpeed", new { FUR_NUM = "HTS1", TEMP_UPPER = "50", TEMP_DOWN = "30" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addHotCoolingSpeed", new { FUR_NUM = "HTS2", TEMP_UPPER = "80", TEMP_DOWN = "40.5" })));

            // FUR_NUM "HTS" matches both HTS1 and HTS2, so the filter works as a partial match.
            // START_TEMP_UPPER 60 is a lower bound: 50 is left out and 80 kept, leaving only HTS2.
            JArray rows = (JArray)Api.Post(Mr + "getHotCoolingSpeed", new { FUR_NUM = "HTS", START_TEMP_UPPER = "60" })["data"];
            // The decimal 40.5 comes back as the string "40.5", with no rounding or padding.
            Assert.Equal("40.5", (string)Assert.Single(rows)["TEMP_DOWN"]);

            // The stored row is read back because the update and delete need its server-side PK,
            // which the add request never sees.
            JObject old = Api.Row(Api.Post(Mr + "getHotCoolingSpeed", new { FUR_NUM = "HTS1" }), "FUR_NUM", "HTS1");
            // The update body is an array of the current row followed by the new values. Here the
            // key column itself changes, from HTS1 to HTS3.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updHotCoolingSpeed", new object[] { old, new { FUR_NUM = "HTS3", TEMP_UPPER = "55", TEMP_DOWN = "35" } })));
            // Checks the change in the table itself rather than through the get endpoint, so a
            // response that only echoes the input would not pass.
            Assert.Equal(1, Api.Count("SELECT * FROM HEAT_TREAT_HEAT_SPEED_CONFI WHERE FUR_NUM = 'HTS3' AND TEMP_UPPER = 55 AND TEMP_DOWN = 35"));

            // The delete uses the PK of the row as it was before the update. The count below falls
            // to 0, which shows the update kept that PK while renaming the row to HTS3.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delHotCoolingSpeed", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM HEAT_TREAT_HEAT_SPEED_CONFI WHERE FUR_NUM = 'HTS3'"));
            // Final cleanup so later runs and other tests see no HTS rows, even if the delete
            // above changed.
            Api.Sql("DELETE FROM HEAT_TREAT_HEAT_SPEED_CONFI WHERE FUR_NUM LIKE 'HTS%'");
        }

        [Fact]
        public void HotCoolingSpeed_RefusesTooLongAndDuplicate()
        {
            // Clears only HTR rows, which keeps this test apart from the HTS round trip.
            Api.Sql("DELETE FROM HEAT_TREAT_HEAT_SPEED_CONFI WHERE FUR_NUM LIKE 'HTR%'");
            // The value "1234567" has seven characters, one over the limit of 6 named in the
            // message below, so the add is refused.
            JObject tooLong = Api.Post(Mr + "addHotCoolingSpeed", new { FUR_NUM = "HTR", TEMP_UPPER = "1234567", TEMP_DOWN = "30" });
            Assert.Equal("0", Api.Code(tooLong));
            Assert.Equal("升温速度长度不可超过6！", Api.Msg(tooLong));

            var r1 = new { FUR_NUM = "HTR1", TEMP_UPPER = "50", TEMP_DOWN = "30" };
            Api.Post(Mr + "addHotCoolingSpeed", r1);
            // r1 was added just above, so posting the same values again must be refused as already
            // existing.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addHotCoolingSpeed", r1)));
            Api.Sql("DELETE FROM HEAT_TREAT_HEAT_SPEED_CONFI WHERE FUR_NUM LIKE 'HTR%'");
        }

        [Fact]
        public void HeatTreatEntryTime_AddGetUpdDel()
        {
            // The entry-time table is keyed by steel grade here, so the prefix filter is on
            // STEEL_GRADE.
            Api.Sql("DELETE FROM HEAT_TREAT_ENTRY_TIME WHERE STEEL_GRADE LIKE 'HTE%'");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addHeatTreatEntryTime", new { HEAT_TREAT_CLASS = "正火", STEEL_GRADE = "HTE1", THK = "20", TIME = "60" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addHeatTreatEntryTime", new { HEAT_TREAT_CLASS = "回火", STEEL_GRADE = "HTE2", THK = "40", TIME = "90" })));

            // START_THK 30 leaves out HTE1 (thickness 20) and keeps HTE2 (40), so only the row
            // with TIME 90 is returned.
            JArray rows = (JArray)Api.Post(Mr + "getHeatTreatEntryTime", new { STEEL_GRADE = "HTE", START_THK = "30" })["data"];
            Assert.Equal("90", (string)Assert.Single(rows)["TIME"]);

            // The row is found by its STEEL_GRADE value of HTE1. Its PK drives both the update and
            // the delete below.
            JObject old = Api.Row(Api.Post(Mr + "getHeatTreatEntryTime", new { STEEL_GRADE = "HTE1" }), "STEEL_GRADE", "HTE1");
            // Thickness and time both change and the grade is renamed to HTE3. The count that
            // follows reads all three new values.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updHeatTreatEntryTime", new object[] { old, new { HEAT_TREAT_CLASS = "正火", STEEL_GRADE = "HTE3", THK = "25", TIME = "70" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM HEAT_TREAT_ENTRY_TIME WHERE STEEL_GRADE = 'HTE3' AND THK = 25 AND TIME = 70"));

            // The delete uses the PK read before the update, so the row now named HTE3 is the one
            // removed.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delHeatTreatEntryTime", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM HEAT_TREAT_ENTRY_TIME WHERE STEEL_GRADE = 'HTE3'"));
            Api.Sql("DELETE FROM HEAT_TREAT_ENTRY_TIME WHERE STEEL_GRADE LIKE 'HTE%'");
        }

        [Fact]
        public void HeatTreatEntryTime_RefusesEmptyClassAndNonNumber()
        {
            // An empty class is refused with the same message as an over-long one, so this message
            // also covers a missing value.
            JObject empty = Api.Post(Mr + "addHeatTreatEntryTime", new { HEAT_TREAT_CLASS = "", STEEL_GRADE = "HTER", THK = "20", TIME = "60" });
            Assert.Equal("0", Api.Code(empty));
            Assert.Equal("热处理类别长度不可超过20！", Api.Msg(empty));
            // TIME "abc" is refused with the message for a number of up to 6 characters. The check
            // is on being numeric, not only on length.
            Assert.Equal("在炉时长是长度不可超过6的数字！", Api.Msg(Api.Post(Mr + "addHeatTreatEntryTime", new { HEAT_TREAT_CLASS = "正火", STEEL_GRADE = "HTER", THK = "20", TIME = "abc" })));
            // Neither refused request left a row behind, so a refusal stores nothing.
            Assert.Equal(0, Api.Count("SELECT * FROM HEAT_TREAT_ENTRY_TIME WHERE STEEL_GRADE = 'HTER'"));
        }

        [Fact]
        public void HeatTreatEntryTime_EmptyThicknessIsNullAndOutsideARange()
        {
            // Clears the single HTEN row used here, with an exact match rather than a prefix.
            Api.Sql("DELETE FROM HEAT_TREAT_ENTRY_TIME WHERE STEEL_GRADE = 'HTEN'");
            // An empty THK is accepted, unlike the empty class above.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addHeatTreatEntryTime", new { HEAT_TREAT_CLASS = "正火", STEEL_GRADE = "HTEN", THK = "", TIME = "60" })));
            // The empty thickness is stored and returned as null, not as an empty string or 0.
            Assert.Null((string)Api.Row(Api.Post(Mr + "getHeatTreatEntryTime", new { STEEL_GRADE = "HTEN" }), "STEEL_GRADE", "HTEN")["THK"]);
            // With END_THK 100 the null-thickness row is not returned, so a thickness bound never
            // matches a row without a thickness.
            Assert.Empty(Api.Data(Api.Post(Mr + "getHeatTreatEntryTime", new { STEEL_GRADE = "HTEN", END_THK = "100" })));
            Api.Sql("DELETE FROM HEAT_TREAT_ENTRY_TIME WHERE STEEL_GRADE = 'HTEN'");
        }

        [Fact]
        public void ReserveAreaWarn_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM HEAT_TREAT_PREP_WARN_SPECI WHERE AREA_CODE LIKE 'RAT%'");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addReserveAreaWarn", new { HEAT_TREAT_CLASS = "正火", AREA_CODE = "RAT1", WARNING = "100", RESERVE_AREA = "R1", FINISH_PRE_AREA = "F1" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addReserveAreaWarn", new { HEAT_TREAT_CLASS = "回火", AREA_CODE = "RAT2", WARNING = "200", RESERVE_AREA = "R2", FINISH_PRE_AREA = "F2" })));

            // END_WARNING 150 is an upper bound: it keeps RAT1 (100) and leaves out RAT2 (200).
            JArray rows = (JArray)Api.Post(Mr + "getReserveAreaWarn", new { AREA_CODE = "RAT", END_WARNING = "150" })["data"];
            Assert.Equal("RAT1", (string)Assert.Single(rows)["AREA_CODE"]);

            JObject old = Api.Row(Api.Post(Mr + "getReserveAreaWarn", new { AREA_CODE = "RAT1" }), "AREA_CODE", "RAT1");
            // Only the area code and warning change. The count below checks just those two
            // columns.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updReserveAreaWarn", new object[] { old, new { HEAT_TREAT_CLASS = "正火", AREA_CODE = "RAT3", WARNING = "120", RESERVE_AREA = "R1", FINISH_PRE_AREA = "F1" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM HEAT_TREAT_PREP_WARN_SPECI WHERE AREA_CODE = 'RAT3' AND WARNING = 120"));

            // Deleting by the old PK removes the row now coded RAT3, which shows the update kept
            // its PK.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delReserveAreaWarn", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM HEAT_TREAT_PREP_WARN_SPECI WHERE AREA_CODE = 'RAT3'"));
            Api.Sql("DELETE FROM HEAT_TREAT_PREP_WARN_SPECI WHERE AREA_CODE LIKE 'RAT%'");
        }

        [Fact]
        public void ReserveAreaWarn_RefusesNonNumberAndDuplicate()
        {
            Api.Sql("DELETE FROM HEAT_TREAT_PREP_WARN_SPECI WHERE AREA_CODE LIKE 'RAR%'");
            // WARNING "12a" is not a number, so the add is refused even though the reserve and
            // finish areas are left out of this request.
            JObject notNumber = Api.Post(Mr + "addReserveAreaWarn", new { HEAT_TREAT_CLASS = "正火", AREA_CODE = "RAR1", WARNING = "12a" });
            Assert.Equal("0", Api.Code(notNumber));
            // The limit for the warning amount is 5 characters, one less than the 6 used for
            // cooling speeds and times.
            Assert.Equal("警戒量是长度不可超过5的数字！", Api.Msg(notNumber));

            var r1 = new { HEAT_TREAT_CLASS = "正火", AREA_CODE = "RAR1", WARNING = "100", RESERVE_AREA = "R1", FINISH_PRE_AREA = "F1" };
            Api.Post(Mr + "addReserveAreaWarn", r1);
            // The second post of identical values is refused as a duplicate of the row added just
            // above.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addReserveAreaWarn", r1)));
            Api.Sql("DELETE FROM HEAT_TREAT_PREP_WARN_SPECI WHERE AREA_CODE LIKE 'RAR%'");
        }

        [Fact]
        public void PlateIntoFurnace_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM HEAT_TREAT_PLA_ENTRY_SPECI WHERE FUR_NUM LIKE 'HPF%'");
            // A full plate-entry row with thickness, width, length, furnace length, weight and
            // temperature bounds. Every field is sent as a string.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addPlateIntoFurnace", new { FUR_NUM = "HPF1", CATEGORY = "常化", FUNCTION = "加热", THK_MIN = "10", THK_MAX = "50", WIDTH_MIN = "1500", WIDTH_MAX = "3000", LENGTH_MIN = "5000", LENGTH_MAX = "20000", FUR_LEN = "60", SINGLE_WEI_MAX = "20", TEMP_REGION_MIN = "850", TEMP_REGION_MAX = "950" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addPlateIntoFurnace", new { FUR_NUM = "HPF2", CATEGORY = "回火", FUNCTION = "保温", THK_MIN = "20", THK_MAX = "80", WIDTH_MIN = "1800", WIDTH_MAX = "3500", LENGTH_MIN = "6000", LENGTH_MAX = "18000", FUR_LEN = "80", SINGLE_WEI_MAX = "25", TEMP_REGION_MIN = "600", TEMP_REGION_MAX = "700" })));

            // START_FUR_LEN 70 keeps HPF2 (furnace length 80) and leaves out HPF1 (60), so the one
            // row returned has FUNCTION "保温".
            JArray rows = (JArray)Api.Post(Mr + "getPlateIntoFurnace", new { FUR_NUM = "HPF", START_FUR_LEN = "70" })["data"];
            Assert.Equal("保温", (string)Assert.Single(rows)["FUNCTION"]);

            JObject old = Api.Row(Api.Post(Mr + "getPlateIntoFurnace", new { FUR_NUM = "HPF1" }), "FUR_NUM", "HPF1");
            // The furnace number stays HPF1 here. Only THK_MIN, THK_MAX, FUR_LEN and
            // SINGLE_WEI_MAX change, and the count reads two of them.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updPlateIntoFurnace", new object[] { old, new { FUR_NUM = "HPF1", CATEGORY = "常化", FUNCTION = "加热", THK_MIN = "12", THK_MAX = "60", WIDTH_MIN = "1500", WIDTH_MAX = "3000", LENGTH_MIN = "5000", LENGTH_MAX = "20000", FUR_LEN = "65", SINGLE_WEI_MAX = "22", TEMP_REGION_MIN = "850", TEMP_REGION_MAX = "950" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM HEAT_TREAT_PLA_ENTRY_SPECI WHERE FUR_NUM = 'HPF1' AND THK_MIN = 12 AND FUR_LEN = 65"));

            // Deleting by the old PK leaves no HPF1 row, because the update kept both the PK and
            // the furnace number.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delPlateIntoFurnace", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM HEAT_TREAT_PLA_ENTRY_SPECI WHERE FUR_NUM = 'HPF1'"));
            Api.Sql("DELETE FROM HEAT_TREAT_PLA_ENTRY_SPECI WHERE FUR_NUM LIKE 'HPF%'");
        }

        [Fact]
        public void PlateIntoFurnace_RefusesTooLongAndDuplicate()
        {
            Api.Sql("DELETE FROM HEAT_TREAT_PLA_ENTRY_SPECI WHERE FUR_NUM LIKE 'HPR%'");
            // THK_MIN "1000" has four digits, one over the limit of 3 in the message. All other
            // fields are left out and the thickness message is still the one returned.
            JObject tooLong = Api.Post(Mr + "addPlateIntoFurnace", new { FUR_NUM = "HPR1", THK_MIN = "1000" });
            Assert.Equal("0", Api.Code(tooLong));
            Assert.Equal("厚度最小值（mm）是长度不可超过3的数字！", Api.Msg(tooLong));

            var r1 = new { FUR_NUM = "HPR1", CATEGORY = "常化", FUNCTION = "加热", THK_MIN = "10", THK_MAX = "50", WIDTH_MIN = "1500", WIDTH_MAX = "3000", LENGTH_MIN = "5000", LENGTH_MAX = "20000", FUR_LEN = "60", SINGLE_WEI_MAX = "20", TEMP_REGION_MIN = "850", TEMP_REGION_MAX = "950" };
            Api.Post(Mr + "addPlateIntoFurnace", r1);
            // Posting r1 a second time returns the duplicate message, so a repeated full set of
            // limits is refused.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addPlateIntoFurnace", r1)));
            Api.Sql("DELETE FROM HEAT_TREAT_PLA_ENTRY_SPECI WHERE FUR_NUM LIKE 'HPR%'");
        }

        [Fact]
        public void DeliveryDateWarn_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM FRONT_PROC_DELI_PERI_WARNING WHERE STEEL_GRADE LIKE 'HDW%'");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addDeliveryDateWarn", new { CURR_PROCESS = "热处理", STEEL_GRADE = "HDW1", DELI_PERI_WARNING = "3" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addDeliveryDateWarn", new { CURR_PROCESS = "精整", STEEL_GRADE = "HDW2", DELI_PERI_WARNING = "7" })));

            // STEEL_GRADE "HDW" matches both rows, and CURR_PROCESS "精整" then narrows the result
            // to HDW2 with a warning of 7.
            JArray rows = (JArray)Api.Post(Mr + "getDeliveryDateWarn", new { STEEL_GRADE = "HDW", CURR_PROCESS = "精整" })["data"];
            Assert.Equal("7", (string)Assert.Single(rows)["DELI_PERI_WARNING"]);

            JObject old = Api.Row(Api.Post(Mr + "getDeliveryDateWarn", new { STEEL_GRADE = "HDW1" }), "STEEL_GRADE", "HDW1");
            // Both the grade (HDW1 to HDW3) and the warning (3 to 5) change. The count checks both
            // in the table.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updDeliveryDateWarn", new object[] { old, new { CURR_PROCESS = "热处理", STEEL_GRADE = "HDW3", DELI_PERI_WARNING = "5" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM FRONT_PROC_DELI_PERI_WARNING WHERE STEEL_GRADE = 'HDW3' AND DELI_PERI_WARNING = 5"));

            Assert.Equal("1", Api.Code(Api.Post(Mr + "delDeliveryDateWarn", new { PK = (string)old["PK"] })));
            // No HDW3 row is left after deleting by the old PK, which shows the update kept that
            // PK.
            Assert.Equal(0, Api.Count("SELECT * FROM FRONT_PROC_DELI_PERI_WARNING WHERE STEEL_GRADE = 'HDW3'"));
            Api.Sql("DELETE FROM FRONT_PROC_DELI_PERI_WARNING WHERE STEEL_GRADE LIKE 'HDW%'");
        }

        [Fact]
        public void DeliveryDateWarn_RefusesTooLongAndDuplicate()
        {
            Api.Sql("DELETE FROM FRONT_PROC_DELI_PERI_WARNING WHERE STEEL_GRADE LIKE 'HDR%'");
            // "123456" has six digits, one over the limit of 5 for the delivery-period warning.
            JObject tooLong = Api.Post(Mr + "addDeliveryDateWarn", new { CURR_PROCESS = "热处理", STEEL_GRADE = "HDR1", DELI_PERI_WARNING = "123456" });
            Assert.Equal("0", Api.Code(tooLong));
            Assert.Equal("交货期警戒量是长度不可超过5的数字！", Api.Msg(tooLong));

            var r1 = new { CURR_PROCESS = "热处理", STEEL_GRADE = "HDR1", DELI_PERI_WARNING = "3" };
            Api.Post(Mr + "addDeliveryDateWarn", r1);
            // Re-adding the same process, grade and warning is refused as already existing.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addDeliveryDateWarn", r1)));
            Api.Sql("DELETE FROM FRONT_PROC_DELI_PERI_WARNING WHERE STEEL_GRADE LIKE 'HDR%'");
        }
    }
}
