/*
 * Imports one downloaded document into MRP K/S and returns its accounting document number.
 */
using DravoRo.ApiClient.Interfaces;

namespace BeldeNor.MRP
{
    public interface IMrpController
    {
        string ExportDocument(string documentId, FileResponse document, int firmaId, MrpExportConfiguration exportConfiguration);
    }
}
