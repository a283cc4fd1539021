/*
 * STAND-IN for DUEL's document model (DravoRo.CoreLib.Services.Utility.Export.Duel), the XML that
 * the DuelConnectorXml export format carries: only the members DuelController reads.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DravoRo.CoreLib.Services.Utility.Export.Duel
{
    public class DuelConnectorDocumentModel
    {
        public DuelFakturace? Fakturace { get; set; }
        public DuelZavazkyPohledavky? ZavazkyPohledavky { get; set; }
    }

    public class DuelConnectorProperty
    {
        public string PropertyName { get; set; } = string.Empty;
        public string? StringValue { get; set; }
        public string? DateValue { get; set; }
        public double? DoubleValue { get; set; }
        public decimal? DecimalValue { get; set; }
    }

    public class DuelFakturace
    {
        public List<DuelConnectorProperty> OdberatelProperties { get; set; } = new();
        public List<string> OdberatelDefaults { get; set; } = new();
        public List<string> OdberatelLookupFilter { get; set; } = new();
        public List<DuelConnectorProperty> DodavatelProperties { get; set; } = new();
        public List<string> DodavatelDefaults { get; set; } = new();
        public List<string> DodavatelLookupFilter { get; set; } = new();
        public List<DuelConnectorProperty> FakturaceProperties { get; set; } = new();
        public List<string> FakturaceDefaults { get; set; } = new();
        [XmlArrayItem("Polozka")]
        public List<List<DuelConnectorProperty>> FakturacePolozkaProperties { get; set; } = new();
        public List<string> FakturacePolozkaDefaults { get; set; } = new();
    }

    public class DuelZavazkyPohledavky
    {
        public List<DuelConnectorProperty> FirmaProperties { get; set; } = new();
        public List<string> FirmaDefaults { get; set; } = new();
        public List<string> FirmaLookupFilter { get; set; } = new();
        public List<DuelConnectorProperty> ZavazkyPohledavkyProperties { get; set; } = new();
        public List<string> ZavazkyPohledavkyDefaults { get; set; } = new();
        public List<DuelDetailTable>? DetailTables { get; set; }
    }

    public class DuelDetailTable
    {
        public string TableName { get; set; } = string.Empty;
        public List<DuelConnectorProperty> Properties { get; set; } = new();
        public List<string> Defaults { get; set; } = new();
    }
}
