/*
 * Registers no routes; the collection passed in is left unchanged.
 */
using System.Web;
using System.Web.Routing;

namespace API_NetFrameWork_DocTester
{
    public static class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
        }
    }
}
