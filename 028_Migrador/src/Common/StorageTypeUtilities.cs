/*
 * Picks the company's database connection string for a document type. SqlConnector maps the type
 * to a classification. A classification equal to "document", in any letter case, selects the
 * documents storage, and any other non-empty classification selects the others storage.
 */
using DSLCommon.ErrorHandling;
using DSLCommon.SQLStorage;
using System.Reflection;

namespace Migrador.Common
{
    public class StorageTypeUtilities
    {
        public StorageTypeUtilities()
        {

        }

        public string getStorageByType(string typeDocument, string guidCompany)
        {
            string typeBD = SqlConnector.getBDDocumentType(typeDocument);
            // An empty classification is logged and returned as "", which ConceptUtilities checks
            // for before inserting.
            if (typeBD.Equals(""))
            {
                string msgError = string.Format("Error no se encontro la clasificación para el tipo de documento {0} de la empresa {1}" , typeDocument , guidCompany);
                LoggerMessage<StorageTypeUtilities>.loggerError(MethodBase.GetCurrentMethod().Name, msgError , this);
                return "";
            }

            if (typeBD.ToLower().Equals("document"))
            {
                return ProviderConnectionString.getConnectionString(guidCompany, StorageType.DocumentsStorage, DataType.DataBase);
            }

            return ProviderConnectionString.getConnectionString(guidCompany, StorageType.OthersStorage, DataType.DataBase);
        }

    }
}
