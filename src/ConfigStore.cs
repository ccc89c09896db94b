/*
 * Holds a fixed list of eight named settings, each a key paired with a default value of mixed
 * type: empty strings, the text "None", -1, false, and one value taken from
 * AppHelper.GetTrialKeyId.
 */
using System;
using System.Collections;
using System.Data;

internal sealed class ConfigStore
	: CachedDataSetBase
{
	private DataTable table;

	private ArrayList entries;

	internal ConfigStore()
	{
		this.entries = new ArrayList();

		// This variable is reused for every entry. ConfigEntry is a struct, so each ArrayList.Add
		// boxes a separate copy, and later assignments to x leave the entries already added
		// unchanged.
		ConfigEntry x;

		#region	tbTrialKeys
		x.Key = "Trial Keys";
		x.Value = String.Empty;
		this.entries.Add(x);
		#endregion

		#region	tbTrialKeyID
		x.Key = "Trial Key ID";
		x.Value = AppHelper.GetTrialKeyId();
		this.entries.Add(x);
		#endregion

		#region	tbRegisteredEmail
		x.Key = "Registered Email";
		x.Value = String.Empty;
		this.entries.Add(x);
		#endregion

		#region	tbLicenceKey
		x.Key = "Licence Key";
		x.Value = "None";
		this.entries.Add(x);
		#endregion

		#region	tbPPTJ
		x.Key = "PPT J";
		x.Value = String.Empty;
		this.entries.Add(x);
		#endregion

		#region	tbPPTV
		x.Key = "PPT V";
		x.Value = String.Empty;
		this.entries.Add(x);
		#endregion

		#region	tbPPTP
		x.Key = "PPT P";
		x.Value = -1;
		this.entries.Add(x);
		#endregion

		#region	tbPPTA
		x.Key = "PPT A";
		x.Value = false;
		this.entries.Add(x);
		#endregion

	}

	internal struct ConfigEntry
	{
		internal string Key;

		internal object Value;
	}
}
