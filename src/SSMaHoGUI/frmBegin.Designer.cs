namespace SSMaHoGUI
{
	partial class frmBegin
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
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.btnInstallNewestHooker = new System.Windows.Forms.Button();
			this.btnLoadConfiguration = new System.Windows.Forms.Button();
			this.btnStartInitAssistant = new System.Windows.Forms.Button();
			this.btnStartAssignerMode = new System.Windows.Forms.Button();
			this.btnStopAssignerMode = new System.Windows.Forms.Button();
			this.btnEditAssignements = new System.Windows.Forms.Button();
			this.btnCreateShortcuts = new System.Windows.Forms.Button();
			this.btnSaveConfiguration = new System.Windows.Forms.Button();
			this.btnStartPatch = new System.Windows.Forms.Button();
			this.txtTmp = new System.Windows.Forms.TextBox();
			this.btnAbout = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Close";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// btnInstallNewestHooker
			// 
			this.btnInstallNewestHooker.Location = new System.Drawing.Point(3, 3);
			this.btnInstallNewestHooker.Name = "btnInstallNewestHooker";
			this.btnInstallNewestHooker.Size = new System.Drawing.Size(168, 20);
			this.btnInstallNewestHooker.TabIndex = 0;
			this.btnInstallNewestHooker.Text = "1) Install new HookerDll";
			this.btnInstallNewestHooker.Click += new System.EventHandler(this.btnInstallNewestHooker_Click);
			// 
			// btnLoadConfiguration
			// 
			this.btnLoadConfiguration.Location = new System.Drawing.Point(3, 29);
			this.btnLoadConfiguration.Name = "btnLoadConfiguration";
			this.btnLoadConfiguration.Size = new System.Drawing.Size(168, 20);
			this.btnLoadConfiguration.TabIndex = 1;
			this.btnLoadConfiguration.Text = "2) Load Configuration";
			this.btnLoadConfiguration.Click += new System.EventHandler(this.btnLoadConfiguration_Click);
			// 
			// btnStartInitAssistant
			// 
			this.btnStartInitAssistant.Location = new System.Drawing.Point(3, 55);
			this.btnStartInitAssistant.Name = "btnStartInitAssistant";
			this.btnStartInitAssistant.Size = new System.Drawing.Size(168, 20);
			this.btnStartInitAssistant.TabIndex = 2;
			this.btnStartInitAssistant.Text = "3) Start INIT-Assistant";
			this.btnStartInitAssistant.Click += new System.EventHandler(this.btnStartInitAssistant_Click);
			// 
			// btnStartAssignerMode
			// 
			this.btnStartAssignerMode.Location = new System.Drawing.Point(3, 81);
			this.btnStartAssignerMode.Name = "btnStartAssignerMode";
			this.btnStartAssignerMode.Size = new System.Drawing.Size(168, 20);
			this.btnStartAssignerMode.TabIndex = 3;
			this.btnStartAssignerMode.Text = "4) Start Assigner-Mode";
			this.btnStartAssignerMode.Click += new System.EventHandler(this.btnStartAssignerMode_Click);
			// 
			// btnStopAssignerMode
			// 
			this.btnStopAssignerMode.Location = new System.Drawing.Point(3, 107);
			this.btnStopAssignerMode.Name = "btnStopAssignerMode";
			this.btnStopAssignerMode.Size = new System.Drawing.Size(168, 20);
			this.btnStopAssignerMode.TabIndex = 4;
			this.btnStopAssignerMode.Text = "5) Stop All";
			this.btnStopAssignerMode.Click += new System.EventHandler(this.btnStopAssignerMode_Click);
			// 
			// btnEditAssignements
			// 
			this.btnEditAssignements.Location = new System.Drawing.Point(3, 133);
			this.btnEditAssignements.Name = "btnEditAssignements";
			this.btnEditAssignements.Size = new System.Drawing.Size(168, 20);
			this.btnEditAssignements.TabIndex = 5;
			this.btnEditAssignements.Text = "6) Edit Assignements";
			this.btnEditAssignements.Click += new System.EventHandler(this.btnEditAssignements_Click);
			// 
			// btnCreateShortcuts
			// 
			this.btnCreateShortcuts.Location = new System.Drawing.Point(3, 159);
			this.btnCreateShortcuts.Name = "btnCreateShortcuts";
			this.btnCreateShortcuts.Size = new System.Drawing.Size(168, 20);
			this.btnCreateShortcuts.TabIndex = 6;
			this.btnCreateShortcuts.Text = "7) Create Shortcuts";
			this.btnCreateShortcuts.Click += new System.EventHandler(this.btnCreateShortcuts_Click);
			// 
			// btnSaveConfiguration
			// 
			this.btnSaveConfiguration.Location = new System.Drawing.Point(3, 185);
			this.btnSaveConfiguration.Name = "btnSaveConfiguration";
			this.btnSaveConfiguration.Size = new System.Drawing.Size(168, 20);
			this.btnSaveConfiguration.TabIndex = 7;
			this.btnSaveConfiguration.Text = "8) Save Configuration";
			this.btnSaveConfiguration.Click += new System.EventHandler(this.btnSaveConfiguration_Click);
			// 
			// btnStartPatch
			// 
			this.btnStartPatch.Location = new System.Drawing.Point(3, 211);
			this.btnStartPatch.Name = "btnStartPatch";
			this.btnStartPatch.Size = new System.Drawing.Size(168, 20);
			this.btnStartPatch.TabIndex = 8;
			this.btnStartPatch.Text = "9) Start Patch-Mode";
			this.btnStartPatch.Click += new System.EventHandler(this.btnStartPatch_Click);
			// 
			// txtTmp
			// 
			this.txtTmp.Location = new System.Drawing.Point(175, 3);
			this.txtTmp.Name = "txtTmp";
			this.txtTmp.Size = new System.Drawing.Size(14, 21);
			this.txtTmp.TabIndex = 10;
			this.txtTmp.Visible = false;
			this.txtTmp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTmp_KeyDown);
			// 
			// btnAbout
			// 
			this.btnAbout.Location = new System.Drawing.Point(3, 237);
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.Size = new System.Drawing.Size(168, 20);
			this.btnAbout.TabIndex = 11;
			this.btnAbout.Text = "About";
			this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(175, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(62, 35);
			this.label1.Text = "Use it at own risk!";
			// 
			// frmBegin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnAbout);
			this.Controls.Add(this.txtTmp);
			this.Controls.Add(this.btnStartPatch);
			this.Controls.Add(this.btnSaveConfiguration);
			this.Controls.Add(this.btnCreateShortcuts);
			this.Controls.Add(this.btnEditAssignements);
			this.Controls.Add(this.btnStopAssignerMode);
			this.Controls.Add(this.btnStartAssignerMode);
			this.Controls.Add(this.btnStartInitAssistant);
			this.Controls.Add(this.btnLoadConfiguration);
			this.Controls.Add(this.btnInstallNewestHooker);
			this.Menu = this.mainMenu1;
			this.Name = "frmBegin";
			this.Text = "SSMaHo";
			this.Load += new System.EventHandler(this.frmBegin_Load);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button btnInstallNewestHooker;
		private System.Windows.Forms.Button btnLoadConfiguration;
		private System.Windows.Forms.Button btnStartInitAssistant;
		private System.Windows.Forms.Button btnStartAssignerMode;
		private System.Windows.Forms.Button btnStopAssignerMode;
		private System.Windows.Forms.Button btnEditAssignements;
		private System.Windows.Forms.Button btnCreateShortcuts;
		private System.Windows.Forms.Button btnSaveConfiguration;
		private System.Windows.Forms.Button btnStartPatch;
		private System.Windows.Forms.TextBox txtTmp;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.Button btnAbout;
		private System.Windows.Forms.Label label1;
	}
}
