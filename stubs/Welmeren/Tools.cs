// Stand-in für die Bibliothek Welmeren.Tools: ermittelt das Programm, das Webseiten öffnet.
using System;
using System.IO;

namespace Welmeren
{
	public static class Tools
	{
		public static string GetBrowserPath()
		{
			string browser = Environment.GetEnvironmentVariable("BROWSER");
			if (!String.IsNullOrEmpty(browser)) return browser;
			foreach (string dir in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator))
			{
				string path = Path.Combine(dir, "xdg-open");
				if (dir != "" && File.Exists(path)) return path;
			}
			return "";
		}
	}
}
