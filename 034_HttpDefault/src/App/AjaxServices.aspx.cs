/*
 * Serves the admin page's browser script through static ASP.NET page web methods. They load menus,
 * read and write configuration sections and mail settings, list and select the active company,
 * poll document-upload queues, and build HTML tables for downloadable lists and public
 * certificates. Each call creates its own service client and uses ASP.NET session state.
 * "ObSession" holds the logged-in session whose Guid is passed to the services. COMPANIES holds
 * the list GetCompanies loaded, which SetCompany requires before it will run. LASTQUEUE remembers
 * the queue read by GetResponseMessageQueue for ThereIsLog and GetLastResponseMessageQueue.
 * Results return as Json.NET strings, as an Ext.Net-serialized AjaxResult whose ObError carries
 * failures, or as raw HTML fragments.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Ext.Net;
using HttpDefault.App_Code;
using Newtonsoft.Json;
using SaciEntities.Sessions;
using TorvoTo;
using TorvoTo.ConfigurationServices;
using TorvoTo.DeliveryServices;
using TorvoTo.DigitalStorageServices;
using TorvoTo.FiscalServices;
using TorvoTo.SessionsServices;
using UtilsExtensions;
using AjaxResult = HttpDefault.App_Code.AjaxResult;
using ObSession = SaciEntities.Sessions.Etc.ObSession;
using Session = SaciEntities.Sessions.Session;
using DSLCommon;
using DSLCommon.SQLStorage;

#endregion

namespace HttpDefault.App
{
    public class AjaxServices : Page
    {
        /// <summary>
        /// Session key for the company list cached by GetCompanies. SetCompany throws while this
        /// key is null, so GetCompanies has to run earlier in the same session.
        /// </summary>
        public const string COMPANIES = "companies";
        /// <summary>
        /// Session key for the queue guid last read by GetResponseMessageQueue. ThereIsLog reports
        /// whether it is set, and GetLastResponseMessageQueue reloads that queue's results from it.
        /// </summary>
        public const string LASTQUEUE = "lastQueue";

        protected HtmlForm form1;

        /// <summary>
        /// Left empty because all the work is in the static web methods, which run without a page
        /// instance.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
        #region Menus
        /// <summary>
        /// Deserializes extraParams into MenuExtraParams, asks MenuManager for the menu tree named
        /// menuName, and returns that list serialized with Json.NET.
        /// </summary>
        [WebMethod]
        public static string GetMainMenu(string menuName, string extraParams)
        {
            // This runs before the try, so a null extraParams throws a raw NullReferenceException
            // here instead of the menu error message.
            var oParams = extraParams.ToString().ParseToJson<MenuExtraParams>();
            var result = string.Empty;
            var returnValue = new List<TopMenu>();

            try
            {
                returnValue = MenuManager.GetMainMenu(menuName, oParams);
                result = JsonConvert.SerializeObject(returnValue);
            }
            catch (Exception)
            {
                // Unlike most methods in this class, the original exception text is dropped, and
                // only the fixed message reaches the caller.
                throw new Exception("No es posible cargar el menu principal. Hubo un error en la carga del menu principal.");
            }

            return result;
        }
        #endregion
        #region Config

        /// <summary>
        /// Builds the configuration menu. Each candidate module is kept only when the configuration
        /// service returns at least one AppSettings value for it, its title is localized, and a
        /// fixed mail-configuration entry is appended at the end.
        /// </summary>
        [WebMethod]
        public static string LoadComponents()
        {
            var result = string.Empty;

            try
            {
                // The candidate modules. Only Title is set, so the Url, SubMenu, ExtraCls, IconCls
                // and IsActive copied below keep their defaults.
                var menus = new List<TopMenu>
                {
                    new TopMenu
                    {
                        Title = "DigitalStorage",                        
                    },
                    new TopMenu
                    {
                        Title = "Fiscal",                        
                    },
                    new TopMenu
                    {
                        Title = "Delivery",                        
                    },
                    new TopMenu
                    {
                        Title = "Reporting",                        
                    },
                    new TopMenu
                    {
                        Title = "Saci",
                    },
                    new TopMenu
                    {
                        Title = "Ralvotor"
                    },
                    new TopMenu{
                        Title = "Security"
                    }
                };
                var services = new TorvoTo.ConfigurationServices.ConfigurationClient();
                var returnValue = new List<TopMenu>();

                foreach (var menu in menus)
                {
                    
                    // The module title is used as the configuration name. An empty result hides
                    // the module: a title with no AppSettings values never reaches returnValue.
                    var tempApp = services.GetValues(menu.Title, "AppSettings");
                               
                    if (tempApp.Count > 0)
                    {
                        string texto = string.Empty;
                        try
                        {
                            // Looks up the display text in ConfigResource by title. A missing key
                            // yields null, and ToString then throws; the empty catch swallows
                            // that, leaving texto empty so the fallback below uses the raw title.
                            texto = HttpContext.GetGlobalResourceObject("ConfigResource", menu.Title).ToString();
                        }
                        catch (Exception) { }

                        var tempMenu = new TopMenu()
                        {
                            Title = menu.Title,
                            Url = menu.Url,
                            SubMenu = menu.SubMenu,
                            ExtraCls = menu.ExtraCls,
                            IconCls = menu.IconCls,
                            IsActive = menu.IsActive,
                            JSFunction = menu.JSFunction
                        };
                        texto = (string.IsNullOrEmpty(texto)) ? tempMenu.Title : texto;
                        // The first argument keeps the untranslated title, which is the
                        // configuration name LoadConfig expects. The second is the display text.
                        // Title is overwritten only after this line, which is why the order
                        // matters. Example: "Fiscal" with a resource text T gives
                        // admin.fnLoadConfig('Fiscal','T');.
                        tempMenu.JSFunction = "admin.fnLoadConfig('" + tempMenu.Title + "','" + texto +"');";
                        tempMenu.Title = texto;
                        
                        returnValue.Add(tempMenu);
                    }
                }

                // Appended regardless of which modules were found, so a successful call returns at
                // least this one entry.
                var tempMenuEmail = new TopMenu();
                tempMenuEmail.Title = "Configuración de correo";
                tempMenuEmail.JSFunction = "admin.fnLoadConfigEmail();";
                returnValue.Add(tempMenuEmail);
                    
                result = JsonConvert.SerializeObject(returnValue);
            }
            catch (Exception e)
            {
                // Wraps any failure, including a service error from GetValues, with a fixed prefix
                // plus the inner message.
                throw new Exception("No es posible cargar la configuración. Hubo un error en la carga del archivo de configuración. Mensaje:" + e.Message);
            }

            return result;
        }

        /// <summary>
        /// Reads the current session's mail configurations from the delivery service and maps each
        /// one to an EmailItem. The enum becomes its member name and the port becomes a string.
        /// Returns the list as Json.NET JSON.
        /// </summary>
        [WebMethod]
        public static string LoadConfigEmail()
        {
            
            string returnValue;
            var emailconfigs = new List<EmailItem>();

            try
            {
                var configClient = new DeliveryClient();
               
                // If there is no "ObSession", session is null, and session.Guid below throws a
                // NullReferenceException, which the catch wraps.
                ObSession session = (ObSession)HttpContext.Current.Session["ObSession"];

                var data = configClient.GetMailConfig(session.Guid);

                foreach (var c in data)
                {
                    // Enum.GetName produces the member name as text, which SaveEmailConfig later
                    // parses back with a case-sensitive Enum.TryParse.
                    emailconfigs.Add(new EmailItem{mailService = Enum.GetName(c.mailService.GetType(), c.mailService),
                        servername = c.servername,
                        enableSSL = c.enableSSL,
                        implicitSSL = c.implicitSSL,
                        port = c.port.ToString() ?? "",
                        smtp = c.smtp,
                        password = c.password,
                        username = c.username});
                
                }
                returnValue = JsonConvert.SerializeObject(emailconfigs);
            }
            catch (Exception e)
            {
                throw new Exception("No es posible cargar la configuración. Hubo un error en la carga del archivo de configuración. Mensaje:" + e.Message);
            }

            return returnValue;
        }

        /// <summary>
        /// Parses one EmailItem from jsonSave, copies it into a MailConfigsMailConfig and hands it
        /// to the delivery service with the operation named by configSavetype.
        /// </summary>
        [WebMethod]
        public static void SaveEmailConfig(string configSavetype, string jsonSave)
        {
            // Set before the try so that the catch can still pick its verb when the failure
            // happens before configSavetype is parsed.
            SaveType saveType = TorvoTo.DeliveryServices.SaveType.Insert;
            try
            {
                var configClient = new DeliveryClient();

                ObSession session = (ObSession)HttpContext.Current.Session["ObSession"];

                var config = jsonSave.ParseToJson<EmailItem>();

                var cfg = new MailConfigsMailConfig();
                MailConfigsMailConfigMailService mstype = MailConfigsMailConfigMailService.Google;
                // ignoreCase is false, so mailService must match a member name exactly, as
                // LoadConfigEmail emits it.
                Enum.TryParse<MailConfigsMailConfigMailService>(config.mailService, false, out mstype);
                cfg.mailService = mstype;
                cfg.servername = config.servername;
                cfg.enableSSL = config.enableSSL;
                cfg.implicitSSL = config.implicitSSL;

                try
                {
                    // A blank or whitespace port leaves cfg.port at its default. Non-numeric or
                    // out-of-range text makes int.Parse throw, and that is replaced by the
                    // port-specific message.
                    if(!string.IsNullOrWhiteSpace(config.port))
                        cfg.port = int.Parse(config.port);
                }
                catch
                {
                    throw new Exception("El campo puerto no es valido");
                }

                cfg.smtp = config.smtp;
                cfg.password = config.password;
                cfg.username = config.username;

                

                // Case-sensitive parse of the operation name, for example "Delete". The parsed
                // value also decides the verb in the error message below.
                Enum.TryParse<SaveType>(configSavetype, false, out saveType);

                 

                // Nothing is returned to the caller; success is simply the absence of an
                // exception.
                configClient.SaveMailConfig(session.Guid, cfg, saveType);

                
            }
            catch (Exception e)
            {
                // Uses "eliminar" for Delete and "guardar" otherwise. The literal prefix "160899|"
                // is removed from the inner message before it is wrapped.
                string MessageString = String.Format("No es posible {0} la configuración. Mensaje: {1}",
                    saveType == SaveType.Delete ? "eliminar" : "guardar", e.Message.Replace("160899|", ""));

                throw new Exception(MessageString);
            }
        }

        /// <summary>
        /// Reads the AppSettings section of configName and turns each non-null entry into a
        /// SaveItem with a control Id, a localized label, the stored value and a read-only flag.
        /// Returns the list as JSON.
        /// </summary>
        [WebMethod]
        public static string LoadConfig(string configName)
        {
            var result = string.Empty;
            var tempResult = new List<SaveItem>();

            try
            {
                var service = new TorvoTo.ConfigurationServices.ConfigurationClient();
                var section = "AppSettings";
                var dicTemp = service.GetValues(configName, section);

                foreach (var entry in dicTemp)
                {
                    var tempEntry = entry.Value;

                    if (tempEntry != null)
                    {
                        bool isDescripcion = false;
                        // lockAttributesField becomes IsReadOnly, so locked entries are sent to
                        // the client as not editable.
                        isDescripcion = tempEntry.lockAttributesField;

                        var returnValueTemp = new SaveItem();

                        // Example: key "Port" gives "ctrl_AppSettings_Port". SaveConfig later uses
                        // this same Id as the dictionary key it writes back.
                        var id = "ctrl_" + section + "_" + entry.Key;


                        // The resource key is configName_section_key. A missing key yields null,
                        // and the label then falls back to the raw entry key.
                        string localizacion = (string)HttpContext.GetGlobalResourceObject("ConfigResource", configName + "_" + section + "_" + entry.Key);
                        returnValueTemp.Id = id;                        
                        returnValueTemp.Label = (string.IsNullOrEmpty(localizacion))?entry.Key:localizacion;
                        returnValueTemp.Section = section;
                        returnValueTemp.Value = tempEntry.valueField;
                        returnValueTemp.IsReadOnly = isDescripcion;

                        tempResult.Add(returnValueTemp);
                    }
                }

                result = JsonConvert.SerializeObject(tempResult);
            }
            catch (Exception e)
            {
                throw new Exception("No es posible cargar la configuración. Hubo un error en la carga del archivo de configuración. Mensaje:" + e.Message);
            }

            return result;
        }

        /// <summary>
        /// Requires a valid login. Groups the posted items by Section and passes each group to
        /// SetValues, then calls Write once if any group was sent. Returns an AjaxResult whose
        /// Result carries the localized configuration name, or whose ObError carries the failure.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public static string SaveConfig(string configName, string jsonSave)
        {
            // Checked before the try, so an expired login reaches the caller as an exception
            // rather than as ObError.
            if (!Security.ValidLogin())
            {
                throw new Exception("Su sesion ha caducado.");
            }
            string result = string.Empty;
            var AjaxResult = new AjaxResult();
            AjaxResult.ObError = "";
            AjaxResult.Result = "";
            List<SaveItem> dataJson = new List<SaveItem>();
            try
            {
                dataJson = jsonSave.ParseToJson<List<SaveItem>>();

                var service = new TorvoTo.ConfigurationServices.ConfigurationClient();

                var hasChanges = false;
                // Distinct sections mean each SaveItem is placed in exactly one dictionary and
                // each section gets exactly one SetValues call.
                foreach (var actualSection in dataJson.Select(w => w.Section).Distinct())
                {
                    var dicTemp = new Dictionary<string, entry>();

                    foreach (var saveitem in dataJson.Where(w => w.Section == actualSection))
                    {
                        var etemp = new entry();
                        // Both keyField and the dictionary key are the client Id, such as
                        // "ctrl_AppSettings_Port", not the bare setting key.
                        etemp.keyField = saveitem.Id;
                        etemp.valueField = saveitem.Value;
                        // Dictionary.Add throws on a duplicate Id within one section. The catch
                        // turns that into ObError, and Write is then never reached.
                        dicTemp.Add(saveitem.Id, etemp);
                    }
                    service.SetValues(configName, actualSection, dicTemp);
                    hasChanges = true;
                }

                // hasChanges stays false only when the posted list is empty, in which case nothing
                // is written.
                if (hasChanges)
                {
                    service.Write(configName);
                }
                var localizacion = (string)HttpContext.GetGlobalResourceObject("ConfigResource", configName);

                // Id falls back to configName when ConfigResource has no text for it. Section
                // always carries the raw configName.
                AjaxResult.Result = new {Id = (!string.IsNullOrEmpty(localizacion) ? localizacion : configName), 
                    Section = configName };
            }
            catch (Exception e)
            {
                AjaxResult.ObError = "No es posible guardar la configuración. Hubo un error al guardar el archivo de configuración. Mensaje: " + e.Message;

            }
            // Serialized with Ext.Net's JSON.Serialize rather than Json.NET, because Result holds
            // an anonymous object.
            result = JSON.Serialize(AjaxResult);

            return result;
        }

        /// <summary>
        /// Loads the storage indexes for the current session from the digital storage service and
        /// maps them to Company items. Caches the list in session under COMPANIES and returns it as
        /// JSON.
        /// </summary>
        [WebMethod]
        public static string GetCompanies()
        {
            var result = string.Empty;
            var companies = new List<App_Code.Company>();
            try
            {
                ObSession session = (ObSession)HttpContext.Current.Session["ObSession"];
                // With no session the method returns "[]" and leaves any earlier COMPANIES value
                // untouched.
                if (session != null)
                {
                    var client = new DigitalStorageClient();
                    var listStorage = client.GetListStorageInfo(session.Guid);
                    foreach (var c in listStorage)
                    {
                        // aliasIndex becomes Name and guidIndex becomes RalvoTorID. SetCompany
                        // matches on that guid.
                        companies.Add(new App_Code.Company { Name = c.aliasIndex, RalvoTorID = c.guidIndex, RFC = c.RFC });
                    }
                    HttpContext.Current.Session[COMPANIES] = companies;
                }
                result = JsonConvert.SerializeObject(companies);
            }
            catch (Exception e)
            {
                throw new Exception("No es posible obtener el listado de empresas. Ocurrió un error: " + e.Message);
            }
            return result;
        }

        /// <summary>
        /// Returns "1" when the service reports that the index needs an update, "0" when it does
        /// not, and "" when there is no session.
        /// </summary>
        [WebMethod]
        public static string NeedUpdateCompanies(string guidindex)
        {
            var result = string.Empty;
            string resultado = "";
            try
            {
                ObSession session = (ObSession)HttpContext.Current.Session["ObSession"];
                if (session != null)
                {
                    var client = new DigitalStorageClient();

                    bool needupdate = true;
                    needupdate = client.NeedsIndexUpdateVersion(guidindex);
                    if (needupdate)
                    {
                        resultado = "1";
                    }
                    else
                    {
                        resultado = "0";
                    }

                }
                result = resultado;

            }
            catch (Exception e)
            {
                throw new Exception("No es posible revisar el estatus de la conversión. Ocurrió un error: " + e.Message);
            }
            return result;
        }
        /// <summary>
        /// Reads three database settings of the "Saci.exe" configuration and decodes each with
        /// Util.DecodeValue. It then asks SqlConnector which storage the index uses and returns
        /// "sql" or "lucene". Unlike its neighbours, this method does not check the session.
        /// </summary>
        [WebMethod]
        public static string showSQLDialog(string guidindex)
        {
            var result = string.Empty;
            string resultado = "";
            try
            {

                ConfigurationClient confiClient = new ConfigurationClient();
                // If the setting is missing, ToString on the returned value throws, and the catch
                // below wraps that.
                var dbServerName = confiClient.GetValue("Saci.exe", "AppSettings", "DBServerName").ToString();
                dbServerName = Util.DecodeValue(dbServerName);
                var dbUserName = confiClient.GetValue("Saci.exe", "AppSettings", "DBUserName").ToString();
                dbUserName = Util.DecodeValue(dbUserName);
                var dbPassword = confiClient.GetValue("Saci.exe", "AppSettings", "DBPassword").ToString();
                dbPassword = Util.DecodeValue(dbPassword);

                string temp = SqlConnector.getStorageName(guidindex, dbServerName, dbUserName, dbPassword);

                // The comparison is case-sensitive and ordinal. Only the exact text "SQL" yields
                // "sql"; any other value, for example "Sql", yields "lucene". A null name throws
                // and is wrapped.
                if (temp.Equals("SQL"))
                    resultado = "sql";
                else
                    resultado = "lucene";

                result = resultado;

            }
            catch (Exception e)
            {
                throw new Exception("No es posible revisar el estatus de la conversión. Ocurrió un error: " + e.Message);
            }
            return result;
        }

        /// <summary>
        /// Starts the index conversion with IndexUpdateVersion. Returns "1" once the call returns,
        /// or "" without a session. Progress can then be polled through ReadStatusUpdateCompanies.
        /// </summary>
        [WebMethod]
        public static string UpdateCompanies(string guidindex)
        {
            var result = string.Empty;
            string resultado = "";
            try
            {
                ObSession session = (ObSession)HttpContext.Current.Session["ObSession"];
                if (session != null)
                {
                    var client = new DigitalStorageClient();
                    client.IndexUpdateVersion(guidindex);
                    resultado = "1";
                }
                result = resultado;
                
            }
            catch (Exception e)
            {
                throw new Exception("No es posible ejecutar la conversión. Ocurrió un error: " + e.Message);
            }
            return result;
        }

        /// <summary>
        /// Returns the service's process status text for the index unchanged, or "" when there is
        /// no session.
        /// </summary>
        [WebMethod]
        public static string ReadStatusUpdateCompanies(string guidindex)
        {
            var result = string.Empty;
            string resultado = "";
            try
            {
                ObSession session = (ObSession)HttpContext.Current.Session["ObSession"];
                if (session != null)
                {
                    var client = new DigitalStorageClient();
                    resultado = client.GetProcessStatus(guidindex);
                }
                result = resultado;
                
            }
            catch (Exception e)
            {
                throw new Exception("No es posible revisar el estatus de la conversión. Ocurrió un error: " + e.Message);
            }
            return result;
        }

        /// <summary>
        /// True only when a session exists, ControlTagSaci is set and GuidDSL is non-empty.
        /// SetCompany is the method here that fills GuidDSL.
        /// </summary>
        [WebMethod]
        public static bool IsCompanySelected()
        {
            bool result = false;
            try
            {
                ObSession session = (ObSession)HttpContext.Current.Session["ObSession"];
                if (session != null)
                {
                    if (session.ControlTagSaci != null)
                    {
                        if (!String.IsNullOrEmpty(session.ControlTagSaci.GuidDSL))
                        {
                            result = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("No es posible validar empresa Activa. Ocurrió un error: " + e.Message);
            }
            return result;
        }

        /// <summary>
        /// Makes companyGuid the active company. It validates the guid against the service's
        /// current list, updates ObSession, saves it to the session service and stores it back in
        /// ASP.NET session. Each failure becomes an exception with a combined message.
        /// </summary>
        [WebMethod]
        public static string SetCompany(string companyGuid)
        {
            var result = string.Empty;
            try
            {
                var session = (ObSession)HttpContext.Current.Session["ObSession"];
                
                // The cached list acts only as a gate proving that GetCompanies ran. The company
                // itself is re-read from the service below, so the check uses the current list
                // rather than the cached one.
                var listCompanies = (List<App_Code.Company>)HttpContext.Current.Session[COMPANIES];
                if (session != null && listCompanies != null)
                {
                    if (!string.IsNullOrEmpty(companyGuid))
                    {
                        var dsCli = new DigitalStorageClient();
                        var listCompaniesTemp = dsCli.GetListStorageInfo(session.Guid);

                        // Exact ordinal string match on guidIndex. If no index matches,
                        // FirstOrDefault returns null and the "datos mínimos" error is raised.
                        var selectedCompanyTemp = listCompaniesTemp.Where(p => p.guidIndex == companyGuid);
                        var selectedCompany = selectedCompanyTemp.FirstOrDefault();
                        

                        if (selectedCompany != null && !string.IsNullOrEmpty(selectedCompany.guidIndex))
                        {
                            session.Company = selectedCompany.aliasIndex;
                            // Assumes ControlTagSaci is non-null. If it is null, a
                            // NullReferenceException occurs here and is wrapped by the outer
                            // catch.
                            session.ControlTagSaci.GuidDSL = companyGuid;
                            session.ControlTagSaci.Rfc = selectedCompany.RFC;
                            var oClient = new SessionServicesClient();
                            // The updated session is pushed to the session service under its own
                            // Guid before the ASP.NET copy is replaced, so both stores hold the
                            // same company.
                            oClient.SetValueObSession(new SaciEntities.Sessions.Session() { guid = session.Guid }, "ObSession", session);
                            HttpContext.Current.Session["ObSession"] = session;
                            result = "Empresa Seleccionada Correctamente.";
                            // Writes the selection to the process console as well as returning the
                            // confirmation text.
                            System.Console.Write("Empresa " + session.Guid + " selecciono " + session.Company + " " + companyGuid);
                        }
                        else
                        {
                            throw new Exception("La empresa no cuenta con los datos mínimos requeridos (*RFC *ALMACÉN ASOCIADO), o se encuentra bloqueada.");
                        }
                    }
                    else
                    {
                        throw new Exception("Es necesario seleccionar la empresa.");
                    }
                }
                else
                {
                    throw new Exception("Ocurrió un problema.No tiene una sesion Activa.");
                }
            }
            catch (Exception e)
            {
                // Inner errors arrive with their own text appended, so a missing selection reads
                // as this prefix followed by "Es necesario seleccionar la empresa.".
                throw new Exception("No es posible Abrir la Empresa. Ocurrió un error: " + e.Message);
            }
            return result;
        }

        /// <summary>
        /// Like LoadConfig, but for any section. Labels come from SiteResource under section_key,
        /// the entry description is included, and the result is sorted by label before it is
        /// serialized.
        /// </summary>
        [WebMethod]
        public static string LoadConfigSec(string configName, string section)
        {
            var result = string.Empty;
            var tempResult = new List<SaveItem>();

            try
            {
                var service = new TorvoTo.ConfigurationServices.ConfigurationClient();
                var dicTemp = service.GetValues(configName, section);

                foreach (var entry in dicTemp)
                {
                    if (entry.Value != null)
                    {
                        

                        bool isDescripcion = false;
                        var returnValueTemp = new SaveItem();

                        var id = "ctrl_" + section + "_" + entry.Key;

                        
                        // A null resource text falls back to the raw entry key, as in LoadConfig.
                        var localizacion = (string)HttpContext.GetGlobalResourceObject("SiteResource", section + "_" + entry.Key);
                        
                        returnValueTemp.Id = id;
                        returnValueTemp.Label = (string.IsNullOrEmpty(localizacion)) ? entry.Key : localizacion;
                        returnValueTemp.Section = section;
                        if (entry.Value != null)
                        {
                            var tempEntry = entry.Value;
                            isDescripcion = tempEntry.lockAttributesField;
                            returnValueTemp.Value = tempEntry.valueField;
                            returnValueTemp.IsReadOnly = isDescripcion;
                            // descriptionField is sent as LabelDescription, which LoadConfig does
                            // not fill.
                            returnValueTemp.LabelDescription = tempEntry.descriptionField;
                        }
                        tempResult.Add(returnValueTemp);
                    }
                }


                // Labels that Version.TryParse accepts, which needs at least major.minor, sort
                // numerically and come before all other labels. The remaining labels sort
                // ordinally. Example: "b", "1.10", "A", "1.2" sorts to "1.2", "1.10", "A", "b". A
                // bare "5" fails to parse and is treated as text. List.Sort is not stable, so
                // items with equal labels can swap places.
                tempResult.Sort(delegate(SaveItem x, SaveItem y)
                {
                    Version vx, vy;
                    bool px = Version.TryParse(x.Label, out vx);
                    bool py = Version.TryParse(y.Label, out vy);
                    if (px && py) return vx.CompareTo(vy);
                    if (px != py) return px ? -1 : 1;
                    return string.Compare(x.Label, y.Label, StringComparison.Ordinal);
                });

                result = JsonConvert.SerializeObject(tempResult);
            }
            catch (Exception e)
            {
                throw new Exception("No es posible cargar la configuración. Hubo un error en la carga del archivo de configuración. Mensaje:" + e.Message);
            }

            return result;
        }

        /// <summary>
        /// Requires a valid login. Posted items are grouped by their own Section, and each group is
        /// passed to SetValues under the section argument. Write runs once if any group was sent.
        /// Errors are thrown with a combined message.
        /// </summary>
        [WebMethod]
        public static void SaveConfigSec(string configName, string jsonSave, string section)
        {
            if (!Security.ValidLogin()){
                throw new Exception("Su sesion ha caducado.");
            }
            var dataJson = new List<SaveItem>();
            try
            {
                dataJson = jsonSave.ParseToJson<List<SaveItem>>();

                var service = new TorvoTo.ConfigurationServices.ConfigurationClient();

                var hasChanges = false;
                foreach (var actualSection in dataJson.Select(w => w.Section).Distinct())
                {
                    var dicTemp = new Dictionary<string, entry>();

                    foreach (var saveitem in dataJson.Where(w => w.Section == actualSection))
                    {
                        var etemp = new entry();
                        // Only valueField is set; the entry's identity is carried by the
                        // dictionary key, the client Id.
                        etemp.valueField = saveitem.Value;
                        // A duplicate Id within a group throws here. The catch wraps it, and Write
                        // is not reached.
                        dicTemp.Add(saveitem.Id, etemp);
                    }
                    service.SetValues(configName, section, dicTemp);
                    hasChanges = true;
                }

                if (hasChanges)
                {
                    service.Write(configName);
                }
            }
            catch (Exception e)
            {
                throw new Exception("No es posible guardar la configuración. Hubo un error al guardar el archivo de configuración. Mensaje: " + e.Message);
            }
        }

        #endregion

        #region Loader
        /// <summary>
        /// Calls SetDocuments_out on the stamp service for the queue and returns its result inside
        /// an AjaxResult. Unlike the polling methods below, failures are thrown rather than
        /// reported in ObError.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public static string FileUploadOut(string guidQue)
        {
            string result = string.Empty;
            try
            {
                var AjaxResult = new AjaxResult();
                AjaxResult.ObError = "";
                AjaxResult.Result = "";

                var clienteStampCli = new StampServiceClient();
                AjaxResult.Result = clienteStampCli.SetDocuments_out(guidQue);

                
                result = JSON.Serialize(AjaxResult);
            }
            catch (Exception e)
            {
                throw new Exception("No es posible obtener el mensaje de salida de la cola de Carga " + e.Message);
            }
            return result;
        }

        /// <summary>
        /// Polls the upload progress of a queue for the current session. Always returns an
        /// AjaxResult whose Result is a QueueProgress, with any failure text in ObError.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public static string FileUploadProgress(string guidQueue)
        {
            string result = string.Empty;
            var AjaxResult = new AjaxResult();
            AjaxResult.ObError = "";
            AjaxResult.Result = "";

            // Pre-created so that a missing session or an exception still leaves an empty,
            // non-null progress object to return.
            var queueProgress = new QueueProgress();

            try
            {
                ObSession session = (ObSession)HttpContext.Current.Session["ObSession"];
                if (session != null)
                {
                    var clienteStampCli = new StampServiceClient();
                    queueProgress = clienteStampCli.GetProgressSetDocuments(session.Guid, guidQueue);
                }
                else
                {
                    AjaxResult.ObError = "Sesión Inválida";
                }
            }
            catch (Exception e)
            {
                // Service messages shaped like "code|text" are reduced to the part after the first
                // "|". For example, "X|No encontrado" gives "No encontrado", and "a|b|c" gives
                // only "b".
                if (e.Message.Contains("|"))
                {
                    var tempMsg = e.Message.Split('|');

                    // Split on a message that contains "|" always yields at least two parts, so
                    // the fallback to the whole message is not reached in practice.
                    AjaxResult.ObError = (tempMsg.Count() > 1) ? tempMsg[1] : e.Message;
                }
                else
                {
                    AjaxResult.ObError = e.Message;
                }
            }

            // Null only when the service itself returned null. The placeholder reports 0% and
            // echoes the queue guid so the client can keep polling.
            if (queueProgress == null)
            {
                queueProgress = new QueueProgress();
                queueProgress.Message = "Sin consultar Estatus";
                queueProgress.Percentage = 0;
                queueProgress.GuidQueue = guidQueue;
            }

            AjaxResult.Result = queueProgress;
            result = JSON.Serialize(AjaxResult);
            return result;
        }

        /// <summary>
        /// Calls SetDocuments_out for the queue after a one-second pause, remembers the queue in
        /// session, and returns the validation results read by GetMessageQueue. Errors go to
        /// ObError.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public static string GetResponseMessageQueue(string guidQueue)
        {
            string result = string.Empty;

            var AjaxResult = new AjaxResult();

            AjaxResult.ObError = "";
            AjaxResult.Result = "";

            try
            {
                ObSession session = (ObSession)HttpContext.Current.Session["ObSession"];

                var clienteStampCli = new StampServiceClient();
                // Blocks the request thread for one second on every call, including calls without
                // a session.
                Thread.Sleep(1000);
                // Runs before the session check, so it executes even when the session is missing.
                // Its return value is discarded here.
                clienteStampCli.SetDocuments_out(guidQueue);

                if (session != null)
                {
                    // Stored before the results are read, so the guid stays remembered even when
                    // GetMessageQueue throws, and ThereIsLog will then report true.
                    HttpContext.Current.Session[LASTQUEUE] = guidQueue;

                    AjaxResult.Result = GetMessageQueue(guidQueue);
                }
                else
                {
                    AjaxResult.ObError = "Sesión Inválida";
                }
            }
            catch (Exception e)
            {
                AjaxResult.ObError = e.Message;
            }
            result = JSON.Serialize(AjaxResult);

            return result;
        }


        /// <summary>
        /// Reports in Result whether a previous queue guid is remembered in session. Without a
        /// session, ObError is set and Result stays "".
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public static string ThereIsLog()
        {
            string result = string.Empty;

            var AjaxResult = new AjaxResult();

            AjaxResult.ObError = "";
            AjaxResult.Result = "";

            try
            {
                ObSession session = (ObSession)HttpContext.Current.Session["ObSession"];
                var lastQueue = HttpContext.Current.Session[LASTQUEUE];
                if (session != null)
                {
                    if (lastQueue != null)
                    {
                        AjaxResult.Result = true;
                    }
                    else
                    {
                        AjaxResult.Result = false;
                    }

                }
                else
                {
                    AjaxResult.ObError = "Sesión Inválida";
                }
            }
            catch (Exception e)
            {
                AjaxResult.ObError = e.Message;
            }
            result = JSON.Serialize(AjaxResult);

            return result;
        }


        /// <summary>
        /// Re-reads the results of the remembered queue without calling SetDocuments_out again. An
        /// error is reported when no queue has been remembered.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public static string GetLastResponseMessageQueue()
        {
            string result = string.Empty;

            var AjaxResult = new AjaxResult();

            AjaxResult.ObError = "";
            AjaxResult.Result = "";

            try
            {
                ObSession session = (ObSession)HttpContext.Current.Session["ObSession"];
                var lastQueue = HttpContext.Current.Session[LASTQUEUE];
                if (session != null)
                {
                    if (lastQueue != null)
                    {
                        AjaxResult.Result = GetMessageQueue(lastQueue.ToString());
                    }
                    else
                    {
                        AjaxResult.ObError = "No tiene Registros de una Carga Previa.";
                    }

                }
                else
                {
                    AjaxResult.ObError = "Sesión Inválida";
                }
            }
            catch (Exception e)
            {
                AjaxResult.ObError = e.Message;
            }
            result = JSON.Serialize(AjaxResult);

            return result;
        }

        /// <summary>
        /// Rebuilds a queue's stored payload from the session service, using the fixed session guid
        /// "Queue" and the queue guid as the key. It fetches the payload chunk by chunk, joins the
        /// chunks and decodes them into ValidationDocument items. A zero or negative length returns
        /// an empty list.
        /// </summary>
        private static List<TorvoTo.FiscalServices.ValidationDocument> GetMessageQueue(string guidQueue)
        {
            var result = new List<TorvoTo.FiscalServices.ValidationDocument>();

            try
            {
                const int SIZE_OF_PACKET = 4096;

                var sessionClient = new SessionServicesClient();
                var session = new Session();
                session.guid = "Queue";

                var contentQueue = sessionClient.GetValueLength(session, guidQueue);
                if (contentQueue > 0)
                {
                    // Rounds up to a whole number of 4096-sized chunks. A length of 10000 gives
                    // 2.44, which truncates to 2 and then becomes 3 because of the fraction. A
                    // length of 8192 gives exactly 2.
                    decimal rest = (decimal)contentQueue / SIZE_OF_PACKET;

                    var numberOfPackets = (int)rest;
                    if (rest % 1 != 0) numberOfPackets++;

                    var sb = new StringBuilder();
                    // Chunk numbers start at 1, and they are appended in order, which keeps the
                    // text contiguous.
                    for (int actualChunk = 1; actualChunk <= numberOfPackets; actualChunk++)
                        sb.Append(sessionClient.GetValueExt(session, guidQueue, actualChunk));

                    // The stored text is a JSON string whose content is itself JSON. It is decoded
                    // once to a string here and then parsed as the list on the next line.
                    var json = sb.ToString().Deserialize<string>();

                    result = JsonConvert.DeserializeObject<List<TorvoTo.FiscalServices.ValidationDocument>>(json);
                }
            }
            catch (Exception)
            {
                // The rethrow keeps the original stack. The calling queue methods put its message
                // into ObError.
                throw;
            }

            return result;
        }

        #endregion

        #region Detalle
        /// <summary>
        /// Requires a valid login. Sends an HTML mail whose body is the caller's message followed
        /// by strHtml, through the delivery service, using the sender's own credentials and a
        /// server name derived from the From address. Always returns "".
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public static string SendDetailMail(string strHtml, MailIntoSend infoMail)
        {
            if (!Security.ValidLogin())
            {
                throw new Exception("Su sesion ha caducado.");
            }

            var deliverClient = new DeliveryClient();
            var docMail = new TorvoTo.DeliveryServices.MailDocument();
            docMail.From = infoMail.From;
            docMail.To = infoMail.To;
            docMail.Body = infoMail.Message + strHtml;
            docMail.IsBodyHtml = true;
            docMail.Title = infoMail.Title;
            
            docMail.MailConfig = new TorvoTo.DeliveryServices.MailConfigsMailConfig();

            var dominio = infoMail.From.Trim();

            dominio = infoMail.From.Trim();
            dominio = dominio.Substring(dominio.IndexOf("@") + 1);
            dominio = dominio.Substring(0, dominio.IndexOf("."));

            docMail.MailConfig.servername = dominio;
            // The mail service is fixed to the same member whatever the sender's domain.
            docMail.MailConfig.mailService = MailConfigsMailConfigMailService.Google;
            docMail.MailConfig.username = infoMail.From;
            docMail.MailConfig.password = infoMail.Password;
            // No attachments are sent; the array is always empty.
            var atachments = new List<Atachment>();
            docMail.Atachments = atachments.ToArray();
          
            ObSession session = (ObSession)HttpContext.Current.Session["ObSession"];
            // There is no try block, so delivery errors, and a missing session, reach the caller
            // as raw exceptions.
            deliverClient.DeliverMailBase(session.Guid, docMail);
                       
           
            return "";
        }
        #endregion
        #region Descarga de ListInfo
        /// <summary>
        /// Busca la Informacion de Folios y certificados
        /// </summary>
        /// <returns>String de Html con informacion de los archivos de certificados y folios</returns>
        [WebMethod]
        public static string CerListInfoList()
        {
            string returnValue = "";
            try
            {
                var clienteStampCli = new StampServiceClient();
                // Two metadata lists are queried, "CSD" and "FoliosCFD", and each becomes one
                // table row through getHtmlInfoList. A null list adds no row.
                var listInfoCSD = clienteStampCli.getStatusMetadataInfo("CSD");
                var listInfoFolios = clienteStampCli.getStatusMetadataInfo("FoliosCFD");

                returnValue += "<table class=\"table\">";
                returnValue += "<h2>  Descarga  de archivos del SAT </h2> ";
                returnValue += "Descarga los archivos de certificados y folios expedidos por el SAT para ser utilizados en la recepción y emisión de CFD/CFDI.";
                returnValue += "<thead>";

                returnValue += "<tr>";
                returnValue += "<th>Archivo</th>";
                returnValue += "<th>Última actualización</th>";
                returnValue += "<th>Información</th>";
         
                returnValue += "</tr>";
                returnValue += "</thead>";
                returnValue += "<tbody>";

                  returnValue += getHtmlInfoList(listInfoCSD);
                  returnValue += getHtmlInfoList(listInfoFolios);

                returnValue += "</tbody>";

                returnValue += "</table>";
            }
            catch (Exception e)
            {
                throw new Exception("Ocurrió un error: " + e.Message);
            }

            return returnValue;
        }

        /// <summary>
        /// Renders one table row for a list, choosing the layout by an exact match on StatusIndex.
        /// A negative PorcentAutoDownload means that no download is running: the information cell
        /// is followed by a separate cell with a link that calls cerList.fnDownloadList with
        /// IndexName. A value of zero or more makes the information cell span two columns and adds
        /// a progress bar instead of the link.
        /// </summary>
        private static string getHtmlInfoList(InformationList ListInfo)
        {

            string returnValue = "";

            if (ListInfo != null)
            {

                // While updating, the alias cell is followed by one message cell spanning three
                // columns, and no date, progress or link is shown.
                if (ListInfo.StatusIndex == "Actualizando")
                {

                    returnValue += "<tr class=\"warning\">";
                    returnValue += "<td colspan=\"1\">";
                    returnValue += "<label class=\"control-label\"  >    " + ListInfo.IndexAlias + "</label>";
                    returnValue += "</td>";
                    returnValue += "<td colspan=\"3\" style=\"text-align: center\">";
                    returnValue += "<label class=\"control-label\"  >    El archivo se encuentra actualmente actualizando, espere mientras este proceso se lleva a cabo</label>";
                    returnValue += "</td>";

                }
                else if (ListInfo.StatusIndex == "Posible daño en Indice")
                {

                    // The damaged-list row leaves the date cell empty and shows a fixed reload
                    // message in place of the list's own information.
                    returnValue += "<tr class=\"error\">";
                    returnValue += "<td>";
                    returnValue += "<label class=\"control-label\"  >    " + ListInfo.IndexAlias + "</label>";
                    returnValue += "</td>";
                    returnValue += "<td>";
                    returnValue += "</td>";
                    // The cell count stays the same in both cases: one cell plus the link cell
                    // when idle, or one cell spanning two columns when downloading.
                    if (ListInfo.PorcentAutoDownload < 0)
                        returnValue += "<td>";
                    else
                        returnValue += "<td colspan=\"2\">";

                    if (ListInfo.PorcentAutoDownload < 0)
                    {
                        returnValue += "<label class=\"control-label\"  >    El listado no existe o está dañado, favor de volver a cargar el archivo </label>";
                    }
                    else
                    {
                        returnValue += "<label class=\"control-label\"  >    El listado no existe o está dañado, favor de volver a cargar el archivo </label>";
                        returnValue += "<label class=\"control-label\"  >   Descarga en progreso </label>";
                        // Example: a PorcentAutoDownload of 40 renders a bar styled "width:40%"
                        // and labelled "40%".
                        returnValue += "<div class=\"progress\">"
                          + " <div class=\"bar\" style=\"width:" + ListInfo.PorcentAutoDownload + "%;\">" + ListInfo.PorcentAutoDownload + "%</div>";
                    }
                    returnValue += "</td>";
                    if (ListInfo.PorcentAutoDownload < 0)
                    {
                        returnValue += "<td>";
                        // The link passes IndexName, the value DownloadList receives.
                        returnValue += "<a class=\"hoverClick\" id=\"btndownload\" onclick=\"cerList.fnDownloadList('" + ListInfo.IndexName + "');\"> Descargar y Actualizar</a>";
                        returnValue += "</td>";
                    }

                }
                else
                {

                    returnValue += "<tr>";
                    returnValue += "<td>";
                    returnValue += "<label class=\"control-label\"  >    " + ListInfo.IndexAlias + "</label>";
                    returnValue += "</td>";
                    returnValue += "<td>";
                    // Only the normal branch shows the list's TimeStamp, and the information cell
                    // uses InfomationUpdate.
                    returnValue += "<label class=\"control-label\"  >    " + ListInfo.TimeStamp + "</label>";
                    returnValue += "</td>";
                    if (ListInfo.PorcentAutoDownload < 0)
                        returnValue += "<td>";
                    else
                        returnValue += "<td colspan=\"2\">";

                    if (ListInfo.PorcentAutoDownload < 0)
                    {
                        returnValue += "<label class=\"control-label\"  >    " + ListInfo.InfomationUpdate + "</label>";
                    }
                    else
                    {
                        returnValue += "<label class=\"control-label\"  >    " + ListInfo.InfomationUpdate + "</label>";
                        returnValue += "<label class=\"control-label\"  >   Descarga en progreso </label>";
                        returnValue += "<div class=\"progress\">"
                          + " <div class=\"bar\" style=\"width:" + ListInfo.PorcentAutoDownload + "%;\">" + ListInfo.PorcentAutoDownload + "%</div>";
                    }
                    returnValue += "</td>";
                    if (ListInfo.PorcentAutoDownload < 0)
                    {
                        returnValue += "<td>";
                        returnValue += "<a class=\"hoverClick\" id=\"btndownload\" onclick=\"cerList.fnDownloadList('" + ListInfo.IndexName + "');\"> Descargar y Actualizar</a>";
                        returnValue += "</td>";
                    }
                }

                // Closes the row opened by whichever branch ran.
                returnValue += "</tr>";
            }
            return returnValue;

        }

        /// <summary>
        /// Asks the stamp service to start downloading the list named indexName. It returns once
        /// the request is accepted, and progress then appears through PorcentAutoDownload in
        /// CerListInfoList.
        /// </summary>
        [WebMethod]
        public static void DownloadList(string indexName)
        {


            try
            {
                var clienteStampCli = new StampServiceClient();
                clienteStampCli.startDownloadList(indexName);
            }
            catch (Exception e)
            {
                throw new Exception("Ocurrió un error al descargar los archivos:" + e.Message);
            }

        }



        #endregion
        #region Manejo de Certificados Publicos
        /// <summary>
        /// Requires a valid login. Deletes the "PublicCertificate" entries matched by the quoted
        /// query text, for example serial 123 gives "\"SerialNumber:123\"".
        /// </summary>
        [WebMethod]
        public static void deletePublicCer(string serialNumber)
        {
            if (!Security.ValidLogin())
            {
                throw new Exception("Su sesion ha caducado.");
            }

            var digitalStorageClient = new DigitalStorageClient();
            digitalStorageClient.DeleteFile("PublicCertificate", "\"SerialNumber:" + serialNumber + "\"", true);

        }

        /// <summary>
        /// Deletes one serial per DeleteFile call, in array order. An exception on one serial stops
        /// the loop, so later serials are never sent. A null array throws at the foreach.
        /// </summary>
        [WebMethod]
        public static void DeletePublicCerList(string[] serialNumber)
        {
            if (!Security.ValidLogin())
            {
                throw new Exception("Su sesion ha caducado.");
            }
            var digitalStorageClient = new DigitalStorageClient();
            foreach (var _serialNumber in serialNumber)
            {
                digitalStorageClient.DeleteFile("PublicCertificate", "\"SerialNumber:" + _serialNumber + "\"", true);
            }

        }

        /// <summary>
        /// Requires a valid login. Returns the total row count, a newline and then the HTML table
        /// for rows init to end, sorted by SerialNumber. The caller has to split on the first
        /// newline to separate the count from the markup.
        /// </summary>
        [WebMethod]
        public static string LoadCertificatesList(int init, int end)
        {
            if (!Security.ValidLogin())
            {
                throw new Exception("Su sesion ha caducado.");
            }
            var digitalStorageClient = new DigitalStorageClient();
            // Reads the session inline, so a missing "ObSession" throws a NullReferenceException
            // here.
            var resultsPublisCert = digitalStorageClient.SearchPublicCertificateDSL(((ObSession)HttpContext.Current.Session["ObSession"]).Guid, "\"SerialNumber\"", init, end, "SerialNumber", false, SortFieldType.AUTODETECT);
            string returnValue = resultsPublisCert.TotalRows.ToString() + "\n";

            returnValue += "<table class=\"table\">";
            returnValue += " <h2> Certificados Públicos </h2>";
            returnValue += "Lista de certificados publicos (*.cer) cargados en el ADD.   ";
            returnValue += "<thead>";
            returnValue += "<tr>";
            returnValue += "<td colspan=\"5\" align=\"right\" style=\"text-align: right\">";
            // The first shown row as a 1-based number, or 0 when ToRow is 0. Example: FromRow 20,
            // ToRow 30 and TotalRows 45 show "21 - 30 de 45".
            var page = resultsPublisCert.ToRow != 0 ? resultsPublisCert.FromRow + 1 : 0;
            returnValue += page + " - " + resultsPublisCert.ToRow + " de " + resultsPublisCert.TotalRows;
            // First and previous are marked disabled while the shown page starts at row 1 or less.
            returnValue += "<a class=\"btn btn-small\" id=\"btnFirst\" onclick=\"cerList.fnFirstPage()\"" + ((page <= 1) ? "disabled" : "") + "><strong> &lt;&lt; </strong></a>";
            returnValue += "<a class=\"btn btn-small\" id=\"btnPrev\" onclick=\"cerList.fnPrevPage()\"" + ((page <= 1) ? "disabled" : "") + "><strong>  &lt;  </strong></a>";
            // Next and last are marked disabled when ToRow + 1 exceeds TotalRows. In the example
            // above, 31 > 45 is false, so they stay enabled; with ToRow 45, 46 > 45 disables them.
            returnValue += "<a class=\"btn btn-small\" id=\"btnNext\" onclick=\"cerList.fnNexPage()\"" + ((resultsPublisCert.ToRow + 1 > resultsPublisCert.TotalRows) ? "disabled" : "") + "> <strong> &gt;  </strong></a>";
            returnValue += "<a class=\"btn btn-small\" id=\"btnLast\" onclick=\"cerList.fnEndPage()\"" + ((resultsPublisCert.ToRow + 1 > resultsPublisCert.TotalRows) ? "disabled" : "") + "> <strong> &gt;&gt;  </strong></a>";
            returnValue += "</td>";
            returnValue += "<td>";
            returnValue += "<a href=\"#\" data-toggle=\"tooltip\" data-placement=\"top\" title=\"Borrar certificados seleccionados\">";
            returnValue += "<img src=\"../images/delete.png\" class=\"detail\" onclick=\"cerList.fnDeletePublicCerCheck();\"/>";
            returnValue += "</a>";
            returnValue += "</td>";
            returnValue += "</tr>";

            returnValue += "<tr>";
            returnValue += "<th>Número de Certificado</th>";
            returnValue += "<th >RFC</th>";
            returnValue += "<th>Válido desde</th>";
            returnValue += "<th>Válido hasta</th>";
            returnValue += "<th>";
            returnValue += "<a href=\"#\" data-toggle=\"tooltip\" id=\"tooltipCheck\"  data-placement=\"top\" title=\"Marcar todos\">";
            returnValue += "<input  type=\"checkbox\"  id=\"checkAll\" onclick=\"cerList.fnSelectAllPublicCerCheck();\"   //>";
            returnValue += "</a>";
            returnValue += "</th>";
            returnValue += "</tr>";

            returnValue += "</thead>";

            returnValue += "<tbody>";
            // A null HeadersPublicCert renders an empty body while the header and count are still
            // shown.
            if (resultsPublisCert.HeadersPublicCert != null)
            {
                foreach (var _resultPublicCert in resultsPublisCert.HeadersPublicCert)
                {
                    returnValue += "<tr>";
                    returnValue += "<td>";
                    // Testing certificates get " (Pruebas)" appended to their serial number.
                    returnValue += "<label class=\"control-label\"  >    " + _resultPublicCert.SerialNumber + (_resultPublicCert.IsTestingCertificate ? " (Pruebas)" : "") + "</label>";
                    returnValue += "</td>";
                    returnValue += "<td>";
                    returnValue += "<label class=\"control-label\"  >    " + _resultPublicCert.RFC + "</label>";
                    returnValue += "</td>";
                    returnValue += "<td>";
                    returnValue += "<label class=\"control-label\"  >    " + _resultPublicCert.StartDate.ToString() + "</label>";
                    returnValue += "</td>";
                    returnValue += "<td>";
                    returnValue += "<label class=\"control-label\"  >    " + _resultPublicCert.EndDate.ToString() + "</label>";
                    returnValue += "</td>";
                    returnValue += "<td>";
                    // The checkbox id embeds the serial number, the same value that
                    // deletePublicCer and DeletePublicCerList take.
                    returnValue += "<input  type=\"checkbox\"  id=\"cerCh_" + _resultPublicCert.SerialNumber + "\"//>";
                    returnValue += "</td>";

                    returnValue += "</tr>";
                }
            }
            returnValue += "</tbody>";
            returnValue += "</table>";
            return returnValue;
        }
        #endregion
    }
}
