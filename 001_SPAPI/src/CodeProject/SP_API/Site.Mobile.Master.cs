/*
 * Code-behind for the mobile master page; its empty load handler adds no behavior.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace API_NetFrameWork_DocTester {
    public partial class Site_Mobile : MasterPage {
        protected void Page_Load(object sender, EventArgs e) {
        }
    }
}
