/*
 * A dialog that fills its controls from the General section of the shared CMainFunctions.Config
 * when it is built and writes them back only in the OK handler. Cancel leaves the configuration
 * unchanged, and nothing here writes the INI file.
 */
using System;
using System.Windows.Forms;

namespace SmartTVSeeker
{
	public partial class OptionForm : Form
	{
		public OptionForm()
		{
			InitializeComponent();

			//
			// Zeige die aktuellen Einstellungen
			//

			CConfigList<CConfigEntry> general = CMainFunctions.Config[CMainFunctions.cfgSGeneral];
			// A flag counts as set only when the stored value is exactly 1. Any other number, or
			// text, shows as unchecked.
			chkCheckOnStartUp.Checked = general[CMainFunctions.cfgECheckOnStartUp].IntValue == 1;
			chkCheckOnStartOnly.Checked = general[CMainFunctions.cfgECheckOnStartOnly].IntValue == 1;
			chkCheckOnTime.Checked = general[CMainFunctions.cfgECheckOnTime].IntValue == 1;
			dtpCheckTime.Value = DateTime.Today.Add(CMainFunctions.CheckTime);
			// NumericUpDown throws when the value lies outside its Minimum and Maximum, so a
			// NotifyDays of 0 or a LoadIdleTime of 601 read from the INI file fails here.
			nudNotifyDays.Value = general[CMainFunctions.cfgENotifyDays].IntValue;
			nudLoadIdleTime.Value = general[CMainFunctions.cfgELoadIdleTime].IntValue;
		}

		/// <summary>
		/// This runs on the OK click before the dialog closes with its OK result.
		/// </summary>
		private void btOK_Click(object sender, EventArgs e)
		{
			CConfigList<CConfigEntry> general = CMainFunctions.Config[CMainFunctions.cfgSGeneral];
			general[CMainFunctions.cfgECheckOnStartUp].IntValue = chkCheckOnStartUp.Checked ? 1 : 0;
			general[CMainFunctions.cfgECheckOnStartOnly].IntValue = chkCheckOnStartOnly.Checked ? 1 : 0;
			general[CMainFunctions.cfgECheckOnTime].IntValue = chkCheckOnTime.Checked ? 1 : 0;
			// Only the time of day is kept, and the "hh:mm" setter drops the seconds.
			CMainFunctions.CheckTime = dtpCheckTime.Value.TimeOfDay;
			general[CMainFunctions.cfgENotifyDays].IntValue = (int)nudNotifyDays.Value;
			general[CMainFunctions.cfgELoadIdleTime].IntValue = (int)nudLoadIdleTime.Value;
		}
	}
}
