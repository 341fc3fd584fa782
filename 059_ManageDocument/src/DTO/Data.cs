/*
 * Describes one field of the rendered page: padreid must equal an HContainer id, label is the
 * printed caption, and atributo is the dotted XML path, optionally two joined by '+'.
 */
using System;

namespace ManageDocument.DTO
{
    #region .:Data:.
    /// <summary>
    /// Attribute to build document.
    /// </summary>
    public class Data
    {
        public string padreid { get; set; }
        public string label { get; set; }
        public string atributo { get; set; }
        public string agrupadoretiqueta { get; set; }
        public string repetible { get; set; }
        public string etiqueta { get; set; }
        public string visible { get; set; }
        public string procesa { get; set; }
        public string estilo { get; set; }
    }
    #endregion
}
