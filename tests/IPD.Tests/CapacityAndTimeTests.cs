/*
 * Exercises eight maintenance endpoints: BOF, refining, furnace, casting and rolling work times,
 * steel process routes, equipment status and rear-equipment capacity, spread over three route
 * prefixes. Each AddGetUpdDel test clears rows with its own marker and adds two rows. A get on the
 * marker must return both, and a further filter must narrow it to one. The test then updates with
 * a pair of that returned row and new values, checks the table by SQL, and deletes by the returned
 * row's PK. Each refusal test checks code 0 and the message for a bad field, and most then check a
 * repeated add and an update that collides with another row.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace IPD.Tests
{
    /// <summary>Capacity, working time and equipment: add two rows, get and narrow, update by PK, delete; then the refusals.</summary>
    public class CapacityAndTimeTests
    {
        /// <summary>
        /// BOF work time sits under ipdps, refining work time under ipdMr/EquipmentMgt, and the
        /// rest under capacityAndTime.
        /// </summary>
        private const string Cap = "ipd/ipdMr/capacityAndTime/";
        private const string Equ = "ipd/ipdMr/EquipmentMgt/";
        private const string Bof = "ipd/ipdps/EquipmentMgt/";

        /// <summary>
        /// Posts and returns just the answer's data array, for calls whose code and message are not
        /// checked.
        /// </summary>
        private static JArray Data(string route, object body)
        {
            return (JArray)Api.Post(route, body)["data"];
        }

        [Fact]
        public void BofWorkTime_AddGetUpdDel()
        {
            // Plant B1 marks this test's rows; clearing first keeps rows left by an earlier failed
            // run from changing the counts below.
            Api.Sql("DELETE FROM BOF_WORK_TIME WHERE PLT = 'B1'");
            Assert.Equal("1", Api.Code(Api.Post(Bof + "addBofWorkTime", new { PLT = "B1", FUR_NUM = "1#", STEEL_GRADE = "Q235", SMELTING_CYCLE_MIN = "30", SMELTING_CYCLE_MAX = "40" })));
            Assert.Equal("1", Api.Code(Api.Post(Bof + "addBofWorkTime", new { PLT = "B1", FUR_NUM = "2#", STEEL_GRADE = "Q345", SMELTING_CYCLE_MIN = "35", SMELTING_CYCLE_MAX = "45" })));
            // Both rows share plant B1, so the get on plant alone returns two.
            Assert.Equal(2, Data(Bof + "getBofWorkTime", new { PLT = "B1" }).Count);
            // The two rows have minimum cycles of 30 and 35, and the filter on 35 leaves only the
            // Q345 row.
            JObject old = (JObject)Assert.Single(Data(Bof + "getBofWorkTime", new { PLT = "B1", SMELTING_CYCLE_MIN = "35" }));
            Assert.Equal("Q345", (string)old["STEEL_GRADE"]);

            // old is the row as the get returned it, PK included, and it goes first; the second
            // object holds the new values.
            Assert.Equal("1", Api.Code(Api.Post(Bof + "updBofWorkTime", new object[] { old, new { PLT = "B1", FUR_NUM = "3#", STEEL_GRADE = "Q390", SMELTING_CYCLE_MIN = "31", SMELTING_CYCLE_MAX = "41" } })));
            // UPD_DATE must be filled in, so the update stamps the row it changes.
            Assert.Equal(1, Api.Count("SELECT * FROM BOF_WORK_TIME WHERE PLT = 'B1' AND FUR_NUM = '3#' AND UPD_DATE IS NOT NULL"));
            // The PK read before the update still deletes the updated row, as no 3# row is left
            // afterwards, so the update keeps the row's PK.
            Assert.Equal("1", Api.Code(Api.Post(Bof + "delBofWorkTime", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM BOF_WORK_TIME WHERE PLT = 'B1' AND FUR_NUM = '3#'"));
            // Clears what remains of B1, the Q235 row, once every step has passed.
            Api.Sql("DELETE FROM BOF_WORK_TIME WHERE PLT = 'B1'");
        }

        [Fact]
        public void BofWorkTime_RefusesInvalidAndMissingRow()
        {
            // No clearing is needed here: every call in this test is refused, and the count at the
            // end checks that no B2 row was written.
            JObject empty = Api.Post(Bof + "addBofWorkTime", new { PLT = "B2", FUR_NUM = "", STEEL_GRADE = "Q235", SMELTING_CYCLE_MIN = "30", SMELTING_CYCLE_MAX = "40" });
            Assert.Equal("0", Api.Code(empty));
            Assert.Equal("炉座号不可为空且长度不可超过20！", Api.Msg(empty));
            // A maximum cycle of nine digits exceeds the eight allowed.
            Assert.Equal("冶炼周期最大值不可为空且长度不可超过8！", Api.Msg(Api.Post(Bof + "addBofWorkTime", new { PLT = "B2", FUR_NUM = "1#", STEEL_GRADE = "Q235", SMELTING_CYCLE_MIN = "30", SMELTING_CYCLE_MAX = "123456789" })));
            // PK 0 matches no row, so even with valid new values the update changes nothing and
            // the answer says so.
            Assert.Equal("数据未发生改变，请确认后重试！", Api.Msg(Api.Post(Bof + "updBofWorkTime", new object[] { new { PK = "0" }, new { PLT = "B2", FUR_NUM = "1#", STEEL_GRADE = "Q235", SMELTING_CYCLE_MIN = "30", SMELTING_CYCLE_MAX = "40" } })));
            Assert.Equal(0, Api.Count("SELECT * FROM BOF_WORK_TIME WHERE PLT = 'B2'"));
        }

        [Fact]
        public void SteelProcessRoute_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM PRO_ROUTE WHERE STLGRD LIKE 'SPR%'");
            // KR, BOF, LF, RH and CC each take a single Y or N, and the steel grade STLGRD marks
            // this test's rows.
            Assert.Equal("1", Api.Code(Api.Post(Cap + "addSteelProcessRoute", new { KR = "Y", BOF = "Y", LF = "Y", RH = "N", CC = "Y", STLGRD = "SPR1" })));
            Assert.Equal("1", Api.Code(Api.Post(Cap + "addSteelProcessRoute", new { KR = "N", BOF = "Y", LF = "Y", RH = "Y", CC = "Y", STLGRD = "SPR2" })));
            // SPR finds both SPR1 and SPR2, so the grade filter is not an exact match.
            Assert.Equal(2, Data(Cap + "getSteelProcessRoute", new { STLGRD = "SPR" }).Count);
            // Only SPR2 has RH set to Y.
            JObject old = (JObject)Assert.Single(Data(Cap + "getSteelProcessRoute", new { STLGRD = "SPR", RH = "Y" }));
            Assert.Equal("SPR2", (string)old["STLGRD"]);

            // SPR2 becomes SPR3, and its LF flag turns to N.
            Assert.Equal("1", Api.Code(Api.Post(Cap + "updSteelProcessRoute", new object[] { old, new { KR = "Y", BOF = "Y", LF = "N", RH = "Y", CC = "Y", STLGRD = "SPR3" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM PRO_ROUTE WHERE STLGRD = 'SPR3' AND LF = 'N'"));
            // The PK of SPR2, read before the update, now deletes SPR3.
            Assert.Equal("1", Api.Code(Api.Post(Cap + "delSteelProcessRoute", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM PRO_ROUTE WHERE STLGRD = 'SPR3'"));
            Api.Sql("DELETE FROM PRO_ROUTE WHERE STLGRD LIKE 'SPR%'");
        }

        [Fact]
        public void SteelProcessRoute_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM PRO_ROUTE WHERE STLGRD LIKE 'SPX%'");
            // KR is two letters long where one is allowed.
            JObject tooLong = Api.Post(Cap + "addSteelProcessRoute", new { KR = "YY", BOF = "Y", LF = "Y", RH = "N", CC = "Y", STLGRD = "SPX1" });
            Assert.Equal("0", Api.Code(tooLong));
            Assert.Equal("脱硫长度不可超过1！", Api.Msg(tooLong));
            // a and b differ only in steel grade, so each can be stored once.
            var a = new { KR = "Y", BOF = "Y", LF = "Y", RH = "N", CC = "Y", STLGRD = "SPX1" };
            var b = new { KR = "Y", BOF = "Y", LF = "Y", RH = "N", CC = "Y", STLGRD = "SPX2" };
            Api.Post(Cap + "addSteelProcessRoute", a);
            Api.Post(Cap + "addSteelProcessRoute", b);
            // a was added just above, so adding it again is refused.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Cap + "addSteelProcessRoute", a)));
            // The pair asks to turn a into b, which exists; a carries no PK here, and the answer
            // is still the collision message.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Cap + "updSteelProcessRoute", new[] { a, b })));
            Api.Sql("DELETE FROM PRO_ROUTE WHERE STLGRD LIKE 'SPX%'");
        }

        [Fact]
        public void EquipmentAndStatus_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM MAIN_EQU_STATUS_MANERGE WHERE PLT = 'E1'");
            // STATE is the availability flag; these two rows take 1 and 0.
            Assert.Equal("1", Api.Code(Api.Post(Cap + "addEquipmentAndStatus", new { DEV_NO = "D01", NOTE = "1#转炉", PLT = "E1", PROCESS = "BOF", ABILITY = "300", STATE = "1" })));
            Assert.Equal("1", Api.Code(Api.Post(Cap + "addEquipmentAndStatus", new { DEV_NO = "D02", NOTE = "1#精炼", PLT = "E1", PROCESS = "LF", ABILITY = "200", STATE = "0" })));
            Assert.Equal(2, Data(Cap + "getEquipmentAndStatus", new { PLT = "E1" }).Count);
            // STATE 0 leaves only D02.
            JObject old = (JObject)Assert.Single(Data(Cap + "getEquipmentAndStatus", new { PLT = "E1", STATE = "0" }));
            Assert.Equal("D02", (string)old["DEV_NO"]);

            // D02 becomes D03 with STATE 1.
            Assert.Equal("1", Api.Code(Api.Post(Cap + "updEquipmentAndStatus", new object[] { old, new { DEV_NO = "D03", NOTE = "2#精炼", PLT = "E1", PROCESS = "LF", ABILITY = "220", STATE = "1" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM MAIN_EQU_STATUS_MANERGE WHERE PLT = 'E1' AND DEV_NO = 'D03' AND STATE = '1'"));
            // Deleting by D02's old PK removes D03.
            Assert.Equal("1", Api.Code(Api.Post(Cap + "delEquipmentAndStatus", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM MAIN_EQU_STATUS_MANERGE WHERE PLT = 'E1' AND DEV_NO = 'D03'"));
            Api.Sql("DELETE FROM MAIN_EQU_STATUS_MANERGE WHERE PLT = 'E1'");
        }

        [Fact]
        public void EquipmentAndStatus_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM MAIN_EQU_STATUS_MANERGE WHERE PLT = 'E2'");
            // STATE 2 is refused, because only 0 and 1 are taken.
            JObject badState = Api.Post(Cap + "addEquipmentAndStatus", new { DEV_NO = "D01", NOTE = "1#转炉", PLT = "E2", PROCESS = "BOF", ABILITY = "300", STATE = "2" });
            Assert.Equal("0", Api.Code(badState));
            Assert.Equal("设备可用状态只能是 0 或 1 ！", Api.Msg(badState));
            var a = new { DEV_NO = "D01", NOTE = "1#转炉", PLT = "E2", PROCESS = "BOF", ABILITY = "300", STATE = "1" };
            // b differs from a only in DEV_NO.
            var b = new { DEV_NO = "D02", NOTE = "1#转炉", PLT = "E2", PROCESS = "BOF", ABILITY = "300", STATE = "1" };
            Api.Post(Cap + "addEquipmentAndStatus", a);
            Api.Post(Cap + "addEquipmentAndStatus", b);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Cap + "addEquipmentAndStatus", a)));
            // Turning a into b collides with b.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Cap + "updEquipmentAndStatus", new[] { a, b })));
            Api.Sql("DELETE FROM MAIN_EQU_STATUS_MANERGE WHERE PLT = 'E2'");
        }

        [Fact]
        public void FurnaceWorkTime_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM FCE_WORK_TIME WHERE PLT = 'F1'");
            // Hot times of 180 and 240 let the START_HOT_TIME filter below tell the rows apart.
            Assert.Equal("1", Api.Code(Api.Post(Cap + "addFurnaceWorkTime", new { PLT = "F1", PRC_LINE = "1", SLAB_THK_MAX = "250", SLAB_THK_MIN = "150", STLGRD_GRP = "GA", HOT_TIME = "180" })));
            Assert.Equal("1", Api.Code(Api.Post(Cap + "addFurnaceWorkTime", new { PLT = "F1", PRC_LINE = "2", SLAB_THK_MAX = "320", SLAB_THK_MIN = "250", STLGRD_GRP = "GB", HOT_TIME = "240" })));
            Assert.Equal(2, Data(Cap + "getFurnaceWorkTime", new { PLT = "F1" }).Count);
            // START_HOT_TIME 200 keeps 240 and drops 180, so it works as a lower bound.
            JObject old = (JObject)Assert.Single(Data(Cap + "getFurnaceWorkTime", new { PLT = "F1", START_HOT_TIME = "200" }));
            Assert.Equal("GB", (string)old["STLGRD_GRP"]);

            Assert.Equal("1", Api.Code(Api.Post(Cap + "updFurnaceWorkTime", new object[] { old, new { PLT = "F1", PRC_LINE = "3", SLAB_THK_MAX = "330", SLAB_THK_MIN = "260", STLGRD_GRP = "GB", HOT_TIME = "250" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM FCE_WORK_TIME WHERE PLT = 'F1' AND PRC_LINE = '3' AND HOT_TIME = 250"));
            Assert.Equal("1", Api.Code(Api.Post(Cap + "delFurnaceWorkTime", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM FCE_WORK_TIME WHERE PLT = 'F1' AND PRC_LINE = '3'"));
            Api.Sql("DELETE FROM FCE_WORK_TIME WHERE PLT = 'F1'");
        }

        [Fact]
        public void FurnaceWorkTime_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM FCE_WORK_TIME WHERE PLT = 'F2'");
            // SLAB_THK_MAX 2x is not a number.
            JObject notNumber = Api.Post(Cap + "addFurnaceWorkTime", new { PLT = "F2", PRC_LINE = "1", SLAB_THK_MAX = "2x", SLAB_THK_MIN = "150", STLGRD_GRP = "GA", HOT_TIME = "180" });
            Assert.Equal("0", Api.Code(notNumber));
            Assert.Equal("板坯厚度上限是长度不可超过6的数字！", Api.Msg(notNumber));
            var a = new { PLT = "F2", PRC_LINE = "1", SLAB_THK_MAX = "250", SLAB_THK_MIN = "150", STLGRD_GRP = "GA", HOT_TIME = "180" };
            // b differs from a only in PRC_LINE; the update below expects b to exist.
            var b = new { PLT = "F2", PRC_LINE = "2", SLAB_THK_MAX = "250", SLAB_THK_MIN = "150", STLGRD_GRP = "GA", HOT_TIME = "180" };
            Api.Post(Cap + "addFurnaceWorkTime", a);
            Api.Post(Cap + "addFurnaceWorkTime", b);
            // a was added above, so a second add is refused.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Cap + "addFurnaceWorkTime", a)));
            // Turning a into b would make two rows alike.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Cap + "updFurnaceWorkTime", new[] { a, b })));
            Api.Sql("DELETE FROM FCE_WORK_TIME WHERE PLT = 'F2'");
        }

        [Fact]
        public void RefWorkTime_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM REF_WORK_TIME WHERE PLT = 'R1'");
            // Plant R1 is also used by the rolling tests, but in another table.
            Assert.Equal("1", Api.Code(Api.Post(Equ + "addRefWorkTime", new { PLT = "R1", PRC_LINE = "1", STEEL_GRADE = "Q235", PRO_TIME = "30" })));
            Assert.Equal("1", Api.Code(Api.Post(Equ + "addRefWorkTime", new { PLT = "R1", PRC_LINE = "2", STEEL_GRADE = "Q345", PRO_TIME = "45" })));
            Assert.Equal(2, Data(Equ + "getRefWorkTime", new { PLT = "R1" }).Count);
            // Of the processing times 30 and 45, only the Q345 row has 45.
            JObject old = (JObject)Assert.Single(Data(Equ + "getRefWorkTime", new { PLT = "R1", PRO_TIME = "45" }));
            Assert.Equal("Q345", (string)old["STEEL_GRADE"]);

            Assert.Equal("1", Api.Code(Api.Post(Equ + "updRefWorkTime", new object[] { old, new { PLT = "R1", PRC_LINE = "3", STEEL_GRADE = "Q390", PRO_TIME = "35" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM REF_WORK_TIME WHERE PLT = 'R1' AND PRC_LINE = '3' AND PRO_TIME = '35'"));
            Assert.Equal("1", Api.Code(Api.Post(Equ + "delRefWorkTime", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM REF_WORK_TIME WHERE PLT = 'R1' AND PRC_LINE = '3'"));
            Api.Sql("DELETE FROM REF_WORK_TIME WHERE PLT = 'R1'");
        }

        [Fact]
        public void RefWorkTime_RefusesInvalidFields()
        {
            // A processing time of seven digits exceeds the six allowed.
            JObject tooLong = Api.Post(Equ + "addRefWorkTime", new { PLT = "R2", PRC_LINE = "1", STEEL_GRADE = "Q235", PRO_TIME = "1234567" });
            Assert.Equal("0", Api.Code(tooLong));
            Assert.Equal("工艺要求时间不可为空且长度不可超过6！", Api.Msg(tooLong));
            // The new values are checked first: an empty line gives the line message, not the
            // unchanged-data answer that PK 0 got in the BOF test.
            Assert.Equal("机号不可为空且长度不可超过1！", Api.Msg(Api.Post(Equ + "updRefWorkTime", new object[] { new { PK = "0" }, new { PLT = "R2", PRC_LINE = "", STEEL_GRADE = "Q235", PRO_TIME = "30" } })));
            // Neither call wrote an R2 row.
            Assert.Equal(0, Api.Count("SELECT * FROM REF_WORK_TIME WHERE PLT = 'R2'"));
        }

        [Fact]
        public void CastWorkTime_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM CAST_WORK_TIME WHERE PLT = 'W1'");
            // CAST_SPEED takes decimals, and the steel groups GA and GB let the get below pick one
            // row.
            Assert.Equal("1", Api.Code(Api.Post(Cap + "addCastWorkTime", new { PLT = "W1", PRC_LINE = "1", SLAB_WID_MAX = "2000", SLAB_WID_MIN = "1500", STLGRD_GRP = "GA", CAST_SPEED = "1.2" })));
            Assert.Equal("1", Api.Code(Api.Post(Cap + "addCastWorkTime", new { PLT = "W1", PRC_LINE = "2", SLAB_WID_MAX = "2400", SLAB_WID_MIN = "1800", STLGRD_GRP = "GB", CAST_SPEED = "0.9" })));
            Assert.Equal(2, Data(Cap + "getCastWorkTime", new { PLT = "W1" }).Count);
            JObject old = (JObject)Assert.Single(Data(Cap + "getCastWorkTime", new { PLT = "W1", STLGRD_GRP = "GB" }));
            // The speed comes back as the string 0.9.
            Assert.Equal("0.9", (string)old["CAST_SPEED"]);

            Assert.Equal("1", Api.Code(Api.Post(Cap + "updCastWorkTime", new object[] { old, new { PLT = "W1", PRC_LINE = "3", SLAB_WID_MAX = "2500", SLAB_WID_MIN = "1800", STLGRD_GRP = "GB", CAST_SPEED = "1.0" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM CAST_WORK_TIME WHERE PLT = 'W1' AND PRC_LINE = '3' AND SLAB_WID_MAX = 2500"));
            Assert.Equal("1", Api.Code(Api.Post(Cap + "delCastWorkTime", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM CAST_WORK_TIME WHERE PLT = 'W1' AND PRC_LINE = '3'"));
            Api.Sql("DELETE FROM CAST_WORK_TIME WHERE PLT = 'W1'");
        }

        [Fact]
        public void CastWorkTime_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM CAST_WORK_TIME WHERE PLT = 'W2'");
            // A speed of five characters exceeds the four allowed.
            JObject tooLong = Api.Post(Cap + "addCastWorkTime", new { PLT = "W2", PRC_LINE = "1", SLAB_WID_MAX = "2000", SLAB_WID_MIN = "1500", STLGRD_GRP = "GA", CAST_SPEED = "12345" });
            Assert.Equal("0", Api.Code(tooLong));
            Assert.Equal("浇铸速度是长度不可超过4的数字！", Api.Msg(tooLong));
            var a = new { PLT = "W2", PRC_LINE = "1", SLAB_WID_MAX = "2000", SLAB_WID_MIN = "1500", STLGRD_GRP = "GA", CAST_SPEED = "1.2" };
            // b differs from a only in PRC_LINE.
            var b = new { PLT = "W2", PRC_LINE = "2", SLAB_WID_MAX = "2000", SLAB_WID_MIN = "1500", STLGRD_GRP = "GA", CAST_SPEED = "1.2" };
            Api.Post(Cap + "addCastWorkTime", a);
            Api.Post(Cap + "addCastWorkTime", b);
            // A second add of a is refused.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Cap + "addCastWorkTime", a)));
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Cap + "updCastWorkTime", new[] { a, b })));
            Api.Sql("DELETE FROM CAST_WORK_TIME WHERE PLT = 'W2'");
        }

        [Fact]
        public void RearEquCapacity_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM REAR_EQU_CAPACITY WHERE PLT_STEEL LIKE 'RQ%'");
            // THICK 20 and 60 let the START_THICK filter below tell the rows apart; PRC_CAP takes
            // decimals such as 80.5.
            Assert.Equal("1", Api.Code(Api.Post(Cap + "addRearEquCapacity", new { DEAL_PRC = "矫直", PRC_CAP = "120", THICK = "20", PLT_STEEL = "RQ1" })));
            Assert.Equal("1", Api.Code(Api.Post(Cap + "addRearEquCapacity", new { DEAL_PRC = "剪切", PRC_CAP = "80.5", THICK = "60", PLT_STEEL = "RQ2" })));
            // PLT_STEEL RQ finds both RQ1 and RQ2, so that filter is not an exact match.
            Assert.Equal(2, Data(Cap + "getRearEquCapacity", new { PLT_STEEL = "RQ" }).Count);
            // START_THICK 30 drops the row of thickness 20 and keeps the one of 60.
            JObject old = (JObject)Assert.Single(Data(Cap + "getRearEquCapacity", new { PLT_STEEL = "RQ", START_THICK = "30" }));
            Assert.Equal("RQ2", (string)old["PLT_STEEL"]);

            Assert.Equal("1", Api.Code(Api.Post(Cap + "updRearEquCapacity", new object[] { old, new { DEAL_PRC = "剪切", PRC_CAP = "90", THICK = "65", PLT_STEEL = "RQ3" } })));
            // The update changes the capacity to 90 and stamps UPD_DATE.
            Assert.Equal(1, Api.Count("SELECT * FROM REAR_EQU_CAPACITY WHERE PLT_STEEL = 'RQ3' AND PRC_CAP = 90 AND UPD_DATE IS NOT NULL"));
            Assert.Equal("1", Api.Code(Api.Post(Cap + "delRearEquCapacity", new { PK = (string)old["PK"] })));
            // Deleting by RQ2's old PK removes RQ3.
            Assert.Equal(0, Api.Count("SELECT * FROM REAR_EQU_CAPACITY WHERE PLT_STEEL = 'RQ3'"));
            Api.Sql("DELETE FROM REAR_EQU_CAPACITY WHERE PLT_STEEL LIKE 'RQ%'");
        }

        [Fact]
        public void RearEquCapacity_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM REAR_EQU_CAPACITY WHERE PLT_STEEL LIKE 'RR%'");
            // PRC_CAP 12a is not a number.
            JObject notNumber = Api.Post(Cap + "addRearEquCapacity", new { DEAL_PRC = "矫直", PRC_CAP = "12a", THICK = "20", PLT_STEEL = "RR1" });
            Assert.Equal("0", Api.Code(notNumber));
            Assert.Equal("工序能力是长度不可超过10的数字！", Api.Msg(notNumber));
            var a = new { DEAL_PRC = "矫直", PRC_CAP = "120", THICK = "20", PLT_STEEL = "RR1" };
            // b differs from a only in PLT_STEEL.
            var b = new { DEAL_PRC = "矫直", PRC_CAP = "120", THICK = "20", PLT_STEEL = "RR2" };
            Api.Post(Cap + "addRearEquCapacity", a);
            Api.Post(Cap + "addRearEquCapacity", b);
            // A second add of a is refused, and turning a into b collides with b.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Cap + "addRearEquCapacity", a)));
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Cap + "updRearEquCapacity", new[] { a, b })));
            Api.Sql("DELETE FROM REAR_EQU_CAPACITY WHERE PLT_STEEL LIKE 'RR%'");
        }

        [Fact]
        public void RollingWorkTime_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM ROLLING_WORK_TIME WHERE PLT = 'R1'");
            // Rolling times of 180 and 300 let START_ROLLING_TIME 200 below keep only the Q390C
            // row.
            Assert.Equal("1", Api.Code(Api.Post(Cap + "addRollingWorkTime", new { PLT = "R1", PRC_LINE = "1", SLAB_THK_MAX = "250", SLAB_THK_MIN = "150", MILL_TGT_THK_MAX = "40", MILL_TGT_THK_MIN = "10", STEEL_GRADE = "Q345B", ROLLING_TIME = "180" })));
            Assert.Equal("1", Api.Code(Api.Post(Cap + "addRollingWorkTime", new { PLT = "R1", PRC_LINE = "2", SLAB_THK_MAX = "320", SLAB_THK_MIN = "250", MILL_TGT_THK_MAX = "100", MILL_TGT_THK_MIN = "40", STEEL_GRADE = "Q390C", ROLLING_TIME = "300" })));
            Assert.Equal(2, Data(Cap + "getRollingWorkTime", new { PLT = "R1" }).Count);
            JObject old = (JObject)Assert.Single(Data(Cap + "getRollingWorkTime", new { PLT = "R1", START_ROLLING_TIME = "200" }));
            Assert.Equal("Q390C", (string)old["STEEL_GRADE"]);

            Assert.Equal("1", Api.Code(Api.Post(Cap + "updRollingWorkTime", new object[] { old, new { PLT = "R1", PRC_LINE = "3", SLAB_THK_MAX = "330", SLAB_THK_MIN = "250", MILL_TGT_THK_MAX = "100", MILL_TGT_THK_MIN = "40", STEEL_GRADE = "Q390C", ROLLING_TIME = "310" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM ROLLING_WORK_TIME WHERE PLT = 'R1' AND PRC_LINE = '3' AND ROLLING_TIME = 310"));
            // Deleting by the Q390C row's old PK removes the updated row.
            Assert.Equal("1", Api.Code(Api.Post(Cap + "delRollingWorkTime", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM ROLLING_WORK_TIME WHERE PLT = 'R1' AND PRC_LINE = '3'"));
            Api.Sql("DELETE FROM ROLLING_WORK_TIME WHERE PLT = 'R1'");
        }

        [Fact]
        public void RollingWorkTime_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM ROLLING_WORK_TIME WHERE PLT = 'R2'");
            // Only three fields are sent, and the answer names the line, which has two characters
            // where one is allowed.
            JObject tooLong = Api.Post(Cap + "addRollingWorkTime", new { PLT = "R2", PRC_LINE = "12", ROLLING_TIME = "180" });
            Assert.Equal("0", Api.Code(tooLong));
            Assert.Equal("机号长度不可超过1！", Api.Msg(tooLong));
            var a = new { PLT = "R2", PRC_LINE = "1", SLAB_THK_MAX = "250", SLAB_THK_MIN = "150", MILL_TGT_THK_MAX = "40", MILL_TGT_THK_MIN = "10", STEEL_GRADE = "Q345B", ROLLING_TIME = "180" };
            // b differs from a only in PRC_LINE.
            var b = new { PLT = "R2", PRC_LINE = "2", SLAB_THK_MAX = "250", SLAB_THK_MIN = "150", MILL_TGT_THK_MAX = "40", MILL_TGT_THK_MIN = "10", STEEL_GRADE = "Q345B", ROLLING_TIME = "180" };
            Api.Post(Cap + "addRollingWorkTime", a);
            Api.Post(Cap + "addRollingWorkTime", b);
            // a was added above, so adding it again is refused.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Cap + "addRollingWorkTime", a)));
            // Turning a into b collides with b, added above.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Cap + "updRollingWorkTime", new[] { a, b })));
            Api.Sql("DELETE FROM ROLLING_WORK_TIME WHERE PLT = 'R2'");
        }
    }
}
