/*
 * Root of the server's reply: an overall state attribute plus one item per request item, each with
 * its own state and returned list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BeldeNor.Pohoda;

[XmlRoot(
    ElementName = "responsePack",
    Namespace = "http://www.stormware.cz/schema/version_2/response.xsd",
    IsNullable = false)]
public class ResponsePack
{
    [XmlAttribute("state")]
    public string State { get; set; }

    [XmlElement(
        ElementName = "responsePackItem",
        Namespace = "http://www.stormware.cz/schema/version_2/response.xsd")]
    public List<ResponsePackItem> ResponsePackItem { get; set; }
}
