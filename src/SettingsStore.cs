using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

/// <summary>
/// The program's options ("registry options" in its messages): a key/value store kept in an XML
/// settings file under the data folder. Before Load every read gives its default; once a file is
/// loaded, each change is written to it at once.
/// </summary>
internal static class SettingsStore
{
	private static readonly Dictionary<string, string> values = new Dictionary<string, string>();

	private static string fileName;

	internal static string FileName
	{
		get { return fileName; }
	}

	internal static object GetValue(string key, object def)
	{
		lock (values)
		{
			string value;
			return values.TryGetValue(key, out value) ? value : def;
		}
	}

	internal static string GetValue(string key)
	{
		return Convert.ToString(GetValue(key, string.Empty), CultureInfo.InvariantCulture);
	}

	internal static object bkb(string key, object def)
	{
		return GetValue(key, def);
	}

	internal static object Read(string key, object def)
	{
		return GetValue(key, def);
	}

	internal static void SetValue(string key, object value)
	{
		lock (values)
		{
			values[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
		}
		if (fileName != null)
		{
			Save();
		}
	}

	internal static void Write(string key, object value)
	{
		SetValue(key, value);
	}

	/// <summary>Reads the file's values over the ones held so far and keeps the file for later writes.</summary>
	internal static void Load(string file)
	{
		fileName = file;
		if (!File.Exists(file))
		{
			return;
		}
		XmlDocument doc = new XmlDocument();
		doc.Load(file);
		lock (values)
		{
			foreach (XmlElement setting in doc.DocumentElement.SelectNodes("setting"))
			{
				values[setting.GetAttribute("key")] = setting.InnerText;
			}
		}
	}

	internal static void Save()
	{
		if (fileName == null)
		{
			return;
		}
		XmlDocument doc = new XmlDocument();
		XmlElement root = doc.CreateElement("settings");
		doc.AppendChild(root);
		lock (values)
		{
			foreach (KeyValuePair<string, string> pair in values)
			{
				XmlElement setting = doc.CreateElement("setting");
				setting.SetAttribute("key", pair.Key);
				setting.InnerText = pair.Value;
				root.AppendChild(setting);
			}
		}
		Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
		doc.Save(fileName);
	}

	/// <summary>Forgets every stored value, so each read gives its default again.</summary>
	internal static void ResetAll()
	{
		lock (values)
		{
			values.Clear();
		}
		Save();
	}
}
