// Stand-in für das Host-Programm SmartTools: das Hauptfenster mit einem Reiter je Plugin.
using System;
using System.Windows.Forms;

namespace SmartTools
{
	public class CMainForm : Form
	{
		private MenuStrip _Menu = new MenuStrip();
		private TabControl _Tabs = new TabControl();

		public CMainForm()
		{
			Text = "SmartTools";
			ClientSize = new System.Drawing.Size(640, 440);
			_Tabs.Dock = DockStyle.Fill;
			ToolStripMenuItem plugin = new ToolStripMenuItem("Plugin");
			plugin.DropDownItems.Add("Optionen", null, delegate { SelectedPlugin.Options(); });
			plugin.DropDownItems.Add("Nach Updates suchen", null, delegate { SelectedPlugin.UpdateCheck(); });
			plugin.DropDownItems.Add("Über", null, delegate { SelectedPlugin.ShowAboutBox(); });
			_Menu.Items.Add(plugin);
			Controls.Add(_Tabs);
			Controls.Add(_Menu);
			MainMenuStrip = _Menu;
		}

		private ISmartTools SelectedPlugin
		{
			get { return (ISmartTools)_Tabs.SelectedTab.Tag; }
		}

		public void AddPlugin(ISmartTools p_Plugin)
		{
			p_Plugin.Initialize("");
			TabPage page = (TabPage)p_Plugin.ReturnPluginTab();
			page.Tag = p_Plugin;
			_Tabs.TabPages.Add(page);
		}

		public void Popup(string p_TabName)
		{
			if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;
			BringToFront();
			Activate();
			_Tabs.SelectedTab = _Tabs.TabPages[p_TabName];
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			foreach (TabPage page in _Tabs.TabPages)
			{
				((ISmartTools)page.Tag).SaveConfig();
				((ISmartTools)page.Tag).Cleanup();
			}
			base.OnFormClosing(e);
		}
	}
}
