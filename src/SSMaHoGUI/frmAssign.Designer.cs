namespace SSMaHoGUI
{
	partial class frmAssign
	{
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuOK = new System.Windows.Forms.MenuItem();
			this.menuCancel = new System.Windows.Forms.MenuItem();
			this.lblOldImageName = new System.Windows.Forms.Label();
			this.txtOldImageName = new System.Windows.Forms.TextBox();
			this.lblOldCommandLine = new System.Windows.Forms.Label();
			this.txtOldCommandLine = new System.Windows.Forms.TextBox();
			this.lblOldCurDir = new System.Windows.Forms.Label();
			this.txtOldCurDir = new System.Windows.Forms.TextBox();
			this.lblNewImageName = new System.Windows.Forms.Label();
			this.txtNewImageName = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.lblNewCommandLine = new System.Windows.Forms.Label();
			this.txtNewCommandLine = new System.Windows.Forms.TextBox();
			this.lblNewCurDir = new System.Windows.Forms.Label();
			this.txtNewCurDir = new System.Windows.Forms.TextBox();
			this.chkActive = new System.Windows.Forms.CheckBox();
			this.chkDoNothing = new System.Windows.Forms.CheckBox();
			this.chkMustMatchExe = new System.Windows.Forms.CheckBox();
			this.chkUseOldExe = new System.Windows.Forms.CheckBox();
			this.chkMustMatchCmd = new System.Windows.Forms.CheckBox();
			this.chkUseOldCmd = new System.Windows.Forms.CheckBox();
			this.chkMustMatchDir = new System.Windows.Forms.CheckBox();
			this.chkUseOldDir = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuOK);
			this.mainMenu1.MenuItems.Add(this.menuCancel);
			// 
			// menuOK
			// 
			this.menuOK.Text = "OK";
			this.menuOK.Click += new System.EventHandler(this.menuOK_Click);
			// 
			// menuCancel
			// 
			this.menuCancel.Text = "Cancel";
			this.menuCancel.Click += new System.EventHandler(this.menuCancel_Click);
			// 
			// lblOldImageName
			// 
			this.lblOldImageName.Location = new System.Drawing.Point(3, 3);
			this.lblOldImageName.Name = "lblOldImageName";
			this.lblOldImageName.Size = new System.Drawing.Size(217, 16);
			this.lblOldImageName.Text = "Old image name:";
			// 
			// txtOldImageName
			// 
			this.txtOldImageName.Location = new System.Drawing.Point(3, 19);
			this.txtOldImageName.Name = "txtOldImageName";
			this.txtOldImageName.Size = new System.Drawing.Size(217, 21);
			this.txtOldImageName.TabIndex = 0;
			// 
			// lblOldCommandLine
			// 
			this.lblOldCommandLine.Location = new System.Drawing.Point(3, 43);
			this.lblOldCommandLine.Name = "lblOldCommandLine";
			this.lblOldCommandLine.Size = new System.Drawing.Size(217, 16);
			this.lblOldCommandLine.Text = "Old command line:";
			// 
			// txtOldCommandLine
			// 
			this.txtOldCommandLine.Location = new System.Drawing.Point(3, 59);
			this.txtOldCommandLine.Name = "txtOldCommandLine";
			this.txtOldCommandLine.Size = new System.Drawing.Size(217, 21);
			this.txtOldCommandLine.TabIndex = 1;
			// 
			// lblOldCurDir
			// 
			this.lblOldCurDir.Location = new System.Drawing.Point(3, 83);
			this.lblOldCurDir.Name = "lblOldCurDir";
			this.lblOldCurDir.Size = new System.Drawing.Size(217, 16);
			this.lblOldCurDir.Text = "Old folder:";
			// 
			// txtOldCurDir
			// 
			this.txtOldCurDir.Location = new System.Drawing.Point(3, 99);
			this.txtOldCurDir.Name = "txtOldCurDir";
			this.txtOldCurDir.Size = new System.Drawing.Size(217, 21);
			this.txtOldCurDir.TabIndex = 2;
			// 
			// lblNewImageName
			// 
			this.lblNewImageName.Location = new System.Drawing.Point(3, 123);
			this.lblNewImageName.Name = "lblNewImageName";
			this.lblNewImageName.Size = new System.Drawing.Size(217, 16);
			this.lblNewImageName.Text = "New image name:";
			// 
			// txtNewImageName
			// 
			this.txtNewImageName.Location = new System.Drawing.Point(3, 139);
			this.txtNewImageName.Name = "txtNewImageName";
			this.txtNewImageName.Size = new System.Drawing.Size(153, 21);
			this.txtNewImageName.TabIndex = 3;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(167, 139);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(53, 21);
			this.btnBrowse.TabIndex = 4;
			this.btnBrowse.Text = "Browse";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// lblNewCommandLine
			// 
			this.lblNewCommandLine.Location = new System.Drawing.Point(3, 163);
			this.lblNewCommandLine.Name = "lblNewCommandLine";
			this.lblNewCommandLine.Size = new System.Drawing.Size(217, 16);
			this.lblNewCommandLine.Text = "New command line:";
			// 
			// txtNewCommandLine
			// 
			this.txtNewCommandLine.Location = new System.Drawing.Point(3, 179);
			this.txtNewCommandLine.Name = "txtNewCommandLine";
			this.txtNewCommandLine.Size = new System.Drawing.Size(217, 21);
			this.txtNewCommandLine.TabIndex = 5;
			// 
			// lblNewCurDir
			// 
			this.lblNewCurDir.Location = new System.Drawing.Point(3, 203);
			this.lblNewCurDir.Name = "lblNewCurDir";
			this.lblNewCurDir.Size = new System.Drawing.Size(217, 16);
			this.lblNewCurDir.Text = "New folder:";
			// 
			// txtNewCurDir
			// 
			this.txtNewCurDir.Location = new System.Drawing.Point(3, 219);
			this.txtNewCurDir.Name = "txtNewCurDir";
			this.txtNewCurDir.Size = new System.Drawing.Size(217, 21);
			this.txtNewCurDir.TabIndex = 6;
			// 
			// chkActive
			// 
			this.chkActive.Location = new System.Drawing.Point(3, 243);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new System.Drawing.Size(107, 20);
			this.chkActive.TabIndex = 7;
			this.chkActive.Text = "Active";
			// 
			// chkDoNothing
			// 
			this.chkDoNothing.Location = new System.Drawing.Point(113, 243);
			this.chkDoNothing.Name = "chkDoNothing";
			this.chkDoNothing.Size = new System.Drawing.Size(107, 20);
			this.chkDoNothing.TabIndex = 8;
			this.chkDoNothing.Text = "Do nothing";
			// 
			// chkMustMatchExe
			// 
			this.chkMustMatchExe.Location = new System.Drawing.Point(3, 263);
			this.chkMustMatchExe.Name = "chkMustMatchExe";
			this.chkMustMatchExe.Size = new System.Drawing.Size(107, 20);
			this.chkMustMatchExe.TabIndex = 9;
			this.chkMustMatchExe.Text = "Must match exe";
			// 
			// chkUseOldExe
			// 
			this.chkUseOldExe.Location = new System.Drawing.Point(113, 263);
			this.chkUseOldExe.Name = "chkUseOldExe";
			this.chkUseOldExe.Size = new System.Drawing.Size(107, 20);
			this.chkUseOldExe.TabIndex = 10;
			this.chkUseOldExe.Text = "Use old exe";
			// 
			// chkMustMatchCmd
			// 
			this.chkMustMatchCmd.Location = new System.Drawing.Point(3, 283);
			this.chkMustMatchCmd.Name = "chkMustMatchCmd";
			this.chkMustMatchCmd.Size = new System.Drawing.Size(107, 20);
			this.chkMustMatchCmd.TabIndex = 11;
			this.chkMustMatchCmd.Text = "Must match cmd";
			// 
			// chkUseOldCmd
			// 
			this.chkUseOldCmd.Location = new System.Drawing.Point(113, 283);
			this.chkUseOldCmd.Name = "chkUseOldCmd";
			this.chkUseOldCmd.Size = new System.Drawing.Size(107, 20);
			this.chkUseOldCmd.TabIndex = 12;
			this.chkUseOldCmd.Text = "Use old cmd";
			// 
			// chkMustMatchDir
			// 
			this.chkMustMatchDir.Location = new System.Drawing.Point(3, 303);
			this.chkMustMatchDir.Name = "chkMustMatchDir";
			this.chkMustMatchDir.Size = new System.Drawing.Size(107, 20);
			this.chkMustMatchDir.TabIndex = 13;
			this.chkMustMatchDir.Text = "Must match folder";
			// 
			// chkUseOldDir
			// 
			this.chkUseOldDir.Location = new System.Drawing.Point(113, 303);
			this.chkUseOldDir.Name = "chkUseOldDir";
			this.chkUseOldDir.Size = new System.Drawing.Size(107, 20);
			this.chkUseOldDir.TabIndex = 14;
			this.chkUseOldDir.Text = "Use old folder";
			// 
			// frmAssign
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.chkUseOldDir);
			this.Controls.Add(this.chkMustMatchDir);
			this.Controls.Add(this.chkUseOldCmd);
			this.Controls.Add(this.chkMustMatchCmd);
			this.Controls.Add(this.chkUseOldExe);
			this.Controls.Add(this.chkMustMatchExe);
			this.Controls.Add(this.chkDoNothing);
			this.Controls.Add(this.chkActive);
			this.Controls.Add(this.txtNewCurDir);
			this.Controls.Add(this.lblNewCurDir);
			this.Controls.Add(this.txtNewCommandLine);
			this.Controls.Add(this.lblNewCommandLine);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.txtNewImageName);
			this.Controls.Add(this.lblNewImageName);
			this.Controls.Add(this.txtOldCurDir);
			this.Controls.Add(this.lblOldCurDir);
			this.Controls.Add(this.txtOldCommandLine);
			this.Controls.Add(this.lblOldCommandLine);
			this.Controls.Add(this.txtOldImageName);
			this.Controls.Add(this.lblOldImageName);
			this.Menu = this.mainMenu1;
			this.Name = "frmAssign";
			this.Text = "Assignment";
			this.Load += new System.EventHandler(this.frmAssign_Load);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuOK;
		private System.Windows.Forms.MenuItem menuCancel;
		private System.Windows.Forms.Label lblOldImageName;
		private System.Windows.Forms.TextBox txtOldImageName;
		private System.Windows.Forms.Label lblOldCommandLine;
		private System.Windows.Forms.TextBox txtOldCommandLine;
		private System.Windows.Forms.Label lblOldCurDir;
		private System.Windows.Forms.TextBox txtOldCurDir;
		private System.Windows.Forms.Label lblNewImageName;
		private System.Windows.Forms.TextBox txtNewImageName;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Label lblNewCommandLine;
		private System.Windows.Forms.TextBox txtNewCommandLine;
		private System.Windows.Forms.Label lblNewCurDir;
		private System.Windows.Forms.TextBox txtNewCurDir;
		private System.Windows.Forms.CheckBox chkActive;
		private System.Windows.Forms.CheckBox chkDoNothing;
		private System.Windows.Forms.CheckBox chkMustMatchExe;
		private System.Windows.Forms.CheckBox chkUseOldExe;
		private System.Windows.Forms.CheckBox chkMustMatchCmd;
		private System.Windows.Forms.CheckBox chkUseOldCmd;
		private System.Windows.Forms.CheckBox chkMustMatchDir;
		private System.Windows.Forms.CheckBox chkUseOldDir;
	}
}
