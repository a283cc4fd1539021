/*
 * STAND-IN for the Dravoro document service, for running the connector on this machine. It serves
 * the identity token endpoint, the API routes that DravoRoApiClient calls and the telemetry
 * ingestion, on the address given by --urls (http://127.0.0.1:5080). Its data comes from the JSON
 * file given by --seed; after every change the whole state is written to the file given by --state.
 * Every API route wants a bearer token that this service issued to a client of the seed.
 *
 *   dotnet DravoroService.dll --urls http://127.0.0.1:5080 --seed seed.json --state state.json
 */
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;
using DravoroService;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var app = builder.Build();

var jsonOptions = new JsonSerializerOptions(JsonSerializerDefaults.Web) { WriteIndented = true };
var state = JsonSerializer.Deserialize<ServiceState>(File.ReadAllText(app.Configuration["seed"]!), jsonOptions)!;
var statePath = app.Configuration["state"] ?? Path.ChangeExtension(app.Configuration["seed"]!, ".state.json");
var tokens = new HashSet<string>();
var sync = new object();

void Save() => File.WriteAllText(statePath, JsonSerializer.Serialize(state, jsonOptions));
Save();

app.Use(async (context, next) =>
{
    var path = context.Request.Path.Value ?? string.Empty;
    if (path.StartsWith("/api/v1/") && path != "/api/v1/auth/token")
    {
        var authorization = context.Request.Headers.Authorization.ToString();
        lock (sync)
        {
            if (!authorization.StartsWith("Bearer ") || !tokens.Contains(authorization["Bearer ".Length..]))
            {
                context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                return;
            }
        }
    }
    await next();
});

app.MapPost("/api/v1/auth/token", async (HttpRequest request) =>
{
    // OAuth 2.0 client-credentials requests send a form body, but this service also takes a JSON
    // object with the same keys.
    Dictionary<string, string?> parameters = request.HasFormContentType
        ? (await request.ReadFormAsync()).ToDictionary(p => p.Key, p => (string?)p.Value.ToString())
        : (await request.ReadFromJsonAsync<Dictionary<string, string?>>())!;
    if (parameters.GetValueOrDefault("grant_type") != "client_credentials")
    {
        return Results.BadRequest(new { error = "unsupported_grant_type" });
    }
    var client = state.Clients.FirstOrDefault(c => c.ClientId == parameters.GetValueOrDefault("client_id"));
    if (client == null || client.ClientSecret != parameters.GetValueOrDefault("client_secret"))
    {
        return Results.BadRequest(new { error = "invalid_client", error_description = "Invalid client credentials." });
    }
    // Tokens are kept only in memory and are never checked against expires_in 3600, so a token
    // stays valid until the process stops, and a restart rejects every token issued before it.
    var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
    lock (sync)
    {
        tokens.Add(token);
        state.IssuedTokens++;
        Save();
    }
    return Results.Json(new Dictionary<string, object> { ["access_token"] = token, ["token_type"] = "Bearer", ["expires_in"] = 3600 });
});

app.MapGet("/api/v1/tenant", () => Results.Json(state.Tenant));

app.MapPost("/api/v1/accountingunits/list", () => Results.Json(new { items = state.AccountingUnits }));

app.MapPost("/api/v1/documents/export/ids", () =>
{
    lock (sync)
    {
        return Results.Json(new
        {
            items = state.Documents.Where(d => d.ExportState == "ForExport")
                .Select(d => new { documentId = d.Id, accountingUnitId = d.AccountingUnitId })
        });
    }
});

app.MapGet("/api/v1/documents/{id}", (string id) =>
{
    var document = state.Documents.FirstOrDefault(d => d.Id == id);
    return document == null
        ? Results.NotFound()
        : Results.Json(new
        {
            id = document.Id,
            fileName = document.FileName,
            documentClass = document.DocumentClass,
            fields = document.Fields.ToDictionary(f => f.Key, f => new { value = f.Value }),
            attachments = document.Attachments.Select(a => new { attachmentId = a.AttachmentId, fileName = a.FileName })
        });
});

app.MapGet("/api/v1/documents/{id}/file", (string id, HttpResponse response) =>
{
    var document = state.Documents.FirstOrDefault(d => d.Id == id);
    return document == null ? Results.NotFound() : FileResult(response, document.FileName, Convert.FromBase64String(document.Content));
});

app.MapGet("/api/v1/documents/{id}/attachments/{attachmentId}", (string id, string attachmentId, HttpResponse response) =>
{
    var attachment = state.Documents.FirstOrDefault(d => d.Id == id)?.Attachments.FirstOrDefault(a => a.AttachmentId == attachmentId);
    return attachment == null ? Results.NotFound() : FileResult(response, attachment.FileName, Convert.FromBase64String(attachment.Content));
});

app.MapGet("/api/v1/documents/{id}/export", (string id, string exportFormat, HttpResponse response) =>
{
    var document = state.Documents.FirstOrDefault(d => d.Id == id);
    if (document == null)
    {
        return Results.NotFound();
    }
    var unit = state.AccountingUnits.First(u => u.AccountingUnitId == document.AccountingUnitId);
    var xml = exportFormat switch
    {
        "PohodaXml" => ExportRenderer.PohodaXml(document, unit),
        "MrpXml" => ExportRenderer.MrpXml(document),
        "DuelConnectorXml" => ExportRenderer.DuelConnectorXml(document),
        _ => null
    };
    if (xml == null)
    {
        return Results.BadRequest(new { error = $"Unknown export format '{exportFormat}'." });
    }
    var encoding = exportFormat == "PohodaXml" ? ExportRenderer.Windows1250 : System.Text.Encoding.UTF8;
    return FileResult(response, $"{Path.GetFileNameWithoutExtension(document.FileName)}_{exportFormat}.xml", encoding.GetBytes(xml));
});

app.MapPost("/api/v1/documents/export/exported", (List<ExportedDocument> documents) =>
    UpdateDocuments(documents.Select(d => d.DocumentId), (document, i) =>
    {
        document.ExportState = "Exported";
        document.ExportedByApplicationName = documents[i].ExportedByApplicationName;
        document.AccountingDocumentNumber = documents[i].AccoutingProviderDocumentNumber;
    }));

app.MapPost("/api/v1/documents/export/failure", (List<FailedDocument> documents) =>
    UpdateDocuments(documents.Select(d => d.DocumentId), (document, i) =>
    {
        document.ExportState = "Failed";
        document.FailureReason = documents[i].FailureReason;
    }));

app.MapPost("/api/v1/enums", (ServiceEnum request) =>
{
    lock (sync)
    {
        request.Id = Guid.NewGuid().ToString();
        state.Enums.Add(request);
        Save();
        return Results.Json(request.Id);
    }
});

app.MapPut("/api/v1/enums/{id}/values", (string id, ServiceEnum request) =>
{
    lock (sync)
    {
        var existing = state.Enums.FirstOrDefault(e => e.Id == id);
        if (existing == null)
        {
            return Results.NotFound();
        }
        existing.Values = request.Values;
        existing.Updates++;
        Save();
        return Results.NoContent();
    }
});

app.MapPost("/api/v1/documenttypes/{documentType}/fields", (string documentType, JsonObject field) =>
{
    lock (sync)
    {
        field["documentType"] = documentType;
        state.Fields.Add(field);
        Save();
        return Results.NoContent();
    }
});

// Telemetry posts are answered 200 with an empty body and are never read or stored. The
// Application Insights ingestion endpoint instead replies with JSON counts of the items it
// received and accepted, and rejects invalid items.
app.MapPost("/v2/track", () => Results.Ok());
app.MapPost("/v2.1/track", () => Results.Ok());

app.Run();

IResult UpdateDocuments(IEnumerable<string> ids, Action<ServiceDocument, int> update)
{
    lock (sync)
    {
        var documents = ids.Select(id => state.Documents.FirstOrDefault(d => d.Id == id)).ToList();
        if (documents.Any(d => d == null))
        {
            return Results.NotFound();
        }
        for (var i = 0; i < documents.Count; i++)
        {
            update(documents[i]!, i);
        }
        Save();
        return Results.NoContent();
    }
}

static IResult FileResult(HttpResponse response, string fileName, byte[] content)
{
    response.Headers.ContentDisposition = $"attachment; filename=\"{fileName}\"";
    return Results.Bytes(content, "application/octet-stream");
}
