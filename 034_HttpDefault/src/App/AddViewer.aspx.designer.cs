namespace HttpDefault.App
{
    public partial class AddViewer
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl frmVisor;
    }
}
