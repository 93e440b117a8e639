using System;
using System.Reflection;
using System.Windows.Forms;

namespace SSMaHoGUI
{
	public partial class frmAbout : Form
	{
		public frmAbout()
		{
			InitializeComponent();
			lblName.Text = "SSMaHo " + Assembly.GetExecutingAssembly().GetName().Version;
		}

		void menuClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
