/*
 * Builds the program's real service container and checks that its IConnectorFactory returns the
 * matching connector type for each of the four export configuration types.
 */
using BeldeNor;
using BeldeNor.Duel;
using BeldeNor.LocalFolder;
using BeldeNor.MRP;
using BeldeNor.Pohoda;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace DravoroConnector.Tests;

public class ConnectorFactoryTests
{
    [Fact]
    public void Program_services_build_the_connector_of_each_export_type()
    {
        // The container comes from Program.CreateHostBuilder, so the registrations are the ones
        // the program itself uses.
        var factory = Program.CreateHostBuilder().Build().Services.GetRequiredService<IConnectorFactory>();

        // Default configurations are enough, because the factory is expected to choose the
        // connector from the configuration's type alone.
        Assert.IsType<PohodaConnector>(factory.CreateConnector(new PohodaExportConfiguration()));
        Assert.IsType<MrpConnector>(factory.CreateConnector(new MrpExportConfiguration()));
        Assert.IsType<DuelConnector>(factory.CreateConnector(new DuelExportConfiguration()));
        Assert.IsType<LocalFolderConnector>(factory.CreateConnector(new LocalFolderExportConfiguration()));
    }
}
