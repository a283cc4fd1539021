/*
 * Exports documents from the document service into local company databases through per-company
 * mServer instances, and can also file each original document into that company's document
 * folders. The public ExportDocuments reads the instance configuration once and matches each
 * document to an instance by company ICO. It then downloads the exported XML and groups the files
 * by instance; a failure at this stage marks only that document as failed. Each group then runs
 * with its own server started and stopped around it. Filing queries the company databases directly
 * over SqlClient and then writes the downloaded original under the folder it derives.
 */
using Microsoft.Extensions.Logging;
using DravoRo.ApiClient;
using DravoRo.ApiClient.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

namespace BeldeNor.Pohoda;

public class PohodaConnector : IConnector
{
    private readonly ILogger<PohodaConnector> _logger;
    private readonly PohodaExportConfiguration _exportConfiguration;
    private readonly IPohodaMServerController _mServerController;

    public PohodaConnector(
        IPohodaMServerController mServerController,
        ILogger<PohodaConnector> logger,
        PohodaExportConfiguration exportConfiguration
        )
    {
        this._logger = logger;
        this._exportConfiguration = exportConfiguration;
        this._mServerController = mServerController;
    }

    public async Task ExportDocuments(DravoRoApiClient apiClient, ICollection<DocumentHeader> documentHeaders)
    {
        // One snapshot per call: every document in the batch is matched against the same instance
        // list, whatever each instance's Running flag says.
        var mServerConfiguration = this._mServerController.QueryPohodaConfiguration(this._exportConfiguration);

        // The keys are instance objects that compare by reference; grouping still works because
        // every lookup returns an object from the same Instances list.
        var documentsPerMServer = new Dictionary<MServerInstance, List<Tuple<ApiExportedDocumentId, FileResponse>>>();

        foreach (var documentHeader in documentHeaders)
        {
            try
            {
                // The company ICO must equal the accounting unit's customer id exactly. If several
                // instances share an ICO, for example two years of one company, the first one
                // wins.
                var mServer = mServerConfiguration.Instances
                    .FirstOrDefault(m => m.Company.ICO == documentHeader.AccountingUnit.CustomerId);
                if (mServer is null)
                {
                    throw new InvalidOperationException(
                        $"Cannot find mServer with Company Identification (ICO) = {documentHeader.AccountingUnit.CustomerId} in local Pohoda.");
                }

                this._logger.LogDebug($"Downloading document {documentHeader.DocumentIdentifier.DocumentId} XML from Dravoro API");
                var response =
                    await apiClient.DocumentsFile_DownloadExportedFileAsync(
                        documentHeader.DocumentIdentifier.DocumentId, ExportFormat.PohodaXml);

                if (!documentsPerMServer.ContainsKey(mServer))
                {
                    documentsPerMServer.Add(mServer, new List<Tuple<ApiExportedDocumentId, FileResponse>>());
                }

                documentsPerMServer[mServer].Add(new Tuple<ApiExportedDocumentId, FileResponse>(documentHeader.DocumentIdentifier, response));
            }
            catch (Exception ex)
            {
                // Only this document is marked failed, and the loop continues with the next
                // header.
                await this.MarkDocumentFailure(apiClient, ex, documentHeader.DocumentIdentifier.DocumentId);
            }
        }

        // Groups run one after another, so at most one server started here runs at a time.
        foreach (var document in documentsPerMServer)
        {
            await this.ExportDocuments(apiClient, document.Key, document.Value);
        }
    }

    /// <summary>
    /// Starts the instance's server, awaits WaitForHttpServer on the returned URI and then saves
    /// the documents in download order. The finally block stops the server even when starting or
    /// waiting fails; an error from those two steps marks every document of the group failed, so
    /// the caller goes on with the next group.
    /// </summary>
    private async Task ExportDocuments(DravoRoApiClient apiClient, MServerInstance mServer, List<Tuple<ApiExportedDocumentId, FileResponse>> documents)
    {
        try
        {
            this._logger.LogDebug($"Starting {mServer}");
            var serverUri = this._mServerController.StartServer(mServer, this._exportConfiguration);
            await this._mServerController.WaitForHttpServer(serverUri);

            foreach (var document in documents)
            {
                try
                {
                    this._logger.LogDebug($"Saving document {document.Item1.DocumentId} to {mServer}");
                    // The number returned for the saved document is reported back to the service.
                    // When filing is on, it is also used as Cislo to find the invoice row.
                    var pohodaDocumentNumber = await this._mServerController.ExportDocument(document.Item2, serverUri, this._exportConfiguration);
                    this._logger.LogWarning($"Saved document {document.Item1.DocumentId} to {mServer} as Pohoda document {pohodaDocumentNumber}");

                    // Success is reported before filing, so a filing error reaches the catch below
                    // after the document was already reported as exported.
                    await apiClient.DocumentsExport_MarkDocumentsAsExportedAsync(
                        new List<ApiUpdateExportedDocuments>
                        {
                            new ApiUpdateExportedDocuments
                            {
                                // ExportedByApplicationName receives the executing assembly's full
                                // display name, which includes its version.
                                DocumentId = document.Item1.DocumentId,
                                ExportedByApplicationName = Assembly.GetExecutingAssembly().FullName,
                                AccoutingProviderDocumentNumber = pohodaDocumentNumber,
                            }
                        });
                    this._logger.LogDebug($"Marking document {document.Item1.DocumentId} as exported.");

                    if (this._exportConfiguration.ImportDocuments)
                    {
                        await this.ImportDocument(apiClient, document.Item1.DocumentId, pohodaDocumentNumber, mServer.Company.ICO, mServer.Company.Year);
                    }
                }
                catch (Exception ex)
                {
                    await this.MarkDocumentFailure(apiClient, ex, document.Item1.DocumentId);
                }
            }
        }
        catch (Exception ex)
        {
            foreach (var document in documents)
            {
                await this.MarkDocumentFailure(apiClient, ex, document.Item1.DocumentId);
            }
        }
        finally
        {
            this._logger.LogDebug($"Stopping {mServer}");
            this._mServerController.StopServer(mServer, this._exportConfiguration);
        }
    }

    /// <summary>
    /// Logs the error and sends its message as the failure reason. An error while reporting is
    /// logged and swallowed, so the callers' loops keep going.
    /// </summary>
    private async Task MarkDocumentFailure(DravoRoApiClient apiClient, Exception ex, string documentId)
    {
        this._logger.LogError(ex, $"Failed to export document id {documentId}, marking the document as export failure.");
        try
        {
            await apiClient.DocumentsExport_MarkDocumentsAsExportFailureAsync(
                new List<ApiUpdateExportFailureDocuments>
                {
                    new ApiUpdateExportFailureDocuments
                    {
                        DocumentId = documentId,
                        FailureReason = ex.Message
                    }
                });
            this._logger.LogInformation($"Document id {documentId} marked as export failure.");
        }
        catch (Exception ex2)
        {
            this._logger.LogError(ex2, "Failed to mark document as export failure.");
        }
    }

    /// <summary>
    /// Files the original of an exported invoice. It finds the HttpServer entry of the company
    /// database of this ICO and year, the one exported to, reads the documents folder from its
    /// settings blob, looks up the invoice's type, id and number series, and maps the type to an
    /// agenda and a folder. It then registers the folder in DocDirs if needed and writes the
    /// downloaded file there. Any lookup that finds nothing throws, and the caller turns that into
    /// a document failure.
    /// </summary>
    private async Task ImportDocument(DravoRoApiClient apiClient, string dravoroDocumentId, string pohodaDocumentCislo, string ico, string year)
    {
        // získat informace o dokumentu
        var document = await apiClient.DocumentSingle_GetDocumentAsync(dravoroDocumentId, false, false, string.Empty);
        // Other document classes return without filing and without a failure mark.
        if (document.DocumentClass != "czech_invoice")
        {
            this._logger.LogWarning($"Only czech_invoice is currently suported.");
            return;
        }

        // získat informace o agendě
        var agenda = await this.ExecuteScalar<string>(
            "SELECT TOP 1 Firma FROM [dbo].[HttpServer] WHERE Firma = @firma",
            $"{this._exportConfiguration.SqlDatabaseName}_sys",
            new SqlParameter("@firma", $"{this._exportConfiguration.SqlDatabaseName}_{ico}_{year}"));
        // The lookup ran in the configured database name plus a _sys suffix, for the database
        // named by that name, the ICO and the year, for example StwPh_12345678_2024. The Firma
        // value found is used as the database name for all later queries.
        if (string.IsNullOrEmpty(agenda))
        {
            throw new InvalidOperationException($"Cannot find mServer with ICO {ico}");
        }

        // https://www.stormware.cz/xml/schema/docs/Pohoda/common/tAgenda.xsd
        //   modul Firma = 0
        //   modul Fakturace vydané = 2
        //   modul Fakturace přijaté = 3
        //   modul Fakturace vydané - zálohy = 43
        //   modul Fakturace přijaté - zálohy = 44

        var setting = await this.ExecuteScalar<byte[]>($"SELECT TOP 1 Settings FROM [dbo].[sKonfig]", agenda);
        // Code page 1250 is single-byte, so a character index in the decoded string is also the
        // byte index in setting; the length byte and the value are both read at that shared index.
        var settingsString = Encoding.GetEncoding(1250).GetString(setting);
        var index = settingsString.IndexOf("m_sPathDoc");
        if (index == -1)
        {
            throw new InvalidOperationException($"Cannot m_sPathDoc in database {agenda}.");
        }
        // The length of the value is stored right after in one byte.
        byte size = setting[index + "m_sPathDoc".Length];
        // Example: if the name starts at index 100, the length byte is at 110, and a size of 12
        // takes characters 111 to 122 as the folder.
        if (size == 0)
        {
            throw new InvalidOperationException($"m_sPathDoc is not set in database {agenda}.");
        }

        // Extrahovat data použitím délky
        var m_sPathDoc = settingsString.Substring(index + "m_sPathDoc".Length + 1, size);
        // If the stored folder is an absolute path, Path.Combine returns it unchanged and the
        // configured root is not used.
        var documentsDirectory = Path.Combine(this._exportConfiguration.DocumentsDirectory, m_sPathDoc);
        if (!Directory.Exists(documentsDirectory))
        {
            throw new InvalidOperationException($"Directory {documentsDirectory} set in database {agenda} does not exist.");
        }

        // Both queries look up the invoice by its number. The column must come back as an int,
        // otherwise the result is null and filing stops.
        var typFaktury = await this.ExecuteScalarInt(
            "SELECT RelTpFak FROM [dbo].[FA] WHERE Cislo = @cislo",
            agenda,
            new SqlParameter("@cislo", pohodaDocumentCislo ?? string.Empty));
        if (!typFaktury.HasValue)
        {
            throw new InvalidOperationException($"Cannot find document {pohodaDocumentCislo} in database {agenda}.");
        }
        var pohodaId = await this.ExecuteScalarInt(
            "SELECT ID FROM [dbo].[FA] WHERE Cislo = @cislo",
            agenda,
            new SqlParameter("@cislo", pohodaDocumentCislo ?? string.Empty));
        if (!pohodaId.HasValue)
        {
            throw new InvalidOperationException($"Cannot find document {pohodaDocumentCislo} in database {agenda}.");
        }

        // The series code of the invoice's RelCr row becomes the folder level below the document
        // type.
        var ciselnaRada = await this.ExecuteScalar<string>(
            $"SELECT sCRady.IDS FROM [dbo].[sCRady] WHERE sCRady.ID = (SELECT RelCr FROM [dbo].[FA] WHERE ID = {pohodaId})",
            agenda);
        if (string.IsNullOrEmpty(ciselnaRada))
        {
            throw new InvalidOperationException($"Nelze najít číselnou řadu faktury {pohodaDocumentCislo} v databázi {agenda}.");
        }

        // relTpFak
        //0 - Faktura vydaná 2
        //1 - Faktura vydaná
        //2 - Faktura vydaná
        //3 - Faktura vydaná
        //11 - Faktura přijatá 3
        //12 - Faktura přijatá
        //13 - Faktura přijatá
        //4 - Faktura vydaná-záloha 43
        //14 - Faktura přijatá-záloha 44
        //5 - Opravný daňový doklad - ostatní pohledávky 18
        //6 - Zvýšení pohledávky 18
        //7 - Snížení pohledávky 18
        //8 - Penální faktura 2
        //15 - Opravný daňový doklad -ostatní závazky 19
        //16 - Zvýšení závazku 19
        //17 - Snížení závazku 19
        //18 - Penální faktura (přijatá) 3
        //9 - Daňový doklad vystavený v cizí měně 2
        //10 - Daňový doklad vystavený v cizí měně 2

        string typDokumentu;
        int agendaId;
        // Each supported RelTpFak value maps to the agenda id stored in DocDirs and to a type
        // folder. For example, 12 gives agenda 3 and Fakturace\Přijaté faktury. The values 0, 6,
        // 7, 9, 10, 16 and 17 reach the final branch and throw.
        if (typFaktury == 1 || typFaktury == 2 || typFaktury == 3 || typFaktury == 8)
        {
            agendaId = 2;
            typDokumentu = @"Fakturace\Vydané faktury";
        }
        else if (typFaktury == 4)
        {
            agendaId = 43;
            typDokumentu = @"Fakturace\Vydané zálohové faktury";
        }
        else if (typFaktury == 5)
        {
            agendaId = 18;
            typDokumentu = @"Fakturace\Ostatní pohledávky";
        }
        else if (typFaktury == 11 || typFaktury == 12 || typFaktury == 13 || typFaktury == 18)
        {
            agendaId = 3;
            typDokumentu = @"Fakturace\Přijaté faktury";
        }
        else if (typFaktury == 14)
        {
            agendaId = 44;
            typDokumentu = @"Fakturace\Přijaté zálohové faktury";
        }
        else if (typFaktury == 15)
        {
            agendaId = 19;
            typDokumentu = @"Fakturace\Ostatní závazky";
        }
        else
        {
            throw new InvalidOperationException($"Typ faktury {typFaktury} u dokumentu {pohodaDocumentCislo} z databáze {agenda} není podporován.");
        }

        // Example: series FV and number 240001 give DocumentsDirectory\folder\Fakturace\Vydané
        // faktury\FV\240001. CreateDirectory also creates any missing parent folders.
        var folderPath = Path.Combine(documentsDirectory, typDokumentu, ciselnaRada, pohodaDocumentCislo);
        if (!Directory.Exists(folderPath))
        {
            Directory.CreateDirectory(folderPath);
        }

        // Any non-empty Dir for this agenda and invoice id counts as registered. A new row stores
        // the path relative to the documents folder.
        var isFileRegisteredInPohoda = !string.IsNullOrEmpty(await this.ExecuteScalar<string>(
            $"SELECT Dir FROM [dbo].[DocDirs] WHERE RelAgID = {agendaId} AND RelID = {pohodaId}",
            agenda));

        if (!isFileRegisteredInPohoda)
        {
            using var connection = new SqlConnection($"{this._exportConfiguration.SqlConnectionString};Initial Catalog={agenda}");
            await connection.OpenAsync();
            var command = new SqlCommand("INSERT INTO [dbo].[DocDirs] (RelAgID, RelID, Dir) VALUES (@agendaId, @pohodaId, @dir)", connection);
            command.Parameters.AddWithValue("@agendaId", agendaId);
            command.Parameters.AddWithValue("@pohodaId", pohodaId);
            command.Parameters.AddWithValue("@dir", Path.Combine(typDokumentu, ciselnaRada, pohodaDocumentCislo));
            command.ExecuteNonQuery();
        }

        var fileResponse = await apiClient.DocumentsFile_DownloadFileAsync(dravoroDocumentId);

        // The trailing separator makes the prefix test match whole folder names only. A file name
        // that resolves outside the folder, for example through .., or to the folder itself when
        // the name is empty, is rejected.
        var baseFolder = Path.TrimEndingDirectorySeparator(Path.GetFullPath(folderPath)) + Path.DirectorySeparatorChar;
        var targetPath = Path.GetFullPath(Path.Combine(baseFolder, document.FileName ?? string.Empty));
        if (!targetPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase)
            || targetPath.Length == baseFolder.Length)
        {
            throw new InvalidOperationException($"File name {document.FileName} of document {dravoroDocumentId} is not valid.");
        }
        // The whole download is buffered in memory and written at once, replacing any existing
        // file with the same name.
        MemoryStream memoryStream = new MemoryStream();
        fileResponse.Stream.CopyTo(memoryStream);
        System.IO.File.WriteAllBytes(targetPath, memoryStream.ToArray());
    }

    /// <summary>
    /// Opens a new connection to the named database on every call and returns the first column of
    /// the first row through an as cast. No row, DBNull and a value of another type all come back
    /// as null.
    /// </summary>
    private async Task<T> ExecuteScalar<T>(string sql, string dbName, params SqlParameter[] parameters) where T : class
    {
        using var connection = new SqlConnection($"{this._exportConfiguration.SqlConnectionString};Initial Catalog={dbName}");
        await connection.OpenAsync();
        var command = new SqlCommand(sql, connection);
        command.Parameters.AddRange(parameters);
        return await command.ExecuteScalarAsync() as T;
    }

    /// <summary>
    /// Same pattern for integer columns: only a boxed int is returned, and DBNull or other numeric
    /// types give null, which callers treat as a missing row.
    /// </summary>
    private async Task<int?> ExecuteScalarInt(string sql, string dbName, params SqlParameter[] parameters)
    {
        using var connection = new SqlConnection($"{this._exportConfiguration.SqlConnectionString};Initial Catalog={dbName}");
        await connection.OpenAsync();
        var command = new SqlCommand(sql, connection);
        command.Parameters.AddRange(parameters);
        var result = await command.ExecuteScalarAsync();
        if (result is int intResult)
        {
            return intResult;
        }
        else
        {
            return null;
        }
    }
}
