/*
 * Settings for the folder export: which export format to download, how files and the optional
 * subfolder are named, whether the original file and attachments are saved too, and the target
 * directory, which is empty by default.
 */
using DravoRo.ApiClient.Interfaces;

namespace BeldeNor.LocalFolder
{
    public class LocalFolderExportConfiguration : ExportConfigurationBase
    {
        public ExportFormat FileFormat { get; set; }
        public FileNameSource FileNameSource { get; set; }
        public DirectoryNameSource SubfolderNameSource { get; set; }
        public bool ExportOriginalDocument { get; set; }
        public bool ExportAllAttachments { get; set; }
        public bool ExportIntoSubfolder { get; set; }

        public override string GetDisplayName() => "Složka na disku";

        public string TargetDirectory { get; set; } = string.Empty;
    }
}
