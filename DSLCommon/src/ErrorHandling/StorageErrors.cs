using System;
using System.ComponentModel;

namespace DSLCommon.ErrorHandling
{
    /// <summary>
    /// Codes of the errors that the storage (ADD) REST services return in StorageExceptionMsg.code.
    /// Callers name some codes under several spellings; those share one value.
    /// </summary>
    public enum ADDERRORCODE
    {
        DEFAULT = 700,
        SERVER_ERROR = 701,
        PARAMETER = 702,
        TAG = 703,
        TAG_IN_DICTIONARY = 703,
        CONTENT = 704,
        INVALID_GUID = 705,
        INVALID_GUID_COMPANY = 706,
        INVALID_GUID_DOCUMENT = 707,
        COMPANY_NOT_REGISTERED = 708,
        ADD_INFO_NOTFOUND = 708,
        ADD_COMPANY_ONDIRECTORY = 709,
        INVALID_QUERY = 710,
        CODE711 = 711,
        INVALID_BACKUP = 712,
        NOBACKUPPATH = 713,
        CODE714 = 714,
        DOCNOTFOUND = 715,
        NODELETEDOC = 716,
        PROCESSERROR = 717,
        INVALID_DATA = 718,
        EMTPY_DATA = 719,
        INVALID_FORMAT = 720,
        REQUIRED_PARAMETER = 721,
        INVALID_AUTENTICATION = 722,
        TOKEN_REQUIRED = 723,
        NOT_DETECTED_IN_LIST = 724,
        ERROR_READING_CONFIG = 725,
        EMPTY_EMAILCONFIG = 726,
        REQUIRED_EXISTEMAILDOMAINCONFIG = 727,
        REQUIRED_SENDERNAMEVALIDATION = 728,
        REQUIRED_USERANDPASSWORDCONFIG = 729,
        ERROR_DESCONOCIDO = 730,
        e699 = 699,
        MERGEADD5003 = 5003
    }

    /// <summary>Kind of an error, written into StorageExceptionMsg.type through its description.</summary>
    public enum AddErrorType
    {
        [Description("Validación")] VALIDATION,
        [Description("Error")] ERROR,
        [Description("Error")] Error = ERROR,
        [Description("Base de datos")] DATABASE,
        [Description("Error técnico")] TECHNICAL,
        [Description("Error técnico")] TechnicalError = TECHNICAL,
        [Description("Error interno")] INTERNALERROR,
        [Description("Error del servidor")] SERVERERROR,
        [Description("Error del servidor")] serverError = SERVERERROR,
        [Description("Error en la petición")] PETITIONERROR,
        [Description("Petición incorrecta")] BAD_REQUEST,
        [Description("Petición incorrecta")] BADREQUEST = BAD_REQUEST,
        [Description("Error de negocio")] BusinessError,
        [Description("Producción")] PRODUCTION,
        [Description("Desconocido")] DESCONOCIDO
    }

    /// <summary>Where an error arose, written into StorageExceptionMsg.category through its description.</summary>
    public enum AddErrorCategory
    {
        [Description("Sin definir")] Undefined,
        [Description("Programa")] PROGRAM,
        [Description("API")] API,
        [Description("Cliente")] Client,
        [Description("Petición")] PETITION,
        [Description("Parámetro inválido")] INVALID_PARAMETER,
        [Description("Configuración interna")] INTERNALCONFIG,
        [Description("Interno")] INTERNAL,
        [Description("Error del servidor")] SERVER_ERROR,
        [Description("Proceso")] PROCESS,
        [Description("Error en el proceso")] PROCESSERROR,
        [Description("Error en el proceso")] errorProceso = PROCESSERROR,
        [Description("Recurso")] RECURSO,
        [Description("Consulta")] GET,
        [Description("Base de datos")] ERROR_BD,
        [Description("Clase 3")] Class3
    }

    public static class StorageErrors
    {
        /// <summary>The Description attribute of an enum value, or its name when it has none.</summary>
        public static string getDescription(Enum value)
        {
            return Util.getDescription(value);
        }

        /// <summary>The number of an ADDERRORCODE given by its name; 0 for a name that is no code.</summary>
        public static int getIntFromEnumName(string name)
        {
            ADDERRORCODE code;
            return Enum.TryParse(name, out code) ? (int)code : 0;
        }
    }
}
