namespace ArtNetSetting
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	public partial class Form1 : Form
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.Btn_DXFtoM3 = new System.Windows.Forms.Button();
            this.Port1 = new System.Windows.Forms.CheckBox();
            this.Port2 = new System.Windows.Forms.CheckBox();
            this.Port3 = new System.Windows.Forms.CheckBox();
            this.Port4 = new System.Windows.Forms.CheckBox();
            this.Port5 = new System.Windows.Forms.CheckBox();
            this.Port6 = new System.Windows.Forms.CheckBox();
            this.Port7 = new System.Windows.Forms.CheckBox();
            this.Port8 = new System.Windows.Forms.CheckBox();
            this.NumberController = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.PixelLocation = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.Btn_send = new System.Windows.Forms.Button();
            this.Btn_set_address = new System.Windows.Forms.Button();
            this.Btn_search = new System.Windows.Forms.Button();
            this.TableForController = new System.Windows.Forms.DataGridView();
            this.IPaddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NetMask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SlaverCounter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BeginUniverse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChipStyle = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PixelCounter = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PortModel = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.MACaddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewMacAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Firmware = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Btn_About = new System.Windows.Forms.Button();
            this.AddressGBox = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.NUM_StartChannel = new System.Windows.Forms.NumericUpDown();
            this.NUM_ChannelUsedQty = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Btn_SwitchTest = new System.Windows.Forms.Button();
            this.Btn_Use8Ports_TestMode = new System.Windows.Forms.RadioButton();
            this.Btn_Use4Ports_TestMode = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.CB_UsedUniverse_TestMode = new System.Windows.Forms.ComboBox();
            this.PixelColor = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Test_CtlIP = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_ChooseColor = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.ComBox_ColorStyle = new System.Windows.Forms.ComboBox();
            this.pBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.Combox_NetworkInterface = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.NumberController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PixelLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableForController)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.AddressGBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_StartChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_ChannelUsedQty)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // Btn_DXFtoM3
            // 
            this.Btn_DXFtoM3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Btn_DXFtoM3.Location = new System.Drawing.Point(32, 195);
            this.Btn_DXFtoM3.Name = "Btn_DXFtoM3";
            this.Btn_DXFtoM3.Size = new System.Drawing.Size(327, 48);
            this.Btn_DXFtoM3.TabIndex = 4;
            this.Btn_DXFtoM3.Text = "Select file to convert...";
            this.Btn_DXFtoM3.UseVisualStyleBackColor = true;
            this.Btn_DXFtoM3.Click += new System.EventHandler(this.Btn_DXFtoM3_Click);
            // 
            // Port1
            // 
            this.Port1.AutoSize = true;
            this.Port1.Location = new System.Drawing.Point(6, 75);
            this.Port1.Name = "Port1";
            this.Port1.Size = new System.Drawing.Size(69, 19);
            this.Port1.TabIndex = 7;
            this.Port1.Text = "Port1";
            this.Port1.UseVisualStyleBackColor = true;
            // 
            // Port2
            // 
            this.Port2.AutoSize = true;
            this.Port2.Location = new System.Drawing.Point(89, 75);
            this.Port2.Name = "Port2";
            this.Port2.Size = new System.Drawing.Size(69, 19);
            this.Port2.TabIndex = 8;
            this.Port2.Text = "Port2";
            this.Port2.UseVisualStyleBackColor = true;
            // 
            // Port3
            // 
            this.Port3.AutoSize = true;
            this.Port3.Location = new System.Drawing.Point(173, 75);
            this.Port3.Name = "Port3";
            this.Port3.Size = new System.Drawing.Size(69, 19);
            this.Port3.TabIndex = 9;
            this.Port3.Text = "Port3";
            this.Port3.UseVisualStyleBackColor = true;
            // 
            // Port4
            // 
            this.Port4.AutoSize = true;
            this.Port4.Location = new System.Drawing.Point(246, 75);
            this.Port4.Name = "Port4";
            this.Port4.Size = new System.Drawing.Size(69, 19);
            this.Port4.TabIndex = 10;
            this.Port4.Text = "Port4";
            this.Port4.UseVisualStyleBackColor = true;
            // 
            // Port5
            // 
            this.Port5.AutoSize = true;
            this.Port5.Location = new System.Drawing.Point(319, 76);
            this.Port5.Name = "Port5";
            this.Port5.Size = new System.Drawing.Size(69, 19);
            this.Port5.TabIndex = 11;
            this.Port5.Text = "Port5";
            this.Port5.UseVisualStyleBackColor = true;
            // 
            // Port6
            // 
            this.Port6.AutoSize = true;
            this.Port6.Location = new System.Drawing.Point(402, 76);
            this.Port6.Name = "Port6";
            this.Port6.Size = new System.Drawing.Size(69, 19);
            this.Port6.TabIndex = 12;
            this.Port6.Text = "Port6";
            this.Port6.UseVisualStyleBackColor = true;
            // 
            // Port7
            // 
            this.Port7.AutoSize = true;
            this.Port7.Location = new System.Drawing.Point(486, 76);
            this.Port7.Name = "Port7";
            this.Port7.Size = new System.Drawing.Size(69, 19);
            this.Port7.TabIndex = 13;
            this.Port7.Text = "Port7";
            this.Port7.UseVisualStyleBackColor = true;
            // 
            // Port8
            // 
            this.Port8.AutoSize = true;
            this.Port8.Location = new System.Drawing.Point(559, 76);
            this.Port8.Name = "Port8";
            this.Port8.Size = new System.Drawing.Size(69, 19);
            this.Port8.TabIndex = 14;
            this.Port8.Text = "Port8";
            this.Port8.UseVisualStyleBackColor = true;
            // 
            // NumberController
            // 
            this.NumberController.Location = new System.Drawing.Point(6, 231);
            this.NumberController.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumberController.Name = "NumberController";
            this.NumberController.Size = new System.Drawing.Size(120, 25);
            this.NumberController.TabIndex = 16;
            this.NumberController.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 209);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 15);
            this.label1.TabIndex = 17;
            this.label1.Text = "Controller Number";
            // 
            // PixelLocation
            // 
            this.PixelLocation.Location = new System.Drawing.Point(368, 141);
            this.PixelLocation.Maximum = new decimal(new int[] {
            1020,
            0,
            0,
            0});
            this.PixelLocation.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PixelLocation.Name = "PixelLocation";
            this.PixelLocation.Size = new System.Drawing.Size(120, 25);
            this.PixelLocation.TabIndex = 19;
            this.PixelLocation.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(374, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 15);
            this.label2.TabIndex = 18;
            this.label2.Text = "Pixel Location";
            // 
            // Btn_send
            // 
            this.Btn_send.Location = new System.Drawing.Point(1650, 160);
            this.Btn_send.Name = "Btn_send";
            this.Btn_send.Size = new System.Drawing.Size(155, 60);
            this.Btn_send.TabIndex = 3;
            this.Btn_send.Text = "Send To Controller";
            this.Btn_send.UseVisualStyleBackColor = true;
            this.Btn_send.Click += new System.EventHandler(this.Btn_send_Click);
            // 
            // Btn_set_address
            // 
            this.Btn_set_address.Location = new System.Drawing.Point(12, 176);
            this.Btn_set_address.Name = "Btn_set_address";
            this.Btn_set_address.Size = new System.Drawing.Size(150, 37);
            this.Btn_set_address.TabIndex = 2;
            this.Btn_set_address.Text = "Encoding...";
            this.Btn_set_address.UseVisualStyleBackColor = true;
            this.Btn_set_address.Click += new System.EventHandler(this.Btn_set_address_Click);
            // 
            // Btn_search
            // 
            this.Btn_search.Location = new System.Drawing.Point(1650, 269);
            this.Btn_search.Name = "Btn_search";
            this.Btn_search.Size = new System.Drawing.Size(155, 60);
            this.Btn_search.TabIndex = 1;
            this.Btn_search.Text = "Search Controller";
            this.Btn_search.UseVisualStyleBackColor = true;
            this.Btn_search.Click += new System.EventHandler(this.Btn_search_Click);
            // 
            // TableForController
            // 
            this.TableForController.AllowUserToAddRows = false;
            this.TableForController.AllowUserToDeleteRows = false;
            this.TableForController.AllowUserToResizeColumns = false;
            this.TableForController.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.TableForController.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.TableForController.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TableForController.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IPaddress,
            this.NetMask,
            this.SlaverCounter,
            this.BeginUniverse,
            this.ChipStyle,
            this.PixelCounter,
            this.PortModel,
            this.MACaddress,
            this.NewMacAddress,
            this.Firmware});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.TableForController.DefaultCellStyle = dataGridViewCellStyle7;
            this.TableForController.Location = new System.Drawing.Point(6, 24);
            this.TableForController.Name = "TableForController";
            this.TableForController.RowHeadersVisible = false;
            this.TableForController.RowHeadersWidth = 51;
            this.TableForController.RowTemplate.Height = 27;
            this.TableForController.Size = new System.Drawing.Size(1629, 340);
            this.TableForController.TabIndex = 0;
            this.TableForController.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.TableForController_CellValidating);
            // 
            // IPaddress
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IPaddress.DefaultCellStyle = dataGridViewCellStyle8;
            this.IPaddress.HeaderText = "IP Address";
            this.IPaddress.MinimumWidth = 6;
            this.IPaddress.Name = "IPaddress";
            this.IPaddress.Width = 125;
            // 
            // NetMask
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NetMask.DefaultCellStyle = dataGridViewCellStyle9;
            this.NetMask.HeaderText = "MaskAddress";
            this.NetMask.MinimumWidth = 6;
            this.NetMask.Name = "NetMask";
            this.NetMask.Width = 125;
            // 
            // SlaverCounter
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.SlaverCounter.DefaultCellStyle = dataGridViewCellStyle10;
            this.SlaverCounter.HeaderText = "SlaveControllerQTY";
            this.SlaverCounter.MinimumWidth = 6;
            this.SlaverCounter.Name = "SlaverCounter";
            this.SlaverCounter.Width = 125;
            // 
            // BeginUniverse
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.BeginUniverse.DefaultCellStyle = dataGridViewCellStyle11;
            this.BeginUniverse.HeaderText = "StartUniverse";
            this.BeginUniverse.MinimumWidth = 6;
            this.BeginUniverse.Name = "BeginUniverse";
            // 
            // ChipStyle
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ChipStyle.DefaultCellStyle = dataGridViewCellStyle12;
            this.ChipStyle.HeaderText = "Chip";
            this.ChipStyle.Items.AddRange(new object[] {
            "DMX512-500Kbps",
            "DMX512-250Kbps",
            "TM1804/1809/1812",
            "UCS1903/1909/1912/2903/2919/2912",
            "WS2811",
            "SM16703",
            "TM512",
            "SM16512",
            "UCS512",
            "TM1914",
            "GS8206",
            "UCS5603"});
            this.ChipStyle.MinimumWidth = 6;
            this.ChipStyle.Name = "ChipStyle";
            this.ChipStyle.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ChipStyle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // PixelCounter
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PixelCounter.DefaultCellStyle = dataGridViewCellStyle13;
            this.PixelCounter.HeaderText = "UniverseQTY/Port";
            this.PixelCounter.Items.AddRange(new object[] {
            "170(1U)",
            "340(2U)",
            "510(3U)",
            "680(4U)",
            "850(5U)",
            "1020(6U)"});
            this.PixelCounter.MinimumWidth = 6;
            this.PixelCounter.Name = "PixelCounter";
            this.PixelCounter.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PixelCounter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.PixelCounter.Width = 125;
            // 
            // PortModel
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PortModel.DefaultCellStyle = dataGridViewCellStyle14;
            this.PortModel.HeaderText = "UsedPorts";
            this.PortModel.Items.AddRange(new object[] {
            "use 4 Ports",
            "use 8 Ports"});
            this.PortModel.MinimumWidth = 6;
            this.PortModel.Name = "PortModel";
            this.PortModel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PortModel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.PortModel.Width = 125;
            // 
            // MACaddress
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.MACaddress.DefaultCellStyle = dataGridViewCellStyle15;
            this.MACaddress.HeaderText = "OriginMacAddress";
            this.MACaddress.MinimumWidth = 6;
            this.MACaddress.Name = "MACaddress";
            this.MACaddress.ReadOnly = true;
            this.MACaddress.Width = 125;
            // 
            // NewMacAddress
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NewMacAddress.DefaultCellStyle = dataGridViewCellStyle5;
            this.NewMacAddress.HeaderText = "NewMacAddress";
            this.NewMacAddress.MinimumWidth = 6;
            this.NewMacAddress.Name = "NewMacAddress";
            this.NewMacAddress.Width = 125;
            // 
            // Firmware
            // 
            this.Firmware.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Firmware.HeaderText = "FirmwareVersion";
            this.Firmware.MinimumWidth = 6;
            this.Firmware.Name = "Firmware";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.PeachPuff;
            this.groupBox1.Controls.Add(this.Btn_About);
            this.groupBox1.Controls.Add(this.TableForController);
            this.groupBox1.Controls.Add(this.Btn_send);
            this.groupBox1.Controls.Add(this.Btn_search);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1832, 370);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Controller Parameter Setting";
            // 
            // Btn_About
            // 
            this.Btn_About.Location = new System.Drawing.Point(1650, 46);
            this.Btn_About.Name = "Btn_About";
            this.Btn_About.Size = new System.Drawing.Size(155, 60);
            this.Btn_About.TabIndex = 4;
            this.Btn_About.Text = "About";
            this.Btn_About.UseVisualStyleBackColor = true;
            this.Btn_About.Click += new System.EventHandler(this.Btn_About_Click);
            // 
            // AddressGBox
            // 
            this.AddressGBox.BackColor = System.Drawing.SystemColors.Info;
            this.AddressGBox.Controls.Add(this.label12);
            this.AddressGBox.Controls.Add(this.label11);
            this.AddressGBox.Controls.Add(this.NUM_StartChannel);
            this.AddressGBox.Controls.Add(this.NUM_ChannelUsedQty);
            this.AddressGBox.Controls.Add(this.Btn_set_address);
            this.AddressGBox.Location = new System.Drawing.Point(670, 387);
            this.AddressGBox.Name = "AddressGBox";
            this.AddressGBox.Size = new System.Drawing.Size(161, 278);
            this.AddressGBox.TabIndex = 5;
            this.AddressGBox.TabStop = false;
            this.AddressGBox.Text = "DMX Encoding";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(23, 103);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(111, 15);
            this.label12.TabIndex = 8;
            this.label12.Text = "Start Channel";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(23, 38);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(111, 15);
            this.label11.TabIndex = 7;
            this.label11.Text = "Used Channels";
            // 
            // NUM_StartChannel
            // 
            this.NUM_StartChannel.Location = new System.Drawing.Point(12, 121);
            this.NUM_StartChannel.Maximum = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            this.NUM_StartChannel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUM_StartChannel.Name = "NUM_StartChannel";
            this.NUM_StartChannel.Size = new System.Drawing.Size(150, 25);
            this.NUM_StartChannel.TabIndex = 5;
            this.NUM_StartChannel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // NUM_ChannelUsedQty
            // 
            this.NUM_ChannelUsedQty.Location = new System.Drawing.Point(12, 56);
            this.NUM_ChannelUsedQty.Maximum = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            this.NUM_ChannelUsedQty.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUM_ChannelUsedQty.Name = "NUM_ChannelUsedQty";
            this.NUM_ChannelUsedQty.Size = new System.Drawing.Size(150, 25);
            this.NUM_ChannelUsedQty.TabIndex = 4;
            this.NUM_ChannelUsedQty.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.groupBox2.Controls.Add(this.Btn_SwitchTest);
            this.groupBox2.Controls.Add(this.Btn_Use8Ports_TestMode);
            this.groupBox2.Controls.Add(this.Btn_Use4Ports_TestMode);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.CB_UsedUniverse_TestMode);
            this.groupBox2.Controls.Add(this.PixelColor);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.Test_CtlIP);
            this.groupBox2.Controls.Add(this.NumberController);
            this.groupBox2.Controls.Add(this.Port3);
            this.groupBox2.Controls.Add(this.PixelLocation);
            this.groupBox2.Controls.Add(this.Port5);
            this.groupBox2.Controls.Add(this.Port6);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.Port4);
            this.groupBox2.Controls.Add(this.Port2);
            this.groupBox2.Controls.Add(this.Port1);
            this.groupBox2.Controls.Add(this.Port7);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.Port8);
            this.groupBox2.Location = new System.Drawing.Point(13, 387);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(651, 280);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Test Mode";
            // 
            // Btn_SwitchTest
            // 
            this.Btn_SwitchTest.Location = new System.Drawing.Point(367, 210);
            this.Btn_SwitchTest.Name = "Btn_SwitchTest";
            this.Btn_SwitchTest.Size = new System.Drawing.Size(259, 46);
            this.Btn_SwitchTest.TabIndex = 27;
            this.Btn_SwitchTest.Text = "Start Test";
            this.Btn_SwitchTest.UseVisualStyleBackColor = true;
            this.Btn_SwitchTest.Click += new System.EventHandler(this.SwitchTest_Click);
            // 
            // Btn_Use8Ports_TestMode
            // 
            this.Btn_Use8Ports_TestMode.AutoSize = true;
            this.Btn_Use8Ports_TestMode.Checked = true;
            this.Btn_Use8Ports_TestMode.Location = new System.Drawing.Point(173, 35);
            this.Btn_Use8Ports_TestMode.Name = "Btn_Use8Ports_TestMode";
            this.Btn_Use8Ports_TestMode.Size = new System.Drawing.Size(76, 19);
            this.Btn_Use8Ports_TestMode.TabIndex = 26;
            this.Btn_Use8Ports_TestMode.TabStop = true;
            this.Btn_Use8Ports_TestMode.Text = "8 Port";
            this.Btn_Use8Ports_TestMode.UseVisualStyleBackColor = true;
            this.Btn_Use8Ports_TestMode.CheckedChanged += new System.EventHandler(this.Btn_Use8Ports_TestMode_CheckedChanged);
            // 
            // Btn_Use4Ports_TestMode
            // 
            this.Btn_Use4Ports_TestMode.AutoSize = true;
            this.Btn_Use4Ports_TestMode.Location = new System.Drawing.Point(6, 36);
            this.Btn_Use4Ports_TestMode.Name = "Btn_Use4Ports_TestMode";
            this.Btn_Use4Ports_TestMode.Size = new System.Drawing.Size(76, 19);
            this.Btn_Use4Ports_TestMode.TabIndex = 25;
            this.Btn_Use4Ports_TestMode.Text = "4 Port";
            this.Btn_Use4Ports_TestMode.UseVisualStyleBackColor = true;
            this.Btn_Use4Ports_TestMode.CheckedChanged += new System.EventHandler(this.Btn_Use4Ports_TestMode_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 117);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(215, 15);
            this.label6.TabIndex = 24;
            this.label6.Text = "Used Universe QTY Per Port";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(516, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 15);
            this.label4.TabIndex = 24;
            this.label4.Text = "Pixel Color";
            // 
            // CB_UsedUniverse_TestMode
            // 
            this.CB_UsedUniverse_TestMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_UsedUniverse_TestMode.FormattingEnabled = true;
            this.CB_UsedUniverse_TestMode.Items.AddRange(new object[] {
            "Used 1 universe（170pixels/port）",
            "Used 2 universe（340pixels/port）",
            "Used 3 universe（510pixels/port）",
            "Used 4 universe（680pixels/port）",
            "Used 5 universe（850pixels/port）",
            "Used 6 universe（1020pixels/port）"});
            this.CB_UsedUniverse_TestMode.Location = new System.Drawing.Point(6, 140);
            this.CB_UsedUniverse_TestMode.Name = "CB_UsedUniverse_TestMode";
            this.CB_UsedUniverse_TestMode.Size = new System.Drawing.Size(338, 23);
            this.CB_UsedUniverse_TestMode.TabIndex = 23;
            this.CB_UsedUniverse_TestMode.SelectedIndexChanged += new System.EventHandler(this.CB_UsedUniverse_TestMode_SelectedIndexChanged);
            // 
            // PixelColor
            // 
            this.PixelColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PixelColor.FormattingEnabled = true;
            this.PixelColor.Items.AddRange(new object[] {
            "Channel 1",
            "Channel 2",
            "Channel 3",
            "AllChannel"});
            this.PixelColor.Location = new System.Drawing.Point(519, 143);
            this.PixelColor.Name = "PixelColor";
            this.PixelColor.Size = new System.Drawing.Size(121, 23);
            this.PixelColor.TabIndex = 23;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(155, 203);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(111, 15);
            this.label3.TabIndex = 22;
            this.label3.Text = "Controller IP";
            // 
            // Test_CtlIP
            // 
            this.Test_CtlIP.Location = new System.Drawing.Point(158, 230);
            this.Test_CtlIP.Name = "Test_CtlIP";
            this.Test_CtlIP.Size = new System.Drawing.Size(186, 25);
            this.Test_CtlIP.TabIndex = 21;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.LightSteelBlue;
            this.groupBox3.Controls.Add(this.btn_ChooseColor);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.ComBox_ColorStyle);
            this.groupBox3.Controls.Add(this.Btn_DXFtoM3);
            this.groupBox3.Location = new System.Drawing.Point(1442, 389);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(403, 278);
            this.groupBox3.TabIndex = 31;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "MADRIX Layout";
            // 
            // btn_ChooseColor
            // 
            this.btn_ChooseColor.Location = new System.Drawing.Point(32, 127);
            this.btn_ChooseColor.Name = "btn_ChooseColor";
            this.btn_ChooseColor.Size = new System.Drawing.Size(327, 48);
            this.btn_ChooseColor.TabIndex = 34;
            this.btn_ChooseColor.Text = "Local color...";
            this.btn_ChooseColor.UseVisualStyleBackColor = true;
            this.btn_ChooseColor.Click += new System.EventHandler(this.btn_ChooseColor_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(29, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(103, 15);
            this.label5.TabIndex = 33;
            this.label5.Text = "Global color";
            // 
            // ComBox_ColorStyle
            // 
            this.ComBox_ColorStyle.FormattingEnabled = true;
            this.ComBox_ColorStyle.Items.AddRange(new object[] {
            "RGB Light",
            "RBG Light",
            "GRB Light",
            "GBR Light",
            "BRG Light",
            "BGR Light"});
            this.ComBox_ColorStyle.Location = new System.Drawing.Point(32, 74);
            this.ComBox_ColorStyle.Name = "ComBox_ColorStyle";
            this.ComBox_ColorStyle.Size = new System.Drawing.Size(327, 23);
            this.ComBox_ColorStyle.TabIndex = 32;
            // 
            // pBar1
            // 
            this.pBar1.Location = new System.Drawing.Point(12, 673);
            this.pBar1.Name = "pBar1";
            this.pBar1.Size = new System.Drawing.Size(1829, 28);
            this.pBar1.TabIndex = 32;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.PaleTurquoise;
            this.groupBox4.Controls.Add(this.Combox_NetworkInterface);
            this.groupBox4.Location = new System.Drawing.Point(837, 389);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(599, 274);
            this.groupBox4.TabIndex = 33;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Network Cards";
            // 
            // Combox_NetworkInterface
            // 
            this.Combox_NetworkInterface.FormattingEnabled = true;
            this.Combox_NetworkInterface.Location = new System.Drawing.Point(6, 57);
            this.Combox_NetworkInterface.Name = "Combox_NetworkInterface";
            this.Combox_NetworkInterface.Size = new System.Drawing.Size(587, 23);
            this.Combox_NetworkInterface.TabIndex = 0;
            this.Combox_NetworkInterface.SelectedIndexChanged += new System.EventHandler(this.Combox_NetworkInterface_SelectedIndexChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1857, 713);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.AddressGBox);
            this.Controls.Add(this.pBar1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ArtNet controller setting program-TC808";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NumberController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PixelLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableForController)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.AddressGBox.ResumeLayout(false);
            this.AddressGBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_StartChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUM_ChannelUsedQty)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        #region Fields
        private IContainer components;
		private Button Btn_DXFtoM3;
		private CheckBox Port1;
		private CheckBox Port2;
		private CheckBox Port3;
		private CheckBox Port4;
		private CheckBox Port5;
		private CheckBox Port6;
		private CheckBox Port7;
		private CheckBox Port8;
		private NumericUpDown NumberController;
		private Label label1;
		private NumericUpDown PixelLocation;
		private Label label2;
		private Button Btn_send;
		private Button Btn_set_address;
		private Button Btn_search;
		private DataGridView TableForController;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private RadioButton Btn_Use8Ports_TestMode;
		private RadioButton Btn_Use4Ports_TestMode;
		private Label label4;
		private ComboBox PixelColor;
		private Label label3;
		private TextBox Test_CtlIP;
		private Button Btn_SwitchTest;
		private Label label6;
		private ComboBox CB_UsedUniverse_TestMode;
        private Button Btn_About;
		private GroupBox groupBox3;
		public ProgressBar pBar1;
		private GroupBox AddressGBox;
		private Label label12;
		private Label label11;
		private NumericUpDown NUM_StartChannel;
		private NumericUpDown NUM_ChannelUsedQty;
		private GroupBox groupBox4;
		private ComboBox Combox_NetworkInterface;
		private Label label5;
		public ComboBox ComBox_ColorStyle;
		private Button btn_ChooseColor;
		private DataGridViewTextBoxColumn IPaddress;
		private DataGridViewTextBoxColumn NetMask;
		private DataGridViewTextBoxColumn SlaverCounter;
		private DataGridViewTextBoxColumn BeginUniverse;
		private DataGridViewComboBoxColumn ChipStyle;
		private DataGridViewComboBoxColumn PixelCounter;
		private DataGridViewComboBoxColumn PortModel;
		private DataGridViewTextBoxColumn MACaddress;
		private DataGridViewTextBoxColumn NewMacAddress;
		private DataGridViewTextBoxColumn Firmware;
        #endregion
    }
}
