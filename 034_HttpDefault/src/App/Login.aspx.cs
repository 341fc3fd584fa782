/*
 * Login page of the addenda viewer. A plain first GET either adopts a guidSession from the query
 * string or fills the form from the remember-me cookie. With a guidSession, it loads that
 * session's ObSession from the session service and goes to Home when the company is valid. It then
 * sets the culture. Any request carrying form fields is treated as a login attempt by
 * btnLogin_click. That method reads the raw form values, checks them and calls the security
 * service Login. On success it stores an ObSession with the returned guid and redirects to Home.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using HttpDefault.App_Code;
using TorvoTo.SecurityService;
using TorvoTo.SessionsServices;
using SaciEntities.Sessions.Etc;
using SaciEntities.Sessions;

using TorvoTo.ConfigurationServices;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Globalization;

namespace HttpDefault.App
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string guidSession = this.Context.Request.QueryString["guidSession"] == null ? "" : this.Context.Request.QueryString["guidSession"].ToString() ;
            // A post with form fields fails this test and goes straight to the login below, so
            // only a plain first GET loads the guid or the cookie.
            if (!IsPostBack && Request.Form.Count <= 0)
            {

                #region check Guid in Request
                if (!string.IsNullOrEmpty(guidSession))
                {
                    ObSession obSession = new ObSession();
                    ISessionServices sessionService = new SessionServicesClient();
                    // The ObSession from the guid is stored even when the company check fails; in
                    // that case the login form is still shown.
                    obSession = sessionService.GetValueObSession(new SaciEntities.Sessions.Session() { guid = guidSession }, "ObSession");
                    Session["ObSession"] = obSession;
                    if (Security.ValidCompany())
                    {
                        Response.Redirect("Home.aspx");
                    }
                }
                else if (!Cookie.GetLoginUser("UserID").Equals(""))
                {
                    // Name and password are filled in only when the UserID cookie value is not
                    // empty.
                    txtUsername.Value = (Cookie.GetLoginUser("UserName"));
                    chkRememberMe.Checked = true;
                    txtPassword.Value = (Cookie.GetLoginUser("UserPassword"));

                }

                LoadText();
                // createCulture(1) runs after LoadText, so the culture always ends as es-MX and is
                // saved in the session, whatever LoadText applied.
                createCulture(1);
                #endregion

            }
            // Any posted form, postback or not, runs the login method directly.
            if (Request.Form.Count > 0)
            {
                btnLogin_click(null, null);
            }

        }

        protected void btnLogin_click(object sender, EventArgs e)
        {
            // Values are read from Request.Form by field name, then copied back into the controls
            // so the form shows them again.
            string txtUsername = Request.Form["txtUserName"];
            string txtPassword = Request.Form["txtPassword"];
            string chkRememberMe = Request.Form["chkRememberMe"];
            this.txtUsername.Value = txtUsername;
            // A checked HTML checkbox posts on; an unchecked one posts nothing, so null means
            // unchecked.
            this.chkRememberMe.Checked = chkRememberMe == "on" ? true : false;
            this.txtPassword.Value = txtPassword;

            // Unchecking remember-me clears the stored login before the credentials are even
            // checked.
            if (chkRememberMe != "on")
            {
                Cookie.DeleteLoginUser();
            }
            ISecurityServices serviceUser = new SecurityServicesClient();
            messageSpan.InnerText = "";
            // An empty name is reported first, then an empty password; the service is called only
            // when both are present.
            if (txtUsername.Equals(""))
            {
                messageSpan.InnerText = "El nombre de usuario es requerido";
            }
            else if (txtPassword.Equals(""))
            {
                messageSpan.InnerText = "La contraseña de usuario es requerida";
            }
            else
            {
                // The ObSession starts with the user name and an empty ControlTagSaci; its guid is
                // filled in only after a successful login.
                var obSession = new ObSession { User = txtUsername, ControlTagSaci = new ControlTagSaci() };
                try
                {
                    // The login is made for an Addenda application named VisorADD, version 1.0.
                    SaciEntities.Sessions.Session session = new SaciEntities.Sessions.Session
                    {
                        aplication = new Aplication
                        {
                            type = SaciEntities.Sessions.Type.Addenda,
                            version = "1.0",
                            name = "VisorADD"
                        },
                        user = new User
                        {
                            name = txtUsername,
                            password = txtPassword
                        }
                    };


                    // A null session, or one without a guid, counts as a rejected login.
                    SaciEntities.Sessions.Session sessSaci = serviceUser.Login(session);
                    //EL USUARIO ES VALIDO
                    if (sessSaci != null && !string.IsNullOrEmpty(sessSaci.guid))
                    {
                        //GUARDA COOKIE DE INICIO DE SESION
                        FormsAuthentication.RedirectFromLoginPage(txtUsername, this.chkRememberMe.Checked);

                        if (this.chkRememberMe.Checked)
                        {
                            Cookie.SetLoginUser(txtUsername, txtUsername, string.Empty);
                        }
                        else
                        {
                            Cookie.DeleteLoginUser();
                        }
                        // The guid returned by the service becomes the ObSession guid that later
                        // pages pass to the services.
                        obSession.Guid = sessSaci.guid;
                        Session["ObSession"] = obSession;

                        Response.Redirect("Home.aspx");
                    }

                    else
                    {
                        messageSpan.Attributes.Add("class", "alert alert-error messageError");
                        messageSpan.InnerText = "Inicio de sesión inválida, favor de verificar. ";
                    }
                }
                catch (Exception ex)
                {
                    // Service exceptions are shown with their message appended to the generic
                    // login error.
                    messageSpan.Attributes.Add("class", "alert alert-error messageError");
                    messageSpan.InnerText = "Error: Inicio de sesión inválida, favor de verificar. " + ex.Message;
                }
            }
        }

        #region Funciones para Idiomas
        /// <summary>
        /// Crear cultura de acuerdo al idioma seleccionado
        /// </summary>
        /// <param name="languageID"></param>
        protected void createCulture(int languageID)
        {
            // Any languageID other than 2 gives es-MX; 2 gives en-US.
            string culname = "es-MX";
            switch (languageID)
            {
                case 1: culname = "es-MX";//Español
                    break;
                case 2: culname = "en-US"; //Ingles
                    break;
            }
            // The culture name and language ID are kept in the session so that LoadText can
            // restore the culture on later requests.
            Session["culture"] = culname;
            Session["languageID"] = languageID;
            //Se asigna la cultura actual para la aplicación
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culname);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culname);
            base.InitializeCulture();
        }

        /// <summary>
        /// Asignar al hilo actual la cultura guardada en la sesión
        /// </summary>
        protected void LoadText()
        {
            //Se asigna la cultura actual para la aplicación
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"] == null ? "es-MX" : Session["culture"].ToString());
            // Both thread cultures fall back to es-MX when the session holds no culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(Session["culture"] == null ? "es-MX" : Session["culture"].ToString());

        }
        #endregion
    }
}
