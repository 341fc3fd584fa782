namespace HttpDefault.Add
{
    public partial class WrapAssociate
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::Ext.Net.ResourceManager ResourceManager1;

        protected windowAssociate_Received WindowAssociate_Recived;
    }
}
