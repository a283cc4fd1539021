/*
 * One synchronization run: logs in with the configured client (the token is cached between
 * runs), stamps telemetry with the tenant, lists the documents marked for export and hands each
 * export the documents of its accounting units. A failing export is logged and counted, and the
 * others still run. LastStatus holds the text for the tray tooltip.
 */
using DravoRo.ApiClient.Interfaces;
using Microsoft.Extensions.Logging;

namespace BeldeNor;

public class ExportWorker
{
	private readonly ILogger<ExportWorker> _logger;
	private readonly IConfigurationRepository _configurationRepository;
	private readonly IDravoroApiClientFactory _apiClientFactory;
	private readonly IConnectorFactory _connectorFactory;

	public ExportWorker(ILogger<ExportWorker> logger, IConfigurationRepository configurationRepository,
		IDravoroApiClientFactory apiClientFactory, IConnectorFactory connectorFactory)
	{
		_logger = logger;
		_configurationRepository = configurationRepository;
		_apiClientFactory = apiClientFactory;
		_connectorFactory = connectorFactory;
	}

	/// <summary>
	/// This is empty until a run reaches its end. If login or listing throws, the previous text
	/// stays.
	/// </summary>
	public string LastStatus { get; private set; } = string.Empty;

	public async Task ExportDocuments()
	{
		var configuration = _configurationRepository.LoadConfiguration();
		var apiClient = await _apiClientFactory.CreateApiClient(configuration.ApiConfiguration.ClientId!, configuration.ApiConfiguration.ClientSecret!, true);

		var tenant = await apiClient.Tenant_GetCurrentTenantAsync();
		DravoroConnectorTelemetryInitializer.TenantId = tenant.Id;
		DravoroConnectorTelemetryInitializer.TenantName = tenant.Name;

		var accountingUnits = (await apiClient.AccountingUnit_ListAccountingUnitsAsync(new ApiAccountingUnitListRequest())).Items;
		var documentIds = (await apiClient.Documents_ListDocumentIdsForExportAsync(new ApiDocumentPredefinedListRequest())).Items;
		_logger.LogInformation($"Found {documentIds.Count} documents for export.");

		var documentHeaders = new List<DocumentHeader>();
		foreach (var documentId in documentIds)
		{
			// A document whose accounting unit is not in the tenant's list is dropped here, with a
			// warning, and no export receives it.
			var accountingUnit = accountingUnits.FirstOrDefault(u => u.AccountingUnitId == documentId.AccountingUnitId);
			if (accountingUnit == null)
			{
				_logger.LogWarning($"Document {documentId.DocumentId} has no known accounting unit, skipping.");
				continue;
			}
			documentHeaders.Add(new DocumentHeader { DocumentIdentifier = documentId, AccountingUnit = accountingUnit });
		}

		var exported = 0;
		var failedExports = 0;
		foreach (var export in configuration.Exports)
		{
			// Exports whose unit lists overlap each receive the same document. An export that
			// matches no document is skipped before any connector is created.
			var exportHeaders = documentHeaders
				.Where(h => export.AccountingUnitIds.Count == 0 || export.AccountingUnitIds.Contains(h.AccountingUnit.AccountingUnitId))
				.ToList();
			if (exportHeaders.Count == 0)
			{
				continue;
			}

			try
			{
				_logger.LogInformation($"Exporting {exportHeaders.Count} documents to {export.GetDisplayName()}.");
				await _connectorFactory.CreateConnector(export).ExportDocuments(apiClient, exportHeaders);
				// This counts documents per successful export, so one document sent to two exports
				// counts twice. Two exports sharing three documents give 6. A failed export adds
				// nothing.
				exported += exportHeaders.Count;
			}
			catch (Exception ex)
			{
				failedExports++;
				_logger.LogError(ex, $"Export to {export.GetDisplayName()} failed.");
			}
		}

		// The time is local HH:mm. When any export failed, the text shows only the number of
		// failed exports and not the documents processed.
		LastStatus = failedExports == 0
			? $"Synchronizace {DateTime.Now:HH:mm}: zpracováno {exported} dokumentů"
			: $"Synchronizace {DateTime.Now:HH:mm}: chyba v {failedExports} exportech";
	}
}
