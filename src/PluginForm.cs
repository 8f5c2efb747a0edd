/*
 * Connects this plugin to the SmartTools host: it hands over its tab page, forwards loading and
 * saving the configuration to CMainFunctions, and drives keyword searches at startup, on a
 * schedule or on request. Initialize must run before any other member, because it creates the
 * notifier, main functions and updater that everything else uses. During a search, a watchdog
 * timer aborts the search when no keep-alive arrives for the configured idle time. BrowserFinished
 * then restores the buttons and may pop up a notice. Keyword rows are edited in place and saved
 * after each change.
 */
using System;
using System.Windows.Forms;
using SmartTools;
using System.Diagnostics;

namespace SmartTVSeeker
{
	public partial class PluginForm : Form, ISmartTools
	{
		//
		// Globals
		//

		private CMainFunctions _MainFunctions;
		/// <summary>
		/// Status-bar notifier; ActivityStart/ActivityDo/ActivityEnd bracket long operations such
		/// as the update check.
		/// </summary>
		private CNotifier _Messages;
		private CUpdater _Updater;
		/// <summary>
		/// Milliseconds since the last keep-alive, grown by the watchdog tick and reset by
		/// StartWatchdog and WatchdogKeepAlive.
		/// </summary>
		private int iWatchdogCounter; 
		/// <summary>
		/// doubleClicked and F2Clicked are the only ways BeforeLabelEdit lets an in-place edit
		/// proceed; AfterLabelEdit clears both.
		/// </summary>
		private bool doubleClicked, escClicked, F2Clicked;
		/// <summary>
		/// Item text captured before an edit, restored when the edit is cancelled or when the
		/// placeholder row is edited.
		/// </summary>
		private string tmpEntry;
		//
		// Constructur
		//

		public PluginForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns the tab page itself, not the form; the host embeds it, and _SmartTools relies on
		/// that placement.
		/// </summary>
		public object ReturnPluginTab()
		{
			return this.PluginSmartTVSeeker;
		}

		public void LoadConfig()
		{
			_MainFunctions.LoadConfig();
		}

		public void SaveConfig()
		{
			_MainFunctions.SaveConfig();
		}

		/// <summary>
		/// The notifier must exist before CMainFunctions, which receives it. The configuration must
		/// be loaded before the startup and schedule flags below are read.
		/// </summary>
		public void Initialize(string p_Parameters)
		{
			//
			// Erstelle Notifyern
			//

			_Messages = new CNotifier(lblStatus, "Standby");
			_MainFunctions = new CMainFunctions(this, _Messages);
			_MainFunctions.BrowserFinished += new BrowserFinishedEventHandler(_MainFunctions_BrowserFinished);
            _Updater = new CUpdater(this.AppVersion, "http://updates.example/SmartTools/Updates/SmartTVSeeker/",
                System.Reflection.Assembly.GetExecutingAssembly().Location, "Version.txt", 
                "", System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.ToString());
			_Updater.OnError += new CUpdater.CUpdaterStringEvent(_UpdaterOnError);
			_Updater.OnNoNewVersion += new CUpdater.CUpdaterEvent(_UpdaterOnNoNewVersion);
			_Updater.OnNewVersion += new CUpdater.CUpdaterStringEvent(_UpdaterOnNewVersion);
			_Updater.OnMainFileDownloaded += new CUpdater.CUpdaterEvent(_UpdaterOnMainFileDownloaded);

			//
			// Lade Konfigurationsdaten
			//

			LoadConfig();

			//
			// Suche beim Start?
			//
			if(CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgECheckOnStartUp].IntValue == 1 ||
				CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgECheckOnStartOnly].IntValue == 1)
			{
				// Either flag triggers a search at startup; CheckOnStartOnly also keeps the
				// schedule timer off below.
				_MainFunctions.SearchKeywords();
			}
			//
			// Prüfe auf Zeitablauf?
			//
			tmrSchedule.Enabled = (CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgECheckOnTime].IntValue == 1) && 
				!(CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgECheckOnStartOnly].IntValue == 1);
		}

		//
		// Öffentliche Funktionen
		//

		public void UpdateCheck()
		{
			// Two steps are announced: one is done here, and the second is done by whichever
			// updater callback fires.
			_Messages.ActivityStart("Prüfe auf Updates...", 2);
			_Messages.ActivityDo();

			_Updater.CheckUpdate();
		}

		public void Options()
		{
			OptionForm theDialog = new OptionForm();
			theDialog.ShowDialog();
			if ( theDialog.DialogResult == DialogResult.OK )
			{
				this.SaveConfig();
			}
			theDialog.Dispose();
			// Recomputed even when the dialog was cancelled, so the timer always matches the
			// current Config values.
			tmrSchedule.Enabled = (CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgECheckOnTime].IntValue == 1) && 
				!(CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgECheckOnStartOnly].IntValue == 1);
		}

		public void ShowAboutBox()
		{
			AboutForm theDialog = new AboutForm();
			theDialog.ShowDialog();
			theDialog.Dispose();
		}

		public void Cleanup()
		{
		}

		//
		// Private Funktionen
		//
		
		private void _UpdaterOnError(String p_msg)
		{
			_Messages.ActivityEnd();
			_Messages.AddMessage("Beim Update-Vorgang ist ein Fehler aufgetreten: " + p_msg);
		}

		private void _UpdaterOnNoNewVersion()
		{
			_Messages.ActivityDo();
			_Messages.ActivityEnd();
		}

		private void _UpdaterOnNewVersion(String p_Version)
		{
			_Messages.ActivityDo();
			_Messages.ActivityEnd();
			_Messages.AddMessage("Eine neue Version ist online verfügbar. Der Aktualisieren-Button ist jetzt freigegeben.");
			btUpdate.Text = "Aktualisieren (" + p_Version + ")";
			btUpdate.Visible = true;
		}

		private void _UpdaterOnMainFileDownloaded()
		{
			_Messages.ActivityDo();
			_Messages.ActivityEnd();
			_Messages.AddMessage("Das Update für dieses Plugin wurde heruntergeladen. Es wird beim nächsten Start von SmartTools aktiviert.");
		}

		//
		// Events
		//

		private void _MainFunctions_BrowserFinished()
		{
			StopWatchdog();
			_Messages.ActivityEnd();
			this.btManualSearch.Enabled = true;
			this.btAbort.Enabled = false;
			int iDays = CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgENotifyDays].IntValue;
			// MinValue means nothing was found, so no notice is shown.
			if (_MainFunctions.FirstFound != DateTime.MinValue)
			{
				// Notifies when the first hit is no later than now plus iDays-1 days. For iDays=1
				// the limit is now, which is worded "für heute"; for iDays=3 the limit is now plus
				// 2 days.
				if (_MainFunctions.FirstFound.CompareTo(DateTime.Now.AddDays(iDays - 1)) <= 0)
				{
					string sDayText;
					if (iDays == 1)
						sDayText = "für heute";
					else
						sDayText = "in den nächsten " + iDays.ToString() + " Tagen";

					MessageBox.Show("SmartTVSeeker hat mögliche TV Ereignisse " + sDayText + " gefunden.", "Mögliches TV Ereignis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					// Asks the host main form to bring this plugin's tab to the front, found
					// through the page's parent chain.
					_SmartTools.Popup(this.PluginSmartTVSeeker.Name);
				}
			}
		}
		private void btManualSearch_Click(object sender, EventArgs e)
		{
			_MainFunctions.SearchKeywords();
		}

		private void btAbort_Click(object sender, EventArgs e)
		{
			this.btAbort.Enabled = false;
			// The button is disabled first so that a second click cannot request the abort again.
			_MainFunctions.AbortSearch(false);
		}

		private void btUpdate_Click(object sender, EventArgs e)
		{
			this.btUpdate.Visible = false;

			_Messages.ActivityStart("Das zu aktualisierende Plugin wird jetzt heruntergeladen.", 2);
			_Updater.GetMainFile();
			_Messages.ActivityDo();
		}

		private void lvwKeywords_MouseDoubleClick(object sender, MouseEventArgs e)	//doppelklick
		{
			if ( lvwKeywords.SelectedItems.Count == 0 ) return;
			doubleClicked = true;
			lvwKeywords.SelectedItems[0].BeginEdit();
		}

		private void lvwKeywords_KeyDown(object sender, KeyEventArgs e)	//taste gedrückt
		{
			if ( lvwKeywords.SelectedItems.Count == 0 ) return;
			// Row 0 is treated as the "<Neuer Eintrag>" placeholder, so it can be neither deleted
			// nor renamed with F2; a double-click can still edit it.
			if ( lvwKeywords.SelectedItems[0].Index == 0 ) return;	//dies ist der Eintrag <Neuer Eintrag>
			if ( e.KeyData == Keys.Delete )
			{
				lvwKeywords.SelectedItems[0].Remove();
				_MainFunctions.SaveConfig();
			}
			if ( e.KeyData == Keys.F2 )
			{
				F2Clicked = true;
				lvwKeywords.SelectedItems[0].BeginEdit();
			}
		}

		private void lvwKeywords_BeforeLabelEdit(object sender, LabelEditEventArgs e)	//vor Edit-Modus
		{		
			// Stored before the cancel check, because AfterLabelEdit may still arrive for a
			// cancelled edit and needs the old text.
			tmpEntry = lvwKeywords.SelectedItems[0].Text; //temp-Eintrag incl. =, auch für ein abgebrochenes Edit (Mono meldet danach AfterLabelEdit)
			// LabelEdit is on for the list, so every edit attempt that was not started by a
			// double-click or F2 (for example a slow second click) is blocked here.
			if(!doubleClicked && !F2Clicked)
			{
				e.CancelEdit = true;
				return;
			}
			// Clears the placeholder text so that the user starts typing into an empty field.
			if ( lvwKeywords.SelectedItems[0].Index == 0 ) lvwKeywords.SelectedItems[0].Text = ""; //ist der Eintrag <neuer Eintrag> -> nicht zeiegn
		}

		private void lvwKeywords_AfterLabelEdit(object sender, LabelEditEventArgs e)	//nach Edit-Modus
		{
			doubleClicked = false;
			F2Clicked = false;
			ListViewItem item;
			// A null label means the text was left unchanged; an empty label counts as an abort
			// and restores tmpEntry.
			if ( (e.Label == null) || (e.Label == "") || (escClicked) )	//bearbeitung wurde abgebrochen
			{
				e.CancelEdit = true;
				item = lvwKeywords.Items[e.Item]; //Eintrag holen
				item.Text = tmpEntry; //Eintrag mit tmpEntry überschreiben
			}
			else if ( e.Item == 0 )	//das ist der Eintrag <neuer Eintrag> -> zurücksetzenund in neuen Eintrag den Text setzen
			{
				// Every branch cancels the control's own commit and sets the text by hand, so the
				// '=' stripping below sees the final text.
				e.CancelEdit = true;
				// The typed text becomes a new row with an empty exceptions sub-item, and row 0
				// gets its placeholder text back from tmpEntry.
				item = lvwKeywords.Items.Add(e.Label);
				lvwKeywords.Items[e.Item].Text = tmpEntry;
				item.SubItems.Add("");
			}
			else 
			{
				e.CancelEdit = true;
				item = lvwKeywords.Items[e.Item]; //Eintrag holen
				item.Text = e.Label; //Eintrag mit editiertem Text überschreiben
			}

			// Applies to the placeholder row too after a cancel, and to the newly added row in the
			// e.Item == 0 case.
			item.Text = item.Text.Replace("=",""); //das Gleichheitszeichen nicht zulassen
			_MainFunctions.SaveConfig();
			escClicked = false;
		}

		private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( lvwKeywords.SelectedItems.Count == 0 )
			{
				e.Cancel = true;	//nix anzeigen
				return;
			}

			// Delete and Exceptions make no sense for the placeholder row.
			if ( lvwKeywords.SelectedItems[0].Index == 0 )
			{
				e.Cancel = true; //bei <Neuer Eintrag> auch nicht anzeigen
				return;
			}
		}

		private void contextMenuStrip1_MouseClick(object sender, MouseEventArgs e)	//erkenne einen Rechtsklick
		{
			if ( e.Button == MouseButtons.Right ) contextMenuStrip1.Close();	//schließe Menü, sonst rechtsklick auf anderer ListViewItem -> nix passiert
		}

		private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)	//Auswertung Rechtsklick
		{
			if ( e.ClickedItem == mnuDel )
			{
				lvwKeywords.SelectedItems[0].Remove();
				_MainFunctions.SaveConfig();
			}
			else if ( e.ClickedItem == mnuExceptions )
			{
				ListViewItem item = lvwKeywords.SelectedItems[0];
				// Exceptions live in sub-item 1 as one comma-separated string; '=' is removed just
				// as in keywords.
				item.SubItems[1].Text = Microsoft.VisualBasic.Interaction.InputBox("Ausnahmen, durch Komma getrennt:",
					"Ausnahmen für " + item.Text, item.SubItems[1].Text).Replace("=", "");
				_MainFunctions.SaveConfig();
			}
		}

		private void lvwResults_DoubleClick(object sender, EventArgs e)
		{
			if ( lvwResults.SelectedItems.Count == 0 ) return;

			// An empty path means no program could be found; the click is then only reported.
			string browserCmdLine = Welmeren.Tools.GetBrowserPath();
			if (String.Compare(browserCmdLine, "") == 0)
			{
				_Messages.AddMessage("Der HTML-Browser Pfad konnte nicht ermittelt werden. Kontrollieren Sie das mit HTML-Dateien verknüpfte Programm.");
				return;
			}
			// The result row's Tag holds the URL. Double quotes become %22, so wrapping the URL in
			// quotes keeps it as one command-line argument.
			string url = lvwResults.SelectedItems[0].Tag.ToString().Replace("\"", "%22");
			System.Diagnostics.Process.Start(browserCmdLine, "\"" + url + "\"");
		}

		private void tmrSchedule_Tick(object sender, EventArgs e)
		{
			// Runs at most once a day within a two-hour window after CheckTime. For example, with
			// CheckTime 18:00 and LastCheck yesterday, a tick at 18:05 searches and sets
			// LastCheck; later ticks skip because LastCheck is now past 18:00; a first tick at
			// 20:01 is outside the window and skips.
			if (DateTime.Now.CompareTo(DateTime.Today.Add(CMainFunctions.CheckTime)) > 0) // ist der Prüfzeitpunkt schon verstrichen?
			{
				if (
					(DateTime.Now.CompareTo(DateTime.Today.Add(CMainFunctions.CheckTime).AddHours(2.0)) <= 0) // ist es nicht mehr als 2 Std nach Prüfzeitpunkt?
					&&
					(CMainFunctions.LastCheck.CompareTo(DateTime.Today.Add(CMainFunctions.CheckTime)) < 0) // ist der letzte Check nicht heute schon gelaufen?
					)
				{
					// starte Suche
					_MainFunctions.SearchKeywords();
					CMainFunctions.LastCheck = DateTime.Now;
				}
			}
		}

		internal SmartTools.CMainForm _SmartTools
		{
			// The page's parent is the host's TabControl and its parent the host form; the cast
			// fails if the page is hosted anywhere else.
			get	{ return (SmartTools.CMainForm)PluginSmartTVSeeker.Parent.Parent; }
		}

		/// <summary>
		/// Resets the count before enabling, so time from a previous search is not carried over.
		/// </summary>
		internal void StartWatchdog()
		{
			iWatchdogCounter = 0; 
			tmrWatchdog.Enabled = true;
		}

		internal void StopWatchdog()
		{
			tmrWatchdog.Enabled = false; 
		}

		internal void WatchdogKeepAlive()
		{
			iWatchdogCounter = 0;
		}

		private void tmrWatchdog_Tick(object sender, EventArgs e)
		{
			// Adds one interval per tick, which is 250 ms. With a LoadIdleTime of 30 the abort
			// comes on the tick that reaches 30250 ms, about 121 ticks after the last reset.
			iWatchdogCounter = iWatchdogCounter + tmrWatchdog.Interval;
			if (iWatchdogCounter > (CMainFunctions.Config[CMainFunctions.cfgSGeneral][CMainFunctions.cfgELoadIdleTime].IntValue * 1000))
				_MainFunctions.AbortSearch(true);
		}
        public string AppVersion
        {
            get
            {
                // Builds Major.Minor.Build without the revision, for example "1.2.3", which is
                // passed to the updater.
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + "." +
                    System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString() + "." +
                    System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build.ToString();
            }
        }
    }
}
