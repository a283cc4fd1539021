/*
 * Copies the code lists of an accounting system into Dravoro enums. A code list synchronized
 * before (its Dravoro id is in the mapping, per accounting system) gets its values updated;
 * a new one is created, together with the document-type field of its FieldDefinition, and its
 * id is kept in the mapping.
 */
using DravoRo.ApiClient.Interfaces;
using Microsoft.Extensions.Logging;

namespace BeldeNor;

/// <summary>
/// EnumProviderName is the key under which the mapping stores this provider's code lists, so
/// renaming a provider makes all its lists look new and they are created again in Dravoro.
/// </summary>
public interface IEnumProvider
{
	string EnumProviderName { get; }
	Task<List<AccountingSystemEnum>> GetEnumsAsync(object exportConfigurationObject, List<ApiAccountingUnit> selectedAccountingUnits);
}

public class EnumSynchronization
{
	private readonly IEnumProvider _enumProvider;
	private readonly IDravoroApiClientFactory _apiClientFactory;
	private readonly IEnumMappingRepository _enumMappingRepository;
	private readonly ILogger<EnumSynchronization> _logger;

	public EnumSynchronization(IEnumProvider enumProvider, IDravoroApiClientFactory apiClientFactory,
		IEnumMappingRepository enumMappingRepository, ILogger<EnumSynchronization> logger)
	{
		_enumProvider = enumProvider;
		_apiClientFactory = apiClientFactory;
		_enumMappingRepository = enumMappingRepository;
		_logger = logger;
	}

	public async Task Run(TenantSettingsContext context, ExportConfigurationBase exportConfiguration, List<ApiAccountingUnit> accountingUnits)
	{
		// The credentials come from the context and not from the saved configuration; both must
		// already be set, because the null-forgiving operators skip any check.
		var apiClient = await _apiClientFactory.CreateApiClient(context.ClientId!, context.ClientSecret!, false);
		var enums = await _enumProvider.GetEnumsAsync(exportConfiguration, accountingUnits);

		var mapping = _enumMappingRepository.LoadMapping();
		// On the first run for a provider an empty entry is added to the mapping, but it reaches
		// the file only when a code list is created below.
		if (!mapping.AccountingSystems.TryGetValue(_enumProvider.EnumProviderName, out var systemMapping))
		{
			systemMapping = new AccountingSystemMapping();
			mapping.AccountingSystems[_enumProvider.EnumProviderName] = systemMapping;
		}

		foreach (var accountingSystemEnum in enums)
		{
			// The same code list exists once per accounting unit.
			var localKey = $"{accountingSystemEnum.AccountingUnitId}/{accountingSystemEnum.Id}";
			var values = accountingSystemEnum.Values.Select(v => new ApiEnumKvp { Key = v.Key, Value = v.Value }).ToList();
			// A known key, for example "U1/VAT", sends only the current values to the existing
			// enum, and the continue skips the field creation, so an update never adds a
			// document-type field.
			if (systemMapping.LocalEnumToDravoroIdMap.TryGetValue(localKey, out var dravoroId))
			{
				_logger.LogInformation($"Updating enum {accountingSystemEnum.DisplayName} ({dravoroId}).");
				await apiClient.Enums_UpsertEnumAsync(dravoroId, new ApiUpsertEnumValuesRequest { Values = values });
				continue;
			}

			_logger.LogInformation($"Creating enum {accountingSystemEnum.DisplayName}.");
			dravoroId = await apiClient.Enums_CreateEnumAsync(new ApiCreateEnumRequest
			{
				Name = accountingSystemEnum.DisplayName,
				AccountingUnitId = accountingSystemEnum.AccountingUnitId,
				ExportMapping = accountingSystemEnum.EnumType,
				Values = values
			});
			// The mapping is saved right after each creation and before the field call. If a later
			// call throws, the new id is already on disk, and the next run updates this enum
			// instead of creating a second one.
			systemMapping.LocalEnumToDravoroIdMap[localKey] = dravoroId;
			_enumMappingRepository.SaveMapping(mapping);

			var fieldDefinition = accountingSystemEnum.FieldDefinition;
			// Code lists without a FieldDefinition get only the enum. The new field points at the
			// enum through its id and is created in the same accounting unit.
			if (fieldDefinition != null)
			{
				await apiClient.DocumentTypes_CreateFieldAsync(fieldDefinition.DocumentType, new ApiCreateFieldRequest
				{
					Name = fieldDefinition.FieldName,
					Caption = fieldDefinition.Caption,
					DetailGroupId = fieldDefinition.DetailGroupId,
					EnumId = dravoroId,
					AccountingUnitId = accountingSystemEnum.AccountingUnitId
				});
			}
		}
	}
}
