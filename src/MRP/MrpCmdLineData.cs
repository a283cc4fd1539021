/*
 * XML shape used both for the command file written for the accounting executable and for the
 * results file it writes back, under the root MRPKSCmdLineData. The same MrpCommand type carries
 * the request (CommandCode, ProfCode, Path) on the way in. On the way back it carries Results,
 * with Result, Message and one unmapped element in Data.
 */
using System.Xml.Serialization;

namespace BeldeNor.MRP
{
    [XmlRoot("MRPKSCmdLineData")]
    public class MrpCmdLineData
    {
        public MrpConnectionInfo? ConnectionInfo { get; set; }

        /// <summary>
        /// Each list entry is serialized as a Command element inside CommandList.
        /// </summary>
        [XmlArrayItem("Command")]
        public List<MrpCommand>? CommandList { get; set; }
    }

    public class MrpConnectionInfo
    {
        public string? ServerIPAddress { get; set; }

        public string? DatabasePath { get; set; }

        public string? UserName { get; set; }

        public string? UserPwd { get; set; }

        public int FirNumber { get; set; }

        public string? ResultsFileName { get; set; }
    }

    public class MrpCommand
    {
        public string? CommandCode { get; set; }

        public string? ProfCode { get; set; }
        public string? Path { get; set; }
        public MrpFilter? Filter { get; set; }
        public MrpResult? Results { get; set; }

    }

    public class MrpFilter
    {
        public string? UUID { get; set; }
    }

    public class MrpResult
    {
        public int Result { get; set; }
        public string? Message { get; set; }

        [XmlAnyElement]
        public System.Xml.XmlNode? Data { get; set; }
    }
}
