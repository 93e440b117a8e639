namespace SSMaHoGUI
{
	partial class frmInitAssistant
	{
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuFinish = new System.Windows.Forms.MenuItem();
			this.menuCancel = new System.Windows.Forms.MenuItem();
			this.lblExe = new System.Windows.Forms.Label();
			this.cmbExe = new System.Windows.Forms.ComboBox();
			this.lblPositions = new System.Windows.Forms.Label();
			this.txtPositions = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuFinish);
			this.mainMenu1.MenuItems.Add(this.menuCancel);
			// 
			// menuFinish
			// 
			this.menuFinish.Text = "Finish";
			this.menuFinish.Click += new System.EventHandler(this.menuFinish_Click);
			// 
			// menuCancel
			// 
			this.menuCancel.Text = "Cancel";
			this.menuCancel.Click += new System.EventHandler(this.menuCancel_Click);
			// 
			// lblExe
			// 
			this.lblExe.Location = new System.Drawing.Point(3, 3);
			this.lblExe.Name = "lblExe";
			this.lblExe.Size = new System.Drawing.Size(234, 16);
			this.lblExe.Text = "Exe to hook:";
			// 
			// cmbExe
			// 
			this.cmbExe.Location = new System.Drawing.Point(3, 19);
			this.cmbExe.Name = "cmbExe";
			this.cmbExe.Size = new System.Drawing.Size(234, 22);
			this.cmbExe.TabIndex = 0;
			// 
			// lblPositions
			// 
			this.lblPositions.Location = new System.Drawing.Point(3, 47);
			this.lblPositions.Name = "lblPositions";
			this.lblPositions.Size = new System.Drawing.Size(234, 16);
			this.lblPositions.Text = "Patch positions (one per line, up to 20):";
			// 
			// txtPositions
			// 
			this.txtPositions.Location = new System.Drawing.Point(3, 63);
			this.txtPositions.Name = "txtPositions";
			this.txtPositions.Size = new System.Drawing.Size(234, 195);
			this.txtPositions.TabIndex = 1;
			this.txtPositions.Multiline = true;
			this.txtPositions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			// 
			// frmInitAssistant
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.txtPositions);
			this.Controls.Add(this.lblPositions);
			this.Controls.Add(this.cmbExe);
			this.Controls.Add(this.lblExe);
			this.Menu = this.mainMenu1;
			this.Name = "frmInitAssistant";
			this.Text = "INIT-Assistant";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuFinish;
		private System.Windows.Forms.MenuItem menuCancel;
		private System.Windows.Forms.Label lblExe;
		private System.Windows.Forms.ComboBox cmbExe;
		private System.Windows.Forms.Label lblPositions;
		private System.Windows.Forms.TextBox txtPositions;
	}
}
