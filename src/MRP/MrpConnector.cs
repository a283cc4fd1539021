/*
 * Exports the given document headers to the accounting program one at a time. For each one it
 * reads the accounting unit's ExternalId as the integer firmaId, downloads the document in the
 * MrpXml export format, and passes it to IMrpController.ExportDocument. It then reports the
 * returned document number to the API. Any exception marks that document as failed and is
 * rethrown, so the loop stops and later headers in the collection are not attempted.
 */
using Microsoft.Extensions.Logging;
using DravoRo.ApiClient;
using DravoRo.ApiClient.Interfaces;
using BeldeNor.Duel;
using System.Reflection;

namespace BeldeNor.MRP
{
    public class MrpConnector : IConnector
    {
        private readonly ILogger<MrpConnector> _logger;
        private readonly MrpExportConfiguration _exportConfiguration;
        private readonly IMrpController _controller;

        public MrpConnector(IMrpController controller, ILogger<MrpConnector> logger, MrpExportConfiguration exportConfiguration)
        {
            _logger = logger;
            _exportConfiguration = exportConfiguration;
            _controller = controller;
        }

        public async Task ExportDocuments(DravoRoApiClient apiClient, ICollection<DocumentHeader> documentHeaders)
        {
            foreach (var documentHeader in documentHeaders)
            {
                try
                {
                    // ExternalId must parse as an int. "12" gives firmaId 12, while an empty value
                    // or "12a" throws before anything is downloaded.
                    if (string.IsNullOrEmpty(documentHeader.AccountingUnit.ExternalId) || !int.TryParse(documentHeader.AccountingUnit.ExternalId, out int firmaId))
                    {
                        throw new InvalidOperationException($"The accounting unit {documentHeader.AccountingUnit.Name} (ICO={documentHeader.AccountingUnit.CustomerId}) has invalid external id '{documentHeader.AccountingUnit.ExternalId}', expecting an integer.");
                    }

                    _logger.LogDebug("Downloading document " + documentHeader.DocumentIdentifier.DocumentId + " XML from Dravoro API");
                    var response = await apiClient.DocumentsFile_DownloadExportedFileAsync(documentHeader.DocumentIdentifier.DocumentId, ExportFormat.MrpXml);
                    _logger.LogDebug($"Saving document {documentHeader.DocumentIdentifier.DocumentId} to Firma {firmaId}");
                    // This call is synchronous and blocks until the external process exits or
                    // times out.
                    var result = _controller.ExportDocument(documentHeader.DocumentIdentifier.DocumentId, response, firmaId, _exportConfiguration);
                    _logger.LogWarning($"Saved document {documentHeader.DocumentIdentifier.DocumentId} to Firma {firmaId} as document {result}");
                    await apiClient.DocumentsExport_MarkDocumentsAsExportedAsync(new List<ApiUpdateExportedDocuments>
                    {
                        new ApiUpdateExportedDocuments
                        {
                            // ExportedByApplicationName is this assembly's full name, version
                            // included, and the accounting document number goes along with it.
                            DocumentId = documentHeader.DocumentIdentifier.DocumentId,
                            ExportedByApplicationName = Assembly.GetExecutingAssembly().FullName,
                            AccoutingProviderDocumentNumber = result
                        }
                    });
                    _logger.LogDebug("Marking document " + documentHeader.DocumentIdentifier.DocumentId + " as exported.");
                }
                catch (Exception ex)
                {
                    // The failure is reported before the rethrow, so the API has the reason even
                    // though the caller still receives the exception.
                    await MarkDocumentFailure(apiClient, ex, documentHeader.DocumentIdentifier.DocumentId);
                    throw;
                }
            }
        }
        /// <summary>
        /// Sends ex.Message to the API as the failure reason. An error while reporting is only
        /// logged, so it never replaces the exception the caller rethrows.
        /// </summary>
        private async Task MarkDocumentFailure(DravoRoApiClient apiClient, Exception ex, string documentId)
        {
            _logger.LogError(ex, "Failed to export document id " + documentId + ", marking the document as export failure.");
            try
            {
                await apiClient.DocumentsExport_MarkDocumentsAsExportFailureAsync(new List<ApiUpdateExportFailureDocuments>
                {
                    new ApiUpdateExportFailureDocuments
                    {
                        DocumentId = documentId,
                        FailureReason = ex.Message
                    }
                });
                _logger.LogInformation("Document id " + documentId + " marked as export failure.");
            }
            catch (Exception ex2)
            {
                _logger.LogError(ex2, "Failed to mark document as export failure.");
            }
        }
    }
}
