// Stand-in für das Host-Programm SmartTools: der Start, der Aktualisierungen aktiviert und die Plugins lädt.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace SmartTools
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			foreach (string file in Directory.GetFiles(folder, "*.new")) // heruntergeladene Updates aktivieren
			{
				string target = file.Substring(0, file.Length - 4);
				File.Delete(target);
				File.Move(file, target);
			}
			Application.EnableVisualStyles();
			CMainForm mainForm = new CMainForm();
			foreach (string file in Directory.GetFiles(folder, "*.dll"))
			{
				Type[] types;
				try { types = Assembly.LoadFrom(file).GetExportedTypes(); }
				catch (Exception) { continue; }
				foreach (Type type in types)
					if (type.IsClass && !type.IsAbstract && typeof(ISmartTools).IsAssignableFrom(type))
						mainForm.AddPlugin((ISmartTools)Activator.CreateInstance(type));
			}
			Application.Run(mainForm);
		}
	}
}
