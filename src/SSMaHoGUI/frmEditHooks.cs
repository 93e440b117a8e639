using System;
using System.Windows.Forms;

namespace SSMaHoGUI
{
	public partial class frmEditHooks : Form
	{
		StructReader m_data;

		public frmEditHooks(StructReader data)
		{
			InitializeComponent();
			m_data = data;
			FillList();
		}

		void FillList()
		{
			lstHooks.Items.Clear();
			foreach (StructReader.processhooker ph in m_data.GetConfiguration().p_hooks)
				lstHooks.Items.Add(ph.old_ImageName + " -> " + ph.new_ImageName + (ph.IsActive() ? " (active)" : " (inactive)"));
		}

		void btnEdit_Click(object sender, EventArgs e)
		{
			if (lstHooks.SelectedIndex < 0) return;

			frmAssign dia = new frmAssign(false);
			dia.stct = m_data.GetConfiguration().p_hooks[lstHooks.SelectedIndex];
			if (dia.ShowDialog() == DialogResult.OK)
				FillList();
		}

		void btnDelete_Click(object sender, EventArgs e)
		{
			if (lstHooks.SelectedIndex < 0) return;

			m_data.GetConfiguration().p_hooks.RemoveAt(lstHooks.SelectedIndex);
			FillList();
		}

		void menuClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
