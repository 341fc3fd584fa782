using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Text;
using SaciLog;

namespace DSLCommon
{
    /// <summary>The messages that one error code stands for.</summary>
    public class DSLErrorDictionary
    {
        public string Code { get; set; }
        public string SaciMessage { get; set; }
        public string DalrirenMessage { get; set; }
        /// <summary>The code as the accounting system's client (RalvoTor) reports it.</summary>
        public string RalvoTorCode { get; set; }
    }

    /// <summary>
    /// The digital storage's error codes and how its services report errors: WriteError logs,
    /// HandleError logs and then hands the error to the WCF client as a fault.
    /// </summary>
    public static class DSLErrorHandler
    {
        public const string ERROR_12_023 = "12023";
        public const string ERROR_12_103 = "12103";
        public const string ERROR_12_109 = "12109";
        public const string ERROR_12_201 = "12201";
        public const string ERROR_12_202 = "12202";
        public const string ERROR_12_203 = "12203";
        public const string DSL_ERROR_CODE_12024 = "12024";

        private static readonly Dictionary<string, string> messages = new Dictionary<string, string>
        {
            { "12005", "El certificado de sello digital está vencido o no es válido" },
            { "12006", "El certificado es de la autoridad de pruebas del SAT" },
            { "12007", "El certificado no pertenece al RFC indicado" },
            { "12009", "Ocurrió un error al consultar la base de datos del almacén digital" },
            { "12013", "El tipo de documento no corresponde a la operación solicitada" },
            { "12021", "No fue posible leer el XML del documento para validarlo" },
            { "12023", "El documento no cumple con el esquema que le corresponde" },
            { "12024", "El documento ya se encuentra almacenado" },
            { "12101", "Ocurrió un error al serializar el documento" },
            { "12102", "Ocurrió un error al deserializar el documento" },
            { "12103", "Ocurrió un error al leer el documento" },
            { "12106", "El certificado no corresponde a la llave privada o la contraseña es incorrecta" },
            { "12107", "No se encontró el documento solicitado" },
            { "12108", "El resultado de la consulta no tiene el formato esperado" },
            { "12109", "Ocurrió un error al guardar la información en el almacén digital" },
            { "12201", "Ocurrió un error al obtener el documento" },
            { "12202", "Ocurrió un error al asignar el documento" },
            { "12203", "Ocurrió un error al procesar el documento" },
            { "12204", "Ocurrió un error al indexar el documento" },
            { "12206", "No se recibió el contenido del documento" },
            { "12209", "El almacén digital de la empresa no existe" },
            { "12211", "El respaldo no corresponde al tipo de almacén de la empresa" },
            { "12401", "La sesión no es válida o ha expirado" },
            { "12499", "El proceso se encuentra en ejecución, intente más tarde" },
            { "14001", "No fue posible exportar los documentos" }
        };

        /// <summary>The messages of a code; both are empty for a code that the dictionary lacks.</summary>
        public static DSLErrorDictionary DSLErrorConvert(string code)
        {
            string key = (code ?? string.Empty).TrimStart('_');
            string message;
            if (!messages.TryGetValue(key, out message))
            {
                message = string.Empty;
            }
            return new DSLErrorDictionary { Code = key, SaciMessage = message, DalrirenMessage = message, RalvoTorCode = key };
        }

        /// <summary>The exception's message followed by the messages of its inner exceptions.</summary>
        public static string GetDetailErrorMessageExeption(Exception ex)
        {
            StringBuilder detail = new StringBuilder(ex.Message);
            for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
            {
                detail.Append(" | ").Append(inner.Message);
            }
            return detail.ToString();
        }

        /// <summary>Writes the error to the log, with its code when it is an ExceptionDSL.</summary>
        public static void WriteError(Exception ex, string method)
        {
            ExceptionDSL dsl = ex as ExceptionDSL;
            string message = string.Format("{0}: {1}{2}{3}{4}", method, dsl != null ? "[" + dsl.CodeError + "] " : string.Empty,
                GetDetailErrorMessageExeption(ex), Environment.NewLine, ex.StackTrace);
            Logger.Write(new LogEntry(message, LoggerCategory.ExceptionHandling.ToString(), 1, 1, TraceEventType.Error, method, null));
        }

        /// <summary>
        /// Logs the error and throws it to the service's client as a fault whose code is the error's
        /// code (12203 for an error that has none).
        /// </summary>
        public static void HandleError(Exception ex, string method)
        {
            WriteError(ex, method);
            if (ex is FaultException)
            {
                throw ex;
            }
            ExceptionDSL dsl = ex as ExceptionDSL;
            string code = dsl != null && !string.IsNullOrEmpty(dsl.CodeError) ? dsl.CodeError : ERROR_12_203;
            throw new FaultException(new FaultReason(ex.Message), new FaultCode(code));
        }
    }
}
