/*
 * The endpoints of one Dravoro environment. The values come from the appSettings of App.config,
 * under the environment's name, for example "Prod:APIUrl".
 */
using System.Configuration;

namespace BeldeNor;

public interface IEnvironmentConfiguration
{
	string APIUrl { get; }
	string IdentityServerUrl { get; }
	string AppInsightsConnectionString { get; }
}

/// <summary>
/// The key is the environment name, a colon and the property name, so TestEnvironmentConfiguration
/// reads "Test:IdentityServerUrl".
/// </summary>
public abstract class AppSettingsEnvironmentConfiguration : IEnvironmentConfiguration
{
	private readonly string _environmentName;

	protected AppSettingsEnvironmentConfiguration(string environmentName)
	{
		_environmentName = environmentName;
	}

	/// <summary>
	/// The value is read from AppSettings on every access and is not kept. A key missing from
	/// App.config gives callers null.
	/// </summary>
	public string APIUrl => ConfigurationManager.AppSettings[$"{_environmentName}:APIUrl"];
	public string IdentityServerUrl => ConfigurationManager.AppSettings[$"{_environmentName}:IdentityServerUrl"];
	public string AppInsightsConnectionString => ConfigurationManager.AppSettings[$"{_environmentName}:AppInsightsConnectionString"];
}

public class ProdEnvironmentConfiguration() : AppSettingsEnvironmentConfiguration("Prod");

public class TestEnvironmentConfiguration() : AppSettingsEnvironmentConfiguration("Test");

public class DemoEnvironmentConfiguration() : AppSettingsEnvironmentConfiguration("Demo");
