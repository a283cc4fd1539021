/*
 * Keeps the connector's configuration as a JSON file in the user's application-data folder. A
 * missing file loads as the defaults. On the first start after an upgrade, the settings the old
 * version kept in the registry become the configuration, with one export for the accounting
 * system it used.
 */
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using BeldeNor.Duel;
using BeldeNor.MRP;
using BeldeNor.Pohoda;

namespace BeldeNor;

public interface IConfigurationRepository
{
	DravoroConnectorConfiguration LoadConfiguration();
	void SaveConfiguration(DravoroConnectorConfiguration configuration);
	void MigrateLegacyConfiguration();
}

public class ConfigurationRepository : IConfigurationRepository
{
	internal static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions
	{
		WriteIndented = true,
		Converters = { new JsonStringEnumConverter() }
	};

	public static readonly string DefaultDirectory = Path.Combine(
		Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Dravoro", "DravoroConnector");

	private readonly string _filePath;

	public ConfigurationRepository(string? directory = null)
	{
		_filePath = Path.Combine(directory ?? DefaultDirectory, "configuration.json");
	}

	public DravoroConnectorConfiguration LoadConfiguration()
	{
		if (!File.Exists(_filePath))
		{
			return new DravoroConnectorConfiguration();
		}
		return JsonSerializer.Deserialize<DravoroConnectorConfiguration>(File.ReadAllText(_filePath), JsonOptions)
		       ?? new DravoroConnectorConfiguration();
	}

	public void SaveConfiguration(DravoroConnectorConfiguration configuration)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(_filePath)!);
		File.WriteAllText(_filePath, JsonSerializer.Serialize(configuration, JsonOptions));
	}

	/// <summary>
	/// Runs only while no configuration file exists and the registry holds a client id, so it
	/// migrates once and never overwrites a saved configuration.
	/// </summary>
	public void MigrateLegacyConfiguration()
	{
		if (File.Exists(_filePath))
		{
			return;
		}

		var legacy = new LegacyRegistryConfiguration();
		if (string.IsNullOrEmpty(legacy.ClientId))
		{
			return;
		}

		var configuration = new DravoroConnectorConfiguration
		{
			Environment = Enum.TryParse(legacy.Environment, true, out DravoroEnvironment environment) ? environment : DravoroEnvironment.Prod,
			ApiConfiguration = new DravoroApiConfiguration
			{
				ClientId = legacy.ClientId,
				ClientSecret = legacy.ClientSecret,
				ExportIntervalInSeconds = legacy.ExportIntervalInSeconds
			}
		};
		configuration.Exports.Add(legacy.AccountingSystem switch
		{
			AccountingSystem.Mrp => new MrpExportConfiguration
			{
				InstallationDirectory = legacy.MrpInstallationDirectory,
				ServerIPAddress = legacy.MrpServerIPAddress,
				DatabasePath = legacy.MrpDatabasePath,
				MrpUsername = legacy.MrpUsername,
				MrpPassword = legacy.MrpPassword,
				ImportProfileCode = legacy.MrpImportProfileCode
			},
			AccountingSystem.Duel => new DuelExportConfiguration
			{
				DuelUsername = legacy.DuelUsername,
				DuelPassword = legacy.DuelPassword
			},
			_ => new PohodaExportConfiguration
			{
				InstallationDirectory = legacy.PohodaInstallationDirectory,
				PohodaUsername = legacy.PohodaUsername,
				PohodaPassword = legacy.PohodaPassword,
				ImportDocuments = legacy.ImportDocuments,
				DocumentsDirectory = legacy.DocumentsDirectory,
				SqlConnectionString = legacy.SqlConnectionString,
				SqlDatabaseName = legacy.SqlDatabaseName
			}
		});
		SaveConfiguration(configuration);
	}
}
