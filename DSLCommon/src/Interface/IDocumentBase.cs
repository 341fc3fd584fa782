namespace DSLCommon.Interface
{
    /// <summary>A document of a fiscal schema that the storage's Document classes hand out (Comprobante, Acuse, Retenciones, ...).</summary>
    public interface IDocumentBase
    {
    }
}
