/*
 * The API models the connector reads or sends, with only the members it uses. Property names
 * travel as camelCase JSON; enums travel by name.
 */
using System.Collections.Generic;
using System.IO;

namespace DravoRo.ApiClient.Interfaces
{
    /// <summary>
    /// Names are written as they stand: with the enum converter, a JSON body gets "PohodaXml", and
    /// a query string gets the name from ToString.
    /// </summary>
    public enum ExportFormat
    {
        PohodaXml,
        MrpXml,
        DuelConnectorXml,
    }

    /// <summary>
    /// Sent in ApiCreateEnumRequest.ExportMapping by name, for example "AccountCode".
    /// </summary>
    public enum ExportMapping
    {
        AccountCode,
        BreakdownOfVat,
        Centre,
        NumberSeries,
    }

    /// <summary>
    /// Used as the key of ApiCreateFieldRequest.Caption, where System.Text.Json writes each enum
    /// key by name, as in {"Czech": "..."}.
    /// </summary>
    public enum WebLanguage
    {
        Czech,
        English,
    }

    /// <summary>
    /// A downloaded file: the whole body in Stream and every response and content header by name.
    /// </summary>
    public class FileResponse
    {
        public FileResponse(int statusCode, IReadOnlyDictionary<string, IEnumerable<string>> headers, Stream stream)
        {
            StatusCode = statusCode;
            Headers = headers;
            Stream = stream;
        }

        /// <summary>
        /// For a successful download this holds the 2xx status that was received, since failures
        /// throw before a FileResponse is built.
        /// </summary>
        public int StatusCode { get; }

        /// <summary>
        /// The client's download path builds this dictionary with case-insensitive names.
        /// </summary>
        public IReadOnlyDictionary<string, IEnumerable<string>> Headers { get; }

        public Stream Stream { get; }
    }

    /// <summary>
    /// Thrown by the API client for any status outside 2xx. StatusCode and Response let callers
    /// test the status and read the raw body without parsing the message.
    /// </summary>
    public class ApiException : System.Exception
    {
        public ApiException(string message, int statusCode, string response) : base(message)
        {
            StatusCode = statusCode;
            Response = response;
        }

        public int StatusCode { get; }

        public string Response { get; }
    }

    public class ApiTenant
    {
        /// <summary>
        /// String properties start as empty strings, so one that the JSON leaves out reads as ""
        /// rather than null.
        /// </summary>
        public string Id { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
    }

    public class ApiAccountingUnit
    {
        public string AccountingUnitId { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        /// <summary>The company identification number (ICO).</summary>
        public string? CustomerId { get; set; }
        /// <summary>The unit's id in the accounting system.</summary>
        public string? ExternalId { get; set; }
    }

    /// <summary>
    /// Has no members, so the list call posts {} as its body.
    /// </summary>
    public class ApiAccountingUnitListRequest
    {
    }

    public class ApiListResultOfApiAccountingUnit
    {
        /// <summary>
        /// If the JSON leaves out items, the list stays empty and callers can loop over it without
        /// a null check.
        /// </summary>
        public ICollection<ApiAccountingUnit> Items { get; set; } = new List<ApiAccountingUnit>();
    }

    /// <summary>
    /// Has no members, so the export id request posts {}.
    /// </summary>
    public class ApiDocumentPredefinedListRequest
    {
    }

    public class ApiExportedDocumentId
    {
        public string DocumentId { get; set; } = string.Empty;
        /// <summary>
        /// Nullable, so a document that the JSON gives no unit id keeps null.
        /// </summary>
        public string? AccountingUnitId { get; set; }
    }

    public class ApiListResultOfApiExportedDocumentId
    {
        public ICollection<ApiExportedDocumentId> Items { get; set; } = new List<ApiExportedDocumentId>();
    }

    public class ApiDocumentDetail
    {
        public string Id { get; set; } = string.Empty;
        public string? FileName { get; set; }
        public string? DocumentClass { get; set; }
        /// <summary>
        /// The client's object converter reads each field's Value. A field whose JSON is null is
        /// stored as a null entry under its key.
        /// </summary>
        public IDictionary<string, ApiDocumentField?> Fields { get; set; } = new Dictionary<string, ApiDocumentField?>();
        public ICollection<ApiDocumentAttachment> Attachments { get; set; } = new List<ApiDocumentAttachment>();
    }

    public class ApiDocumentField
    {
        /// <summary>A string, number or boolean, as the JSON holds it.</summary>
        public object? Value { get; set; }
    }

    public class ApiDocumentAttachment
    {
        public string AttachmentId { get; set; } = string.Empty;
        public string? FileName { get; set; }
    }

    public class ApiUpdateExportedDocuments
    {
        public string DocumentId { get; set; } = string.Empty;
        public string? ExportedByApplicationName { get; set; }
        /// <summary>
        /// Serialized in camelCase from the property name exactly as it is spelled here.
        /// </summary>
        public string? AccoutingProviderDocumentNumber { get; set; }
    }

    public class ApiUpdateExportFailureDocuments
    {
        public string DocumentId { get; set; } = string.Empty;
        public string? FailureReason { get; set; }
    }

    public class ApiEnumKvp
    {
        public string Key { get; set; } = string.Empty;
        public string Value { get; set; } = string.Empty;
    }

    public class ApiCreateEnumRequest
    {
        public string Name { get; set; } = string.Empty;
        public string? AccountingUnitId { get; set; }
        /// <summary>
        /// Nullable, so an enum created without a mapping sends null here.
        /// </summary>
        public ExportMapping? ExportMapping { get; set; }
        public IList<ApiEnumKvp> Values { get; set; } = new List<ApiEnumKvp>();
    }

    public class ApiUpsertEnumValuesRequest
    {
        public IList<ApiEnumKvp> Values { get; set; } = new List<ApiEnumKvp>();
    }

    public class ApiCreateFieldRequest
    {
        public string Name { get; set; } = string.Empty;
        /// <summary>
        /// A fresh dictionary by default, so a field created without captions sends {}.
        /// </summary>
        public IDictionary<WebLanguage, string> Caption { get; set; } = new Dictionary<WebLanguage, string>();
        public string? DetailGroupId { get; set; }
        public string? EnumId { get; set; }
        public string? AccountingUnitId { get; set; }
    }
}
