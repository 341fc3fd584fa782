namespace HttpDefault.App
{
    public partial class CerList
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl MnuCerPub;

        protected global::System.Web.UI.HtmlControls.HtmlInputFile archivos;

        protected global::System.Web.UI.WebControls.Button Button1;

        protected global::System.Web.UI.WebControls.Label lblMessageFiles;
    }
}
