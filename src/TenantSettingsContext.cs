/*
 * Holds a tenant's API client credentials and its accounting units; the unit list starts empty.
 */
using System.Collections.Generic;
using DravoRo.ApiClient.Interfaces;

namespace BeldeNor;

public class TenantSettingsContext
{
    public string? ClientId { get; set; }

    public string? ClientSecret { get; set; }

    public ICollection<ApiAccountingUnit> AccountingUnits { get; set; } = new List<ApiAccountingUnit>();
}
