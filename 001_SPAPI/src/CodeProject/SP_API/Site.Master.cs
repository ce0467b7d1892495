/*
 * Code-behind for the main master page; its empty load handler adds no behavior.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace API_NetFrameWork_DocTester {
    public partial class SiteMaster : MasterPage {
        protected void Page_Load(object sender, EventArgs e) {
        }
    }
}
