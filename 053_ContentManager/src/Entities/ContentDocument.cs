using System;
using System.IO;

namespace ContentManager.Entities
{
    /// <summary>
    /// Clase que representa en documento el que será mandado a guardar.
    /// </summary>
    [Serializable]
    public class ContentDocument
    {
        /// <summary>
        /// Codigo de generacion del documento en el sistema
        /// </summary>
        public string guidDocument { get; set; }

        /// <summary>
        /// Representa el nombre del documento
        /// </summary>
        public string filename { get; set; }

        /// <summary>
        /// Representa el contenido del archivo en idioma binario
        /// </summary>
        public Stream content { get; set; }

        /// <summary>
        /// Representa el tipo de documento
        /// </summary>
        public string documentType { get; set; }

        /// <summary>
        /// Representa la fecha del documento asociado
        /// </summary>
        public string documentDate { get; set; }

        /// <summary>
        /// Representa el tipo de archivo que se escribiria en el sistema
        /// </summary>
        public string contentType { get; set; }
    }
}
