/*
 * Registers the application's URL routes in the global route table once, when the application
 * starts.
 */
using System;
using System.Web;
using System.Web.Routing;

namespace API_NetFrameWork_DocTester
{
    public class Global : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }
    }
}
