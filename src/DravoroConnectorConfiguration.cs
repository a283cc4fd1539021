/*
 * Holds the connector's stored settings: the target environment, which defaults to production, the
 * API client credentials, and the export definitions, whose list starts empty rather than null.
 */
using System.Collections.Generic;

namespace BeldeNor;

public class DravoroConnectorConfiguration
{
	public DravoroEnvironment Environment { get; set; } = DravoroEnvironment.Prod;
	public DravoroApiConfiguration ApiConfiguration { get; set; } = new DravoroApiConfiguration();
	public List<ExportConfigurationBase> Exports { get; set; } = new List<ExportConfigurationBase>();
}

public class DravoroApiConfiguration
{
	public string? ClientId { get; set; }
	public string? ClientSecret { get; set; }
	public int ExportIntervalInSeconds { get; set; } = 30;
}

public enum DravoroEnvironment
{
	Prod,
	Test,
	Demo
}
