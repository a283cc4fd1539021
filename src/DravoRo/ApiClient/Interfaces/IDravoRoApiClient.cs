namespace DravoRo.ApiClient.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.19.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public interface IDravoRoApiClient
    {
        /// <param name="accountingUnit">The accounting unit model.</param>
        /// <returns>Returns the object with the creation details.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiAccountingUnitCreationResult> AccountingUnit_CreateAccountingUnitAsync(ApiCreateAccountingUnit accountingUnit);

        ApiAccountingUnitCreationResult AccountingUnit_CreateAccountingUnit(ApiCreateAccountingUnit accountingUnit);

        /// <param name="accountingUnit">The accounting unit model.</param>
        /// <returns>Returns the object with the creation details.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiAccountingUnitCreationResult> AccountingUnit_CreateAccountingUnitAsync(ApiCreateAccountingUnit accountingUnit, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiAccountingUnit> AccountingUnit_GetAccountingUnitAsync(string accountingUnitId);

        ApiAccountingUnit AccountingUnit_GetAccountingUnit(string accountingUnitId);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiAccountingUnit> AccountingUnit_GetAccountingUnitAsync(string accountingUnitId, System.Threading.CancellationToken cancellationToken);

        /// <param name="accountingUnit">The accounting unit model.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task AccountingUnit_UpdateAccountingUnitAsync(string accountingUnitId, ApiUpdateAccountingUnit accountingUnit);

        void AccountingUnit_UpdateAccountingUnit(string accountingUnitId, ApiUpdateAccountingUnit accountingUnit);

        /// <param name="accountingUnit">The accounting unit model.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task AccountingUnit_UpdateAccountingUnitAsync(string accountingUnitId, ApiUpdateAccountingUnit accountingUnit, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task AccountingUnit_DeleteAccountingUnitAsync(string accountingUnitId);

        void AccountingUnit_DeleteAccountingUnit(string accountingUnitId);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task AccountingUnit_DeleteAccountingUnitAsync(string accountingUnitId, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiAccountingUnit> AccountingUnit_GetMyAccountingUnitAsync();

        ApiAccountingUnit AccountingUnit_GetMyAccountingUnit();

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiAccountingUnit> AccountingUnit_GetMyAccountingUnitAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListResultOfApiAccountingUnit> AccountingUnit_ListAccountingUnitsAsync(ApiAccountingUnitListRequest request);

        ApiListResultOfApiAccountingUnit AccountingUnit_ListAccountingUnits(ApiAccountingUnitListRequest request);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListResultOfApiAccountingUnit> AccountingUnit_ListAccountingUnitsAsync(ApiAccountingUnitListRequest request, System.Threading.CancellationToken cancellationToken);

        /// <param name="apiClientStore">The requested ClientApplicationConfiguration details.</param>
        /// <returns>Returns ClientApplicationId and Secret for authorization. They won't show up in the listings.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiClientApplicationConfigurationCreationResult> ClientApplications_CreateClientApplicationConfigurationAsync(ApiCreateClientStore apiClientStore);

        ApiClientApplicationConfigurationCreationResult ClientApplications_CreateClientApplicationConfiguration(ApiCreateClientStore apiClientStore);

        /// <param name="apiClientStore">The requested ClientApplicationConfiguration details.</param>
        /// <returns>Returns ClientApplicationId and Secret for authorization. They won't show up in the listings.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiClientApplicationConfigurationCreationResult> ClientApplications_CreateClientApplicationConfigurationAsync(ApiCreateClientStore apiClientStore, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiClientStore> ClientApplications_GetClientApplicationConfigurationAsync(string clientApplicationId);

        ApiClientStore ClientApplications_GetClientApplicationConfiguration(string clientApplicationId);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiClientStore> ClientApplications_GetClientApplicationConfigurationAsync(string clientApplicationId, System.Threading.CancellationToken cancellationToken);

        /// <param name="apiClientStore">The requested ClientApplicationConfiguration details.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ClientApplications_UpdateClientApplicationConfigurationAsync(string clientApplicationId, ApiClientStore apiClientStore);

        void ClientApplications_UpdateClientApplicationConfiguration(string clientApplicationId, ApiClientStore apiClientStore);

        /// <param name="apiClientStore">The requested ClientApplicationConfiguration details.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ClientApplications_UpdateClientApplicationConfigurationAsync(string clientApplicationId, ApiClientStore apiClientStore, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ClientApplications_DeleteClientApplicationAsync(string clientApplicationId);

        void ClientApplications_DeleteClientApplication(string clientApplicationId);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ClientApplications_DeleteClientApplicationAsync(string clientApplicationId, System.Threading.CancellationToken cancellationToken);

        /// <param name="request">The request with paging and sorting parameters.</param>
        /// <returns>Returns the list of client applications in the tenant.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListResultOfApiClientStore> ClientApplications_GetClientApplicationsAsync(ApiClientApplicationListRequest request);

        ApiListResultOfApiClientStore ClientApplications_GetClientApplications(ApiClientApplicationListRequest request);

        /// <param name="request">The request with paging and sorting parameters.</param>
        /// <returns>Returns the list of client applications in the tenant.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListResultOfApiClientStore> ClientApplications_GetClientApplicationsAsync(ApiClientApplicationListRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Get list of Document types from Tenant culture localized 
        /// </summary>
        /// <param name="culture">Specified culture</param>
        /// <returns>List of Document Classes</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiDocumentTenantModel>> DocumentTypes_GetDocumentTypesAsync(string culture);

        System.Collections.Generic.ICollection<ApiDocumentTenantModel> DocumentTypes_GetDocumentTypes(string culture);

        /// <summary>
        /// Get list of Document types from Tenant culture localized 
        /// </summary>
        /// <param name="culture">Specified culture</param>
        /// <returns>List of Document Classes</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiDocumentTenantModel>> DocumentTypes_GetDocumentTypesAsync(string culture, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Set Tenants Default and List of special Document types from Tenant culture localized 
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentTypes_SetDocumentTypesAsync(ApiSetTenantDocTypesRequest request);

        void DocumentTypes_SetDocumentTypes(ApiSetTenantDocTypesRequest request);

        /// <summary>
        /// Set Tenants Default and List of special Document types from Tenant culture localized 
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentTypes_SetDocumentTypesAsync(ApiSetTenantDocTypesRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Get Localized list of all available Document Types (Document Classes without Documents) 
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiDocTypeLocalized>> DocumentTypes_GetLocalizedDocumentTypesAsync(string culture);

        System.Collections.Generic.ICollection<ApiDocTypeLocalized> DocumentTypes_GetLocalizedDocumentTypes(string culture);

        /// <summary>
        /// Get Localized list of all available Document Types (Document Classes without Documents) 
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiDocTypeLocalized>> DocumentTypes_GetLocalizedDocumentTypesAsync(string culture, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiDocTypeDetail> DocumentTypes_GetDocumentTypeDetailAsync(string documentType);

        ApiDocTypeDetail DocumentTypes_GetDocumentTypeDetail(string documentType);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiDocTypeDetail> DocumentTypes_GetDocumentTypeDetailAsync(string documentType, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Search document field values that have been previously used in documents.
        /// </summary>
        /// <returns>Possible values for a given field</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<string>> DocumentTypes_SearchDocumentFieldValuesAsync(string documentType, string fieldName, string query, System.Nullable<int> skip, System.Nullable<int> take);

        System.Collections.Generic.ICollection<string> DocumentTypes_SearchDocumentFieldValues(string documentType, string fieldName, string query, System.Nullable<int> skip, System.Nullable<int> take);

        /// <summary>
        /// Search document field values that have been previously used in documents.
        /// </summary>
        /// <returns>Possible values for a given field</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<string>> DocumentTypes_SearchDocumentFieldValuesAsync(string documentType, string fieldName, string query, System.Nullable<int> skip, System.Nullable<int> take, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Get all possible values of a enum field.
        /// </summary>
        /// <returns>
        /// Dictionary of value, displayName pairs
        /// </returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiEnumKvp>> DocumentTypes_GetEnumsOfFieldAsync(string documentType, string fieldName, string culture);

        System.Collections.Generic.ICollection<ApiEnumKvp> DocumentTypes_GetEnumsOfField(string documentType, string fieldName, string culture);

        /// <summary>
        /// Get all possible values of a enum field.
        /// </summary>
        /// <returns>
        /// Dictionary of value, displayName pairs
        /// </returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiEnumKvp>> DocumentTypes_GetEnumsOfFieldAsync(string documentType, string fieldName, string culture, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentTypes_UpdateDoctypeAsync(string documentType, ApiUpdateDoctypeRequest update);

        void DocumentTypes_UpdateDoctype(string documentType, ApiUpdateDoctypeRequest update);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentTypes_UpdateDoctypeAsync(string documentType, ApiUpdateDoctypeRequest update, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiFieldDefinition>> DocumentTypes_GetDocumentClassFieldsAsync(string documentType);

        System.Collections.Generic.ICollection<ApiFieldDefinition> DocumentTypes_GetDocumentClassFields(string documentType);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiFieldDefinition>> DocumentTypes_GetDocumentClassFieldsAsync(string documentType, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListResultOfExportFormat> DocumentTypes_GetSupportedExportFormatsAsync(string documentType, bool isBulkExport);

        ApiListResultOfExportFormat DocumentTypes_GetSupportedExportFormats(string documentType, bool isBulkExport);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListResultOfExportFormat> DocumentTypes_GetSupportedExportFormatsAsync(string documentType, bool isBulkExport, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentTypes_CreateFieldAsync(string documentType, ApiCreateFieldRequest create);

        void DocumentTypes_CreateField(string documentType, ApiCreateFieldRequest create);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentTypes_CreateFieldAsync(string documentType, ApiCreateFieldRequest create, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentTypes_UpdateFieldAsync(string documentType, string field, ApiUpdateFieldRequest update);

        void DocumentTypes_UpdateField(string documentType, string field, ApiUpdateFieldRequest update);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentTypes_UpdateFieldAsync(string documentType, string field, ApiUpdateFieldRequest update, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentTypes_DeleteFieldAsync(string documentType, string field);

        void DocumentTypes_DeleteField(string documentType, string field);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentTypes_DeleteFieldAsync(string documentType, string field, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Get Localized list of all available Document Classes 
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiDocTypeLocalized>> DocumentTypesLegacy_GetDocTypesAsync(string culture);

        System.Collections.Generic.ICollection<ApiDocTypeLocalized> DocumentTypesLegacy_GetDocTypes(string culture);

        /// <summary>
        /// Get Localized list of all available Document Classes 
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiDocTypeLocalized>> DocumentTypesLegacy_GetDocTypesAsync(string culture, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns a list of enums with flags if the enum is in use for a document
        /// </summary>
        /// <returns>A collection of enum type models.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiEnum>> Enums_GetEnumsAsync(ApiEnumListRequest request);

        System.Collections.Generic.ICollection<ApiEnum> Enums_GetEnums(ApiEnumListRequest request);

        /// <summary>
        /// Returns a list of enums with flags if the enum is in use for a document
        /// </summary>
        /// <returns>A collection of enum type models.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiEnum>> Enums_GetEnumsAsync(ApiEnumListRequest request, System.Threading.CancellationToken cancellationToken);

        /// <param name="id">The id of the requested enum.</param>
        /// <returns>The requested enum with all values.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiEnum> Enums_GetEnumAsync(string id);

        ApiEnum Enums_GetEnum(string id);

        /// <param name="id">The id of the requested enum.</param>
        /// <returns>The requested enum with all values.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiEnum> Enums_GetEnumAsync(string id, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Updates the metadata of an enum.
        /// </summary>
        /// <param name="id">The id of the enum to update</param>
        /// <param name="request">The containing the fields and new values to update.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Enums_UpdateEnumAsync(string id, ApiUpdateEnumRequest request);

        void Enums_UpdateEnum(string id, ApiUpdateEnumRequest request);

        /// <summary>
        /// Updates the metadata of an enum.
        /// </summary>
        /// <param name="id">The id of the enum to update</param>
        /// <param name="request">The containing the fields and new values to update.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Enums_UpdateEnumAsync(string id, ApiUpdateEnumRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Updates the values of an enum.
        /// </summary>
        /// <param name="id">The id of the enum to update</param>
        /// <param name="request">The containing the values to update.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Enums_UpsertEnumAsync(string id, ApiUpsertEnumValuesRequest request);

        void Enums_UpsertEnum(string id, ApiUpsertEnumValuesRequest request);

        /// <summary>
        /// Updates the values of an enum.
        /// </summary>
        /// <param name="id">The id of the enum to update</param>
        /// <param name="request">The containing the values to update.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Enums_UpsertEnumAsync(string id, ApiUpsertEnumValuesRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Deletes an enum and all of its values. 
        /// It will also remove all usages in doc types, external data tables and user specific enum values.
        /// </summary>
        /// <param name="id">The id of the enum which should be deleted.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Enums_DeleteEnumAsync(string id);

        void Enums_DeleteEnum(string id);

        /// <summary>
        /// Deletes an enum and all of its values. 
        /// It will also remove all usages in doc types, external data tables and user specific enum values.
        /// </summary>
        /// <param name="id">The id of the enum which should be deleted.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Enums_DeleteEnumAsync(string id, System.Threading.CancellationToken cancellationToken);

        /// <param name="culture">The culture of the localization to use.</param>
        /// <returns>A dictionary of found values with their localized name.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiEnumKvp>> Enums_GetLocalizedEnumAsync(string id, string culture);

        System.Collections.Generic.ICollection<ApiEnumKvp> Enums_GetLocalizedEnum(string id, string culture);

        /// <param name="culture">The culture of the localization to use.</param>
        /// <returns>A dictionary of found values with their localized name.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiEnumKvp>> Enums_GetLocalizedEnumAsync(string id, string culture, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Creates an enum with given values.
        /// </summary>
        /// <param name="request">A description of the enum and its values.</param>
        /// <returns>An id that can be used to refer to the created enum.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> Enums_CreateEnumAsync(ApiCreateEnumRequest request);

        string Enums_CreateEnum(ApiCreateEnumRequest request);

        /// <summary>
        /// Creates an enum with given values.
        /// </summary>
        /// <param name="request">A description of the enum and its values.</param>
        /// <returns>An id that can be used to refer to the created enum.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> Enums_CreateEnumAsync(ApiCreateEnumRequest request, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Enums_SynchronizeFromAccountingSystemAsync(ApiSynchronizeEnumFromAccountingSystemRequest request);

        void Enums_SynchronizeFromAccountingSystem(ApiSynchronizeEnumFromAccountingSystemRequest request);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Enums_SynchronizeFromAccountingSystemAsync(ApiSynchronizeEnumFromAccountingSystemRequest request, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiExternalDataTable>> ExternalDataTables_GetAllExternalDataTablesAsync();

        System.Collections.Generic.ICollection<ApiExternalDataTable> ExternalDataTables_GetAllExternalDataTables();

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiExternalDataTable>> ExternalDataTables_GetAllExternalDataTablesAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Creates an external data table with given metadata.
        /// </summary>
        /// <param name="request">A description of the external data table to be created.</param>
        /// <returns>Returns the created external data table.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiExternalDataTable> ExternalDataTables_CreateExternalDataTableAsync(ApiCreateExternalDataTableRequest request);

        ApiExternalDataTable ExternalDataTables_CreateExternalDataTable(ApiCreateExternalDataTableRequest request);

        /// <summary>
        /// Creates an external data table with given metadata.
        /// </summary>
        /// <param name="request">A description of the external data table to be created.</param>
        /// <returns>Returns the created external data table.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiExternalDataTable> ExternalDataTables_CreateExternalDataTableAsync(ApiCreateExternalDataTableRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Gets an external data table.
        /// </summary>
        /// <param name="id">The id which was defined initially on creation.</param>
        /// <returns>Returns the specified external data table.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiExternalDataTable> ExternalDataTables_GetExternalDataTableAsync(string id);

        ApiExternalDataTable ExternalDataTables_GetExternalDataTable(string id);

        /// <summary>
        /// Gets an external data table.
        /// </summary>
        /// <param name="id">The id which was defined initially on creation.</param>
        /// <returns>Returns the specified external data table.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiExternalDataTable> ExternalDataTables_GetExternalDataTableAsync(string id, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Updates metadata of an external data table.
        /// </summary>
        /// <param name="id">The id which was defined initially on creation.</param>
        /// <param name="request">The request containing the new metadata.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ExternalDataTables_UpdateExternalDataTableAsync(string id, ApiUpdateExternalDataTableRequest request);

        void ExternalDataTables_UpdateExternalDataTable(string id, ApiUpdateExternalDataTableRequest request);

        /// <summary>
        /// Updates metadata of an external data table.
        /// </summary>
        /// <param name="id">The id which was defined initially on creation.</param>
        /// <param name="request">The request containing the new metadata.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ExternalDataTables_UpdateExternalDataTableAsync(string id, ApiUpdateExternalDataTableRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Updates either an existing or creates a new external data table with given values.
        /// </summary>
        /// <param name="id">The id which was defined initially on creation.</param>
        /// <param name="request">The request containing the new metadata and rows.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ExternalDataTables_UpsertExternalDataTableAsync(string id, ApiUpsertExternalDataTableRequest request);

        void ExternalDataTables_UpsertExternalDataTable(string id, ApiUpsertExternalDataTableRequest request);

        /// <summary>
        /// Updates either an existing or creates a new external data table with given values.
        /// </summary>
        /// <param name="id">The id which was defined initially on creation.</param>
        /// <param name="request">The request containing the new metadata and rows.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ExternalDataTables_UpsertExternalDataTableAsync(string id, ApiUpsertExternalDataTableRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Deletes an external data table.
        /// </summary>
        /// <param name="id">The id which was defined initially on creation.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ExternalDataTables_DeleteExternalDataTableAsync(string id);

        void ExternalDataTables_DeleteExternalDataTable(string id);

        /// <summary>
        /// Deletes an external data table.
        /// </summary>
        /// <param name="id">The id which was defined initially on creation.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task ExternalDataTables_DeleteExternalDataTableAsync(string id, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Sends a toast notification to requested user on dashboard
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> Notifications_SendNotificationAsync(ApiNotificationCreationRequest request);

        string Notifications_SendNotification(ApiNotificationCreationRequest request);

        /// <summary>
        /// Sends a toast notification to requested user on dashboard
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> Notifications_SendNotificationAsync(ApiNotificationCreationRequest request, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Notifications_SetNotificationReadStatusAsync(ApiSetNotificationReadStatusRequest request);

        void Notifications_SetNotificationReadStatus(ApiSetNotificationReadStatusRequest request);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Notifications_SetNotificationReadStatusAsync(ApiSetNotificationReadStatusRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Gets list of notifications, count of unread notifications and view last login date. Ordered by date descending.
        /// </summary>
        /// <param name="limit">Limit</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListOfNotificationsResultOfApiNotification> Notifications_ViewListOfNotificationsAsync(System.Nullable<int> limit);

        ApiListOfNotificationsResultOfApiNotification Notifications_ViewListOfNotifications(System.Nullable<int> limit);

        /// <summary>
        /// Gets list of notifications, count of unread notifications and view last login date. Ordered by date descending.
        /// </summary>
        /// <param name="limit">Limit</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListOfNotificationsResultOfApiNotification> Notifications_ViewListOfNotificationsAsync(System.Nullable<int> limit, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Removes notification from list of notifications.
        /// </summary>
        /// <param name="notificationId">Notification Id to be deleted</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Notifications_DeleteNotificationAsync(string notificationId);

        void Notifications_DeleteNotification(string notificationId);

        /// <summary>
        /// Removes notification from list of notifications.
        /// </summary>
        /// <param name="notificationId">Notification Id to be deleted</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Notifications_DeleteNotificationAsync(string notificationId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Gets the current tenant that the caller belongs to.
        /// </summary>
        /// <returns>Returns the model of the tenant that the user belongs to.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiTenant> Tenant_GetCurrentTenantAsync();

        ApiTenant Tenant_GetCurrentTenant();

        /// <summary>
        /// Gets the current tenant that the caller belongs to.
        /// </summary>
        /// <returns>Returns the model of the tenant that the user belongs to.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiTenant> Tenant_GetCurrentTenantAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_UpdateTenantExportTriggerAsync(System.Nullable<DocumentExportTrigger> trigger);

        void Tenant_UpdateTenantExportTrigger(System.Nullable<DocumentExportTrigger> trigger);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_UpdateTenantExportTriggerAsync(System.Nullable<DocumentExportTrigger> trigger, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_UpdateTenantExportFinishedActionAsync(System.Nullable<DocumentExportFinishedAction> action);

        void Tenant_UpdateTenantExportFinishedAction(System.Nullable<DocumentExportFinishedAction> action);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_UpdateTenantExportFinishedActionAsync(System.Nullable<DocumentExportFinishedAction> action, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Gets a list of features that are enabled for the tenant.
        /// </summary>
        /// <returns>Returns a list of the enabled features</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Feature>> Tenant_GetFeaturesAsync();

        System.Collections.Generic.ICollection<Feature> Tenant_GetFeatures();

        /// <summary>
        /// Gets a list of features that are enabled for the tenant.
        /// </summary>
        /// <returns>Returns a list of the enabled features</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<Feature>> Tenant_GetFeaturesAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Sets the enabled features for the tenant.
        /// </summary>
        /// <param name="features">A list of features that will be enabled.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_SetFeaturesAsync(System.Collections.Generic.IList<string> features);

        void Tenant_SetFeatures(System.Collections.Generic.IList<string> features);

        /// <summary>
        /// Sets the enabled features for the tenant.
        /// </summary>
        /// <param name="features">A list of features that will be enabled.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_SetFeaturesAsync(System.Collections.Generic.IList<string> features, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Gets the tenant notes that can be attached to documents.
        /// </summary>
        /// <returns>A list of tenant prefilled note descriptions.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiPrefilledTextNote>> Tenant_GetTenantPrefilledNotesAsync();

        System.Collections.Generic.ICollection<ApiPrefilledTextNote> Tenant_GetTenantPrefilledNotes();

        /// <summary>
        /// Gets the tenant notes that can be attached to documents.
        /// </summary>
        /// <returns>A list of tenant prefilled note descriptions.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiPrefilledTextNote>> Tenant_GetTenantPrefilledNotesAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Sets the prefilled notes for the tenant.
        /// </summary>
        /// <param name="notes">A list of notes that can be attached to documents.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_SetPrefilledNotesAsync(System.Collections.Generic.IList<ApiPrefilledTextNote> notes);

        void Tenant_SetPrefilledNotes(System.Collections.Generic.IList<ApiPrefilledTextNote> notes);

        /// <summary>
        /// Sets the prefilled notes for the tenant.
        /// </summary>
        /// <param name="notes">A list of notes that can be attached to documents.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_SetPrefilledNotesAsync(System.Collections.Generic.IList<ApiPrefilledTextNote> notes, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Gets beginning of the period to which the tenant has sent/approved documents
        /// </summary>
        /// <returns>Deduction start date</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.DateTime?> Tenant_GetTenantDeductionStartDateAsync();

        System.DateTime? Tenant_GetTenantDeductionStartDate();

        /// <summary>
        /// Gets beginning of the period to which the tenant has sent/approved documents
        /// </summary>
        /// <returns>Deduction start date</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.DateTime?> Tenant_GetTenantDeductionStartDateAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_SetTenantDeductionStartDateAsync(ApiSetTenantDeductionStartDateRequest request);

        void Tenant_SetTenantDeductionStartDate(ApiSetTenantDeductionStartDateRequest request);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_SetTenantDeductionStartDateAsync(ApiSetTenantDeductionStartDateRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns information about the license of tenant.
        /// </summary>
        /// <returns>Returns information about the license.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiLicense> Tenant_GetLicenseInfoAsync();

        ApiLicense Tenant_GetLicenseInfo();

        /// <summary>
        /// Returns information about the license of tenant.
        /// </summary>
        /// <returns>Returns information about the license.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiLicense> Tenant_GetLicenseInfoAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns information about the account external billing number of tenant.
        /// </summary>
        /// <returns>Returns information about the account.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiTenantInformation> Tenant_GetAccountInformationAsync();

        ApiTenantInformation Tenant_GetAccountInformation();

        /// <summary>
        /// Returns information about the account external billing number of tenant.
        /// </summary>
        /// <returns>Returns information about the account.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiTenantInformation> Tenant_GetAccountInformationAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns updated information about the license of tenant.
        /// </summary>
        /// <returns>Returns information about the license.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiLicense> Tenant_VerifyLicenseInfoAsync();

        ApiLicense Tenant_VerifyLicenseInfo();

        /// <summary>
        /// Returns updated information about the license of tenant.
        /// </summary>
        /// <returns>Returns information about the license.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiLicense> Tenant_VerifyLicenseInfoAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Creates a new accounting system for the given tenant.
        /// </summary>
        /// <param name="accountingSystem">The accounting unit model.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_CreateTenantAccountingSystemAsync(ApiCreateAccountingSystem accountingSystem);

        void Tenant_CreateTenantAccountingSystem(ApiCreateAccountingSystem accountingSystem);

        /// <summary>
        /// Creates a new accounting system for the given tenant.
        /// </summary>
        /// <param name="accountingSystem">The accounting unit model.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_CreateTenantAccountingSystemAsync(ApiCreateAccountingSystem accountingSystem, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Updates an accounting system for the given tenant.
        /// </summary>
        /// <param name="accountingSystem">The accounting unit model.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_UpdateTenantAccountingSystemAsync(ApiAccountingSystem accountingSystem);

        void Tenant_UpdateTenantAccountingSystem(ApiAccountingSystem accountingSystem);

        /// <summary>
        /// Updates an accounting system for the given tenant.
        /// </summary>
        /// <param name="accountingSystem">The accounting unit model.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_UpdateTenantAccountingSystemAsync(ApiAccountingSystem accountingSystem, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Deletes an accounting system for the given tenant.
        /// </summary>
        /// <param name="accountingSystemId">The accounting system id.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_DeleteTenantAccountingSystemAsync(string accountingSystemId);

        void Tenant_DeleteTenantAccountingSystem(string accountingSystemId);

        /// <summary>
        /// Deletes an accounting system for the given tenant.
        /// </summary>
        /// <param name="accountingSystemId">The accounting system id.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_DeleteTenantAccountingSystemAsync(string accountingSystemId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Gets the accounting systems of the tenant.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiAccountingSystem>> Tenant_GetTenantAccountingSystemsAsync(ApiAccountingSystemListRequest request);

        System.Collections.Generic.ICollection<ApiAccountingSystem> Tenant_GetTenantAccountingSystems(ApiAccountingSystemListRequest request);

        /// <summary>
        /// Gets the accounting systems of the tenant.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiAccountingSystem>> Tenant_GetTenantAccountingSystemsAsync(ApiAccountingSystemListRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Gets accounting system infos of all tenant accounting systems
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiAccountingSystemInfo>> Tenant_GetTenantAccountingSystemsInfoAsync();

        System.Collections.Generic.ICollection<ApiAccountingSystemInfo> Tenant_GetTenantAccountingSystemsInfo();

        /// <summary>
        /// Gets accounting system infos of all tenant accounting systems
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiAccountingSystemInfo>> Tenant_GetTenantAccountingSystemsInfoAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Creates a new Import Connection for the given accounting system.
        /// </summary>
        /// <param name="importConnection">The Import Connection model.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_CreateTenantImportConnectionAsync(ApiCreateImportConnection importConnection);

        void Tenant_CreateTenantImportConnection(ApiCreateImportConnection importConnection);

        /// <summary>
        /// Creates a new Import Connection for the given accounting system.
        /// </summary>
        /// <param name="importConnection">The Import Connection model.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_CreateTenantImportConnectionAsync(ApiCreateImportConnection importConnection, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Updates an import connection for the given accounting system.
        /// </summary>
        /// <param name="importConnection">The Import Connection model.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_UpdateTenantImportConnectionAsync(ApiImportConnection importConnection);

        void Tenant_UpdateTenantImportConnection(ApiImportConnection importConnection);

        /// <summary>
        /// Updates an Import Connection for the given accounting system.
        /// </summary>
        /// <param name="importConnection">The Import Connection model.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_UpdateTenantImportConnectionAsync(ApiImportConnection importConnection, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Deletes an Import Connection for the given tenant.
        /// </summary>
        /// <param name="importConnectionId">The Import Connection id.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_DeleteTenantImportConnectionAsync(string importConnectionId);

        void Tenant_DeleteTenantImportConnection(string importConnectionId);

        /// <summary>
        /// Deletes an Import Connection for the given tenant.
        /// </summary>
        /// <param name="importConnectionId">The Import Connection id.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_DeleteTenantImportConnectionAsync(string importConnectionId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Gets Import Connections of the tenant.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiImportConnection>> Tenant_GetTenantImportConnectionsAsync(ApiImportConnectionListRequest request);

        System.Collections.Generic.ICollection<ApiImportConnection> Tenant_GetTenantImportConnections(ApiImportConnectionListRequest request);

        /// <summary>
        /// Gets Import Connections of the tenant.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiImportConnection>> Tenant_GetTenantImportConnectionsAsync(ApiImportConnectionListRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Gets the settings for Pohoda for the tenant.
        /// </summary>
        /// <returns>Returns the settings.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiPohodaSettings> Tenant_GetTenantPohodaSettingsAsync();

        ApiPohodaSettings Tenant_GetTenantPohodaSettings();

        /// <summary>
        /// Gets the settings for Pohoda for the tenant.
        /// </summary>
        /// <returns>Returns the settings.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiPohodaSettings> Tenant_GetTenantPohodaSettingsAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_SetTenantPohodaSettingsAsync(ApiPohodaSettings pohodaSettings);

        void Tenant_SetTenantPohodaSettings(ApiPohodaSettings pohodaSettings);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_SetTenantPohodaSettingsAsync(ApiPohodaSettings pohodaSettings, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_CreateTenantApprovalWorkflowAsync(ApiCreateApprovalWorkflow approvalWorkflow);

        void Tenant_CreateTenantApprovalWorkflow(ApiCreateApprovalWorkflow approvalWorkflow);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_CreateTenantApprovalWorkflowAsync(ApiCreateApprovalWorkflow approvalWorkflow, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Updates an approval workflow for the given tenant.
        /// </summary>
        /// <param name="approvalWorkflow">The approval workflow.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_UpdateTenantApprovalWorkflowAsync(ApiUpdateApprovalWorkflow approvalWorkflow);

        void Tenant_UpdateTenantApprovalWorkflow(ApiUpdateApprovalWorkflow approvalWorkflow);

        /// <summary>
        /// Updates an approval workflow for the given tenant.
        /// </summary>
        /// <param name="approvalWorkflow">The approval workflow.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_UpdateTenantApprovalWorkflowAsync(ApiUpdateApprovalWorkflow approvalWorkflow, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Deletes an approval workflow for the given tenant.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_DeleteTenantApprovalWorkflowAsync(string approvalWorkflowId);

        void Tenant_DeleteTenantApprovalWorkflow(string approvalWorkflowId);

        /// <summary>
        /// Deletes an approval workflow for the given tenant.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_DeleteTenantApprovalWorkflowAsync(string approvalWorkflowId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Gets the approval workflows of the tenant.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiApprovalWorkflow>> Tenant_GetTenantApprovalWorkflowsAsync(ApiApprovalWorkflowListRequest request);

        System.Collections.Generic.ICollection<ApiApprovalWorkflow> Tenant_GetTenantApprovalWorkflows(ApiApprovalWorkflowListRequest request);

        /// <summary>
        /// Gets the approval workflows of the tenant.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiApprovalWorkflow>> Tenant_GetTenantApprovalWorkflowsAsync(ApiApprovalWorkflowListRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Creates a webhook for the tenant.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_CreateTenantWebhookAsync(ApiCreateWebhook webHook);

        void Tenant_CreateTenantWebhook(ApiCreateWebhook webHook);

        /// <summary>
        /// Creates a webhook for the tenant.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_CreateTenantWebhookAsync(ApiCreateWebhook webHook, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Updates a webhook for the tenant.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_UpdateTenantWebhookAsync(ApiWebhook webHook);

        void Tenant_UpdateTenantWebhook(ApiWebhook webHook);

        /// <summary>
        /// Updates a webhook for the tenant.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_UpdateTenantWebhookAsync(ApiWebhook webHook, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Deletes an webHook for the given tenant.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_DeleteTenantWebhookAsync(string webHookId);

        void Tenant_DeleteTenantWebhook(string webHookId);

        /// <summary>
        /// Deletes an webHook for the given tenant.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_DeleteTenantWebhookAsync(string webHookId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Gets all the webhook of the tenant.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiWebhook>> Tenant_GetTenantWebhooksAsync(ApiWebhookListRequest request);

        System.Collections.Generic.ICollection<ApiWebhook> Tenant_GetTenantWebhooks(ApiWebhookListRequest request);

        /// <summary>
        /// Gets all the webhook of the tenant.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiWebhook>> Tenant_GetTenantWebhooksAsync(ApiWebhookListRequest request, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_SetTenantMailNotificationAsync(ApiEmailNotification emailNotification);

        void Tenant_SetTenantMailNotification(ApiEmailNotification emailNotification);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_SetTenantMailNotificationAsync(ApiEmailNotification emailNotification, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiEmailNotification> Tenant_GetTenantEmailNotificationAsync();

        ApiEmailNotification Tenant_GetTenantEmailNotification();

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiEmailNotification> Tenant_GetTenantEmailNotificationAsync(System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_DeleteTenantEmailNotificationAsync();

        void Tenant_DeleteTenantEmailNotification();

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Tenant_DeleteTenantEmailNotificationAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Logs the user that just logged in to dashboard.
        /// </summary>
        /// <remarks>
        /// This is an internal endpoint called by the Dashboard after logging in using SpaController.Login().
        /// Do not use it directly.
        /// </remarks>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Identity_GetAsync();

        void Identity_Get();

        /// <summary>
        /// Logs the user that just logged in to dashboard.
        /// </summary>
        /// <remarks>
        /// This is an internal endpoint called by the Dashboard after logging in using SpaController.Login().
        /// Do not use it directly.
        /// </remarks>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Identity_GetAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Approves a document in the approval workflow.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentApproval_ApproveDocumentAsync(string documentId, ApiApprovalRequest approval);

        void DocumentApproval_ApproveDocument(string documentId, ApiApprovalRequest approval);

        /// <summary>
        /// Approves a document in the approval workflow.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentApproval_ApproveDocumentAsync(string documentId, ApiApprovalRequest approval, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Rejects a document in the approval workflow.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentApproval_RejectDocumentAsync(string documentId, ApiApprovalRequest approval);

        void DocumentApproval_RejectDocument(string documentId, ApiApprovalRequest approval);

        /// <summary>
        /// Rejects a document in the approval workflow.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentApproval_RejectDocumentAsync(string documentId, ApiApprovalRequest approval, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Refuses a document in the approval workflow.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentApproval_RefuseDocumentAsync(string documentId, ApiApprovalRequest approval);

        void DocumentApproval_RefuseDocument(string documentId, ApiApprovalRequest approval);

        /// <summary>
        /// Refuses a document in the approval workflow.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentApproval_RefuseDocumentAsync(string documentId, ApiApprovalRequest approval, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Delegates a document in the approval workflow to another user.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentApproval_DelegateDocumentAsync(string documentId, string toUserEmail, ApiApprovalRequest approval);

        void DocumentApproval_DelegateDocument(string documentId, string toUserEmail, ApiApprovalRequest approval);

        /// <summary>
        /// Delegates a document in the approval workflow to another user.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentApproval_DelegateDocumentAsync(string documentId, string toUserEmail, ApiApprovalRequest approval, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Gets an image of a page of document.
        /// </summary>
        /// <param name="documentId">The document id.</param>
        /// <param name="pageIndex">The page index (0-based).</param>
        /// <returns>Returns the image content. Should respond media type "image/jpeg".</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<FileResponse> DocumentPage_GetImageAsync(string documentId, int pageIndex, bool? isPreview);

        FileResponse DocumentPage_GetImage(string documentId, int pageIndex, bool? isPreview);

        /// <summary>
        /// Gets an image of a page of document.
        /// </summary>
        /// <param name="documentId">The document id.</param>
        /// <param name="pageIndex">The page index (0-based).</param>
        /// <returns>Returns the image content. Should respond media type "image/jpeg".</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<FileResponse> DocumentPage_GetImageAsync(string documentId, int pageIndex, bool? isPreview, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns document to issuer.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentReturnToIssuer_ReturnDocumentAsync(string documentId, ApiDocumentReturnRequest returnDocument);

        void DocumentReturnToIssuer_ReturnDocument(string documentId, ApiDocumentReturnRequest returnDocument);

        /// <summary>
        /// Returns document to issuer.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentReturnToIssuer_ReturnDocumentAsync(string documentId, ApiDocumentReturnRequest returnDocument, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// A complex method to search documents in a tenant.
        /// </summary>
        /// <param name="model">The request model.</param>
        /// <returns>Returns the list of the requested documents with paging.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListResultOfApiDocument> Documents_ListDocumentsAsync(ApiDocumentListRequest model);

        ApiListResultOfApiDocument Documents_ListDocuments(ApiDocumentListRequest model);

        /// <summary>
        /// A complex method to search documents in a tenant.
        /// </summary>
        /// <param name="model">The request model.</param>
        /// <returns>Returns the list of the requested documents with paging.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListResultOfApiDocument> Documents_ListDocumentsAsync(ApiDocumentListRequest model, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// A complex method to search documents in a tenant.
        /// </summary>
        /// <param name="model">The request model.</param>
        /// <returns>Returns the list of the requested documents with paging.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListResultOfApiDocument> Documents_ListDocumentsApprovalAsync(ApiDocumentApprovalListRequest model);

        ApiListResultOfApiDocument Documents_ListDocumentsApproval(ApiDocumentApprovalListRequest model);

        /// <summary>
        /// A complex method to search documents in a tenant.
        /// </summary>
        /// <param name="model">The request model.</param>
        /// <returns>Returns the list of the requested documents with paging.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListResultOfApiDocument> Documents_ListDocumentsApprovalAsync(ApiDocumentApprovalListRequest model, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// A complex method to count documents in a tenant.
        /// </summary>
        /// <param name="model">The request model.</param>
        /// <returns>Returns the count of the requested documents.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<long> Documents_CountDocumentsAsync(ApiDocumentCountRequest model);

        long Documents_CountDocuments(ApiDocumentCountRequest model);

        /// <summary>
        /// A complex method to count documents in a tenant.
        /// </summary>
        /// <param name="model">The request model.</param>
        /// <returns>Returns the count of the requested documents.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<long> Documents_CountDocumentsAsync(ApiDocumentCountRequest model, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiDocListApprovalColumnSettings>> Documents_ListDocumentsApprovalColumnsSettingsAsync();

        System.Collections.Generic.ICollection<ApiDocListApprovalColumnSettings> Documents_ListDocumentsApprovalColumnsSettings();

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiDocListApprovalColumnSettings>> Documents_ListDocumentsApprovalColumnsSettingsAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// A complex method to count approval documents in a tenant.
        /// </summary>
        /// <param name="model">The request model.</param>
        /// <returns>Returns the count of the requested documents.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<long> Documents_CountApprovalDocumentsAsync(ApiDocumentApprovalCountRequest model);

        long Documents_CountApprovalDocuments(ApiDocumentApprovalCountRequest model);

        /// <summary>
        /// A complex method to count approval documents in a tenant.
        /// </summary>
        /// <param name="model">The request model.</param>
        /// <returns>Returns the count of the requested documents.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<long> Documents_CountApprovalDocumentsAsync(ApiDocumentApprovalCountRequest model, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Returns count of documents in extracting or initializing state.
        /// </summary>
        /// <returns>Returns the count of the requested documents.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<long> Documents_CountExtractingDocumentsAsync();

        long Documents_CountExtractingDocuments();

        /// <summary>
        /// Returns count of documents in extracting or initializing state.
        /// </summary>
        /// <returns>Returns the count of the requested documents.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<long> Documents_CountExtractingDocumentsAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Used for listing documents by the app. This method doesn't use 'EXCEPT' SQL query.
        /// </summary>
        /// <param name="model">App query object serialized into json.</param>
        /// <returns>Returns the list of the requested documents.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListResultOfApiExportedDocument> Documents_ListDocumentsForExportAsync(ApiDocumentPredefinedListRequest model);

        ApiListResultOfApiExportedDocument Documents_ListDocumentsForExport(ApiDocumentPredefinedListRequest model);

        /// <summary>
        /// Used for listing documents by the app. This method doesn't use 'EXCEPT' SQL query.
        /// </summary>
        /// <param name="model">App query object serialized into json.</param>
        /// <returns>Returns the list of the requested documents.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListResultOfApiExportedDocument> Documents_ListDocumentsForExportAsync(ApiDocumentPredefinedListRequest model, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Used for listing document ids by the app. This method doesn't use 'EXCEPT' SQL query.
        /// </summary>
        /// <param name="model">App query object serialized into json.</param>
        /// <returns>Returns the list of the requested document ids.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListResultOfApiExportedDocumentId> Documents_ListDocumentIdsForExportAsync(ApiDocumentPredefinedListRequest model);

        ApiListResultOfApiExportedDocumentId Documents_ListDocumentIdsForExport(ApiDocumentPredefinedListRequest model);

        /// <summary>
        /// Used for listing document ids by the app. This method doesn't use 'EXCEPT' SQL query.
        /// </summary>
        /// <param name="model">App query object serialized into json.</param>
        /// <returns>Returns the list of the requested document ids.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListResultOfApiExportedDocumentId> Documents_ListDocumentIdsForExportAsync(ApiDocumentPredefinedListRequest model, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Updates of documents.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Documents_SetDocumentsFieldsValuesAsync(ApiDocumentsFieldsBatchUpdateRequest request);

        void Documents_SetDocumentsFieldsValues(ApiDocumentsFieldsBatchUpdateRequest request);

        /// <summary>
        /// Updates of documents.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Documents_SetDocumentsFieldsValuesAsync(ApiDocumentsFieldsBatchUpdateRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Download all exported files associated with documents with exported files data in a single zip package.
        /// </summary>
        /// <param name="request">The request with documentIds.</param>
        /// <returns>Returns the list of exported files name and content</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<FileResponse> Documents_DownloadExportedFilesAsync(ApiExportFilesRequest request);

        FileResponse Documents_DownloadExportedFiles(ApiExportFilesRequest request);

        /// <summary>
        /// Download all exported files associated with documents with exported files data in a single zip package.
        /// </summary>
        /// <param name="request">The request with documentIds.</param>
        /// <returns>Returns the list of exported files name and content</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<FileResponse> Documents_DownloadExportedFilesAsync(ApiExportFilesRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Merges and extracts the given documents as a single new document.
        /// </summary>
        /// <param name="documentIds">The document ids.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Documents_MergeAndExtractDocumentsAsync(System.Collections.Generic.IList<string> documentIds);

        void Documents_MergeAndExtractDocuments(System.Collections.Generic.IList<string> documentIds);

        /// <summary>
        /// Merges and extracts the given documents as a single new document.
        /// </summary>
        /// <param name="documentIds">The document ids.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Documents_MergeAndExtractDocumentsAsync(System.Collections.Generic.IList<string> documentIds, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Deletes multiple documents.
        /// </summary>
        /// <param name="documentIds">The document ids.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Documents_DeleteDocumentsAsync(System.Collections.Generic.IList<string> documentIds);

        void Documents_DeleteDocuments(System.Collections.Generic.IList<string> documentIds);

        /// <summary>
        /// Deletes multiple documents.
        /// </summary>
        /// <param name="documentIds">The document ids.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Documents_DeleteDocumentsAsync(System.Collections.Generic.IList<string> documentIds, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Manual validation request of multiple documents for export.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentsExport_TriggerDocumentExportAsync(ApiExportDocumentRequest exportDocumentRequest);

        void DocumentsExport_TriggerDocumentExport(ApiExportDocumentRequest exportDocumentRequest);

        /// <summary>
        /// Manual validation request of multiple documents for export.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentsExport_TriggerDocumentExportAsync(ApiExportDocumentRequest exportDocumentRequest, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Marks documents as exported.
        /// </summary>
        /// <param name="documents">The documents.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentsExport_MarkDocumentsAsExportedAsync(System.Collections.Generic.IList<ApiUpdateExportedDocuments> documents);

        void DocumentsExport_MarkDocumentsAsExported(System.Collections.Generic.IList<ApiUpdateExportedDocuments> documents);

        /// <summary>
        /// Marks documents as exported.
        /// </summary>
        /// <param name="documents">The documents.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentsExport_MarkDocumentsAsExportedAsync(System.Collections.Generic.IList<ApiUpdateExportedDocuments> documents, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Marks documents as exported failed.
        /// </summary>
        /// <param name="documents">The documents.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentsExport_MarkDocumentsAsExportFailureAsync(System.Collections.Generic.IList<ApiUpdateExportFailureDocuments> documents);

        void DocumentsExport_MarkDocumentsAsExportFailure(System.Collections.Generic.IList<ApiUpdateExportFailureDocuments> documents);

        /// <summary>
        /// Marks documents as exported failed.
        /// </summary>
        /// <param name="documents">The documents.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentsExport_MarkDocumentsAsExportFailureAsync(System.Collections.Generic.IList<ApiUpdateExportFailureDocuments> documents, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Downloads the original file of the document.
        /// </summary>
        /// <param name="documentId">The document id.</param>
        /// <returns>The content from the file.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<FileResponse> DocumentsFile_DownloadFileAsync(string documentId);

        FileResponse DocumentsFile_DownloadFile(string documentId);

        /// <summary>
        /// Downloads the original file of the document.
        /// </summary>
        /// <param name="documentId">The document id.</param>
        /// <returns>The content from the file.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<FileResponse> DocumentsFile_DownloadFileAsync(string documentId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Downloads the exported file of the document.
        /// </summary>
        /// <param name="documentId">The document id.</param>
        /// <returns>The content from the file.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<FileResponse> DocumentsFile_DownloadExportedFileAsync(string documentId, ExportFormat? exportFormat);

        FileResponse DocumentsFile_DownloadExportedFile(string documentId, ExportFormat? exportFormat);

        /// <summary>
        /// Downloads the exported file of the document.
        /// </summary>
        /// <param name="documentId">The document id.</param>
        /// <returns>The content from the file.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<FileResponse> DocumentsFile_DownloadExportedFileAsync(string documentId, ExportFormat? exportFormat, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Deletes a single document
        /// </summary>
        /// <param name="documentId">The id of the document.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_DeleteDocumentAsync(string documentId);

        void DocumentSingle_DeleteDocument(string documentId);

        /// <summary>
        /// Deletes a single document
        /// </summary>
        /// <param name="documentId">The id of the document.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_DeleteDocumentAsync(string documentId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Gets a single document. Works with local id and external id
        /// </summary>
        /// <param name="documentId">The id of the document.</param>
        /// <returns>Returns the requested document in a detailed model.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiDocumentDetail> DocumentSingle_GetDocumentAsync(string documentId, bool? isExternalId, bool? detailSettings, string culture);

        ApiDocumentDetail DocumentSingle_GetDocument(string documentId, bool? isExternalId, bool? detailSettings, string culture);

        /// <summary>
        /// Gets a single document. Works with local id and external id
        /// </summary>
        /// <param name="documentId">The id of the document.</param>
        /// <returns>Returns the requested document in a detailed model.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiDocumentDetail> DocumentSingle_GetDocumentAsync(string documentId, bool? isExternalId, bool? detailSettings, string culture, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Updates an document with new values.
        /// </summary>
        /// <param name="documentId">The id of the document.</param>
        /// <param name="document">The fields to be updated.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_UpdateDocumentAsync(string documentId, ApiDocumentUpdateRequest document);

        void DocumentSingle_UpdateDocument(string documentId, ApiDocumentUpdateRequest document);

        /// <summary>
        /// Updates an document with new values.
        /// </summary>
        /// <param name="documentId">The id of the document.</param>
        /// <param name="document">The fields to be updated.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_UpdateDocumentAsync(string documentId, ApiDocumentUpdateRequest document, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Starts data extraction of an uploaded document.
        /// </summary>
        /// <param name="documentId">The id of the uploaded document.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_ExtractDocumentAsync(string documentId);

        void DocumentSingle_ExtractDocument(string documentId);

        /// <summary>
        /// Starts data extraction of an uploaded document.
        /// </summary>
        /// <param name="documentId">The id of the uploaded document.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_ExtractDocumentAsync(string documentId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Starts data validation of an extracted document.
        /// </summary>
        /// <param name="documentId">The id of the uploaded document.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_ValidateDocumentAsync(string documentId);

        void DocumentSingle_ValidateDocument(string documentId);

        /// <summary>
        /// Starts data validation of an extracted document.
        /// </summary>
        /// <param name="documentId">The id of the uploaded document.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_ValidateDocumentAsync(string documentId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Used to switch document types for an extracted document.
        /// </summary>
        /// <param name="documentId">document id</param>
        /// <param name="documentType">new document type</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_ChangeDocumentTypeAsync(string documentId, string documentType);

        void DocumentSingle_ChangeDocumentType(string documentId, string documentType);

        /// <summary>
        /// Used to switch document types for an extracted document.
        /// </summary>
        /// <param name="documentId">document id</param>
        /// <param name="documentType">new document type</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_ChangeDocumentTypeAsync(string documentId, string documentType, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Gets the history of the document
        /// </summary>
        /// <param name="documentId">document id</param>
        /// <returns>Returns history of the requested document.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiDocumentHistory> DocumentSingle_GetDocumentHistoryAsync(string documentId);

        ApiDocumentHistory DocumentSingle_GetDocumentHistory(string documentId);

        /// <summary>
        /// Gets the history of the document
        /// </summary>
        /// <param name="documentId">document id</param>
        /// <returns>Returns history of the requested document.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiDocumentHistory> DocumentSingle_GetDocumentHistoryAsync(string documentId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Used to send approved document to the accounting system's retention queue
        /// </summary>
        /// <param name="documentId">document id</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_SendDocumentForApprovalAsync(string documentId);

        void DocumentSingle_SendDocumentForApproval(string documentId);

        /// <summary>
        /// Used to send approved document to the accounting system's retention queue
        /// </summary>
        /// <param name="documentId">document id</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_SendDocumentForApprovalAsync(string documentId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Manual approval request of a document.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_StartDocumentApprovalWorkflowAsync(string documentId);

        void DocumentSingle_StartDocumentApprovalWorkflow(string documentId);

        /// <summary>
        /// Manual approval request of a document.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_StartDocumentApprovalWorkflowAsync(string documentId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Gets the workflow of the document
        /// </summary>
        /// <param name="documentId">document id</param>
        /// <returns>Returns workflow of the requested document.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiDocumentWorkflowData> DocumentSingle_GetDocumentWorkflowDataAsync(string documentId);

        ApiDocumentWorkflowData DocumentSingle_GetDocumentWorkflowData(string documentId);

        /// <summary>
        /// Gets the workflow of the document
        /// </summary>
        /// <param name="documentId">document id</param>
        /// <returns>Returns workflow of the requested document.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiDocumentWorkflowData> DocumentSingle_GetDocumentWorkflowDataAsync(string documentId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Lists users who can act on the document in the given workflow step, ie. they can be delegated a document.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListResultOfApiUserBasicInfo> DocumentSingle_ListDocumentUsersForDelegationAsync(string documentId);

        ApiListResultOfApiUserBasicInfo DocumentSingle_ListDocumentUsersForDelegation(string documentId);

        /// <summary>
        /// Lists users who can act on the document in the given workflow step, ie. they can be delegated a document.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListResultOfApiUserBasicInfo> DocumentSingle_ListDocumentUsersForDelegationAsync(string documentId, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_RenameDocumentAsync(string documentId, ApiRenameDocumentRequest request);

        void DocumentSingle_RenameDocument(string documentId, ApiRenameDocumentRequest request);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_RenameDocumentAsync(string documentId, ApiRenameDocumentRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Updates the accounting unit of the document.
        /// </summary>
        /// <param name="documentId">The document id.</param>
        /// <param name="accountingUnitId">The id of the desired accounting unit.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_UpdateDocumentAccountingUnitIdAsync(string documentId, string accountingUnitId);

        void DocumentSingle_UpdateDocumentAccountingUnitId(string documentId, string accountingUnitId);

        /// <summary>
        /// Updates the accounting unit of the document.
        /// </summary>
        /// <param name="documentId">The document id.</param>
        /// <param name="accountingUnitId">The id of the desired accounting unit.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_UpdateDocumentAccountingUnitIdAsync(string documentId, string accountingUnitId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Marks document as exported.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_MarkDocumentAsExportedAsync(string documentId);

        void DocumentSingle_MarkDocumentAsExported(string documentId);

        /// <summary>
        /// Marks document as exported.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_MarkDocumentAsExportedAsync(string documentId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Gets the exchange rate for the document.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiDocumentExchangeRate> DocumentSingle_GetDocumentExchangeRateAsync(string documentId, ApiGetDocumentExchangeRateRequest request);

        ApiDocumentExchangeRate DocumentSingle_GetDocumentExchangeRate(string documentId, ApiGetDocumentExchangeRateRequest request);

        /// <summary>
        /// Gets the exchange rate for the document.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiDocumentExchangeRate> DocumentSingle_GetDocumentExchangeRateAsync(string documentId, ApiGetDocumentExchangeRateRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Sends a feedback for a document to the email of the tenant's account.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_SendDocumentFeedBackAsync(string documentId, ApiSendDocumentFeedBackRequest request);

        void DocumentSingle_SendDocumentFeedBack(string documentId, ApiSendDocumentFeedBackRequest request);

        /// <summary>
        /// Sends a feedback for a document to the email of the tenant's account.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_SendDocumentFeedBackAsync(string documentId, ApiSendDocumentFeedBackRequest request, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_UpdateValidationErrorsAsync(string documentId, ApiUpdateValidationErrorsRequest request);

        void DocumentSingle_UpdateValidationErrors(string documentId, ApiUpdateValidationErrorsRequest request);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_UpdateValidationErrorsAsync(string documentId, ApiUpdateValidationErrorsRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Attached the current document to another given document, moving the attached document with all its attachments to the target document.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiAttachmentUploadResponse> DocumentSingle_AttachToAnotherDocumentAsync(string documentId, ApiAttachToAnotherDocumentRequest request);

        ApiAttachmentUploadResponse DocumentSingle_AttachToAnotherDocument(string documentId, ApiAttachToAnotherDocumentRequest request);

        /// <summary>
        /// Attached the current document to another given document, moving the attached document with all its attachments to the target document.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiAttachmentUploadResponse> DocumentSingle_AttachToAnotherDocumentAsync(string documentId, ApiAttachToAnotherDocumentRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Splits a document into multiple documents based on the given page indexes.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_SplitDocumentByIdAsync(string documentId, System.Collections.Generic.IList<int> documentPageIndexes);

        void DocumentSingle_SplitDocumentById(string documentId, System.Collections.Generic.IList<int> documentPageIndexes);

        /// <summary>
        /// Splits a document into multiple documents based on the given page indexes.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentSingle_SplitDocumentByIdAsync(string documentId, System.Collections.Generic.IList<int> documentPageIndexes, System.Threading.CancellationToken cancellationToken);

        /// <param name="file">The document file data and filename.</param>
        /// <param name="documentId">The desired externalDocumentId of the document. Must be unique in the account, except it overrides an already uploaded document.</param>
        /// <param name="date">The logical date of the document. It's either the date of the last modification (on the accounting system) of the uploaded document or when it was signed by a responsible person.</param>
        /// <param name="ordinal">The order of the document in a batch upload where there are more than one files to upload. If it's missing then the documents can be mixed up with each other.</param>
        /// <param name="documentClass">The document class of the file. If it's not given, the server will try to infer it from the file name.</param>
        /// <param name="source">The source of the document. Validations will depend on the source of the document.</param>
        /// <returns>On succees an UploadResponse is returned.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiUploadResponse> DocumentsUpload_UploadDocumentAsync(FileParameter file, string documentId, System.Nullable<System.DateTime> date, System.Nullable<int> ordinal, string documentClass, System.Nullable<DocumentSource> source, string accountingUnitId);

        ApiUploadResponse DocumentsUpload_UploadDocument(FileParameter file, string documentId, System.Nullable<System.DateTime> date, System.Nullable<int> ordinal, string documentClass, System.Nullable<DocumentSource> source, string accountingUnitId);

        /// <param name="file">The document file data and filename.</param>
        /// <param name="documentId">The desired externalDocumentId of the document. Must be unique in the account, except it overrides an already uploaded document.</param>
        /// <param name="date">The logical date of the document. It's either the date of the last modification (on the accounting system) of the uploaded document or when it was signed by a responsible person.</param>
        /// <param name="ordinal">The order of the document in a batch upload where there are more than one files to upload. If it's missing then the documents can be mixed up with each other.</param>
        /// <param name="documentClass">The document class of the file. If it's not given, the server will try to infer it from the file name.</param>
        /// <param name="source">The source of the document. Validations will depend on the source of the document.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>On succees an UploadResponse is returned.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiUploadResponse> DocumentsUpload_UploadDocumentAsync(FileParameter file, string documentId, System.Nullable<System.DateTime> date, System.Nullable<int> ordinal, string documentClass, System.Nullable<DocumentSource> source, string accountingUnitId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Uploads a document as encrypted content and metadata.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiUploadResponse> DocumentsUpload_UploadDocumentJsonAsync(DocumentUploadJsonRequest request);

        ApiUploadResponse DocumentsUpload_UploadDocumentJson(DocumentUploadJsonRequest request);

        /// <summary>
        /// Uploads a document as encrypted content and metadata.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiUploadResponse> DocumentsUpload_UploadDocumentJsonAsync(DocumentUploadJsonRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Downloads the original file of the attachment.
        /// </summary>
        /// <param name="documentId">The document id.</param>
        /// <param name="attachmentId">The attachment id.</param>
        /// <returns>The content from the file.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<FileResponse> DocumentsAttachment_DownloadAttachmentAsync(string documentId, string attachmentId);

        FileResponse DocumentsAttachment_DownloadAttachment(string documentId, string attachmentId);

        /// <summary>
        /// Downloads the original file of the attachment.
        /// </summary>
        /// <param name="documentId">The document id.</param>
        /// <param name="attachmentId">The attachment id.</param>
        /// <returns>The content from the file.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<FileResponse> DocumentsAttachment_DownloadAttachmentAsync(string documentId, string attachmentId, System.Threading.CancellationToken cancellationToken);

        /// <param name="file">The document file data.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiAttachmentUploadResponse> DocumentsAttachment_UploadAttachmentAsync(string documentId, FileParameter file);

        ApiAttachmentUploadResponse DocumentsAttachment_UploadAttachment(string documentId, FileParameter file);

        /// <param name="file">The document file data.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiAttachmentUploadResponse> DocumentsAttachment_UploadAttachmentAsync(string documentId, FileParameter file, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Changes an attachment to a document.
        /// </summary>
        /// <param name="documentId">The document id the attachment is attached to</param>
        /// <param name="attachmentId">The attachment id</param>
        /// <returns>The new document id and external document id.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiUploadResponse> DocumentsAttachment_ChangeAttachmentToDocumentAsync(string documentId, string attachmentId);

        ApiUploadResponse DocumentsAttachment_ChangeAttachmentToDocument(string documentId, string attachmentId);

        /// <summary>
        /// Changes an attachment to a document.
        /// </summary>
        /// <param name="documentId">The document id the attachment is attached to</param>
        /// <param name="attachmentId">The attachment id</param>
        /// <returns>The new document id and external document id.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiUploadResponse> DocumentsAttachment_ChangeAttachmentToDocumentAsync(string documentId, string attachmentId, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentsAttachment_RenameAttachmentAsync(string documentId, string attachmentId, ApiRenameDocumentRequest request);

        void DocumentsAttachment_RenameAttachment(string documentId, string attachmentId, ApiRenameDocumentRequest request);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentsAttachment_RenameAttachmentAsync(string documentId, string attachmentId, ApiRenameDocumentRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Deletes an attachment from the document.
        /// </summary>
        /// <param name="documentId">The document id the attachment is attached to.</param>
        /// <param name="attachmentId">The attachment id.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentsAttachment_DeleteAttachmentAsync(string documentId, string attachmentId);

        void DocumentsAttachment_DeleteAttachment(string documentId, string attachmentId);

        /// <summary>
        /// Deletes an attachment from the document.
        /// </summary>
        /// <param name="documentId">The document id the attachment is attached to.</param>
        /// <param name="attachmentId">The attachment id.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task DocumentsAttachment_DeleteAttachmentAsync(string documentId, string attachmentId, System.Threading.CancellationToken cancellationToken);

        /// <param name="operationId">The operation id of the extraction/export.</param>
        /// <returns>The image data about the extraction.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<FileResponse> Extraction_GetExtractedDocumentAsync(string operationId, ExtractionExportFormat? exportFormat);

        FileResponse Extraction_GetExtractedDocument(string operationId, ExtractionExportFormat? exportFormat);

        /// <param name="operationId">The operation id of the extraction/export.</param>
        /// <returns>The image data about the extraction.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<FileResponse> Extraction_GetExtractedDocumentAsync(string operationId, ExtractionExportFormat? exportFormat, System.Threading.CancellationToken cancellationToken);

        /// <param name="file">The document file data and filename.</param>
        /// <param name="externalDocumentId">The desired externalDocumentId of the document. Must be unique in the account. If not provided, the system will generate one.</param>
        /// <param name="tag">The extraction tag. If tag is not provided, ProductionExtract is the default</param>
        /// <param name="extractFirstPageIndicesOnly">Do we extract items
        ///  and only one page in every document, only for pagination.</param>
        /// <param name="extractItems">Should we extract items or not.
        ///  If it is set to true and also extractFirstPageIndicesOnly: aach page is extracted into it's own items.
        ///  If it is set to true and extractFirstPageIndicesOnly is set to false: all pages will be extracted in one document, items collection will have a single item for big document.
        ///  If it is set to false and extractFirstPageIndicesOnly: all pages are extracted into one document, items collection will contain as much item, as big the document is.
        ///  If it is set to false and extractFirstPageIndices is set to false: all pages are extracted into one document, items collection will not be extracted.</param>
        /// <returns>On succees an ExtractionResponse containing the ExternalId and the OperationId is returned.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiExtractíonResponse> Extraction_ExtractAsync(FileParameter file, string externalDocumentId, string tag, bool? extractFirstPageIndicesOnly, bool? extractItems);

        ApiExtractíonResponse Extraction_Extract(FileParameter file, string externalDocumentId, string tag, bool? extractFirstPageIndicesOnly, bool? extractItems);

        /// <param name="file">The document file data and filename.</param>
        /// <param name="externalDocumentId">The desired externalDocumentId of the document. Must be unique in the account. If not provided, the system will generate one.</param>
        /// <param name="tag">The extraction tag. If tag is not provided, ProductionExtract is the default</param>
        /// <param name="extractFirstPageIndicesOnly">Do we extract items
        ///  and only one page in every document, only for pagination.</param>
        /// <param name="extractItems">Should we extract items or not.
        ///  If it is set to true and also extractFirstPageIndicesOnly: aach page is extracted into it's own items.
        ///  If it is set to true and extractFirstPageIndicesOnly is set to false: all pages will be extracted in one document, items collection will have a single item for big document.
        ///  If it is set to false and extractFirstPageIndicesOnly: all pages are extracted into one document, items collection will contain as much item, as big the document is.
        ///  If it is set to false and extractFirstPageIndices is set to false: all pages are extracted into one document, items collection will not be extracted.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>On succees an ExtractionResponse containing the ExternalId and the OperationId is returned.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiExtractíonResponse> Extraction_ExtractAsync(FileParameter file, string externalDocumentId, string tag, bool? extractFirstPageIndicesOnly, bool? extractItems, System.Threading.CancellationToken cancellationToken);

        /// <param name="request">The extraction request with parameters.</param>
        /// <returns>On succees an ExtractionResponse containing the ExternalId and the OperationId is returned.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiExtractíonResponse> Extraction_ExtractFromJsonAsync(ApiExtractFromJsonRequest request);

        ApiExtractíonResponse Extraction_ExtractFromJson(ApiExtractFromJsonRequest request);

        /// <param name="request">The extraction request with parameters.</param>
        /// <returns>On succees an ExtractionResponse containing the ExternalId and the OperationId is returned.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiExtractíonResponse> Extraction_ExtractFromJsonAsync(ApiExtractFromJsonRequest request, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListResultOfApiUser> Users_ListAsync(ApiUserListRequest model);

        ApiListResultOfApiUser Users_List(ApiUserListRequest model);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListResultOfApiUser> Users_ListAsync(ApiUserListRequest model, System.Threading.CancellationToken cancellationToken);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListResultOfApiUserBasicInfo> Users_ListBasicAsync(ApiUserListRequest model);

        ApiListResultOfApiUserBasicInfo Users_ListBasic(ApiUserListRequest model);

        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiListResultOfApiUserBasicInfo> Users_ListBasicAsync(ApiUserListRequest model, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Creates a new user to the tenant.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Users_CreateUserAsync(ApiUserCreateRequest userCreate);

        void Users_CreateUser(ApiUserCreateRequest userCreate);

        /// <summary>
        /// Creates a new user to the tenant.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Users_CreateUserAsync(ApiUserCreateRequest userCreate, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Re/Sends the user invitation.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Users_SendUserInvitationAsync(string email);

        void Users_SendUserInvitation(string email);

        /// <summary>
        /// Re/Sends the user invitation.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Users_SendUserInvitationAsync(string email, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Gets the personal information of the calling user.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiUser> Users_GetPersonalInfoAsync();

        ApiUser Users_GetPersonalInfo();

        /// <summary>
        /// Gets the personal information of the calling user.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiUser> Users_GetPersonalInfoAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Updates the personal information of the calling user.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Users_UpdatesPersonalInfoAsync(ApiUserUpdateSelfPayload payload);

        void Users_UpdatesPersonalInfo(ApiUserUpdateSelfPayload payload);

        /// <summary>
        /// Updates the personal information of the calling user.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Users_UpdatesPersonalInfoAsync(ApiUserUpdateSelfPayload payload, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Gets the app settings of the calling user.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiUserWebSettings> Users_GetAppSettingsAsync();

        ApiUserWebSettings Users_GetAppSettings();

        /// <summary>
        /// Gets the app settings of the calling user.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiUserWebSettings> Users_GetAppSettingsAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Updates the app settings of the calling user.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Users_UpdateWebSettingsAsync(ApiUserWebSettings webSettings);

        void Users_UpdateWebSettings(ApiUserWebSettings webSettings);

        /// <summary>
        /// Updates the app settings of the calling user.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Users_UpdateWebSettingsAsync(ApiUserWebSettings webSettings, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Changes the password of the calling user.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Users_ChangeOwnPasswordAsync(string oldPassword, string password);

        void Users_ChangeOwnPassword(string oldPassword, string password);

        /// <summary>
        /// Changes the password of the calling user.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Users_ChangeOwnPasswordAsync(string oldPassword, string password, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Creates a new user as a trial user to the tenant.
        /// </summary>
        /// <param name="request">The model for the user creation.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Users_CreateTrialUserAsync(TrialUserCreateRequest request);

        void Users_CreateTrialUser(TrialUserCreateRequest request);

        /// <summary>
        /// Creates a new user as a trial user to the tenant.
        /// </summary>
        /// <param name="request">The model for the user creation.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Users_CreateTrialUserAsync(TrialUserCreateRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Deletes a trial user of the calling user (intended for the first user of a tenant).
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Users_DeleteTrialUserAsync();

        void Users_DeleteTrialUser();

        /// <summary>
        /// Deletes a trial user of the calling user (intended for the first user of a tenant).
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Users_DeleteTrialUserAsync(System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Generates a password reset token for a given email.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Users_SendPasswordResetTokenAsync(string email);

        void Users_SendPasswordResetToken(string email);

        /// <summary>
        /// Generates a password reset token for a given email.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Users_SendPasswordResetTokenAsync(string email, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Resets the password of the user with using the provided token generated previously.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Users_ResetPasswordAsync(ApiResetPasswordRequest request);

        void Users_ResetPassword(ApiResetPasswordRequest request);

        /// <summary>
        /// Resets the password of the user with using the provided token generated previously.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task Users_ResetPasswordAsync(ApiResetPasswordRequest request, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Re/Sets the password of the user.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UsersSingle_ChangePasswordAsync(string userId, string password);

        void UsersSingle_ChangePassword(string userId, string password);

        /// <summary>
        /// Re/Sets the password of the user.
        /// </summary>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UsersSingle_ChangePasswordAsync(string userId, string password, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Deletes a user.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UsersSingle_DeleteUserAsync(string userId);

        void UsersSingle_DeleteUser(string userId);

        /// <summary>
        /// Deletes a user.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UsersSingle_DeleteUserAsync(string userId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Gets a user by the id.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <returns>Returns the model of the requested user.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiUser> UsersSingle_GetUserAsync(string userId);

        ApiUser UsersSingle_GetUser(string userId);

        /// <summary>
        /// Gets a user by the id.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <returns>Returns the model of the requested user.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiUser> UsersSingle_GetUserAsync(string userId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Updates a user with new values.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="payload">The fields to be updated.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UsersSingle_UpdateUserAsync(string userId, ApiUserUpdatePayload payload);

        void UsersSingle_UpdateUser(string userId, ApiUserUpdatePayload payload);

        /// <summary>
        /// Updates a user with new values.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="payload">The fields to be updated.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task UsersSingle_UpdateUserAsync(string userId, ApiUserUpdatePayload payload, System.Threading.CancellationToken cancellationToken);

        /// <param name="tenantId">the id of the tenant.</param>
        /// <returns>Returns the model of the requested tenant.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiTenant> TenantManagement_GetTenantAsync(string tenantId);

        ApiTenant TenantManagement_GetTenant(string tenantId);

        /// <param name="tenantId">the id of the tenant.</param>
        /// <returns>Returns the model of the requested tenant.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiTenant> TenantManagement_GetTenantAsync(string tenantId, System.Threading.CancellationToken cancellationToken);

        /// <param name="tenantId">the id of the tenant.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task TenantManagement_DeleteTenantAsync(string tenantId);

        void TenantManagement_DeleteTenant(string tenantId);

        /// <param name="tenantId">the id of the tenant.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task TenantManagement_DeleteTenantAsync(string tenantId, System.Threading.CancellationToken cancellationToken);

        /// <param name="request">The request with paging and sorting parameters.</param>
        /// <returns>Returns the list of tenants in the tenant group.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiTenant>> TenantManagement_GetTenantsAsync(ApiTenantListRequest request);

        System.Collections.Generic.ICollection<ApiTenant> TenantManagement_GetTenants(ApiTenantListRequest request);

        /// <param name="request">The request with paging and sorting parameters.</param>
        /// <returns>Returns the list of tenants in the tenant group.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApiTenant>> TenantManagement_GetTenantsAsync(ApiTenantListRequest request, System.Threading.CancellationToken cancellationToken);

        /// <param name="tenant">The tenant to add.</param>
        /// <returns>The created tenant id in ValueContainer. Success = true, if server succeeded in adding the tenant.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiValueOfString> TenantManagement_AddTenantAsync(ApiTenant tenant);

        ApiValueOfString TenantManagement_AddTenant(ApiTenant tenant);

        /// <param name="tenant">The tenant to add.</param>
        /// <returns>The created tenant id in ValueContainer. Success = true, if server succeeded in adding the tenant.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiValueOfString> TenantManagement_AddTenantAsync(ApiTenant tenant, System.Threading.CancellationToken cancellationToken);

        /// <param name="tenant">The tenant to edit.</param>
        /// <returns>The tenant id in ValueContainer. Success = true, if server succeeded in editing the tenant.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiValueOfString> TenantManagement_EditTenantAsync(ApiTenant tenant);

        ApiValueOfString TenantManagement_EditTenant(ApiTenant tenant);

        /// <param name="tenant">The tenant to edit.</param>
        /// <returns>The tenant id in ValueContainer. Success = true, if server succeeded in editing the tenant.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiValueOfString> TenantManagement_EditTenantAsync(ApiTenant tenant, System.Threading.CancellationToken cancellationToken);

        /// <param name="request">The tenant's license request.</param>
        /// <returns>The created tenant id in ValueContainer. Success = true, if server succeeded in updating the license of the tenant.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiValueOfString> TenantManagement_UpdateTenantLicenseAsync(ApiTenantUpdateLicenseRequest request);

        ApiValueOfString TenantManagement_UpdateTenantLicense(ApiTenantUpdateLicenseRequest request);

        /// <param name="request">The tenant's license request.</param>
        /// <returns>The created tenant id in ValueContainer. Success = true, if server succeeded in updating the license of the tenant.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiValueOfString> TenantManagement_UpdateTenantLicenseAsync(ApiTenantUpdateLicenseRequest request, System.Threading.CancellationToken cancellationToken);

        /// <param name="request">The tenant's user request.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task TenantManagement_CreateTenantUserAsync(ApiTenantUserCreateRequest request);

        void TenantManagement_CreateTenantUser(ApiTenantUserCreateRequest request);

        /// <param name="request">The tenant's user request.</param>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task TenantManagement_CreateTenantUserAsync(ApiTenantUserCreateRequest request, System.Threading.CancellationToken cancellationToken);

        /// <param name="request">The request with new tenant creation data.</param>
        /// <returns>The created tenant id in ValueContainer. Success = true, if server succeeded in adding the tenant.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiValueOfString> TenantManagement_CreateNewTenantAsync(ApiTenantCreateNewRequest request);

        ApiValueOfString TenantManagement_CreateNewTenant(ApiTenantCreateNewRequest request);

        /// <param name="request">The request with new tenant creation data.</param>
        /// <returns>The created tenant id in ValueContainer. Success = true, if server succeeded in adding the tenant.</returns>
        /// <exception cref="DravoRo.ApiClient.Interfaces.ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ApiValueOfString> TenantManagement_CreateNewTenantAsync(ApiTenantCreateNewRequest request, System.Threading.CancellationToken cancellationToken);
    }
}
