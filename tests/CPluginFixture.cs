/*
 * Shared xunit fixture. It starts the Python web server script on a free loopback port to serve a
 * temp folder, and makes it WebClient's default proxy so program and update requests are answered
 * locally. It builds a host form holding the plugin for each test, and its helpers pump the
 * message loop while waiting and drive modal dialogs from a timer. Tests run one after another
 * because they share static configuration, the default proxy and one INI file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using SmartTools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartTVSeeker.Tests
{
	//
	// Der Stand-in-Webserver als Proxy, und der Host mit dem Plugin, wie SmartTools es einbindet
	//

	public class CPluginFixture : IDisposable
	{
		internal static readonly string Folder = Path.Combine(Path.GetTempPath(), "SmartTVSeekerTests");
		internal static readonly string IniFile = Path.ChangeExtension(typeof(PluginForm).Assembly.Location, ".ini");
		internal int Port;
		private Process _Server;
		internal CMainForm Host;
		internal PluginForm Plugin;

		public CPluginFixture()
		{
			Directory.CreateDirectory(Path.Combine(Folder, "updates.example/SmartTools/Updates/SmartTVSeeker"));
			// Port 0 lets the system pick a free port, which is then released for the server.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			Port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/webserver.py"));
			_Server = Process.Start(new ProcessStartInfo("python3", script + " " + Port + " " + Folder)
				{ UseShellExecute = false, RedirectStandardError = true });
			_Server.ErrorDataReceived += delegate { };
			_Server.BeginErrorReadLine();
			// Waits until the server accepts a connection.
			WaitFor(delegate { try { new TcpClient("127.0.0.1", Port).Close(); return true; } catch (SocketException) { return false; } });
		}

		internal void Reset()	//vor jedem Test: keine Konfiguration, leeres Programm
		{
			// The proxy is set again for each test because one test points it at a listener that
			// never answers.
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Port);
			// Without an INI file, LoadConfig falls back to its defaults.
			File.Delete(IniFile);
			File.WriteAllText(Path.Combine(Folder, "programm.txt"), "");
		}

		internal void Start()	//im Test selbst: xunit setzt danach seinen SynchronizationContext zurück
		{
			// With this context, WebClient completions are posted back to this thread and run
			// during DoEvents.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			Host = new CMainForm();
			Plugin = new PluginForm();
			Host.AddPlugin(Plugin);
			Host.Show();
		}

		internal T Control<T>(string p_Name) where T : Control
		{
			// Controls[name] gives null for an unknown name.
			return (T)((TabPage)Plugin.ReturnPluginTab()).Controls[p_Name];
		}

		internal void Handle(string p_Handler, EventArgs p_Args)	//ein Ereignis des Plugins auslösen, das Mono nicht von außen auslöst
		{
			// Calls the private instance handler by name, passing a null sender.
			typeof(PluginForm).GetMethod(p_Handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(Plugin, new object[] { null, p_Args });
		}

		internal static void WaitFor(Func<bool> p_Condition)
		{
			// Fails after 30 seconds. DoEvents lets posted completions and timers run on the test
			// thread in the meantime.
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!p_Condition())
			{
				Assert.True(DateTime.Now < end, "Zeitüberschreitung");
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// ShowDialog runs a nested message loop, so this timer still fires while the dialog is
		/// open. Disposing the returned timer in a using block stops it if no dialog ever appeared.
		/// </summary>
		internal static System.Windows.Forms.Timer OnDialog(string p_Title, Action<Form> p_Action)	//bedient den nächsten modalen Dialog mit diesem Titel
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
					if (form.Text == p_Title && form.Visible)
					{
						timer.Stop();
						p_Action(form);
						return;
					}
			};
			timer.Start();
			return timer;
		}

		internal static void Click(Form p_Dialog, string p_Button)
		{
			// Clicks every button whose text matches.
			foreach (Control control in p_Dialog.Controls)
				if (control is Button && control.Text == p_Button) ((Button)control).PerformClick();
		}

		public void Dispose()
		{
			_Server.Kill();
		}
	}
}
