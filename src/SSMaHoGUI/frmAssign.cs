using System;
using System.IO;
using System.Windows.Forms;

namespace SSMaHoGUI
{
	public partial class frmAssign : Form
	{
		/// <summary>
		/// The rule being edited. OK writes the boxes back into this same object.
		/// </summary>
		public StructReader.processhooker stct;

		/// <summary>
		/// With fromHelper the rule starts from the record of the launch that the helper left in
		/// the temporary file; else it starts blank and the caller may set stct.
		/// </summary>
		public frmAssign(bool fromHelper)
		{
			InitializeComponent();
			if (fromHelper)
			{
				stct = StructReader.GetSingleStruct(File.ReadAllBytes(@"/ssmapatmp.config"), 0);
			}
			else
			{
				stct = new StructReader.processhooker();
				stct.old_ImageName = stct.old_CommandLine = stct.old_CurDir = "";
				stct.new_ImageName = stct.new_CommandLine = stct.new_CurDir = stct.reserved = "";
			}
		}

		private void frmAssign_Load(object sender, EventArgs e)
		{
			txtOldImageName.Text = stct.old_ImageName;
			txtOldCommandLine.Text = stct.old_CommandLine;
			txtOldCurDir.Text = stct.old_CurDir;
			txtNewImageName.Text = stct.new_ImageName;
			txtNewCommandLine.Text = stct.new_CommandLine;
			txtNewCurDir.Text = stct.new_CurDir;
			chkActive.Checked = stct.IsActive();
			chkMustMatchExe.Checked = stct.IsMustMatchEXE();
			chkMustMatchCmd.Checked = stct.IsMustMatchCmd();
			chkMustMatchDir.Checked = stct.IsMustMatchDir();
			chkUseOldExe.Checked = stct.IsUseOldEXE();
			chkUseOldCmd.Checked = stct.IsUseOldCmd();
			chkUseOldDir.Checked = stct.IsUseOldDir();
			chkDoNothing.Checked = stct.IsDoNothing();
		}

		void btnBrowse_Click(object sender, EventArgs e)
		{
			string path = OpenFile.ShowOpenFile();
			if (path != "")
				txtNewImageName.Text = path;
		}

		void menuOK_Click(object sender, EventArgs e)
		{
			stct.old_ImageName = txtOldImageName.Text;
			stct.old_CommandLine = txtOldCommandLine.Text;
			stct.old_CurDir = txtOldCurDir.Text;
			stct.new_ImageName = txtNewImageName.Text;
			stct.new_CommandLine = txtNewCommandLine.Text;
			stct.new_CurDir = txtNewCurDir.Text;
			stct.SetActive(chkActive.Checked);
			stct.SetMustMatchEXE(chkMustMatchExe.Checked);
			stct.SetMustMatchCmd(chkMustMatchCmd.Checked);
			stct.SetMustMatchDir(chkMustMatchDir.Checked);
			stct.SetUseOldEXE(chkUseOldExe.Checked);
			stct.SetUseOldCmd(chkUseOldCmd.Checked);
			stct.SetUseOldDir(chkUseOldDir.Checked);
			stct.SetDoNothing(chkDoNothing.Checked);
			this.DialogResult = DialogResult.OK;
		}

		void menuCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
