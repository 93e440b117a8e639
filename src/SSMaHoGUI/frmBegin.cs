using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace SSMaHoGUI
{
	public partial class frmBegin : Form
	{
		StructReader m_data;

		public frmBegin()
		{
			InitializeComponent();
		}

		private void frmBegin_Load(object sender, EventArgs e)
		{
			// Everything starts disabled, and the buttons are enabled step by step as the
			// prerequisites are met.
			btnCreateShortcuts.Enabled = false;
			btnEditAssignements.Enabled = false;
			btnInstallNewestHooker.Enabled = false;
			btnLoadConfiguration.Enabled = false;
			btnSaveConfiguration.Enabled = false;
			btnStartAssignerMode.Enabled = false;
			btnStartInitAssistant.Enabled = false;
			btnStartPatch.Enabled = false;
			btnStopAssignerMode.Enabled = false;

			// The install button is enabled only when the bundled hook library is present and the
			// installed copy is missing or differs from it in length or in any byte.
			if (File.Exists(@"\windows\ssmapat2hook.dll") && File.Exists(Program.directory + "SSMaPaT2Hook.dll") == true)
			{
				FileStream fs = File.OpenRead(@"\windows\ssmapat2hook.dll");
				byte[] win = new byte[fs.Length];
				fs.Read(win, 0, (int)fs.Length);
				fs.Close();

				fs = File.OpenRead(Program.directory + "SSMaPaT2Hook.dll");
				byte[] usr = new byte[fs.Length];
				fs.Read(usr, 0, (int)fs.Length);
				fs.Close();

				if (win.Length != usr.Length)
				{
					btnInstallNewestHooker.Enabled = true;
				}
				else
				{
					for (int i = 0; i < win.Length; i++)
					{
						if (win[i] != usr[i])
						{
							btnInstallNewestHooker.Enabled = true;
							break;
						}
					}
				}
			}
			else if (File.Exists(Program.directory + "SSMaPaT2Hook.dll") == true)
			{
				btnInstallNewestHooker.Enabled = true;
			}
			else
			{
				btnInstallNewestHooker.Enabled = false;
			}

			btnLoadConfiguration.Enabled = true;
		}
		void btnInstallNewestHooker_Click(object sender, EventArgs e)
		{
			try
			{
				// Overwriting fails while the installed library is in use, so on failure the
				// button stays enabled to allow a retry.
				File.Copy(Program.directory + "SSMaPaT2Hook.dll", @"\windows\ssmapat2hook.dll", true);
				btnInstallNewestHooker.Enabled = false;
			}
			catch
			{
				MessageBox.Show("Update Failure... Detach all SSMaHos first!");
				btnInstallNewestHooker.Enabled = true;
			}
		}
		void btnLoadConfiguration_Click(object sender, EventArgs e)
		{
			m_data = new StructReader();
			if (File.Exists(@"\ssmaho.config"))
			{
				m_data.LoadConfig(@"\ssmaho.config");
			}
			else
			{
				m_data.CreateConfig(@"\ssmaho.config");
			}

			// Counts active patch definitions. With none, every action that needs
			// assignments stays disabled.
			int counter = 0;
			for (int i = 0; i < m_data.GetConfiguration().pd_configuration.defs.Length; i++)
			{
				if ((m_data.GetConfiguration().pd_configuration.defs[i].flag & (int)StructReader.PatchdefFlagSet.SS_PATCHDEF_FLAG_ACTIVE) > 0)
					counter++;
			}

			btnStartInitAssistant.Enabled = true;
			btnSaveConfiguration.Enabled = true;

			if (counter > 0)
			{
				btnStartAssignerMode.Enabled = true;
				btnStopAssignerMode.Enabled = true;
				btnEditAssignements.Enabled = true;
				btnStartPatch.Enabled = true;
				btnCreateShortcuts.Enabled = true;
			}
			else
			{
				btnStartAssignerMode.Enabled = false;
				btnStopAssignerMode.Enabled = false;
				btnEditAssignements.Enabled = false;
				btnStartPatch.Enabled = false;
				btnCreateShortcuts.Enabled = false;
			}
		}
		void btnStartInitAssistant_Click(object sender, EventArgs e)
		{
			frmInitAssistant dia = new frmInitAssistant(this.m_data);
			dia.ShowDialog();
			// Reloads from disk so the button states match the configuration the assistant left
			// behind.
			btnLoadConfiguration_Click(sender, e);
		}
		void btnSaveConfiguration_Click(object sender, EventArgs e)
		{
			m_data.SaveConfig(@"\ssmaho.config");
			m_data.LoadConfig();
		}
		void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		void btnStartAssignerMode_Click(object sender, EventArgs e)
		{
			btnStartAssignerMode.Enabled = false;
			Hook(true);
			btnStartAssignerMode.Enabled = true;
		}
		Boolean Hook(Boolean withAttach)
		{
			if (withAttach == true)
			{
				//transfer txtTmp control handle to ssmapa
				byte[] buffer = BitConverter.GetBytes(this.txtTmp.Handle.ToInt32());
				FileStream fs = File.OpenWrite(@"/ssmapaconfig.handle");
				fs.Write(buffer, 0, buffer.Length);
				fs.Close();
			}
			else
			{
				// Without the handle file, the helper runs with no target window to send keys to.
				if (File.Exists(@"/ssmapaconfig.handle") == true)
				{
					File.Delete(@"/ssmapaconfig.handle");
				}
			}

			Process p = Process.Start(Program.directory + "SSMaPaT2.exe", m_data.Filename + " --hook");
			// Waits at most 2 seconds. A helper still running after that counts as success, and
			// only a nonzero exit code counts as failure.
			p.WaitForExit(2000);
			if (p.HasExited == true && p.ExitCode != 0)
			{
				MessageBox.Show("Error!");
				return false;
			}
			return true;
		}

		/// <summary>
		/// A key arriving at the hidden box is a signal from the helper. It is acted on only while
		/// the temporary config file exists.
		/// </summary>
		void txtTmp_KeyDown(object sender, KeyEventArgs e)
		{
			if (File.Exists(@"/ssmapatmp.config") == false) return;

			frmAssign dia = new frmAssign(true);
			Boolean exeMatches, cmdMatches, dirMatches;
			exeMatches = cmdMatches = dirMatches = false;

			foreach (StructReader.processhooker ph in m_data.GetConfiguration().p_hooks)
			{
				if (ph.IsActive() == true)
				{
					// A hook matches when each criterion it enforces is equal. A criterion it does
					// not enforce always passes. The first active match fills the dialog.
					cmdMatches = dirMatches = exeMatches = false;
					if (ph.old_ImageName == dia.stct.old_ImageName)
						exeMatches = true;
					if (ph.old_CurDir == dia.stct.old_CurDir)
						dirMatches = true;
					if (ph.old_CommandLine == dia.stct.old_CommandLine)
						cmdMatches = true;
					if (ph.IsMustMatchEXE() == false)
						exeMatches = true;
					if (ph.IsMustMatchCmd() == false)
						cmdMatches = true;
					if (ph.IsMustMatchDir() == false)
						dirMatches = true;

					if (cmdMatches == true && dirMatches == true && exeMatches == true)
					{
						dia.stct = ph;
						break;
					}
				}
			}
			if (dia.ShowDialog() == DialogResult.OK)
			{
				// Only active hooks that are not already in the list are added, so editing a match
				// creates no duplicate.
				if (m_data.GetConfiguration().p_hooks.IndexOf(dia.stct) == -1 && dia.stct.IsActive() == true)
					m_data.GetConfiguration().p_hooks.Add(dia.stct);

				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
			try
			{
				// The temporary file is removed whatever the outcome so the next key starts fresh.
				// Delete errors are ignored.
				File.Delete(@"/ssmapatmp.config");
			}
			catch
			{
			}
		}
		void btnStopAssignerMode_Click(object sender, EventArgs e)
		{
			btnStopAssignerMode.Enabled = false;
			UnHookAll();
			btnStopAssignerMode.Enabled = true;
		}
		Boolean UnHookAll()
		{
			// With no configuration file name there is nothing to pass to the helper.
			if (m_data.Filename == "")
				return false;

			Process p = Process.Start(Program.directory + "SSMaPaT2.exe", m_data.Filename + " --unhook");
			p.WaitForExit(2000);
			if (p.HasExited == true && p.ExitCode != 0)
			{
				MessageBox.Show("Error!");
				return false;
			}
			return true;
		}
		void btnEditAssignements_Click(object sender, EventArgs e)
		{
			frmEditHooks dia = new frmEditHooks(this.m_data);
			dia.ShowDialog();
		}
		void btnCreateShortcuts_Click(object sender, EventArgs e)
		{
			frmShortcuts dia = new frmShortcuts(this.m_data);
			dia.ShowDialog();
		}
		void menuItem1_Click(object sender, EventArgs e)
		{
			//close...
			if (btnSaveConfiguration.Enabled == true)
			{
				this.btnSaveConfiguration_Click(sender, e);
				this.Close();
			}
			else
			{
				this.Close();
			}
		}
		void btnStartPatch_Click(object sender, EventArgs e)
		{
			// Saves first so the helper, which reads the file, sees the current assignments.
			m_data.SaveConfig();
			m_data.LoadConfig();

			btnStartPatch.Enabled = false;
			Hook(false);
			btnStartPatch.Enabled = true;
		}

		private void btnAbout_Click(object sender, EventArgs e)
		{
			frmAbout dia = new frmAbout();
			dia.ShowDialog();
		}
	}
}
