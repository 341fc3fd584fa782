namespace DigitalStorage
{
    /// <summary>
    /// Defines the <see cref="DigitalStorage" />
    /// Servicio de guardado y recuperación de documentos.
    /// </summary>
    public partial class DigitalStorage : IDigitalStorage
    {
    }
}
