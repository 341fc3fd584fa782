using System;
using System.Linq;
using Indexer.Implement.Index.Viewer;
using SaciEntities.Indexer;
using DSLCommon;
using SaciLog;
using StorageBaseEntities;

namespace DigitalStorage
{
	/// <summary>
	/// Classe responsável por implementar todos os métodos de ADD na aplicação DigitalStorage.
	/// </summary>
    public partial class DigitalStorage: IDigitalStorage
    {
		/// <summary>
		/// Método responsável por consultar os resultados de uma busca através de um view paginador.
		/// </summary>
		/// <param name="terms">Array de termos que deve ser consultado no índice.</param>
		/// <param name="QueryTerms">Array de termos que deve contar na contagem de páginas.</param>
		/// <param name="range">Array de ranges que deve ser consultado no índice.</param>
		/// <param name="pageInfo">Informações das paginas que deve ser exibidas.</param>
		/// <param name="sort">Ordenação para ser aplicada na consulta.</param>
		/// <returns>Retornar o view paginador que representa os resultados da consulta.</returns>
        public PageViewer SearchByPageViwer(TermViewer[] terms, QueryTerm[] QueryTerms, Range[] range, PageInfo pageInfo, SortOrder sort)
        {
            // Only the start of the trace is logged before the storage lookup; if the lookup or
            // the search throws, no matching Stop entry is written.
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", (short)SaciLog.SaciComponents.Add, (short)SaciLog.SaciDomains.Integrator, SaciLog.TraceEventType.Start, "ADD", null));
            if (storageName == string.Empty)
            {
                // The backend name is resolved once and cached in storageName, so every later call
                // on this instance reuses it regardless of the name passed there.
                storageName = StorageTypeList.getActualStorageName("", STR_COMPANY, false);
            }

            // Any backend name other than "Lucene" makes this method return null, so callers must
            // handle a null page viewer when the database backend is configured.
            if (storageName.Equals("Lucene"))
            {
                // The storage is looked up under the literal name "Lucene" rather than a company
                // or session name, unlike the other searches.
                PageViewer pageViewer =  StorageTypeList.getStorage("Lucene", STR_COMPANY).SearchByPageViwer(terms, QueryTerms, range, pageInfo, sort);
                Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", (short)SaciLog.SaciComponents.Add, (short)SaciLog.SaciDomains.Integrator, SaciLog.TraceEventType.Stop, "ADD", null));
                return pageViewer;
            }

            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", (short)SaciLog.SaciComponents.Add, (short)SaciLog.SaciDomains.Integrator, SaciLog.TraceEventType.Stop, "ADD", null));
            return null;
        }

		/// <summary>
		/// Método responsável por consultar os resultados de uma busca através de uma palavra chave.
		/// </summary>
		/// <param name="keyword"> Palavra a ser consultada no índice.</param>
		/// <returns>Retorna os documentos que contem a palavra consultada.</returns>
        public SaciEntities.Indexer.QueryViewerRows SearchDocument(string indexName, string keyword)
        {
            // Once storageName has been set by any earlier call, indexName no longer affects which
            // branch is taken, though it is still passed to getStorage below.
            if (storageName == string.Empty)
            {
                storageName = StorageTypeList.getActualStorageName(indexName, STR_COMPANY, false);
            }

            if (storageName.Equals("Lucene"))
            {
                Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", (short)SaciLog.SaciComponents.Add, (short)SaciLog.SaciDomains.Integrator, SaciLog.TraceEventType.Start, "ADD", null));
                SaciEntities.Indexer.QueryViewerRows queryViewerRows = StorageTypeList.getStorage(indexName, STR_COMPANY).SearchDocument(indexName, keyword);
                Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", (short)SaciLog.SaciComponents.Add, (short)SaciLog.SaciDomains.Integrator, SaciLog.TraceEventType.Stop, "ADD", null));
                return queryViewerRows;
            }

            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", (short)SaciLog.SaciComponents.Add, (short)SaciLog.SaciDomains.Integrator, SaciLog.TraceEventType.Start, "ADD", null));
            // The database backend returns its own QueryViewerRows type, which is copied field by
            // field into the indexer type so callers see one result type for both backends.
            StorageBaseEntities.QueryViewerRows rowsInDataBase = StorageTypeList.getStorage(indexName, STR_COMPANY).SearchDocument(indexName, keyword);

            SaciEntities.Indexer.QueryViewerRows convertedRows = new SaciEntities.Indexer.QueryViewerRows();

            // The rows reference is assigned, not copied, so both result objects share the same
            // rows.
            convertedRows.rows = rowsInDataBase.rows;
            convertedRows.sizePage = rowsInDataBase.sizePage;
            convertedRows.totalHits = rowsInDataBase.totalHits;

            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", (short)SaciLog.SaciComponents.Add, (short)SaciLog.SaciDomains.Integrator, SaciLog.TraceEventType.Stop, "ADD", null));
            return convertedRows;
        }

		/// <summary>
		/// Método apenas para teste!
		/// </summary>
        public void SearchDocument2()
        {
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", (short)SaciLog.SaciComponents.Add, (short)SaciLog.SaciDomains.Integrator, SaciLog.TraceEventType.Start, "ADD", null));
            StorageTypeList.getStorage("", STR_COMPANY).SearchDocument2();
            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", (short)SaciLog.SaciComponents.Add, (short)SaciLog.SaciDomains.Integrator, SaciLog.TraceEventType.Stop, "ADD", null));
        }

		/// <summary>
		/// Método responsável por consultar uma palavra chave na seção do DSL.
		/// </summary>
		/// <param name="guidSession">ID da Sessão.</param>
		/// <param name="keyword">Palavra chave a ser consultada no índice.</param>
		/// <param name="from">Inicio da contagem.</param>
		/// <param name="to">Fim da contagem</param>
		/// <param name="sortkeyword">Campo que deve ser ordenada a consulta.</param>
		/// <param name="sortAsc">Verdadeiro caso queira a ordenação ascendente.</param>
		/// <param name="sortFieldType">Tipo de ordenação. </param>
		/// <param name="viewType">Tipo de retorno dos metadados e uma lista dos caminhos dos arquivos.</param>
		/// <returns>Devolve o PVResultHeader que contem os resultados da consulta.</returns>
        public PVResultHeader SearchDocumentDSL(string guidSession, string keyword, int from, int to, string sortkeyword, bool sortAsc, Indexer.Implement.Index.SortFieldType sortFieldType, DSLCommon.Add.ViewType viewType)
        {
            // Here the backend is resolved by session through STR_SESSION, while the other
            // searches resolve it by company through STR_COMPANY; whichever call runs first fixes
            // storageName for the whole instance.
            if (storageName == string.Empty)
            {
                storageName = StorageTypeList.getActualStorageName(guidSession, STR_SESSION, false);
            }

            if (storageName.Equals("Lucene"))
            {
                Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", (short)SaciLog.SaciComponents.Add, (short)SaciLog.SaciDomains.Integrator, SaciLog.TraceEventType.Start, "ADD", null));
                PVResultHeader pVResultHeader = StorageTypeList.getStorage(guidSession, STR_SESSION).SearchDocumentDSL(guidSession, keyword, from, to, sortkeyword, sortAsc, sortFieldType, viewType);
                Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", (short)SaciLog.SaciComponents.Add, (short)SaciLog.SaciDomains.Integrator, SaciLog.TraceEventType.Stop, "ADD", null));
                return pVResultHeader;
            }

            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", (short)SaciLog.SaciComponents.Add, (short)SaciLog.SaciDomains.Integrator, SaciLog.TraceEventType.Start, "ADD", null));
            // The database result is read through dynamic, so a missing member on the returned
            // object fails only at run time with a binder exception. The caller's sortFieldType is
            // ignored in this branch and File is always passed instead.
            dynamic resultInDataBase = StorageTypeList.getStorage(guidSession, STR_SESSION).SearchDocumentDSL(guidSession, keyword, from, to, sortkeyword, sortAsc, StorageBaseEntities.IndexSortDataType.File, viewType);

            PVResultHeader convertedHeader = new PVResultHeader();
            // Only these four members are carried over; any other member of the database result is
            // dropped.
            convertedHeader.PVResultsJSON = resultInDataBase.PVResultsJSON;
            convertedHeader.RangeFrom = resultInDataBase.RangeFrom;
            convertedHeader.RangeTo = resultInDataBase.RangeTo;
            convertedHeader.TotalRows = resultInDataBase.TotalRows;

            Logger.Write(new LogEntry(System.Reflection.MethodBase.GetCurrentMethod().Name, "Trace", (short)SaciLog.SaciComponents.Add, (short)SaciLog.SaciDomains.Integrator, SaciLog.TraceEventType.Stop, "ADD", null));
            return convertedHeader;
        }
    }
}
