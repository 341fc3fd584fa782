/*
 * Builds the top navigation bar as an ordered list of TopMenu entries for a named section.
 * GetMainMenu reads the ObSession from the ASP.NET session, fetches the matching session record
 * from the session service by its guid, and fills the list only if Security.Authorize accepts the
 * menu name. It adds a brand entry, then section items chosen by a switch, then right-aligned
 * logout or exit, user and company entries. MenuExtraParams carries one option, Redirect, which
 * SetDefaultParams supplies when the caller passes null and which is written into the
 * company-opening JavaScript calls.
 */
using System;
using System.Collections.Generic;
using System.Web;

using SaciEntities.Sessions.Etc;
using SaciEntities.Sessions;

using TorvoTo.SessionsServices;
using Type = SaciEntities.Sessions.Type;
using System.Runtime.Serialization;
namespace HttpDefault.App_Code
{
    /// <summary>
    /// Plain pair of a filter name and a value, both strings.
    /// </summary>
    public class Filters
    {
        public string Filter { get; set; }

        public string Value { get; set; }
    }

    /// <summary>
    /// Options for GetMainMenu; Redirect is written in lowercase, as true or false, into the
    /// SACI.Site.OpenCompany JavaScript calls.
    /// </summary>
    [DataContract]
    public class MenuExtraParams
    {
        [DataMember]
        public bool Redirect { get; set; }
    }

    public class MenuManager
    {
        #region Constructors
        public MenuManager() { }
        #endregion
        /// <summary>
        /// Construye el menú principal según la sección y la sesión del usuario
        /// </summary>
        /// <returns></returns>
        /// 
        public static List<TopMenu> GetMainMenu(string menuName, MenuExtraParams menuExtraParams = null)
        {


            // Entries are appended in display order; the list comes back empty when authorization
            // fails.
            List<TopMenu> returnList = new List<TopMenu>();

            // If no ObSession is stored, reading obSession.Guid inside the try below throws, the
            // exception is swallowed, and the default session object is kept.
            ObSession obSession = (ObSession)HttpContext.Current.Session["ObSession"];
                        
            ISessionServices sessiond = new SessionServicesClient();
            // Starts with an empty Aplication so sessionObject.aplication.type can still be read
            // when the service call fails.
            Session sessionObject = new Session()
            {
                aplication = new Aplication()
            };
            // Any exception from the session service is ignored, leaving the default object above
            // in place.
            try
            {
                sessionObject = sessiond.GetSession(new Session() { guid = obSession.Guid });
            }
            catch
            {

            }


            // Nothing at all is added when Security.Authorize rejects this menu name for the
            // session.
            if (Security.Authorize(menuName, obSession))
            {
                
                // Must run before the JavaScript strings below read menuExtraParams.Redirect,
                // which would otherwise dereference null.
                SetDefaultParams(ref menuExtraParams);

                // Every section except ExternalApp and AdminCustomView gets the brand entry with a
                // three-item dropdown; AdminCustomView gets no brand entry.
                if (menuName != "ExternalApp")
                {
                    if (menuName != "AdminCustomView")
                    { 
                        List<TopMenu> addSubMenus = new List<TopMenu>();

                        addSubMenus.Add(new TopMenu() { Title = "ADD", Url = "HomeAdd.aspx" });
                        addSubMenus.Add(new TopMenu() { Title = "Admin", Url = "HomeAdmin.aspx" });
                        addSubMenus.Add(new TopMenu() { Title = "Inicio", Url = "Home.aspx" });

                        returnList.Add(new TopMenu() { IsActive = true, Title = "LORLEREL i® ", Url = "Home.aspx", SubMenu = addSubMenus, IconCls = "icon-th-list" });
                    }
                }
                else if(menuName == "ExternalApp")
                {
                    // ExternalApp gets the brand entry with a '#' link and no dropdown.
                    returnList.Add(new TopMenu() { IsActive = true, Title = "LORLEREL i® ", Url = "#", IconCls = "icon-th-list" });
                }


                try
                {

                    // Names with no case, including ExternalApp and AdminCustomView, fall to
                    // default and add no section items.
                    switch (menuName)
                    {
                        // Saci groups the ADD pages under one dropdown, while Add lists the same
                        // pages flat; in both, Cash applications lose the two upload pages and the
                        // configuration page.
                        case "Saci":

                            returnList.Add(new TopMenu() { Title = "Saci", Url = "", IsActive = true });
                            List<TopMenu> saciSubMenus = new List<TopMenu>();

                            //se sustituye para CASH
                            if (sessionObject.aplication.type != Type.Cash)
                            {
                                saciSubMenus.Add(new TopMenu() { Title = "Cargar docs. Recibidos", Url = "AddUpload.aspx" });
                                saciSubMenus.Add(new TopMenu() { Title = "Cargar docs. Emitidos", Url = "AddUploadIssued.aspx" });
                            }

                            saciSubMenus.Add(new TopMenu() { Title = "Visor de Documentos", Url = "AddViewer.aspx" });
                            saciSubMenus.Add(new TopMenu() { Title = "Certificados y Folios del SAT", Url = "CerList.aspx" });

                            //se sustituye para CASH
                            if (sessionObject.aplication.type != Type.Cash)
                                saciSubMenus.Add(new TopMenu() { Title = "Configuración ADD", Url = "ReceptionValidations.aspx" });

                            returnList.Add(new TopMenu() { Title = "ADD", Url = "#", SubMenu = saciSubMenus });

                            // The administration link is shown only to administrators.
                            if (Security.IsAdmin(obSession))
                            {
                                returnList.Add(new TopMenu() { Title = "Administración", Url = "HomeAdmin.aspx" });
                            }
                            break;
                        // Shows the section title as active, then the ADD pages as top-level
                        // entries rather than a dropdown.
                        case "Add":

                            returnList.Add(new TopMenu() { Title = "ADD", Url = "", IsActive = true });


                            if (sessionObject.aplication.type != Type.Cash)
                            {

                                returnList.Add(new TopMenu() { Title = "Cargar docs. Recibidos", Url = "AddUpload.aspx" });
                                returnList.Add(new TopMenu() { Title = "Cargar docs. Emitidos", Url = "AddUploadIssued.aspx" });

                            }
                            returnList.Add(new TopMenu() { Title = "Visor de Documentos", Url = "AddViewer.aspx" });
                            returnList.Add(new TopMenu() { Title = "Certificados y Folios del SAT", Url = "CerList.aspx" });
                            if (sessionObject.aplication.type != Type.Cash)
                                returnList.Add(new TopMenu() { Title = "Configuración ADD", Url = "ReceptionValidations.aspx" });
                            break;
                        // Admin and Admin-Config add nothing for non-administrators, though the
                        // right-side entries below are still added.
                        case "Admin":
                            if (Security.IsAdmin(obSession))
                            {
                                returnList.Add(new TopMenu() { Title = "Administración", Url = "", IsActive = true });
                                returnList.Add(new TopMenu() { Title = "Configuración", Url = "Admin.aspx" });
                            }
                            break;
                        case "Admin-Config":
                            if (Security.IsAdmin(obSession))
                            {
                                List<TopMenu> adminSubMenus = new List<TopMenu>();
                                adminSubMenus.Add(new TopMenu() { Title = "Configuración", Url = "Admin.aspx" });
                                adminSubMenus.Add(new TopMenu() { Title = "Sesiones", Url = "#" });
                                adminSubMenus.Add(new TopMenu() { Title = "Seguridad", Url = "#" });


                                returnList.Add(new TopMenu()
                                {
                                    Title = "Administración",
                                    Url = "",
                                    IsActive = true,
                                    SubMenu = adminSubMenus
                                });

                                // Each entry loads one configuration group through
                                // admin.fnLoadConfig; the key passed is fixed here, so translating
                                // the title below never changes it, and the Comercial entry passes
                                // a key that differs from its title.
                                List<TopMenu> returnGroup = new List<TopMenu>
                                    {
                                        new TopMenu() {Title="DigitalStorage", JSFunction="admin.fnLoadConfig('DigitalStorage');"},
                                        new TopMenu() {Title="Fiscal", JSFunction="admin.fnLoadConfig('Fiscal');"},
                                        new TopMenu() {Title="Delivery", JSFunction="admin.fnLoadConfig('Delivery');"},
                                        new TopMenu() {Title="Reporting", JSFunction="admin.fnLoadConfig('Reporting');"},
                                        new TopMenu() {Title="Saci", JSFunction="admin.fnLoadConfig('Saci');"},
                                        new TopMenu() {Title="Comercial", JSFunction="admin.fnLoadConfig('Ralvotor');"},
                                        new TopMenu() {Title="Seguridad", JSFunction="admin.fnLoadConfig('Security');"},
                                    };

                                foreach (TopMenu item in returnGroup)
                                {
                                    // Titles are looked up as keys in the SiteResource global
                                    // resources; a missing key, an empty value or an exception
                                    // keeps the hard-coded title, so "Fiscal" stays "Fiscal" when
                                    // no resource exists.
                                    string i18n = string.Empty;
                                    try
                                    {
                                        i18n = (string)HttpContext.GetGlobalResourceObject("SiteResource", item.Title);
                                    }
                                    catch (Exception) { }

                                    item.Title = string.IsNullOrEmpty(i18n) ? item.Title : i18n;

                                    returnList.Add(item);
                                }

                            }
                            break;
                        default:
                            break;
                    }
                    // The right-side entries read the user, company and control tag from the
                    // session, so they are added only when an ObSession exists; the pull-right
                    // class places each one on the right.
                    if (obSession != null)
                    {
                        TopMenu RightMenu = new TopMenu();
                        RightMenu.ExtraCls = "pull-right";
                        RightMenu.Title = "";

                        string js = "";
                        string title = "";

                        // Normal sections get an untitled dropdown holding the logout action,
                        // while ExternalApp gets a titled exit entry that calls site.CloseApp
                        // directly.
                        if (menuName != "ExternalApp")
                        {
                            js = "site.LogOut();";
                            title = "Cerrar Sesión";

                            List<TopMenu> subMenu = new List<TopMenu>();

                            
                            subMenu.Add(new TopMenu() { Title = title, JSFunction = js });

                            RightMenu.SubMenu = subMenu;
                            returnList.Add(RightMenu);
                        }
                        else if(menuName == "ExternalApp")
                        {
                            js = "site.CloseApp();";
                            title = " Salir ";
                            RightMenu.ExtraCls = "pull-right";
                            RightMenu.Title = title;
                            RightMenu.JSFunction = js;
                            RightMenu.IconCls = "icon-remove";

                            returnList.Add(RightMenu);
                        }


                        // Entry showing the session's user name, marked active.
                        TopMenu rightStaticTitle0 = new TopMenu();
                        rightStaticTitle0.ExtraCls = "pull-right";
                        rightStaticTitle0.IconCls = "icon-user";
                        rightStaticTitle0.Title = " " + obSession.User;
                        rightStaticTitle0.IsActive = true;
                        returnList.Add(rightStaticTitle0);

                        // Starts true so that a null session object or application still counts as
                        // Saci; only a known application type other than Saci clears it.
                        bool isSaci=true;
                        try
                        {
                            if(sessionObject != null && sessionObject.aplication!=null && sessionObject.aplication.type != Type.Saci ){
                                isSaci=false;
                            }
                        }
                        catch { 
                        }

                        // A company counts as open when the session's ControlTagSaci exists and
                        // has a non-empty GuidDSL.
                        if (obSession.ControlTagSaci != null && !string.IsNullOrEmpty(obSession.ControlTagSaci.GuidDSL))
                        {
                            TopMenu rightMenu0 = new TopMenu();
                            rightMenu0.ExtraCls = "pull-right";
                            rightMenu0.IconCls = "icon-briefcase";
                            rightMenu0.Title = " " + obSession.Company;
                            rightMenu0.IsActive = false;
                            // The company name is clickable only when isSaci holds and either the
                            // menu is not ExternalApp or the application type is Cash; otherwise
                            // it is shown as an inactive label with no action.
                            if ((sessionObject.aplication.type == Type.Cash || menuName != "ExternalApp")&& isSaci)
                            {
                                // With Redirect false this produces
                                // SACI.Site.OpenCompany(false,'Cambiar Empresa');
                                rightMenu0.JSFunction = "SACI.Site.OpenCompany(" + menuExtraParams.Redirect.ToString().ToLower() + ",'Cambiar Empresa');";
                            }
                            returnList.Add(rightMenu0);
                        }
                        else
                        {
                            // With no company open the entry offers "Abrir Empresa" and the select
                            // prompt, except in ExternalApp or a non-Saci application, where it
                            // becomes an inert "Sin Empresa Seleccionada" label with an empty
                            // JSFunction.
                            TopMenu rightMenu0 = new TopMenu();
                            rightMenu0.ExtraCls = "pull-right";
                            rightMenu0.IconCls = "icon-briefcase";
                            rightMenu0.Title = " Abrir Empresa";
                            rightMenu0.JSFunction = "SACI.Site.OpenCompany(" + menuExtraParams.Redirect.ToString().ToLower() + ",'Seleccionar Empresa');";

                            if (menuName == "ExternalApp" || !isSaci)
                            {
                                rightMenu0.Title = "Sin Empresa Seleccionada";
                                rightMenu0.JSFunction = "";
                            }

                           
                                // Marked active in both outcomes of this branch, unlike the
                                // company-name entry above, which is inactive.
                                rightMenu0.IsActive = true;
                            


                            returnList.Add(rightMenu0);
                        }
                    }
                }
                catch(Exception)
                {
                    throw;
                }
            }

            return returnList;
        }


        /// <summary>
        /// Takes the parameter by ref so a null caller variable is replaced with a new instance
        /// whose Redirect is false; a non-null instance is left unchanged.
        /// </summary>
        private static void SetDefaultParams(ref MenuExtraParams menuExtraParams)
        {
            if (menuExtraParams == null)
            {
                menuExtraParams = new MenuExtraParams();
                menuExtraParams.Redirect = false;
            }
        }
    }
}
