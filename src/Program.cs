/*
 * Runs a blocking accept loop on an HttpListener and serves each request on its own thread-pool
 * task. The task turns the request into an HttpRequestMessage, sends it through one shared
 * HttpMessageInvoker around the Web API pipeline, and copies the status, content type and body
 * back. Culture and log4net are set up before the listener starts.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using log4net;

namespace dorrodor.IPD
{
    /// <summary>
    /// The start: does the web host's part (no IIS here) by handing each request that an
    /// HttpListener takes to Web API's HttpServer and copying the answer back.
    /// </summary>
    public class Program
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(Program));

        public static void Main(string[] args)
        {
            CultureInfo culture = new CultureInfo("zh-CN");
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            // The default culture only covers threads whose culture has not been set, so the main
            // thread, which is already running, is set directly; its UI culture is left unchanged.
            Thread.CurrentThread.CurrentCulture = culture;
            log4net.Config.XmlConfigurator.Configure();

            HttpConfiguration config = new HttpConfiguration();
            WebApiConfig.Register(config);
            // All request tasks share this one invoker and server.
            HttpMessageInvoker invoker = new HttpMessageInvoker(new HttpServer(config));

            // Without a ListenUrl setting, the listener uses localhost port 5000; HttpListener
            // prefixes must end in a slash.
            string url = ConfigurationManager.AppSettings["ListenUrl"] ?? "http://localhost:5000/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Console.WriteLine("Listening on " + url);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                // The task is not awaited, so the loop returns to GetContext at once; Handle
                // catches its own exceptions.
                Task.Run(() => Handle(invoker, context));
            }
        }

        private static async Task Handle(HttpMessageInvoker invoker, HttpListenerContext context)
        {
            try
            {
                HttpRequestMessage request = new HttpRequestMessage(new HttpMethod(context.Request.HttpMethod), context.Request.Url);
                if (context.Request.HasEntityBody)
                    request.Content = new StreamContent(context.Request.InputStream);
                foreach (string name in context.Request.Headers.AllKeys)
                {
                    string[] values = context.Request.Headers.GetValues(name);
                    // Headers that the request collection rejects, such as Content-Type, are added
                    // to the content headers instead; when there is no body they are dropped.
                    if (!request.Headers.TryAddWithoutValidation(name, values) && request.Content != null)
                        request.Content.Headers.TryAddWithoutValidation(name, values);
                }
                HttpResponseMessage response = await invoker.SendAsync(request, CancellationToken.None);
                context.Response.StatusCode = (int)response.StatusCode;
                if (response.Content != null)
                {
                    context.Response.ContentType = response.Content.Headers.ContentType?.ToString();
                    // The whole body is buffered so that ContentLength64 can be set before
                    // writing.
                    byte[] body = await response.Content.ReadAsByteArrayAsync();
                    context.Response.ContentLength64 = body.Length;
                    await context.Response.OutputStream.WriteAsync(body, 0, body.Length);
                }
            }
            catch (Exception ex)
            {
                logger.Error("request failed", ex);
                // Any failure becomes a 500 response with no body.
                context.Response.StatusCode = 500;
            }
            finally
            {
                // Runs in every case, sending the response and releasing the connection.
                context.Response.Close();
            }
        }
    }
}
