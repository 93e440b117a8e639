namespace SSMaHoGUI
{
	partial class frmShortcuts
	{
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuCreate = new System.Windows.Forms.MenuItem();
			this.menuClose = new System.Windows.Forms.MenuItem();
			this.lblFolder = new System.Windows.Forms.Label();
			this.txtFolder = new System.Windows.Forms.TextBox();
			this.lblStartUp = new System.Windows.Forms.Label();
			this.chkPatchMode = new System.Windows.Forms.CheckBox();
			this.chkStopAll = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuCreate);
			this.mainMenu1.MenuItems.Add(this.menuClose);
			// 
			// menuCreate
			// 
			this.menuCreate.Text = "Create";
			this.menuCreate.Click += new System.EventHandler(this.menuCreate_Click);
			// 
			// menuClose
			// 
			this.menuClose.Text = "Close";
			this.menuClose.Click += new System.EventHandler(this.menuClose_Click);
			// 
			// lblFolder
			// 
			this.lblFolder.Location = new System.Drawing.Point(3, 3);
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.Size = new System.Drawing.Size(234, 16);
			this.lblFolder.Text = "Folder:";
			// 
			// txtFolder
			// 
			this.txtFolder.Location = new System.Drawing.Point(3, 19);
			this.txtFolder.Name = "txtFolder";
			this.txtFolder.Size = new System.Drawing.Size(234, 21);
			this.txtFolder.TabIndex = 0;
			this.txtFolder.Text = @"\Windows\Start Menu\Programs";
			// 
			// lblStartUp
			// 
			this.lblStartUp.Location = new System.Drawing.Point(3, 43);
			this.lblStartUp.Name = "lblStartUp";
			this.lblStartUp.Size = new System.Drawing.Size(234, 32);
			this.lblStartUp.Text = @"\Windows\StartUp starts patch mode at boot.";
			// 
			// chkPatchMode
			// 
			this.chkPatchMode.Location = new System.Drawing.Point(3, 81);
			this.chkPatchMode.Name = "chkPatchMode";
			this.chkPatchMode.Size = new System.Drawing.Size(234, 20);
			this.chkPatchMode.TabIndex = 1;
			this.chkPatchMode.Text = "SSMaHo Patch-Mode";
			this.chkPatchMode.Checked = true;
			// 
			// chkStopAll
			// 
			this.chkStopAll.Location = new System.Drawing.Point(3, 107);
			this.chkStopAll.Name = "chkStopAll";
			this.chkStopAll.Size = new System.Drawing.Size(234, 20);
			this.chkStopAll.TabIndex = 2;
			this.chkStopAll.Text = "SSMaHo Stop All";
			this.chkStopAll.Checked = true;
			// 
			// frmShortcuts
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.chkStopAll);
			this.Controls.Add(this.chkPatchMode);
			this.Controls.Add(this.lblStartUp);
			this.Controls.Add(this.txtFolder);
			this.Controls.Add(this.lblFolder);
			this.Menu = this.mainMenu1;
			this.Name = "frmShortcuts";
			this.Text = "Create Shortcuts";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuCreate;
		private System.Windows.Forms.MenuItem menuClose;
		private System.Windows.Forms.Label lblFolder;
		private System.Windows.Forms.TextBox txtFolder;
		private System.Windows.Forms.Label lblStartUp;
		private System.Windows.Forms.CheckBox chkPatchMode;
		private System.Windows.Forms.CheckBox chkStopAll;
	}
}
