/*
 * Settings for the accounting program export: where its executable is installed, how to reach its
 * database, the login, and the import profile code sent with each import command.
 */
using BeldeNor.LocalFolder;

namespace BeldeNor.MRP
{
    public class MrpExportConfiguration : ExportConfigurationBase
    {
        public override string GetDisplayName() => "MRP K/S";

        public string InstallationDirectory { get; set; } = "C:\\Program Files (x86)\\Mrp\\Demo\\MrpKS";

        public string ServerIPAddress { get; set; } = "localhost/3050";

        public string DatabasePath { get; set; } = "C:\\Program Files (x86)\\Mrp\\Demo\\MrpKS\\Data";

        public string MrpUsername { get; set; } = string.Empty;

        public string MrpPassword { get; set; } = string.Empty;
        public string ImportProfileCode { get; set; } = string.Empty;
    }

}
