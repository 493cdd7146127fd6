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

        [Fact]
        public void MultiGroupFurnace_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM CP_TELMEREX_CHMC_NEW WHERE STLGRD LIKE 'MGF%'");
            Api.Sql("DELETE FROM QP_TELMEREX_CHMC WHERE STLGRD = 'MGF1'");
            Api.Sql("INSERT INTO QP_TELMEREX_CHMC (STLGRD, STEEL_GRD_DETAIL) VALUES ('MGF1', '合炉钢')");
            Assert.Equal("1", Api.Code(Api.Post(Std + "addMultiGroupFurnace", new { STLGRD = "MGF1", STLGRD_GRP = "MGA", STL_SEQ = "1", STLGRD_FL = "N" })));
            Assert.Equal("1", Api.Code(Api.Post(Std + "addMultiGroupFurnace", new { STLGRD = "MGF2", STLGRD_GRP = "MGB", STL_SEQ = "2", STLGRD_FL = "H" })));
            Assert.Equal(2, Data("getMultiGroupFurnace", new { STLGRD = "MGF" }).Count);
            JObject one = (JObject)Assert.Single(Data("getMultiGroupFurnace", new { STLGRD = "MGF", STLGRD_GRP = "MGA", STEEL_GRD_DETAIL = "合炉" }));
            Assert.Equal("MGF1", (string)one["STLGRD"]);

            Assert.Equal("1", Api.Code(Api.Post(Std + "updMultiGroupFurnace", new object[] { one, new { STLGRD = "MGF3", STLGRD_GRP = "MGA", STL_SEQ = "3", STLGRD_FL = "H" } })));
            Assert.Equal(1, Api.Count("SELECT * FROM CP_TELMEREX_CHMC_NEW WHERE STLGRD = 'MGF3' AND STL_SEQ = 3 AND UPD_DATE IS NOT NULL"));
            Assert.Equal("1", Api.Code(Api.Post(Std + "delMultiGroupFurnace", new { STLGRD = "MGF3" })));
            Assert.Equal(0, Api.Count("SELECT * FROM CP_TELMEREX_CHMC_NEW WHERE STLGRD = 'MGF3'"));
            Api.Sql("DELETE FROM CP_TELMEREX_CHMC_NEW WHERE STLGRD LIKE 'MGF%'");
            Api.Sql("DELETE FROM QP_TELMEREX_CHMC WHERE STLGRD = 'MGF1'");
        }

        [Fact]
        public void MultiGroupFurnace_RefusesInvalidDuplicateAndCollision()
        {
            Api.Sql("DELETE FROM CP_TELMEREX_CHMC_NEW WHERE STLGRD LIKE 'MGR%'");
            JObject longGrade = Api.Post(Std + "addMultiGroupFurnace", new { STLGRD = "MGR123456789" });
            Assert.Equal("0", Api.Code(longGrade));
            Assert.Equal("钢种长度不可超过11！", Api.Msg(longGrade));
            Assert.Equal("是否在用只能是 N 或 H ！", Api.Msg(Api.Post(Std + "addMultiGroupFurnace", new { STLGRD = "MGR1", STLGRD_FL = "X" })));
            Api.Post(Std + "addMultiGroupFurnace", new { STLGRD = "MGR1" });
            Api.Post(Std + "addMultiGroupFurnace", new { STLGRD = "MGR2" });
            Assert.Equal("主键数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "addMultiGroupFurnace", new { STLGRD = "MGR1" })));
            Assert.Equal("数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "updMultiGroupFurnace", new[] { new { STLGRD = "MGR1" }, new { STLGRD = "MGR2" } })));
            Api.Sql("DELETE FROM CP_TELMEREX_CHMC_NEW WHERE STLGRD LIKE 'MGR%'");
        }

        [Fact]
        public void OneMultiTypeSteels_AddGetUpdDel()
        {
            Api.Sql("DELETE FROM CP_TELMEREX_CHMC WHERE STLGRD LIKE 'OMT%'");
            Assert.Equal("1", Api.Code(Api.Post(Std + "addOneMultiTypeSteels", new { STLGRD = "OMT1", STLGRD_GRP = "OGA", STEEL_GRD_DETAIL = "一炉", STL_SEQ = "1", STLGRD_FL = "N", STL_LQUID_TEMP = "1520" })));
            Assert.Equal("1", Api.Code(Api.Post(Std + "addOneMultiTypeSteels", new { STLGRD = "OMT2", STLGRD_GRP = "OGB", STL_SEQ = "2", STLGRD_FL = "H" })));
            Assert.Equal(2, Data("getOneMultiTypeSteels", new { STLGRD = "OMT" }).Count);
            Assert.Equal("OMT2", (string)Assert.Single(Data("getOneMultiTypeSteels", new { STLGRD = "OMT", STLGRD_GRP = "OGB" }))["STLGRD"]);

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
            Assert.Equal("钢种不可为空！", Api.Msg(empty));
            Assert.Equal("优先顺序长度不可超过3或者不是数字！", Api.Msg(Api.Post(Std + "addOneMultiTypeSteels", new { STLGRD = "OMR1", STL_SEQ = "1234" })));
            Api.Post(Std + "addOneMultiTypeSteels", new { STLGRD = "OMR1" });
            Assert.Equal("主键数据已存在，请确认后重试！", Api.Msg(Api.Post(Std + "addOneMultiTypeSteels", new { STLGRD = "OMR1" })));
            Api.Sql("DELETE FROM CP_TELMEREX_CHMC WHERE STLGRD LIKE 'OMR%'");
        }
    }
}
