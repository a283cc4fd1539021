/*
 * Imports one downloaded document into DUEL and returns its document number.
 */
using DravoRo.ApiClient.Interfaces;

namespace BeldeNor.Duel
{
    public interface IDuelController
    {
        string ExportDocument(string documentId, FileResponse document, Guid firmaId, DuelExportConfiguration exportConfiguration);
    }
}
