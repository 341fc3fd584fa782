namespace UploadValidations
{
    public class ValidRootTagNames
    {
        public const string kComprobante = "Comprobante";
        /// <summary>
        /// Root element names of the two accepted document kinds; the recognizer in
        /// ValidateReception matches these same literals.
        /// </summary>
        public const string kRetenciones = "Retenciones";
    }
}
