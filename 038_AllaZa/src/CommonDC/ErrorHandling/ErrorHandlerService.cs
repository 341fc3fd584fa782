using DSLCommon;
using DSLCommon.ErrorHandling;
using AllaZa.SQLQM;
using SaciLog;
using System;

namespace AllaZa.CommonDC.ErrorHandling
{
    /// <summary>
    /// H is only passed on to LoggerMessage to identify the calling class. The methods here that
    /// validate throw StorageException, and the methods that build an error only return the error
    /// object to their caller.
    /// </summary>
    public class ErrorHandlerService<H>
    {
        /// <summary>
        /// Se valida que los GUID's del Empresa sean correctos
        /// </summary>
        /// <param name="guid">GUID de la empresa</param>
        /// <param name="method">Método que llama a la funcion</param>
        /// <param name="className">Clase donde se utiliza</param>
        public static void validGuidCompany(String guid, String method, H className)
        {
            Guid validationGuid;
            String msg = string.Empty;

            //Validamos que los Guid's tengan formato correcto
            if (!Guid.TryParse(guid, out validationGuid))
            {
                msg = string.Format("{0} - {1}", method, "El GUID de la empresa no tiene el formato correcto");
                LoggerMessage<H>.loggerError(method, "El GUID de la empresa no tiene el formato correcto", className);
                StorageExceptionMsg error = new StorageExceptionMsg()
                {
                    code = ADDERRORCODE.INVALID_GUID_COMPANY,
                    message = msg,
                    cause = "El GUID de la empresa no tiene el formato correcto",
                    clientMessage = "El GUID de la empresa es inválido",
                    type = StorageErrors.getDescription(AddErrorType.VALIDATION),
                    category = StorageErrors.getDescription(AddErrorCategory.PROGRAM)
                };
                throw new StorageException(msg, error);
            }
            //Se valida una razón social
            else
            {
                //Validamos que exista en el directorio de BD
                DataContext _dataContext = new DataContext();
                _dataContext.GuidEmpresa = guid;
                if (!_dataContext.existsCompany())
                {
                    msg = string.Format("{0} - {1}", method, "La empresa aún no está registrada en el directorio de base de datos");
                    LoggerMessage<H>.loggerError(method, "La empresa aún no está registrada en el directorio de base de datos", className);
                    StorageExceptionMsg error = new StorageExceptionMsg()
                    {
                        code = ADDERRORCODE.COMPANY_NOT_REGISTERED,
                        message = msg,
                        cause = "La empresa aún no está registrada en el directorio de base de datos",
                        clientMessage = "La empresa aún no se encuentra registrada en el ADD",
                        type = StorageErrors.getDescription(AddErrorType.VALIDATION),
                        category = StorageErrors.getDescription(AddErrorCategory.PROGRAM)
                    };
                    throw new StorageException(msg, error);
                }
            }
        }

        /// <summary>
        /// Se valida que los GUID's del documento sean correctos
        /// </summary>
        /// <param name="guid">GUID del documento</param>
        /// <param name="method">Método que llama a la funcion</param>
        /// <param name="className">Clase donde se utiliza</param>
        public static void validGuidDocument(String guid, String method, H className)
        {
            Guid validationGuid;
            String msg = string.Empty;

            //Validamos que los Guid's tengan formato correcto
            if (!Guid.TryParse(guid, out validationGuid))
            {
                msg = string.Format("{0} - {1}", method, "El GUID del documento no tiene el formato correcto");
                LoggerMessage<H>.loggerError(method, "El GUID del documento no tiene el formato correcto", className);
                StorageExceptionMsg error = new StorageExceptionMsg()
                {
                    code = ADDERRORCODE.INVALID_GUID_DOCUMENT,
                    message = msg,
                    cause =  "El GUID del documento no tiene el formato correcto",
                    clientMessage = "El GUID del documento es inválido",
                    type = StorageErrors.getDescription(AddErrorType.VALIDATION),
                    category = StorageErrors.getDescription(AddErrorCategory.PROGRAM)
                };
                throw new StorageException(msg, error);
            }
        }

        /// <summary>
        /// Se valida que que el GUID sea correcto
        /// </summary>
        /// <param name="guid">GUID de la empresa o documento</param>
        /// <param name="method">Método que llama a la funcion</param>
        /// <param name="className">Clase donde se utiliza</param>
        public static void validGuid(String guid, String method, H className)
        {
            Guid validationGuid;
            String msg = string.Empty;

            //Validamos que los Guid's tengan formato correcto
            if (!Guid.TryParse(guid, out validationGuid))
            {
                msg = string.Format("{0} - {1}", method, "El GUID no tiene el formato correcto");
                LoggerMessage<H>.loggerError(method, "El GUID no tiene el formato correcto", className);
                StorageExceptionMsg error = new StorageExceptionMsg()
                {
                    code = ADDERRORCODE.INVALID_GUID,
                    message = msg,
                    cause = "El GUID no tiene el formato correcto",
                    clientMessage = "El GUID es inválido",
                    type = StorageErrors.getDescription(AddErrorType.VALIDATION),
                    category = StorageErrors.getDescription(AddErrorCategory.PROGRAM)
                };
                throw new StorageException(msg, error);
            }
        }

        /// <summary>
        /// Metodo generico que valida si el valor del Enum es correcto, si no lo es dispara un error
        /// </summary>
        /// <param name="input">cadena a evaluar, ya sea etiqueta o valor de etiqueta</param>
        /// <param name="method">Metodo en donde se implementa la validacion</param>
        /// <param name="className">Clase en donde esta implementada la validacion</param>
        /// <param name="enumType">tipo de enumerador al que se le asignara el valor</param>
        /// <returns>Si en contenido de la cadena pertenece a algun tipo de enumerador correcto retorna un valor verdadero y el tipo de enumerado</returns>
        public static bool invalidEnum<T>(String input, String method, H className, out T enumType) where T : struct
        {
            // Enum.TryParse also accepts numeric strings, so the value must also be a defined
            // member. The true argument makes name matching ignore case.
            if (!Enum.TryParse(input, true, out enumType) || !Enum.IsDefined(typeof(T), enumType))
            {
                // invalidParameter always throws, so the return below happens only on success. In
                // practice the method never returns false.
                invalidParameter(method, className);
            }
            return true;
        }

        /// <summary>
        /// Metodo generico que valida si el contenido de una cadena puede ser transformado a un entero
        /// </summary>
        /// <param name="input">cadena a evaluar</param>
        /// <param name="method">Metodo en donde se implementa la validacion</param>
        /// <param name="className">Clase en donde esta implementada la validacion</param>
        /// <param name="result">entero al que se le asignara el valor</param>
        /// <returns>Verdadero si la cadena es un entero valido; en otro caso dispara un error</returns>
        public static bool invalidInt(String input, String method, H className, out int result)
        {
            // This uses the culture of the current thread and rejects values outside the int
            // range. For example, "2147483648" fails and throws.
            if (!int.TryParse(input, out result))
            {
                invalidParameter(method, className);
            }
            return true;
        }

        /// <summary>
        /// Metodo que valida que la cadena no sea nula o vacia en el servicio web
        /// </summary>
        /// <param name="input">cadena a evaluar</param>
        /// <param name="method">Metodo en donde se implementa la validacion</param>
        /// <param name="className">Clase en donde esta implementada la validacion</param>
        /// <returns>Verdadero si la cadena tiene contenido; en otro caso dispara un error</returns>
        public static bool invalidString(String input, String method, H className)
        {
            // Only null and "" are rejected. A string made only of whitespace passes.
            if (input == null || input.Equals(""))
            {
                invalidParameter(method, className);
            }
            return true;
        }

        /// <summary>
        /// Método que regresa el error de comunicación con el SQL Server
        /// </summary>
        /// <param name="method">Método donde se utiliza</param>
        /// <param name="msg">Descripción del error</param>
        /// <param name="className">Clase donsde se utiliza</param>
        /// <returns>Objeto con el error</returns>
        public static StorageExceptionMsg SqlException(String method, String msg, H className)
        {
            // The text built from method and msg goes only to the log. The error returned carries
            // a fixed message about the SQL service being down, whatever msg was.
            msg = string.Format("{0} - {1}", method, msg);
            StorageExceptionMsg error = new StorageExceptionMsg()
                {
                    code = ADDERRORCODE.DEFAULT,
                    message = "El servicio SQL que utiliza SACI se encuentra deshabilitado, se recomienda iniciarlo",
                    cause = "El servicio SQL que utiliza SACI se encuentra deshabilitado, se recomienda iniciarlo",
                    clientMessage = "El servicio SQL que utiliza SACI se encuentra deshabilitado, se recomienda iniciarlo",
                    type = StorageErrors.getDescription(AddErrorType.DATABASE),
                    category = StorageErrors.getDescription(AddErrorCategory.API)
                };
            LoggerMessage<H>.loggerError(method, msg, className);
            return error;
        }

        /// <summary>
        /// Regresa el error cuando ocurre un error no controlado y es importante mostrarlo
        /// </summary>
        /// <param name="method">Metodo en el que se presento el error</param>
        /// <param name="msg">Mensaje de error del exception</param>
        /// <param name="className">Clase en la que se presento el error</param>
        /// <returns>Objeto con el error</returns>
        public static StorageExceptionMsg defaultException(String method, String msg, H className)
        {
            // The same text from method and msg is both logged and returned as message. The client
            // sees only the generic clientMessage.
            msg = string.Format("{0} - {1}", method, msg);
            StorageExceptionMsg error = new StorageExceptionMsg()
            {
                code = ADDERRORCODE.DEFAULT,
                message = msg,
                cause = "Ocurrio un error durante el proceso",
                clientMessage = "Error al realizar el proceso",
                type = StorageErrors.getDescription(AddErrorType.DATABASE),
                category = StorageErrors.getDescription(AddErrorCategory.API)
            };
            LoggerMessage<H>.loggerError(method, msg, className);
            return error;
        }

        /// <summary>
        /// Regresa el error cuando el contenido de las peticiones es invalido para el diccionario de datos
        /// </summary>
        /// <param name="method">Metodo en el que se presento el error</param>
        /// <param name="className">Clase en la que se presento el error</param>
        /// <param name="isTag">Indica si el error es por etiquetas fuera del diccionario de datos</param>
        public static void invalidParameter(String method, H className, Boolean isTag=false)
        {
            String msg = string.Empty;
            // isTag selects both the text and the error code. A tag error gets TAG, and anything
            // else gets PARAMETER.
            msg = string.Format("{0} - {1}", method, isTag ? "Las etiquetas no se encuentran en el diccionario de datos": "El contenido o algún caracter de la petición es inválido");
            LoggerMessage<H>.loggerError(method, msg, className);
            StorageExceptionMsg error = new StorageExceptionMsg()
                {
                    code = isTag ? DSLCommon.ErrorHandling.ADDERRORCODE.TAG : DSLCommon.ErrorHandling.ADDERRORCODE.PARAMETER,
                    message = msg,
                    cause = isTag ? "Las etiquetas no se encuentran en el diccionario de datos" : "El contenido o algún caracter de la petición es inválido",
                    clientMessage = isTag ? "Las etiquetas enviadas son invalidas" : "El contenido de la petición es inválido",
                    type = StorageErrors.getDescription(AddErrorType.VALIDATION),
                    category = StorageErrors.getDescription(default(AddErrorCategory))
                };
            throw new StorageException(msg, error);
        }

        /// <summary>
        /// Regresa el error cuando el contenido del respaldo es invalido
        /// </summary>
        /// <param name="method">Metodo en el que se presento el error</param>
        /// <param name="className">Clase en la que se presento el error</param>
        public static void invalidContent(String method, H className)
        {
            // This is the only method here that throws without writing a log entry first.
            String msg = string.Format("{0} - {1}", method, "El contenido del respaldo no es válido");
            StorageExceptionMsg error = new StorageExceptionMsg()
            {
                code = ADDERRORCODE.CONTENT,
                message = msg,
                cause = "El contenido del respaldo no es válido",
                clientMessage = "El contenido del respaldo no tiene la estructura correcta",
                type = StorageErrors.getDescription(AddErrorType.VALIDATION),
                category = StorageErrors.getDescription(AddErrorCategory.PROGRAM)
            };
            throw new StorageException(msg, error);
        }

        /// <summary>
        /// Regresa el error cuando el proceso no se ejecuto porque la consulta esta mal formada o fallo
        /// </summary>
        /// <param name="method">Metodo en el que se presento el error</param>
        /// <param name="msg">Mensaje de error del exception</param>
        /// <param name="className">Clase en la que se presento el error</param>
        public static void invalidQuery(String method, String msg, H className)
        {
            msg = string.Format("{0} - {1}", method, msg);
            StorageExceptionMsg error = new StorageExceptionMsg()
            {
                code = ADDERRORCODE.INVALID_QUERY,
                message = msg,
                cause = "Ocurrio un error al generar la consulta de SQL con los parametros enviados",
                clientMessage = "La consulta se genero con un error",
                type = StorageErrors.getDescription(AddErrorType.VALIDATION),
                category = StorageErrors.getDescription(AddErrorCategory.PROGRAM)
            };
            LoggerMessage<H>.loggerError(method, msg, className);
            throw new StorageException(msg, error);
        }

        /// <summary>
        /// Regresa el error cuando se solicita un respaldo que no existe
        /// </summary>
        /// <param name="method">Metodo en el que se presento el error</param>
        /// <param name="backupName">Nombre del respaldo solicitado</param>
        /// <param name="className">Clase en la que se presento el error</param>
        public static void invalidBackup(String method, string backupName, H className)
        {
            // The exception text is the short msg, without the method prefix. The log and the
            // error message field get the full text with the prefix.
            string msg = string.Format("El respaldo {0} no existe en la ruta especificada", backupName);
            String completeMsg = string.Format("{0} - {1}", method, msg);
            StorageExceptionMsg error = new StorageExceptionMsg()
            {
                code = ADDERRORCODE.INVALID_BACKUP,
                message = completeMsg,
                cause = msg,
                clientMessage = "El respaldo a utilizar no se encuentra en la ruta especificada",
                type = StorageErrors.getDescription(AddErrorType.VALIDATION),
                category = StorageErrors.getDescription(AddErrorCategory.PROGRAM)
            };
            LoggerMessage<H>.loggerError(method, completeMsg, className);
            throw new StorageException(msg, error);
        }

        /// <summary>
        /// Método que regresa el error en el proceso exclusivo de respaldo y restauración
        /// </summary>
        /// <param name="method">Método donde se utiliza</param>
        /// <param name="msg">Descripción del error</param>
        /// <param name="className">Clase donsde se utiliza</param>
        /// <returns>Objeto con el error</returns>
        public static StorageExceptionMsg exclusiveProcessException(String method, String msg, H className)
        {
            msg = string.Format("{0} - {1}", method, msg);
            // The roles are swapped compared with defaultException. The detailed msg goes to
            // clientMessage, and message holds the generic text.
            StorageExceptionMsg error = new StorageExceptionMsg()
            {
                code = ADDERRORCODE.DEFAULT   ,
                message = "Error al realizar el proceso",
                cause = "Ocurrio un error durante el proceso",
                clientMessage = msg,
                type = StorageErrors.getDescription(AddErrorType.DATABASE),
                category = StorageErrors.getDescription(AddErrorCategory.API)
            };
            LoggerMessage<H>.loggerError(method, msg, className);
            return error;
        }
    }
}
