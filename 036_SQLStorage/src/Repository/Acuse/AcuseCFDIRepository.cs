namespace SQLStorage.Repository.Acuse
{
    /// <summary>
    /// The acknowledgements of the company's CFDI. The storage reads them as stored documents (GetAcuse reads the
    /// document's XML), so this repository keeps the base's reads.
    /// </summary>
    public class AcuseCFDIRepository : DigitalStorageRepository.Acuse.AcuseCFDIRepository
    {
    }
}
