namespace DigitalStorage.SQL.QM.ADD.Interface
{
    /// <summary>
    /// One tag of the digital storage (ADD) dictionary: what the services show of it and the
    /// table and column of the metadata database that hold it.
    /// </summary>
    public interface IDiccionarioElement
    {
        int IdItem { get; }
        string Etiqueta { get; }
        string TipoDato { get; }
        int Orden { get; }
        string Descripcion { get; }
        string Agrupador { get; }
        string Visible { get; }
        string Suma { get; }
        string Documento { get; }
        string TablaADD { get; }
        string CampoADD { get; }
        /// <summary>Column of TablaADD holding the document's guid, by which the table joins the others.</summary>
        string CampoRelacion { get; }
    }
}
