namespace ArtNetSetting
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	public partial class FormChooseColor : Form
	{

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.TablePortColor = new System.Windows.Forms.DataGridView();
            this.PortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColorStyle = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.TablePortColor)).BeginInit();
            this.SuspendLayout();
            // 
            // TablePortColor
            // 
            this.TablePortColor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TablePortColor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PortName,
            this.ColorStyle});
            this.TablePortColor.Location = new System.Drawing.Point(12, 12);
            this.TablePortColor.Name = "TablePortColor";
            this.TablePortColor.RowHeadersWidth = 51;
            this.TablePortColor.Size = new System.Drawing.Size(400, 240);
            this.TablePortColor.TabIndex = 0;
            // 
            // PortName
            // 
            this.PortName.HeaderText = "Port (e.g. c1p2)";
            this.PortName.MinimumWidth = 6;
            this.PortName.Name = "PortName";
            this.PortName.Width = 150;
            // 
            // ColorStyle
            // 
            this.ColorStyle.HeaderText = "Color style";
            this.ColorStyle.Items.AddRange(new object[] {
            "RGB Light",
            "RBG Light",
            "GRB Light",
            "GBR Light",
            "BRG Light",
            "BGR Light"});
            this.ColorStyle.MinimumWidth = 6;
            this.ColorStyle.Name = "ColorStyle";
            this.ColorStyle.Width = 180;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Location = new System.Drawing.Point(206, 262);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(100, 30);
            this.Btn_OK.TabIndex = 1;
            this.Btn_OK.Text = "OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(312, 262);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(100, 30);
            this.Btn_Cancel.TabIndex = 2;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // FormChooseColor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Btn_Cancel;
            this.ClientSize = new System.Drawing.Size(424, 304);
            this.Controls.Add(this.TablePortColor);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChooseColor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Local color per controller port";
            ((System.ComponentModel.ISupportInitialize)(this.TablePortColor)).EndInit();
            this.ResumeLayout(false);

		}

        #region Fields
        private IContainer components;
		private DataGridView TablePortColor;
		private DataGridViewTextBoxColumn PortName;
		private DataGridViewComboBoxColumn ColorStyle;
		private Button Btn_OK;
		private Button Btn_Cancel;
        #endregion
    }
}
