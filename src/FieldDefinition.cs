using DravoRo.ApiClient.Interfaces;

namespace BeldeNor;

/// <summary>
/// Contains the definition of a field in the accounting system.
/// <para>
/// When a document is exported, a custom enumeration can be stored in the accounting system.<br />
/// Each enumeration contains a list of values, each of which can be assigned externally by the integration.<br />
/// To determine which enumeration and which values are bound to this integration, we need a way to tell them apart.
/// </para>
/// <para>
/// This is achieved by a simple definition for each field in the enumeration of interest.<br />
/// For example, in Pohoda, the enumeration that is used for exported documents is the "AdditionalInfo1" field, which is stored in the IntName field.<br />
/// Each definition is assigned a unique identifier, which is then stored in the values along with the assigned value
/// </para>
/// </summary>
public class FieldDefinition
{
    /// <summary>
    /// The name of the field in the accounting system
    /// </summary>
    public required string FieldName { get; init; }

    /// <summary>
    /// Label caption for multiple languages.
    /// </summary>
    public Dictionary<WebLanguage, string> Caption { get; set; } = new();

    /// <summary>
    /// The type of document to which this enum applies
    /// </summary>
    public required string DocumentType { get; init; }

    /// <summary>
    /// The id of document's detail as specified in pohoda's lst file -> f_group element.
    /// </summary>
    public required string DetailGroupId { get; init; }
}
