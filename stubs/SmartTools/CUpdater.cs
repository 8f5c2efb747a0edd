// Stand-in für die Klasse CUpdater der Host-Bibliothek: prüft online auf eine neue Version und lädt sie herunter.
using System;
using System.ComponentModel;
using System.IO;
using System.Net;

namespace SmartTools
{
	public class CUpdater
	{
		public delegate void CUpdaterEvent();
		public delegate void CUpdaterStringEvent(string p_Text);

		public event CUpdaterStringEvent OnError;
		public event CUpdaterEvent OnNoNewVersion;
		public event CUpdaterStringEvent OnNewVersion;
		public event CUpdaterEvent OnMainFileDownloaded;

		private string _CurrentVersion, _Url, _LocalFile, _VersionFile, _MainFile;

		public CUpdater(string p_CurrentVersion, string p_Url, string p_LocalFile, string p_VersionFile, string p_Unused, string p_MainFile)
		{
			_CurrentVersion = p_CurrentVersion;
			_Url = p_Url;
			_LocalFile = p_LocalFile;
			_VersionFile = p_VersionFile;
			_MainFile = p_MainFile;
		}

		public void CheckUpdate()
		{
			WebClient client = new WebClient();
			client.DownloadStringCompleted += delegate(object sender, DownloadStringCompletedEventArgs e)
			{
				Version online;
				if (e.Error != null)
					OnError(e.Error.Message);
				else if (!Version.TryParse(e.Result.Trim(), out online))
					OnError("Ungültige Versionsangabe: " + e.Result);
				else if (online > new Version(_CurrentVersion))
					OnNewVersion(e.Result.Trim());
				else
					OnNoNewVersion();
			};
			client.DownloadStringAsync(new Uri(_Url + _VersionFile));
		}

		public void GetMainFile()
		{
			string target = Path.Combine(Path.GetDirectoryName(_LocalFile), _MainFile + ".new");
			WebClient client = new WebClient();
			client.DownloadFileCompleted += delegate(object sender, AsyncCompletedEventArgs e)
			{
				if (e.Error == null)
				{
					OnMainFileDownloaded();
					return;
				}
				File.Delete(target); // keine halbe Datei aktivieren
				OnError(e.Error.Message);
			};
			client.DownloadFileAsync(new Uri(_Url + _MainFile), target);
		}
	}
}
