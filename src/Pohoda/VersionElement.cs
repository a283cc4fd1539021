/*
 * Base for serialized request elements that carries a numeric version and writes it as a version
 * attribute, defaulting to 2.0 and always using one decimal and a dot, so 2.0 is written as "2.0".
 */
using System.Globalization;
using System.Xml.Serialization;

namespace BeldeNor.Pohoda;

public class VersionElement
{
    public VersionElement()
    {
        this.Version = 2.0;
    }

    [XmlIgnore]
    public double Version { get; set; }

    [XmlAttribute(AttributeName = "version", Namespace = "")]
    public string VersionString

    {
        get
            => this.Version.ToString(
                "N1",
                new NumberFormatInfo
                {
                    NumberDecimalSeparator = ".",
                });

        // Text that does not parse leaves the previous version in place. The dot is read as the
        // decimal separator whatever the machine's culture.
        set
        {
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var num))
            {
                this.Version = num;
            }
        }
    }
}
