using Newtonsoft.Json.Linq;
using Xunit;

namespace IPD.Tests
{
    /// <summary>Steelmaking standards (ipd/ipdMr/stdMgt/…): add two rows, get and narrow, update, delete; then the refusals.</summary>
    public class SteelmakingStdTests
    {
        private const string Std = "ipd/ipdMr/stdMgt/";

        private static JArray Data(string route, object body)
        {
            return (JArray)Api.Post(Std + route, body)["data"];
        }

        [Fact]
        public void MoldLife_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM MOLD_LIFE WHERE DURATION LIKE 'ML%'");
            Assert.Equal("1", Api.Code(Api.Post(Std + "addMoldLife", new { PRC_LINE = "1", SECTION_THICK = "250", REPLACE_TIME = "3", DURATION = "ML1" })));
            Assert.Equal("1", Api.Code(Api.Post(Std + "addMoldLife", new { PRC_LINE = "2", SECTION_THICK = "300", REPLACE_TIME = "4", DURATION = "ML2" })));
            Assert.Equal(2, Data("getMoldLife", new { DURATION = "ML" }).Count);
            JObject old = (JObject)Assert.Single(Data("getMoldLife", new { DURATION = "ML", START_SECTION_THICK = "260" }));
            Assert.Equal("ML2", (string)old["DURATION"]);

            Assert.Equal("1", Api.Code(Api.Post(Std + "updMoldLife", new object[] { old, new { PRC_LINE = "3", SECTION_THICK = "320", REPLACE_TIME = "5", DURATION = "ML3" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM MOLD_LIFE WHERE DURATION = 'ML3' AND PRC_LINE = '3' AND UPD_DATE IS NOT NULL"));
            Assert.Equal("1", Api.Code(Api.Post(Std + "delMoldLife", new { PK = (string)old["PK"] })));
            Assert.Equal(0, Api.Count("SELECT * FROM MOLD_LIFE WHERE DURATION = 'ML3'"));
            Api.Sql("DELETE FROM MOLD_LIFE WHERE DURATION LIKE 'ML%'");
        }

        [Fact]
        public void MoldLife_RefusesInvalidAndDuplicate()
        {
            Api.Sql("DELETE FROM MOLD_LIFE WHERE DURATION LIKE 'MR%'");
            JObject longLine = Api.Post(Std + "addMoldLife", new { PRC_LINE = "12", SECTION_THICK = "250", REPLACE_TIME = "3", DURATION = "MR1" });
            Assert.Equal("0", Api.Code(longLine));
            Assert.Equal("机号不可为空且长度不可超过1！", Api.Msg(longLine));
            Assert.Equal("结晶器断面厚度不可为空长度不可超过6且必须是数字！", Api.Msg(Api.Post(Std + "addMoldLife", new { PRC_LINE = "1", SECTION_THICK = "x", REPLACE_TIME = "3", DURATION = "MR1" })));
            var row = new { PRC_LINE = "1", SECTION_THICK = "250", REPLACE_TIME = "3", DURATION = "MR1" };
            Api.Post(Std + "addMoldLife", row);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "addMoldLife", row)));
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "updMoldLife", new[] { row, row })));
            Api.Sql("DELETE FROM MOLD_LIFE WHERE DURATION LIKE 'MR%'");
        }

        [Fact]
        public void SteelmakingCycle_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM EP_SMS_TTT WHERE PLT = 'S1'");
            Assert.Equal("1", Api.Code(Api.Post(Std + "addSteelmakingCycle", new { PLT = "S1", PRC = "BF", PRC_LINE = "1", STLGRD_GRP = "G1", NEED_TME = "30" })));
            Assert.Equal("1", Api.Code(Api.Post(Std + "addSteelmakingCycle", new { PLT = "S1", PRC = "LF", PRC_LINE = "2", STLGRD_GRP = "G2", NEED_TME = "45" })));
            Assert.Equal(2, Data("getSteelmakingCycle", new { PLT = "S1" }).Count);
            Assert.Equal("G2", (string)Assert.Single(Data("getSteelmakingCycle", new { PLT = "S1", PRC = "LF" }))["STLGRD_GRP"]);

            var old = new { PLT = "S1", PRC = "BF", PRC_LINE = "1", STLGRD_GRP = "G1" };
            var upd = new { PLT = "S1", PRC = "BF", PRC_LINE = "3", STLGRD_GRP = "G1", NEED_TME = "35" };
            Assert.Equal("1", Api.Code(Api.Post(Std + "updSteelmakingCycle", new object[] { old, upd })));
            Assert.Equal(1, Api.Count("SELECT * FROM EP_SMS_TTT WHERE PLT = 'S1' AND PRC_LINE = '3' AND NEED_TME = 35"));
            Assert.Equal("1", Api.Code(Api.Post(Std + "delSteelmakingCycle", upd)));
            Assert.Equal(0, Api.Count("SELECT * FROM EP_SMS_TTT WHERE PLT = 'S1' AND PRC = 'BF'"));
            Api.Sql("DELETE FROM EP_SMS_TTT WHERE PLT = 'S1'");
        }

        [Fact]
        public void SteelmakingCycle_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM EP_SMS_TTT WHERE PLT = 'S2'");
            JObject longTime = Api.Post(Std + "addSteelmakingCycle", new { PLT = "S2", PRC = "BF", PRC_LINE = "1", STLGRD_GRP = "G1", NEED_TME = "12345" });
            Assert.Equal("0", Api.Code(longTime));
            Assert.Equal("需要时间长度不可超过4或不是数字！", Api.Msg(longTime));
            Assert.Equal("工厂不可为空且长度不可超过2！", Api.Msg(Api.Post(Std + "addSteelmakingCycle", new { PLT = "" })));
            var g1 = new { PLT = "S2", PRC = "BF", PRC_LINE = "1", STLGRD_GRP = "G1", NEED_TME = "30" };
            var g2 = new { PLT = "S2", PRC = "BF", PRC_LINE = "1", STLGRD_GRP = "G2", NEED_TME = "30" };
            Api.Post(Std + "addSteelmakingCycle", g1);
            Api.Post(Std + "addSteelmakingCycle", g2);
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "addSteelmakingCycle", g1)));
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "updSteelmakingCycle", new[] { g1, g2 })));
            Assert.Equal("数组类型参数不一致,应为2！", Api.Msg(Api.Post(Std + "updSteelmakingCycle", new[] { g1 })));
            Api.Sql("DELETE FROM EP_SMS_TTT WHERE PLT = 'S2'");
        }
    }
}
