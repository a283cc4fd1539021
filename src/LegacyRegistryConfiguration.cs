/*
 * Stores settings as string registry values under the current user's hive, one value name per
 * property, each property with its own default. Reads prefer the newer key and fall back to the
 * older key when the newer one yields nothing. Writes always target the newer key, so values move
 * over as they are saved. Typed properties convert to and from strings and fall back to their
 * defaults when a stored string does not parse. Every access opens and closes the key, so nothing
 * is cached between calls.
 */
using Microsoft.Win32;

namespace BeldeNor;

/// <summary>
/// Long time ago, the configuration for this app was being stored within the registry in HKCU.
/// This class provides legacy access to this registry key providing interface for reading and writing to it.
/// The main reason for to have this class is to remove the possible users from this app in a simpler manner.
/// </summary>
public class LegacyRegistryConfiguration
{
    /// <summary>
    /// Only ReadValue uses this key. Nothing here writes to it or creates it.
    /// </summary>
    private const string KeyNameOld = @"SOFTWARE\Dravoro\PohodaConnector";
    /// <summary>
    /// All writes go here. ReadValue creates the key if it is missing, so even a read leaves it in
    /// place.
    /// </summary>
    private const string KeyName = @"SOFTWARE\Dravoro\DravoroConnector";

    /// <summary>
    /// Gets or sets the environment for the application.
    /// </summary>
    /// <value>
    /// The environment for the application.
    /// </value>
    public string Environment
    {
        get => ReadValue("Environment", "PROD");
        set => WriteValue("Environment", value);
    }

    /// <summary>
    /// Gets or sets the accounting system used by the application.
    /// </summary>
    /// <value>
    /// The accounting system used by the application.
    /// </value>
    public AccountingSystem AccountingSystem
    {
        get
        {
            // The stored text must match a member name exactly, because this overload is
            // case-sensitive. Anything that fails to parse, including an empty string, yields
            // Pohoda.
            if (!Enum.TryParse(ReadValue("AccountingSystem", AccountingSystem.Pohoda.ToString()),
                    out AccountingSystem result))
            {
                return AccountingSystem.Pohoda;
            }

            return result;
        }
        // Stores the member name, which is the form the getter parses back.
        set => WriteValue("AccountingSystem", value.ToString());
    }

    /// <summary>
    /// Gets or sets the client ID for the Dravoro API configuration.
    /// </summary>
    /// <value>
    /// The client ID for the Dravoro API configuration.
    /// </value>
    public string ClientId
    {
        // With an empty default, a name missing from the newer key is also looked up in the older
        // key, so values stored there are still found.
        get => ReadValue("ClientId", "");
        set => WriteValue("ClientId", value);
    }
    
    /// <summary>
    /// Gets or sets the client secret for the Dravoro API configuration.
    /// </summary>
    /// <value>
    /// The client secret for the Dravoro API configuration.
    /// </value>
    public string ClientSecret
    {
        get => ReadValue("ClientSecret", "");
        set => WriteValue("ClientSecret", value);
    }

    /// <summary>
    /// Gets or sets the export interval in seconds.
    /// </summary>
    /// <value>
    /// The export interval in seconds.
    /// </value>
    /// <exception cref="System.ArgumentOutOfRangeException">
    /// Thrown when the interval is lower than zero.
    /// </exception>
    /// <remarks>
    /// The export interval determines the duration, in seconds, between each export.
    /// The value must be zero or greater.
    /// </remarks>
    public int ExportIntervalInSeconds
    {
        get
        {
            // The text is parsed with the current culture, and text such as "abc" gives 30. A
            // stored negative number is returned as is, because only the setter checks the range.
            if (!int.TryParse(ReadValue("ExportIntervalInSeconds", "30"), out int result))
            {
                return 30;
            }

            return result;
        }
        // The setter throws before writing, so a rejected value leaves the stored one untouched.
        set
        {
            //Allow setting to zero as it defines that the interval is turned off
            if (value < 0)
                throw new ArgumentOutOfRangeException(nameof(ExportIntervalInSeconds),
                    $"Interval cannot be lower than zero");

            WriteValue("ExportIntervalInSeconds", value.ToString());
        }
    }

    /// <summary>
    /// Gets or sets the installation directory of Pohoda.
    /// </summary>
    /// <value>
    /// The value of the Pohoda installation directory registry key.
    /// </value>
    public string PohodaInstallationDirectory
    {
        get => ReadValue("PohodaInstallationDirectory", @"C:\Program Files (x86)\STORMWARE\POHODA SQL");
        set => WriteValue("PohodaInstallationDirectory", value);
    }

    /// <summary>
    /// Gets or sets the username for accessing Pohoda.
    /// </summary>
    /// <value>
    /// The username for accessing Pohoda.
    /// </value>
    /// <remarks>
    /// The username is used for Pohoda authentication when accessing the Pohoda system.
    /// </remarks>
    public string PohodaUsername
    {
        get => ReadValue("PohodaUsername", "");
        set => WriteValue("PohodaUsername", value);
    }

    /// <summary>
    /// Gets or sets the password for the Pohoda system.
    /// </summary>
    /// <value>
    /// The password for Pohoda.
    /// </value>
    /// <remarks>
    /// The password is stored in plain text.
    /// </remarks>
    public string PohodaPassword
    {
        get => ReadValue("PohodaPassword", "");
        set => WriteValue("PohodaPassword", value);
    }

    /// <summary>
    /// Gets or sets a value indicating whether to import documents from the accounting system into Dravoro.
    /// </summary>
    /// <value>
    /// <c>true</c> if documents should be imported; otherwise, <c>false</c>.
    /// </value>
    /// <remarks>
    /// The registry value should be set to "True" if documents should be imported, and "False" if they should not be imported.
    /// </remarks>
    public bool ImportDocuments
    {
        // The comparison with "True" is exact and case-sensitive, so a stored "true" or "1" reads
        // as false. The setter writes "True" or "False", which round-trips.
        get => ReadValue("ImportDocuments", "False") == bool.TrueString;
        set => WriteValue("ImportDocuments", value.ToString());
    }

    /// <summary>
    /// Gets or sets the directory where documents are stored.
    /// </summary>
    /// <value>
    /// The directory where the documents are stored.
    /// </value>
    /// <remarks>
    /// This directory is used for storing documents.
    /// </remarks>
    public string DocumentsDirectory
    {
        get => ReadValue("DocumentsDirectory", "");
        set => WriteValue("DocumentsDirectory", value);
    }

    /// <summary>
    /// Gets or sets the SQL connection string used for database connection.
    /// </summary>
    /// <value>
    /// The SQL connection string.
    /// </value>
    public string SqlConnectionString
    {
        get => ReadValue("SqlConnectionString", "");
        set => WriteValue("SqlConnectionString", value);
    }

    /// <summary>
    /// Gets or sets the name of the SQL database for the Pohoda system.
    /// </summary>
    /// <value>
    /// The name of the SQL database for the Pohoda system.
    /// </value>
    /// <remarks>
    /// For more information, click <see href="https://www.stormware.cz/pohoda/navody/pohoda-sql-server-jmeno-databaze/">here</see>.
    /// </remarks>
    public string SqlDatabaseName
    {
        get => ReadValue("SqlDatabaseName", "");
        set => WriteValue("SqlDatabaseName", value);
    }

    /// <summary>
    /// Gets or sets the installation directory of Mrp.
    /// </summary>
    /// <value>
    /// The value of the Mrp installation directory registry key.
    /// </value>
    public string MrpInstallationDirectory
    {
        get => ReadValue("MrpInstallationDirectory", @"C:\Program Files (x86)\Mrp\Demo\MrpKS");
        set => WriteValue("MrpInstallationDirectory", value);
    }

    /// <summary>
    /// Gets or sets the IP address of the Mrp server.
    /// </summary>
    /// <value>
    /// The IP address of the Mrp server.
    /// </value>
    /// <remarks>
    /// The value of the registry key in the format "localhost/3050" or "203.0.113.44/3050".
    /// </remarks>
    public string MrpServerIPAddress
    {
        get => ReadValue("MrpServerIPAddress", @"localhost/3050");
        set => WriteValue("MrpServerIPAddress", value);
    }

    /// <summary>
    /// Gets or sets the database path of the Mrp system.
    /// </summary>
    /// <value>
    /// The value of the Mrp database path registry key.
    /// </value>
    public string MrpDatabasePath
    {
        get => ReadValue("MrpDatabasePath", @"C:\Program Files (x86)\Mrp\Demo\MrpKS\Data");
        set => WriteValue("MrpDatabasePath", value);
    }

    /// <summary>
    /// Gets or sets the username for accessing the Mrp system.
    /// </summary>
    /// <value>
    /// The username for the Mrp system.
    /// </value>
    /// <remarks>
    /// The username is used for Mrp authentication when accessing the Mrp system.
    /// </remarks>
    public string MrpUsername
    {
        get => ReadValue("MrpUsername", "");
        set => WriteValue("MrpUsername", value);
    }

    /// <summary>
    /// Gets or sets the password for the Mrp system.
    /// </summary>
    /// <value>
    /// The value of the Mrp password registry key.
    /// </value>
    public string MrpPassword
    {
        get => ReadValue("MrpPassword", "");
        set => WriteValue("MrpPassword", value);
    }


    /// <summary>
    /// Gets or sets the code of the import profile in the Mrp system.
    /// </summary>
    /// <value>
    /// The code of the import profile that is used for automatic import of white book items.
    /// </value>
    /// <remarks>
    /// The import profile is associated with automatic import settings in the Mrp system.
    /// </remarks>
    public string MrpImportProfileCode
    {
        get => ReadValue("MrpImportProfileCode", "");
        set => WriteValue("MrpImportProfileCode", value);
    }

    /// <summary>
    /// Gets or sets the Duel IS username.
    /// </summary>
    /// <value>
    /// The Duel IS username.
    /// </value>
    /// <remarks>
    /// The username is used for Duel IS authentication when accessing the Duel IS system.
    /// </remarks>
    public string DuelUsername
    {
        get => ReadValue("DuelUsername", "");
        set => WriteValue("DuelUsername", value);
    }

    /// <summary>
    /// Gets or sets the password for the Duel IS system.
    /// </summary>
    public string DuelPassword
    {
        get => ReadValue("DuelPassword", "");
        set => WriteValue("DuelPassword", value);
    }

    /// <summary>
    /// Looks in the newer key first and goes to the older key only when that gives null or an empty
    /// string. GetValue already returns the default for a missing name, so with a non-empty default
    /// the older key is reached only when the newer key holds an empty or non-string value. For
    /// example, a missing Environment returns "PROD" without reading the older key.
    /// </summary>
    private string ReadValue(string key, string defaultValue)
    {
        // The key is opened writable and created when absent, so the lookup below never has a null
        // key.
        var newKey = Registry.CurrentUser.OpenSubKey(KeyName, true);
        newKey ??= Registry.CurrentUser.CreateSubKey(KeyName, true);
        string? value = null;
        try
        {
            // The as cast turns a value of another registry type, such as a DWORD, into null,
            // which then leads to the older key.
            value = newKey.GetValue(key, defaultValue) as string;
        }
        finally
        {
            // Closed in finally, so the handle is released even when GetValue throws.
            newKey.Close();
        }
        if (string.IsNullOrEmpty(value))
        {
            // try to read from legacy subkey
            var oldKey = Registry.CurrentUser.OpenSubKey(KeyNameOld, true);
            // A missing old key is not created, and the result stays as read from the newer key.
            if (oldKey != null)
            {
                try
                {
                    // The default is passed again, so a name absent from the old key also ends up
                    // as the default.
                    value = oldKey.GetValue(key, defaultValue) as string;
                }
                finally
                {
                    oldKey.Close();
                }
            }
        }
        // Only null falls back here. An empty Environment with no old key returns "" rather than
        // "PROD".
        return value ?? defaultValue;
    }

    /// <summary>
    /// Always writes a string value to the newer key, creating the key if needed. The older key
    /// keeps any copy it had, but ReadValue no longer reaches it once the newer value is non-empty.
    /// </summary>
    private void WriteValue(string key, string value)
    {
        var newKey = Registry.CurrentUser.OpenSubKey(KeyName, true);
        newKey ??= Registry.CurrentUser.CreateSubKey(KeyName, true);

        try
        {
            newKey.SetValue(key, value);
        }
        finally
        {
            newKey.Close();
        }
    }
}

public enum AccountingSystem
{
    Pohoda,
    Mrp,
    Duel
}
