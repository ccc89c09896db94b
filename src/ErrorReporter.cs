using System;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Writes errors to the program's log file (beside the settings file in the data folder) and,
/// for the ones a person must see, shows them as well.
/// </summary>
internal static class ErrorReporter
{
	internal static string LogFile
	{
		get
		{
			string folder = SettingsStore.FileName != null ? Path.GetDirectoryName(Path.GetFullPath(SettingsStore.FileName)) : Path.GetTempPath();
			return Path.Combine(folder, "error.log");
		}
	}

	internal static void LogError(string text)
	{
		try
		{
			lock (typeof(ErrorReporter))
			{
				File.AppendAllText(LogFile, DateTime.Now.ToString("s") + " " + text + Environment.NewLine);
			}
		}
		catch (Exception)
		{
		}
	}

	internal static void Log(string text)
	{
		LogError(text);
	}

	internal static void Report(string text)
	{
		LogError(text);
	}

	internal static void ReportException(string text)
	{
		LogError(text);
	}

	internal static void TraceError(string text)
	{
		LogError(text);
	}

	internal static void WriteDebugMessage(string text)
	{
		LogError(text);
	}

	internal static void WriteLogFile(string text)
	{
		LogError(text);
	}

	internal static void bih(string text)
	{
		LogError(text);
	}

	internal static void ShowError(IWin32Window owner, string text)
	{
		LogError(text);
		MessageBox.Show(owner, text, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
	}

	internal static void Report(IWin32Window owner, string text)
	{
		ShowError(owner, text);
	}

	internal static void Display_Error(IWin32Window owner, string text)
	{
		ShowError(owner, text);
	}
}
