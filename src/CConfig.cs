/*
 * Holds settings as two levels of string dictionaries, read as Config[section][entry], and reads
 * and writes them as INI text in UTF-8. Reading a missing section or entry creates it empty, so
 * callers never see a missing key.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SmartTVSeeker
{
	//
	// Konfiguration im INI-Format, gelesen als Config[Abschnitt][Eintrag]
	//

	internal class CConfigEntry
	{
		public string Value = "";

		public int IntValue
		{
			// Text that is not a whole number, such as "" or "abc", makes TryParse fail and gives
			// 0.
			get { int iValue; int.TryParse(Value, out iValue); return iValue; }
			set { Value = value.ToString(); }
		}
	}

	internal class CConfigList<T> : Dictionary<string, T> where T : new()
	{
		/// <summary>
		/// This hides Dictionary's indexer. Even a plain read adds an empty entry, which Save then
		/// writes out. Code that reaches the object through the Dictionary type gets the base
		/// indexer, which throws on a missing key.
		/// </summary>
		public new T this[string p_Name]	//fehlende Abschnitte und Einträge werden angelegt
		{
			get
			{
				T item;
				if (!TryGetValue(p_Name, out item)) Add(p_Name, item = new T());
				return item;
			}
		}
	}

	internal class CConfig : CConfigList<CConfigList<CConfigEntry>>
	{
		public void Load(string p_File)
		{
			// A missing file leaves any values set before the call unchanged.
			if (!File.Exists(p_File)) return;
			CConfigList<CConfigEntry> section = null;
			foreach (string line in File.ReadAllLines(p_File, Encoding.UTF8))
			{
				string sLine = line.Trim();
				// Lines before the first [section] are skipped because section is still null. The
				// key is the text before the first '=' and the value is the rest, untrimmed:
				// "a=b=c" gives key "a" and value "b=c". A later duplicate key overwrites an
				// earlier one.
				if (sLine.StartsWith("[") && sLine.EndsWith("]"))
					section = this[sLine.Substring(1, sLine.Length - 2)];
				else if (section != null && sLine.Contains("="))
					section[sLine.Substring(0, sLine.IndexOf('='))].Value = sLine.Substring(sLine.IndexOf('=') + 1);
			}
		}

		public void Save(string p_File)
		{
			StringBuilder text = new StringBuilder();
			foreach (KeyValuePair<string, CConfigList<CConfigEntry>> section in this)
			{
				text.AppendLine("[" + section.Key + "]");
				foreach (KeyValuePair<string, CConfigEntry> entry in section.Value)
					text.AppendLine(entry.Key + "=" + entry.Value.Value);
			}
			// The whole file is rewritten, and nothing is escaped, so a key that contains '=' is
			// split differently when read back.
			File.WriteAllText(p_File, text.ToString(), Encoding.UTF8);
		}
	}
}
