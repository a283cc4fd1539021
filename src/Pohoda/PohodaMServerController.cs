/*
 * Runs the accounting package's local HTTP server instances by launching its executable with
 * command-line arguments, then talks to them over HTTP. QueryPohodaConfiguration runs the list
 * command, which writes an XML file that ParseListFile reads into the instance list. StartServer
 * launches an instance and polls that list until the instance reports running with an address, and
 * StopServer ends it. ExportDocument and CallMServerDataPack both post XML through CallMServer and
 * parse the response pack. GetEnumsAsync combines these steps: for each accounting unit it starts
 * the matching instance, reads its code lists, turns them into choice lists and stops the instance
 * again. Waiting is done with fixed sleeps, so most calls block for tens of seconds.
 */
using System.ComponentModel;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using FileResponse = DravoRo.ApiClient.Interfaces.FileResponse;

namespace BeldeNor.Pohoda;

/// <summary>
/// Provides functions to start Pohoda in mServer mode, query mServer instances and export documents using mServer HTTP API.
/// </summary>
/// <remarks>
/// https://www.stormware.cz/mserver/xml/
/// </remarks>
public class PohodaMServerController: IPohodaMServerController, IEnumProvider
{
    /// <summary>
    /// File name joined to exportConfiguration.InstallationDirectory by StartPohodaProcess; every
    /// command goes through this executable.
    /// </summary>
    public const string PohodaExecutable = "Pohoda.exe";

    /// <summary>Time in milliseconds for which WaitForExit waits when invoking Pohoda.exe.</summary>
    private const int WaitForExitIntervalInMs = 60000;

    /// <summary>
    /// Time in milliseconds to wait for mServer instance to start. In case not enough (custom connectors are slow to start), there is exception in
    /// mServer instance: InvalidOperationException: Reached maximum number of active 'NetFxConnector' instances configured for the connector collection. Configured limit 
    /// is '10'.
    /// </summary>
    private const int StartTimeoutInMs = 10000;
    /// <summary>
    /// Time in milliseconds to wait for mServer instance to stop. Not enough, next instance starts and fails on inicitialization of all connectors - not enough resources.
    /// </summary>
    private const int ShutdownTimeoutInMs = 20000;

    /// <summary>
    /// Shared by three different waits: the two pauses around the list command in
    /// QueryPohodaConfiguration and the delay between status polls in WaitForHttpServer, so
    /// changing it changes all of them.
    /// </summary>
    private const int WaitIntervalInMs = 10000;

    private readonly ILogger<PohodaMServerController> _logger;
    /// <summary>
    /// Used only by CallMServer, which traces every raw server response, including failed ones.
    /// </summary>
    private readonly TelemetryClient _telemetryClient;
    
    /// <summary>
    /// Name this class reports through IEnumProvider; it is built from the class name, so renaming
    /// the class changes it.
    /// </summary>
    public string EnumProviderName => nameof(PohodaMServerController);

    public PohodaMServerController(ILogger<PohodaMServerController> logger, IOptions<TelemetryConfiguration> telemetryOptions)
    {
        _logger = logger;
        // The client is built once from the injected telemetry configuration and reused for every
        // trace.
        _telemetryClient = new TelemetryClient(telemetryOptions.Value);
    }

    /// <summary>
    /// Queries the Pohoda installation for the mServer configuration using the list:xml command.
    /// </summary>
    /// <returns>Parsed configuration.</returns>
    /// <exception cref="InvalidOperationException">Failed to read the configuration from Pohoda.</exception>
    public MServerConfiguration QueryPohodaConfiguration(PohodaExportConfiguration exportConfiguration)
    {
        // The path is fixed, so all calls share the same file; deleting a stale copy first ensures
        // that a file found after the process exits was written by this run.
        var fileName = Path.Combine(Path.GetTempPath(), "list.xml");

        if (File.Exists(fileName))
        {
            File.Delete(fileName);
        }
        
        // Wait little bit if the PohodaConfiguration was requested right after CreatePohodaServerUser was called.
        // The configuration is locked, list:xml cannot be called.
        Thread.Sleep(WaitIntervalInMs);

        _logger.LogDebug("Executing list:xml");
        // Returns without waiting; the exit is awaited below so that the file can be checked only
        // after the command finishes.
        using var process = StartPohodaProcess($"/http list:xml \"{fileName}\"", exportConfiguration);

        // A timeout kills the launched process and throws.
        if (!process.WaitForExit(WaitForExitIntervalInMs))
        {
            process.Kill();
            throw new InvalidOperationException($"The list process failed to complete in {WaitForExitIntervalInMs}ms.");
        }

        // Wait because the mServer instance setup is in the time of list proces. The process returns, but it takes some time before configuration is finished.
        // Otherwise exception "the configuration is locked" rise. 
        Thread.Sleep(WaitIntervalInMs);

        // The exit code is reported only for context; success is judged by whether the file
        // exists, not by the code.
        if (!File.Exists(fileName))
        {
            throw new InvalidOperationException($"The list process completed but the XML file {fileName} wasn't created, return code {process.ExitCode}.");
        }

        // Minimum cost of one call is two sleeps of 10 s, so at least 20 s plus the process run
        // time.
        return ParseListFile(fileName);
    }

    /// <summary>
    /// Starts an mServer instance.
    /// </summary>
    /// <param name="mServer">An mServer instance. The instance name is used when starting the instance.</param>
    /// <returns>Returns a URI where the mServer instance is listening for HTTP requests on localhost.</returns>
    public Uri StartServer(MServerInstance mServer, PohodaExportConfiguration exportConfiguration)
    {
        _logger.LogDebug("Starting mServer " + mServer.Name);
        // The start command's process is not awaited; readiness is judged only from the
        // configuration reported afterwards.
        StartPohodaProcess($"/http start \"{mServer.Name}\"", exportConfiguration);

        // Up to three polls. Each one sleeps 10 s and then runs QueryPohodaConfiguration, which
        // adds at least 20 s, so a poll takes at least 30 s and the whole loop about 90 s or more
        // before it gives up.
        for (var i = 0; i < 3; i++)
        {
            Thread.Sleep(StartTimeoutInMs);
            var configuration = QueryPohodaConfiguration(exportConfiguration);
            // Single throws if no instance, or more than one instance, has this name, which ends
            // the polling at once.
            var serverInstance = configuration.Instances.Single(x => x.Name == mServer.Name);

            // A running instance with no address falls through to the next poll, the same as one
            // that is not running.
            if (serverInstance.Running)
            {
                if (!string.IsNullOrEmpty(serverInstance.Uri))
                {
                    _logger.LogDebug("mServer " + mServer.Name + " is starting up at " + serverInstance.Uri);
                    var instanceUri = new Uri(serverInstance.Uri);
                    return new Uri($"http://127.0.0.1:{instanceUri.Port}/");
                }

                // Used when the single Uri property is empty; only the first entry of the list is
                // taken.
                if (serverInstance.Uris != null && serverInstance.Uris.Count > 0)
                {
                    _logger.LogDebug("mServer " + mServer.Name + " is starting up at " + serverInstance.Uris[0].Uri);
                    var instanceUri = new Uri(serverInstance.Uris[0].Uri);
                    return new Uri($"http://127.0.0.1:{instanceUri.Port}/");
                }
            }
        }
        
        throw new InvalidOperationException("The mServer " + mServer.Name + " did not reach running status.");
    }

    /// <summary>
    /// Stops an mServer instance.
    /// </summary>
    public void StopServer(MServerInstance mServer, PohodaExportConfiguration exportConfiguration)
    {
        _logger.LogDebug("Stopping mServer " + mServer.Name);
        // Unlike StartServer, the stop command is awaited before the fixed shutdown pause.
        using var process = StartPohodaProcess($"/http stop \"{mServer.Name}\" /f", exportConfiguration);

        if (!process.WaitForExit(WaitForExitIntervalInMs))
        {
            process.Kill();
            throw new InvalidOperationException($"The stop process of mServer {mServer.Name} failed to complete in {WaitForExitIntervalInMs}ms.");
        }

        // The process returns when the stop is issued, but Pohoda takes a little bit of time to stop the server.
        Thread.Sleep(ShutdownTimeoutInMs);
    }

    /// <summary>
    /// Polls the instance's status endpoint until it answers with a success code. After twelve
    /// failed attempts it returns without throwing, so callers cannot tell readiness from timeout.
    /// </summary>
    public async Task WaitForHttpServer(Uri serverUri)
    {
        using var httpClient = new HttpClient();
        httpClient.BaseAddress = serverUri;
        httpClient.Timeout = TimeSpan.FromSeconds(10);

        // Each failed attempt costs the 10 s delay plus up to the 10 s request timeout, so about 2
        // minutes when connections are refused at once and up to about 4 minutes when each request
        // hangs.
        for (var i = 0; i < 12; i++) // Approx 2 minutes, at most
        {
            try
            {
                _logger.LogDebug($"Calling GET {httpClient.BaseAddress}status endpoint.");
                // The leading slash resolves against the host root, ignoring any path in
                // serverUri.
                using var statusResponse = await httpClient.GetAsync("/status");
                // Non-success codes throw here and are handled by the catch block as not ready,
                // the same as connection errors.
                statusResponse.EnsureSuccessStatusCode();

                _logger.LogDebug($"HTTP server is running, returning response {statusResponse}");
                return;
            }
            catch (Exception e)
            {
                _logger.LogDebug("Status endpoint not responding: " + e.Message);
                await Task.Delay(WaitIntervalInMs);
            }
        }
    }

    /// <summary>
    /// Exports a document using mServer HTTP interface.
    /// </summary>
    /// <param name="document">A file containing an exported document in the Pohoda format.</param>
    /// <param name="serverUri">URI where the mServer instance is running</param>
    /// <returns>Returns the number of the exported document.</returns>
    /// <exception cref="InvalidOperationException">API call did not succeed; no response or unexpected content returned.</exception>
    public async Task<string> ExportDocument(FileResponse document, Uri serverUri, PohodaExportConfiguration exportConfiguration)
    {
        var inMemoryCopy = new MemoryStream();
        // Copies from the stream's current position into memory so the bytes can be sent as one
        // array.
        document.Stream.CopyTo(inMemoryCopy);

        // Only the export path passes the duplicate-check flag from the configuration;
        // CallMServerDataPack never does.
        var responseContent = await CallMServer(inMemoryCopy.ToArray(), serverUri, exportConfiguration, exportConfiguration.CheckForDuplicates);
        
        var xmlSerializer = new XmlSerializer(typeof(ResponsePack));
        using var stringReader = new StringReader(responseContent);
        // The typed pack is used only for the overall and per-item states; details and numbers are
        // read again below with XPath from the same text.
        var responsePack = (ResponsePack)xmlSerializer.Deserialize(stringReader);
        
        if (responsePack.State != "ok")
        {
            throw new InvalidOperationException("Pohoda API returned OK status code but state is " + responsePack.State + ".");
        }

        if (responsePack.ResponsePackItem == null || responsePack.ResponsePackItem.Count == 0)
        {
            throw new InvalidOperationException("Pohoda API returned OK status code but there is no responsePackItem element.");
        }
        // Single also throws if the pack holds more than one item, so exactly one item is
        // required.
        if (responsePack.ResponsePackItem.Single().State != "ok")
        {
            throw new InvalidOperationException("Pohoda API returned status " + responsePack.ResponsePackItem.Single().State + ".");
        }

        var xmlDocument = new XmlDocument();
        xmlDocument.LoadXml(responseContent);
        var manager = new XmlNamespaceManager(xmlDocument.NameTable);
        manager.AddNamespace("rdc", "http://www.stormware.cz/schema/version_2/documentresponse.xsd");
        // Searches the whole response, so details from any item are collected.
        var detailNodes = xmlDocument.SelectNodes("//rdc:detail", manager);

        if (detailNodes == null || detailNodes.Count == 0)
        {
            throw new InvalidOperationException("Pohoda API returned OK success code but there is are details in the response.");
        }
        
        List<string> warningMessages = new();
        foreach (XmlNode detailNode in detailNodes)
        {
            var stateNode = detailNode.SelectSingleNode("rdc:state", manager)!;
            var noteNode = detailNode.SelectSingleNode("rdc:note", manager);
            var xPathNode = detailNode.SelectSingleNode("rdc:XPath", manager);
            // The first detail in error state aborts the export with that detail's note; warnings
            // are only gathered.
            if (stateNode.InnerText == "error")
            {
                throw new InvalidOperationException("Pohoda returned error state: " + noteNode?.InnerText + ".");
            }

            // Warnings with an empty note are dropped. A warning with path "/a/b" and note "x" is
            // logged as "/a/b - x", and one without a path is logged as "x".
            if (stateNode.InnerText == "warning")
            {
                if (!string.IsNullOrEmpty(noteNode?.InnerText))
                {
                    if (!string.IsNullOrEmpty(xPathNode?.InnerText))
                    {
                        warningMessages.Add(xPathNode.InnerText + " - " + noteNode.InnerText);
                    }
                    else
                    {
                        warningMessages.Add(noteNode.InnerText);
                    }
                }
            }
        }

        if (warningMessages.Count > 0)
        {
            _logger.LogInformation("Pohoda returned warnings: " + string.Join(", ", warningMessages));
        }

        var numberNodes = xmlDocument.SelectNodes("//rdc:number", manager);

        if (numberNodes == null || numberNodes.Count == 0)
        {
            throw new InvalidOperationException("Pohoda API returned OK success code but there is no document number in the response.");
        }

        // Only the first number element in document order is returned, even if the response holds
        // more.
        return numberNodes[0].InnerText;
    }
    
    /// <summary>
    /// Call mServer HTTP server to export Pohoda document.
    /// </summary>
    /// <param name="requestBody">Pohoda document byte stream.</param>
    /// <param name="serverUri">Base URL of mServer instance.</param>
    /// <param name="duplicateCheck">Check invoice ID against table in dataBox, throw exception if a duplicite is detected.</param>
    /// <returns>Server response body as a string.</returns>
    /// <exception cref="InvalidOperationException">API call did not succeed; no response or unexpected content returned.</exception>
    private async Task<string> CallMServer(byte[] requestBody, Uri serverUri, PohodaExportConfiguration exportConfiguration, bool duplicateCheck = false)
    {
        // The header value is "Basic " followed by the Base64 of UTF-8 "username:password", sent
        // in the custom STW-Authorization header on every request.
        var credentials = System.Text.Encoding.UTF8.GetBytes(exportConfiguration.PohodaUsername + ":" + exportConfiguration.PohodaPassword);

        // A new client is created per call and disposed with it, so headers set here never carry
        // over to other calls.
        using var httpClient = new HttpClient();
        httpClient.BaseAddress = serverUri;
        httpClient.DefaultRequestHeaders.Add("STW-Authorization", "Basic " + Convert.ToBase64String(credentials));
        if (duplicateCheck)
        {
            // Sent only when requested; the header is left out entirely rather than sent with
            // another value.
            httpClient.DefaultRequestHeaders.Add("STW-Check-Duplicity", "1");
        }

        var body = new ByteArrayContent(requestBody);
        body.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/xml");

        _logger.LogDebug($"Calling POST {httpClient.BaseAddress}xml endpoint");
        using var response = await httpClient.PostAsync("xml", body);

        var responseBodyBytes = await response.Content!.ReadAsByteArrayAsync();
        // The body is always decoded with code page 1250, whatever charset the response declares.
        // CodePagesEncodingProvider supplies that code page directly, without registering the
        // provider globally.
        var responseStr = System.Text.CodePagesEncodingProvider.Instance.GetEncoding(1250)!.GetString(responseBodyBytes, 0, responseBodyBytes.Length);

        // The trace is written before the status check, so error responses are recorded with their
        // full XML.
        _telemetryClient.TrackTrace($"Pohoda HTTP response {response.StatusCode}", SeverityLevel.Information, new Dictionary<string, string>{{"xmlResponse", responseStr}});

        // The thrown message carries the whole decoded body so the server's note reaches the
        // caller.
        if (!response.IsSuccessStatusCode)
        {
            // Pohoda Response example for StatusCode = InternalServerError:
            // I, [2024-04-04T09:57:06.986434 #1]  INFO -- : Pohoda HTTP response InternalServerError, XML response: <?xml version="1.0" encoding="utf-8"?>
            // <responsePack xmlns:rsp="http://www.stormware.cz/schema/version_2/response.xsd" version="2.0" id="2024-04-04T09:57:06.986434" application="mServer" rsp:immediateResponse="true">
            //  <rsp:state>error</rsp:state>
            //  <rsp:note><![CDATA[Nepodarilo se prijmout polozku tridy bindable. Duvod: #<ArgumentError: Can not create conditions ]]&gt;</rsp:note>
            // </responsepack>

            throw new InvalidOperationException($"Pohoda API returned code {response.StatusCode}: {responseStr}");
        }

        return responseStr;
    }

    /// <summary>
    /// Serializes a typed request pack, posts it without the duplicate check and returns the
    /// deserialized response. State checks are left to the caller.
    /// </summary>
    public async Task<ResponsePack> CallMServerDataPack(DataPack dataPack, Uri serverUri, PohodaExportConfiguration exportConfiguration)
    {
        var ns = new XmlSerializerNamespaces();
        // Binds the data schema to the "dat" prefix in the serialized request.
        ns.Add("dat", "http://www.stormware.cz/schema/version_2/data.xsd");

        var xmlWriterSettings = new XmlWriterSettings
        {
            Indent = true,
            OmitXmlDeclaration = true,
            WriteEndDocumentOnClose = true,
        };

        var serializer = new XmlSerializer(typeof(DataPack));
        using var stream = new MemoryStream();
        var xmlWriter = XmlWriter.Create(stream, xmlWriterSettings);
        serializer.Serialize(xmlWriter, dataPack, ns);
        var responseContent = await CallMServer(stream.ToArray(), serverUri, exportConfiguration);
        var responseSerializer = new XmlSerializer(typeof(ResponsePack));
        using var stringReader = new StringReader(responseContent);
        return (ResponsePack)responseSerializer.Deserialize(stringReader);
    }

    private System.Diagnostics.Process StartPohodaProcess(string arguments, PohodaExportConfiguration exportConfiguration)
    {
        // Throws InvalidOperationException when the executable is missing, before any process is
        // launched; every command to the package goes through here.
        var file = Path.Combine(exportConfiguration.InstallationDirectory!, PohodaExecutable);
        if (!File.Exists(file))
        {
            throw new InvalidOperationException("Pohoda.exe not found in " + exportConfiguration.InstallationDirectory);
        }
        
        _logger.LogDebug("Running " + file + " " + arguments);
        // Shell execution with a minimized window; the caller decides whether to wait for the
        // returned process.
        return System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
        {
            FileName = file,
            Arguments = arguments,
            UseShellExecute = true,
            WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized
        })!;
    }

    private MServerConfiguration ParseListFile(string listFilePath)
    {
        _logger.LogDebug("Loading list:xml file " + listFilePath + ".");

        MServerConfiguration configuration;

        var serializer = new XmlSerializer(typeof(MServerConfiguration));
        using (var stream = new FileStream(listFilePath, FileMode.Open))
        {
            // Opened only for the parse and closed before the checks below.
            configuration = (MServerConfiguration)serializer.Deserialize(stream);
        }

        // No instances at all is an error, so every caller can rely on a non-empty Instances list.
        if (configuration?.Instances == null || configuration.Instances.Count == 0)
        {
            throw new InvalidOperationException("There are no configured mServers in Pohoda.");
        }

        _logger.LogDebug($"Loaded list:xml file {listFilePath}; {configuration?.ToString()}.");

        return configuration;
    }

    public async Task<List<AccountingSystemEnum>> GetEnumsAsync(object exportConfigurationObject, List<DravoRo.ApiClient.Interfaces.ApiAccountingUnit> selectedAccountingUnits)
    {
        var exportConfiguration = (PohodaExportConfiguration)exportConfigurationObject;
        // One configuration read serves every unit, so instance lookups below do not each start a
        // list command.
        var configuration = QueryPohodaConfiguration(exportConfiguration);

        // Find mServers which are assigned to a given accounting unit by ICO
        var mServerInstancePairs = new List<Tuple<MServerInstance, DravoRo.ApiClient.Interfaces.ApiAccountingUnit>>();
        // All units are matched to instances before any server is started, so a missing company ID
        // fails fast without starting anything.
        foreach (var accountingUnit in selectedAccountingUnits)
        {
            // SingleOrDefault throws if two instances share the same company ID; the ID is
            // compared with the unit's CustomerId.
            var mServerInstance = configuration.Instances.SingleOrDefault(x => x.Company.ICO == accountingUnit.CustomerId);
            if (mServerInstance is null)
            {
                throw new InvalidOperationException($"Cannot find mServer with ICO {accountingUnit.CustomerId} (Accounting unit={accountingUnit.Name})");
            }
            mServerInstancePairs.Add(new Tuple<MServerInstance, DravoRo.ApiClient.Interfaces.ApiAccountingUnit>(mServerInstance, accountingUnit));
        }

        var enums = new List<AccountingSystemEnum>();
        // Units are handled one after another; each instance is stopped before the next one
        // starts, so only one runs at a time.
        foreach (var pair in mServerInstancePairs)
        {
            await GetEnumsFromMServerAsync(enums, exportConfiguration, pair.Item1, pair.Item2);
        }

        return enums;
    }
    
    private async Task GetEnumsFromMServerAsync(List<AccountingSystemEnum> enums, PohodaExportConfiguration exportConfiguration, MServerInstance mServer, DravoRo.ApiClient.Interfaces.ApiAccountingUnit accountingUnit)
    {
        try
        {
            // StartServer is called inside the try block, so if it throws, StopServer still runs.
            var serverUri = StartServer(mServer, exportConfiguration);
            var ico = mServer.Company.ICO;

            // Each request names the company ID so the server answers for the right unit's data.
            var predkontaceResponse = await CallMServerDataPack(new()
            {
                DataPackItem = new() { new() { ListAccountingDoubleEntryRequest = new() } }, Ico = ico
            }, serverUri, exportConfiguration);

            // The account-code list is fetched once and reused for four choice lists, each
            // filtered to its own agenda by CreateEnum.
            var predkontaceItems = predkontaceResponse.ResponsePackItem.Single().ListAccountingDoubleEntry.ItemAccounting;

            var predkontaceDravoroEnum = CreateEnum("receivedInvoice", accountingUnit, "Předkontace (Přijaté faktury)", 
                predkontaceItems, DravoRo.ApiClient.Interfaces.ExportMapping.AccountCode);

            // Only the received-invoice account codes get a field definition; the other three
            // account-code lists are added without one.
            predkontaceDravoroEnum.FieldDefinition = new FieldDefinition()
            {
                FieldName = "predkontace",
                DetailGroupId = "invoice_type",
                DocumentType = "czech_invoice",
                Caption = new()
                {
                    [DravoRo.ApiClient.Interfaces.WebLanguage.Czech] = "Předkontace",
                    [DravoRo.ApiClient.Interfaces.WebLanguage.English] = "Account code",
                }
            };

            enums.Add(predkontaceDravoroEnum);

            var predkontaceIssuedDravoroEnum = CreateEnum("issuedInvoice", accountingUnit, "Předkontace (Vydané faktury)", 
                predkontaceItems, DravoRo.ApiClient.Interfaces.ExportMapping.AccountCode);

            enums.Add(predkontaceIssuedDravoroEnum);

            var predkontaceCashDravoroEnum = CreateEnum("cashPaid", accountingUnit, "Předkontace (Pokladna výdej)", 
                predkontaceItems, DravoRo.ApiClient.Interfaces.ExportMapping.AccountCode);

            enums.Add(predkontaceCashDravoroEnum);

            var predkontaceCommitmentDravoroEnum = CreateEnum("commitment", accountingUnit, "Předkontace (Ostatní závazky)", 
                predkontaceItems, DravoRo.ApiClient.Interfaces.ExportMapping.AccountCode);

            enums.Add(predkontaceCommitmentDravoroEnum);

            var cleneniDphResponse = await CallMServerDataPack(new()
            {
                DataPackItem = new() { new() { ListClassificationVATRequest = new() } }, Ico = ico
            }, serverUri, exportConfiguration);

            var cleneniDphItems = cleneniDphResponse.ResponsePackItem.Single().ListClassificationVAT.ClassificationVAT;
            // Only VAT classifications whose header has Offer set are kept; the agenda string here
            // becomes the Id and is not used as a filter.
            var cleneniDphDravoroEnum = CreateEnum("classificationVAT", accountingUnit, "Členění DPH", 
                cleneniDphItems.Where(x => x.ClassificationVATHeader.Offer), DravoRo.ApiClient.Interfaces.ExportMapping.BreakdownOfVat);

            cleneniDphDravoroEnum.FieldDefinition = new FieldDefinition()
            {
                FieldName = "cleneni_dph",
                DetailGroupId = "invoice_type",
                DocumentType = "czech_invoice",
                Caption = new()
                {
                    [DravoRo.ApiClient.Interfaces.WebLanguage.Czech] = "Členění DPH",
                    [DravoRo.ApiClient.Interfaces.WebLanguage.English] = "VAT classification",
                }
            };

            enums.Add(cleneniDphDravoroEnum);

            var cislenaRadaResponse = await CallMServerDataPack(new()
            {
                DataPackItem = new() { new() { ListNumericSeriesRequest = new() } }, Ico = ico
            }, serverUri, exportConfiguration);

            var cislenaRadaItems = cislenaRadaResponse.ResponsePackItem.Single().ListNumericSeries.ItemNumericSeries;
            // The numeric series are filtered here to the received and issued invoice agendas and
            // merged into one list.
            var cislenaRadaDravoroEnum = CreateEnum("invoiceNumericSeries", accountingUnit, "Číselná řada", 
                cislenaRadaItems.Where(x => x.Agenda == "receivedInvoice" || x.Agenda == "issuedInvoice"), DravoRo.ApiClient.Interfaces.ExportMapping.NumberSeries);

            cislenaRadaDravoroEnum.FieldDefinition = new FieldDefinition()
            {
                FieldName = "cislena_rada",
                DetailGroupId = "invoice_type",
                DocumentType = "czech_invoice",
                Caption = new()
                {
                    [DravoRo.ApiClient.Interfaces.WebLanguage.Czech] = "Číselná řada",
                    [DravoRo.ApiClient.Interfaces.WebLanguage.English] = "Numeric series",
                }
            };

            enums.Add(cislenaRadaDravoroEnum);
        }
        finally
        {
            // Runs even when starting, a request or a parse fails, so a launched instance is
            // always stopped.
            StopServer(mServer, exportConfiguration);
        }
    }

    private AccountingSystemEnum CreateEnum(string agenda, DravoRo.ApiClient.Interfaces.ApiAccountingUnit accountingUnit, string displayName, IList<ItemAccounting> enumValues, DravoRo.ApiClient.Interfaces.ExportMapping enumType)
    {
        // Keeps only items whose agenda equals the given one, in server order. An item with Code
        // "A1" and Accounting "B" gives the pair ("A1", "A1 - B"). Duplicate codes stay as
        // separate pairs because a list is built, not a dictionary.
        var valuesDictionary = enumValues.Where(x => x.Agenda == agenda)
            .Select(x => new KeyValuePair<string, string>(x.Code, x.Code + " - " + x.Accounting)).ToList();
        return new AccountingSystemEnum
        {
            Id = agenda,
            AccountingUnitId = accountingUnit.AccountingUnitId,
            DisplayName = accountingUnit.Name + " - " + displayName,
            EnumType = enumType,
            Values = valuesDictionary,
        };
    }

    private AccountingSystemEnum CreateEnum(string agenda, DravoRo.ApiClient.Interfaces.ApiAccountingUnit accountingUnit, string displayName, IEnumerable<ClassificationVAT> enumValues, DravoRo.ApiClient.Interfaces.ExportMapping enumType)
    {
        // No filtering happens here; the caller has already picked the offered entries. Key and
        // label come from the header, for example ("X", "X - Name").
        var valuesDictionary = enumValues
            .Select(x => new KeyValuePair<string, string>(x.ClassificationVATHeader.Code, x.ClassificationVATHeader.Code + " - " + x.ClassificationVATHeader.Name)).ToList();
        return new AccountingSystemEnum
        {
            Id = agenda,
            AccountingUnitId = accountingUnit.AccountingUnitId,
            DisplayName = accountingUnit.Name + " - " + displayName,
            EnumType = enumType,
            Values = valuesDictionary,
        };
    }

    private AccountingSystemEnum CreateEnum(string agenda, DravoRo.ApiClient.Interfaces.ApiAccountingUnit accountingUnit, string displayName, IEnumerable<ItemNumericSeries> enumValues, DravoRo.ApiClient.Interfaces.ExportMapping enumType)
    {
        // Values use the series code and name, for example ("AB", "AB - Name"), in the order the
        // server returned them.
        var valuesDictionary = enumValues
            .Select(x => new KeyValuePair<string, string>(x.Code, x.Code + " - " + x.Name)).ToList();
        return new AccountingSystemEnum
        {
            Id = agenda,
            AccountingUnitId = accountingUnit.AccountingUnitId,
            DisplayName = accountingUnit.Name + " - " + displayName,
            EnumType = enumType,
            Values = valuesDictionary,
        };
    }
}
