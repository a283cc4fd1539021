/*
 * Imports one downloaded document into MRP K/S and returns its accounting document number.
 */
using BeldeNor.MRP;
using DravoRo.ApiClient.Interfaces;

namespace BeldeNor.Mrp
{
    public interface IMrpController
    {
        string ExportDocument(string documentId, FileResponse document, int firmaId, MrpExportConfiguration exportConfiguration);
    }
}
