namespace SmartTVSeeker
{
	partial class PluginForm
    {
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem keywordListViewItem = new System.Windows.Forms.ListViewItem("<Neuer Eintrag>");
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.PluginSmartTVSeeker = new System.Windows.Forms.TabPage();
            this.btAbort = new System.Windows.Forms.Button();
            this.btManualSearch = new System.Windows.Forms.Button();
            this.lvwResults = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.btUpdate = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lvwKeywords = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuExceptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tmrSchedule = new System.Windows.Forms.Timer(this.components);
            this.tmrWatchdog = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.PluginSmartTVSeeker.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.PluginSmartTVSeeker);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(632, 410);
            this.tabControl1.TabIndex = 1;
            // 
            // PluginSmartTVSeeker
            // 
            this.PluginSmartTVSeeker.Controls.Add(this.btAbort);
            this.PluginSmartTVSeeker.Controls.Add(this.btManualSearch);
            this.PluginSmartTVSeeker.Controls.Add(this.lvwResults);
            this.PluginSmartTVSeeker.Controls.Add(this.btUpdate);
            this.PluginSmartTVSeeker.Controls.Add(this.lblStatus);
            this.PluginSmartTVSeeker.Controls.Add(this.lvwKeywords);
            this.PluginSmartTVSeeker.Location = new System.Drawing.Point(4, 22);
            this.PluginSmartTVSeeker.Name = "PluginSmartTVSeeker";
            this.PluginSmartTVSeeker.Padding = new System.Windows.Forms.Padding(3);
            this.PluginSmartTVSeeker.Size = new System.Drawing.Size(624, 384);
            this.PluginSmartTVSeeker.TabIndex = 0;
            this.PluginSmartTVSeeker.Text = "SmartTVSeeker";
            this.PluginSmartTVSeeker.UseVisualStyleBackColor = true;
            // 
            // btAbort
            // 
            this.btAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btAbort.Enabled = false;
            this.btAbort.Location = new System.Drawing.Point(543, 6);
            this.btAbort.Name = "btAbort";
            this.btAbort.Size = new System.Drawing.Size(75, 23);
            this.btAbort.TabIndex = 7;
            this.btAbort.Text = "Abbrechen";
            this.btAbort.UseVisualStyleBackColor = true;
            this.btAbort.Click += new System.EventHandler(this.btAbort_Click);
            // 
            // btManualSearch
            // 
            this.btManualSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btManualSearch.Location = new System.Drawing.Point(462, 6);
            this.btManualSearch.Name = "btManualSearch";
            this.btManualSearch.Size = new System.Drawing.Size(75, 23);
            this.btManualSearch.TabIndex = 6;
            this.btManualSearch.Text = "Starte suche";
            this.btManualSearch.UseVisualStyleBackColor = true;
            this.btManualSearch.Click += new System.EventHandler(this.btManualSearch_Click);
            // 
            // lvwResults
            // 
            this.lvwResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.lvwResults.FullRowSelect = true;
            this.lvwResults.Location = new System.Drawing.Point(8, 188);
            this.lvwResults.Name = "lvwResults";
            this.lvwResults.Size = new System.Drawing.Size(608, 172);
            this.lvwResults.TabIndex = 5;
            this.lvwResults.UseCompatibleStateImageBehavior = false;
            this.lvwResults.View = System.Windows.Forms.View.Details;
            this.lvwResults.DoubleClick += new System.EventHandler(this.lvwResults_DoubleClick);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Gefundene Seiten";
            this.columnHeader3.Width = 280;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Gefundene Schlagwörter";
            this.columnHeader4.Width = 300;
            // 
            // btUpdate
            // 
            this.btUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btUpdate.AutoSize = true;
            this.btUpdate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btUpdate.Location = new System.Drawing.Point(373, 6);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(83, 23);
            this.btUpdate.TabIndex = 4;
            this.btUpdate.Text = "Aktualisierung";
            this.btUpdate.UseVisualStyleBackColor = true;
            this.btUpdate.Visible = false;
            this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblStatus.Location = new System.Drawing.Point(3, 363);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(618, 18);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "Meldungen";
            // 
            // lvwKeywords
            // 
            this.lvwKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwKeywords.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvwKeywords.ContextMenuStrip = this.contextMenuStrip1;
            this.lvwKeywords.FullRowSelect = true;
            this.lvwKeywords.GridLines = true;
            this.lvwKeywords.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwKeywords.HideSelection = false;
            this.lvwKeywords.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            keywordListViewItem});
            this.lvwKeywords.LabelEdit = true;
            this.lvwKeywords.LabelWrap = false;
            this.lvwKeywords.Location = new System.Drawing.Point(8, 35);
            this.lvwKeywords.MultiSelect = false;
            this.lvwKeywords.Name = "lvwKeywords";
            this.lvwKeywords.ShowGroups = false;
            this.lvwKeywords.Size = new System.Drawing.Size(610, 147);
            this.lvwKeywords.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvwKeywords.TabIndex = 0;
            this.lvwKeywords.UseCompatibleStateImageBehavior = false;
            this.lvwKeywords.View = System.Windows.Forms.View.Details;
            this.lvwKeywords.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwKeywords_MouseDoubleClick);
            this.lvwKeywords.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvwKeywords_AfterLabelEdit);
            this.lvwKeywords.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvwKeywords_BeforeLabelEdit);
            this.lvwKeywords.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lvwKeywords_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Schlagwort";
            this.columnHeader1.Width = 300;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Ausnahmen";
            this.columnHeader2.Width = 280;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExceptions,
            this.mnuDel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(142, 48);
            this.contextMenuStrip1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.contextMenuStrip1_MouseClick);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // mnuExceptions
            // 
            this.mnuExceptions.Name = "mnuExceptions";
            this.mnuExceptions.Size = new System.Drawing.Size(141, 22);
            this.mnuExceptions.Text = "Ausnahmen";
            // 
            // mnuDel
            // 
            this.mnuDel.Name = "mnuDel";
            this.mnuDel.Size = new System.Drawing.Size(141, 22);
            this.mnuDel.Text = "Entfernen";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(632, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tmrSchedule
            // 
            this.tmrSchedule.Interval = 10000;
            this.tmrSchedule.Tick += new System.EventHandler(this.tmrSchedule_Tick);
            // 
            // tmrWatchdog
            // 
            this.tmrWatchdog.Interval = 250;
            this.tmrWatchdog.Tick += new System.EventHandler(this.tmrWatchdog_Tick);
            // 
            // PluginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 453);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.Name = "PluginForm";
            this.Text = "PluginForm";
            this.tabControl1.ResumeLayout(false);
            this.PluginSmartTVSeeker.ResumeLayout(false);
            this.PluginSmartTVSeeker.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage PluginSmartTVSeeker;
        private System.Windows.Forms.Button btUpdate;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuDel;
        internal System.Windows.Forms.ListView lvwKeywords;
        private System.Windows.Forms.ToolStripMenuItem mnuExceptions;
        internal System.Windows.Forms.Button btManualSearch;
        internal System.Windows.Forms.Button btAbort;
        internal System.Windows.Forms.ListView lvwResults;
        private System.Windows.Forms.Timer tmrSchedule;
        private System.Windows.Forms.Timer tmrWatchdog;
    }
}
