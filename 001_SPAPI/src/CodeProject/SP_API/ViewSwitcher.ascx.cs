using System;
using System.Linq;
using System.Web;
using System.Web.Routing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace API_NetFrameWork_DocTester {
    public partial class ViewSwitcher : UserControl {
        protected string CurrentView {
            get;
            private set;
        }
        protected string AlternateView {
            get;
            private set;
        }
        protected string SwitchUrl {
            get;
            private set;
        }
        protected void Page_Load(object sender, EventArgs e) {
            // Obtain the route definition for the route that is used to
            // switch between views.
            const string routeName = "AspNet.FriendlyUrls.SwitchView";
            // Null when the route is not registered, such as when RouteConfig adds nothing.
            RouteBase route = RouteTable.Routes[routeName];

            // If the route could not be located, hide the view switcher.
            if (route == null) {
                Visible = false;
                return;
            }

            // Generate the URL that can be used to switch from the current view to the 
            // alternate view.
            string url =
                GetRouteUrl(routeName, new { format = AlternateView, switchView = true });
            // Encoding keeps "?" and "&" in the raw URL from splitting the outer query: "/a?b=1"
            // becomes "%2fa%3fb%3d1".
            url += "?ReturnUrl=" +
                    HttpUtility.UrlEncode(Request.RawUrl);
            SwitchUrl = url;
        }
    }
}
