namespace HttpDefault.Add
{
    public partial class ResultValidation
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl contentDiv;
    }
}
