using System;
using SaciEntities.Sessions;
using TorvoTo.SessionsServices;
using TorvoTo.SecurityService;
using SaciEntities;
using Ext.Net;
using System.Web;
using DSLCommon.Utilities;

namespace HttpDefault.App_Code
{
    /// <summary>
    /// Session and permission checks. Every check reads the ObSession stored in
    /// HttpContext.Current.Session, except IsAdmin(session).
    /// </summary>
    public class Security
    {
        /// <summary>
        /// Feature ids passed to Authorize. They are parsed with new Guid, so they must stay valid
        /// GUID strings.
        /// </summary>
        public const string ADMIN_FEATURE = "C4E75A8F-A559-43B7-B3DF-D01D7D928D6D";
        public const string SACI_FEATURE = "1C9B43D0-2F2E-42CA-A6A1-E48FD9ABD41B";

        /// <summary>
        /// True only when a session with a Guid exists and Authorize grants SACI_FEATURE; any
        /// exception gives false.
        /// </summary>
        public static bool ValidLogin()
        {
            bool validLogin = false;
            try
            {
                //Recupera sesión del Aplicacion
                SaciEntities.Sessions.Etc.ObSession session = (SaciEntities.Sessions.Etc.ObSession)HttpContext.Current.Session["ObSession"];
                if (session != null)
                {
                    //Valida si trae el Guid para poderlo autorizar en la clase Autorizacion
                    if (!string.IsNullOrEmpty(session.Guid))
                    {
                        //Crea Objeto de seguridad
                        SecurityServicesClient security = new SecurityServicesClient();

                        //valida si el usuario tiene un rol asociado a la aplicacion local.
                        validLogin = security.Authorize(session.Guid,new Guid(SACI_FEATURE));
                    }
                }
            }
            catch (Exception ex)
            {
                validLogin = false;
            }
            return validLogin;
        }

        /// <summary>
        /// Besides checking, this refreshes the stored session. A copy is fetched from the session
        /// service and, when it carries a GuidDSL, replaces Session["ObSession"] with its Rfc
        /// trimmed. The stored copy and the fetched copy must both have a GuidDSL, and callers must
        /// store the session first.
        /// </summary>
        public static bool ValidCompany()
        { 
            bool validCompany = false;
            try
            {
                //Recupera sesión del Aplicacion
                SaciEntities.Sessions.Etc.ObSession session = (SaciEntities.Sessions.Etc.ObSession)HttpContext.Current.Session["ObSession"];
                if (session != null && session.ControlTagSaci != null && !string.IsNullOrEmpty(session.ControlTagSaci.GuidDSL))
                {
                    ISessionServices sessionServicesClient = new SessionServicesClient();
                    SessionHandler sessionHandler = new SessionHandler();
                    SaciEntities.Sessions.Session sSession = new SaciEntities.Sessions.Session { guid = session.Guid };
                    object resValue = sessionServicesClient.GetValueObSession(sSession, "ObSession");
                    SaciEntities.Sessions.Etc.ObSession tempSession = sessionHandler.GetSession(resValue);

                    if (tempSession != null && tempSession.ControlTagSaci != null && !string.IsNullOrEmpty(tempSession.ControlTagSaci.GuidDSL))
                    {
                        validCompany = true;
                        if (tempSession.ControlTagSaci.Rfc != null)
                        {
                            tempSession.ControlTagSaci.Rfc = tempSession.ControlTagSaci.Rfc.Trim();
                        }
                        HttpContext.Current.Session["ObSession"] = tempSession;
                    }
                }
                else
                {
                    validCompany = false;
                }
            }
            catch (Exception ex)
            {
                validCompany = false;
            }
            return validCompany;
        }


        /// <summary>
        /// Authorize failures, including an idFeature that is not a valid GUID, give false. Other
        /// exceptions, such as a session holding another type, are rethrown.
        /// </summary>
        public static bool ValidLogin(string idFeature) {
            bool validLogin = false;
            try {
                //Recupera sesión del Aplicacion
                SaciEntities.Sessions.Etc.ObSession session = (SaciEntities.Sessions.Etc.ObSession)HttpContext.Current.Session["ObSession"];
                if (session != null) {
                    //Valida si trae el Guid para poderlo autorizar en la clase Autorizacion
                    if (!string.IsNullOrEmpty(session.Guid)) {
                        //Crea Objeto de seguridad
                        SecurityServicesClient security = new SecurityServicesClient();

                        //valida si el usuario tiene un rol asociado a la aplicacion local.
                        try {
                            validLogin = security.Authorize(session.Guid, new Guid(idFeature));
                        }
                        catch (Exception) {
                            validLogin = false;
                        }
                    }
                }
            }
            catch (Exception ex) {
                throw;
            }
            return validLogin;
        }

        /// <summary>
        /// Same check as IsAdmin(), but for the given session instead of the stored one.
        /// </summary>
        public static bool IsAdmin(SaciEntities.Sessions.Etc.ObSession session) {
            bool isAdmin = false;
            try {
                //Recupera sesión del Aplicacion
                if (session != null) {
                    //Valida si trae el Guid para poderlo autorizar en la clase Autorizacion
                    if (!string.IsNullOrEmpty(session.Guid)) {
                        //Crea Objeto de seguridad
                        SecurityServicesClient security = new SecurityServicesClient();

                        //valida si el usuario tiene un rol asociado a la aplicacion local.
                        try {
                            isAdmin = security.Authorize(session.Guid, new Guid(ADMIN_FEATURE));
                        }
                        catch (Exception ex) {
                            isAdmin = false;
                        }
                    }
                }
            }
            catch (Exception ex) {
                throw;
            }
            return isAdmin;
        }

        /// <summary>
        /// True only when the stored session has a Guid and Authorize grants ADMIN_FEATURE.
        /// </summary>
        public static bool IsAdmin() {
            bool isAdmin = false;
            try {
                //Recupera sesión del Aplicacion
                SaciEntities.Sessions.Etc.ObSession session = (SaciEntities.Sessions.Etc.ObSession)HttpContext.Current.Session["ObSession"];
                if (session != null) {
                    //Valida si trae el Guid para poderlo autorizar en la clase Autorizacion
                    if (!string.IsNullOrEmpty(session.Guid)) {
                        //Crea Objeto de seguridad
                        SecurityServicesClient security = new SecurityServicesClient();

                        //valida si el usuario tiene un rol asociado a la aplicacion local.
                        try {
                            isAdmin = security.Authorize(session.Guid, new Guid(ADMIN_FEATURE));
                        }
                        catch (Exception ex) {
                            isAdmin = false;
                        }
                    }
                }
            }
            catch (Exception ex) {
                throw;
            }
            return isAdmin;
        }

        public static bool Authorize(string menuName, SaciEntities.Sessions.Etc.ObSession obSession)
        {
            return true;
        }
    }
}
