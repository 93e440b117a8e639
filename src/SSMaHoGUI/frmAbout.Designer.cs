namespace SSMaHoGUI
{
	partial class frmAbout
	{
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuClose = new System.Windows.Forms.MenuItem();
			this.lblName = new System.Windows.Forms.Label();
			this.lblRisk = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuClose);
			// 
			// menuClose
			// 
			this.menuClose.Text = "Close";
			this.menuClose.Click += new System.EventHandler(this.menuClose_Click);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(3, 3);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(234, 20);
			// 
			// lblRisk
			// 
			this.lblRisk.Location = new System.Drawing.Point(3, 29);
			this.lblRisk.Name = "lblRisk";
			this.lblRisk.Size = new System.Drawing.Size(234, 20);
			this.lblRisk.Text = "Use it at own risk!";
			// 
			// frmAbout
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.lblRisk);
			this.Controls.Add(this.lblName);
			this.Menu = this.mainMenu1;
			this.Name = "frmAbout";
			this.Text = "About";
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuClose;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblRisk;
	}
}
