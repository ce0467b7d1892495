namespace API_NetFrameWork_DocTester {
    public partial class SiteMaster {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder HeadContent;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;
    }
}
