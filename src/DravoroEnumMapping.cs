/*
 * Maps local enum values to Dravoro ids, grouped by a string key for each accounting system; both
 * dictionaries start empty.
 */
using System.Collections.Generic;

namespace BeldeNor;

public class DravoroEnumMapping
{
	public Dictionary<string, AccountingSystemMapping> AccountingSystems { get; set; } = new Dictionary<string, AccountingSystemMapping>();
}

public class AccountingSystemMapping
{
	public Dictionary<string, string> LocalEnumToDravoroIdMap { get; set; } = new Dictionary<string, string>();
}
