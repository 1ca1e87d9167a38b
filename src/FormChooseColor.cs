namespace ArtNetSetting
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	public partial class FormChooseColor : Form
	{
		public FormChooseColor()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Filled on OK: port name as the drawing's label writes it (e.g. "c1p2") to one of the
		/// colour styles that Dxf2madrix3.Colorstyle knows. Rows without both are left out.
		/// </summary>
		public Dictionary<string, string> PortColor { get; } = new Dictionary<string, string>();

		private void Btn_OK_Click(object sender, EventArgs e)
		{
			this.TablePortColor.EndEdit();
			foreach (DataGridViewRow row in this.TablePortColor.Rows)
			{
				string port = row.Cells[0].Value as string;
				string color = row.Cells[1].Value as string;
				if (!string.IsNullOrWhiteSpace(port) && !string.IsNullOrEmpty(color))
				{
					this.PortColor[port] = color;
				}
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
