/*
 * Exports one captured document into DUEL through its COM objects and reads DUEL code lists for
 * field mapping. ExportDocument deserializes the XML document model, opens a logged-in session
 * with OpenDuelSession and opens the target firm. It then hands off to SaveFakturace or
 * SaveZavazkyPohledavky, which return the number DUEL assigns. Both save paths first resolve
 * partners through CreateOrLookupAddressBook so their UIDs can be written onto the main record.
 * Each table then follows the same sequence: Append, defaults, SetProperty, Post. GetEnumsAsync
 * reuses one session across accounting units, opening each firm in turn and collecting four code
 * lists per firm through LoadDuelEnum.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using NetDuelManager;
using NetDuelProfile;
using NetDuelProfileInfo;
using DravoRo.ApiClient.Interfaces;
using DravoRo.CoreLib;
using DravoRo.CoreLib.Services.Utility.Export.Duel;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace BeldeNor.Duel
{
    public class DuelController : IDuelController, IEnumProvider
    {
        private readonly ILogger<DuelController> _logger;

        public DuelController(ILogger<DuelController> logger)
        {
            _logger = logger;
        }

        public string EnumProviderName => "DuelController";

        /// <summary>
        /// Returns the DUEL document number of the created record. The firm Guid is formatted with
        /// "B", which gives the hyphenated form in curly braces, and that string is what OpenFirm
        /// receives. A failed firm open throws InvalidOperationException, and a model with neither
        /// section throws NotSupportedException.
        /// </summary>
        public string ExportDocument(string documentId, FileResponse document, Guid firmaId, DuelExportConfiguration exportConfiguration)
        {
            var serializer = new XmlSerializer(typeof(DuelConnectorDocumentModel));
            // The stream must hold a serialized DuelConnectorDocumentModel; malformed XML makes
            // Deserialize throw before any DUEL session is opened.
            var documentModel = (DuelConnectorDocumentModel)serializer.Deserialize(document.Stream)!;

            var duelSession = OpenDuelSession(exportConfiguration);
            try
            {
                var firmId = firmaId.ToString("B");
                if (!duelSession.User.OpenFirm(firmId))
                {
                    throw new InvalidOperationException($"Failed to open firma with id '{firmId}'.");
                }

                // Fakturace is checked first, so a model carrying both sections only writes the
                // invoice.
                if (documentModel.Fakturace != null)
                {
                    return SaveFakturace(documentModel.Fakturace, duelSession);
                }

                if (documentModel.ZavazkyPohledavky != null)
                {
                    return SaveZavazkyPohledavky(documentModel.ZavazkyPohledavky, duelSession, documentId);
                }

                throw new NotSupportedException("Unsupported document type");
            }
            finally
            {
                // The session is deactivated whether the save succeeds or throws.
                duelSession.Active = false;
            }
        }

        /// <summary>
        /// Creates one invoice with its items and returns its PAR_ZNAK number. Customer and
        /// supplier are resolved before the invoice is appended because their UIDs must be written
        /// onto it before Post.
        /// </summary>
        private string SaveFakturace(DuelFakturace duelDocument, DuelSession duelSession)
        {
            string? customerUid = null;
            // A partner is resolved only when it has properties and exactly three lookup filter
            // entries, one for each argument PositionByProperty takes. Otherwise the invoice is
            // saved without that partner link.
            if (duelDocument.OdberatelProperties.Count > 0 && duelDocument.OdberatelLookupFilter.Count == 3)
            {
                customerUid = CreateOrLookupAddressBook(duelSession, duelDocument.OdberatelProperties, duelDocument.OdberatelDefaults, duelDocument.OdberatelLookupFilter);
            }

            string? supplierUid = null;
            if (duelDocument.DodavatelProperties.Count > 0 && duelDocument.DodavatelLookupFilter.Count == 3)
            {
                supplierUid = CreateOrLookupAddressBook(duelSession, duelDocument.DodavatelProperties, duelDocument.DodavatelDefaults, duelDocument.DodavatelLookupFilter);
            }

            var business = (IDuelBusiness)Activator.CreateInstance(Type.GetTypeFromProgID("DuelKancelar.DuelBusinessFakturace")!)!;
            business.Session = duelSession;
            business.Active = true;
            if (!business.Active)
            {
                throw new InvalidOperationException("Failed to activate DuelBusinessFakturace object");
            }

            var invoiceTable = business.Tables.ByName("Fakturace");
            if (!invoiceTable.Access.Append())
            {
                throw new InvalidOperationException("Failed to append Fakturace entry.");
            }

            // Defaults are applied before the explicit properties, so a non-empty value from
            // FakturaceProperties is written afterwards and replaces any default for the same
            // property.
            foreach (var defaultProperty in duelDocument.FakturaceDefaults)
            {
                invoiceTable.Command.DefaultProperty(defaultProperty);
            }

            foreach (var property in duelDocument.FakturaceProperties)
            {
                SetProperty(invoiceTable, property);
            }

            // Set after the mapped properties, so a resolved partner UID replaces any
            // ODBERATEL_UID that came in through FakturaceProperties; the same holds for
            // DODAVATEL_UID below.
            if (!string.IsNullOrEmpty(customerUid))
            {
                invoiceTable.Properties.ByName("ODBERATEL_UID").AsString = customerUid;
            }

            if (!string.IsNullOrEmpty(supplierUid))
            {
                invoiceTable.Properties.ByName("DODAVATEL_UID").AsString = supplierUid;
            }

            if (!invoiceTable.Access.Post())
            {
                throw new InvalidOperationException("Failed to create Fakturace entry.");
            }

            // UID and PAR_ZNAK are read after Post. The item rows need the UID to link to this
            // invoice, and an empty value for either aborts before any item is written.
            var invoiceUid = invoiceTable.Properties.ByName("UID").AsString;
            if (string.IsNullOrEmpty(invoiceUid))
            {
                throw new InvalidOperationException("Cannot obtain document UID.");
            }

            var documentNumber = invoiceTable.Properties.ByName("PAR_ZNAK").AsString;
            if (string.IsNullOrEmpty(documentNumber))
            {
                throw new InvalidOperationException("Cannot obtain document number.");
            }

            var itemTable = business.Tables.ByName("FakturacePolozka");
            // Each element is one item row, and an empty list leaves the invoice without items. If
            // an item fails to append or post, the exception is thrown after the invoice and
            // earlier items were already posted, and nothing in this method removes them.
            foreach (var itemProperties in duelDocument.FakturacePolozkaProperties)
            {
                if (!itemTable.Access.Append())
                {
                    throw new InvalidOperationException("Failed to append FakturacePolozka entry.");
                }

                // Links the row to its invoice before defaults and mapped properties are applied.
                itemTable.Properties.ByName("FAKTURACE_UID").AsString = invoiceUid;

                foreach (var defaultProperty in duelDocument.FakturacePolozkaDefaults)
                {
                    itemTable.Command.DefaultProperty(defaultProperty);
                }

                foreach (var property in itemProperties)
                {
                    SetProperty(itemTable, property);
                }

                if (!itemTable.Access.Post())
                {
                    throw new InvalidOperationException($"Failed to create FakturacePolozka entry for Faktura {invoiceUid}.");
                }
            }

            return documentNumber;
        }

        /// <summary>
        /// Creates one payable/receivable record plus optional detail rows and returns its number.
        /// documentId is used only in the warning logged when no number can be read.
        /// </summary>
        private string SaveZavazkyPohledavky(DuelZavazkyPohledavky duelDocument, DuelSession duelSession, string documentId)
        {
            string? firmUid = null;
            if (duelDocument.FirmaProperties.Count > 0 && duelDocument.FirmaLookupFilter.Count == 3)
            {
                firmUid = CreateOrLookupAddressBook(duelSession, duelDocument.FirmaProperties, duelDocument.FirmaDefaults, duelDocument.FirmaLookupFilter);
            }

            var business = (IDuelBusiness)Activator.CreateInstance(Type.GetTypeFromProgID("DuelUcetnictvi.DuelBusinessZavazekPohledavka")!)!;
            business.Session = duelSession;
            business.Active = true;
            if (!business.Active)
            {
                throw new InvalidOperationException("Failed to activate DuelBusinessZavazekPohledavka object");
            }

            var masterTable = business.MasterTable;
            if (!masterTable.Access.Append())
            {
                throw new InvalidOperationException("Failed to append ZavazkyPohledavky entry.");
            }

            foreach (var defaultProperty in duelDocument.ZavazkyPohledavkyDefaults)
            {
                masterTable.Command.DefaultProperty(defaultProperty);
            }

            foreach (var property in duelDocument.ZavazkyPohledavkyProperties)
            {
                SetProperty(masterTable, property);
            }

            if (!string.IsNullOrEmpty(firmUid))
            {
                masterTable.Properties.ByName("FIRMA_UID").AsString = firmUid;
            }

            // The record is posted, reopened with Edit, given its PAR_ZNAK default and posted
            // again. This means the number default is filled in on a record that is already
            // stored. Each of the three steps throws on failure.
            if (!masterTable.Access.Post())
            {
                throw new InvalidOperationException("Failed to create ZavazkyPohledavky entry.");
            }

            if (!masterTable.Access.Edit())
            {
                throw new InvalidOperationException("Failed to edit ZavazkyPohledavky entry.");
            }

            masterTable.Command.DefaultProperty("PAR_ZNAK");
            if (!masterTable.Access.Post())
            {
                throw new InvalidOperationException("Failed to create ZavazkyPohledavky entry.");
            }

            // When PAR_ZNAK is empty, the number is composed from the series abbreviation,
            // DOKLAD_CISLO and DOKLAD_POSTFIX. For example, "FP", 15 and 3 give "FP15/3".
            var documentNumber = masterTable.Properties.ByName("PAR_ZNAK")?.AsString;
            if (string.IsNullOrEmpty(documentNumber))
            {
                documentNumber = $"{masterTable.Properties.ByName("Doklad.ZKRATKA")?.AsString}{masterTable.Properties.ByName("DOKLAD_CISLO")?.AsInteger}/{masterTable.Properties.ByName("DOKLAD_POSTFIX")?.AsInteger}";
            }

            // All three parts missing leave only the slash.
            if (string.IsNullOrEmpty(documentNumber) || documentNumber == "/")
            {
                _logger.LogWarning("Cannot obtain document number in Duel for document " + documentId + ".");
                documentNumber = string.Empty;
            }

            // Each DetailTables entry appends exactly one row to the table it names, after the
            // master record has been posted twice; a null list adds nothing.
            if (duelDocument.DetailTables != null)
            {
                foreach (var detailTable in duelDocument.DetailTables)
                {
                    var table = business.Tables.ByName(detailTable.TableName);
                    if (!table.Access.Append())
                    {
                        throw new InvalidOperationException($"Failed to append {detailTable.TableName} entry.");
                    }

                    foreach (var defaultProperty in detailTable.Defaults)
                    {
                        table.Command.DefaultProperty(defaultProperty);
                    }

                    foreach (var property in detailTable.Properties)
                    {
                        SetProperty(table, property);
                    }

                    if (!table.Access.Post())
                    {
                        throw new InvalidOperationException($"Failed to create {detailTable.TableName} entry.");
                    }
                }
            }

            return documentNumber;
        }

        /// <summary>
        /// Builds the code lists the mapping UI offers for each selected accounting unit; all work
        /// runs synchronously and is wrapped in a completed Task. Each unit's ExternalId must parse
        /// as a Guid naming a DUEL firm. The first invalid id or failed firm open throws, so no
        /// list is returned for any unit.
        /// </summary>
        public Task<List<AccountingSystemEnum>> GetEnumsAsync(object exportConfigurationObject, List<ApiAccountingUnit> selectedAccountingUnits)
        {
            var exportConfiguration = (DuelExportConfiguration)exportConfigurationObject;
            var duelSession = OpenDuelSession(exportConfiguration);
            var enums = new List<AccountingSystemEnum>();

            try
            {
                foreach (var accountingUnit in selectedAccountingUnits)
                {
                    if (string.IsNullOrEmpty(accountingUnit.ExternalId) || !Guid.TryParse(accountingUnit.ExternalId, out var externalId))
                    {
                        throw new InvalidOperationException($"The accounting unit {accountingUnit.Name} (ICO={accountingUnit.CustomerId}) has invalid external id '{accountingUnit.ExternalId}', expecting a Guid.");
                    }

                    // Firms are opened one after another on the same session, so each LoadDuelEnum
                    // call below reads from the firm opened just before it.
                    var firmId = externalId.ToString("B");
                    if (!duelSession.User.OpenFirm(firmId))
                    {
                        throw new InvalidOperationException($"Failed to open firma with id '{firmId}'.");
                    }

                    // Four code lists are requested per unit, and each yields at most one
                    // AccountingSystemEnum, so a unit adds zero to four entries. The same Id appears
                    // once per unit; entries are told apart by AccountingUnitId.
                    LoadDuelEnum(duelSession, enums, accountingUnit, "DuelBase.DuelBusinessDoklad", "Doklad", ExportMapping.NumberSeries, new FieldDefinition()
                    {
                        FieldName = "doklad",
                        DetailGroupId = "invoice_type",
                        DocumentType = "czech_invoice",
                        Caption = new Dictionary<WebLanguage, string>()
                        {
                            [WebLanguage.Czech] = "Doklad",
                            [WebLanguage.English] = "Number series"
                        }
                    });
                    LoadDuelEnum(duelSession, enums, accountingUnit, "DuelBase.DuelBusinessDruhUctovani", "Druh účtování", ExportMapping.AccountCode, new FieldDefinition()
                    {
                        FieldName = "druh_uctovani",
                        DetailGroupId = "invoice_type",
                        DocumentType = "czech_invoice",
                        Caption = new Dictionary<WebLanguage, string>()
                        {
                            [WebLanguage.Czech] = "Druh účtování",
                            [WebLanguage.English] = "Account code"
                        }
                    });
                    LoadDuelEnum(duelSession, enums, accountingUnit, "DuelBase.DuelBusinessSkupinaDPH", "Skupina DPH", ExportMapping.BreakdownOfVat, new FieldDefinition()
                    {
                        FieldName = "skupina_dph",
                        DetailGroupId = "invoice_type",
                        DocumentType = "czech_invoice",
                        Caption = new Dictionary<WebLanguage, string>()
                        {
                            [WebLanguage.Czech] = "Skupina DPH",
                            [WebLanguage.English] = "VAT breakdown"
                        }
                    });
                    LoadDuelEnum(duelSession, enums, accountingUnit, "DuelBase.DuelBusinessStredisko", "Středisko", ExportMapping.Centre, new FieldDefinition()
                    {
                        FieldName = "stredisko",
                        DetailGroupId = "invoice_type",
                        DocumentType = "czech_invoice",
                        Caption = new Dictionary<WebLanguage, string>()
                        {
                            [WebLanguage.Czech] = "Středisko",
                            [WebLanguage.English] = "Centre"
                        }
                    });
                }

                return Task.FromResult(enums);
            }
            finally
            {
                // The session is deactivated also when a unit fails.
                duelSession.Active = false;
            }
        }

        /// <summary>
        /// Reads one DUEL code list into an AccountingSystemEnum and appends it to enums. A ProgID
        /// that is not registered, or a business object without a master table or movement, is
        /// logged and skipped. A table with no records adds no entry at all.
        /// </summary>
        private void LoadDuelEnum(DuelSession duelSession, List<AccountingSystemEnum> enums, ApiAccountingUnit accountingUnit, string progId, string displayName, ExportMapping enumType, FieldDefinition fieldDefinition)
        {
            var businessType = Type.GetTypeFromProgID(progId);
            var business = businessType == null ? null : (IDuelBusiness?)Activator.CreateInstance(businessType);
            if (business != null)
            {
                business.Session = duelSession;
                business.Active = true;
            }

            if (business == null || business.MasterTable == null || business.MasterTable.Movement == null)
            {
                _logger.LogInformation("Duel object " + progId + " is not found, skipping");
                return;
            }

            var masterTable = business.MasterTable;
            masterTable.Movement.First();
            var recordCount = masterTable.Movement.RecordCount;
            if (recordCount == 0)
            {
                return;
            }

            var values = new List<KeyValuePair<string, string>>();
            // Walks recordCount rows from First with Next, keeping only rows whose AKTIVNI is
            // true. The key is the row UID and the label is "ZKRATKA - NAZEV", so abbreviation
            // "S1" and name "Sklad" give "S1 - Sklad".
            for (int i = 0; i < recordCount; i++)
            {
                var uid = masterTable.Properties.ByName("UID").AsString;
                if (masterTable.Properties.ByName("AKTIVNI").AsBoolean)
                {
                    values.Add(new KeyValuePair<string, string>(uid, masterTable.Properties.ByName("ZKRATKA")?.AsString + " - " + masterTable.Properties.ByName("NAZEV")?.AsString));
                }

                masterTable.Movement.Next();
            }

            enums.Add(new AccountingSystemEnum()
            {
                Id = enumType.ToString(),
                DisplayName = accountingUnit.Name + " - " + displayName,
                AccountingUnitId = accountingUnit.AccountingUnitId,
                EnumType = enumType,
                Values = values,
                FieldDefinition = fieldDefinition
            });
        }

        /// <summary>
        /// Returns the UID of an address-book entry. If PositionByProperty finds a row matching the
        /// three filter values, that row's UID is returned and the supplied defaults and properties
        /// are not applied to it. Otherwise a new entry is built from defaults, then properties,
        /// and posted. The filter list must hold at least three items.
        /// </summary>
        private string CreateOrLookupAddressBook(DuelSession duelSession, List<DuelConnectorProperty> addressBookProperties, List<string> addressBookDefaults, List<string> addressBookLookupFilter)
        {
            var business = (IDuelBusiness)Activator.CreateInstance(Type.GetTypeFromProgID("DuelKancelar.DuelBusinessAdresarFirem")!)!;
            business.Session = duelSession;
            business.Active = true;
            if (!business.Active)
            {
                throw new InvalidOperationException("Failed to activate DuelBusinessAdresarFirem object");
            }

            var addressBookTable = business.Tables.ByName("AdresarFirem");
            if (addressBookTable.Position.PositionByProperty(addressBookLookupFilter[0], addressBookLookupFilter[1], addressBookLookupFilter[2]))
            {
                return addressBookTable.Properties.ByName("UID").AsString;
            }

            if (!addressBookTable.Access.Append())
            {
                throw new InvalidOperationException("Failed to append Adresar entry.");
            }

            foreach (var defaultProperty in addressBookDefaults)
            {
                addressBookTable.Command.DefaultProperty(defaultProperty);
            }

            foreach (var property in addressBookProperties)
            {
                SetProperty(addressBookTable, property);
            }

            if (!addressBookTable.Access.Post())
            {
                throw new InvalidOperationException("Failed to create AddressBook entry");
            }

            return addressBookTable.Properties.ByName("UID").AsString;
        }

        /// <summary>
        /// Writes one value to a named property, taking the first non-empty value in the order
        /// string, date, double, decimal. If none is set, the property is left as it is. A property
        /// name the table does not know is logged and skipped rather than thrown.
        /// </summary>
        private void SetProperty(IDuelTable duelTable, DuelConnectorProperty property)
        {
            var duelProperty = duelTable.Properties.ByName(property.PropertyName);
            if (duelProperty == null)
            {
                _logger.LogWarning("Cannot find property " + property.PropertyName + ".");
                return;
            }

            if (!string.IsNullOrEmpty(property.StringValue))
            {
                duelProperty.AsString = property.StringValue;
            }
            else if (!string.IsNullOrEmpty(property.DateValue))
            {
                // Dates must have a two-digit day and month and a four-digit year separated by
                // dots; any other shape makes ParseExact throw FormatException.
                duelProperty.AsDateTime = DateTime.ParseExact(property.DateValue, "dd.MM.yyyy", CultureInfo.InvariantCulture);
            }
            else if (property.DoubleValue.HasValue)
            {
                duelProperty.AsFloat = property.DoubleValue.Value;
            }
            else if (property.DecimalValue.HasValue)
            {
                duelProperty.AsCurrency = property.DecimalValue.Value;
            }
        }

        /// <summary>
        /// Creates and activates a new DUEL session, then logs in with the configured user name,
        /// password and computer name. The caller receives the session and opens a firm on it. A
        /// failure to activate or log in throws InvalidOperationException.
        /// </summary>
        private DuelSession OpenDuelSession(DuelExportConfiguration exportConfiguration)
        {
            DuelSession duelSession = new DuelSessionClass();
            duelSession.Active = true;
            if (!duelSession.Active)
            {
                throw new InvalidOperationException("Cannot activate DUEL session");
            }

            if (!duelSession.LoginUser(exportConfiguration.DuelUsername, exportConfiguration.DuelPassword, exportConfiguration.ComputerName, false))
            {
                throw new InvalidOperationException($"Failed to login to DUEL using username '{exportConfiguration.DuelUsername}' and computer name '{exportConfiguration.ComputerName}'.");
            }

            var profileInfo = (IDuelProfileInfo?)duelSession.Profile?.ProfileInfo;
            _logger.LogDebug($"Sucessfully logged into DUEL, using profile {profileInfo?.ProfileName} ({profileInfo?.UniqueID}).");

            // FirmID 0 or 2 only logs a warning; the session is still returned and used.
            var firmId = duelSession.User?.Firm?.FirmID;
            if (firmId == 0 || firmId == 2)
            {
                _logger.LogWarning("DUEL is not running  full version, number of records that is allowed to be created is limited!");
            }

            return duelSession;
        }
    }
}
