/*
 * STAND-IN for MRP K/S's MRPKS.exe (file version 6.63), for running the connector on this machine.
 * Run as "MRPKS.exe /C<command file>": it reads the MRPKSCmdLineData command file, checks the
 * login against MRPKS.xml in the DatabasePath folder, and for the import command IMPFAKPR1 imports
 * the received invoice at Path into the firm's store (FIRMA<FirNumber>.xml in the same folder),
 * numbering it with the firm's next number. It writes the results file named in the command file:
 * Result 1 with the imported invoice's DocumentNumber under Results, or another Result with a
 * Message.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

static class MrpStandIn
{
    static int Main(string[] args)
    {
        var commandFile = args.FirstOrDefault(a => a.StartsWith("/C"))?.Substring(2);
        if (commandFile == null || !File.Exists(commandFile))
        {
            Console.Error.WriteLine("Usage: MRPKS.exe /C<command file>");
            return 1;
        }

        var commandData = XDocument.Load(commandFile).Root!;
        var connection = commandData.Element("ConnectionInfo")!;
        var command = commandData.Element("CommandList")!.Element("Command")!;
        var (result, message, documentNumber) = Run(connection, command);

        var results = new XElement("Results", new XElement("Result", result));
        if (message != null) results.Add(new XElement("Message", message));
        if (documentNumber != null) results.Add(new XElement("FakturaPrijata", new XElement("DocumentNumber", documentNumber)));
        command.Add(results);
        commandData.Save((string)connection.Element("ResultsFileName")!);
        return 0;
    }

    private static (int Result, string? Message, string? DocumentNumber) Run(XElement connection, XElement command)
    {
        var databasePath = (string?)connection.Element("DatabasePath") ?? string.Empty;
        var dataFile = Path.Combine(databasePath, "MRPKS.xml");
        if (!File.Exists(dataFile))
        {
            return (2, $"Databáze {databasePath} nebyla nalezena.", null);
        }

        var data = XDocument.Load(dataFile).Root!;
        if (!data.Elements("User").Any(u => (string?)u.Attribute("Name") == (string?)connection.Element("UserName") && (string?)u.Attribute("Password") == (string?)connection.Element("UserPwd")))
        {
            return (3, "Chybné uživatelské jméno nebo heslo.", null);
        }

        var firmNumber = (string?)connection.Element("FirNumber");
        if (!data.Elements("Firm").Any(f => (string?)f.Attribute("Number") == firmNumber))
        {
            return (4, $"Firma {firmNumber} neexistuje.", null);
        }

        if ((string?)command.Element("CommandCode") != "IMPFAKPR1")
        {
            return (5, $"Neznámý příkaz {(string?)command.Element("CommandCode")}.", null);
        }

        if (!data.Elements("ImportProfile").Any(p => (string?)p.Attribute("Code") == (string?)command.Element("ProfCode")))
        {
            return (6, $"Importní profil {(string?)command.Element("ProfCode")} neexistuje.", null);
        }

        XElement invoice;
        try
        {
            invoice = XDocument.Load((string)command.Element("Path")!).Root!;
        }
        catch (Exception ex) when (ex is IOException || ex is System.Xml.XmlException || ex is UnauthorizedAccessException)
        {
            return (7, $"Fakturu nelze načíst: {ex.Message}", null);
        }
        if (invoice.Name != "FakturaPrijata")
        {
            return (7, $"Fakturu nelze načíst: neočekávaný element {invoice.Name}.", null);
        }

        var storeFile = Path.Combine(databasePath, $"FIRMA{firmNumber}.xml");
        var store = File.Exists(storeFile) ? XDocument.Load(storeFile).Root! : new XElement("FakturyPrijate");
        var documentNumber = $"FP{store.Elements().Count() + 1:D6}";
        invoice.SetAttributeValue("DocumentNumber", documentNumber);
        store.Add(invoice);
        store.Save(storeFile);
        return (1, null, documentNumber);
    }
}
