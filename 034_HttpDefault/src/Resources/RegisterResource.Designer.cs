namespace Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "14.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class RegisterResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RegisterResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.RegisterResource", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string EndRegisterError1 {
            get {
                return ResourceManager.GetString("EndRegisterError1", resourceCulture);
            }
        }
        
        internal static string EndRegisterError2 {
            get {
                return ResourceManager.GetString("EndRegisterError2", resourceCulture);
            }
        }
        
        internal static string EndRegisterError3 {
            get {
                return ResourceManager.GetString("EndRegisterError3", resourceCulture);
            }
        }
        
        internal static string GeneralDataError1 {
            get {
                return ResourceManager.GetString("GeneralDataError1", resourceCulture);
            }
        }
        
        internal static string GeneralDataError2 {
            get {
                return ResourceManager.GetString("GeneralDataError2", resourceCulture);
            }
        }
        
        internal static string GeneralDataError3 {
            get {
                return ResourceManager.GetString("GeneralDataError3", resourceCulture);
            }
        }
        
        internal static string GeneralDataError4 {
            get {
                return ResourceManager.GetString("GeneralDataError4", resourceCulture);
            }
        }
        
        internal static string GeneralDataError5 {
            get {
                return ResourceManager.GetString("GeneralDataError5", resourceCulture);
            }
        }
        
        internal static string GeneralDataTitleError {
            get {
                return ResourceManager.GetString("GeneralDataTitleError", resourceCulture);
            }
        }
        
        internal static string lblBeforeStep {
            get {
                return ResourceManager.GetString("lblBeforeStep", resourceCulture);
            }
        }
        
        internal static string lblbtnEndRegister {
            get {
                return ResourceManager.GetString("lblbtnEndRegister", resourceCulture);
            }
        }
        
        internal static string lblDataFielRegister {
            get {
                return ResourceManager.GetString("lblDataFielRegister", resourceCulture);
            }
        }
        
        internal static string lblEmailRegister {
            get {
                return ResourceManager.GetString("lblEmailRegister", resourceCulture);
            }
        }
        
        internal static string lblEndRegisterMasterPage {
            get {
                return ResourceManager.GetString("lblEndRegisterMasterPage", resourceCulture);
            }
        }
        
        internal static string lblError {
            get {
                return ResourceManager.GetString("lblError", resourceCulture);
            }
        }
        
        internal static string lblGeneralDataMasterPage {
            get {
                return ResourceManager.GetString("lblGeneralDataMasterPage", resourceCulture);
            }
        }
        
        internal static string lblHelpMasterPage {
            get {
                return ResourceManager.GetString("lblHelpMasterPage", resourceCulture);
            }
        }
        
        internal static string lblLastNameRegister {
            get {
                return ResourceManager.GetString("lblLastNameRegister", resourceCulture);
            }
        }
        
        internal static string lblLinkBtnendRegister {
            get {
                return ResourceManager.GetString("lblLinkBtnendRegister", resourceCulture);
            }
        }
        
        internal static string lblLoadProgressRegister {
            get {
                return ResourceManager.GetString("lblLoadProgressRegister", resourceCulture);
            }
        }
        
        internal static string lblMessageUserAccountExtra {
            get {
                return ResourceManager.GetString("lblMessageUserAccountExtra", resourceCulture);
            }
        }
        
        internal static string lblMessageUserEmailSend {
            get {
                return ResourceManager.GetString("lblMessageUserEmailSend", resourceCulture);
            }
        }
        
        internal static string lblMiddleNameRegister {
            get {
                return ResourceManager.GetString("lblMiddleNameRegister", resourceCulture);
            }
        }
        
        internal static string lblMsgEndRegister {
            get {
                return ResourceManager.GetString("lblMsgEndRegister", resourceCulture);
            }
        }
        
        internal static string lblNameRegister {
            get {
                return ResourceManager.GetString("lblNameRegister", resourceCulture);
            }
        }
        
        internal static string lblNextStepRegister {
            get {
                return ResourceManager.GetString("lblNextStepRegister", resourceCulture);
            }
        }
        
        internal static string lblPhoneRegister {
            get {
                return ResourceManager.GetString("lblPhoneRegister", resourceCulture);
            }
        }
        
        internal static string lblSectionData {
            get {
                return ResourceManager.GetString("lblSectionData", resourceCulture);
            }
        }
        
        internal static string lblTilteBar {
            get {
                return ResourceManager.GetString("lblTilteBar", resourceCulture);
            }
        }
        
        internal static string lblTitleEndRegister {
            get {
                return ResourceManager.GetString("lblTitleEndRegister", resourceCulture);
            }
        }
        
        internal static string lblTitleMainFormEndRegister {
            get {
                return ResourceManager.GetString("lblTitleMainFormEndRegister", resourceCulture);
            }
        }
        
        internal static string lblTitleMainFormRegister {
            get {
                return ResourceManager.GetString("lblTitleMainFormRegister", resourceCulture);
            }
        }
        
        internal static string lblTitleRegister {
            get {
                return ResourceManager.GetString("lblTitleRegister", resourceCulture);
            }
        }
        
        internal static string lblTitleRegisterWizard {
            get {
                return ResourceManager.GetString("lblTitleRegisterWizard", resourceCulture);
            }
        }
        
        internal static string lblTitleSubError {
            get {
                return ResourceManager.GetString("lblTitleSubError", resourceCulture);
            }
        }
        
        internal static string lblTitleSubSucces {
            get {
                return ResourceManager.GetString("lblTitleSubSucces", resourceCulture);
            }
        }
        
        internal static string lblTitleThanks {
            get {
                return ResourceManager.GetString("lblTitleThanks", resourceCulture);
            }
        }
        
        internal static string lblUserAccountRegister {
            get {
                return ResourceManager.GetString("lblUserAccountRegister", resourceCulture);
            }
        }
        
        internal static string lblUserNameRegister {
            get {
                return ResourceManager.GetString("lblUserNameRegister", resourceCulture);
            }
        }
        
        internal static string MsgWarningAllData {
            get {
                return ResourceManager.GetString("MsgWarningAllData", resourceCulture);
            }
        }
        
        internal static string Success1 {
            get {
                return ResourceManager.GetString("Success1", resourceCulture);
            }
        }
        
        internal static string Success2 {
            get {
                return ResourceManager.GetString("Success2", resourceCulture);
            }
        }
    }
}
