/*
 * STAND-IN rendering of the Dravoro export formats from a document's fields: document_number,
 * variable_symbol, issue_date, due_date, description, total_amount, issued_by_name,
 * issued_by_id_sm and, for POHODA, invoice_type and cislena_rada (the numeric series).
 */
using System.Globalization;
using System.Text;
using System.Xml.Linq;

namespace DravoroService;

public static class ExportRenderer
{
    public static readonly Encoding Windows1250 = CodePagesEncodingProvider.Instance.GetEncoding(1250)!;

    private static readonly XNamespace Dat = "http://www.stormware.cz/schema/version_2/data.xsd";
    private static readonly XNamespace Inv = "http://www.stormware.cz/schema/version_2/invoice.xsd";
    private static readonly XNamespace Typ = "http://www.stormware.cz/schema/version_2/type.xsd";

    private static string Field(ServiceDocument document, string name)
        => document.Fields.TryGetValue(name, out var value) && value != null ? value.ToString() : string.Empty;

    /// <summary>A POHODA dataPack with one invoice, declared in windows-1250.</summary>
    public static string PohodaXml(ServiceDocument document, ServiceAccountingUnit unit)
    {
        var invoiceType = Field(document, "invoice_type");
        var pack = new XElement(Dat + "dataPack",
            new XAttribute(XNamespace.Xmlns + "dat", Dat), new XAttribute(XNamespace.Xmlns + "inv", Inv), new XAttribute(XNamespace.Xmlns + "typ", Typ),
            new XAttribute("version", "2.0"), new XAttribute("id", document.Id), new XAttribute("ico", unit.CustomerId ?? string.Empty),
            new XAttribute("application", "Dravoro"), new XAttribute("note", document.FileName),
            new XElement(Dat + "dataPackItem", new XAttribute("version", "2.0"), new XAttribute("id", document.Id),
                new XElement(Inv + "invoice", new XAttribute("version", "2.0"),
                    new XElement(Inv + "invoiceHeader",
                        new XElement(Inv + "invoiceType", invoiceType.Length > 0 ? invoiceType : "receivedInvoice"),
                        new XElement(Inv + "number", new XElement(Typ + "ids", Field(document, "cislena_rada"))),
                        new XElement(Inv + "symVar", Field(document, "variable_symbol")),
                        new XElement(Inv + "originalDocument", Field(document, "document_number")),
                        new XElement(Inv + "date", Field(document, "issue_date")),
                        new XElement(Inv + "dateDue", Field(document, "due_date")),
                        new XElement(Inv + "text", Field(document, "description")),
                        new XElement(Inv + "partnerIdentity",
                            new XElement(Typ + "address",
                                new XElement(Typ + "company", Field(document, "issued_by_name")),
                                new XElement(Typ + "ico", Field(document, "issued_by_id_sm"))))),
                    new XElement(Inv + "invoiceSummary",
                        new XElement(Inv + "homeCurrency", new XElement(Typ + "priceNone", Field(document, "total_amount")))))));
        return new XDeclaration("1.0", "Windows-1250", null) + Environment.NewLine + pack;
    }

    /// <summary>A received invoice for MRP K/S.</summary>
    public static string MrpXml(ServiceDocument document)
    {
        return new XDocument(new XDeclaration("1.0", "utf-8", null),
            new XElement("FakturaPrijata",
                new XElement("CisloDokladu", Field(document, "document_number")),
                new XElement("VariabilniSymbol", Field(document, "variable_symbol")),
                new XElement("DatumVystaveni", Field(document, "issue_date")),
                new XElement("DatumSplatnosti", Field(document, "due_date")),
                new XElement("Popis", Field(document, "description")),
                new XElement("Castka", Field(document, "total_amount")),
                new XElement("Dodavatel",
                    new XElement("Nazev", Field(document, "issued_by_name")),
                    new XElement("ICO", Field(document, "issued_by_id_sm"))))).ToString();
    }

    /// <summary>The DUEL document model with one invoice (Fakturace) and one item.</summary>
    public static string DuelConnectorXml(ServiceDocument document)
    {
        static XElement Property(string name, string value) =>
            new("DuelConnectorProperty", new XElement("PropertyName", name), new XElement("StringValue", value));
        static XElement Strings(string name, params string[] values) =>
            new(name, values.Select(v => new XElement("string", v)));

        var date = DateTime.TryParse(Field(document, "issue_date"), CultureInfo.InvariantCulture, out var issueDate) ? issueDate.ToString("dd.MM.yyyy") : string.Empty;
        return new XDocument(new XDeclaration("1.0", "utf-8", null),
            new XElement("DuelConnectorDocumentModel",
                new XElement("Fakturace",
                    new XElement("DodavatelProperties", Property("NAZEV", Field(document, "issued_by_name")), Property("ICO", Field(document, "issued_by_id_sm"))),
                    Strings("DodavatelDefaults", "UID"),
                    Strings("DodavatelLookupFilter", "ICO", "=", Field(document, "issued_by_id_sm")),
                    new XElement("FakturaceProperties",
                        Property("VARIABILNI_SYMBOL", Field(document, "variable_symbol")),
                        Property("TEXT", Field(document, "description")),
                        new XElement("DuelConnectorProperty", new XElement("PropertyName", "DATUM_VYSTAVENI"), new XElement("DateValue", date))),
                    Strings("FakturaceDefaults", "UID", "PAR_ZNAK"),
                    new XElement("FakturacePolozkaProperties",
                        new XElement("Polozka",
                            Property("TEXT", Field(document, "description")),
                            new XElement("DuelConnectorProperty", new XElement("PropertyName", "CENA"), new XElement("DecimalValue", Field(document, "total_amount"))))),
                    Strings("FakturacePolozkaDefaults", "UID")))).ToString();
    }
}
