/*
 * A reply item and the lists it can carry, which mirror the request kinds: accounting entries, VAT
 * classifications and numeric series. Only the list matching the request is expected, and the
 * others stay null after deserialization. Accounting entries and numeric series are read from
 * attributes. VAT classifications are read from child elements of a header that sits in a separate
 * schema namespace.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BeldeNor.Pohoda;

public class ResponsePackItem
{
    [XmlAttribute("state")]
    public string State { get; set; }

    [XmlElement(
        ElementName = "listAccountingDoubleEntry",
        Namespace = "http://www.stormware.cz/schema/version_2/list.xsd")]
    public ListAccountingDoubleEntry ListAccountingDoubleEntry { get; set; }

    [XmlElement(
        ElementName = "listClassificationVAT",
        Namespace = "http://www.stormware.cz/schema/version_2/list.xsd")]
    public ListClassificationVAT ListClassificationVAT { get; set; }

    [XmlElement(
        ElementName = "listNumericSeries",
        Namespace = "http://www.stormware.cz/schema/version_2/list.xsd")]
    public ListNumericSeries ListNumericSeries { get; set; }
}

public class ListAccountingDoubleEntry
{
    [XmlElement(ElementName = "itemAccounting", Namespace = "http://www.stormware.cz/schema/version_2/list.xsd")]
    public List<ItemAccounting> ItemAccounting { get; set; }
}

public class ItemAccounting
{
    /// <summary>
    /// Parsed as an integer, so a non-numeric id makes deserialization of the whole reply fail.
    /// </summary>
    [XmlAttribute(AttributeName = "id")]
    public int Id { get; set; }

    [XmlAttribute(AttributeName = "code")]
    public string Code { get; set; }

    [XmlAttribute(AttributeName = "accounting")]
    public string Accounting { get; set; }

    [XmlAttribute(AttributeName = "agenda")]
    public string Agenda { get; set; }
}

public class ListClassificationVAT
{
    [XmlElement(ElementName = "classificationVAT", Namespace = "http://www.stormware.cz/schema/version_2/list.xsd")]
    public List<ClassificationVAT> ClassificationVAT { get; set; }
}

public class ClassificationVAT
{
    /// <summary>
    /// The header is in the classificationVAT schema namespace, unlike the list wrapper above it,
    /// and it is read only when both namespaces match.
    /// </summary>
    [XmlElement(ElementName = "classificationVATHeader", Namespace = "http://www.stormware.cz/schema/version_2/classificationVAT.xsd")]
    public ClassificationVATHeader ClassificationVATHeader { get; set; }
}

public class ClassificationVATHeader
{
    [XmlElement(ElementName = "code", Namespace = "http://www.stormware.cz/schema/version_2/classificationVAT.xsd")]
    public string Code { get; set; }

    [XmlElement(ElementName = "name", Namespace = "http://www.stormware.cz/schema/version_2/classificationVAT.xsd")]
    public string Name { get; set; }

    /// <summary>
    /// Read as an XML boolean, so true, false, 1 and 0 are accepted.
    /// </summary>
    [XmlElement(ElementName = "offer", Namespace = "http://www.stormware.cz/schema/version_2/classificationVAT.xsd")]
    public bool Offer { get; set; }
}

public class ListNumericSeries
{
    [XmlElement(ElementName = "itemNumericSeries", Namespace = "http://www.stormware.cz/schema/version_2/list.xsd")]
    public List<ItemNumericSeries> ItemNumericSeries { get; set; }
}

public class ItemNumericSeries
{
    /// <summary>
    /// The same integer rule applies as for the accounting entry id.
    /// </summary>
    [XmlAttribute(AttributeName = "id")]
    public int Id { get; set; }

    [XmlAttribute(AttributeName = "code")]
    public string Code { get; set; }

    [XmlAttribute(AttributeName = "agenda")]
    public string Agenda { get; set; }

    [XmlAttribute(AttributeName = "name")]
    public string Name { get; set; }
}
