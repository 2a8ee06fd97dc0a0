namespace ControlCenterCsharp
{
	partial class FORM_CC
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
		/// Der Inhalt der Methode darf nicht mit einem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FORM_CC));
			this.CHKB_WRTLOG = new System.Windows.Forms.CheckBox();
			this.CHKB_STDPROV = new System.Windows.Forms.CheckBox();
			this.B_CANCEL = new System.Windows.Forms.Button();
			this.groupBoxLogon = new System.Windows.Forms.GroupBox();
			this.CBOX_RMVUSER = new System.Windows.Forms.ComboBox();
			this.L_USER = new System.Windows.Forms.Label();
			this.L_ADMIN = new System.Windows.Forms.Label();
			this.CBOX_RMVADMIN = new System.Windows.Forms.ComboBox();
			this.B_STARTTM = new System.Windows.Forms.Button();
			this.B_OK = new System.Windows.Forms.Button();
			this.CHKB_SMARTPROV = new System.Windows.Forms.CheckBox();
			this.groupBoxLogon.SuspendLayout();
			this.SuspendLayout();
			// 
			// CHKB_WRTLOG
			// 
			this.CHKB_WRTLOG.AutoSize = true;
			this.CHKB_WRTLOG.Location = new System.Drawing.Point(12, 160);
			this.CHKB_WRTLOG.Name = "CHKB_WRTLOG";
			this.CHKB_WRTLOG.Size = new System.Drawing.Size(132, 17);
			this.CHKB_WRTLOG.TabIndex = 0;
			this.CHKB_WRTLOG.Text = "Protokolldatei erstellen";
			this.CHKB_WRTLOG.UseVisualStyleBackColor = true;
			// 
			// CHKB_STDPROV
			// 
			this.CHKB_STDPROV.AutoSize = true;
			this.CHKB_STDPROV.Location = new System.Drawing.Point(12, 114);
			this.CHKB_STDPROV.Name = "CHKB_STDPROV";
			this.CHKB_STDPROV.Size = new System.Drawing.Size(216, 17);
			this.CHKB_STDPROV.TabIndex = 1;
			this.CHKB_STDPROV.Text = "Microsoft Standardanmeldung aktivieren";
			this.CHKB_STDPROV.UseVisualStyleBackColor = true;
			// 
			// B_CANCEL
			// 
			this.B_CANCEL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.B_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.B_CANCEL.Location = new System.Drawing.Point(347, 201);
			this.B_CANCEL.Name = "B_CANCEL";
			this.B_CANCEL.Size = new System.Drawing.Size(85, 25);
			this.B_CANCEL.TabIndex = 3;
			this.B_CANCEL.Text = "A&bbrechen";
			this.B_CANCEL.UseVisualStyleBackColor = true;
			this.B_CANCEL.Click += new System.EventHandler(this.B_CANCEL_Click);
			// 
			// groupBoxLogon
			// 
			this.groupBoxLogon.Controls.Add(this.CBOX_RMVUSER);
			this.groupBoxLogon.Controls.Add(this.L_USER);
			this.groupBoxLogon.Controls.Add(this.L_ADMIN);
			this.groupBoxLogon.Controls.Add(this.CBOX_RMVADMIN);
			this.groupBoxLogon.Location = new System.Drawing.Point(12, 12);
			this.groupBoxLogon.Name = "groupBoxLogon";
			this.groupBoxLogon.Size = new System.Drawing.Size(420, 96);
			this.groupBoxLogon.TabIndex = 4;
			this.groupBoxLogon.TabStop = false;
			this.groupBoxLogon.Text = "Verhalten beim Entfernen des Tokens";
			// 
			// CBOX_RMVUSER
			// 
			this.CBOX_RMVUSER.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.CBOX_RMVUSER.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBOX_RMVUSER.FormattingEnabled = true;
			this.CBOX_RMVUSER.Items.AddRange(new object[] {
			        "Ignorieren",
			        "Sperren",
			        "Harte Abmeldung (keine Speichermöglichkeit)",
			        "Abmelden (mit Speichermöglichkeit)",
			        "Herunterfahren"});
			this.CBOX_RMVUSER.Location = new System.Drawing.Point(94, 58);
			this.CBOX_RMVUSER.Name = "CBOX_RMVUSER";
			this.CBOX_RMVUSER.Size = new System.Drawing.Size(320, 21);
			this.CBOX_RMVUSER.TabIndex = 5;
			// 
			// L_USER
			// 
			this.L_USER.AutoSize = true;
			this.L_USER.Location = new System.Drawing.Point(6, 61);
			this.L_USER.Name = "L_USER";
			this.L_USER.Size = new System.Drawing.Size(52, 13);
			this.L_USER.TabIndex = 4;
			this.L_USER.Text = "Benutzer:";
			// 
			// L_ADMIN
			// 
			this.L_ADMIN.AutoSize = true;
			this.L_ADMIN.Location = new System.Drawing.Point(6, 34);
			this.L_ADMIN.Name = "L_ADMIN";
			this.L_ADMIN.Size = new System.Drawing.Size(82, 13);
			this.L_ADMIN.TabIndex = 3;
			this.L_ADMIN.Text = "Administratoren:";
			// 
			// CBOX_RMVADMIN
			// 
			this.CBOX_RMVADMIN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.CBOX_RMVADMIN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBOX_RMVADMIN.FormattingEnabled = true;
			this.CBOX_RMVADMIN.Items.AddRange(new object[] {
			        "Ignorieren",
			        "Sperren",
			        "Harte Abmeldung (keine Speichermöglichkeit)",
			        "Abmelden (mit Speichermöglichkeit)",
			        "Herunterfahren"});
			this.CBOX_RMVADMIN.Location = new System.Drawing.Point(94, 31);
			this.CBOX_RMVADMIN.Name = "CBOX_RMVADMIN";
			this.CBOX_RMVADMIN.Size = new System.Drawing.Size(320, 21);
			this.CBOX_RMVADMIN.TabIndex = 2;
			// 
			// B_STARTTM
			// 
			this.B_STARTTM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.B_STARTTM.Location = new System.Drawing.Point(12, 201);
			this.B_STARTTM.Name = "B_STARTTM";
			this.B_STARTTM.Size = new System.Drawing.Size(150, 25);
			this.B_STARTTM.TabIndex = 3;
			this.B_STARTTM.Text = "&Token-Manager starten";
			this.B_STARTTM.UseVisualStyleBackColor = true;
			this.B_STARTTM.Click += new System.EventHandler(this.B_STARTTM_Click);
			// 
			// B_OK
			// 
			this.B_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.B_OK.Location = new System.Drawing.Point(256, 201);
			this.B_OK.Name = "B_OK";
			this.B_OK.Size = new System.Drawing.Size(85, 25);
			this.B_OK.TabIndex = 6;
			this.B_OK.Text = "&OK";
			this.B_OK.UseVisualStyleBackColor = true;
			this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
			// 
			// CHKB_SMARTPROV
			// 
			this.CHKB_SMARTPROV.AutoSize = true;
			this.CHKB_SMARTPROV.Location = new System.Drawing.Point(12, 137);
			this.CHKB_SMARTPROV.Name = "CHKB_SMARTPROV";
			this.CHKB_SMARTPROV.Size = new System.Drawing.Size(225, 17);
			this.CHKB_SMARTPROV.TabIndex = 7;
			this.CHKB_SMARTPROV.Text = "Microsoft Smartcard-Anmeldung aktivieren";
			this.CHKB_SMARTPROV.UseVisualStyleBackColor = true;
			// 
			// FORM_CC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(444, 238);
			this.Controls.Add(this.CHKB_SMARTPROV);
			this.Controls.Add(this.B_STARTTM);
			this.Controls.Add(this.B_CANCEL);
			this.Controls.Add(this.groupBoxLogon);
			this.Controls.Add(this.CHKB_STDPROV);
			this.Controls.Add(this.B_OK);
			this.Controls.Add(this.CHKB_WRTLOG);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FORM_CC";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Einstellungen - Secure Logon";
			this.Load += new System.EventHandler(this.FORM_CC_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FORM_CC_FormClosing);
			this.groupBoxLogon.ResumeLayout(false);
			this.groupBoxLogon.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.CheckBox CHKB_WRTLOG;
		private System.Windows.Forms.CheckBox CHKB_STDPROV;
		private System.Windows.Forms.Button B_CANCEL;
		private System.Windows.Forms.GroupBox groupBoxLogon;
		private System.Windows.Forms.ComboBox CBOX_RMVADMIN;
		private System.Windows.Forms.Button B_STARTTM;
		private System.Windows.Forms.Button B_OK;
		private System.Windows.Forms.Label L_ADMIN;
		private System.Windows.Forms.Label L_USER;
		private System.Windows.Forms.ComboBox CBOX_RMVUSER;
		private System.Windows.Forms.CheckBox CHKB_SMARTPROV;
		#endregion
	}
}
