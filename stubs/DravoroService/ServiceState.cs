/*
 * STAND-IN data of the Dravoro service: what the seed file holds and the state file shows.
 */
using System.Text.Json.Nodes;

namespace DravoroService;

public class ServiceState
{
    public List<ServiceClient> Clients { get; set; } = new();
    public ServiceTenant Tenant { get; set; } = new();
    public List<ServiceAccountingUnit> AccountingUnits { get; set; } = new();
    public List<ServiceDocument> Documents { get; set; } = new();
    public List<ServiceEnum> Enums { get; set; } = new();
    public List<JsonObject> Fields { get; set; } = new();
    public int IssuedTokens { get; set; }
}

public class ServiceClient
{
    public string ClientId { get; set; } = string.Empty;
    public string ClientSecret { get; set; } = string.Empty;
}

public class ServiceTenant
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}

public class ServiceAccountingUnit
{
    public string AccountingUnitId { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string? CustomerId { get; set; }
    public string? ExternalId { get; set; }
}

public class ServiceDocument
{
    public string Id { get; set; } = string.Empty;
    public string AccountingUnitId { get; set; } = string.Empty;
    public string FileName { get; set; } = string.Empty;
    public string DocumentClass { get; set; } = "czech_invoice";
    /// <summary>Field values: strings, numbers or booleans.</summary>
    public Dictionary<string, JsonNode?> Fields { get; set; } = new();
    /// <summary>The original file, base64.</summary>
    public string Content { get; set; } = string.Empty;
    public List<ServiceAttachment> Attachments { get; set; } = new();
    /// <summary>ForExport, Exported or Failed.</summary>
    public string ExportState { get; set; } = "ForExport";
    public string? ExportedByApplicationName { get; set; }
    public string? AccountingDocumentNumber { get; set; }
    public string? FailureReason { get; set; }
}

public class ServiceAttachment
{
    public string AttachmentId { get; set; } = string.Empty;
    public string FileName { get; set; } = string.Empty;
    public string Content { get; set; } = string.Empty;
}

public class ServiceEnum
{
    public string? Id { get; set; }
    public string? Name { get; set; }
    public string? AccountingUnitId { get; set; }
    public string? ExportMapping { get; set; }
    public List<JsonObject> Values { get; set; } = new();
    public int Updates { get; set; }
}

public record ExportedDocument(string DocumentId, string? ExportedByApplicationName, string? AccoutingProviderDocumentNumber);

public record FailedDocument(string DocumentId, string? FailureReason);
