/*
 * Imports one exported invoice XML into the local accounting program by driving its executable
 * through files in the temp folder. ExportDocument copies the downloaded stream to a source file
 * and wraps its path in a single import command. RunCommand writes that command and the connection
 * settings to a command file, starts the executable on it, waits for it to exit, and reads back
 * the results file, which uses the same XML shape. The first command's Results gives the
 * accounting document number. StartMrpProcess runs nothing unless CheckMrpVersion finds the
 * executable and its file version is at least RequiredVersion.
 */
using Microsoft.Extensions.Logging;
using BeldeNor.Duel;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Xml.Serialization;

namespace BeldeNor.MRP
{
    public class MrpController : IMrpController
    {
        public const string MrpExecutable = "MRPKS.exe";
        private const string ImportFakturyCode = "IMPFAKPR1"; // Agenda code for importing received invoices
        private const int WaitForExitIntervalInMs = 120000; // Time to wait for the completion of process in milliseconds

        private readonly ILogger<MrpController> _logger;
        private readonly Version RequiredVersion = new Version("6.63"); // The minimum required version of MRP to import documents using XML
        public MrpController(ILogger<MrpController> logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Returns the accounting document number or throws. Each thrown message becomes the
        /// failure reason that the connectors send to the API.
        /// </summary>
        public string ExportDocument(string documentId, DravoRo.ApiClient.Interfaces.FileResponse document, int firmaId, MrpExportConfiguration exportConfiguration)
        {
            // CreateTempFile has already deleted any older file at this path, so the new file
            // holds only the copied stream.
            var sourceFilePath = CreateTempFile("dravoro_import.xml");
            using (var fs = new FileStream(sourceFilePath, FileMode.OpenOrCreate))
            {
                document.Stream.CopyTo(fs);
            }
            var command = new MrpCommand()
            {
                CommandCode = ImportFakturyCode,
                ProfCode = exportConfiguration.ImportProfileCode,
                Path = sourceFilePath
            };
            // Null means the results file had no Command entry, or that entry had no Results
            // element.
            var result = RunCommand(command, firmaId, exportConfiguration);
            if (result == null)
            {
                throw new InvalidOperationException("Results file is empty");
            }
            if (result.Result == 1)
            { // success
                // Data holds an element under Results that has no mapped property. Because the
                // XPath starts with //, it searches the node's whole owner document, at any depth,
                // for elements named DocumentNumber.
                var nodes = result.Data.SelectNodes($"//{nameof(MrpFakturaPrijata.DocumentNumber)}");

                // Exactly one match is accepted: no match throws, and so do two or more.
                if (nodes == null || nodes.Count == 0)
                {
                    throw new InvalidOperationException("MRP returned export file but there is no document number in the response.");
                }
                else if (nodes.Count > 1)
                {
                    throw new InvalidOperationException("MRP returned export file but there are multiple results with the same UUID.");
                }
                else
                {
                    return nodes![0]!.InnerText!;
                }
            }
            else
            {
                throw new InvalidOperationException($"MRP vrátilo kód {result.Result}: {result.Message}");
            }
        }

        /// <summary>
        /// The results file is read with the same serializer, because the program writes back the
        /// MrpCmdLineData shape with Results filled in. ResultsFileName tells the program where to
        /// write that file. The path is cleared first, so a result left from an earlier run cannot
        /// be read as this one.
        /// </summary>
        private MrpResult? RunCommand(MrpCommand command, int firmaId, MrpExportConfiguration exportConfiguration)
        {
            var commandFilePath = CreateTempFile("dravoro_command.xml");
            var resultsFilePath = CreateTempFile("dravoro_results.xml");

            var serializer = new XmlSerializer(typeof(MrpCmdLineData));

            var data = new MrpCmdLineData()
            {
                ConnectionInfo = new MrpConnectionInfo()
                {
                    ServerIPAddress = exportConfiguration.ServerIPAddress,
                    DatabasePath = exportConfiguration.DatabasePath,
                    UserName = exportConfiguration.MrpUsername,
                    UserPwd = exportConfiguration.MrpPassword,
                    FirNumber = firmaId,
                    ResultsFileName = resultsFilePath
                },
                CommandList = new()
                {
                    command
                }
            };
            using (var fs = new FileStream(commandFilePath, FileMode.OpenOrCreate))
            {
                serializer.Serialize(fs, data);
            }
            // The argument is /C joined directly to the command file path, all inside one pair of
            // quotes, for example "/C<temp>\dravoro_command.xml".
            using var process = StartMrpProcess("\"/C" + commandFilePath + "\"", exportConfiguration);
            // WaitForExit returns false if the process has not exited after 120 seconds; the
            // process is then killed, so it holds the temp files no longer, and the call throws.
            if (!process.WaitForExit(WaitForExitIntervalInMs))
            {
                process.Kill();
                throw new InvalidOperationException($"The {MrpExecutable} process failed to complete in {WaitForExitIntervalInMs}ms.");
            }

            if (!File.Exists(resultsFilePath))
            {
                throw new InvalidOperationException("Results file was not created.");
            }

            using (var fs = new FileStream(resultsFilePath, FileMode.Open))
            {
                var result = serializer.Deserialize(fs) as MrpCmdLineData;
                // Only the first command's Results is used, which matches the single command that
                // was sent.
                return result?.CommandList?.FirstOrDefault()?.Results;
            }
        }

        /// <summary>
        /// Only builds a fixed path in the user's temp folder and deletes any file already there.
        /// The caller's FileStream creates the new file.
        /// </summary>
        private static string CreateTempFile(string fileName)
        {
            var filePath = Path.Combine(Path.GetTempPath(), fileName);
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            return filePath;
        }

        /// <summary>
        /// The program starts in its own minimized window and its output is not captured, so all
        /// feedback comes through the results file.
        /// </summary>
        private Process StartMrpProcess(string arguments, MrpExportConfiguration exportConfiguration)
        {
            var execPath = CheckMrpVersion(exportConfiguration);
            _logger.LogDebug($"Running {execPath} {arguments}");
            return Process.Start(new ProcessStartInfo
            {
                FileName = execPath,
                Arguments = arguments,
                UseShellExecute = true,
                WindowStyle = ProcessWindowStyle.Minimized
            })!;
        }
        private string CheckMrpVersion(MrpExportConfiguration exportConfiguration)
        {

            var installationPath = exportConfiguration.InstallationDirectory;
            var execPath = Path.Combine(installationPath, MrpExecutable);
            if (!File.Exists(execPath))
                throw new InvalidOperationException("MRPKS.exe not found in " + installationPath);

            var fvi = FileVersionInfo.GetVersionInfo(execPath);
            if (new Version(fvi.FileVersion) < RequiredVersion)
            {
                throw new InvalidOperationException($"MRP is version {fvi.FileVersion}, but version {RequiredVersion} is required.");
            }
            else
            {
                return execPath;
            }
        }
    }
}
