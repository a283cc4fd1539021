/*
 * Drives POHODA's mServer instances: lists them, starts and stops one, waits for it and imports a
 * document through it.
 */
using FileResponse = DravoRo.ApiClient.Interfaces.FileResponse;

namespace BeldeNor.Pohoda;

public interface IPohodaMServerController
{
    MServerConfiguration QueryPohodaConfiguration(PohodaExportConfiguration exportConfiguration);
    Uri StartServer(MServerInstance mServer, PohodaExportConfiguration exportConfiguration);
    void StopServer(MServerInstance mServer, PohodaExportConfiguration exportConfiguration);
    Task WaitForHttpServer(Uri serverUri);
    Task<string> ExportDocument(FileResponse document, Uri serverUri, PohodaExportConfiguration exportConfiguration);
}
