/*
 * Settings the exporter uses for the local accounting installation, plus the XML shape of the
 * mServer configuration it queries. Each configured instance has a name, a running flag, a company
 * with ICO and year, and URIs. The connector matches documents to instances by that ICO.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace BeldeNor.Pohoda;

public class PohodaExportConfiguration : ExportConfigurationBase
{
    public bool ImportDocuments { get; set; }

    public bool CheckForDuplicates { get; set; }

    public override string GetDisplayName()
    {
        return "POHODA";
    }
    
    public string InstallationDirectory { get; set; } = @"C:\Program Files (x86)\STORMWARE\POHODA SQL";

    public string PohodaUsername { get; set; } = string.Empty;

    public string PohodaPassword { get; set; } = string.Empty;

    public string DocumentsDirectory { get; set; } = string.Empty;

    public string SqlConnectionString { get; set; } = string.Empty;

    public string SqlDatabaseName { get; set; } = string.Empty;
}

[XmlRoot("mServer")]
public class MServerConfiguration
{
    [XmlElement("instance")]
    public List<MServerInstance> Instances { get; set; }

    /// <summary>
    /// Serializes the object back to XML with its own type's serializer, giving a text dump of the
    /// whole configuration.
    /// </summary>
    public override string ToString()
    {
        using (StringWriter writer = new StringWriter())
        {
            var serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(writer, this);
            return writer.ToString();
        }
    }
}

public class MServerInstance
{
    [XmlElement("name")]
    public string Name { get; set; }

    [XmlElement("running")]
    public bool Running { get; set; }

    [XmlElement("company")]
    public MServerCompany Company { get; set; }


    /// <summary>
    /// Two shapes are read here: repeated URIs elements that each wrap a URI, and a single URI
    /// element directly on the instance.
    /// </summary>
    [XmlElement("URIs")]
    public List<MServerUri> Uris { get; set; }

    [XmlElement("URI")]
    public string Uri { get; set; }

    public override string ToString()
    {
        // Null-conditional access lets an instance without a company element still be formatted.
        return $"mServer (Name={this.Name}, ICO={this.Company?.ICO}, Year={this.Company?.Year})";
    }
}

public class MServerCompany
{
    [XmlElement("ico")]
    public string ICO { get; set; }

    [XmlElement("year")]
    public string Year { get; set; }
}

public class MServerUri
{
    [XmlElement("URI")]
    public string Uri { get; set; }
}
