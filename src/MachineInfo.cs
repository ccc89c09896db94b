using System;
using System.Management;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

internal sealed partial class MachineInfo
{
	private static bool timedOut;

	public MachineInfo()
	{
	}

	internal static bool IsTimedOut() => MachineInfo.timedOut;

	private static bool RunWithTimeout(ThreadStart worker, int timeout, string name)
	{
		Thread thread = new Thread(worker);
		thread.IsBackground = true;
		thread.Name = StringLookup.aav(1635203806) + name;
		thread.Start();
		if (thread.Join(timeout))
		{
			return true;
		}
		ErrorReporter.bih(StringLookup.aav(1635203780) + name + StringLookup.aav(1635203839) + timeout + StringLookup.aav(1635203586));
		return false;
	}

	internal static void GetMachineKey(out string key)
	{
		StringResultHolder holder = new StringResultHolder();
		holder.Value = string.Empty;
		if (MachineInfo.RunWithTimeout(holder.cvt, 15000, StringLookup.aav(1635203616)))
		{
			key = holder.Value;
			return;
		}
		MachineInfo.timedOut = true;
		key = string.Empty;
	}

	internal static void GetMachineKeyPair(out string first, out string second)
	{
		TwoStringResultHolder holder = new TwoStringResultHolder();
		holder.First = string.Empty;
		holder.Second = string.Empty;
		MachineInfo.RunWithTimeout(holder.cvw, 15000, StringLookup.aav(1635203673));
		first = holder.First;
		second = holder.Second;
	}

	internal static string GetHardwareId()
	{
		string text = MachineInfo.QueryWmiProperty(StringLookup.aav(1635203697), StringLookup.aav(1635203691));
		if (text == string.Empty)
		{
			text = MachineInfo.QueryWmiProperty(StringLookup.aav(1635203697), StringLookup.aav(1635203994));
			if (text == string.Empty)
			{
				text = MachineInfo.QueryWmiProperty(StringLookup.aav(1635203697), StringLookup.aav(1635247212));
				if (text == string.Empty)
				{
					text = MachineInfo.QueryWmiProperty(StringLookup.aav(1635203697), StringLookup.aav(1635203976));
				}
				text += MachineInfo.QueryWmiProperty(StringLookup.aav(1635203697), StringLookup.aav(1635204031));
			}
		}
		return text;
	}

	internal static string CombineText(string first, string second) => first + second;

	internal static string GetBoardInfo() => (string.Empty + MachineInfo.QueryWmiProperty(StringLookup.aav(1635204051), StringLookup.aav(1635204037)).Trim() + MachineInfo.QueryWmiProperty(StringLookup.aav(1635204051), StringLookup.aav(1635203976)).Trim() + MachineInfo.QueryWmiProperty(StringLookup.aav(1635204051), StringLookup.aav(1635204081)).Trim() + MachineInfo.QueryWmiProperty(StringLookup.aav(1635204051), StringLookup.aav(1635204065)).Trim());

	internal static string GetProcessorInfo() => (string.Empty + MachineInfo.QueryWmiProperty(StringLookup.aav(1635203862), StringLookup.aav(1635204037)) + MachineInfo.QueryWmiProperty(StringLookup.aav(1635203862), StringLookup.aav(1635203976)) + MachineInfo.QueryWmiProperty(StringLookup.aav(1635203862), StringLookup.aav(1635247212)) + MachineInfo.QueryWmiProperty(StringLookup.aav(1635203862), StringLookup.aav(1635203848)));

	private static string QueryWmiProperty(string className, string propertyName)
	{
		try
		{
			string result = string.Empty;
			EnumerationOptions enumerationOptions = new EnumerationOptions();
			enumerationOptions.Timeout = TimeSpan.FromSeconds(5.0);
			enumerationOptions.ReturnImmediately = true;
			enumerationOptions.Rewindable = false;
			using (ManagementClass managementClass = new ManagementClass(className))
			{
				using (ManagementObjectCollection managementObjectCollection = managementClass.GetInstances(enumerationOptions))
				{
					foreach (ManagementObject item in managementObjectCollection)
					{
						using (item)
						{
							if (!(result == string.Empty))
							{
								continue;
							}
							try
							{
								result = item[propertyName].ToString();
								break;
							}
							catch
							{
							}
						}
					}
				}
			}
			return result;
		}
		catch
		{
			return string.Empty;
		}
	}

	private sealed partial class StringResultHolder
	{
		public string Value;

		public StringResultHolder()
		{
		}
	}

	private sealed partial class TwoStringResultHolder
	{
		public string First;

		public string Second;

		public TwoStringResultHolder()
		{
		}
	}
}
