/*
 * The common part of every export in the configuration: the accounting units whose documents it
 * takes, and its display name. The JSON list keeps each export's own type in "$type".
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using BeldeNor.Duel;
using BeldeNor.LocalFolder;
using BeldeNor.MRP;
using BeldeNor.Pohoda;

namespace BeldeNor;

[JsonPolymorphic]
[JsonDerivedType(typeof(PohodaExportConfiguration), "Pohoda")]
[JsonDerivedType(typeof(MrpExportConfiguration), "Mrp")]
[JsonDerivedType(typeof(DuelExportConfiguration), "Duel")]
[JsonDerivedType(typeof(LocalFolderExportConfiguration), "LocalFolder")]
public abstract class ExportConfigurationBase
{
	/// <summary>
	/// An empty list, as a migrated export has, takes the documents of every accounting unit.
	/// </summary>
	public List<string> AccountingUnitIds { get; set; } = new List<string>();

	public abstract string GetDisplayName();
}
