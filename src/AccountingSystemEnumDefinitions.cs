using DravoRo.ApiClient.Interfaces;

namespace BeldeNor;

/// <summary>
/// Stores basic information about an exported document
/// </summary>
public class DocumentHeader
{
    /// <summary>
    /// The identifier of the document
    /// </summary>
    public required ApiExportedDocumentId DocumentIdentifier { get; init; }

    /// <summary>
    /// The accounting unit of the document
    /// </summary>
    public required ApiAccountingUnit AccountingUnit { get; init; }
}

/// <summary>
/// Stores basic information about the accounting system enum field
/// </summary>
public class AccountingSystemEnum
{
    /// <summary>
    /// The identifier of a field in the accounting system (i.e. name of the field in db or xml)
    /// </summary>
    public required string Id { get; init; }

    /// <summary>
    /// The title of a field in the accounting system
    /// </summary>
    public required string DisplayName { get; init; }

    /// <summary>
    /// The accounting unit id of the enum (received from the api)
    /// </summary>
    public required string AccountingUnitId { get; init; }

    /// <summary>
    /// The FieldDefinition associated with the DisplayName property
    /// </summary>
    public FieldDefinition? FieldDefinition { get; set; }

    /// <summary>
    /// The type of the exported fields that the user can choose from
    /// </summary>
    public ExportMapping? EnumType { get; set; }

    /// <summary>
    /// The enum values and their identifiers in the accounting system
    /// </summary>
    public List<KeyValuePair<string, string>> Values { get; set; } = new();
}
