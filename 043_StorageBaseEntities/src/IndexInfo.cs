/*
 * Serializable summary of an index location, holding the Index entries found, a document count and
 * a path that starts as an empty string.
 */
using System;
using System.Collections.Generic;
using TorvoTo.DigitalStorageServices;
using TorvoTo.DigitalStorageDocStyleService;


namespace StorageBaseEntities
{
    /// <summary>
    /// Estructura de un Índice.
    /// </summary>
    [Serializable]
    public class IndexInfo
    {
        public List<StorageBaseEntities.Index> ListIndexDirectory;

        public int DocumentsNumber;

        public string indexPath = string.Empty;
    }
}
