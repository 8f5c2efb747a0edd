/*
 * Drives the plugin through its host as a user would: editing and persisting keywords, searching
 * and opening results, notifications, aborts and failed pages, options, updates and the About box.
 * The constructor resets the fixture, each test calls Start itself, and Dispose disposes the host.
 * Search writes the program file, clicks the manual search and waits until the button is enabled
 * again, noting any notification dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace SmartTVSeeker.Tests
{
	public class PluginTests : IClassFixture<CPluginFixture>, IDisposable
	{
		private CPluginFixture _Fixture;

		public PluginTests(CPluginFixture p_Fixture)
		{
			_Fixture = p_Fixture;
			_Fixture.Reset();
		}

		public void Dispose()
		{
			_Fixture.Host.Dispose();
		}

		private ListView Keywords { get { return _Fixture.Plugin.lvwKeywords; } }
		private ListView Results { get { return _Fixture.Plugin.lvwResults; } }
		private string Status { get { return _Fixture.Control<Label>("lblStatus").Text; } }

		/// <summary>
		/// The double-click handler is expected to leave an edit TextBox as the host's active
		/// control. Moving focus back to the list ends the edit.
		/// </summary>
		private void Edit(int p_Index, string p_Text)	//Doppelklick, Text eingeben, Eingabe verlassen
		{
			Keywords.Items[p_Index].Selected = true;
			_Fixture.Handle("lvwKeywords_MouseDoubleClick", null);
			TextBox box = (TextBox)_Fixture.Host.ActiveControl;	//das Eingabefeld der ListView
			box.Text = p_Text;
			Keywords.Focus();
			CPluginFixture.WaitFor(() => !box.Visible);
		}

		/// <summary>
		/// A null program keeps the current file. The notification dialog is closed at once so the
		/// search can continue.
		/// </summary>
		private bool Search(string p_Programm)	//true, wenn das Plugin einen Treffer gemeldet hat
		{
			bool notified = false;
			if (p_Programm != null) File.WriteAllText(Path.Combine(CPluginFixture.Folder, "programm.txt"), p_Programm);
			using (CPluginFixture.OnDialog("Mögliches TV Ereignis", delegate(Form p_Box) { notified = true; p_Box.Close(); }))
			{
				_Fixture.Plugin.btManualSearch.PerformClick();
				CPluginFixture.WaitFor(() => _Fixture.Plugin.btManualSearch.Enabled);
			}
			return notified;
		}

		private static string Page(DateTime p_Day, int p_Group, string p_Text)	//Eintrag der programm.txt für diesen Tag
		{
			// Days counted from this week's Monday. If today is Wednesday (offset 2) and p_Day is
			// next Monday (5 days ahead), days is 7, giving week 1, weekday 1, the same numbering
			// as the search URLs.
			int days = (p_Day - DateTime.Today).Days + ((int)DateTime.Today.DayOfWeek + 6) % 7;
			return (days / 7) + ";" + (days % 7 + 1) + ";" + p_Group + ";" + p_Text + "\n";
		}

		[Fact]
		public void KeywordsAndExceptionsAreKeptAfterARestart()
		{
			_Fixture.Start();
			Assert.Equal("<Neuer Eintrag>", Keywords.Items[0].Text);
			// Editing the placeholder row adds a new keyword.
			Edit(0, "Tatort");
			// The trailing '=' is gone after the restart, which the final assert checks.
			// CConfig.Load splits INI lines at the first '='.
			Edit(0, "Krimi=");
			Edit(0, "Bergdoktor");
			Keywords.Items[3].Selected = true;
			// New keywords go in just below the placeholder, so after three additions row 3 holds
			// the first one.
			_Fixture.Handle("lvwKeywords_KeyDown", new KeyEventArgs(Keys.Delete));	//Tatort
			Edit(1, "Bergdoktor Spezial");
			Keywords.Items[2].Selected = true;
			Keywords.Items[2].BeginEdit();	//unter Mono der Klick auf einen markierten Eintrag: PluginForm bricht ab
			// Committing an empty name leaves the row as it was.
			Edit(2, "");	//leerer Name: Krimi bleibt
			Keywords.Items[1].Selected = true;
			// The dialog title carries the keyword, and the '=' typed in the exceptions is also
			// expected to be gone after the restart.
			using (CPluginFixture.OnDialog("Ausnahmen für Bergdoktor Spezial", delegate(Form p_Dialog)
				{
					p_Dialog.Controls.OfType<TextBox>().First().Text = "Wiederholung, Spezial=";
					CPluginFixture.Click(p_Dialog, "OK");
				}))
				_Fixture.Handle("contextMenuStrip1_ItemClicked", new ToolStripItemClickedEventArgs(Keywords.ContextMenuStrip.Items["mnuExceptions"]));

			// Disposing and starting again reloads everything from the INI file.
			_Fixture.Host.Dispose();
			_Fixture.Start();
			Assert.Equal(new[] { "<Neuer Eintrag>", "Bergdoktor Spezial", "Krimi" }, Keywords.Items.Cast<ListViewItem>().Select(i => i.Text));
			Assert.Equal("Wiederholung, Spezial", Keywords.Items[1].SubItems[1].Text);
		}

		[Fact]
		public void SearchListsThePagesWithKeywordsAndOpensThemInTheBrowser()
		{
			_Fixture.Start();
			// Rows are added straight to the list, since SearchPage reads the list when the search
			// runs.
			Keywords.Items.Add("Tatort").SubItems.Add("Wiederholung, Sonder");
			Keywords.Items.Add("fußball").SubItems.Add("");
			// Next week's Monday: on a Wednesday 7-2 gives 5 days ahead.
			DateTime monday = DateTime.Today.AddDays(7 - ((int)DateTime.Today.DayOfWeek + 6) % 7);
			// Yesterday's page is never requested. Wednesday's hit is excluded by its exception.
			// Thursday's second line decodes to "Tatort & Neu" and hits. "Fußball" matches
			// "fußball" ignoring case. No notification is expected, since the earliest hit is at
			// least tomorrow, outside the default NotifyDays of 1.
			Assert.False(Search(
				Page(DateTime.Today.AddDays(-1), 215, "Tatort gestern") + Page(monday, 215, "20:15 Tatort: Das Meer") + Page(monday, 217, "Tagesschau") +
				Page(monday.AddDays(2), 231, "Tatort: Wiederholung") +
				Page(monday.AddDays(3), 219, "Tatort (Wiederholung)") + Page(monday.AddDays(3), 219, "Tatort &amp; Neu") +
				Page(monday.AddDays(4), 223, "Fußball live")));

			Assert.Equal(new[] {
				"Montag " + monday.ToString("dd.MM.yyyy") + ", Hauptsender|Tatort",
				"Donnerstag " + monday.AddDays(3).ToString("dd.MM.yyyy") + ", Regionalsender|Tatort",
				"Freitag " + monday.AddDays(4).ToString("dd.MM.yyyy") + ", Sport|fußball" },
				Results.Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text));
			Assert.Equal("Suche beendet: 3 Seiten mit Treffern.", Status);

			string opened = Path.Combine(CPluginFixture.Folder, "opened.txt");
			// The browser lookup used by the plugin prefers BROWSER, so the double-click runs this
			// script, which writes its arguments to opened.txt.
			Environment.SetEnvironmentVariable("BROWSER", Path.Combine(CPluginFixture.Folder, "browser.sh"));
			File.WriteAllText(Environment.GetEnvironmentVariable("BROWSER"), "#!/bin/sh\necho \"$@\" > " + opened + "\n");
			System.Diagnostics.Process.Start("chmod", "+x " + Environment.GetEnvironmentVariable("BROWSER")).WaitForExit();
			Results.Items[0].Selected = true;
			_Fixture.Handle("lvwResults_DoubleClick", EventArgs.Empty);
			CPluginFixture.WaitFor(() => File.Exists(opened) && File.ReadAllText(opened) != "");
			// The URL of the first result row; echo adds the newline.
			Assert.Equal("http://tv.example/programm?woche=1&tag=1&zeit=5&sgrp=215\n", File.ReadAllText(opened));
		}

		[Fact]
		public void HitWithinNotifyDaysIsReported()
		{
			_Fixture.Start();
			Keywords.Items.Add("Tatort").SubItems.Add("");
			string tomorrow = Page(DateTime.Today.AddDays(1), 215, "Tatort");
			Assert.False(Search(tomorrow));	//NotifyDays 1: nur heute
			// Changing the shared Config takes effect on the next search without reloading.
			CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgENotifyDays].IntValue = 2;
			Assert.True(Search(tomorrow));
		}

		[Fact]
		public void AbortTimeOutAndFailedPagesEndTheSearch()
		{
			_Fixture.Start();
			// Aborting right away clears _Client, so the cancelled download's completion is
			// ignored.
			_Fixture.Plugin.btManualSearch.PerformClick();
			_Fixture.Plugin.btAbort.PerformClick();
			Assert.True(_Fixture.Plugin.btManualSearch.Enabled);
			Assert.False(_Fixture.Plugin.btAbort.Enabled);
			Assert.Equal("Die Suche wurde abgebrochen.", Status);

			File.Delete(Path.Combine(CPluginFixture.Folder, "programm.txt"));	//jede Seite schlägt fehl
			Search(null);
			Assert.Equal("Suche beendet: 0 Seiten mit Treffern.", Status);

			TcpListener silent = new TcpListener(IPAddress.Loopback, 0);	//nimmt an und antwortet nie
			silent.Start();
			// The first download hangs, and with LoadIdleTime 1 the watchdog aborts the search,
			// citing 1 second in the message.
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port);
			CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELoadIdleTime].IntValue = 1;
			Search("");
			Assert.Equal("Die Suche wurde abgebrochen: eine Seite hat länger als 1 Sekunden geladen.", Status);
			silent.Stop();
		}

		[Fact]
		public void OptionsSetTheSearchOnStartAndTheDailySearch()
		{
			_Fixture.Start();
			// The change is made in the dialog and then cancelled, so the stored value stays 0.
			using (CPluginFixture.OnDialog("SmartTVSeeker Optionen", delegate(Form p_Dialog)
				{
					((OptionForm)p_Dialog).chkCheckOnStartUp.Checked = true;
					CPluginFixture.Click(p_Dialog, "Abbrechen");
				}))
				_Fixture.Plugin.Options();
			Assert.Equal(0, CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgECheckOnStartUp].IntValue);

			DateTime now = DateTime.Now;
			using (CPluginFixture.OnDialog("SmartTVSeeker Optionen", delegate(Form p_Dialog)
				{
					OptionForm options = (OptionForm)p_Dialog;
					options.chkCheckOnStartUp.Checked = options.chkCheckOnTime.Checked = true;
					// The check time is set to the current minute, so, as the waits below show,
					// the daily search starts at once.
					options.dtpCheckTime.Value = now;
					options.nudNotifyDays.Value = 3;
					CPluginFixture.Click(p_Dialog, "OK");
				}))
				_Fixture.Plugin.Options();
			// Entries appear in the order LoadConfig first created them, with CheckTime last. Line
			// endings are normalised so either form matches.
			Assert.Contains("CheckOnStartUp=1\r\nCheckOnStartOnly=0\r\nCheckOnTime=1\r\nNotifyDays=3\r\nLoadIdleTime=30\r\nCheckTime=" + now.ToString("HH:mm"),
				File.ReadAllText(CPluginFixture.IniFile).Replace("\n", "\r\n").Replace("\r\r", "\r"));
			CPluginFixture.WaitFor(() => !_Fixture.Plugin.btManualSearch.Enabled);	//die tägliche Suche beginnt
			CPluginFixture.WaitFor(() => _Fixture.Plugin.btManualSearch.Enabled);
			Assert.True(CMainFunctions.LastCheck >= now);

			_Fixture.Host.Dispose();
			_Fixture.Start();
			// CheckOnStartUp is now 1 in the INI file, so a search is already running right after
			// Start.
			Assert.False(_Fixture.Plugin.btManualSearch.Enabled);	//die Suche beim Start läuft
			CPluginFixture.WaitFor(() => _Fixture.Plugin.btManualSearch.Enabled);
		}

		[Fact]
		public void UpdateCheckDownloadsTheNewVersion()
		{
			_Fixture.Start();
			string updates = Path.Combine(CPluginFixture.Folder, "updates.example/SmartTools/Updates/SmartTVSeeker/");
			string downloaded = typeof(PluginForm).Assembly.Location + ".new";
			// Without a version file the check reports an error.
			File.Delete(Path.Combine(updates, "Version.txt"));
			_Fixture.Plugin.UpdateCheck();
			CPluginFixture.WaitFor(() => Status.StartsWith("Beim Update-Vorgang ist ein Fehler aufgetreten"));

			// The same version as the assembly (see AboutShowsTheVersion), so nothing is offered
			// and the status returns to Standby.
			File.WriteAllText(Path.Combine(updates, "Version.txt"), "1.0.0\n");
			_Fixture.Plugin.UpdateCheck();
			CPluginFixture.WaitFor(() => Status == "Standby");

			File.WriteAllText(Path.Combine(updates, "Version.txt"), "1.1.0\n");
			_Fixture.Plugin.UpdateCheck();
			Button update = _Fixture.Control<Button>("btUpdate");
			CPluginFixture.WaitFor(() => update.Visible);
			Assert.Equal("Aktualisieren (1.1.0)", update.Text);

			// The updater saves the download as the assembly file name plus ".new" next to it. The
			// host's start-up renames such files over their targets.
			File.WriteAllText(Path.Combine(updates, "SmartTVSeeker.dll"), "neu");
			update.PerformClick();
			CPluginFixture.WaitFor(() => Status.StartsWith("Das Update für dieses Plugin wurde heruntergeladen"));
			Assert.Equal("neu", File.ReadAllText(downloaded));
			File.Delete(downloaded);
		}

		[Fact]
		public void AboutShowsTheVersion()
		{
			_Fixture.Start();
			string version = null;
			using (CPluginFixture.OnDialog("Über SmartTVSeeker", delegate(Form p_Dialog)
				{
					version = ((AboutForm)p_Dialog).lblVersion.Text;
					CPluginFixture.Click(p_Dialog, "OK");
				}))
				_Fixture.Plugin.ShowAboutBox();
			// ToString(3) gives three version parts.
			Assert.Equal("Version 1.0.0", version);
		}
	}
}
