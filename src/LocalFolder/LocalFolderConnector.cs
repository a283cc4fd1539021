/*
 * Saves documents into a folder on disk instead of an accounting program. For each header it
 * fetches the document detail and the export file in the configured format, and chooses a target
 * directory and base file name from the settings. It writes the export file, and optionally the
 * original upload and every attachment, keeping each path inside the target directory through
 * CombineWithin. A document is marked exported only after all its files are written. Any exception
 * marks it failed and is rethrown, which ends the loop.
 */
using Microsoft.Extensions.Logging;
using DravoRo.ApiClient;
using DravoRo.ApiClient.Interfaces;
using System.Net.Mime;
using System.Reflection;

namespace BeldeNor.LocalFolder
{
    public class LocalFolderConnector : IConnector
    {
        private readonly ILogger<LocalFolderConnector> _logger;
        private readonly LocalFolderExportConfiguration _exportConfiguration;

        public LocalFolderConnector(
            ILogger<LocalFolderConnector> logger,
            LocalFolderExportConfiguration exportConfiguration)
        {
            _logger = logger;
            _exportConfiguration = exportConfiguration;
        }

        public async Task ExportDocuments(DravoRoApiClient apiClient, ICollection<DocumentHeader> documentHeaders)
        {
            foreach (var documentHeader in documentHeaders)
            {
                try
                {
                    _logger.LogDebug("Downloading document " + documentHeader.DocumentIdentifier.DocumentId + " XML from Dravoro API");
                    // The detail supplies the Id, FileName, Fields and Attachments that drive the
                    // naming below.
                    var document = await apiClient.DocumentSingle_GetDocumentAsync(documentHeader.DocumentIdentifier.DocumentId, false, false, string.Empty);
                    var response = await apiClient.DocumentsFile_DownloadExportedFileAsync(documentHeader.DocumentIdentifier.DocumentId, _exportConfiguration.FileFormat);
                    var targetDirectory = GetTargetDirectory(document);
                    var documentFileName = GetDocumentFileName(document);
                    // The export file takes its extension from the Content-Disposition file name,
                    // and Single requires exactly one value for that header. For example, base
                    // name abc and header file name invoice.xml give abc.xml.
                    var contDisp = new ContentDisposition(response.Headers["Content-Disposition"].Single());
                    SaveStreamToFile(response.Stream, CombineWithin(targetDirectory, documentFileName + Path.GetExtension(contDisp.FileName)));
                    // The original upload gets the same base name with the extension of
                    // document.FileName, for example abc.pdf next to abc.xml.
                    if (_exportConfiguration.ExportOriginalDocument)
                    {
                        var originalDocumentResponse = await apiClient.DocumentsFile_DownloadFileAsync(documentHeader.DocumentIdentifier.DocumentId);
                        SaveStreamToFile(originalDocumentResponse.Stream, CombineWithin(targetDirectory, documentFileName + Path.GetExtension(document.FileName)));
                    }
                    if (_exportConfiguration.ExportAllAttachments)
                    {
                        // Attachments can only be named by DocumentId or FileName. The supplier
                        // and billed-to choices throw here, which fails the document after its
                        // export file has already been written. By DocumentId, each attachment
                        // adds its own AttachmentId, so it overwrites neither another attachment
                        // nor the export file or the original.
                        foreach (var attachment in document.Attachments)
                        {
                            var attachmentResponse = await apiClient.DocumentsAttachment_DownloadAttachmentAsync(document.Id, attachment.AttachmentId);
                            var attachmentFilename = _exportConfiguration.FileNameSource switch
                            {
                                FileNameSource.DocumentId => $"{document.Id}_{attachment.AttachmentId}",
                                FileNameSource.FileName => Path.GetFileNameWithoutExtension(attachment.FileName),
                                _ => throw new NotSupportedException($"{_exportConfiguration.FileNameSource} not supported as file name setting when using attachments.")
                            };
                            SaveStreamToFile(
                                attachmentResponse.Stream,
                                CombineWithin(targetDirectory, attachmentFilename + Path.GetExtension(attachment.FileName)));
                        }
                    }
                    // No accounting document number is sent, because nothing in this path assigns
                    // one.
                    await apiClient.DocumentsExport_MarkDocumentsAsExportedAsync(new List<ApiUpdateExportedDocuments>
                    {
                        new ApiUpdateExportedDocuments
                        {
                            DocumentId = documentHeader.DocumentIdentifier.DocumentId,
                            ExportedByApplicationName = Assembly.GetExecutingAssembly().FullName
                        }
                    });
                    _logger.LogDebug("Marked document " + documentHeader.DocumentIdentifier.DocumentId + " as exported.");
                }
                catch (Exception ex)
                {
                    await MarkDocumentFailure(apiClient, ex, documentHeader.DocumentIdentifier.DocumentId);
                    throw;
                }
            }
        }

        /// <summary>
        /// Combines the two parts, then checks that the full result lies under baseDirectory by a
        /// case-insensitive prefix match against the base plus a trailing separator. For example,
        /// base C:\Out with ..\x resolves to C:\x and throws. The separator also keeps C:\OutOther
        /// from counting as inside C:\Out. A rooted relativePath replaces the base in Path.Combine
        /// and is rejected unless it lies under it. An empty base counts as the current directory.
        /// The method returns the combined path, not the normalized one.
        /// </summary>
        private static string CombineWithin(string baseDirectory, string relativePath)
        {
            var combined = Path.Combine(baseDirectory, relativePath);
            var basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? "." : baseDirectory);
            var root = Path.EndsInDirectorySeparator(basePath) ? basePath : basePath + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(combined);
            if (!fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException($"The path '{relativePath}' points outside of the directory '{baseDirectory}'.");
            }
            return combined;
        }

        /// <summary>
        /// Buffers the whole stream in memory and writes it in one call, creating the file or
        /// overwriting an existing one.
        /// </summary>
        private void SaveStreamToFile(Stream stream, string filePath)
        {
            var memStream = new MemoryStream();
            stream.CopyTo(memStream);
            File.WriteAllBytes(filePath, memStream.ToArray());
        }

        /// <summary>
        /// Returns the base name without extension. It is typed object and only used in string
        /// concatenation. The supplier and billed-to choices put a field value before the Id. For
        /// example, issued_by_id_sm 12345678 with Id abc gives 12345678_abc, and a missing or
        /// non-string field leaves _abc.
        /// </summary>
        private object GetDocumentFileName(ApiDocumentDetail document)
            => _exportConfiguration.FileNameSource switch
            {
                FileNameSource.DocumentId => document.Id,
                FileNameSource.FileName => Path.GetFileNameWithoutExtension(document.FileName),
                FileNameSource.SupplierIdentifier => $"{(document.Fields.ContainsKey("issued_by_id_sm") ? document.Fields["issued_by_id_sm"]?.Value as string : string.Empty)}_{document.Id}",
                FileNameSource.BilledToIdentifier => $"{(document.Fields.ContainsKey("billed_to_id_sm") ? document.Fields["billed_to_id_sm"]?.Value as string : string.Empty)}_{document.Id}",
                _ => throw new NotSupportedException($"{_exportConfiguration.FileNameSource} not supported as file name setting.")
            };
        /// <summary>
        /// Starts from TargetDirectory and, when ExportIntoSubfolder is set, adds one subfolder
        /// chosen by SubfolderNameSource. The supplier and billed-to choices fall back to the
        /// document Id when the field is missing or not a string. The subfolder goes through
        /// CombineWithin, so a field value such as .. cannot lead out of TargetDirectory. The
        /// directory is created if it is missing, so every later save can rely on it existing.
        /// </summary>
        private string GetTargetDirectory(ApiDocumentDetail document)
        {
            var target = _exportConfiguration.TargetDirectory;
            if (_exportConfiguration.ExportIntoSubfolder)
            {
                var subdir = _exportConfiguration.SubfolderNameSource switch
                {
                    DirectoryNameSource.DocumentId => document.Id,
                    DirectoryNameSource.DocumentName => Path.GetFileNameWithoutExtension(document.FileName),
                    DirectoryNameSource.SupplierIdentifier => (document.Fields.ContainsKey("issued_by_id_sm") ? document.Fields["issued_by_id_sm"]?.Value as string : null) ?? document.Id,
                    DirectoryNameSource.BilledToIdentifier => (document.Fields.ContainsKey("billed_to_id_sm") ? document.Fields["billed_to_id_sm"]?.Value as string : null) ?? document.Id,
                    _ => throw new NotSupportedException($"{_exportConfiguration.SubfolderNameSource} not supported as target subfolder setting."),
                };
                target = CombineWithin(target, subdir);
            }
            if (!Directory.Exists(target))
            {
                Directory.CreateDirectory(target);
            }
            return target;
        }
        /// <summary>
        /// Sends ex.Message as the failure reason. A failure to report is only logged, so the
        /// original exception is still the one rethrown.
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
