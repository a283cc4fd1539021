/*
 * Builds the connector that serves one export configuration. The connector gets the
 * configuration as its constructor argument and everything else from the service provider.
 */
using DravoRo.ApiClient;
using Microsoft.Extensions.DependencyInjection;
using BeldeNor.Duel;
using BeldeNor.LocalFolder;
using BeldeNor.MRP;
using BeldeNor.Pohoda;

namespace BeldeNor;

/// <summary>
/// Each connector takes the API client and the document headers of one export run per call, so one
/// instance can serve several runs.
/// </summary>
public interface IConnector
{
	Task ExportDocuments(DravoRoApiClient apiClient, ICollection<DocumentHeader> documentHeaders);
}

public interface IConnectorFactory
{
	IConnector CreateConnector(ExportConfigurationBase exportConfiguration);
}

public class ConnectorFactory : IConnectorFactory
{
	private readonly IServiceProvider _serviceProvider;

	public ConnectorFactory(IServiceProvider serviceProvider)
	{
		_serviceProvider = serviceProvider;
	}

	public IConnector CreateConnector(ExportConfigurationBase exportConfiguration)
	{
		// The match is on the runtime type of the configuration, and any other subclass throws
		// NotSupportedException that names it.
		var connectorType = exportConfiguration switch
		{
			PohodaExportConfiguration => typeof(PohodaConnector),
			MrpExportConfiguration => typeof(MrpConnector),
			DuelExportConfiguration => typeof(DuelConnector),
			LocalFolderExportConfiguration => typeof(LocalFolderConnector),
			_ => throw new NotSupportedException($"Export {exportConfiguration.GetType().Name} is not supported.")
		};
		// ActivatorUtilities gives the configuration to the constructor parameter of its type and
		// resolves the other parameters from the service provider. The container does not track
		// the new connector.
		return (IConnector)ActivatorUtilities.CreateInstance(_serviceProvider, connectorType, exportConfiguration);
	}
}
