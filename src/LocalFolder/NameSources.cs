/*
 * Where the folder export takes the base name of its files and the name of its subfolder.
 */
namespace BeldeNor.LocalFolder
{
    public enum FileNameSource
    {
        DocumentId,
        FileName,
        SupplierIdentifier,
        BilledToIdentifier
    }

    public enum DirectoryNameSource
    {
        None,
        DocumentId,
        DocumentName,
        SupplierIdentifier,
        BilledToIdentifier
    }
}
