/*
 * STAND-IN data of POHODA (pohoda.json) and its databases (SQLite files): the system database
 * with the instances' agendas in HttpServer, and per agenda FA (invoices), sCRady (numeric
 * series), sKonfig (the settings blob with the documents folder m_sPathDoc) and DocDirs.
 */
using System.Text;
using Microsoft.Data.Sqlite;

public class PohodaData
{
    public string SystemDatabase { get; set; } = "StwPh_sys";
    public List<PohodaUser> Users { get; set; } = new();
    public List<PohodaInstance> Instances { get; set; } = new();
    public List<AccountingDoubleEntry> AccountingDoubleEntries { get; set; } = new();
    public List<ClassificationVat> ClassificationVAT { get; set; } = new();
    public List<NumericSeries> NumericSeries { get; set; } = new();
}

public record PohodaUser(string Name, string Password);

public record PohodaInstance(string Name, string Ico, string Year, int Port, string Database, string DocumentsFolder);

public record AccountingDoubleEntry(int Id, string Code, string Accounting, string Agenda);

public record ClassificationVat(string Code, string Name, bool Offer);

public record NumericSeries(int Id, string Code, string Name, string Agenda);

public static class Agenda
{
    /// <summary>Creates the databases and their tables where they are missing.</summary>
    public static void Seed(PohodaData data, string dataDirectory)
    {
        using (var system = Open(Path.Combine(dataDirectory, data.SystemDatabase + ".sqlite")))
        {
            // Kept in key order, as SQL Server keeps a table by its clustered primary key.
            Scalar(system, "CREATE TABLE IF NOT EXISTS HttpServer (Firma TEXT PRIMARY KEY) WITHOUT ROWID");
            foreach (var instance in data.Instances)
            {
                Scalar(system, "INSERT OR IGNORE INTO HttpServer (Firma) VALUES ($firma)", ("$firma", instance.Database));
            }
        }

        foreach (var instance in data.Instances)
        {
            using var agenda = Open(Path.Combine(dataDirectory, instance.Database + ".sqlite"));
            Scalar(agenda, "CREATE TABLE IF NOT EXISTS FA (ID INTEGER PRIMARY KEY AUTOINCREMENT, Cislo TEXT, RelTpFak INTEGER, RelCr INTEGER, ICO TEXT, OriginalDocument TEXT)");
            Scalar(agenda, "CREATE TABLE IF NOT EXISTS sCRady (ID INTEGER PRIMARY KEY, IDS TEXT)");
            Scalar(agenda, "CREATE TABLE IF NOT EXISTS DocDirs (RelAgID INTEGER, RelID INTEGER, Dir TEXT)");
            Scalar(agenda, "CREATE TABLE IF NOT EXISTS sKonfig (Settings BLOB)");
            foreach (var series in data.NumericSeries)
            {
                Scalar(agenda, "INSERT OR IGNORE INTO sCRady (ID, IDS) VALUES ($id, $ids)", ("$id", series.Id), ("$ids", series.Code));
            }
            if ((long)Scalar(agenda, "SELECT COUNT(*) FROM sKonfig")! == 0)
            {
                // The folder is stored after its name, its length in the one byte before it.
                var encoding = Encoding.GetEncoding(1250);
                var settings = encoding.GetBytes("[Dokumenty]m_sPathDoc").Append((byte)instance.DocumentsFolder.Length)
                    .Concat(encoding.GetBytes(instance.DocumentsFolder + "m_bArchiv")).Append((byte)1).Append((byte)'1').ToArray();
                Scalar(agenda, "INSERT INTO sKonfig (Settings) VALUES ($settings)", ("$settings", settings));
            }
        }
    }

    public static SqliteConnection Open(string path)
    {
        var connection = new SqliteConnection($"Data Source={path}");
        connection.Open();
        return connection;
    }

    public static object? Scalar(SqliteConnection connection, string sql, params (string Name, object Value)[] parameters)
    {
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        foreach (var (name, value) in parameters)
        {
            command.Parameters.AddWithValue(name, value);
        }
        return command.ExecuteScalar();
    }
}
