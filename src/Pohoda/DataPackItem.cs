/*
 * Items placed inside the request envelope. Each item can carry list requests for accounting
 * entries, VAT classifications or numeric series. The serializer omits any request left null, so
 * setting one property chooses what the item asks for.
 */
using System.Xml.Serialization;

namespace BeldeNor.Pohoda;

public class DataPackItem : VersionElement
{
    [XmlAttribute(AttributeName = "id", Namespace = "")]
    public string Id { get; set; } = "DPI001";

    [XmlElement(ElementName = "listAccountingDoubleEntryRequest", Namespace = "http://www.stormware.cz/schema/version_2/list.xsd")]
    public ListAccountingDoubleEntryRequest ListAccountingDoubleEntryRequest { get; set; }

    [XmlElement(ElementName = "listClassificationVATRequest", Namespace = "http://www.stormware.cz/schema/version_2/list.xsd")]
    public ListClassificationVATRequest ListClassificationVATRequest { get; set; }

    [XmlElement(ElementName = "listNumericSeriesRequest", Namespace = "http://www.stormware.cz/schema/version_2/list.xsd")]
    public ListNumericSeriesRequest ListNumericSeriesRequest { get; set; }
}

public class ListAccountingDoubleEntryRequest
{
    /// <summary>
    /// These fixed version strings are separate attributes and do not depend on the numeric version
    /// the item inherits.
    /// </summary>
    [XmlAttribute(AttributeName = "version")]
    public string Version { get; set; } = "1.1";
}
public class ListClassificationVATRequest
{
    [XmlAttribute(AttributeName = "version")]
    public string Version { get; set; } = "2.0";

    [XmlAttribute(AttributeName = "classificationVATVersion")]
    public string ClassificationVATVersion { get; set; } = "2.0";

    /// <summary>
    /// Created by default, so a classification request always serializes with its empty inner
    /// element.
    /// </summary>
    [XmlElement(ElementName = "requestClassificationVAT", Namespace = "http://www.stormware.cz/schema/version_2/list.xsd")]
    public RequestClassificationVAT RequestClassificationVAT { get; set; } = new RequestClassificationVAT();
}

/// <summary>
/// Has no members and serializes as an empty element.
/// </summary>
public class RequestClassificationVAT
{

}

public class ListNumericSeriesRequest
{
    [XmlAttribute(AttributeName = "version")]
    public string Version { get; set; } = "1.1";
}
