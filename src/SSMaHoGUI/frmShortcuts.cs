using System;
using System.IO;
using System.Windows.Forms;

namespace SSMaHoGUI
{
	public partial class frmShortcuts : Form
	{
		StructReader m_data;

		public frmShortcuts(StructReader data)
		{
			InitializeComponent();
			m_data = data;
		}

		/// <summary>
		/// A device shortcut is the text N#"target" arguments, where N counts the characters after
		/// the '#'.
		/// </summary>
		void WriteShortcut(string file, string mode)
		{
			string command = "\"" + m_data.GetConfiguration().ssmahopath + "SSMaPaT2.exe\" " + m_data.Filename + " " + mode;
			File.WriteAllText(txtFolder.Text.TrimEnd('\\') + "\\" + file, command.Length + "#" + command);
		}

		void menuCreate_Click(object sender, EventArgs e)
		{
			if (txtFolder.Text.Trim() == "")
			{
				MessageBox.Show("Enter a folder!");
				return;
			}
			try
			{
				if (chkPatchMode.Checked)
					WriteShortcut("SSMaHo Patch-Mode.lnk", "--hook");
				if (chkStopAll.Checked)
					WriteShortcut("SSMaHo Stop All.lnk", "--unhook");
				this.Close();
			}
			catch
			{
				MessageBox.Show("Shortcut Failure... Check the folder!");
			}
		}

		void menuClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
