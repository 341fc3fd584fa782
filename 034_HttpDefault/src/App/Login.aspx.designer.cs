namespace HttpDefault.App
{
    public partial class Login
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtUsername;

        protected global::System.Web.UI.HtmlControls.HtmlInputPassword txtPassword;

        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox chkRememberMe;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl messageSpan;

        protected global::System.Web.UI.HtmlControls.HtmlButton btnLogin;
    }
}
