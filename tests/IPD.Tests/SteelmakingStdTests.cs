/*
 * Exercises the steelmaking standard tables through the shared route prefix, giving each table one
 * test for the normal add, get, update and delete cycle and one test for the refusals. Each test
 * marks its rows with its own value, a DURATION, PLT or STLGRD prefix, and deletes those rows by
 * raw SQL before and after. Rows left by an earlier failed run therefore cannot change its counts,
 * and tests on the same table do not see each other's rows. The normal cycle makes two adds, one
 * get that returns both rows and one narrowed get that returns a single row. It then posts an
 * update as an old/new pair, checks the table directly through Api.Count, and deletes. The refusal
 * tests expect code "0" and the exact message text for bad fields, a repeated add and an update
 * that would collide with an existing row.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace IPD.Tests
{
    /// <summary>Steelmaking standards (ipd/ipdMr/stdMgt/…): add two rows, get and narrow, update, delete; then the refusals.</summary>
    public class SteelmakingStdTests
    {
        /// <summary>
        /// Every route is this prefix plus an action name. The tests read results both from the
        /// route responses and straight from the database.
        /// </summary>
        private const string Std = "ipd/ipdMr/stdMgt/";

        /// <summary>
        /// Takes the "data" member of a get response and casts it to an array, so it suits only
        /// routes that answer with a list there. Callers count the rows or single one out.
        /// </summary>
        private static JArray Data(string route, object body)
        {
            return (JArray)Api.Post(Std + route, body)["data"];
        }

        /// <summary>
        /// Rows carry the marker ML in DURATION. The LIKE 'ML%' delete at both ends keeps the
        /// expected counts of two and one independent of leftovers.
        /// </summary>
        [Fact]
        public void MoldLife_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM MOLD_LIFE WHERE DURATION LIKE 'ML%'");
            Assert.Equal("1", Api.Code(Api.Post(Std + "addMoldLife", new { PRC_LINE = "1", SECTION_THICK = "250", REPLACE_TIME = "3", DURATION = "ML1" })));
            Assert.Equal("1", Api.Code(Api.Post(Std + "addMoldLife", new { PRC_LINE = "2", SECTION_THICK = "300", REPLACE_TIME = "4", DURATION = "ML2" })));
            // DURATION "ML" matches both ML1 and ML2, so this filter matches by pattern, not by
            // equality.
            Assert.Equal(2, Data("getMoldLife", new { DURATION = "ML" }).Count);
            // START_SECTION_THICK 260 keeps the 300 row and drops the 250 row, acting as a lower
            // bound on thickness. The returned row, PK included, becomes the old half of the
            // update.
            JObject old = (JObject)Assert.Single(Data("getMoldLife", new { DURATION = "ML", START_SECTION_THICK = "260" }));
            Assert.Equal("ML2", (string)old["DURATION"]);

            // An update posts a two-element array: the row as it stands, then the values it should
            // take. The count proves that the key fields changed and that UPD_DATE was filled.
            Assert.Equal("1", Api.Code(Api.Post(Std + "updMoldLife", new object[] { old, new { PRC_LINE = "3", SECTION_THICK = "320", REPLACE_TIME = "5", DURATION = "ML3" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM MOLD_LIFE WHERE DURATION = 'ML3' AND PRC_LINE = '3' AND UPD_DATE IS NOT NULL"));
            // The PK read before the update still names the row after its PRC_LINE and DURATION
            // have changed.
            Assert.Equal("1", Api.Code(Api.Post(Std + "delMoldLife", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM MOLD_LIFE WHERE DURATION = 'ML3'"));
            Api.Sql("DELETE FROM MOLD_LIFE WHERE DURATION LIKE 'ML%'");
        }

        /// <summary>
        /// Uses the marker MR so that it never touches the ML rows of the cycle test.
        /// </summary>
        [Fact]
        public void MoldLife_RefusesInvalidAndDuplicate()
        {
            Api.Sql("DELETE FROM MOLD_LIFE WHERE DURATION LIKE 'MR%'");
            // PRC_LINE "12" has two characters, one over the limit of 1 that the message states,
            // so the add answers with code "0".
            JObject longLine = Api.Post(Std + "addMoldLife", new { PRC_LINE = "12", SECTION_THICK = "250", REPLACE_TIME = "3", DURATION = "MR1" });
            Assert.Equal("0", Api.Code(longLine));
            Assert.Equal("机号不可为空且长度不可超过1！", Api.Msg(longLine));
            // "x" is within the length limit of 6 but fails the numeric check on SECTION_THICK.
            Assert.Equal("结晶器断面厚度不可为空长度不可超过6且必须是数字！", Api.Msg(Api.Post(Std + "addMoldLife", new { PRC_LINE = "1", SECTION_THICK = "x", REPLACE_TIME = "3", DURATION = "MR1" })));
            var row = new { PRC_LINE = "1", SECTION_THICK = "250", REPLACE_TIME = "3", DURATION = "MR1" };
            // This add is not asserted. It only seeds the row that the next two calls collide
            // with.
            Api.Post(Std + "addMoldLife", row);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "addMoldLife", row)));
            // Updating a row to values that already exist, here its own values, is refused as
            // existing data rather than treated as a no-op.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "updMoldLife", new[] { row, row })));
            Api.Sql("DELETE FROM MOLD_LIFE WHERE DURATION LIKE 'MR%'");
        }

        /// <summary>
        /// PLT S1 marks these rows. They differ in PRC, PRC_LINE and STLGRD_GRP, so the get by PLT
        /// returns both, and adding PRC = LF leaves only the G2 row.
        /// </summary>
        [Fact]
        public void SteelmakingCycle_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM EP_SMS_TTT WHERE PLT = 'S1'");
            Assert.Equal("1", Api.Code(Api.Post(Std + "addSteelmakingCycle", new { PLT = "S1", PRC = "BF", PRC_LINE = "1", STLGRD_GRP = "G1", NEED_TME = "30" })));
            Assert.Equal("1", Api.Code(Api.Post(Std + "addSteelmakingCycle", new { PLT = "S1", PRC = "LF", PRC_LINE = "2", STLGRD_GRP = "G2", NEED_TME = "45" })));
            Assert.Equal(2, Data("getSteelmakingCycle", new { PLT = "S1" }).Count);
            Assert.Equal("G2", (string)Assert.Single(Data("getSteelmakingCycle", new { PLT = "S1", PRC = "LF" }))["STLGRD_GRP"]);

            // The old row is named by its field values without NEED_TME. The new row moves
            // PRC_LINE from 1 to 3 and NEED_TME from 30 to 35.
            var old = new { PLT = "S1", PRC = "BF", PRC_LINE = "1", STLGRD_GRP = "G1" };
            var upd = new { PLT = "S1", PRC = "BF", PRC_LINE = "3", STLGRD_GRP = "G1", NEED_TME = "35" };
            Assert.Equal("1", Api.Code(Api.Post(Std + "updSteelmakingCycle", new object[] { old, upd })));
            // NEED_TME is posted as the string "35" but is found here by the number 35.
            Assert.Equal(1, Api.Count("SELECT * FROM EP_SMS_TTT WHERE PLT = 'S1' AND PRC_LINE = '3' AND NEED_TME = 35"));
            // Delete takes the updated row's field values rather than a PK.
            Assert.Equal("1", Api.Code(Api.Post(Std + "delSteelmakingCycle", upd)));
            Assert.Equal(0, Api.Count("SELECT * FROM EP_SMS_TTT WHERE PLT = 'S1' AND PRC = 'BF'"));
            Api.Sql("DELETE FROM EP_SMS_TTT WHERE PLT = 'S1'");
        }

        [Fact]
        public void SteelmakingCycle_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM EP_SMS_TTT WHERE PLT = 'S2'");
            // "12345" has five characters, one over the limit of 4 for NEED_TME.
            JObject longTime = Api.Post(Std + "addSteelmakingCycle", new { PLT = "S2", PRC = "BF", PRC_LINE = "1", STLGRD_GRP = "G1", NEED_TME = "12345" });
            Assert.Equal("0", Api.Code(longTime));
            Assert.Equal("需要时间长度不可超过4或不是数字！", Api.Msg(longTime));
            // Every other field is also missing from this body, yet the message reported is the
            // PLT one, for an empty value.
            Assert.Equal("工厂不可为空且长度不可超过2！", Api.Msg(Api.Post(Std + "addSteelmakingCycle", new { PLT = "" })));
            var g1 = new { PLT = "S2", PRC = "BF", PRC_LINE = "1", STLGRD_GRP = "G1", NEED_TME = "30" };
            var g2 = new { PLT = "S2", PRC = "BF", PRC_LINE = "1", STLGRD_GRP = "G2", NEED_TME = "30" };
            Api.Post(Std + "addSteelmakingCycle", g1);
            Api.Post(Std + "addSteelmakingCycle", g2);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "addSteelmakingCycle", g1)));
            // g1 and g2 differ only in STLGRD_GRP, so turning g1 into g2 would leave two equal
            // rows and is refused.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "updSteelmakingCycle", new[] { g1, g2 })));
            // A one-element array is refused with the message that the array must hold 2 elements.
            Assert.Equal("数组类型参数不一致,应为2！", Api.Msg(Api.Post(Std + "updSteelmakingCycle", new[] { g1 })));
            Api.Sql("DELETE FROM EP_SMS_TTT WHERE PLT = 'S2'");
        }

        [Fact]
        public void MultiGroupFurnace_AddGetUpdDel()
        {
            // Clears both tables, then seeds a QP_TELMEREX_CHMC row that gives MGF1 a
            // STEEL_GRD_DETAIL. MGF2 gets none, which is what the narrowed get below relies on.
            Api.Sql("DELETE FROM CP_TELMEREX_CHMC_NEW WHERE STLGRD LIKE 'MGF%'");
            Api.Sql("DELETE FROM QP_TELMEREX_CHMC WHERE STLGRD = 'MGF1'");
            Api.Sql("INSERT INTO QP_TELMEREX_CHMC (STLGRD, STEEL_GRD_DETAIL) VALUES ('MGF1', '合炉钢')");
            Assert.Equal("1", Api.Code(Api.Post(Std + "addMultiGroupFurnace", new { STLGRD = "MGF1", STLGRD_GRP = "MGA", STL_SEQ = "1", STLGRD_FL = "N" })));
            Assert.Equal("1", Api.Code(Api.Post(Std + "addMultiGroupFurnace", new { STLGRD = "MGF2", STLGRD_GRP = "MGB", STL_SEQ = "2", STLGRD_FL = "H" })));
            Assert.Equal(2, Data("getMultiGroupFurnace", new { STLGRD = "MGF" }).Count);
            // Grade pattern "MGF", group MGA and detail "合炉" together leave only MGF1. The detail
            // filter matches a part of the seeded detail text.
            JObject one = (JObject)Assert.Single(Data("getMultiGroupFurnace", new { STLGRD = "MGF", STLGRD_GRP = "MGA", STEEL_GRD_DETAIL = "合炉" }));
            Assert.Equal("MGF1", (string)one["STLGRD"]);

            // The old half is the row exactly as the get returned it.
            Assert.Equal("1", Api.Code(Api.Post(Std + "updMultiGroupFurnace", new object[] { one, new { STLGRD = "MGF3", STLGRD_GRP = "MGA", STL_SEQ = "3", STLGRD_FL = "H" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM CP_TELMEREX_CHMC_NEW WHERE STLGRD = 'MGF3' AND STL_SEQ = 3 AND UPD_DATE IS NOT NULL"));
            // Delete in this table needs nothing but STLGRD.
            Assert.Equal("1", Api.Code(Api.Post(Std + "delMultiGroupFurnace", new { STLGRD = "MGF3" })));
            Assert.Equal(0, Api.Count("SELECT * FROM CP_TELMEREX_CHMC_NEW WHERE STLGRD = 'MGF3'"));
            Api.Sql("DELETE FROM CP_TELMEREX_CHMC_NEW WHERE STLGRD LIKE 'MGF%'");
            Api.Sql("DELETE FROM QP_TELMEREX_CHMC WHERE STLGRD = 'MGF1'");
        }

        [Fact]
        public void MultiGroupFurnace_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM CP_TELMEREX_CHMC_NEW WHERE STLGRD LIKE 'MGR%'");
            // "MGR123456789" has 12 characters, one over the limit of 11 for STLGRD.
            JObject longGrade = Api.Post(Std + "addMultiGroupFurnace", new { STLGRD = "MGR123456789" });
            Assert.Equal("0", Api.Code(longGrade));
            Assert.Equal("钢种长度不可超过11！", Api.Msg(longGrade));
            // STLGRD_FL accepts only N or H, so "X" is refused even though STLGRD itself is valid.
            Assert.Equal("是否在用只能是 N 或 H ！", Api.Msg(Api.Post(Std + "addMultiGroupFurnace", new { STLGRD = "MGR1", STLGRD_FL = "X" })));
            // Adds with nothing but STLGRD are accepted. These two rows seed the duplicate and
            // collision checks.
            Api.Post(Std + "addMultiGroupFurnace", new { STLGRD = "MGR1" });
            Api.Post(Std + "addMultiGroupFurnace", new { STLGRD = "MGR2" });
            // A repeated STLGRD gets the primary-key message, not the plain existing-data message
            // of the other tables.
            Assert.Equal("主键数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "addMultiGroupFurnace", new { STLGRD = "MGR1" })));
            // Turning MGR1 into MGR2, which already exists, gives the plain existing-data message.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "updMultiGroupFurnace", new[] { new { STLGRD = "MGR1" }, new { STLGRD = "MGR2" } })));
            Api.Sql("DELETE FROM CP_TELMEREX_CHMC_NEW WHERE STLGRD LIKE 'MGR%'");
        }

        [Fact]
        public void OneMultiTypeSteels_AddGetUpdDel()
        {
            // Works on CP_TELMEREX_CHMC, a different table from the one the multi-group tests use,
            // with the marker OMT.
            Api.Sql("DELETE FROM CP_TELMEREX_CHMC WHERE STLGRD LIKE 'OMT%'");
            Assert.Equal("1", Api.Code(Api.Post(Std + "addOneMultiTypeSteels", new { STLGRD = "OMT1", STLGRD_GRP = "OGA", STEEL_GRD_DETAIL = "一炉", STL_SEQ = "1", STLGRD_FL = "N", STL_LQUID_TEMP = "1520" })));
            // The second row leaves out STEEL_GRD_DETAIL and STL_LQUID_TEMP, and the add still
            // succeeds.
            Assert.Equal("1", Api.Code(Api.Post(Std + "addOneMultiTypeSteels", new { STLGRD = "OMT2", STLGRD_GRP = "OGB", STL_SEQ = "2", STLGRD_FL = "H" })));
            Assert.Equal(2, Data("getOneMultiTypeSteels", new { STLGRD = "OMT" }).Count);
            Assert.Equal("OMT2", (string)Assert.Single(Data("getOneMultiTypeSteels", new { STLGRD = "OMT", STLGRD_GRP = "OGB" }))["STLGRD"]);

            // The old half carries only STLGRD. The count then shows that the row took the new
            // grade, STL_SEQ and UPD_DATE.
            Assert.Equal("1", Api.Code(Api.Post(Std + "updOneMultiTypeSteels", new object[] { new { STLGRD = "OMT1" }, new { STLGRD = "OMT3", STLGRD_GRP = "OGA", STL_SEQ = "3", STLGRD_FL = "H" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM CP_TELMEREX_CHMC WHERE STLGRD = 'OMT3' AND STL_SEQ = 3 AND UPD_DATE IS NOT NULL"));
            Assert.Equal("1", Api.Code(Api.Post(Std + "delOneMultiTypeSteels", new { STLGRD = "OMT3" })));
            Assert.Equal(0, Api.Count("SELECT * FROM CP_TELMEREX_CHMC WHERE STLGRD = 'OMT3'"));
            Api.Sql("DELETE FROM CP_TELMEREX_CHMC WHERE STLGRD LIKE 'OMT%'");
        }

        [Fact]
        public void OneMultiTypeSteels_RefusesInvalidAndDuplicate()
        {
            Api.Sql("DELETE FROM CP_TELMEREX_CHMC WHERE STLGRD LIKE 'OMR%'");
            JObject empty = Api.Post(Std + "addOneMultiTypeSteels", new { STLGRD = "" });
            Assert.Equal("0", Api.Code(empty));
            // An empty STLGRD is refused before anything else is checked.
            Assert.Equal("钢种不可为空！", Api.Msg(empty));
            // STL_SEQ "1234" has four digits, one over the limit of 3.
            Assert.Equal("优先顺序长度不可超过3或者不是数字！", Api.Msg(Api.Post(Std + "addOneMultiTypeSteels", new { STLGRD = "OMR1", STL_SEQ = "1234" })));
            Api.Post(Std + "addOneMultiTypeSteels", new { STLGRD = "OMR1" });
            Assert.Equal("主键数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "addOneMultiTypeSteels", new { STLGRD = "OMR1" })));
            Api.Sql("DELETE FROM CP_TELMEREX_CHMC WHERE STLGRD LIKE 'OMR%'");
        }

        [Fact]
        public void CcmLossStd_AddGetUpdDelList()
        {
            // No cleanup follows this test because its last assertion already shows that no C1 row
            // is left. The leading delete covers a run that stopped earlier.
            Api.Sql("DELETE FROM EP_CCM_LOSS_STD WHERE PLT = 'C1'");
            Assert.Equal("1", Api.Code(Api.Post(Std + "addCcmLossStd", new { PLT = "C1", PRC_LINE = "1", THK = "250", STLGRD = "Q235", CCM_LOSS = "1.5" })));
            Assert.Equal("1", Api.Code(Api.Post(Std + "addCcmLossStd", new { PLT = "C1", PRC_LINE = "2", THK = "300", STLGRD = "Q345", CCM_LOSS = "2" })));
            Assert.Equal(2, Data("getCcmLossStd", new { PLT = "C1" }).Count);
            // START_THK 260 keeps the THK 300 row and drops the 250 row.
            Assert.Equal("Q345", (string)Assert.Single(Data("getCcmLossStd", new { PLT = "C1", START_THK = "260" }))["STLGRD"]);

            var old = new { PLT = "C1", PRC_LINE = "1", THK = "250", STLGRD = "Q235" };
            var upd = new { PLT = "C1", PRC_LINE = "3", THK = "250", STLGRD = "Q235", CCM_LOSS = "1.8" };
            Assert.Equal("1", Api.Code(Api.Post(Std + "updCcmLossStd", new object[] { old, upd })));
            // CCM_LOSS is posted as "1.8" and found here as the number 1.8.
            Assert.Equal(1, Api.Count("SELECT * FROM EP_CCM_LOSS_STD WHERE PLT = 'C1' AND PRC_LINE = '3' AND CCM_LOSS = 1.8"));
            // Delete takes an array of key rows and removes both in one call: the updated row and
            // the untouched Q345 row.
            Assert.Equal("1", Api.Code(Api.Post(Std + "delCcmLossStd", new object[] { upd, new { PLT = "C1", PRC_LINE = "2", THK = "300", STLGRD = "Q345" } })));
            Assert.Equal(0, Api.Count("SELECT * FROM EP_CCM_LOSS_STD WHERE PLT = 'C1'"));
        }

        [Fact]
        public void CcmLossStd_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM EP_CCM_LOSS_STD WHERE PLT = 'C2'");
            // THK "abc" is within the length of 6 but is not a number.
            JObject notNumber = Api.Post(Std + "addCcmLossStd", new { PLT = "C2", PRC_LINE = "1", THK = "abc", STLGRD = "Q235" });
            Assert.Equal("0", Api.Code(notNumber));
            Assert.Equal("厚度不可为空且长度不可超过6或不是数字！", Api.Msg(notNumber));
            // a and b differ only in STLGRD, so an update of a into b collides.
            var a = new { PLT = "C2", PRC_LINE = "1", THK = "250", STLGRD = "Q235" };
            var b = new { PLT = "C2", PRC_LINE = "1", THK = "250", STLGRD = "Q345" };
            Api.Post(Std + "addCcmLossStd", a);
            Api.Post(Std + "addCcmLossStd", b);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "addCcmLossStd", a)));
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "updCcmLossStd", new[] { a, b })));
            Api.Sql("DELETE FROM EP_CCM_LOSS_STD WHERE PLT = 'C2'");
        }

        [Fact]
        public void MeltOrg_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM EP_CHARGE_S2 WHERE PLT = 'M1'");
            // PLT M1 marks both rows.
            Assert.Equal("1", Api.Code(Api.Post(Std + "addMeltOrg", new { PLT = "M1", PRC_LINE = "1", MLT_TOT_PROC_CD = "BOF-LF", MINI = "1", MAXI = "10", RETURN_RATIO = "0.95" })));
            Assert.Equal("1", Api.Code(Api.Post(Std + "addMeltOrg", new { PLT = "M1", PRC_LINE = "2", MLT_TOT_PROC_CD = "BOF-RH", MINI = "2", MAXI = "20", RETURN_RATIO = "0.9" })));
            Assert.Equal(2, Data("getMeltOrg", new { PLT = "M1" }).Count);
            // "RH" is not at the start of BOF-RH, so the MLT_TOT_PROC_CD filter matches a part
            // anywhere in the code. BOF-LF does not contain it.
            Assert.Equal("2", (string)Assert.Single(Data("getMeltOrg", new { PLT = "M1", MLT_TOT_PROC_CD = "RH" }))["PRC_LINE"]);

            var old = new { PLT = "M1", PRC_LINE = "1", MLT_TOT_PROC_CD = "BOF-LF" };
            var upd = new { PLT = "M1", PRC_LINE = "3", MLT_TOT_PROC_CD = "BOF-LF", MINI = "3", MAXI = "30", RETURN_RATIO = "0.8" };
            Assert.Equal("1", Api.Code(Api.Post(Std + "updMeltOrg", new object[] { old, upd })));
            Assert.Equal(1, Api.Count("SELECT * FROM EP_CHARGE_S2 WHERE PLT = 'M1' AND PRC_LINE = '3' AND MAXI = 30"));
            // Delete is by field values, using the updated row.
            Assert.Equal("1", Api.Code(Api.Post(Std + "delMeltOrg", upd)));
            Assert.Equal(0, Api.Count("SELECT * FROM EP_CHARGE_S2 WHERE PLT = 'M1' AND PRC_LINE = '3'"));
            Api.Sql("DELETE FROM EP_CHARGE_S2 WHERE PLT = 'M1'");
        }

        [Fact]
        public void MeltOrg_RefusesInvalidDuplicateCollisionAndMissingRow()
        {
            Api.Sql("DELETE FROM EP_CHARGE_S2 WHERE PLT = 'M2'");
            // "BOF-LF-RH" has nine characters, one over the limit of 8.
            JObject tooLong = Api.Post(Std + "addMeltOrg", new { PLT = "M2", PRC_LINE = "1", MLT_TOT_PROC_CD = "BOF-LF-RH" });
            Assert.Equal("0", Api.Code(tooLong));
            Assert.Equal("炼钢工艺流程不可为空且长度不可超过8！", Api.Msg(tooLong));
            var a = new { PLT = "M2", PRC_LINE = "1", MLT_TOT_PROC_CD = "BOF-LF" };
            // a and b differ only in PRC_LINE.
            var b = new { PLT = "M2", PRC_LINE = "2", MLT_TOT_PROC_CD = "BOF-LF" };
            Api.Post(Std + "addMeltOrg", a);
            Api.Post(Std + "addMeltOrg", b);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "addMeltOrg", a)));
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "updMeltOrg", new[] { a, b })));
            // After this cleanup row a no longer exists. The delete on the next line therefore
            // finds nothing and answers with the not-deleted message, so the order of these two
            // lines makes the case.
            Api.Sql("DELETE FROM EP_CHARGE_S2 WHERE PLT = 'M2'");
            Assert.Equal("数据未删除", Api.Msg(Api.Post(Std + "delMeltOrg", a)));
        }

        [Fact]
        public void HotChargingHotDelivery_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM DELI_CHARGE_SPECI WHERE PLT = 'H1'");
            // PLT H1 marks the rows. THICK 250 and 300 sit on both sides of the 260 bound used
            // below.
            Assert.Equal("1", Api.Code(Api.Post(Std + "addHotChargingHotDelivery", new { PLT = "H1", PRC_LINE = "1", THICK = "250", PROCESS = "热装" })));
            Assert.Equal("1", Api.Code(Api.Post(Std + "addHotChargingHotDelivery", new { PLT = "H1", PRC_LINE = "2", THICK = "300", PROCESS = "热送" })));
            Assert.Equal(2, Data("getHotChargingHotDelivery", new { PLT = "H1" }).Count);
            // START_THICK 260 keeps only the 300 row. Its PK outlives the update and is used for
            // the delete.
            JObject old = (JObject)Assert.Single(Data("getHotChargingHotDelivery", new { PLT = "H1", START_THICK = "260" }));
            Assert.Equal("热送", (string)old["PROCESS"]);

            Assert.Equal("1", Api.Code(Api.Post(Std + "updHotChargingHotDelivery", new object[] { old, new { PLT = "H1", PRC_LINE = "3", THICK = "320", PROCESS = "直装" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM DELI_CHARGE_SPECI WHERE PLT = 'H1' AND PRC_LINE = '3' AND PROCESS = '直装'"));
            Assert.Equal("1", Api.Code(Api.Post(Std + "delHotChargingHotDelivery", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM DELI_CHARGE_SPECI WHERE PLT = 'H1' AND PRC_LINE = '3'"));
            Api.Sql("DELETE FROM DELI_CHARGE_SPECI WHERE PLT = 'H1'");
        }

        [Fact]
        public void HotChargingHotDelivery_RefusesInvalidAndDuplicate()
        {
            Api.Sql("DELETE FROM DELI_CHARGE_SPECI WHERE PLT = 'H2'");
            // An empty THICK fails the combined empty, length and number check on slab thickness.
            JObject empty = Api.Post(Std + "addHotChargingHotDelivery", new { PLT = "H2", PRC_LINE = "1", THICK = "", PROCESS = "热装" });
            Assert.Equal("0", Api.Code(empty));
            Assert.Equal("板坯厚度不可为空,长度不可超过6位或者不是数字！", Api.Msg(empty));
            var row = new { PLT = "H2", PRC_LINE = "1", THICK = "250", PROCESS = "热装" };
            Api.Post(Std + "addHotChargingHotDelivery", row);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "addHotChargingHotDelivery", row)));
            // Updating the seeded row onto itself collides with its own existing values.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "updHotChargingHotDelivery", new[] { row, row })));
            Api.Sql("DELETE FROM DELI_CHARGE_SPECI WHERE PLT = 'H2'");
        }

        [Fact]
        public void LadleMovementTime_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM EP_LADLE_TIME WHERE PLT = 'L1'");
            // PLT L1 marks the rows. The two rows are consecutive moves, BF to LF and LF to CC.
            Assert.Equal("1", Api.Code(Api.Post(Std + "addLadleMovementTime", new { PLT = "L1", PRC_LINE = "1", STR_PROC = "BF", END_PROC = "LF", LADLE_MOVE_TME = "10" })));
            Assert.Equal("1", Api.Code(Api.Post(Std + "addLadleMovementTime", new { PLT = "L1", PRC_LINE = "2", STR_PROC = "LF", END_PROC = "CC", LADLE_MOVE_TME = "15" })));
            Assert.Equal(2, Data("getLadleMovementTime", new { PLT = "L1" }).Count);
            // STR_PROC LF picks the second move, whose END_PROC is CC.
            Assert.Equal("CC", (string)Assert.Single(Data("getLadleMovementTime", new { PLT = "L1", STR_PROC = "LF" }))["END_PROC"]);

            var old = new { PLT = "L1", PRC_LINE = "1", STR_PROC = "BF", END_PROC = "LF" };
            // END_PROC changes from LF to RH, so the old key no longer exists and the count below
            // finds the new one.
            var upd = new { PLT = "L1", PRC_LINE = "3", STR_PROC = "BF", END_PROC = "RH", LADLE_MOVE_TME = "12" };
            Assert.Equal("1", Api.Code(Api.Post(Std + "updLadleMovementTime", new object[] { old, upd })));
            Assert.Equal(1, Api.Count("SELECT * FROM EP_LADLE_TIME WHERE PLT = 'L1' AND END_PROC = 'RH' AND LADLE_MOVE_TME = 12"));
            Assert.Equal("1", Api.Code(Api.Post(Std + "delLadleMovementTime", upd)));
            Assert.Equal(0, Api.Count("SELECT * FROM EP_LADLE_TIME WHERE PLT = 'L1' AND END_PROC = 'RH'"));
            Api.Sql("DELETE FROM EP_LADLE_TIME WHERE PLT = 'L1'");
        }

        [Fact]
        public void LadleMovementTime_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM EP_LADLE_TIME WHERE PLT = 'L2'");
            // STR_PROC "BFX" has three characters, over the limit of 2. The message names the
            // departure process, which is this field.
            JObject tooLong = Api.Post(Std + "addLadleMovementTime", new { PLT = "L2", PRC_LINE = "1", STR_PROC = "BFX", END_PROC = "LF" });
            Assert.Equal("0", Api.Code(tooLong));
            Assert.Equal("离开工序不可为空且长度不可超过2！", Api.Msg(tooLong));
            var a = new { PLT = "L2", PRC_LINE = "1", STR_PROC = "BF", END_PROC = "LF" };
            // a and b share PLT and PRC_LINE and differ in both process fields.
            var b = new { PLT = "L2", PRC_LINE = "1", STR_PROC = "LF", END_PROC = "CC" };
            Api.Post(Std + "addLadleMovementTime", a);
            Api.Post(Std + "addLadleMovementTime", b);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "addLadleMovementTime", a)));
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "updLadleMovementTime", new[] { a, b })));
            Api.Sql("DELETE FROM EP_LADLE_TIME WHERE PLT = 'L2'");
        }

        [Fact]
        public void SequenceCasting_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM EP_CAST_S2 WHERE PLT = 'Q1'");
            // PLT Q1 marks the rows.
            Assert.Equal("1", Api.Code(Api.Post(Std + "addSequenceCasting", new { PLT = "Q1", PRC_LINE = "1", STLGRD_GRP = "GA", MINI = "2", MAXI = "8" })));
            Assert.Equal("1", Api.Code(Api.Post(Std + "addSequenceCasting", new { PLT = "Q1", PRC_LINE = "2", STLGRD_GRP = "GB", MINI = "3", MAXI = "10" })));
            Assert.Equal(2, Data("getSequenceCasting", new { PLT = "Q1" }).Count);
            // MINI "3" narrows to the row whose MINI is 3.
            Assert.Equal("GB", (string)Assert.Single(Data("getSequenceCasting", new { PLT = "Q1", MINI = "3" }))["STLGRD_GRP"]);

            var old = new { PLT = "Q1", PRC_LINE = "1", STLGRD_GRP = "GA" };
            var upd = new { PLT = "Q1", PRC_LINE = "3", STLGRD_GRP = "GA", MINI = "4", MAXI = "9" };
            Assert.Equal("1", Api.Code(Api.Post(Std + "updSequenceCasting", new object[] { old, upd })));
            Assert.Equal(1, Api.Count("SELECT * FROM EP_CAST_S2 WHERE PLT = 'Q1' AND PRC_LINE = '3' AND MAXI = 9"));
            Assert.Equal("1", Api.Code(Api.Post(Std + "delSequenceCasting", upd)));
            Assert.Equal(0, Api.Count("SELECT * FROM EP_CAST_S2 WHERE PLT = 'Q1' AND PRC_LINE = '3'"));
            Api.Sql("DELETE FROM EP_CAST_S2 WHERE PLT = 'Q1'");
        }

        [Fact]
        public void SequenceCasting_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM EP_CAST_S2 WHERE PLT = 'Q2'");
            // MINI "123" has three digits, over the limit of 2.
            JObject tooLong = Api.Post(Std + "addSequenceCasting", new { PLT = "Q2", PRC_LINE = "1", STLGRD_GRP = "GA", MINI = "123" });
            Assert.Equal("0", Api.Code(tooLong));
            Assert.Equal("下限长度不可超过2或不是数字!", Api.Msg(tooLong));
            var a = new { PLT = "Q2", PRC_LINE = "1", STLGRD_GRP = "GA" };
            var b = new { PLT = "Q2", PRC_LINE = "1", STLGRD_GRP = "GB" };
            Api.Post(Std + "addSequenceCasting", a);
            Api.Post(Std + "addSequenceCasting", b);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "addSequenceCasting", a)));
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "updSequenceCasting", new[] { a, b })));
            Api.Sql("DELETE FROM EP_CAST_S2 WHERE PLT = 'Q2'");
        }

        [Fact]
        public void SlabDimensions_AddGetUpdDel()
        {
            // PLT itself marks these rows, and the update renames D1 to D3, so all three values
            // are cleared at both ends.
            Api.Sql("DELETE FROM EP_SLAB_SIZE WHERE PLT IN ('D1', 'D2', 'D3')");
            Assert.Equal("1", Api.Code(Api.Post(Std + "addSlabDimensions", new { PLT = "D1", PRC_LINE = "1", THK_MIN = "150", THK_MAX = "250", WID_MIN = "1200", WID_MAX = "2000" })));
            Assert.Equal("1", Api.Code(Api.Post(Std + "addSlabDimensions", new { PLT = "D2", PRC_LINE = "2", THK_MIN = "200", THK_MAX = "320", WID_MIN = "1600", WID_MAX = "2400" })));
            // PLT "D1" returns only the D1 row. That row, with its ID, is the old half of the
            // update.
            JObject old = (JObject)Assert.Single(Data("getSlabDimensions", new { PLT = "D1" }));
            // PLT "D" matches both rows. WID_MIN 1500 keeps D2, whose WID_MIN is 1600, and drops
            // D1, whose WID_MIN is 1200.
            Assert.Equal("D2", (string)Assert.Single(Data("getSlabDimensions", new { PLT = "D", WID_MIN = "1500" }))["PLT"]);

            // The new half changes PLT and the other fields and adds LEN and WGT limits.
            Assert.Equal("1", Api.Code(Api.Post(Std + "updSlabDimensions", new object[] { old, new { PLT = "D3", PRC_LINE = "3", THK_MIN = "160", THK_MAX = "260", WID_MIN = "1300", WID_MAX = "2100", LEN_MIN = "2000", LEN_MAX = "4000", WGT_MIN = "10", WGT_MAX = "30" } })));
            // Finding PLT D3 under the old ID shows that the row was changed in place rather than
            // replaced.
            Assert.Equal(1, Api.Count("SELECT * FROM EP_SLAB_SIZE WHERE PLT = 'D3' AND ID = '" + (string)old["ID"] + "' AND LEN_MAX = 4000"));
            Assert.Equal("1", Api.Code(Api.Post(Std + "delSlabDimensions", new { ID = (string)old["ID"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM EP_SLAB_SIZE WHERE PLT = 'D3'"));
            Api.Sql("DELETE FROM EP_SLAB_SIZE WHERE PLT IN ('D1', 'D2', 'D3')");
        }

        [Fact]
        public void SlabDimensions_RefusesInvalidFields()
        {
            // THK_MIN "15a" is within the length of 6 but is not a number.
            JObject notNumber = Api.Post(Std + "addSlabDimensions", new { PLT = "D4", PRC_LINE = "1", THK_MIN = "15a" });
            Assert.Equal("0", Api.Code(notNumber));
            Assert.Equal("厚度下限长度不可超过6或不是数字！", Api.Msg(notNumber));
            // The new half of this update has an empty PRC_LINE and is refused.
            Assert.Equal("机号不可为空或长度不可超过1！", Api.Msg(Api.Post(Std + "updSlabDimensions", new[] { new { PLT = "D4", PRC_LINE = "1" }, new { PLT = "D4", PRC_LINE = "" } })));
            // Neither refused call wrote a D4 row, so this test needs no cleanup.
            Assert.Equal(0, Api.Count("SELECT * FROM EP_SLAB_SIZE WHERE PLT = 'D4'"));
        }
    }
}
