using Newtonsoft.Json.Linq;
using Xunit;

namespace IPD.Tests
{
    public class BasicCodeTests
    {
        private const string Mr = "ipd/ipdMr/basic/";

        [Fact]
        public void BasicCodeMaster_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM ZP_CD_MASTER WHERE CD_MANA_NO LIKE 'TM%'");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addBasicCodeMaster", new { CD_MANA_NO = "TM1", CD_MANA_NAME = "甲", CD_LEN = "3" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addBasicCodeMaster", new { CD_MANA_NO = "TM2", CD_MANA_NAME = "乙" })));

            // QueryArgs matches the name, so only TM1 ("甲") is returned.
            JArray rows = (JArray)Api.Post(Mr + "getBasicCodeMaster", new { QueryArgs = "甲" })["data"];
            Assert.Single(rows);
            Assert.Equal("TM1", (string)rows[0]["CD_MANA_NO"]);
            // The INS_DATE text must start with today in yyyy/M/d. A run that crosses midnight
            // between the add and this check fails here.
            Assert.StartsWith(System.DateTime.Now.ToString("yyyy/M/d"), (string)rows[0]["INS_DATE"]);

            // Renames TM1 to TM3 and sets its name in the same update.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updBasicCodeMaster", new[] { new { CD_MANA_NO = "TM1", CD_MANA_NAME = "甲" }, new { CD_MANA_NO = "TM3", CD_MANA_NAME = "丙" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM ZP_CD_MASTER WHERE CD_MANA_NO = 'TM3' AND CD_MANA_NAME = '丙'"));

            Assert.Equal("1", Api.Code(Api.Post(Mr + "delBasicCodeMaster", new { CD_MANA_NO = "TM2" })));
            Assert.Equal(0, Api.Count("SELECT * FROM ZP_CD_MASTER WHERE CD_MANA_NO = 'TM2'"));
            Api.Sql("DELETE FROM ZP_CD_MASTER WHERE CD_MANA_NO LIKE 'TM%'");
        }

        [Fact]
        public void BasicCodeMaster_RefusesEmptyDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM ZP_CD_MASTER WHERE CD_MANA_NO LIKE 'TR%'");
            JObject empty = Api.Post(Mr + "addBasicCodeMaster", new { CD_MANA_NO = "" });
            Assert.Equal("0", Api.Code(empty));
            Assert.Equal("代码项目不可为空！", (string)empty["msg"]);
            // A CD_LEN that is not a number is refused even with a valid code item.
            Assert.Equal("0", Api.Code(Api.Post(Mr + "addBasicCodeMaster", new { CD_MANA_NO = "TR1", CD_LEN = "x" })));

            Api.Post(Mr + "addBasicCodeMaster", new { CD_MANA_NO = "TR1" });
            Api.Post(Mr + "addBasicCodeMaster", new { CD_MANA_NO = "TR2" });
            Assert.Equal("代码项目已存在，请确认后重试！", (string)Api.Post(Mr + "addBasicCodeMaster", new { CD_MANA_NO = "TR1" })["msg"]);
            // Renaming TR1 to TR2, which already exists, is refused.
            Assert.Equal("0", Api.Code(Api.Post(Mr + "updBasicCodeMaster", new[] { new { CD_MANA_NO = "TR1" }, new { CD_MANA_NO = "TR2" } })));
            Api.Sql("DELETE FROM ZP_CD_MASTER WHERE CD_MANA_NO LIKE 'TR%'");
        }

        [Fact]
        public void BasicCodeMaster_UpdAndDelCarryTheCodes()
        {
            Api.Sql("DELETE FROM ZP_CD_MASTER WHERE CD_MANA_NO LIKE 'TC%'");
            Api.Sql("DELETE FROM ZP_CD WHERE CD_MANA_NO LIKE 'TC%'");
            Api.Post(Mr + "addBasicCodeMaster", new { CD_MANA_NO = "TC1" });
            Api.Post(Mr + "addBasicCode", new { CD_MANA_NO = "TC1", CD = "A" });
            // Renaming the master must move its ZP_CD rows to TC2 as well, and deleting TC2 must
            // remove them.
            Api.Post(Mr + "updBasicCodeMaster", new[] { new { CD_MANA_NO = "TC1" }, new { CD_MANA_NO = "TC2" } });
            Assert.Equal(1, Api.Count("SELECT * FROM ZP_CD WHERE CD_MANA_NO = 'TC2'"));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delBasicCodeMaster", new { CD_MANA_NO = "TC2" })));
            Assert.Equal(0, Api.Count("SELECT * FROM ZP_CD WHERE CD_MANA_NO = 'TC2'"));
        }

        [Fact]
        public void BasicCode_AddGetListUpdDel()
        {
            Api.Sql("DELETE FROM ZP_CD WHERE CD_MANA_NO = 'TB1'");
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addBasicCode", new { CD_MANA_NO = "TB1", CD = "A1", CD_NAME = "甲" })));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "addBasicCode", new { CD_MANA_NO = "TB1", CD = "B1", CD_NAME = "乙" })));

            Assert.Equal(2, ((JArray)Api.Post(Mr + "getBasicCode", new { CD_MANA_NO = "TB1" })["data"]).Count);
            JArray one = (JArray)Api.Post(Mr + "getBasicCode", new { CD_MANA_NO = "TB1", QueryArgs = "乙" })["data"];
            Assert.Equal("B1", (string)Assert.Single(one)["CD"]);
            // getBasicCodeList reads CD_MANA_NO from the query string and takes no body. It
            // answers with a bare array, which Api.Post cannot parse.
            string list = Api.Client.PostAsync("http://localhost/" + Mr + "getBasicCodeList?CD_MANA_NO=TB1", null).Result.Content.ReadAsStringAsync().Result;
            Assert.Equal(2, JArray.Parse(list).Count);

            Assert.Equal("1", Api.Code(Api.Post(Mr + "updBasicCode", new[] { new { CD_MANA_NO = "TB1", CD = "A1" }, new { CD_MANA_NO = "TB1", CD = "C1" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM ZP_CD WHERE CD_MANA_NO = 'TB1' AND CD = 'C1'"));
            Assert.Equal("1", Api.Code(Api.Post(Mr + "delBasicCode", new { CD_MANA_NO = "TB1", CD = "C1" })));
            Assert.Equal(1, Api.Count("SELECT * FROM ZP_CD WHERE CD_MANA_NO = 'TB1'"));
            Api.Sql("DELETE FROM ZP_CD WHERE CD_MANA_NO = 'TB1'");
        }

        [Fact]
        public void BasicCode_RefusesEmptyDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM ZP_CD WHERE CD_MANA_NO IN ('TD1', 'TD2')");
            // CD may not be empty and holds at most 15 characters.
            JObject empty = Api.Post(Mr + "addBasicCode", new { CD_MANA_NO = "TD1", CD = "" });
            Assert.Equal("代码不可为空且长度不可超过15！", (string)empty["msg"]);
            Api.Post(Mr + "addBasicCode", new { CD_MANA_NO = "TD1", CD = "A" });
            Api.Post(Mr + "addBasicCode", new { CD_MANA_NO = "TD1", CD = "B" });
            Assert.Equal("0", Api.Code(Api.Post(Mr + "addBasicCode", new { CD_MANA_NO = "TD1", CD = "A" })));
            // The answer is not used; this call makes TD1 the group last queried before the
            // collision check below.
            Api.Post(Mr + "getBasicCode", new { CD_MANA_NO = "TD1" });
            Assert.Equal("0", Api.Code(Api.Post(Mr + "updBasicCode", new[] { new { CD_MANA_NO = "TD1", CD = "A" }, new { CD_MANA_NO = "TD1", CD = "B" } })));
            // the check reads the code group of the row, not the one last queried
            Api.Post(Mr + "addBasicCode", new { CD_MANA_NO = "TD2", CD = "C" });
            Api.Post(Mr + "getBasicCode", new { CD_MANA_NO = "TD2" });
            // C exists only under TD2, so renaming TD1's A to C is allowed while TD2 is the group
            // last queried.
            Assert.Equal("1", Api.Code(Api.Post(Mr + "updBasicCode", new[] { new { CD_MANA_NO = "TD1", CD = "A" }, new { CD_MANA_NO = "TD1", CD = "C" } })));
            Api.Sql("DELETE FROM ZP_CD WHERE CD_MANA_NO IN ('TD1', 'TD2')");
        }
    }
}
