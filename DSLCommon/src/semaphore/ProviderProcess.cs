namespace DSLCommon.semaphore
{
    /// <summary>The kinds of process that take a lock on a company's storage or publish their progress.</summary>
    public enum ProviderProcess
    {
        Association, CFDI, CFDIsAssociatedDocument, CORE_DSL, Certificados, DocumentController, EliminarCFDI,
        EliminarDocumento, Escritura, IDSHIM, INDEX, INDEX_METADATA, IndexController, IndexMergerProcess, Insercion,
        MERGE, MIGRADOR, Metadata, NRT, NRT_AUTO, NRT_BULK, OTHERS, RESTORE, RESTORESQL, Referencia, Reindexado,
        Remove, RespaldarBackup, RestaurarBackup, RestoreDatabase, RestoreFS, RestoreStorageKofax, SM_FSD, SM_FSO,
        SM_saveFile, SetMetadataApp, SetReference, TunningActions, Unlock, Update, backuptransferencia, documentData,
        indexAddDocumento, indexDeleteTransaction, mergeempresasprocess, retoreFSContent, retoreFSStorage
    }

    /// <summary>Where a process acts on the storage (ProviderADD.NotAdd: kept out of the ADD's document index).</summary>
    public enum ProviderADD
    {
        NORMAL, NotAdd, SQL, MAIN, PRODUCTION, Database, Index, allValues, No, Sum
    }
}
