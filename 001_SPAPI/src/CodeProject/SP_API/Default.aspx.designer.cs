namespace API_NetFrameWork_DocTester
{
    public partial class _Default
    {
        protected global::System.Web.UI.WebControls.TextBox txtKey;

        protected global::System.Web.UI.WebControls.Button btnLoad;

        protected global::System.Web.UI.WebControls.Button btnSave;

        protected global::System.Web.UI.WebControls.Button btnPdf;

        protected global::System.Web.UI.WebControls.HiddenField hfJson;

        protected global::System.Web.UI.HtmlControls.HtmlContainerControl pdfFrame;

        protected global::System.Web.UI.WebControls.Label lblError;
    }
}
