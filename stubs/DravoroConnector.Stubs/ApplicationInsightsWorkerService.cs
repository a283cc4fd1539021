/*
 * STAND-IN for Microsoft.ApplicationInsights.WorkerService, which is not served for net48 here.
 * Only the one member the connector calls: it registers IOptions<TelemetryConfiguration> built
 * from the connection string and the registered ITelemetryInitializers, and a TelemetryClient.
 */
using System;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.ApplicationInsights.WorkerService;
using Microsoft.Extensions.Options;

namespace Microsoft.ApplicationInsights.WorkerService
{
    public class ApplicationInsightsServiceOptions
    {
        public string? ConnectionString { get; set; }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class ApplicationInsightsExtensions
    {
        public static IServiceCollection AddApplicationInsightsTelemetryWorkerService(this IServiceCollection services, Action<ApplicationInsightsServiceOptions> configureOptions)
        {
            var options = new ApplicationInsightsServiceOptions();
            configureOptions(options);
            // Resolved lazily, so initializers registered after this call are included too.
            services.AddSingleton<IOptions<TelemetryConfiguration>>(provider =>
            {
                var configuration = TelemetryConfiguration.CreateDefault();
                configuration.ConnectionString = options.ConnectionString;
                foreach (var initializer in provider.GetServices<ITelemetryInitializer>())
                {
                    configuration.TelemetryInitializers.Add(initializer);
                }
                return Options.Options.Create(configuration);
            });
            services.AddSingleton(provider => new TelemetryClient(provider.GetRequiredService<IOptions<TelemetryConfiguration>>().Value));
            return services;
        }
    }
}
