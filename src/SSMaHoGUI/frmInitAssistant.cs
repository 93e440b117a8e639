using System;
using System.Windows.Forms;

namespace SSMaHoGUI
{
	public partial class frmInitAssistant : Form
	{
		StructReader m_data;

		public frmInitAssistant(StructReader data)
		{
			InitializeComponent();
			m_data = data;

			StructReader.ssmaho_configuration conf = m_data.GetConfiguration();
			if (conf.exefilename != "")
				cmbExe.Items.Add(conf.exefilename);
			foreach (ToolHelp.Process p in ToolHelp.Process.GetProcesses())
			{
				if (cmbExe.Items.Contains(p.ProcessName) == false)
					cmbExe.Items.Add(p.ProcessName);
			}
			cmbExe.Text = conf.exefilename;

			foreach (StructReader.patchdef def in conf.pd_configuration.defs)
			{
				if ((def.flag & (int)StructReader.PatchdefFlagSet.SS_PATCHDEF_FLAG_ACTIVE) > 0)
					txtPositions.Text += def.position + "\r\n";
			}
		}

		void menuFinish_Click(object sender, EventArgs e)
		{
			StructReader.patchdef[] defs = m_data.GetConfiguration().pd_configuration.defs;
			string[] lines = txtPositions.Text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			int[] positions = new int[lines.Length];
			string exe = cmbExe.Text.Trim();

			if (exe == "")
			{
				MessageBox.Show("Enter the exe to hook!");
				return;
			}
			if (lines.Length > defs.Length)
			{
				MessageBox.Show("At most " + defs.Length + " patch positions!");
				return;
			}
			for (int i = 0; i < lines.Length; i++)
			{
				if (int.TryParse(lines[i].Trim(), out positions[i]) == false)
				{
					MessageBox.Show("Not a whole number: " + lines[i]);
					return;
				}
			}

			m_data.GetConfiguration().exefilename = exe;
			for (int i = 0; i < defs.Length; i++)
			{
				defs[i].flag = i < positions.Length ? (int)StructReader.PatchdefFlagSet.SS_PATCHDEF_FLAG_ACTIVE : 0;
				defs[i].position = i < positions.Length ? positions[i] : 0;
			}
			// frmBegin reloads the settings from disk after the assistant.
			m_data.SaveConfig();
			this.Close();
		}

		void menuCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
