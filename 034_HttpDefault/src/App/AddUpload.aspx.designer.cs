namespace HttpDefault.App
{
    public partial class AddUpload
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputFile archivos;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Table Table2;

        protected global::System.Web.UI.WebControls.TableRow TableRow3;

        protected global::System.Web.UI.WebControls.TableCell TableCell9;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.TableCell TableCell10;

        protected global::System.Web.UI.WebControls.Label Label7;

        protected global::System.Web.UI.WebControls.TableCell TableCell11;

        protected global::System.Web.UI.WebControls.Label Label8;

        protected global::System.Web.UI.WebControls.TableCell TableCell12;

        protected global::System.Web.UI.WebControls.Label Label9;

        protected global::System.Web.UI.WebControls.TableRow TableRow4;

        protected global::System.Web.UI.WebControls.TableCell TableCell13;

        protected global::System.Web.UI.WebControls.TextBox txtRespo;

        protected global::System.Web.UI.WebControls.DropDownList cbResponsable;

        protected global::System.Web.UI.WebControls.TableCell TableCell14;

        protected global::System.Web.UI.WebControls.DropDownList cbProceso;

        protected global::System.Web.UI.WebControls.TableCell TableCell15;

        protected global::System.Web.UI.WebControls.TextBox txtReferencia;

        protected global::System.Web.UI.WebControls.TableCell TableCell16;

        protected global::System.Web.UI.WebControls.TextBox txtObservaciones;

        protected global::System.Web.UI.WebControls.Button btnCargarIE;

        protected global::System.Web.UI.UpdatePanel pnlUpdateASP;
    }
}
