/*
 * The part every export dialog shares: the accounting units of the tenant as a checked list, with
 * those the export serves checked. LoadControls fills the list from TenantSettingsContext and
 * Configuration, ValidateControls wants at least one unit checked, and SaveControls writes the
 * checked ids into Configuration.
 */
using System.ComponentModel;
using DravoRo.ApiClient.Interfaces;

namespace BeldeNor
{
    public partial class ExportHeaderControl : UserControl
    {
        public ExportHeaderControl()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ExportConfigurationBase? Configuration { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TenantSettingsContext? TenantSettingsContext { get; set; }

        public void LoadControls()
        {
            this.lstAccountingUnits.Items.Clear();
            foreach (var accountingUnit in this.TenantSettingsContext!.AccountingUnits)
            {
                var isChecked = this.Configuration!.AccountingUnitIds.Contains(accountingUnit.AccountingUnitId);
                this.lstAccountingUnits.Items.Add(new AccountingUnitItem(accountingUnit), isChecked);
            }
        }

        public bool ValidateControls()
        {
            if (this.lstAccountingUnits.CheckedItems.Count == 0)
            {
                MessageBox.Show(this, "Vyberte alespoň jednu účetní jednotku.", "Dravoro Connector", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        public void SaveControls()
        {
            this.Configuration!.AccountingUnitIds = this.GetSelectedAccountingUnitIds();
        }

        public List<string> GetSelectedAccountingUnitIds()
        {
            return this.lstAccountingUnits.CheckedItems.Cast<AccountingUnitItem>().Select(x => x.AccountingUnit.AccountingUnitId).ToList();
        }

        /// <summary>
        /// Shows a unit as "Name (IČO ...)" in the list.
        /// </summary>
        private class AccountingUnitItem
        {
            public AccountingUnitItem(ApiAccountingUnit accountingUnit)
            {
                this.AccountingUnit = accountingUnit;
            }

            public ApiAccountingUnit AccountingUnit { get; }

            public override string ToString() => $"{this.AccountingUnit.Name} (IČO {this.AccountingUnit.CustomerId})";
        }
    }
}
