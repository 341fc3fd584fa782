/*
 * Holds one dictionary row with settable properties that the loader fills, while consumers read it
 * through the getter-only IDiccionarioElement.
 */
using DigitalStorage.SQL.QM.ADD.Interface;

namespace DigitalStorage.SQL.QM.ADD
{
    /// <summary>A row of the dictionary file.</summary>
    public class DiccionarioElement : IDiccionarioElement
    {
        public int IdItem { get; set; }
        public string Etiqueta { get; set; }
        public string TipoDato { get; set; }
        public int Orden { get; set; }
        public string Descripcion { get; set; }
        public string Agrupador { get; set; }
        public string Visible { get; set; }
        public string Suma { get; set; }
        public string Documento { get; set; }
        public string TablaADD { get; set; }
        public string CampoADD { get; set; }
        /// <summary>
        /// DictionaryMap.Load sets this to "GuidDocument" when the line leaves the column out or
        /// empty.
        /// </summary>
        public string CampoRelacion { get; set; }
    }
}
