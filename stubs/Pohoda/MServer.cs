/*
 * STAND-IN mServer request handling: authorization, code-list requests and invoice import into the
 * agenda's SQLite database (table FA, numeric series in sCRady).
 */
using System.Net;
using System.Text;
using System.Xml.Linq;
using Microsoft.Data.Sqlite;

public class MServer
{
    private static readonly XNamespace Rsp = "http://www.stormware.cz/schema/version_2/response.xsd";
    private static readonly XNamespace Dat = "http://www.stormware.cz/schema/version_2/data.xsd";
    private static readonly XNamespace Lst = "http://www.stormware.cz/schema/version_2/list.xsd";
    private static readonly XNamespace Inv = "http://www.stormware.cz/schema/version_2/invoice.xsd";
    private static readonly XNamespace Typ = "http://www.stormware.cz/schema/version_2/type.xsd";
    private static readonly XNamespace Rdc = "http://www.stormware.cz/schema/version_2/documentresponse.xsd";
    private static readonly XNamespace Vat = "http://www.stormware.cz/schema/version_2/classificationVAT.xsd";

    /// <summary>The invoice type as the FA row keeps it (RelTpFak).</summary>
    private static readonly Dictionary<string, int> InvoiceTypes = new()
    {
        ["issuedProformaInvoice"] = 0, ["issuedInvoice"] = 1, ["issuedCreditNotice"] = 2, ["issuedDebitNote"] = 3, ["issuedAdvanceInvoice"] = 4,
        ["receivable"] = 5, ["penalty"] = 8, ["receivedInvoice"] = 11, ["receivedCreditNotice"] = 12, ["receivedDebitNote"] = 13,
        ["receivedAdvanceInvoice"] = 14, ["commitment"] = 15
    };

    private readonly PohodaData _data;
    private readonly PohodaInstance _instance;
    private readonly string _databasePath;

    public MServer(PohodaData data, PohodaInstance instance, string dataDirectory)
    {
        _data = data;
        _instance = instance;
        _databasePath = Path.Combine(dataDirectory, instance.Database + ".sqlite");
    }

    public (int Status, XElement Body) Handle(HttpListenerRequest request)
    {
        var authorization = request.Headers["STW-Authorization"] ?? string.Empty;
        var credentials = authorization.StartsWith("Basic ")
            ? Encoding.UTF8.GetString(Convert.FromBase64String(authorization["Basic ".Length..])).Split(':', 2)
            : Array.Empty<string>();
        if (credentials.Length != 2 || !_data.Users.Any(u => u.Name == credentials[0] && u.Password == credentials[1]))
        {
            return (401, Pack("error", new XElement(Rsp + "note", "Přihlášení uživatele se nezdařilo, chybné jméno nebo heslo.")));
        }

        var dataPack = XDocument.Load(request.InputStream).Root!;
        if (dataPack.Attribute("ico")?.Value is { Length: > 0 } ico && ico != _instance.Ico)
        {
            return (400, Pack("error", new XElement(Rsp + "note", $"IČO {ico} neodpovídá účetní jednotce {_instance.Name}.")));
        }
        var checkDuplicity = request.Headers["STW-Check-Duplicity"] == "1";
        return (200, Pack("ok", dataPack.Elements(Dat + "dataPackItem").Select(item =>
            new XElement(Rsp + "responsePackItem", new XAttribute("version", "2.0"), new XAttribute("id", item.Attribute("id")?.Value ?? string.Empty), new XAttribute("state", "ok"),
                HandleItem(item.Elements().First(), checkDuplicity)))));
    }

    private static XElement Pack(string state, params object[] content)
        => new(Rsp + "responsePack",
            new XAttribute(XNamespace.Xmlns + "rsp", Rsp), new XAttribute(XNamespace.Xmlns + "lst", Lst), new XAttribute(XNamespace.Xmlns + "inv", Inv),
            new XAttribute(XNamespace.Xmlns + "rdc", Rdc), new XAttribute(XNamespace.Xmlns + "classificationVAT", Vat),
            new XAttribute("version", "2.0"), new XAttribute("id", DateTime.Now.ToString("s")), new XAttribute("state", state),
            new XAttribute("application", "mServer"), content);

    private XElement HandleItem(XElement request, bool checkDuplicity)
    {
        if (request.Name == Lst + "listAccountingDoubleEntryRequest")
        {
            return new XElement(Lst + "listAccountingDoubleEntry", new XAttribute("version", "1.1"), new XAttribute("state", "ok"),
                _data.AccountingDoubleEntries.Select(e => new XElement(Lst + "itemAccounting",
                    new XAttribute("id", e.Id), new XAttribute("code", e.Code), new XAttribute("accounting", e.Accounting), new XAttribute("agenda", e.Agenda))));
        }
        if (request.Name == Lst + "listClassificationVATRequest")
        {
            return new XElement(Lst + "listClassificationVAT", new XAttribute("version", "2.0"), new XAttribute("state", "ok"),
                _data.ClassificationVAT.Select(c => new XElement(Lst + "classificationVAT", new XAttribute("version", "2.0"),
                    new XElement(Vat + "classificationVATHeader",
                        new XElement(Vat + "code", c.Code), new XElement(Vat + "name", c.Name), new XElement(Vat + "offer", c.Offer ? "true" : "false")))));
        }
        if (request.Name == Lst + "listNumericSeriesRequest")
        {
            return new XElement(Lst + "listNumericSeries", new XAttribute("version", "1.1"), new XAttribute("state", "ok"),
                _data.NumericSeries.Select(s => new XElement(Lst + "itemNumericSeries",
                    new XAttribute("id", s.Id), new XAttribute("code", s.Code), new XAttribute("agenda", s.Agenda), new XAttribute("name", s.Name))));
        }
        if (request.Name == Inv + "invoice")
        {
            return ImportInvoice(request, checkDuplicity);
        }
        // Any other agenda, such as stock or orders, gets an error detail here, whereas POHODA's
        // mServer imports many agendas besides invoices and code lists.
        return new XElement(Rdc + "detail", new XElement(Rdc + "state", "error"), new XElement(Rdc + "note", $"Agenda {request.Name.LocalName} není podporována."));
    }

    private XElement ImportInvoice(XElement invoice, bool checkDuplicity)
    {
        var header = invoice.Element(Inv + "invoiceHeader")!;
        var invoiceType = header.Element(Inv + "invoiceType")?.Value ?? "receivedInvoice";
        var seriesCode = header.Element(Inv + "number")?.Element(Typ + "ids")?.Value;
        var series = _data.NumericSeries.FirstOrDefault(s => s.Agenda == invoiceType && (string.IsNullOrEmpty(seriesCode) || s.Code == seriesCode));
        var partnerIco = header.Element(Inv + "partnerIdentity")?.Element(Typ + "address")?.Element(Typ + "ico")?.Value ?? string.Empty;
        var originalDocument = header.Element(Inv + "originalDocument")?.Value ?? string.Empty;

        if (series == null)
        {
            return Response("error", Detail("error", $"Číselná řada {seriesCode} pro {invoiceType} neexistuje."));
        }

        using var connection = Agenda.Open(_databasePath);
        if (checkDuplicity && Agenda.Scalar(connection, "SELECT COUNT(*) FROM FA WHERE ICO = $ico AND OriginalDocument = $original", ("$ico", partnerIco), ("$original", originalDocument)) is long count && count > 0)
        {
            return Response("error", Detail("error", $"Doklad {originalDocument} od IČO {partnerIco} již byl importován (duplicita)"));
        }

        var sequence = (long)Agenda.Scalar(connection, "SELECT COUNT(*) FROM FA WHERE RelCr = $series", ("$series", series.Id))! + 1;
        var number = $"{series.Code}{_instance.Year[^2..]}{sequence:D4}";
        var relTpFak = InvoiceTypes.TryGetValue(invoiceType, out var type) ? type : 11;
        // Only the number, invoice type, series, partner ICO and original document are stored. The
        // invoice's items, amounts, dates and texts are dropped, unlike POHODA, which imports the
        // whole document.
        Agenda.Scalar(connection, "INSERT INTO FA (Cislo, RelTpFak, RelCr, ICO, OriginalDocument) VALUES ($cislo, $type, $series, $ico, $original)",
            ("$cislo", number), ("$type", relTpFak), ("$series", series.Id), ("$ico", partnerIco), ("$original", originalDocument));
        var id = (long)Agenda.Scalar(connection, "SELECT last_insert_rowid()")!;

        return Response("ok",
            new XElement(Rdc + "producedDetails", new XElement(Rdc + "id", id), new XElement(Rdc + "number", number)),
            Detail("ok", "Doklad byl importován."));
    }

    private static XElement Detail(string state, string note)
        => new(Rdc + "importDetails", new XElement(Rdc + "detail", new XElement(Rdc + "state", state), new XElement(Rdc + "note", note)));

    private static XElement Response(string state, params object[] content)
        => new(Inv + "invoiceResponse", new XAttribute("version", "2.0"), new XAttribute("state", state), content);
}
