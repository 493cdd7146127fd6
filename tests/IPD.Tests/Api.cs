/*
 * Lets the tests drive the program as a client would: the static constructor registers the
 * program's Web API routes on an in-process HttpServer, Post sends a JSON body and parses the JSON
 * answer, and Code, Msg, Data and Row pick fields out of that answer. Sql and Count run statements
 * straight against the connection named "db", for setup, cleanup and checking what an endpoint
 * stored.
 */
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SOA.Objects;
using SOA.Persistent;

// The tests share the one database and some clear whole tables: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace IPD.Tests
{
    /// <summary>The program's own joining: WebApiConfig on an HttpServer, posted to as a client does.</summary>
    public static class Api
    {
        public static readonly HttpClient Client;

        static Api()
        {
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("zh-CN");
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            HttpConfiguration config = new HttpConfiguration();
            dorrodor.IPD.WebApiConfig.Register(config);
            // The HttpClient hands requests to the HttpServer in memory, so the host in Post's URL
            // reaches no network.
            Client = new HttpClient(new HttpServer(config));
        }

        public static JObject Post(string route, object body)
        {
            StringContent content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            HttpResponseMessage response = Client.PostAsync("http://localhost/" + route, content).Result;
            return JObject.Parse(response.Content.ReadAsStringAsync().Result);
        }

        public static JArray Data(JObject answer) { return (JArray)answer["data"]; }

        public static JObject Row(JObject answer, string field, string value)
        {
            return Data(answer).Cast<JObject>().Single(r => (string)r[field] == value);
        }

        public static string Code(JObject answer) { return (string)answer["code"]; }

        public static string Msg(JObject answer) { return (string)answer["msg"]; }

        public static int Sql(string sql)
        {
            using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                return db.Execute(sql);
        }

        public static int Count(string sql)
        {
            // The result is the number of rows the query returns, so callers pass a SELECT * with
            // a WHERE; a SELECT COUNT(*) would always give 1.
            using (IDbContext db = ObjectContainer.GetObject<IDbContext>("db"))
                return db.Query(sql).Rows.Count;
        }
    }
}
