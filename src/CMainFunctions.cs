/*
 * Runs a keyword search over the TV program. SearchKeywords queues one page per channel group for
 * each day from today to the end of next week, then downloads the pages one after another with a
 * single WebClient. Each completion takes the page off the queue, matches the keyword list (minus
 * each keyword's exceptions) against the text lines, adds a result row and starts the next
 * download. When the queue is empty, BrowserFinished is invoked. The static Config is shared with
 * OptionForm, and LoadConfig and SaveConfig keep its Keywords section in step with the form's
 * keyword list, whose row 0 is the new-entry placeholder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SmartTools;

namespace SmartTVSeeker
{
	internal class CMainFunctions
	{
		//
		// Namen der Konfiguration (cfgS = Abschnitt, cfgE = Eintrag)
		//

		internal const string cfgSGeneral = "General";
		internal const string cfgSKeywords = "Keywords";
		internal const string cfgECheckOnStartUp = "CheckOnStartUp";
		internal const string cfgECheckOnStartOnly = "CheckOnStartOnly";
		internal const string cfgECheckOnTime = "CheckOnTime";
		internal const string cfgECheckTime = "CheckTime";
		internal const string cfgENotifyDays = "NotifyDays";
		internal const string cfgELoadIdleTime = "LoadIdleTime";

		/// <summary>
		/// The placeholders are week, weekday, daytime and channel group, filled in SearchKeywords.
		/// </summary>
		internal const string ProgramUrl = "http://tv.example/programm?woche={0}&tag={1}&zeit={2}&sgrp={3}";

		/// <summary>
		/// LoadConfig replaces this instance, so code must read the field anew rather than keep an
		/// old reference.
		/// </summary>
		internal static CConfig Config = new CConfig();
		internal static DateTime LastCheck = DateTime.MinValue;

		/// <summary>
		/// Invoked both when the queue runs out and when the search is aborted.
		/// </summary>
		internal event BrowserFinishedEventHandler BrowserFinished;
		/// <summary>
		/// The day of the first page with a hit in the current search, or MinValue if there has
		/// been none. It is reset at the start of each search.
		/// </summary>
		internal DateTime FirstFound = DateTime.MinValue;

		/// <summary>
		/// One queued download: the day it covers, the title for its result row, and its URL.
		/// </summary>
		private class CPage
		{
			public DateTime Day;
			public string Title, Url;
		}

		private PluginForm _Form;
		private CNotifier _Messages;
		/// <summary>
		/// The completion handler also compares the event sender with this field, so events from a
		/// client that was aborted or replaced are dropped.
		/// </summary>
		private WebClient _Client;	//null, wenn keine Suche läuft
		/// <summary>
		/// The head of the queue is the page being downloaded. It is only peeked when the download
		/// starts and is dequeued in the completion handler.
		/// </summary>
		private Queue<CPage> _Pages;
		private int _PagesFound;

		public CMainFunctions(PluginForm p_Form, CNotifier p_Messages)
		{
			_Form = p_Form;
			_Messages = p_Messages;
		}

		internal static TimeSpan CheckTime
		{
			// Stored as "hh:mm", so 8 hours becomes "08:00". A value TimeSpan.Parse cannot read
			// makes the getter throw.
			get { return TimeSpan.Parse(Config[cfgSGeneral][cfgECheckTime].Value); }
			set { Config[cfgSGeneral][cfgECheckTime].Value = value.ToString(@"hh\:mm"); }
		}

		private static string ConfigFile
		{
			// The file lies next to the assembly with its extension changed: Plugin.dll becomes
			// Plugin.ini.
			get { return Path.ChangeExtension(typeof(CMainFunctions).Assembly.Location, ".ini"); }
		}

		//
		// Konfiguration
		//

		public void LoadConfig()
		{
			// Defaults are set before Load so the file's values override them. Keys left from an
			// earlier load vanish with the new instance.
			Config = new CConfig();
			Config[cfgSGeneral][cfgECheckOnStartUp].IntValue = 0;
			Config[cfgSGeneral][cfgECheckOnStartOnly].IntValue = 0;
			Config[cfgSGeneral][cfgECheckOnTime].IntValue = 0;
			Config[cfgSGeneral][cfgENotifyDays].IntValue = 1;
			Config[cfgSGeneral][cfgELoadIdleTime].IntValue = 30;
			CheckTime = new TimeSpan(8, 0, 0);
			Config.Load(ConfigFile);

			while (_Form.lvwKeywords.Items.Count > 1) _Form.lvwKeywords.Items.RemoveAt(1);	//<Neuer Eintrag> bleibt
			// Each Keywords key becomes a row, with the entry's value (the comma-separated
			// exceptions) as the second column.
			foreach (KeyValuePair<string, CConfigEntry> keyword in Config[cfgSKeywords])
				_Form.lvwKeywords.Items.Add(keyword.Key).SubItems.Add(keyword.Value.Value);
		}

		public void SaveConfig()
		{
			// Clearing first drops keywords deleted in the list. Rows with the same text end up as
			// one entry, and the last row wins.
			Config[cfgSKeywords].Clear();
			for (int i = 1; i < _Form.lvwKeywords.Items.Count; i++)	//ohne <Neuer Eintrag>
				Config[cfgSKeywords][_Form.lvwKeywords.Items[i].Text].Value = _Form.lvwKeywords.Items[i].SubItems[1].Text;
			Config.Save(ConfigFile);
		}

		//
		// Suche
		//

		public void SearchKeywords()
		{
			_Pages = new Queue<CPage>();
			// DayOfWeek counts Sunday as 0, so (d+6)%7 is the number of days since Monday. Sunday
			// gives 6 and Wednesday gives 2.
			DateTime monday = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
			foreach (EStateWeek week in new EStateWeek[] { EStateWeek.Diese, EStateWeek.Naechste })
				for (EStateWeekday weekday = EStateWeekday.Montag; weekday <= EStateWeekday.Sonntag; weekday++)
				{
					// Counts days from Monday, assuming this week is 0 and Montag is 1; for
					// example week 1, weekday 3 gives monday+9.
					DateTime day = monday.AddDays(7 * (int)week + (int)weekday - 1);
					// Days before today are skipped, so the queue is ordered by day from today
					// onward, which the FirstFound assignment relies on.
					if (day < DateTime.Today) continue;	//vergangene Tage überspringen
					for (EStateChannels channels = EStateChannels.Hauptsender; channels <= EStateChannels.Sky; channels++)
					{
						CPage page = new CPage();
						page.Day = day;
						page.Title = weekday + " " + day.ToString("dd.MM.yyyy") + ", " + channels;
						// The group number comes from EStateChannelSGRP under the same member
						// name, and Enum.Parse throws if a name is missing there.
						page.Url = String.Format(ProgramUrl, (int)week, (int)weekday, (int)EStateDaytime.Alle,
							(int)Enum.Parse(typeof(EStateChannelSGRP), channels.ToString()));
						_Pages.Enqueue(page);
					}
				}

			_Form.btManualSearch.Enabled = false;
			_Form.btAbort.Enabled = true;
			_Form.lvwResults.Items.Clear();
			FirstFound = DateTime.MinValue;
			_PagesFound = 0;
			// The step count is the number of queued pages, so each completed page advances the
			// progress by one.
			_Messages.ActivityStart("Durchsuche das TV-Programm...", _Pages.Count);
			_Form.StartWatchdog();

			_Client = new WebClient();
			_Client.Encoding = Encoding.UTF8;
			_Client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(_Client_DownloadStringCompleted);
			LoadNextPage();
		}

		public void AbortSearch(bool p_Watchdog)
		{
			// _Client is cleared before CancelAsync so the completion event raised by the cancel
			// fails the sender check. Otherwise it would dequeue a page and load the next one. The
			// method needs a running search, because _Client must be set.
			WebClient client = _Client;
			_Client = null;
			client.CancelAsync();
			BrowserFinished();
			if (p_Watchdog)
				_Messages.AddMessage("Die Suche wurde abgebrochen: eine Seite hat länger als " +
					Config[cfgSGeneral][cfgELoadIdleTime].IntValue + " Sekunden geladen.");
			else
				_Messages.AddMessage("Die Suche wurde abgebrochen.");
		}

		private void LoadNextPage()
		{
			// Peek, not Dequeue: the page stays at the head until its own completion handler takes
			// it.
			if (_Pages.Count > 0)
			{
				_Client.DownloadStringAsync(new Uri(_Pages.Peek().Url));
				return;
			}
			// A null _Client marks that no search is running.
			_Client = null;
			BrowserFinished();
			_Messages.AddMessage("Suche beendet: " + _PagesFound + " Seiten mit Treffern.");
		}

		private void _Client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
		{
			if (sender != _Client) return;	//Antwort einer abgebrochenen Suche
			CPage page = _Pages.Dequeue();
			_Form.WatchdogKeepAlive();
			_Messages.ActivityDo();
			// A failed page only produces a message. It does not count toward the pages found, and
			// the search goes on with the next page.
			if (e.Error != null)
				_Messages.AddMessage("Die Seite " + page.Url + " konnte nicht geladen werden: " + e.Error.Message);
			else
				SearchPage(page, e.Result);
			LoadNextPage();
		}

		private void SearchPage(CPage p_Page, string p_Html)
		{
			// Tags are stripped before entities are decoded, so "&lt;" becomes text instead of
			// being removed. Splitting into lines means a keyword and its exceptions are matched
			// within one line.
			string[] lines = WebUtility.HtmlDecode(Regex.Replace(p_Html, "<[^>]*>", "")).Split('\n');
			List<string> found = new List<string>();
			for (int i = 1; i < _Form.lvwKeywords.Items.Count; i++)	//ohne <Neuer Eintrag>
			{
				ListViewItem keyword = _Form.lvwKeywords.Items[i];
				// Exceptions are comma-separated, and blank ones after trimming are ignored, so an
				// empty list excludes nothing.
				string[] exceptions = keyword.SubItems[1].Text.Split(',');
				// Take keyword Tatort with exception Wiederholung: the line "Tatort
				// (Wiederholung)" is rejected, but "Tatort & Neu" elsewhere on the page is a hit.
				// The break lists each keyword once per page.
				foreach (string line in lines)
					if (Contains(line, keyword.Text) && !Array.Exists(exceptions, delegate(string p_Exception)
						{ return p_Exception.Trim() != "" && Contains(line, p_Exception.Trim()); }))
					{
						found.Add(keyword.Text);
						break;
					}
			}
			if (found.Count == 0) return;

			ListViewItem item = _Form.lvwResults.Items.Add(p_Page.Title);
			item.SubItems.Add(String.Join(", ", found.ToArray()));
			// The row's Tag keeps the page URL.
			item.Tag = p_Page.Url;
			_PagesFound++;
			// Pages come one at a time in queue order, so the first hit is also the earliest day.
			if (FirstFound == DateTime.MinValue) FirstFound = p_Page.Day;	//die Seiten kommen nach Tagen geordnet
		}

		private static bool Contains(string p_Text, string p_Word)
		{
			// An empty word gives IndexOf 0 and so matches every line.
			return p_Text.IndexOf(p_Word, StringComparison.OrdinalIgnoreCase) >= 0;
		}
	}
}
