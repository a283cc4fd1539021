/*
 * Types the API interface names and the connector does not use: declared so that the interface
 * compiles, without members.
 */

namespace DravoRo.ApiClient.Interfaces
{
    /// <summary>
    /// System.Text.Json skips JSON properties that a type does not declare, so deserializing into
    /// this class succeeds and keeps nothing.
    /// </summary>
    public class ApiAccountingSystem
    {
    }

    public class ApiAccountingSystemInfo
    {
    }

    public class ApiAccountingSystemListRequest
    {
    }

    public class ApiAccountingUnitCreationResult
    {
    }

    public class ApiApprovalRequest
    {
    }

    public class ApiApprovalWorkflow
    {
    }

    public class ApiApprovalWorkflowListRequest
    {
    }

    public class ApiAttachToAnotherDocumentRequest
    {
    }

    public class ApiAttachmentUploadResponse
    {
    }

    public class ApiClientApplicationConfigurationCreationResult
    {
    }

    public class ApiClientApplicationListRequest
    {
    }

    public class ApiClientStore
    {
    }

    public class ApiCreateAccountingSystem
    {
    }

    public class ApiCreateAccountingUnit
    {
    }

    public class ApiCreateApprovalWorkflow
    {
    }

    public class ApiCreateClientStore
    {
    }

    /// <summary>
    /// Serializing an instance of a request type with no members writes the empty object {}.
    /// </summary>
    public class ApiCreateExternalDataTableRequest
    {
    }

    public class ApiCreateImportConnection
    {
    }

    public class ApiCreateWebhook
    {
    }

    public class ApiDocListApprovalColumnSettings
    {
    }

    public class ApiDocTypeDetail
    {
    }

    public class ApiDocTypeLocalized
    {
    }

    public class ApiDocumentApprovalCountRequest
    {
    }

    public class ApiDocumentApprovalListRequest
    {
    }

    public class ApiDocumentCountRequest
    {
    }

    public class ApiDocumentExchangeRate
    {
    }

    public class ApiDocumentHistory
    {
    }

    public class ApiDocumentListRequest
    {
    }

    public class ApiDocumentReturnRequest
    {
    }

    public class ApiDocumentTenantModel
    {
    }

    public class ApiDocumentUpdateRequest
    {
    }

    public class ApiDocumentWorkflowData
    {
    }

    public class ApiDocumentsFieldsBatchUpdateRequest
    {
    }

    public class ApiEmailNotification
    {
    }

    public class ApiEnum
    {
    }

    public class ApiEnumListRequest
    {
    }

    public class ApiExportDocumentRequest
    {
    }

    public class ApiExportFilesRequest
    {
    }

    public class ApiExternalDataTable
    {
    }

    public class ApiExtractFromJsonRequest
    {
    }

    /// <summary>
    /// The name is kept exactly as written, accented letter included, so it matches every place
    /// that refers to it.
    /// </summary>
    public class ApiExtractíonResponse
    {
    }

    public class ApiFieldDefinition
    {
    }

    public class ApiGetDocumentExchangeRateRequest
    {
    }

    public class ApiImportConnection
    {
    }

    public class ApiImportConnectionListRequest
    {
    }

    public class ApiLicense
    {
    }

    /// <summary>
    /// A list result with no members keeps no items from a response, even if the JSON has them.
    /// </summary>
    public class ApiListOfNotificationsResultOfApiNotification
    {
    }

    public class ApiListResultOfApiClientStore
    {
    }

    public class ApiListResultOfApiDocument
    {
    }

    public class ApiListResultOfApiExportedDocument
    {
    }

    public class ApiListResultOfApiUser
    {
    }

    public class ApiListResultOfApiUserBasicInfo
    {
    }

    /// <summary>
    /// Like the other list results here, this class has no Items property, so nothing from a
    /// response is kept.
    /// </summary>
    public class ApiListResultOfExportFormat
    {
    }

    public class ApiNotificationCreationRequest
    {
    }

    public class ApiPohodaSettings
    {
    }

    public class ApiPrefilledTextNote
    {
    }

    public class ApiRenameDocumentRequest
    {
    }

    public class ApiResetPasswordRequest
    {
    }

    public class ApiSendDocumentFeedBackRequest
    {
    }

    public class ApiSetNotificationReadStatusRequest
    {
    }

    public class ApiSetTenantDeductionStartDateRequest
    {
    }

    public class ApiSetTenantDocTypesRequest
    {
    }

    public class ApiSynchronizeEnumFromAccountingSystemRequest
    {
    }

    public class ApiTenantCreateNewRequest
    {
    }

    public class ApiTenantInformation
    {
    }

    public class ApiTenantListRequest
    {
    }

    public class ApiTenantUpdateLicenseRequest
    {
    }

    public class ApiTenantUserCreateRequest
    {
    }

    public class ApiUpdateAccountingUnit
    {
    }

    public class ApiUpdateApprovalWorkflow
    {
    }

    public class ApiUpdateDoctypeRequest
    {
    }

    public class ApiUpdateEnumRequest
    {
    }

    public class ApiUpdateExternalDataTableRequest
    {
    }

    public class ApiUpdateFieldRequest
    {
    }

    public class ApiUpdateValidationErrorsRequest
    {
    }

    /// <summary>
    /// Deserializing an upload response into this class returns an instance with no data.
    /// </summary>
    public class ApiUploadResponse
    {
    }

    public class ApiUpsertExternalDataTableRequest
    {
    }

    public class ApiUser
    {
    }

    public class ApiUserCreateRequest
    {
    }

    public class ApiUserListRequest
    {
    }

    public class ApiUserUpdatePayload
    {
    }

    public class ApiUserUpdateSelfPayload
    {
    }

    public class ApiUserWebSettings
    {
    }

    /// <summary>
    /// A value wrapper without members; any value in the JSON is ignored when this type is
    /// deserialized.
    /// </summary>
    public class ApiValueOfString
    {
    }

    public class ApiWebhook
    {
    }

    public class ApiWebhookListRequest
    {
    }

    /// <summary>
    /// An enum with no named members can still hold any integer. Its default is 0, which has no
    /// name.
    /// </summary>
    public enum DocumentExportFinishedAction
    {
    }

    /// <summary>
    /// Without named values, a variable of this type formats as a number, so 0 becomes "0".
    /// </summary>
    public enum DocumentExportTrigger
    {
    }

    public enum DocumentSource
    {
    }

    public class DocumentUploadJsonRequest
    {
    }

    /// <summary>
    /// Like the other empty enums here, it keeps a place in signatures without any named value.
    /// </summary>
    public enum ExtractionExportFormat
    {
    }

    public class Feature
    {
    }

    /// <summary>
    /// Only the type name exists here, so nothing can be read from an instance.
    /// </summary>
    public class FileParameter
    {
    }

    /// <summary>
    /// Serializing an instance writes {} and sends none of the data a caller might mean to send.
    /// </summary>
    public class TrialUserCreateRequest
    {
    }
}
