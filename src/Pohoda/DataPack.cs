/*
 * Root element of a request sent to an mServer instance: a versioned envelope with identifying
 * attributes, namespace prefixes and a list of items, each asking for one kind of list. The
 * constructor fills in the namespace declarations and the application name, so a newly created
 * instance serializes with the dat and lst prefixes that the item elements use.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BeldeNor.Pohoda;

[XmlRoot(
    ElementName = "dataPack",
    Namespace = "http://www.stormware.cz/schema/version_2/data.xsd",
    IsNullable = false)]
public class DataPack : VersionElement
{
    public DataPack()
    {
        this.Dat = "http://www.stormware.cz/schema/version_2/data.xsd";
        this.Lst = "http://www.stormware.cz/schema/version_2/list.xsd";
        this.Application = "Dravoro";
        this.Note = "";
    }

    [XmlAttribute(AttributeName = "id", Namespace = "")]
    public string Id { get; set; } = "DP001";

    [XmlElement(
        ElementName = "dataPackItem",
        Namespace = "http://www.stormware.cz/schema/version_2/data.xsd")]
    public List<DataPackItem> DataPackItem { get; set; }

    /// <summary>
    /// Attributes in the xmlns namespace are written as the dat and lst prefix declarations, not as
    /// ordinary attributes.
    /// </summary>
    [XmlAttribute(
        AttributeName = "dat",
        Namespace = "http://www.w3.org/2000/xmlns/")]
    public string Dat { get; set; }

    [XmlAttribute(
        AttributeName = "lst",
        Namespace = "http://www.w3.org/2000/xmlns/")]
    public string Lst { get; set; }

    public string Vch { get; set; }

    [XmlAttribute(AttributeName = "ico", Namespace = "")]
    public string Ico { get; set; }

    [XmlAttribute(AttributeName = "key", Namespace = "")]
    public string Key { get; set; }

    [XmlAttribute(AttributeName = "application", Namespace = "")]
    public string Application { get; set; }

    [XmlAttribute(AttributeName = "note", Namespace = "")]
    public string Note { get; set; }
}
