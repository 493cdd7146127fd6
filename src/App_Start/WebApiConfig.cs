/*
 * Sets up attribute routing and removes XML output, so responses negotiate among the remaining
 * formatters.
 */
using System.Web.Http;

namespace dorrodor.IPD
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.MapHttpAttributeRoutes();
            config.Formatters.Remove(config.Formatters.XmlFormatter);
        }
    }
}
