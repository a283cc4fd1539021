/*
 * Checks that ConfigurationRepository writes the connector configuration into a directory and
 * reads it back with each export's concrete type. It also checks that MigrateLegacyConfiguration
 * turns the values held by LegacyRegistryConfiguration into that configuration only when they
 * carry a client id, and only the first time. Both tests use a directory that does not exist yet,
 * so they begin with no saved configuration.
 */
using BeldeNor;
using BeldeNor.LocalFolder;
using BeldeNor.MRP;
using BeldeNor.Pohoda;
using DravoRo.ApiClient.Interfaces;

namespace DravoroConnector.Tests;

public class ConfigurationRepositoryTests
{
    /// <summary>
    /// xUnit creates a new class instance for each test, so every test gets its own unused
    /// directory under the temp path.
    /// </summary>
    private readonly string _directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

    [Fact]
    public void Saved_configuration_loads_back_with_each_export_type()
    {
        var repository = new ConfigurationRepository(_directory);
        // Before anything is saved, loading gives a configuration with no exports rather than
        // failing.
        Assert.Empty(repository.LoadConfiguration().Exports);

        var configuration = new DravoroConnectorConfiguration { Environment = DravoroEnvironment.Demo };
        configuration.ApiConfiguration.ClientId = "client";
        configuration.Exports.Add(new PohodaExportConfiguration { PohodaUsername = "user", AccountingUnitIds = { "u1" } });
        configuration.Exports.Add(new LocalFolderExportConfiguration { FileFormat = ExportFormat.MrpXml, SubfolderNameSource = DirectoryNameSource.DocumentName });
        repository.SaveConfiguration(configuration);

        // A second repository on the same directory has to read what the first one wrote.
        var loaded = new ConfigurationRepository(_directory).LoadConfiguration();
        Assert.Equal(DravoroEnvironment.Demo, loaded.Environment);
        Assert.Equal("client", loaded.ApiConfiguration.ClientId);
        // IsType demands the exact type, so the saved file must record which export class each
        // entry was; the list order, Pohoda first and folder second, must survive too.
        var pohoda = Assert.IsType<PohodaExportConfiguration>(loaded.Exports[0]);
        Assert.Equal("user", pohoda.PohodaUsername);
        Assert.Equal(new[] { "u1" }, pohoda.AccountingUnitIds);
        var folder = Assert.IsType<LocalFolderExportConfiguration>(loaded.Exports[1]);
        Assert.Equal(ExportFormat.MrpXml, folder.FileFormat);
        Assert.Equal(DirectoryNameSource.DocumentName, folder.SubfolderNameSource);
    }

    [Fact]
    public void Legacy_registry_settings_migrate_once_when_a_client_id_is_there()
    {
        var repository = new ConfigurationRepository(_directory);
        var legacy = new LegacyRegistryConfiguration { ClientId = "" };
        // MigrateLegacyConfiguration takes no argument, so it can only see the values set through
        // legacy by reading them wherever LegacyRegistryConfiguration keeps them; with an empty
        // client id it must write nothing.
        repository.MigrateLegacyConfiguration();
        Assert.False(File.Exists(Path.Combine(_directory, "configuration.json")));

        legacy.ClientId = "legacy-client";
        legacy.ClientSecret = "legacy-secret";
        legacy.Environment = "TEST";
        legacy.ExportIntervalInSeconds = 120;
        legacy.AccountingSystem = AccountingSystem.Mrp;
        legacy.MrpUsername = "mrp-user";
        repository.MigrateLegacyConfiguration();

        var migrated = repository.LoadConfiguration();
        Assert.Equal(DravoroEnvironment.Test, migrated.Environment);
        Assert.Equal("legacy-secret", migrated.ApiConfiguration.ClientSecret);
        Assert.Equal(120, migrated.ApiConfiguration.ExportIntervalInSeconds);
        // The legacy values Mrp and "mrp-user" become exactly one MrpExportConfiguration that has
        // no accounting units.
        var mrp = Assert.IsType<MrpExportConfiguration>(Assert.Single(migrated.Exports));
        Assert.Equal("mrp-user", mrp.MrpUsername);
        Assert.Empty(mrp.AccountingUnitIds);

        legacy.ClientId = "changed";
        // A configuration now exists, so migrating again must leave the client id "legacy-client"
        // and ignore "changed".
        repository.MigrateLegacyConfiguration();
        Assert.Equal("legacy-client", repository.LoadConfiguration().ApiConfiguration.ClientId);
        // The client id is set back to empty so that later runs start with no legacy client to
        // migrate.
        legacy.ClientId = "";
    }
}
