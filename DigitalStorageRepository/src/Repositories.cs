using System;
using System.Collections.Generic;

namespace DigitalStorageRepository.Interface
{
    /// <summary>A read of the storage: one entity, or all of them, for a parameter object.</summary>
    public interface IRepository<T>
    {
        T GetResult<TParameter>(TParameter parametros);
        IEnumerable<T> GetResults<TParameter>(TParameter parametros);
    }
}

namespace DigitalStorageRepository
{
    /// <summary>
    /// The base of the storage providers' repositories (036's over SQL Server, 030's): each reads (and
    /// some write) one kind of entity, choosing the query by the parameter object's type. A repository
    /// refuses what it does not override with NotSupportedException.
    /// </summary>
    public class RepositoryBase<T> : Interface.IRepository<T>
    {
        protected Exception NotSupported(string operation)
        {
            return new NotSupportedException(GetType().FullName + "." + operation + " no está disponible");
        }

        public virtual T GetResult<TParameter>(TParameter parametros)
        {
            throw NotSupported("GetResult<" + typeof(TParameter).Name + ">");
        }

        public virtual IEnumerable<T> GetResults<TParameter>(TParameter parametros)
        {
            throw NotSupported("GetResults<" + typeof(TParameter).Name + ">");
        }
    }

    /// <summary>A repository that also writes its entities; the result is the count of rows changed.</summary>
    public class WritableRepositoryBase<T> : RepositoryBase<T>
    {
        public virtual int Add<TParameter>(TParameter parametros)
        {
            throw NotSupported("Add<" + typeof(TParameter).Name + ">");
        }

        public virtual int Update<TParameter>(TParameter parametros)
        {
            throw NotSupported("Update<" + typeof(TParameter).Name + ">");
        }

        public virtual int Delete<TParameter>(TParameter parametros)
        {
            throw NotSupported("Delete<" + typeof(TParameter).Name + ">");
        }
    }

    /// <summary>Create, read, update and delete of a whole object (an index, a stored procedure's rows).</summary>
    public class CRUDRepositoryBase
    {
        protected Exception NotSupported(string operation)
        {
            return new NotSupportedException(GetType().FullName + "." + operation + " no está disponible");
        }

        public virtual void Create<T>(T parameter)
        {
            throw NotSupported("Create");
        }

        public virtual bool Read<T>(T Parameter)
        {
            throw NotSupported("Read");
        }

        public virtual double Read<T, Q>(T Parameter1, Q Parameter2)
        {
            throw NotSupported("Read");
        }

        public virtual void Update<T>(T parameter)
        {
            throw NotSupported("Update");
        }

        public virtual void Delete<T>(T parameter)
        {
            throw NotSupported("Delete");
        }
    }
}

namespace DigitalStorageRepository.Index
{
    using DigitalStorageRepository.Parameters.Index;

    public class IndexRepository : RepositoryBase<StorageBaseEntities.Index> { }
    public class IndexInfoRepository : RepositoryBase<StorageBaseEntities.IndexInfo> { }
    public class IndexMetadataRepository : RepositoryBase<StorageBaseEntities.IndexMetadata> { }
    public class IndexTagRepository : RepositoryBase<StorageBaseEntities.IndexTag> { }
    public class IndexSecurityMemberRepository : RepositoryBase<StorageBaseEntities.IndexSecurityMember> { }
    public class QueryViewerRowsRepository : RepositoryBase<StorageBaseEntities.QueryViewerRows> { }
    public class TextDocumentRepository : RepositoryBase<string> { }
    public class CreateIndexRepository : RepositoryBase<EmptyParameter> { }
    public class ReIndexRepository : RepositoryBase<EmptyParameter> { }
    public class IndexDocumentAssociatedRepository : RepositoryBase<DSLCommon.DocumentRef> { }
    public class IndexDocumentRefRepository : RepositoryBase<DSLCommon.MetadataDocumentRef> { }
    public class IndexMergeRepository : WritableRepositoryBase<int> { }
    public class CRUDIndexRepository : CRUDRepositoryBase { }
}

namespace DigitalStorageRepository.Document
{
    public class DocumentStatusRepository : WritableRepositoryBase<StorageBaseEntities.DocumentStatus> { }
    public class DocumentActualStatusRepository : RepositoryBase<DSLCommon.ActualStatus> { }
    public class DocumentMetadataRespository : RepositoryBase<DSLCommon.Metadata> { }
    public class DocumentRefRepository : RepositoryBase<DSLCommon.DocumentRef> { }
    public class DocumentStringRepository : RepositoryBase<string> { }
    public class LockDocumentCertificateRepository : RepositoryBase<Parameters.Index.EmptyParameter> { }
    public class MetadataDocumentRefRepository : RepositoryBase<DSLCommon.MetadataDocumentRef> { }

    /// <summary>The stored documents (document rows): read, and added one at a time.</summary>
    public class Documento : RepositoryBase<DSLCommon.Documento>
    {
        public virtual void Add<TParameter>(TParameter parametros)
        {
            throw NotSupported("Add<" + typeof(TParameter).Name + ">");
        }
    }
}

namespace DigitalStorageRepository.Metadata
{
    public class MetadaRepository : RepositoryBase<string> { }
    public class MetadataDocumentRepository : RepositoryBase<DSLCommon.Metadata> { }
    public class MetadataDocumentFileRepository : RepositoryBase<DSLCommon.Metadata> { }
}

namespace DigitalStorageRepository.Certificado
{
    public class CertificadoRepository : RepositoryBase<DSLCommon.Certificado> { }
    public class CertificadoInfoRepository : RepositoryBase<DSLCommon.CertificateInfo> { }
    public class CertificadoPublicoRepository : RepositoryBase<DSLCommon.CertificadoPublico> { }
}

namespace DigitalStorageRepository.Comprobante
{
    public class DocumentCFDIRepository : RepositoryBase<DSLCommon.CFDI.Comprobante> { }
    public class DocumentCFDRepository : RepositoryBase<DSLCommon.CFD.Comprobante> { }
}

namespace DigitalStorageRepository.Acuse
{
    public class AcuseCFDIRepository : RepositoryBase<DSLCommon.CFDI.Acuse> { }
}

namespace DigitalStorageRepository.StoredProc
{
    /// <summary>
    /// Runs the providers' stored procedures (create, update, delete of rows). The outcome of each run is told to
    /// the subscribers of the two events: the procedure's result, or the exception that stopped it.
    /// </summary>
    public class StoredProcOperations : CRUDRepositoryBase
    {
        public event EventHandler<StoredProcSuccessEventArgs> OnStoredProcSuccessEventHandler;
        public event EventHandler<StoredProcFailEventArgs> OnStoredProcFailEvenHandler;

        protected void OnStoredProcSuccess(object sender, StoredProcSuccessEventArgs args)
        {
            OnStoredProcSuccessEventHandler?.Invoke(sender, args);
        }

        protected void OnStoredProcFail(object sender, StoredProcFailEventArgs args)
        {
            OnStoredProcFailEvenHandler?.Invoke(sender, args);
        }
    }

    public class StoredProcSuccessEventArgs : EventArgs
    {
        public string ExecutionResult { get; set; }
    }

    public class StoredProcFailEventArgs : EventArgs
    {
        public Exception StoredProcException { get; set; }
    }
}
