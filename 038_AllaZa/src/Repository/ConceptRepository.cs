using Migrador.Common;

namespace AllaZa.Repository
{
    /// <summary>
    /// Holds no state of its own; every call hands the work to ConceptUtilities.
    /// </summary>
    public class ConceptRepository
    {
        public ConceptRepository()
        {

        }

        /// <summary>
        /// Inserta los conceptos en el Registro de Conceptos con el SP
        /// </summary>
        /// <param name="guidDocument">El guid del documento</param>
        /// <param name="guidCompany">El guid de la empresa</param>
        /// <param name="documentType">El tipo del documento</param>
        /// <param name="content">El Contenido del documento</param>
        public void insertConceptsUsingSP(string guidDocument, string guidCompany, string documentType, string content, string pathFile)
        {
            // A new ConceptUtilities is created per call, so nothing is shared between inserts.
            ConceptUtilities cu = new ConceptUtilities();
            cu.insertConceptsUsingSP(guidDocument, guidCompany, documentType, content, pathFile);
        }
    }
}
