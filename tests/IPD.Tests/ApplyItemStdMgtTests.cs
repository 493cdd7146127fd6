/*
 * Drives the hot-roll apply-item and standard-limit endpoints through Api. Each test first deletes
 * rows carrying its own marker (TA, TX, TAI, plants starting with R), so rows left by a failed
 * earlier run do not break it. It then adds, reads back, updates and deletes, and checks the table
 * with direct SQL. The refusal tests check the message for a bad field, a repeated add and an
 * update onto a key that already exists.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace IPD.Tests
{
    public class ApplyItemStdMgtTests
    {
        private const string Hr = "ipd/ipdMr/hotRoll/";

        /// <summary>
        /// Builds one standard-limit row in which only plant, line and upper limit vary, and every
        /// row names the apply item TAI.
        /// </summary>
        private static object Limit(string plt, string line, string maxi)
        {
            return new { PLT = plt, PRC_LINE = line, APLY_ITEM = "TAI", PROD_THK_MIN = "10", PROD_THK_MAX = "20.5", MINI = "6000", MAXI = maxi, IF_HOT = "N" };
        }

        [Fact]
        public void ApplyItem_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM ZP_APLY_ITEM WHERE APLY_ITEM LIKE 'TA%'");
            Assert.Equal("1", Api.Code(Api.Post(Hr + "addApplyItem", new { APLY_ITEM = "TA1", SEQ = "1", APLY_ITEM_NAME = "定尺" })));
            Assert.Equal("1", Api.Code(Api.Post(Hr + "addApplyItem", new { APLY_ITEM = "TA2", SEQ = "7", APLY_ITEM_NAME = "剪切" })));

            // With SEQ 1 for TA1 and 7 for TA2, the range 5 to 9 leaves only TA2.
            JArray rows = (JArray)Api.Post(Hr + "getApplyItem", new { APLY_ITEM = "TA", START_SEQ = "5", END_SEQ = "9" })["data"];
            Assert.Equal("TA2", (string)Assert.Single(rows)["APLY_ITEM"]);

            // The body is a pair, the row as it stands and then its new values, so TA2 becomes TA3
            // with SEQ 8.
            Assert.Equal("1", Api.Code(Api.Post(Hr + "updApplyItem", new[] { new { APLY_ITEM = "TA2", SEQ = "7" }, new { APLY_ITEM = "TA3", SEQ = "8" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM ZP_APLY_ITEM WHERE APLY_ITEM = 'TA3' AND SEQ = 8"));
            Assert.Equal("1", Api.Code(Api.Post(Hr + "delApplyItem", new { APLY_ITEM = "TA3" })));
            // After TA3 is deleted, only TA1 is left of the rows added.
            Assert.Equal(1, Api.Count("SELECT * FROM ZP_APLY_ITEM WHERE APLY_ITEM LIKE 'TA%'"));
            Api.Sql("DELETE FROM ZP_APLY_ITEM WHERE APLY_ITEM LIKE 'TA%'");
        }

        [Fact]
        public void ApplyItem_RefusesBadFieldDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM ZP_APLY_ITEM WHERE APLY_ITEM LIKE 'TX%'");
            Assert.Equal("顺序是长度不可超过6的数字！", (string)Api.Post(Hr + "addApplyItem", new { APLY_ITEM = "TX1", SEQ = "x" })["msg"]);
            Api.Post(Hr + "addApplyItem", new { APLY_ITEM = "TX1" });
            Api.Post(Hr + "addApplyItem", new { APLY_ITEM = "TX2" });
            // TX1 was added above, so adding it again gives code 0.
            Assert.Equal("0", Api.Code(Api.Post(Hr + "addApplyItem", new { APLY_ITEM = "TX1" })));
            // Renaming TX2 to TX1 would give two rows the key TX1.
            Assert.Equal("主键数据已存在，请确认后重试！", (string)Api.Post(Hr + "updApplyItem", new[] { new { APLY_ITEM = "TX2" }, new { APLY_ITEM = "TX1" } })["msg"]);
            Api.Sql("DELETE FROM ZP_APLY_ITEM WHERE APLY_ITEM LIKE 'TX%'");
        }

        [Fact]
        public void StdMgt_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM EP_PLATELEN_M WHERE APLY_ITEM = 'TAI'");
            Api.Sql("DELETE FROM ZP_APLY_ITEM WHERE APLY_ITEM = 'TAI'");
            // The item is added with the name 测试定尺 so the lookups below can match on it.
            Api.Post(Hr + "addApplyItem", new { APLY_ITEM = "TAI", APLY_ITEM_NAME = "测试定尺" });
            Assert.Equal("1", Api.Code(Api.Post(Hr + "addstdmgtinfos", Limit("T1", "1", "12000"))));
            Assert.Equal("1", Api.Code(Api.Post(Hr + "addstdmgtinfos", Limit("T2", "2", "12000"))));

            JArray rows = (JArray)Api.Post(Hr + "getstdmgtinfos", new { PLT = "T2", CD_NAME = "测试" })["data"];
            Assert.Equal("20.5", (string)Assert.Single(rows)["PROD_THK_MAX"]);
            // The APLY_ITEM filter is given the item's name, not its code, and both the T1 and T2
            // rows come back.
            Assert.Equal(2, ((JArray)Api.Post(Hr + "getstdmgtinfos", new { APLY_ITEM = "测试定尺" })["data"]).Count);
            Assert.Empty((JArray)Api.Post(Hr + "getstdmgtinfos", new { APLY_ITEM = "没有的定尺" })["data"]);

            Assert.Equal("1", Api.Code(Api.Post(Hr + "uptstdmgtinfos", new[] { Limit("T2", "2", "12000"), Limit("T2", "3", "11000") })));
            Assert.Equal(1, Api.Count("SELECT * FROM EP_PLATELEN_M WHERE PLT = 'T2' AND PRC_LINE = '3' AND MAXI = 11000"));
            Assert.Equal("1", Api.Code(Api.Post(Hr + "delstdmgtinfos", Limit("T2", "3", "11000"))));
            Assert.Equal(1, Api.Count("SELECT * FROM EP_PLATELEN_M WHERE APLY_ITEM = 'TAI'"));
            Api.Sql("DELETE FROM EP_PLATELEN_M WHERE APLY_ITEM = 'TAI'");
            Api.Sql("DELETE FROM ZP_APLY_ITEM WHERE APLY_ITEM = 'TAI'");
        }

        [Fact]
        public void StdMgt_RefusesBadFieldDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM EP_PLATELEN_M WHERE APLY_ITEM = 'TAI' AND PLT LIKE 'R%'");
            // An empty plant is refused; in the next call MAXI "x" is refused as not a number.
            Assert.Equal("工厂不可为空且长度不可超过2！", (string)Api.Post(Hr + "addstdmgtinfos", Limit("", "1", "1"))["msg"]);
            Assert.Equal("上限是不可为空的数字且长度不可超过9！", (string)Api.Post(Hr + "addstdmgtinfos", Limit("R1", "1", "x"))["msg"]);
            Api.Post(Hr + "addstdmgtinfos", Limit("R1", "1", "100"));
            Api.Post(Hr + "addstdmgtinfos", Limit("R2", "1", "100"));
            Assert.Equal("0", Api.Code(Api.Post(Hr + "addstdmgtinfos", Limit("R1", "1", "100"))));
            // Moving R2 onto R1's plant, line and item collides with the row added above.
            Assert.Equal("数据已存在，请确认后重试！", (string)Api.Post(Hr + "uptstdmgtinfos", new[] { Limit("R2", "1", "100"), Limit("R1", "1", "100") })["msg"]);
            Api.Sql("DELETE FROM EP_PLATELEN_M WHERE APLY_ITEM = 'TAI' AND PLT LIKE 'R%'");
        }
    }
}
