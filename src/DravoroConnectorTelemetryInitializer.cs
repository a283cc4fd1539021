/*
 * Stamps every telemetry item with a fixed role name and the client id given at construction. It
 * adds the tenant id and name from static fields that can be assigned at any time; an empty value
 * leaves that field unset.
 */
using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.Extensibility;

namespace BeldeNor;

public class DravoroConnectorTelemetryInitializer : ITelemetryInitializer
{
	private readonly string? _clientId;

	public static string TenantId = string.Empty;
	public static string TenantName = string.Empty;

	public DravoroConnectorTelemetryInitializer(string? clientId)
	{
		_clientId = clientId;
	}

	public void Initialize(ITelemetry telemetry)
	{
		telemetry.Context.Cloud.RoleName = "DravoroConnector";
		telemetry.Context.User.AuthenticatedUserId = _clientId;

		if (!string.IsNullOrEmpty(TenantId))
			telemetry.Context.User.AccountId = TenantId;
		if (!string.IsNullOrEmpty(TenantName))
			telemetry.Context.GlobalProperties["TenantName"] = TenantName;
	}
}
