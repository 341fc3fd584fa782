namespace HttpDefault.App
{
    public partial class HomeAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl MnuCarga;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Li1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl MnuConfig;
    }
}
