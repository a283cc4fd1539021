/*
 * Calls the Dravoro REST API over the HttpClient it is given, which already carries the base
 * address and the bearer token. Only the members the connector uses are here, with the signatures
 * of IDravoRoApiClient. Bodies travel as camelCase JSON with enums by name; a response that is not
 * a success throws ApiException with its status and body. Files are read whole into memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using DravoRo.ApiClient.Interfaces;

namespace DravoRo.ApiClient
{
    public class DravoRoApiClient
    {
        /// <summary>
        /// Responses bind property names in any letter case. The converter registered for object
        /// decides how every object-typed value is read, such as ApiDocumentField.Value.
        /// </summary>
        private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            PropertyNameCaseInsensitive = true,
            Converters = { new JsonStringEnumConverter(), new PrimitiveObjectConverter() }
        };

        /// <summary>
        /// The client is only used here and never disposed, so the caller keeps its lifetime.
        /// </summary>
        private readonly HttpClient _httpClient;

        public DravoRoApiClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public Task<ApiTenant> Tenant_GetCurrentTenantAsync()
            => SendAsync<ApiTenant>(HttpMethod.Get, "api/v1/tenant", null);

        public Task<ApiListResultOfApiAccountingUnit> AccountingUnit_ListAccountingUnitsAsync(ApiAccountingUnitListRequest request)
            => SendAsync<ApiListResultOfApiAccountingUnit>(HttpMethod.Post, "api/v1/accountingunits/list", request);

        public Task<ApiListResultOfApiExportedDocumentId> Documents_ListDocumentIdsForExportAsync(ApiDocumentPredefinedListRequest model)
            => SendAsync<ApiListResultOfApiExportedDocumentId>(HttpMethod.Post, "api/v1/documents/export/ids", model);

        /// <summary>
        /// Nullable bools are formatted by ToString, so true becomes "isExternalId=True" and null
        /// leaves the value empty. A null culture is sent as an empty parameter.
        /// </summary>
        public Task<ApiDocumentDetail> DocumentSingle_GetDocumentAsync(string documentId, bool? isExternalId, bool? detailSettings, string culture)
            => SendAsync<ApiDocumentDetail>(HttpMethod.Get, $"api/v1/documents/{Uri.EscapeDataString(documentId)}?isExternalId={isExternalId}&detailSettings={detailSettings}&culture={Uri.EscapeDataString(culture ?? string.Empty)}", null);

        public Task<FileResponse> DocumentsFile_DownloadFileAsync(string documentId)
            => DownloadAsync($"api/v1/documents/{Uri.EscapeDataString(documentId)}/file");

        /// <summary>
        /// The enum goes into the query by name, as in "exportFormat=PohodaXml"; a null format
        /// sends "exportFormat=" with no value.
        /// </summary>
        public Task<FileResponse> DocumentsFile_DownloadExportedFileAsync(string documentId, ExportFormat? exportFormat)
            => DownloadAsync($"api/v1/documents/{Uri.EscapeDataString(documentId)}/export?exportFormat={exportFormat}");

        public Task<FileResponse> DocumentsAttachment_DownloadAttachmentAsync(string documentId, string attachmentId)
            => DownloadAsync($"api/v1/documents/{Uri.EscapeDataString(documentId)}/attachments/{Uri.EscapeDataString(attachmentId)}");

        /// <summary>
        /// The response body, if there is one, is parsed as object and discarded. Only a failure
        /// status matters to the caller.
        /// </summary>
        public Task DocumentsExport_MarkDocumentsAsExportedAsync(IList<ApiUpdateExportedDocuments> documents)
            => SendAsync<object>(HttpMethod.Post, "api/v1/documents/export/exported", documents);

        public Task DocumentsExport_MarkDocumentsAsExportFailureAsync(IList<ApiUpdateExportFailureDocuments> documents)
            => SendAsync<object>(HttpMethod.Post, "api/v1/documents/export/failure", documents);

        /// <summary>
        /// The body must be a JSON string such as "\"id\""; an empty body returns null.
        /// </summary>
        public Task<string> Enums_CreateEnumAsync(ApiCreateEnumRequest request)
            => SendAsync<string>(HttpMethod.Post, "api/v1/enums", request);

        public Task Enums_UpsertEnumAsync(string id, ApiUpsertEnumValuesRequest request)
            => SendAsync<object>(HttpMethod.Put, $"api/v1/enums/{Uri.EscapeDataString(id)}/values", request);

        public Task DocumentTypes_CreateFieldAsync(string documentType, ApiCreateFieldRequest create)
            => SendAsync<object>(HttpMethod.Post, $"api/v1/documenttypes/{Uri.EscapeDataString(documentType)}/fields", create);

        /// <summary>
        /// With a null body, no content is attached, so GET requests go out without a payload.
        /// </summary>
        private async Task<T> SendAsync<T>(HttpMethod method, string url, object? body)
        {
            using var request = new HttpRequestMessage(method, url);
            if (body != null)
            {
                request.Content = new StringContent(JsonSerializer.Serialize(body, JsonOptions), Encoding.UTF8, "application/json");
            }
            using var response = await _httpClient.SendAsync(request);
            // The body is read before the status check so that ApiException can carry it on
            // failure.
            var content = await response.Content.ReadAsStringAsync();
            EnsureSuccess(response, content);
            // An empty body yields default(T), which is null for the reference types used here.
            // Any other body is deserialized with the shared options.
            return string.IsNullOrEmpty(content) ? default! : JsonSerializer.Deserialize<T>(content, JsonOptions)!;
        }

        private async Task<FileResponse> DownloadAsync(string url)
        {
            using var response = await _httpClient.GetAsync(url);
            // On failure, the body is read as text only to build the exception, so no stream is
            // returned.
            if (!response.IsSuccessStatusCode)
            {
                EnsureSuccess(response, await response.Content.ReadAsStringAsync());
            }
            // The bytes are copied into a MemoryStream positioned at 0, so the file stays readable
            // after the response is disposed when the method ends.
            var stream = new MemoryStream(await response.Content.ReadAsByteArrayAsync());
            // Response and content headers are merged into one dictionary that matches names
            // case-insensitively, so "content-type" finds "Content-Type".
            var headers = response.Headers.Concat(response.Content.Headers)
                .ToDictionary(h => h.Key, h => h.Value, StringComparer.OrdinalIgnoreCase);
            return new FileResponse((int)response.StatusCode, headers, stream);
        }

        private static void EnsureSuccess(HttpResponseMessage response, string content)
        {
            if (!response.IsSuccessStatusCode)
            {
                // Both the numeric status, for example 404, and the raw body go into the message
                // and into the exception's properties.
                throw new ApiException($"The HTTP status code of the response was not expected ({(int)response.StatusCode}): {content}", (int)response.StatusCode, content);
            }
        }

        /// <summary>
        /// Reads JSON strings, numbers and booleans into string, double and bool, so that a field
        /// value can be tested with "as string"; anything else stays a JsonElement.
        /// </summary>
        private class PrimitiveObjectConverter : JsonConverter<object>
        {
            /// <summary>
            /// A JSON number 12 is read as the double 12.0, and "abc" as a string. Objects and
            /// arrays become a JsonElement that Clone copies out of the parsed document. The
            /// serializer itself turns a JSON null into null.
            /// </summary>
            public override object? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
                => reader.TokenType switch
                {
                    JsonTokenType.String => reader.GetString(),
                    JsonTokenType.Number => reader.GetDouble(),
                    JsonTokenType.True => true,
                    JsonTokenType.False => false,
                    _ => JsonDocument.ParseValue(ref reader).RootElement.Clone()
                };

            /// <summary>
            /// Serializing by the runtime type writes a boxed double or string as a plain JSON
            /// value again.
            /// </summary>
            public override void Write(Utf8JsonWriter writer, object value, JsonSerializerOptions options)
                => JsonSerializer.Serialize(writer, value, value.GetType(), options);
        }
    }
}
