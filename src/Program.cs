/*
 * Starts the connector as a single Windows Forms instance. A named mutex stops a second process,
 * and Serilog is set up to write a daily rolling file in the temp folder. A generic host then
 * builds the service provider, which is exposed statically before the hidden form's message loop
 * starts. Service registration loads the stored configuration first, because the environment it
 * names chooses the endpoints and the telemetry connection string.
 */
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using BeldeNor.Duel;
using BeldeNor.MRP;
using BeldeNor.Pohoda;
using Serilog;

namespace BeldeNor;

static class Program
{
	private static Mutex mutex;    

	/// <summary>
	/// Null until Main builds the host, so nothing may read it before that point.
	/// </summary>
	public static IServiceProvider ServiceProvider { get; private set; }

	[STAThread]
	static void Main()
	{
		mutex = new Mutex(true, "DravoroConnectorMutex", out bool isNewMutex);
		// isNewMutex is false when another process already created a mutex with this name; this
		// process then returns before logging or building any services.
		if (!isNewMutex)
		{
			// another instance exists
			return;
		}

		Log.Logger = new LoggerConfiguration()
			.Enrich.FromLogContext()
			.MinimumLevel.Debug()
			.WriteTo.File(
				Path.Combine(Path.GetTempPath(), "DravoroConnector.txt"),
				outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
				fileSizeLimitBytes: 1073741824,
				rollingInterval: RollingInterval.Day,
				retainedFileCountLimit: 31,
				hooks: new CaptureFilePathHook())
			.CreateLogger();

		Log.Information($"Starting Dravoro connector version {System.Reflection.Assembly.GetExecutingAssembly().GetName().Version}.");

		ApplicationConfiguration.Initialize();

		var host = CreateHostBuilder();
		// The host is built but not started here; only its service provider is kept.
		ServiceProvider = host.Build().Services;

		Application.Run(new HiddenForm());
	}

	internal static IHostBuilder CreateHostBuilder()
	{
		return Host.CreateDefaultBuilder()
				.ConfigureServices((hostContext, services) =>
				{
					var repository = new ConfigurationRepository();
					// Migration runs before loading, so the configuration that is read already
					// holds any migrated settings.
					repository.MigrateLegacyConfiguration();

					var config = repository.LoadConfiguration();

					services.AddSingleton<IConfigurationRepository>(repository);

					// Any value other than Test or Demo falls back to production.
					IEnvironmentConfiguration environmentConfiguration = config.Environment switch
					{
						DravoroEnvironment.Test => new TestEnvironmentConfiguration(),
						DravoroEnvironment.Demo => new DemoEnvironmentConfiguration(),
						_ => new ProdEnvironmentConfiguration()
					};

					services.AddSingleton(environmentConfiguration);
					services.AddSingleton<ExportWorker>();
					services.AddSingleton<IConnectorFactory, ConnectorFactory>();
					services.AddSingleton<IDravoroApiClientFactory, DravoroApiClientFactory>();

					services.AddApplicationInsightsTelemetryWorkerService(x =>
					{
						x.ConnectionString = environmentConfiguration.AppInsightsConnectionString;
					});
					services.AddSingleton<ITelemetryInitializer, DravoroConnectorTelemetryInitializer>(x =>
					{
						// The client id is read once from the loaded configuration, when the
						// initializer is first resolved.
						return new DravoroConnectorTelemetryInitializer(config.ApiConfiguration.ClientId); // not with repository to ensure null value is also taken from config file
					});

					services.AddSingleton<Duel.IDuelController, Duel.DuelController>();
					services.AddSingleton<MRP.IMrpController, MRP.MrpController>();
					services.AddSingleton<Pohoda.IPohodaMServerController, Pohoda.PohodaMServerController>();

					services.AddSingleton<IEnumMappingRepository, EnumMappingRepository>();
				})
				.ConfigureLogging(option =>
				{
					option.SetMinimumLevel(LogLevel.Debug);
					// With dispose set to true, the Serilog logger is disposed together with the
					// logging provider.
					option.AddSerilog(dispose: true);
				});
	}
}
