/*
 * Deletes a list of stored receipts, given by GUID, and builds an HTML message about the ones that
 * could not be removed. For each GUID it reads the index terms from the session's index to get
 * series, folio, UUID, original file name and type. It then asks the repository for the receipt's
 * associated documents and references. When a receipt has one or two associated documents and no
 * references, the associated PDF (and image) is deleted first. The receipt itself is deleted only
 * if no blocking rule cleared its flag. Up to five failures are listed, and the message ends with
 * a success sentence or a request to unlink.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using StorageInterface;
using StorageBaseEntities;
using DSLCommon;
using SaciEntities.Security;
using SaciEntities.Sessions.Etc;
using DigitalStorageRepository.Parameters.Index;
using Newtonsoft.Json;

namespace MongoStorage
{
	public partial class Storage : DigitalStorageBase
	{
		/// <summary>
		/// Returns a success sentence only when every GUID was deleted; otherwise it returns a
		/// `&lt;br&gt;`-separated list of the kept receipts, followed by a request to unlink them.
		/// </summary>
		[Feature("E6364B6C-56C2-4B24-8E62-74885E9F4550")]
		public override string DeleteDocumentsCFDI(string guidSession, List<string> listado)
		{
			// Declared outside the try because the catch block also returns it.
			string retorno = "";

			try
			{
				// The difference between the two counters is the number of failures so far, which
				// caps how many descriptions are listed.
				int TotalFiles = 0, AttemptDeletes = 0;
				bool salida;
				string sDesc = "", sTipoPoliza = "", sSerie = "", sFolio = "", sUUID = "", sNomOriginal = "";
				bool EsPDFdelCFDI = false;
				MetadataType docTypeDoc = MetadataType.IMAGES;


				// This header stays only if some receipt fails; it is replaced entirely when all
				// succeed.
				retorno = "El o los comprobantes no se pueden eliminar debido a que se encuentra asociado a documentos y/o pólizas: <br>";

				ObSession SavedSession = SessionLoad(guidSession, MethodBase.GetCurrentMethod());
				dynamic repository = null;

				foreach (string archivo in listado)
				{
					TotalFiles += 1;
					// Starts true for each file, and any blocking rule sets it false; it decides
					// both whether the receipt is deleted and whether it counts as a failure.
					salida = true;
					// Resets per-file values so one file's series, folio or type never leaks into
					// the next file's description.
					EsPDFdelCFDI = false; docTypeDoc = MetadataType.IMAGES; sSerie = ""; sFolio = ""; sUUID = ""; sNomOriginal = "";

					// Quoted keyword for the guid term; for example, archivo "abc" gives
					// "guid:abc" in quotes.
					string keyword = "\"guid:" + archivo + "\"";
					SearchDocumentMultiReturnParameter searchParams = new SearchDocumentMultiReturnParameter() { IndexName = SavedSession.ControlTagSaci.GuidDSL, Keyword = keyword, SortKeyword = "", SortReverse = false };
					QueryViewerRows rows = _queryViewRowsRepository.GetResult<SearchDocumentMultiReturnParameter>(searchParams);

					foreach (string row in rows.rows)
					{
						List<IndexTerm> terms = JsonConvert.DeserializeObject<List<IndexTerm>>(row);
						if (terms != null)
						{
							foreach (IndexTerm term in terms)
							{
								if (term.Name == "folio") sFolio = term.Value;
								if (term.Name == "serie") sSerie = term.Value;
								// Keeps the first eight characters plus "..."; a five-character
								// value stays whole, followed by "...".
								if (term.Name == "uuid" && !string.IsNullOrEmpty(term.Value)) sUUID = term.Value.Substring(0, Math.Min(term.Value.Length, 8)) + "...";
								if (term.Name == "archivo origen") sNomOriginal = term.Value;
								// Enum.Parse throws on a name not in MetadataType, which sends
								// control to the outer catch; later rows overwrite values from
								// earlier ones.
								if (term.Name == "type") docTypeDoc = (MetadataType)Enum.Parse(typeof(MetadataType), term.Value);
							}
						}
					}

					dynamic GuidAsoc = repository.GetAssociatedDocuments(guidSession, archivo);

					dynamic listRefDoc = repository.GetDocumentRefs(guidSession, archivo);

					// With one associated document and no references, the receipt is held back
					// until that document is deleted as its PDF.
					if (docTypeDoc != MetadataType.IMAGES && GuidAsoc.Count() == 1 && listRefDoc.Count() == 0)
					{
						salida = false;

						if (MetadataType.IMAGES == GuidAsoc[0].DocumentType)
						{
							string metadataApp = (string)repository.GetMetadataApp(guidSession, GuidAsoc[0].GuidDocument, MetadataAppType.CUNEUS);
							// An image whose CUNEUS metadata contains "PDF Comprobante" counts as
							// the receipt's PDF; otherwise the image's original name is compared
							// with the receipt's.
							if (metadataApp.IndexOf("PDF Comprobante") >= 0)
							{
								EsPDFdelCFDI = true;
							}
							else
							{
								string associated = "\"guid:" + GuidAsoc[0].GuidDocument + "\"";
								SearchDocumentMultiReturnParameter associatedParams = new SearchDocumentMultiReturnParameter();
								associatedParams.IndexName = SavedSession.ControlTagSaci.GuidDSL;
								associatedParams.Keyword = associated;
								associatedParams.SortKeyword = "";
								associatedParams.SortReverse = false;
								QueryViewerRows associatedRows = _queryViewRowsRepository.GetResult<SearchDocumentMultiReturnParameter>(associatedParams);

								foreach (string row in associatedRows.rows)
								{
									List<IndexTerm> terms = JsonConvert.DeserializeObject<List<IndexTerm>>(row);
									if (terms != null)
									{
										foreach (IndexTerm term in terms)
										{
											// Marks the image as the receipt's PDF when the
											// receipt's original name and the image's, both
											// without extension, are equal.
											if (term.Name == "archivo origen" && string.Equals(Path.GetFileNameWithoutExtension(sNomOriginal), Path.GetFileNameWithoutExtension(term.Value)))
											{
												EsPDFdelCFDI = true;
												break;
											}
										}
									}
								}
							}
						}

						// A PDF-typed associated document is deleted without the name check; if
						// the delete throws, the error is swallowed and salida stays false.
						if (MetadataType.PDF == GuidAsoc[0].DocumentType || EsPDFdelCFDI)
						{
							// Borramos el PDF
							try
							{
								repository.DeleteDocumentCFDI(guidSession, GuidAsoc[0].GuidDocument);
								salida = true;
							}
							catch (Exception)
							{
							}
						}
					}

					// With two associated documents and no references, both are deleted only when
					// one is a PDF and the other an image recognized as the receipt's PDF.
					if (docTypeDoc != MetadataType.IMAGES && GuidAsoc.Count() == 2 && listRefDoc.Count() == 0)
					{
						salida = false;
						int imageIndex = -1;

						// If both are images, index 1 wins, and the PDF-and-image condition below
						// then fails.
						if (MetadataType.IMAGES == GuidAsoc[0].DocumentType) imageIndex = 0;
						if (MetadataType.IMAGES == GuidAsoc[1].DocumentType) imageIndex = 1;

						if (imageIndex >= 0)
						{
							string metadataApp = (string)repository.GetMetadataApp(guidSession, GuidAsoc[imageIndex].GuidDocument, MetadataAppType.CUNEUS);
							if (metadataApp.IndexOf("PDF Comprobante") >= 0)
							{
								EsPDFdelCFDI = true;
							}
							else
							{
								string associated = "\"guid:" + GuidAsoc[imageIndex].GuidDocument + "\"";
								SearchDocumentMultiReturnParameter associatedParams = new SearchDocumentMultiReturnParameter();
								associatedParams.IndexName = SavedSession.ControlTagSaci.GuidDSL;
								associatedParams.Keyword = associated;
								associatedParams.SortKeyword = "";
								associatedParams.SortReverse = false;
								QueryViewerRows associatedRows = _queryViewRowsRepository.GetResult<SearchDocumentMultiReturnParameter>(associatedParams);

								foreach (string row in associatedRows.rows)
								{
									List<IndexTerm> terms = JsonConvert.DeserializeObject<List<IndexTerm>>(row);
									if (terms != null)
									{
										foreach (IndexTerm term in terms)
										{
											if (term.Name == "archivo origen" && string.Equals(Path.GetFileNameWithoutExtension(sNomOriginal), Path.GetFileNameWithoutExtension(term.Value)))
											{
												EsPDFdelCFDI = true;
												break;
											}
										}
									}
								}
							}
						}

						if ((MetadataType.PDF == GuidAsoc[0].DocumentType && MetadataType.IMAGES == GuidAsoc[1].DocumentType && EsPDFdelCFDI)
							|| (MetadataType.PDF == GuidAsoc[1].DocumentType && MetadataType.IMAGES == GuidAsoc[0].DocumentType && EsPDFdelCFDI))
						{
							// Borramos el PDF y la imagen
							try
							{
								repository.DeleteDocumentCFDI(guidSession, GuidAsoc[0].GuidDocument);
								repository.DeleteDocumentCFDI(guidSession, GuidAsoc[1].GuidDocument);
								salida = true;
							}
							catch (Exception)
							{
							}
						}
					}

					// A receipt stays in place when it is an image with any associated document or
					// more than one reference, or when it has more than two associated documents
					// or more than one reference.
					if ((docTypeDoc == MetadataType.IMAGES && (GuidAsoc.Count() > 0 || listRefDoc.Count() > 1)) || GuidAsoc.Count() > 2 || listRefDoc.Count() > 1)
					{
						salida = false;
					}

					// An image receipt with exactly one reference is kept unless that reference is
					// the receipt itself.
					if (docTypeDoc == MetadataType.IMAGES && listRefDoc.Count() == 1)
					{
						if (archivo != listRefDoc[0].Guid)
						{
							salida = false;
						}
					}

					// A non-image receipt with any reference is always kept.
					if (docTypeDoc != MetadataType.IMAGES && listRefDoc.Count() > 0)
					{
						salida = false;
					}

					//Borramos el original
					if (salida)
					{
						try
						{
							// A failed delete of the receipt counts it as a failure.
							repository.DeleteDocumentCFDI(guidSession, archivo);
						}
						catch (Exception)
						{
							salida = false;
						}
					}

					if (salida)
					{
						AttemptDeletes += 1;
					}
					if (salida == false)
					{
						// Lists at most five failures: the sixth makes the difference 6, so it is
						// skipped, and " y otros más" is appended after the loop.
						if (TotalFiles - AttemptDeletes <= 5)
						{

							sDesc = "Serie: " + sSerie + " Folio: " + sFolio + " UUID:" + sUUID;
							// Image receipts are described by their original file name, when it is
							// longer than three characters, instead of series and folio.
							if (docTypeDoc == MetadataType.IMAGES && !string.IsNullOrEmpty(sNomOriginal) && sNomOriginal.Length > 3)
							{
								sDesc = "Nombre del archivo: " + sNomOriginal;
							}

							retorno += sDesc + "<br>";
						}
					}
				}

				if ((TotalFiles-AttemptDeletes) > 5)
				{
					retorno = retorno + " y otros más";
				}
				// Also true for an empty list, since both counters stay 0.
				if (AttemptDeletes == TotalFiles)
				{
					retorno = "Los documentos han sido eliminados.";
				}
				else
				{
					retorno += "<br> desasocie el comprobante e intente de nuevo.";
				}

			}
			catch (Exception ex)
			{
				// After logging, returns the message built so far, which may lack the closing
				// sentence.
				DSLErrorHandler.HandleError(ex, MethodBase.GetCurrentMethod().Name);

				return retorno;
			}

			return retorno;
		}
	}
}
