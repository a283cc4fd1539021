/*
 * Exports each document header through IDuelController, one at a time. It reads the accounting
 * unit's ExternalId as a Guid firmaId, downloads the document in the DuelConnectorXml export
 * format, hands it to the controller, and marks the document exported with the number the
 * controller returns. The first exception marks that document failed and is rethrown, so the
 * remaining headers are skipped.
 */
using Microsoft.Extensions.Logging;
using DravoRo.ApiClient;
using DravoRo.ApiClient.Interfaces;
using System.Reflection;

namespace BeldeNor.Duel
{
    public class DuelConnector : IConnector
    {
        private readonly ILogger<DuelConnector> _logger;
        private readonly DuelExportConfiguration _exportConfiguration;
        private readonly IDuelController _controller;

        public DuelConnector(IDuelController controller, ILogger<DuelConnector> logger, DuelExportConfiguration exportConfiguration)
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
                    // ExternalId must be a Guid in any format Guid.TryParse accepts, with or
                    // without braces and hyphens. An integer id such as 12 is rejected here.
                    if (string.IsNullOrEmpty(documentHeader.AccountingUnit.ExternalId) || !Guid.TryParse(documentHeader.AccountingUnit.ExternalId, out Guid firmaId))
                    {
                        throw new InvalidOperationException($"The accounting unit {documentHeader.AccountingUnit.Name} (ICO={documentHeader.AccountingUnit.CustomerId}) has invalid external id '{documentHeader.AccountingUnit.ExternalId}', expecting a Guid.");
                    }

                    _logger.LogDebug("Downloading document " + documentHeader.DocumentIdentifier.DocumentId + " XML from Dravoro API");
                    var response = await apiClient.DocumentsFile_DownloadExportedFileAsync(documentHeader.DocumentIdentifier.DocumentId, ExportFormat.DuelConnectorXml);
                    _logger.LogDebug($"Saving document {documentHeader.DocumentIdentifier.DocumentId} to Firma {firmaId}");
                    // The controller receives the Guid firmaId and this connector's configuration.
                    // Its return value is stored as the accounting document number.
                    var result = _controller.ExportDocument(documentHeader.DocumentIdentifier.DocumentId, response, firmaId, _exportConfiguration);
                    _logger.LogWarning($"Saved document {documentHeader.DocumentIdentifier.DocumentId} to Firma {firmaId} as document {result}");
                    await apiClient.DocumentsExport_MarkDocumentsAsExportedAsync(new List<ApiUpdateExportedDocuments>
                    {
                        new ApiUpdateExportedDocuments
                        {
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
                    // though the batch stops here.
                    await MarkDocumentFailure(apiClient, ex, documentHeader.DocumentIdentifier.DocumentId);
                    throw;
                }
            }
        }
        /// <summary>
        /// An error while reporting is logged and swallowed, so the original exception, not this
        /// one, reaches the caller.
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
