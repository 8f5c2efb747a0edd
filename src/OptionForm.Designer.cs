namespace SmartTVSeeker
{
	partial class OptionForm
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
            this.chkCheckOnStartUp = new System.Windows.Forms.CheckBox();
            this.chkCheckOnStartOnly = new System.Windows.Forms.CheckBox();
            this.chkCheckOnTime = new System.Windows.Forms.CheckBox();
            this.dtpCheckTime = new System.Windows.Forms.DateTimePicker();
            this.lblNotifyDays = new System.Windows.Forms.Label();
            this.nudNotifyDays = new System.Windows.Forms.NumericUpDown();
            this.lblLoadIdleTime = new System.Windows.Forms.Label();
            this.nudLoadIdleTime = new System.Windows.Forms.NumericUpDown();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudNotifyDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoadIdleTime)).BeginInit();
            this.SuspendLayout();
            // 
            // chkCheckOnStartUp
            // 
            this.chkCheckOnStartUp.Location = new System.Drawing.Point(12, 12);
            this.chkCheckOnStartUp.Name = "chkCheckOnStartUp";
            this.chkCheckOnStartUp.Size = new System.Drawing.Size(320, 20);
            this.chkCheckOnStartUp.TabIndex = 0;
            this.chkCheckOnStartUp.Text = "Beim Start von SmartTools suchen";
            // 
            // chkCheckOnStartOnly
            // 
            this.chkCheckOnStartOnly.Location = new System.Drawing.Point(12, 38);
            this.chkCheckOnStartOnly.Name = "chkCheckOnStartOnly";
            this.chkCheckOnStartOnly.Size = new System.Drawing.Size(320, 20);
            this.chkCheckOnStartOnly.TabIndex = 1;
            this.chkCheckOnStartOnly.Text = "Nur beim Start von SmartTools suchen";
            // 
            // chkCheckOnTime
            // 
            this.chkCheckOnTime.Location = new System.Drawing.Point(12, 64);
            this.chkCheckOnTime.Name = "chkCheckOnTime";
            this.chkCheckOnTime.Size = new System.Drawing.Size(200, 20);
            this.chkCheckOnTime.TabIndex = 2;
            this.chkCheckOnTime.Text = "Täglich suchen um";
            // 
            // dtpCheckTime
            // 
            this.dtpCheckTime.CustomFormat = "HH:mm";
            this.dtpCheckTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCheckTime.Location = new System.Drawing.Point(232, 62);
            this.dtpCheckTime.Name = "dtpCheckTime";
            this.dtpCheckTime.ShowUpDown = true;
            this.dtpCheckTime.Size = new System.Drawing.Size(100, 20);
            this.dtpCheckTime.TabIndex = 3;
            // 
            // lblNotifyDays
            // 
            this.lblNotifyDays.Location = new System.Drawing.Point(12, 94);
            this.lblNotifyDays.Name = "lblNotifyDays";
            this.lblNotifyDays.Size = new System.Drawing.Size(210, 20);
            this.lblNotifyDays.Text = "Treffer melden (Tage voraus):";
            // 
            // nudNotifyDays
            // 
            this.nudNotifyDays.Location = new System.Drawing.Point(232, 92);
            this.nudNotifyDays.Maximum = new decimal(new int[] { 14, 0, 0, 0 });
            this.nudNotifyDays.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudNotifyDays.Name = "nudNotifyDays";
            this.nudNotifyDays.Size = new System.Drawing.Size(100, 20);
            this.nudNotifyDays.TabIndex = 4;
            this.nudNotifyDays.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblLoadIdleTime
            // 
            this.lblLoadIdleTime.Location = new System.Drawing.Point(12, 122);
            this.lblLoadIdleTime.Name = "lblLoadIdleTime";
            this.lblLoadIdleTime.Size = new System.Drawing.Size(210, 20);
            this.lblLoadIdleTime.Text = "Seite abbrechen nach (Sek.):";
            // 
            // nudLoadIdleTime
            // 
            this.nudLoadIdleTime.Location = new System.Drawing.Point(232, 120);
            this.nudLoadIdleTime.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.nudLoadIdleTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudLoadIdleTime.Name = "nudLoadIdleTime";
            this.nudLoadIdleTime.Size = new System.Drawing.Size(100, 20);
            this.nudLoadIdleTime.TabIndex = 5;
            this.nudLoadIdleTime.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(176, 156);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 6;
            this.btOK.Text = "OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(257, 156);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "Abbrechen";
            // 
            // OptionForm
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(344, 191);
            this.Controls.Add(this.chkCheckOnStartUp);
            this.Controls.Add(this.chkCheckOnStartOnly);
            this.Controls.Add(this.chkCheckOnTime);
            this.Controls.Add(this.dtpCheckTime);
            this.Controls.Add(this.lblNotifyDays);
            this.Controls.Add(this.nudNotifyDays);
            this.Controls.Add(this.lblLoadIdleTime);
            this.Controls.Add(this.nudLoadIdleTime);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SmartTVSeeker Optionen";
            ((System.ComponentModel.ISupportInitialize)(this.nudNotifyDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoadIdleTime)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        internal System.Windows.Forms.CheckBox chkCheckOnStartUp;
        internal System.Windows.Forms.CheckBox chkCheckOnStartOnly;
        internal System.Windows.Forms.CheckBox chkCheckOnTime;
        internal System.Windows.Forms.DateTimePicker dtpCheckTime;
        private System.Windows.Forms.Label lblNotifyDays;
        internal System.Windows.Forms.NumericUpDown nudNotifyDays;
        private System.Windows.Forms.Label lblLoadIdleTime;
        internal System.Windows.Forms.NumericUpDown nudLoadIdleTime;
        internal System.Windows.Forms.Button btOK;
        internal System.Windows.Forms.Button btCancel;
	}
}
