/*
 * Drives the routes under one prefix through the Api helper, checking the code and message
 * returned and, by direct SQL, what stays in the table. Most tests clear rows with their own key
 * prefix, add two, filter them with a get, change one with an upd given the row as it was and as
 * it should be, then delete it. The Refuses tests expect code "0" with a field message. Most also
 * expect a duplicate message on a second identical add, and many a table-specific one when an
 * update would turn a row into another that exists. The prefixes keep tests apart on the shared
 * database.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace IPD.Tests
{
    /// <summary>Hot rolling standards, part 2: twelve tables kept through get/add/upd/del.</summary>
    public class HotRollStandardsTests
    {
        /// <summary>
        /// The route name is appended to this prefix, so Mr + "addStandardHead" posts to
        /// ipd/ipdMr/hotRoll/addStandardHead.
        /// </summary>
        private const string Mr = "ipd/ipdMr/hotRoll/";

        /// <summary>
        /// Upd routes take a two-element array: first the row as it stands, which finds it, then
        /// the new values. The Refuses tests show the field checks firing on the second element.
        /// Only the code comes back, so tests that need the message post the array themselves.
        /// </summary>
        private static string Upd(string route, object old, object changed)
        {
            return Api.Code(Api.Post(Mr + route, new[] { old, changed }));
        }

        [Fact]
        public void StandardHead_AddGetUpdDel()
        {
            // Clears what a run that stopped midway left behind; a surviving HRS2-A would make the
            // first add below a duplicate refusal instead of code "1".
            Api.Sql("DELETE FROM QP_STD_HEAD WHERE STDSPEC LIKE 'HRS2-%'");
            // Numbers such as GRAVITY go out as strings; the SQL check after the update compares
            // GRAVITY as the number 7.86.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addStandardHead", new { STDSPEC = "HRS2-A", STDSPEC_YY = "2006", STDSPEC_CHR_CD = "Y", GRAVITY = "7.85" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addStandardHead", new { STDSPEC = "HRS2-B", STDSPEC_YY = "2018", STDSPEC_CHR_CD = "N", GRAVITY = "7.9" })));

            // STDSPEC matches partially here: "HRS2-" finds both HRS2-A and HRS2-B.
            Assert.Equal(2, Api.Data(Api.Post(Mr + "getStandardHead", new { STDSPEC = "HRS2-" })).Count);
            // Adding STDSPEC_CHR_CD "N" narrows the result to HRS2-B alone.
            Assert.Equal("HRS2-B", (string)Assert.Single(Api.Data(Api.Post(Mr + "getStandardHead", new { STDSPEC = "HRS2-", STDSPEC_CHR_CD = "N" })))["STDSPEC"]);

            // The old value carries only STDSPEC and STDSPEC_YY, enough for the upd to find the
            // row; GRAVITY goes from 7.85 to 7.86, STDSPEC_CHR_CD from Y to N, and a Chinese name
            // is added.
            Assert.Equal("1", Upd("updStandardHead", new { STDSPEC = "HRS2-A", STDSPEC_YY = "2006" }, new { STDSPEC = "HRS2-A", STDSPEC_YY = "2006", STDSPEC_NAME_CHN = "碳素结构钢", STDSPEC_CHR_CD = "N", GRAVITY = "7.86" }));
            // the production spelling reaches the same table
            Assert.Equal(1, Api.Count("SELECT * FROM TELMEREX.QP_STD_HEAD WHERE STDSPEC = 'HRS2-A' AND STDSPEC_NAME_CHN = '碳素结构钢' AND GRAVITY = 7.86 AND UPD_DATE IS NOT NULL"));

            // The delete names the row by the same two fields; HRS2-B stays until the cleanup
            // below.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delStandardHead", new { STDSPEC = "HRS2-A", STDSPEC_YY = "2006" })));
            Assert.Equal(0, Api.Count("SELECT * FROM QP_STD_HEAD WHERE STDSPEC = 'HRS2-A'"));
            Api.Sql("DELETE FROM QP_STD_HEAD WHERE STDSPEC LIKE 'HRS2-%'");
        }

        [Fact]
        public void StandardHead_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM QP_STD_HEAD WHERE STDSPEC LIKE 'HRS2-%'");
            // The year "20x6" is not a number, so the add comes back with code "0" and the year
            // message.
            JObject year = Api.Post(Mr + "addStandardHead", new { STDSPEC = "HRS2-C", STDSPEC_YY = "20x6" });
            Assert.Equal("0", Api.Code(year));
            Assert.Equal("标准号发布年度不可为空且长度不可超过6 或不是数字！", Api.Msg(year));
            // Only Y or N pass the in-use check; "X" is refused although the year is valid.
            Assert.Equal("是否在用 只能是 Y(是) 或 N(否) ！", Api.Msg(Api.Post(Mr + "addStandardHead", new { STDSPEC = "HRS2-C", STDSPEC_YY = "2006", STDSPEC_CHR_CD = "X" })));

            var c = new { STDSPEC = "HRS2-C", STDSPEC_YY = "2006" };
            var d = new { STDSPEC = "HRS2-D", STDSPEC_YY = "2006" };
            // Results are not checked; these adds only set up c and d for the two refusals below.
            Api.Post(Mr + "addStandardHead", c);
            Api.Post(Mr + "addStandardHead", d);
            // Adding c a second time gives the duplicate message.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addStandardHead", c)));
            // Changing c into d, which already exists, gives the key message here; SlabDefinition
            // answers the same case with a same-data message, and HeadAndTailRuler with the
            // duplicate text.
            Assert.Equal("主键数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "updStandardHead", new[] { c, d })));
            Api.Sql("DELETE FROM QP_STD_HEAD WHERE STDSPEC LIKE 'HRS2-%'");
        }

        [Fact]
        public void SlabDefinition_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM MILL_PLT_SLAB WHERE PLT IN ('S1', 'S2')");
            // The two rows differ in every numeric field, so the thickness filter below can tell
            // them apart.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addSlabDefinition", new { PLT = "S1", NO = "1", SLAB_THICK = "250", THK_MIN = "10", THK_MAX = "40", SHORT_SIDE_MIN_LEN = "1500", SHORT_SIDE_MAX_LEN = "2000", LEN_SIDE_MIN_LEN = "2500", LEN_SIDE_MAX_LEN = "3200" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addSlabDefinition", new { PLT = "S2", NO = "2", SLAB_THICK = "300", THK_MIN = "40", THK_MAX = "80", SHORT_SIDE_MIN_LEN = "1600", SHORT_SIDE_MAX_LEN = "2100", LEN_SIDE_MIN_LEN = "2600", LEN_SIDE_MAX_LEN = "3300" })));

            // START_SLAB_THICK is a lower bound: 280 drops S1 at 250 and keeps S2 at 300, whose NO
            // is "2".
            Assert.Equal("2", (string)Assert.Single(Api.Data(Api.Post(Mr + "getSlabDefinition", new { PLT = "S", START_SLAB_THICK = "280" })))["NO"]);
            // The full S1 row as the get returns it, PK included; it is both the old value of the
            // update and the source of the PK for the delete.
            JObject old = Api.Row(Api.Post(Mr + "getSlabDefinition", new { PLT = "S" }), "PLT", "S1");

            // NO goes from 1 to 3, SLAB_THICK from 250 to 260 and THK_MAX from 40 to 45; the SQL
            // count checks all three.
            Assert.Equal("1", Upd("updSlabDefinition", old, new { PLT = "S1", NO = "3", SLAB_THICK = "260", THK_MIN = "10", THK_MAX = "45", SHORT_SIDE_MIN_LEN = "1500", SHORT_SIDE_MAX_LEN = "2000", LEN_SIDE_MIN_LEN = "2500", LEN_SIDE_MAX_LEN = "3200" }));
            Assert.Equal(1, Api.Count("SELECT * FROM MILL_PLT_SLAB WHERE PLT = 'S1' AND NO = '3' AND SLAB_THICK = 260 AND THK_MAX = 45"));

            // The PK read before the update still names the row after it, so the update keeps the
            // PK.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delSlabDefinition", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM MILL_PLT_SLAB WHERE PLT = 'S1'"));
            Api.Sql("DELETE FROM MILL_PLT_SLAB WHERE PLT IN ('S1', 'S2')");
        }

        [Fact]
        public void SlabDefinition_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM MILL_PLT_SLAB WHERE PLT IN ('S3', 'S4')");
            // An empty string for a required length counts as missing and is refused with code
            // "0".
            JObject empty = Api.Post(Mr + "addSlabDefinition", new { PLT = "S3", NO = "1", SHORT_SIDE_MIN_LEN = "" });
            Assert.Equal("0", Api.Code(empty));
            Assert.Equal("坯料短边最小长度是不可为空且长度不可超过6的数字！", Api.Msg(empty));

            var s3 = new { PLT = "S3", NO = "1", SLAB_THICK = "250", THK_MIN = "10", THK_MAX = "40", SHORT_SIDE_MIN_LEN = "1500", SHORT_SIDE_MAX_LEN = "2000", LEN_SIDE_MIN_LEN = "2500", LEN_SIDE_MAX_LEN = "3200" };
            var s4 = new { PLT = "S4", NO = "1", SLAB_THICK = "250", THK_MIN = "10", THK_MAX = "40", SHORT_SIDE_MIN_LEN = "1500", SHORT_SIDE_MAX_LEN = "2000", LEN_SIDE_MIN_LEN = "2500", LEN_SIDE_MAX_LEN = "3200" };
            Api.Post(Mr + "addSlabDefinition", s3);
            Api.Post(Mr + "addSlabDefinition", s4);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addSlabDefinition", s3)));
            // s3 and s4 differ only in PLT; changing s3 into s4 gets the same-data message, not
            // the key message StandardHead gives.
            Assert.Equal("相同数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "updSlabDefinition", new[] { s3, s4 })));
            // an optional field left empty is null: the same row again is still a duplicate
            var noNumber = new { PLT = "S3", SHORT_SIDE_MIN_LEN = "1500", SHORT_SIDE_MAX_LEN = "2000", LEN_SIDE_MIN_LEN = "2500", LEN_SIDE_MAX_LEN = "3200" };
            // noNumber leaves out NO, SLAB_THICK, THK_MIN and THK_MAX, so it differs from s3 and
            // its first add passes.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addSlabDefinition", noNumber)));
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addSlabDefinition", noNumber)));
            Api.Sql("DELETE FROM MILL_PLT_SLAB WHERE PLT IN ('S3', 'S4')");
        }

        [Fact]
        public void SubThickLimit_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM SUBS_THICK_LIMIT WHERE PLT IN ('T1', 'T2')");
            // T1 and T2 differ in every field, so a PLT filter alone can separate them.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addSubThickLimit", new { PLT = "T1", STLGRD = "Q235B", SLAB_THICK = "250", THK_MIN = "10", THK_MAX = "40" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addSubThickLimit", new { PLT = "T2", STLGRD = "Q345B", SLAB_THICK = "300", THK_MIN = "40", THK_MAX = "80" })));

            // PLT "T2" finds only its own row, whose STLGRD is Q345B.
            Assert.Equal("Q345B", (string)Assert.Single(Api.Data(Api.Post(Mr + "getSubThickLimit", new { PLT = "T2" })))["STLGRD"]);
            // Row picks T1 out of the get result; it carries the PK the delete uses.
            JObject old = Api.Row(Api.Post(Mr + "getSubThickLimit", new { PLT = "T1" }), "PLT", "T1");

            // STLGRD, SLAB_THICK and both thickness limits change while PLT stays T1.
            Assert.Equal("1", Upd("updSubThickLimit", old, new { PLT = "T1", STLGRD = "Q235C", SLAB_THICK = "260", THK_MIN = "12", THK_MAX = "42" }));
            Assert.Equal(1, Api.Count("SELECT * FROM SUBS_THICK_LIMIT WHERE PLT = 'T1' AND STLGRD = 'Q235C' AND SLAB_THICK = 260"));

            // Deleting by the PK read before the update shows the update kept it.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delSubThickLimit", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM SUBS_THICK_LIMIT WHERE PLT = 'T1'"));
            Api.Sql("DELETE FROM SUBS_THICK_LIMIT WHERE PLT IN ('T1', 'T2')");
        }

        [Fact]
        public void SubThickLimit_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM SUBS_THICK_LIMIT WHERE PLT IN ('T3', 'T4')");
            // SLAB_THICK must be a number of at most 8 characters; "2x0" is short enough but not a
            // number.
            JObject notNumber = Api.Post(Mr + "addSubThickLimit", new { PLT = "T3", STLGRD = "Q235B", SLAB_THICK = "2x0" });
            Assert.Equal("0", Api.Code(notNumber));
            Assert.Equal("坯料厚度是不可超过8的数字！", Api.Msg(notNumber));

            var t3 = new { PLT = "T3", STLGRD = "Q235B", SLAB_THICK = "250", THK_MIN = "10", THK_MAX = "40" };
            var t4 = new { PLT = "T4", STLGRD = "Q235B", SLAB_THICK = "250", THK_MIN = "10", THK_MAX = "40" };
            Api.Post(Mr + "addSubThickLimit", t3);
            Api.Post(Mr + "addSubThickLimit", t4);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addSubThickLimit", t3)));
            // t3 and t4 differ only in PLT; as in SlabDefinition, the collision gets the same-data
            // message.
            Assert.Equal("相同数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "updSubThickLimit", new[] { t3, t4 })));
            Api.Sql("DELETE FROM SUBS_THICK_LIMIT WHERE PLT IN ('T3', 'T4')");
        }

        [Fact]
        public void SubTypeMgt_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM SUB_TYPE_MGT WHERE PLT IN ('U1', 'U2', 'U3')");
            // SUB_TYPE is sent and stored as the label text itself, where ONWAY_PLA_FUNGIBLE_SPECI
            // and REMA_PLA_SUBSI_WAREH_MANAGE store a one-letter code for it.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addSubTypeMgt", new { PLT = "U1", SUB_TYPE = "完全替代", IS_RUN = "Y" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addSubTypeMgt", new { PLT = "U2", SUB_TYPE = "部分替代", IS_RUN = "N" })));
            // its only filters are the insert times: date U2 back a year
            Api.Sql("UPDATE SUB_TYPE_MGT SET INS_DATE = '20251201' WHERE PLT = 'U2'");

            // START_TIME today is a lower bound on the insert date: U1, added in this run, passes;
            // U2, set to a fixed earlier day, does not.
            JObject recent = Api.Post(Mr + "getSubTypeMgt", new { START_TIME = System.DateTime.Today });
            JObject old = Api.Row(recent, "PLT", "U1");
            Assert.DoesNotContain(Api.Data(recent).Cast<JObject>(), r => (string)r["PLT"] == "U2");
            // END_TIME today is an upper bound that U2 passes; the result of Row is not kept, only
            // its search for U2 counts.
            Api.Row(Api.Post(Mr + "getSubTypeMgt", new { END_TIME = System.DateTime.Today }), "PLT", "U2");

            // PLT changes from U1 to U3 along with SUB_TYPE and IS_RUN; old, as the get returned
            // it, finds the row.
            Assert.Equal("1", Upd("updSubTypeMgt", old, new { PLT = "U3", SUB_TYPE = "部分替代", IS_RUN = "N" }));
            Assert.Equal(1, Api.Count("SELECT * FROM SUB_TYPE_MGT WHERE PLT = 'U3' AND SUB_TYPE = '部分替代' AND IS_RUN = 'N'"));

            // The PK of the U1 row still reaches it after PLT became U3.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delSubTypeMgt", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM SUB_TYPE_MGT WHERE PLT = 'U3'"));
            Api.Sql("DELETE FROM SUB_TYPE_MGT WHERE PLT IN ('U1', 'U2', 'U3')");
        }

        [Fact]
        public void SubTypeMgt_RefusesInvalidFields()
        {
            // An empty SUB_TYPE is refused as missing.
            JObject empty = Api.Post(Mr + "addSubTypeMgt", new { PLT = "U4", SUB_TYPE = "", IS_RUN = "Y" });
            Assert.Equal("0", Api.Code(empty));
            Assert.Equal("替代类型不可为空且长度不可超过12！", Api.Msg(empty));
            // The first element is valid, so the refusal comes from the new IS_RUN "ABCDE", five
            // characters against a limit of four.
            Assert.Equal("是否启用不可为空且长度不可超过4！", Api.Msg(Api.Post(Mr + "updSubTypeMgt", new[] { new { PLT = "U4", SUB_TYPE = "完全替代", IS_RUN = "Y" }, new { PLT = "U4", SUB_TYPE = "完全替代", IS_RUN = "ABCDE" } })));
            // Neither refused call stored a U4 row; the test writes none, so it has no cleanup.
            Assert.Equal(0, Api.Count("SELECT * FROM SUB_TYPE_MGT WHERE PLT = 'U4'"));
        }

        [Fact]
        public void AgreementOrders_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM BP_ODER_XY WHERE ORDER_NO LIKE 'HRXY%'");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addAgreementOrders", new { ORDER_NO = "HRXY01", ORDER_ITEM = "01", ORD_XY5 = "A", ORD_XY6 = "1" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addAgreementOrders", new { ORDER_NO = "HRXY02", ORDER_ITEM = "02", ORD_XY5 = "B", ORD_XY6 = "2" })));

            // ORDER_NO matches partially: "HRXY" finds both rows.
            Assert.Equal(2, Api.Data(Api.Post(Mr + "getAgreementOrders", new { ORDER_NO = "HRXY" })).Count);
            // "HRXY02" finds only the second row, whose ORD_XY5 is "B".
            Assert.Equal("B", (string)Assert.Single(Api.Data(Api.Post(Mr + "getAgreementOrders", new { ORDER_NO = "HRXY02" })))["ORD_XY5"]);

            // Rows here are named by hand-built field values, not by a PK read back; the update
            // changes ORDER_NO and ORDER_ITEM themselves.
            var old = new { ORDER_NO = "HRXY01", ORDER_ITEM = "01", ORD_XY5 = "A", ORD_XY6 = "1" };
            var upd = new { ORDER_NO = "HRXY03", ORDER_ITEM = "03", ORD_XY5 = "C", ORD_XY6 = "3" };
            Assert.Equal("1", Upd("updAgreementOrders", old, upd));
            // the production spelling reaches the same table
            Assert.Equal(1, Api.Count("SELECT * FROM TELMEREX.BP_ODER_XY WHERE ORDER_NO = 'HRXY03' AND ORDER_ITEM = '03' AND ORD_XY5 = 'C'"));

            // The delete names the row by the values written in the update.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delAgreementOrders", upd)));
            Assert.Equal(0, Api.Count("SELECT * FROM BP_ODER_XY WHERE ORDER_NO = 'HRXY03'"));
            Api.Sql("DELETE FROM BP_ODER_XY WHERE ORDER_NO LIKE 'HRXY%'");
        }

        [Fact]
        public void AgreementOrders_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM BP_ODER_XY WHERE ORDER_NO LIKE 'HRXZ%'");
            // "HRXZ01234567890123456" is 4 + 17 = 21 characters, one over the limit of 20.
            JObject tooLong = Api.Post(Mr + "addAgreementOrders", new { ORDER_NO = "HRXZ01234567890123456" });
            Assert.Equal("0", Api.Code(tooLong));
            Assert.Equal("订单号长度不可超过20！", Api.Msg(tooLong));

            var a = new { ORDER_NO = "HRXZ01", ORDER_ITEM = "01", ORD_XY5 = "A", ORD_XY6 = "1" };
            // b shares every field with a except ORDER_NO.
            var b = new { ORDER_NO = "HRXZ02", ORDER_ITEM = "01", ORD_XY5 = "A", ORD_XY6 = "1" };
            Api.Post(Mr + "addAgreementOrders", a);
            Api.Post(Mr + "addAgreementOrders", b);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addAgreementOrders", a)));
            // Changing a into b, which exists, gives the key message.
            Assert.Equal("主键数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "updAgreementOrders", new[] { a, b })));
            // a request with no key names no row: it neither empties nor overwrites the table
            Assert.Equal("0", Api.Code(Api.Post(Mr + "delAgreementOrders", new { })));
            Assert.Equal("0", Upd("updAgreementOrders", new { }, a));
            // Had the empty delete removed all rows the count would be 0; had the empty update
            // written a over other rows, rows outside HRXZ would have joined and raised it above
            // 2.
            Assert.Equal(2, Api.Count("SELECT * FROM BP_ODER_XY WHERE ORDER_NO LIKE 'HRXZ%' AND ORD_XY5 = 'A'"));
            // a blank key part names only the row whose part is blank
            var c = new { ORDER_NO = "HRXZ01", ORDER_ITEM = "01", ORD_XY5 = "A" };
            // c is a without ORD_XY6, so its add passes and two HRXZ01 rows exist.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addAgreementOrders", c)));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delAgreementOrders", c)));
            // After deleting c one HRXZ01 row remains: a, whose ORD_XY6 is "1".
            Assert.Equal(1, Api.Count("SELECT * FROM BP_ODER_XY WHERE ORDER_NO = 'HRXZ01'"));
            Api.Sql("DELETE FROM BP_ODER_XY WHERE ORDER_NO LIKE 'HRXZ%'");
        }

        [Fact]
        public void HeadAndTailRuler_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM EP_STD_CROP_LEN WHERE PLT IN ('R1', 'R2')");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addHeadAndTailRuler", new { PLT = "R1", STLGRD = "Q235B", THK_MIN = "10", THK_MAX = "40", BASIC_LEN = "300", SIZE_FL = "1", SLAB_THK = "250" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addHeadAndTailRuler", new { PLT = "R2", STLGRD = "Q345B", THK_MIN = "40", THK_MAX = "80", BASIC_LEN = "350", SIZE_FL = "2", SLAB_THK = "300" })));

            // PLT "R" with SLAB_THK "300" drops R1 at 250 and leaves R2 with STLGRD Q345B.
            Assert.Equal("Q345B", (string)Assert.Single(Api.Data(Api.Post(Mr + "getHeadAndTailRuler", new { PLT = "R", SLAB_THK = "300" })))["STLGRD"]);
            // Without SLAB_THK the partial PLT "R" finds both rows.
            Assert.Equal(2, Api.Data(Api.Post(Mr + "getHeadAndTailRuler", new { PLT = "R" })).Count);

            // The old row is named by all its field values as sent; STLGRD, THK_MIN and BASIC_LEN
            // then change.
            var old = new { PLT = "R1", STLGRD = "Q235B", THK_MIN = "10", THK_MAX = "40", BASIC_LEN = "300", SIZE_FL = "1", SLAB_THK = "250" };
            var upd = new { PLT = "R1", STLGRD = "Q235C", THK_MIN = "12", THK_MAX = "40", BASIC_LEN = "320", SIZE_FL = "1", SLAB_THK = "250" };
            Assert.Equal("1", Upd("updHeadAndTailRuler", old, upd));
            Assert.Equal(1, Api.Count("SELECT * FROM EP_STD_CROP_LEN WHERE PLT = 'R1' AND STLGRD = 'Q235C' AND BASIC_LEN = 320"));

            // The delete names the row by the values written in the update.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delHeadAndTailRuler", upd)));
            Assert.Equal(0, Api.Count("SELECT * FROM EP_STD_CROP_LEN WHERE PLT = 'R1'"));
            Api.Sql("DELETE FROM EP_STD_CROP_LEN WHERE PLT IN ('R1', 'R2')");
        }

        [Fact]
        public void HeadAndTailRuler_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM EP_STD_CROP_LEN WHERE PLT IN ('R3', 'R4')");
            // An empty STLGRD is refused as missing.
            JObject empty = Api.Post(Mr + "addHeadAndTailRuler", new { PLT = "R3", STLGRD = "" });
            Assert.Equal("0", Api.Code(empty));
            Assert.Equal("钢种不可为空且长度不可超过40！", Api.Msg(empty));

            // r3 and r4 carry only three fields and differ in PLT alone.
            var r3 = new { PLT = "R3", STLGRD = "Q235B", THK_MIN = "10" };
            var r4 = new { PLT = "R4", STLGRD = "Q235B", THK_MIN = "10" };
            Api.Post(Mr + "addHeadAndTailRuler", r3);
            Api.Post(Mr + "addHeadAndTailRuler", r4);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addHeadAndTailRuler", r3)));
            // For this table an update onto an existing row gives the same duplicate text as a
            // second add.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "updHeadAndTailRuler", new[] { r3, r4 })));
            // a request with no key names no row: it neither empties nor overwrites the table
            Assert.Equal("0", Api.Code(Api.Post(Mr + "delHeadAndTailRuler", new { })));
            Assert.Equal("0", Upd("updHeadAndTailRuler", new { }, r3));
            // Two Q235B rows remain, R3 and R4 as added.
            Assert.Equal(2, Api.Count("SELECT * FROM EP_STD_CROP_LEN WHERE PLT IN ('R3', 'R4') AND STLGRD = 'Q235B'"));
            Api.Sql("DELETE FROM EP_STD_CROP_LEN WHERE PLT IN ('R3', 'R4')");
        }

        [Fact]
        public void ReplaceableOnWaySteelPlate_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM ONWAY_PLA_FUNGIBLE_SPECI WHERE START_LIBRARY LIKE 'OW%'");
            // SUB_TYPE is sent as the code "C" or "P" on add.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addReplaceableOnWaySteelPlate", new { START_LIBRARY = "OW1", END_LIBRARY = "K2", CUT_ABILITY = "Y", SUB_TYPE = "C" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addReplaceableOnWaySteelPlate", new { START_LIBRARY = "OW3", END_LIBRARY = "K4", CUT_ABILITY = "N", SUB_TYPE = "P" })));

            // START_LIBRARY "OW" finds both rows, while "OW1" below finds only the first.
            Assert.Equal(2, Api.Data(Api.Post(Mr + "getReplaceableOnWaySteelPlate", new { START_LIBRARY = "OW" })).Count);
            JObject old = (JObject)Assert.Single(Api.Data(Api.Post(Mr + "getReplaceableOnWaySteelPlate", new { START_LIBRARY = "OW1" })));
            // The get returns the label for the stored code "C".
            Assert.Equal("完全替代", (string)old["SUB_TYPE"]);

            // The old value is the row as the get returned it, label included; the new value sends
            // a label, which the count below finds stored as 'P'.
            Assert.Equal("1", Upd("updReplaceableOnWaySteelPlate", old, new { START_LIBRARY = "OW5", END_LIBRARY = "K6", SUB_TYPE = "部分替代" }));
            Assert.Equal(1, Api.Count("SELECT * FROM ONWAY_PLA_FUNGIBLE_SPECI WHERE START_LIBRARY = 'OW5' AND END_LIBRARY = 'K6' AND SUB_TYPE = 'P'"));

            // The PK read before the update still names the row after START_LIBRARY became OW5.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delReplaceableOnWaySteelPlate", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM ONWAY_PLA_FUNGIBLE_SPECI WHERE START_LIBRARY = 'OW5'"));
            Api.Sql("DELETE FROM ONWAY_PLA_FUNGIBLE_SPECI WHERE START_LIBRARY LIKE 'OW%'");
        }

        [Fact]
        public void ReplaceableOnWaySteelPlate_RefusesInvalidAndDuplicate()
        {
            Api.Sql("DELETE FROM ONWAY_PLA_FUNGIBLE_SPECI WHERE START_LIBRARY LIKE 'OX%'");
            // "OX123456789" is 11 characters, one over the limit of 10.
            JObject tooLong = Api.Post(Mr + "addReplaceableOnWaySteelPlate", new { START_LIBRARY = "OX123456789", END_LIBRARY = "K2" });
            Assert.Equal("0", Api.Code(tooLong));
            Assert.Equal("起始库不可为空且长度不可超过10！", Api.Msg(tooLong));

            var x = new { START_LIBRARY = "OX1", END_LIBRARY = "K2", CUT_ABILITY = "Y", SUB_TYPE = "C" };
            Api.Post(Mr + "addReplaceableOnWaySteelPlate", x);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addReplaceableOnWaySteelPlate", x)));
            // The first element is x unchanged; the empty END_LIBRARY in the second is refused as
            // missing.
            Assert.Equal("目标库不可为空且长度不可超过10！", Api.Msg(Api.Post(Mr + "updReplaceableOnWaySteelPlate", new[] { x, new { START_LIBRARY = "OX1", END_LIBRARY = "", CUT_ABILITY = "Y", SUB_TYPE = "C" } })));
            Api.Sql("DELETE FROM ONWAY_PLA_FUNGIBLE_SPECI WHERE START_LIBRARY LIKE 'OX%'");
        }

        [Fact]
        public void WarehouseManagement_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM REMA_PLA_SUBSI_WAREH_MANAGE WHERE WAREH_MANAGE_CLASS LIKE 'HRW%'");
            // SUB_KND is sent as a label; after the update the count finds 'P' stored for the
            // partial-substitution label.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addWarehouseManagement", new { WAREH_MANAGE_CLASS = "HRW1", SUB_KND = "完全替代", BEF_DEL_DIFF = "5", AFT_DEL_DIFF = "10", PRIORITY = "1", RATE = "0.9" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addWarehouseManagement", new { WAREH_MANAGE_CLASS = "HRW2", SUB_KND = "部分替代", BEF_DEL_DIFF = "3", AFT_DEL_DIFF = "7", PRIORITY = "2", RATE = "0.8" })));
            // the priority may be left out
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addWarehouseManagement", new { WAREH_MANAGE_CLASS = "HRW4", SUB_KND = "完全替代", BEF_DEL_DIFF = "5", AFT_DEL_DIFF = "10", RATE = "0.9" })));

            // The SUB_KND filter takes the label as well.
            JObject partial = Api.Post(Mr + "getWarehouseManagement", new { SUB_KND = "部分替代" });
            // AFT_DEL_DIFF comes back as the string "7".
            Assert.Equal("7", (string)Api.Row(partial, "WAREH_MANAGE_CLASS", "HRW2")["AFT_DEL_DIFF"]);
            Assert.DoesNotContain(Api.Data(partial).Cast<JObject>(), r => (string)r["WAREH_MANAGE_CLASS"] == "HRW1");

            // old comes from the full-substitution list and carries the PK the delete uses.
            JObject old = Api.Row(Api.Post(Mr + "getWarehouseManagement", new { SUB_KND = "完全替代" }), "WAREH_MANAGE_CLASS", "HRW1");
            // The update renames class HRW1 to HRW3 and fills SPECIAL_RATE, PROC_CD and EXP_DATE,
            // which the adds left out.
            Assert.Equal("1", Upd("updWarehouseManagement", old, new { WAREH_MANAGE_CLASS = "HRW3", SUB_KND = "部分替代", BEF_DEL_DIFF = "6", AFT_DEL_DIFF = "12", PRIORITY = "3", RATE = "0.7", SPECIAL_RATE = "0.5", PROC_CD = "A", EXP_DATE = "20261231" }));
            Assert.Equal(1, Api.Count("SELECT * FROM REMA_PLA_SUBSI_WAREH_MANAGE WHERE WAREH_MANAGE_CLASS = 'HRW3' AND SUB_KND = 'P' AND RATE = 0.7 AND PROC_CD = 'A'"));

            // The PK read before the update reaches the renamed row.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delWarehouseManagement", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM REMA_PLA_SUBSI_WAREH_MANAGE WHERE WAREH_MANAGE_CLASS = 'HRW3'"));
            Api.Sql("DELETE FROM REMA_PLA_SUBSI_WAREH_MANAGE WHERE WAREH_MANAGE_CLASS LIKE 'HRW%'");
        }

        [Fact]
        public void WarehouseManagement_RefusesInvalidFields()
        {
            // This add also lacks RATE, which the update below shows is required, yet the message
            // is about BEF_DEL_DIFF "x", so that field is checked first.
            JObject notNumber = Api.Post(Mr + "addWarehouseManagement", new { WAREH_MANAGE_CLASS = "HRWX", SUB_KND = "完全替代", BEF_DEL_DIFF = "x", AFT_DEL_DIFF = "10", PRIORITY = "1" });
            Assert.Equal("0", Api.Code(notNumber));
            Assert.Equal("最早交货期偏移量不可为空且长度不可超过6或不是数字！", Api.Msg(notNumber));
            var ok = new { WAREH_MANAGE_CLASS = "HRWX", SUB_KND = "完全替代", BEF_DEL_DIFF = "5", AFT_DEL_DIFF = "10", PRIORITY = "1", RATE = "" };
            // Both elements are ok, whose RATE is empty; PRIORITY may be left out, as HRW4 shows,
            // but RATE may not.
            Assert.Equal("替代率不可为空且长度不可超过6或不是数字！", Api.Msg(Api.Post(Mr + "updWarehouseManagement", new[] { ok, ok })));
            Assert.Equal(0, Api.Count("SELECT * FROM REMA_PLA_SUBSI_WAREH_MANAGE WHERE WAREH_MANAGE_CLASS = 'HRWX'"));
        }

        [Fact]
        public void SlabDesign_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM EP_SLABDESIGN WHERE APLY_ITEM LIKE 'HRSD%'");
            // The lookup row is cleared first so the insert below cannot collide with a leftover.
            Api.Sql("DELETE FROM ZP_APLY_ITEM WHERE APLY_ITEM = 'HRSD1'");
            Api.Sql("INSERT INTO ZP_APLY_ITEM (APLY_ITEM, APLY_ITEM_NAME) VALUES ('HRSD1', '板坯设计宽度')");
            // D1 uses HRSD1, which has a ZP_APLY_ITEM row; D2 uses HRSD2, which has none.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addSlabDesign", new { PLT = "D1", APLY_ITEM = "HRSD1", PRC_LINE = "1", APLY_FL = "Y", MINI = "1500", MAXI = "2000" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addSlabDesign", new { PLT = "D2", APLY_ITEM = "HRSD2", PRC_LINE = "2", APLY_FL = "N", MINI = "200", MAXI = "300" })));

            // Both rows were added in this run, so START_TIME today keeps both.
            Assert.Equal(2, Api.Data(Api.Post(Mr + "getSlabDesign", new { PLT = "D", START_TIME = System.DateTime.Today })).Count);
            // The APLY_ITEM filter matches the name stored in ZP_APLY_ITEM, not the code, so only
            // D1 is found; D2 has no name to match.
            JObject old = (JObject)Assert.Single(Api.Data(Api.Post(Mr + "getSlabDesign", new { APLY_ITEM = "板坯设计宽度" })));
            Assert.Equal("D1", (string)old["PLT"]);

            // PRC_LINE changes from 1 to 3, with APLY_FL, MINI and MAXI.
            Assert.Equal("1", Upd("updSlabDesign", old, new { PLT = "D1", APLY_ITEM = "HRSD1", PRC_LINE = "3", APLY_FL = "N", MINI = "1400", MAXI = "2100" }));
            Assert.Equal(1, Api.Count("SELECT * FROM EP_SLABDESIGN WHERE PLT = 'D1' AND PRC_LINE = '3' AND MINI = 1400"));

            // The delete names the row by PLT, APLY_ITEM and the new PRC_LINE 3.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delSlabDesign", new { PLT = "D1", APLY_ITEM = "HRSD1", PRC_LINE = "3" })));
            Assert.Equal(0, Api.Count("SELECT * FROM EP_SLABDESIGN WHERE PLT = 'D1'"));
            Api.Sql("DELETE FROM EP_SLABDESIGN WHERE APLY_ITEM LIKE 'HRSD%'");
            // Removes the lookup row this test inserted.
            Api.Sql("DELETE FROM ZP_APLY_ITEM WHERE APLY_ITEM = 'HRSD1'");
        }

        [Fact]
        public void SlabDesign_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM EP_SLABDESIGN WHERE APLY_ITEM LIKE 'HRSE%'");
            // PRC_LINE "12" is two characters against a limit of one.
            JObject tooLong = Api.Post(Mr + "addSlabDesign", new { PLT = "D3", APLY_ITEM = "HRSE1", PRC_LINE = "12" });
            Assert.Equal("0", Api.Code(tooLong));
            Assert.Equal("机号不可为空且长度不可超过1！", Api.Msg(tooLong));

            var d3 = new { PLT = "D3", APLY_ITEM = "HRSE1", PRC_LINE = "1" };
            var d4 = new { PLT = "D3", APLY_ITEM = "HRSE2", PRC_LINE = "1" };
            Api.Post(Mr + "addSlabDesign", d3);
            Api.Post(Mr + "addSlabDesign", d4);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addSlabDesign", d3)));
            // d4 differs from d3 only in APLY_ITEM; changing d3 into d4 gives the key message.
            Assert.Equal("主键数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "updSlabDesign", new[] { d3, d4 })));
            Api.Sql("DELETE FROM EP_SLABDESIGN WHERE APLY_ITEM LIKE 'HRSE%'");
        }

        [Fact]
        public void RollLenStd_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM EP_ASROLL_LEN_STD WHERE PLT IN ('L1', 'L2')");
            // l1 is kept in a variable because it is also the old value of the update.
            var l1 = new { PLT = "L1", PRC_LINE = "1", THK_MIN = "10", THK_MAX = "40", ASROLL_LEN_MIN = "20000", ASROLL_LEN_MAX = "40000", STLGRD = "Q235B", ASROLL_WID_MIN = "1500", ASROLL_WID_MAX = "2500" };
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addRollLenStd", l1)));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addRollLenStd", new { PLT = "L2", PRC_LINE = "2", THK_MIN = "40", THK_MAX = "80", ASROLL_LEN_MIN = "18000", ASROLL_LEN_MAX = "36000", STLGRD = "Q345B", ASROLL_WID_MIN = "1600", ASROLL_WID_MAX = "2600" })));

            Assert.Equal(2, Api.Data(Api.Post(Mr + "getRollLenStd", new { PLT = "L" })).Count);
            // STLGRD "Q345" matches partially: it finds Q345B and not Q235B.
            Assert.Equal("L2", (string)Assert.Single(Api.Data(Api.Post(Mr + "getRollLenStd", new { PLT = "L", STLGRD = "Q345" })))["PLT"]);

            var upd = new { PLT = "L1", PRC_LINE = "1", THK_MIN = "12", THK_MAX = "42", ASROLL_LEN_MIN = "21000", ASROLL_LEN_MAX = "41000", STLGRD = "Q235C", ASROLL_WID_MIN = "1500", ASROLL_WID_MAX = "2500" };
            Assert.Equal("1", Upd("updRollLenStd", l1, upd));
            // UPD_DATE IS NOT NULL shows that the update stamps an update date.
            Assert.Equal(1, Api.Count("SELECT * FROM EP_ASROLL_LEN_STD WHERE PLT = 'L1' AND STLGRD = 'Q235C' AND ASROLL_LEN_MIN = 21000 AND UPD_DATE IS NOT NULL"));

            // The delete names the row by the values of upd.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delRollLenStd", upd)));
            Assert.Equal(0, Api.Count("SELECT * FROM EP_ASROLL_LEN_STD WHERE PLT = 'L1'"));
            Api.Sql("DELETE FROM EP_ASROLL_LEN_STD WHERE PLT IN ('L1', 'L2')");
        }

        [Fact]
        public void RollLenStd_TimeWindowFindsOnlyTheRowInsertedInIt()
        {
            Api.Sql("DELETE FROM EP_ASROLL_LEN_STD WHERE PLT IN ('L5', 'L6')");
            // These adds leave out ASROLL_LEN_MIN and ASROLL_LEN_MAX; finding L6 below shows such
            // a row is stored.
            Api.Post(Mr + "addRollLenStd", new { PLT = "L5", PRC_LINE = "1", THK_MIN = "10", THK_MAX = "40", STLGRD = "Q235B", ASROLL_WID_MIN = "1500", ASROLL_WID_MAX = "2500" });
            Api.Post(Mr + "addRollLenStd", new { PLT = "L6", PRC_LINE = "2", THK_MIN = "40", THK_MAX = "80", STLGRD = "Q345B", ASROLL_WID_MIN = "1600", ASROLL_WID_MAX = "2600" });
            // L6's insert stamp moves to a fixed day inside the window; L5 keeps the stamp of this
            // run, which the window leaves out as long as END_TIME lies before today.
            Api.Sql("UPDATE EP_ASROLL_LEN_STD SET INS_DATE = '20250101', INS_TIME = '080000' WHERE PLT = 'L6'");
            // START_TIME and END_TIME go out as ISO strings here, where other tests send DateTime
            // values.
            JObject found = Api.Post(Mr + "getRollLenStd", new { PLT = "L", START_TIME = "2024-12-31T00:00:00", END_TIME = "2025-06-30T00:00:00" });
            Assert.Equal("L6", (string)Assert.Single(Api.Data(found))["PLT"]);
            Api.Sql("DELETE FROM EP_ASROLL_LEN_STD WHERE PLT IN ('L5', 'L6')");
        }

        [Fact]
        public void RollLenStd_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM EP_ASROLL_LEN_STD WHERE PLT IN ('L3', 'L4')");
            // The non-numeric THK_MIN "abc" is refused with code "0".
            JObject notNumber = Api.Post(Mr + "addRollLenStd", new { PLT = "L3", PRC_LINE = "1", THK_MIN = "abc" });
            Assert.Equal("0", Api.Code(notNumber));
            Assert.Equal("厚度下限值 不可为空且长度不可超过6或不是数字！", Api.Msg(notNumber));

            var l3 = new { PLT = "L3", PRC_LINE = "1", THK_MIN = "10", THK_MAX = "40", STLGRD = "Q235B", ASROLL_WID_MIN = "1500", ASROLL_WID_MAX = "2500" };
            // l3 and l4 differ in PLT only.
            var l4 = new { PLT = "L4", PRC_LINE = "1", THK_MIN = "10", THK_MAX = "40", STLGRD = "Q235B", ASROLL_WID_MIN = "1500", ASROLL_WID_MAX = "2500" };
            Api.Post(Mr + "addRollLenStd", l3);
            Api.Post(Mr + "addRollLenStd", l4);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addRollLenStd", l3)));
            // As in HeadAndTailRuler, an update onto an existing row gives the duplicate add text.
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "updRollLenStd", new[] { l3, l4 })));
            Api.Sql("DELETE FROM EP_ASROLL_LEN_STD WHERE PLT IN ('L3', 'L4')");
        }

        [Fact]
        public void ThkToler_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM THK_TOLER_INTER WHERE PLT IN ('K1', 'K2', 'K3')");
            // add stamps no insert time; the client may send one, and the get filters by it
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addThkToler", new { PLT = "K1", INTER_RANGE = "5", LOWER_LIMIT_EXCEEDING = "0.3", THK_MAX = "40", THK_MIN = "10", INS_DATE = "20251201", INS_TIME = "080000" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addThkToler", new { PLT = "K2", INTER_RANGE = "8", LOWER_LIMIT_EXCEEDING = "0.5", THK_MAX = "80", THK_MIN = "40", INS_DATE = "20240601", INS_TIME = "080000" })));

            // The get with no filters may return rows besides K1 and K2, so only PLT values
            // starting with K are counted.
            Assert.Equal(2, Api.Data(Api.Post(Mr + "getThkToler", new { })).Count(r => ((string)r["PLT"]).StartsWith("K")));
            // The START_TIME to END_TIME window covers K2's INS_DATE and not K1's.
            JArray of2024 = Api.Data(Api.Post(Mr + "getThkToler", new { START_TIME = new System.DateTime(2024, 1, 1), END_TIME = new System.DateTime(2024, 12, 31) }));
            // Rows whose PLT does not start with K are skipped before a single match is required.
            JObject old = (JObject)Assert.Single(of2024, r => ((string)r["PLT"]).StartsWith("K"));
            Assert.Equal("K2", (string)old["PLT"]);

            // PLT changes from K2 to K3 along with INTER_RANGE and both limits.
            Assert.Equal("1", Upd("updThkToler", old, new { PLT = "K3", INTER_RANGE = "6", LOWER_LIMIT_EXCEEDING = "0.4", THK_MAX = "85", THK_MIN = "45" }));
            Assert.Equal(1, Api.Count("SELECT * FROM THK_TOLER_INTER WHERE PLT = 'K3' AND INTER_RANGE = 6 AND THK_MAX = 85"));

            // The PK is sent as an int here, where other tables send a string; read before the
            // update, it still names the row.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delThkToler", new { PK = (int)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM THK_TOLER_INTER WHERE PLT = 'K3'"));
            Api.Sql("DELETE FROM THK_TOLER_INTER WHERE PLT IN ('K1', 'K2', 'K3')");
        }

        [Fact]
        public void ThkToler_RefusesInvalidFields()
        {
            // INTER_RANGE "1234" is four characters, one over the limit of three.
            JObject tooLong = Api.Post(Mr + "addThkToler", new { PLT = "K4", INTER_RANGE = "1234" });
            Assert.Equal("0", Api.Code(tooLong));
            Assert.Equal("交集范围不可为空且是长度不超过3的数字！", Api.Msg(tooLong));
            // The first element is valid; the empty PLT in the second is refused.
            Assert.Equal("工厂不可为空且长度不可超过2！", Api.Msg(Api.Post(Mr + "updThkToler", new[] { new { PLT = "K4", INTER_RANGE = "5" }, new { PLT = "", INTER_RANGE = "5" } })));
            Assert.Equal(0, Api.Count("SELECT * FROM THK_TOLER_INTER WHERE PLT = 'K4'"));
        }

        [Fact]
        public void SpreFactMax_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM SPRE_FACT_MAX_GRID WHERE PLT IN ('F1', 'F2')");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addSpreFactMax", new { PLT = "F1", THK_MIN = "10", THK_MAX = "40", SPRE_FACT_MAX = "1.5" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addSpreFactMax", new { PLT = "F2", THK_MIN = "40", THK_MAX = "80", SPRE_FACT_MAX = "2.2" })));

            Assert.Equal(2, Api.Data(Api.Post(Mr + "getSpreFactMax", new { PLT = "F" })).Count);
            // START_SPRE_FACT_MAX is a lower bound: 2 drops F1 at 1.5 and keeps F2 at 2.2.
            Assert.Equal("F2", (string)Assert.Single(Api.Data(Api.Post(Mr + "getSpreFactMax", new { PLT = "F", START_SPRE_FACT_MAX = "2" })))["PLT"]);
            // Row takes the F1 row, PK included, for the update and the delete.
            JObject old = Api.Row(Api.Post(Mr + "getSpreFactMax", new { PLT = "F1" }), "PLT", "F1");

            // THK_MIN goes from 10 to 12, THK_MAX from 40 to 42 and SPRE_FACT_MAX from 1.5 to 1.6.
            Assert.Equal("1", Upd("updSpreFactMax", old, new { PLT = "F1", THK_MIN = "12", THK_MAX = "42", SPRE_FACT_MAX = "1.6" }));
            Assert.Equal(1, Api.Count("SELECT * FROM SPRE_FACT_MAX_GRID WHERE PLT = 'F1' AND THK_MIN = 12 AND SPRE_FACT_MAX = 1.6"));

            // The PK read before the update still names the row.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delSpreFactMax", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM SPRE_FACT_MAX_GRID WHERE PLT = 'F1'"));
            Api.Sql("DELETE FROM SPRE_FACT_MAX_GRID WHERE PLT IN ('F1', 'F2')");
        }

        [Fact]
        public void SpreFactMax_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM SPRE_FACT_MAX_GRID WHERE PLT IN ('F3', 'F4')");
            // "12345" is five characters, one over the limit of four.
            JObject tooLong = Api.Post(Mr + "addSpreFactMax", new { PLT = "F3", SPRE_FACT_MAX = "12345" });
            Assert.Equal("0", Api.Code(tooLong));
            Assert.Equal("允许最大宽展系数是长度不可超过4的数字！", Api.Msg(tooLong));

            var f3 = new { PLT = "F3", THK_MIN = "10", THK_MAX = "40", SPRE_FACT_MAX = "1.5" };
            var f4 = new { PLT = "F4", THK_MIN = "10", THK_MAX = "40", SPRE_FACT_MAX = "1.5" };
            Api.Post(Mr + "addSpreFactMax", f3);
            Api.Post(Mr + "addSpreFactMax", f4);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "addSpreFactMax", f3)));
            // f3 and f4 differ only in PLT; the collision gets the same-data message, as in
            // SlabDefinition and SubThickLimit.
            Assert.Equal("相同数据已存在，请确认后重试！", Api.Msg(Api.Post(Mr + "updSpreFactMax", new[] { f3, f4 })));
            Api.Sql("DELETE FROM SPRE_FACT_MAX_GRID WHERE PLT IN ('F3', 'F4')");
        }
    }
}
