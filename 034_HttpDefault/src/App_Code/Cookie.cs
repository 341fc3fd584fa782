/*
 * Stores and reads per-browser state for an ASP.NET site through cookies on the current
 * HttpContext: a login cookie, an advanced-search cookie, and a group of cookies that carry a
 * multi-step company registration between requests. Every method is static and works on
 * HttpContext.Current, so it needs a live request. Each method writes to Response.Cookies or reads
 * from Request.Cookies. Login and search values pass through EncryptSimple/DecryptSimple with a
 * key loaded from appSettings. Registration values are stored as plain text, except the step-4
 * password, which is kept in Session. The Set and Get methods for each cookie must agree on its
 * name, subkeys and encryption flag.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Script.Serialization;
using Ext.Net;

namespace HttpDefault.App_Code
{
    /// <summary>
    /// Holds no instance state; all data lives in the request's cookies, the response's cookies,
    /// the session and the static name constants at the bottom.
    /// </summary>
    public class Cookie
    {
        /// <summary>
        /// Every member is static, so this constructor does nothing and instances carry nothing.
        /// </summary>
        public Cookie() { }

        #region Funciones para usar Cookies con el Login

        ///<summary>
        ///Crea la Cookie con los datos de nombre y valor de la cookie recibidos como parámetro.
        ///La expiración se calcula sumando daysToExpire días a la fecha actual.
        ///<param name="cookieName"></param> <param name="cookieValue"></param>
        ///<param name="daysToExpire"></param> 
        ///</summary>
        public static void SetCookie(string cookieName, string cookieValue, int daysToExpire, int cookieEncrypt)
        {
            // Only a cookieEncrypt of exactly 1 encrypts; any other value, such as 0 or 2, stores
            // cookieValue unchanged.
            string cipher = "";
            if (cookieEncrypt == 1)
            {
                cipher = RijndaelAlgorithm.CipherBriteVex.EncryptSimple(cookieValue, COOKIE_CRYPTOGRAPHY_KEY);
            }
            else
            {
                cipher = cookieValue;
            }
            HttpCookie cookieObj = new HttpCookie(cookieName);
            cookieObj.Value = cipher;
            // The expiry is server-local time plus daysToExpire, so 0 or a negative number gives
            // an expiry at or before now and the browser drops the cookie.
            DateTime dtExpiry = DateTime.Now.AddDays(daysToExpire);
            cookieObj.Expires = dtExpiry;
            HttpContext.Current.Response.Cookies.Add(cookieObj);//Aquí se guarda la Cookie.
        }
        ///<summary>
        ///Retorna el valor de la Cookie que coincida con el nombre recibido como parámetro, 
        ///si no existe la cookie regresa un string vacío.
        ///<param name="cookieName"></param> 
        ///</summary>
        public static string GetCookieValue(string cookieName, int cookieEncrypt)
        {
            // Both a missing cookie and any exception end as "", so callers cannot tell "not set"
            // from "could not be read".
            string cookieValue = "";
            try
            {
                if (HttpContext.Current.Request.Cookies[cookieName] != null)
                {
                    // The flag must match the one passed to SetCookie. Reading an encrypted cookie
                    // with 0 returns the ciphertext, and reading a plain one with 1 sends it to
                    // DecryptSimple, where any exception is turned into "".
                    if (cookieEncrypt == 1)
                    {
                        cookieValue = RijndaelAlgorithm.CipherBriteVex.DecryptSimple(HttpContext.Current.Request.Cookies[cookieName].Value, COOKIE_CRYPTOGRAPHY_KEY);
                    }
                    else
                    {
                        cookieValue = HttpContext.Current.Request.Cookies[cookieName].Value;
                    }
                }
            }
            catch (Exception)
            {
                cookieValue = "";
            }
            return cookieValue;
        }
        /// <summary>
        /// Elimina una cookie que hayamos creados y que no hallan expirado.
        /// <param name="cookieName"></param>
        /// </summary>
        public static void DeleteCookie(string cookieName)
        {
            // Indexing Response.Cookies creates an empty cookie of that name if none was added in
            // this response. The expiry of yesterday then tells the browser to remove its stored
            // copy.
            HttpContext.Current.Response.Cookies[cookieName].Expires = DateTime.Now.AddDays(-1);
        }

        /// <summary>
        /// Crea la Cookie para la sesión del usuario
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="userName"></param>
        /// <param name="userPassword"></param>
        public static void SetLoginUser(string userID, string userName, string userPassword)
        {
            // Each credential is encrypted separately with the configured key and stored as its
            // own subkey of one multi-value cookie.
            string cipherUserID = RijndaelAlgorithm.CipherBriteVex.EncryptSimple(userID, COOKIE_CRYPTOGRAPHY_KEY);
            string cipherUserName = RijndaelAlgorithm.CipherBriteVex.EncryptSimple(userName, COOKIE_CRYPTOGRAPHY_KEY);
            string cipherUserPassword = RijndaelAlgorithm.CipherBriteVex.EncryptSimple(userPassword, COOKIE_CRYPTOGRAPHY_KEY);
            HttpCookie cookieObj = new HttpCookie(COOKIE_LOGIN_USER_NAME);
            // lastVisit stays unencrypted; GetLoginUser relies on this and reads only that subkey
            // without decrypting.
            cookieObj.Values["lastVisit"] = DateTime.Now.ToString();
            cookieObj.Values["userID"] = cipherUserID;
            cookieObj.Values["userName"] = cipherUserName;
            cookieObj.Values["userPassword"] = cipherUserPassword;
            // COOKIE_LOGIN_USER_DAYS_TOEXPIRE is 14, so a login set now stays stored by the
            // browser for 14 days unless DeleteLoginUser runs first.
            DateTime dtExpiry = DateTime.Now.AddDays(COOKIE_LOGIN_USER_DAYS_TOEXPIRE);
            cookieObj.Expires = dtExpiry;
            // HttpOnly keeps the cookie out of client script. Secure follows the current request,
            // so over HTTP the cookie is also sent on plain connections.
            cookieObj.HttpOnly = true;
            cookieObj.Secure = HttpContext.Current.Request.IsSecureConnection;
            HttpContext.Current.Response.Cookies.Add(cookieObj);
        }
        /// <summary>
        /// Regresa el valor de la propiedad cookieName de la cookie de login del usuario
        /// </summary>
        /// <param name="cookieName"></param>
        /// <returns></returns>
        public static string GetLoginUser(string cookieName)
        {
            // cookieName here is a subkey of the login cookie: "lastVisit", "userID", "userName"
            // or "userPassword".
            string cookieValue = "";
            try
            {
                if (HttpContext.Current.Request.Cookies[COOKIE_LOGIN_USER_NAME] != null)
                {
                    // The comparison is exact and case-sensitive, so "LastVisit" takes the decrypt
                    // branch. Its null subkey then throws on ToString, and the catch returns "".
                    if (cookieName.Equals("lastVisit"))
                    {
                        cookieValue = HttpContext.Current.Request.Cookies[COOKIE_LOGIN_USER_NAME][cookieName];                        
                    }
                    else
                    {
                        // A subkey that was never written gives null, and ToString throws; that
                        // and any DecryptSimple failure are caught below and return "".
                        cookieValue = RijndaelAlgorithm.CipherBriteVex.DecryptSimple(HttpContext.Current.Request.Cookies[COOKIE_LOGIN_USER_NAME][cookieName].ToString(), COOKIE_CRYPTOGRAPHY_KEY);
                    }
                }
            }
            catch (Exception)
            {
                cookieValue = "";
            }
            return cookieValue;
        }
        /// <summary>
        /// Elimina la cookie del usuario. Util cuando cerramos la sesión del usuario
        /// </summary>
        public static void DeleteLoginUser()
        {
            // Like DeleteCookie, this overwrites the login cookie in the response with yesterday's
            // expiry; the search and registration cookies are left as they are.
            HttpContext.Current.Response.Cookies[COOKIE_LOGIN_USER_NAME].Expires = DateTime.Now.AddDays(-1);        
        }

        #endregion

        #region Funciones para usar Cookies con Busqueda Avanzada

        /// <summary>
        /// Crea los valoers de la cookie para la busqueda avanzada
        /// </summary>
        /// <param name="wordText"></param>
        /// <param name="dateBegin"></param>
        /// <param name="dateEnd"></param>
        public static void SetSearchAdvanced(string wordText, string dateBegin, string dateEnd)
        {
            // All three search values are encrypted, so GetSearchAdvanced must decrypt every
            // subkey it reads.
            string cipherWordText = RijndaelAlgorithm.CipherBriteVex.EncryptSimple(wordText, COOKIE_CRYPTOGRAPHY_KEY);
            string cipherDateBegin = RijndaelAlgorithm.CipherBriteVex.EncryptSimple(dateBegin, COOKIE_CRYPTOGRAPHY_KEY);
            string cipherDateEnd = RijndaelAlgorithm.CipherBriteVex.EncryptSimple(dateEnd, COOKIE_CRYPTOGRAPHY_KEY);
            HttpCookie cookieObj = new HttpCookie(COOKIE_SEARCH_ADVANCED_NAME);
            cookieObj.Values["wordText"] = cipherWordText;
            cookieObj.Values["dateBegin"] = cipherDateBegin;
            cookieObj.Values["dateEnd"] = cipherDateEnd;
            // The search cookie lives one day from the time it is set.
            DateTime dtExpiry = DateTime.Now.AddDays(1);
            cookieObj.Expires = dtExpiry;
            HttpContext.Current.Response.Cookies.Add(cookieObj);
        }
        /// <summary>
        /// Regresa los valores de la busqueda avanzada
        /// </summary>
        /// <param name="cookieName"></param>
        /// <returns></returns>
        public static string GetSearchAdvanced(string cookieName)
        {            
            string cookieValue = "";
            // With no search cookie the result is "". There is no catch here, so a missing subkey
            // (null.ToString) or a DecryptSimple exception reaches the caller.
            if (HttpContext.Current.Request.Cookies[COOKIE_SEARCH_ADVANCED_NAME] != null)
            {
                cookieValue = RijndaelAlgorithm.CipherBriteVex.DecryptSimple(HttpContext.Current.Request.Cookies[COOKIE_SEARCH_ADVANCED_NAME][cookieName].ToString(), COOKIE_CRYPTOGRAPHY_KEY);
            }
            return cookieValue;
        }

        #endregion

        #region Funciones para TU Registro

        /// <summary>
        /// Crea Cookie de TU Registro paso 1 y 2
        /// </summary>        
        public static void SetRegister(string servicecode, string typeCompany, string parentCompanyID)
        {
            // Registration steps 1 and 2 share this cookie; every value is stored as plain text
            // and expires one day after it is set.
            HttpCookie cookieObj = new HttpCookie(COOKIE_REGISTER_COMPANY);
            // DateTime.ToString uses the server's current culture, so any code parsing
            // creationDate back must use the same culture.
            cookieObj.Values["creationDate"] = DateTime.Now.ToString();                        
            cookieObj.Values["serviceCode"] = servicecode;
            cookieObj.Values["typeCompanyID"] = typeCompany;
            cookieObj.Values["parentCompanyID"] = parentCompanyID;
            DateTime dtExpiry = DateTime.Now.AddDays(1);
            cookieObj.Expires = dtExpiry;
            HttpContext.Current.Response.Cookies.Add(cookieObj);
        }

        /// <summary>
        /// Regresa el serviceCode de la cookie de TU Registro
        /// </summary>        
        public static string GetServiceCode()
        {
            string cookieValue = "";
            // Returns "" when the cookie is absent, but null when the cookie exists without a
            // serviceCode subkey, since the indexer is returned directly.
            if (HttpContext.Current.Request.Cookies[COOKIE_REGISTER_COMPANY] != null)
            {
                cookieValue =HttpContext.Current.Request.Cookies[COOKIE_REGISTER_COMPANY]["serviceCode"];
            }
            return cookieValue;
        }
        public static Hashtable GetServiceCode2()
        {
            // Returns an empty Hashtable when the cookie is absent, otherwise all four step-1/2
            // subkeys as strings. A missing subkey makes ToString throw.
            Hashtable ht = new Hashtable();
            if (HttpContext.Current.Request.Cookies[COOKIE_REGISTER_COMPANY] != null)
            {
                ht.Add("creationDate", HttpContext.Current.Request.Cookies[COOKIE_REGISTER_COMPANY]["creationDate"].ToString());
                ht.Add("serviceCode", HttpContext.Current.Request.Cookies[COOKIE_REGISTER_COMPANY]["serviceCode"].ToString());
                ht.Add("typeCompanyID", HttpContext.Current.Request.Cookies[COOKIE_REGISTER_COMPANY]["typeCompanyID"].ToString());
                ht.Add("parentCompanyID", HttpContext.Current.Request.Cookies[COOKIE_REGISTER_COMPANY]["parentCompanyID"].ToString());
            }
            return ht;
        }
        /// <summary>
        /// Crea la Cookie para TU Registro paso 3
        /// </summary>
        public static void SetCompanyData(string companyName, string RFC, string street, string intNumber, string extNumber, string colony, string zipCode, string countryID, string stateID, string cityID, string municipalityID, string areaCode, string phone1, string Phone2)
        {
            // No Expires is set, so this is a session cookie that the browser drops when it
            // closes, unlike the one-day registration cookie.
            HttpCookie cookieObj = new HttpCookie(COOKIE_COMPANY_DATA);
            cookieObj.Values["companyName"] = companyName;
            cookieObj.Values["RFC"] = RFC;
            cookieObj.Values["street"] = street;
            cookieObj.Values["intNumber"] = intNumber;
            cookieObj.Values["extNumber"] = extNumber;
            cookieObj.Values["colony"] = colony;
            cookieObj.Values["zipCode"] = zipCode;
            cookieObj.Values["countryID"] = countryID;
            cookieObj.Values["stateID"] = stateID;
            cookieObj.Values["cityID"] = cityID;
            cookieObj.Values["municipalityID"] = municipalityID;
            cookieObj.Values["areaCode"] = areaCode;
            cookieObj.Values["phone1"] = phone1;
            // The parameter is Phone2 but the subkey is lowercase "phone2", which is the key
            // GetCompanyData reads.
            cookieObj.Values["phone2"] = Phone2;
            HttpContext.Current.Response.Cookies.Add(cookieObj);
        }
        /// <summary>
        /// Regresa la Cookie de TU Registro paso 3
        /// </summary>        
        public static Hashtable GetCompanyData()
        {
            Hashtable ht = new Hashtable();
            // Gives either an empty Hashtable or all fourteen step-3 fields as strings; a subkey
            // absent from the cookie throws NullReferenceException on ToString.
            if (HttpContext.Current.Request.Cookies[COOKIE_COMPANY_DATA] != null)
            {
                ht.Add("companyName", HttpContext.Current.Request.Cookies[COOKIE_COMPANY_DATA]["companyName"].ToString());
                ht.Add("RFC", HttpContext.Current.Request.Cookies[COOKIE_COMPANY_DATA]["RFC"].ToString());
                ht.Add("street", HttpContext.Current.Request.Cookies[COOKIE_COMPANY_DATA]["street"].ToString());
                ht.Add("intNumber", HttpContext.Current.Request.Cookies[COOKIE_COMPANY_DATA]["intNumber"].ToString());
                ht.Add("extNumber", HttpContext.Current.Request.Cookies[COOKIE_COMPANY_DATA]["extNumber"].ToString());
                ht.Add("colony", HttpContext.Current.Request.Cookies[COOKIE_COMPANY_DATA]["colony"].ToString());
                ht.Add("zipCode", HttpContext.Current.Request.Cookies[COOKIE_COMPANY_DATA]["zipCode"].ToString());
                ht.Add("countryID", HttpContext.Current.Request.Cookies[COOKIE_COMPANY_DATA]["countryID"].ToString());
                ht.Add("stateID", HttpContext.Current.Request.Cookies[COOKIE_COMPANY_DATA]["stateID"].ToString());
                ht.Add("cityID", HttpContext.Current.Request.Cookies[COOKIE_COMPANY_DATA]["cityID"].ToString());
                ht.Add("municipalityID", HttpContext.Current.Request.Cookies[COOKIE_COMPANY_DATA]["municipalityID"].ToString());
                ht.Add("areaCode", HttpContext.Current.Request.Cookies[COOKIE_COMPANY_DATA]["areaCode"].ToString());
                ht.Add("phone1", HttpContext.Current.Request.Cookies[COOKIE_COMPANY_DATA]["phone1"].ToString());
                ht.Add("phone2", HttpContext.Current.Request.Cookies[COOKIE_COMPANY_DATA]["phone2"].ToString());
            }
            return ht;
        }

        /// <summary>
        /// Crea Cookie de TU Registro paso 4
        /// </summary>        
        public static void SetUserAccount(int authorID, DateTime creationDate, string userName, string password,
            string firstName, string lastName, string middleName, string email, string email2, int inactive)
        {
            // Step-4 data is split: nine values go into this session cookie, while the password
            // goes to server Session under the cookie name plus "Password".
            HttpCookie cookieObj = new HttpCookie(COOKIE_USER_ACCOUNT);
            // authorID, creationDate and inactive are stored as text; GetUserAccount returns them
            // as strings, so callers must convert them back.
            cookieObj.Values["authorID"] = authorID.ToString();
            cookieObj.Values["creationDate"] = creationDate.ToString();
            cookieObj.Values["userName"] = userName;
            HttpContext.Current.Session[COOKIE_USER_ACCOUNT + "Password"] = password;
            cookieObj.Values["firstName"] = firstName;
            cookieObj.Values["lastName"] = lastName;
            cookieObj.Values["middleName"] = middleName;
            cookieObj.Values["email"] = email;
            cookieObj.Values["email2"] = email2;
            cookieObj.Values["inactive"] = inactive.ToString();

            HttpContext.Current.Response.Cookies.Add(cookieObj);
        }

        /// <summary>
        /// Regresa la Cookie de TU Registro paso 4
        /// </summary>        
        public static Hashtable GetUserAccount()
        {
            Hashtable ht = new Hashtable();
            // The password comes from Session, not the cookie. If the session has ended while the
            // cookie survives, Convert.ToString(null) yields "" for it.
            if (HttpContext.Current.Request.Cookies[COOKIE_USER_ACCOUNT] != null)
            {
                ht.Add("userName", HttpContext.Current.Request.Cookies[COOKIE_USER_ACCOUNT]["userName"].ToString());
                ht.Add("password", Convert.ToString(HttpContext.Current.Session[COOKIE_USER_ACCOUNT + "Password"]));
                ht.Add("firstName", HttpContext.Current.Request.Cookies[COOKIE_USER_ACCOUNT]["firstName"].ToString());
                ht.Add("lastName", HttpContext.Current.Request.Cookies[COOKIE_USER_ACCOUNT]["lastName"].ToString());
                ht.Add("authorID", HttpContext.Current.Request.Cookies[COOKIE_USER_ACCOUNT]["authorID"].ToString());
                ht.Add("creationDate", HttpContext.Current.Request.Cookies[COOKIE_USER_ACCOUNT]["creationDate"].ToString());
                ht.Add("middleName", HttpContext.Current.Request.Cookies[COOKIE_USER_ACCOUNT]["middleName"].ToString());
                ht.Add("email", HttpContext.Current.Request.Cookies[COOKIE_USER_ACCOUNT]["email"].ToString());
                ht.Add("email2", HttpContext.Current.Request.Cookies[COOKIE_USER_ACCOUNT]["email2"].ToString());
                ht.Add("inactive", HttpContext.Current.Request.Cookies[COOKIE_USER_ACCOUNT]["inactive"].ToString());
            }
            return ht;
        }

        /// <summary>
        /// Crea la Cookie para TU Registro paso 5
        /// </summary>
        public static void SetCompanyPreferences(int themeID, string relatedProduct, string webSite)
        {
            // Like the step-3 and step-4 cookies this has no expiry, so it ends with the browser
            // session.
            HttpCookie cookieObj = new HttpCookie(COOKIE_COMPANY_PREFERENCES);
            cookieObj.Values["themeID"] = themeID.ToString();
            cookieObj.Values["relatedProduct"] = relatedProduct;
            cookieObj.Values["webSite"] = webSite;
            HttpContext.Current.Response.Cookies.Add(cookieObj);
        }
        /// <summary>
        /// Regresa la Cookie de TU Registro paso 5
        /// </summary>        
        public static Hashtable GetCompanyPreferences()
        {
            // themeID comes back as the decimal string written by SetCompanyPreferences, for
            // example 3 becomes "3".
            Hashtable ht = new Hashtable();
            if (HttpContext.Current.Request.Cookies[COOKIE_COMPANY_PREFERENCES] != null)
            {
                ht.Add("themeID", HttpContext.Current.Request.Cookies[COOKIE_COMPANY_PREFERENCES]["themeID"].ToString());
                ht.Add("relatedProduct", HttpContext.Current.Request.Cookies[COOKIE_COMPANY_PREFERENCES]["relatedProduct"].ToString());
                ht.Add("webSite", HttpContext.Current.Request.Cookies[COOKIE_COMPANY_PREFERENCES]["webSite"].ToString());
            }
            return ht;
        }

        /// <summary>
        /// Elimina todas las Cookies de Tu Registro 
        /// </summary>
        public static void DeleteCookieRegister()
        {
            // Clears all four registration cookies and the Session password together, so a new
            // registration starts with no leftover step data; login and search cookies stay in
            // place.
            HttpContext.Current.Response.Cookies[COOKIE_USER_ACCOUNT].Expires = DateTime.Now.AddDays(-1);
            HttpContext.Current.Session.Remove(COOKIE_USER_ACCOUNT + "Password");
            HttpContext.Current.Response.Cookies[COOKIE_COMPANY_DATA].Expires = DateTime.Now.AddDays(-1);
            HttpContext.Current.Response.Cookies[COOKIE_REGISTER_COMPANY].Expires = DateTime.Now.AddDays(-1);
            HttpContext.Current.Response.Cookies[COOKIE_COMPANY_PREFERENCES].Expires = DateTime.Now.AddDays(-1);           
        }

        #endregion

        /// <summary>
        /// Read once from appSettings when the type is first used; every encrypt and decrypt call
        /// above depends on this same key, so changing it makes existing encrypted cookies
        /// unreadable through DecryptSimple.
        /// </summary>
        private static string COOKIE_CRYPTOGRAPHY_KEY = System.Configuration.ConfigurationManager.AppSettings["CookieCryptographyKey"];
        /// <summary>
        /// The cookie names are the shared contract between each Set, Get and Delete method;
        /// renaming one orphans cookies already stored in browsers.
        /// </summary>
        private static string COOKIE_LOGIN_USER_NAME = "BriteVexUserLogin";
        private static string COOKIE_SEARCH_ADVANCED_NAME = "BriteVexSearchAdvanced";
        /// <summary>
        /// Used only by SetLoginUser as the login cookie's lifetime in days.
        /// </summary>
        private static int COOKIE_LOGIN_USER_DAYS_TOEXPIRE = 14;

        /// <summary>
        /// These four names are the registration cookies that DeleteCookieRegister expires
        /// together; COOKIE_USER_ACCOUNT also prefixes the Session key for the password.
        /// </summary>
        private static string COOKIE_REGISTER_COMPANY = "BriteVexRegisterCompany";
        private static string COOKIE_COMPANY_DATA = "BriteVexCompanyData";
        private static string COOKIE_USER_ACCOUNT = "BriteVexUserAccount";
        private static string COOKIE_COMPANY_PREFERENCES = "BriteVexCompanyPreferences";
       
    }
}
