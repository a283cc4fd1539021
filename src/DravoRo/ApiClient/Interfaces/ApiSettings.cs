using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace DravoRo.ApiClient.Interfaces
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.19.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum ApiApprovalFieldName
    {
    
        [System.Runtime.Serialization.EnumMember(Value = "IdentificationNumber")]
        IdentificationNumber = 0,

        [System.Runtime.Serialization.EnumMember(Value = "IssuedByName")]
        IssuedByName = 1,

        [System.Runtime.Serialization.EnumMember(Value = "TotalAmount")]
        TotalAmount = 2,

        [System.Runtime.Serialization.EnumMember(Value = "WorkflowName")]
        WorkflowName = 3,
        
    }
}

namespace DravoRo.ApiClient.Interfaces
{
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.19.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum ApiDocumentError
    {
    
        [System.Runtime.Serialization.EnumMember(Value = "InvalidLicense")]
        InvalidLicense = 0,

        [System.Runtime.Serialization.EnumMember(Value = "LicenseUsedUp")]
        LicenseUsedUp = 1,

        [System.Runtime.Serialization.EnumMember(Value = "ExtractionError")]
        ExtractionError = 2,

        [System.Runtime.Serialization.EnumMember(Value = "UnsupportedFiletype")]
        UnsupportedFiletype = 3,

        [System.Runtime.Serialization.EnumMember(Value = "InvalidDocumentLowDpi")]
        InvalidDocumentLowDpi = 4,

        [System.Runtime.Serialization.EnumMember(Value = "InvalidDocumentCorrupted")]
        InvalidDocumentCorrupted = 5,

        [System.Runtime.Serialization.EnumMember(Value = "InvalidDocumentProtected")]
        InvalidDocumentProtected = 6,

        [System.Runtime.Serialization.EnumMember(Value = "InvalidDocumentNoText")]
        InvalidDocumentNoText = 7,

        [System.Runtime.Serialization.EnumMember(Value = "UnknownError")]
        UnknownError = 8,

        [System.Runtime.Serialization.EnumMember(Value = "ExportFailed")]
        ExportFailed = 9,
        
    }
}

namespace DravoRo.ApiClient.Interfaces
{
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.19.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum ApiDocumentMetadataColumnFields
    {
    
        [System.Runtime.Serialization.EnumMember(Value = "State")]
        State = 0,

        [System.Runtime.Serialization.EnumMember(Value = "FileName")]
        FileName = 1,

        [System.Runtime.Serialization.EnumMember(Value = "AccountingUnitId")]
        AccountingUnitId = 2,

        [System.Runtime.Serialization.EnumMember(Value = "OwnerId")]
        OwnerId = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Created")]
        Created = 4,

        [System.Runtime.Serialization.EnumMember(Value = "LastOpenTime")]
        LastOpenTime = 5,

        [System.Runtime.Serialization.EnumMember(Value = "ValidationTime")]
        ValidationTime = 6,

        [System.Runtime.Serialization.EnumMember(Value = "LastApprovalStepTime")]
        LastApprovalStepTime = 7,

        [System.Runtime.Serialization.EnumMember(Value = "Source")]
        Source = 8,

        [System.Runtime.Serialization.EnumMember(Value = "ExternalDocumentId")]
        ExternalDocumentId = 9,

        [System.Runtime.Serialization.EnumMember(Value = "SenderEmail")]
        SenderEmail = 10,

        [System.Runtime.Serialization.EnumMember(Value = "RecipientEmail")]
        RecipientEmail = 11,

        [System.Runtime.Serialization.EnumMember(Value = "ValidatorId")]
        ValidatorId = 12,

        [System.Runtime.Serialization.EnumMember(Value = "LastApproverId")]
        LastApproverId = 13,

        [System.Runtime.Serialization.EnumMember(Value = "Size")]
        Size = 14,

        [System.Runtime.Serialization.EnumMember(Value = "PageCount")]
        PageCount = 15,

        [System.Runtime.Serialization.EnumMember(Value = "DateOfDelivery")]
        DateOfDelivery = 16,
        
    }
}

namespace DravoRo.ApiClient.Interfaces
{
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.19.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum ApiDocumentScope
    {
    
        [System.Runtime.Serialization.EnumMember(Value = "Metadata")]
        Metadata = 0,

        [System.Runtime.Serialization.EnumMember(Value = "Approval")]
        Approval = 1,

        [System.Runtime.Serialization.EnumMember(Value = "Fields")]
        Fields = 2,

        [System.Runtime.Serialization.EnumMember(Value = "Words")]
        Words = 3,

        [System.Runtime.Serialization.EnumMember(Value = "Users")]
        Users = 4,
        
    }
}

namespace DravoRo.ApiClient.Interfaces
{
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.19.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum ApiDocumentSortableFields
    {
    
        [System.Runtime.Serialization.EnumMember(Value = "FileName")]
        FileName = 0,

        [System.Runtime.Serialization.EnumMember(Value = "Created")]
        Created = 1,

        [System.Runtime.Serialization.EnumMember(Value = "LastOpenTime")]
        LastOpenTime = 2,

        [System.Runtime.Serialization.EnumMember(Value = "ValidationTime")]
        ValidationTime = 3,

        [System.Runtime.Serialization.EnumMember(Value = "AccountingUnitId")]
        AccountingUnitId = 4,

        [System.Runtime.Serialization.EnumMember(Value = "Source")]
        Source = 5,

        [System.Runtime.Serialization.EnumMember(Value = "MarkedForExportTime")]
        MarkedForExportTime = 6,
        
    }
}

namespace DravoRo.ApiClient.Interfaces
{
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.19.0.0 (NJsonSchema v10.9.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum ApiListSortDirection
    {
    
        [System.Runtime.Serialization.EnumMember(Value = "Ascending")]
        Ascending = 0,

        [System.Runtime.Serialization.EnumMember(Value = "Descending")]
        Descending = 1,
        
    }
}
