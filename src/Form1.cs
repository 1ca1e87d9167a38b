/*
 * Main window of a tool that finds, configures and tests networked pixel controllers, and converts
 * DXF layouts. Controller setup goes over UDP port 12580: a search broadcast is sent, replies fill
 * the grid, edited cells are checked in CellValidating, and each row is broadcast back as one
 * comma-separated message. Test mode runs a background task chained onto TestTask. Each pass
 * rebuilds 510-byte universe buffers from the current controls and unicasts them to UDP port 6454
 * until the run is stopped or superseded, then sends blank buffers. Every socket binds to
 * SelectedIp, which is set only when the network-card combo's selection changes.
 */
namespace ArtNetSetting
{
	using netDxf;
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.IO.Ports;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Linq;
	using System.Reflection;
	using System.Net;
	using System.Runtime.CompilerServices;
	using System.Net.NetworkInformation;
	using System.Net.Sockets;
	using System.Text;
	using System.Threading;
	using System.Threading.Tasks;
	public partial class Form1 : Form
	{

		/// <summary>
		/// Sets up the embedded-assembly resolver, builds the controls, then publishes the instance
		/// through the static MainForm.
		/// </summary>
		public Form1()
		{
			// Registered before any other form code runs, so an assembly the runtime cannot find
			// on disk can still be supplied from the resources.
			AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
			this.InitializeComponent();
			// Set after InitializeComponent, so anything reading Form1.MainForm sees a form whose
			// controls already exist.
			MainForm = this;
		}

		/// <summary>
		/// Maps a requested assembly name to a resource entry name and loads the bytes stored under
		/// it.
		/// </summary>
		private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			// Keeps the simple name before the first comma: "Foo.Bar, Version=..." becomes
			// "Foo.Bar". A bare file name loses its ".dll" instead.
			string resourceName = args.Name.Contains(",") ? args.Name.Substring(0, args.Name.IndexOf(',')) : args.Name.Replace(".dll", "");
			// Dots become underscores to form the lookup key, so "Foo.Bar" is looked up as
			// "Foo_Bar".
			resourceName = resourceName.Replace(".", "_");
			// Names ending in ".resources" are the runtime's satellite resource lookups. Returning
			// null hands them back to the default probing and keeps this resolver from recursing
			// into resource loading.
			if (resourceName.EndsWith("_resources"))
			{
				return null;
			}
			// An assembly that is not embedded gives null, and the runtime goes on with its own
			// failure instead of an exception from this handler.
			byte[] rawAssembly = (byte[])new System.Resources.ResourceManager(this.GetType().Namespace + ".Properties.Resources", Assembly.GetExecutingAssembly()).GetObject(resourceName);
			return rawAssembly == null ? null : Assembly.Load(rawAssembly);
		}
        #region  记录网卡信息
        /// <summary>
        /// Kept parallel to the network combo's items: both get one entry per IPv4 address in the
        /// same loop, so combo index i is this list's index i.
        /// </summary>
        List<IPAddress> NetworkCardIPs = new List<IPAddress>();
        #endregion

        #region  FromLoad

        /// <summary>
        /// Fills the combos with their first entries, sizes the pixel range, lists every IPv4
        /// address of every interface, and picks the default card.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
		{
            //初始化下拉选框
			this.PixelColor.SelectedIndex = 0;
			this.CB_UsedUniverse_TestMode.SelectedIndex = 0;//每个端口一行
			// Universe count times 170 pixels per universe (510 channels / 3 per pixel). Index 0
			// gives a maximum of 170.
			this.PixelLocation.Maximum = (this.CB_UsedUniverse_TestMode.SelectedIndex + 1) * 170;
            // Turns off the WinForms check that throws when a control is used from a thread other
            // than its creator. The test task reads and writes controls from a pool thread.
            CheckForIllegalCrossThreadCalls = false;
            ComBox_ColorStyle.SelectedIndex = 0;
            #region //获取所有可用网卡IP
            // An interface with several IPv4 addresses gets one combo entry per address. Non-IPv4
            // addresses are left out.
            foreach (NetworkInterface netI in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation ip in netI.GetIPProperties().UnicastAddresses)
                {
                    if (ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        NetworkCardIPs.Add(ip.Address);
                        Combox_NetworkInterface.Items.Add(netI.Name + " IP:" + ip.Address.ToString() + " " + netI.Description + " MAC:" + netI.GetPhysicalAddress().ToString());
                    }
                }
            }

            //默认选择种类带realtek关键词的网卡
            for (int i = 0; i < Combox_NetworkInterface.Items.Count; i++) {
                // The first entry whose text contains the fixed keyword becomes the default.
                // Setting SelectedIndex raises SelectedIndexChanged, which is what assigns
                // SelectedIp.
                if (Combox_NetworkInterface.Items[i].ToString().Contains("Realtek"))
                {
                    Combox_NetworkInterface.SelectedIndex = i;
                    break;
                }
            }
            // With no keyword match the first entry is chosen, so SelectedIp is still set through
            // the same event.
            if (Combox_NetworkInterface.SelectedIndex < 0)
                Combox_NetworkInterface.SelectedIndex = 0;
            #endregion

        }

        #endregion


        #region  ---------------------Artnet设置程序-----------------------------------------------
        /// <summary>
        /// Clears the grid, broadcasts the search text, then collects replies on the UI thread
        /// until the receive timeout ends the loop.
        /// </summary>
        private void Btn_search_Click(object sender, EventArgs e)
        {
            this.TableForController.Rows.Clear();
            // If the broadcast fails, the error box has already been shown and no listening is
            // attempted.
            if (!TransmitBroadcast("Search TC808"))
                return;
            // Blocks the window for at least one second, and longer while replies keep arriving
            // within a second of each other.
            RecvFromController();
            MessageBox.Show("Completed search!" , "Information of search");
        }


        ///<summary>
        ///广播数据
        ///</summary>
        /// <returns>false when the send failed; the error box has then been shown.</returns>
        bool TransmitBroadcast(string message)
        {
            // A new socket is opened and closed for each message. The local port is bound
            // explicitly so the datagram leaves from the chosen card with source port 12580.
            Socket udpServer = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            try
            {
                // The target can be overridden as "address:port" through the environment.
                // Otherwise it is the limited broadcast address on port 12580.
                string broadcastIP = Environment.GetEnvironmentVariable("TC808_BROADCAST") ?? "255.255.255.255:12580";
                // A value without a colon, or with a bad address or port, throws here and is
                // reported by the catch as a communication error.
                IPEndPoint broadcastEnd = new IPEndPoint(IPAddress.Parse(broadcastIP.Split(':')[0]), int.Parse(broadcastIP.Split(':')[1]));
                // A null SelectedIp, meaning no card has been chosen, makes this constructor
                // throw, which also ends in the error box.
                IPEndPoint localEnd = new IPEndPoint(SelectedIp, 12580);
                byte[] output = Encoding.Default.GetBytes(message);
                // ReuseAddress lets this socket bind 12580 even while another socket in the
                // process, such as the receiver, holds the same port.
                udpServer.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                udpServer.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
                // The Broadcast option set just above is required before SendTo may target a
                // broadcast address.
                udpServer.Bind(localEnd);
                udpServer.SendTo(output, output.Length, SocketFlags.None, broadcastEnd);
                udpServer.Close();
            }
            catch (Exception) {
                udpServer.Close();
                MessageBox.Show("Communication error!please check selected network cards!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Listens on port 12580 of the chosen card and adds one grid row per datagram until a
        /// receive times out.
        /// </summary>
        void RecvFromController()
        {
            byte[] readBuff = new byte[1024];
            char[] split = { ',' };
            // Overwritten by each ReceiveFrom with the replying endpoint. It is used only for the
            // console trace.
            EndPoint sender = new IPEndPoint(IPAddress.Any, 12580);
            IPEndPoint localEnd = new IPEndPoint(SelectedIp, 12580);
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            socket.Bind(localEnd);
            // A one-second gap between datagrams makes ReceiveFrom throw, and that exception is
            // the only way out of the loop below.
            socket.ReceiveTimeout = 1000;

            try
            {
                while (true)
                {
                    var len = socket.ReceiveFrom(readBuff, ref sender);
                    string str = Encoding.UTF8.GetString(readBuff, 0, len);
                    Console.WriteLine("从ip"+ (sender as IPEndPoint).Address.ToString()+":"+ (sender as IPEndPoint).Port.ToString() + "Get" + str);
                    // Reply fields map to columns in order: IP, mask, slave count, start universe,
                    // chip, pixels per port, port mode, MAC, then firmware.
                    string[] content = str.Split(split);
                  
                    // Field 7 is placed in both the original and new MAC columns, so the editable
                    // copy starts equal to the reported MAC. Firmware comes from field 8, and any
                    // fields after it are dropped.
                    if (content.Length > 8)//将收回的数据显示在列表中
                    {
                        this.TableForController.Rows.Add(new object[]{
                                content[0],
                                content[1],
                                content[2],
                                content[3],
                                content[4],
                                content[5],
                                content[6],
                                content[7],
                                content[7],
                                content[8]
                            });
                    }
                    else
                    {
                        // Shorter replies fill columns left to right and leave the remaining cells
                        // empty.
                        this.TableForController.Rows.Add(content);
                    }
                 }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
                // Reached after the timeout exception is caught, so the port is released before
                // the search message box appears.
                socket.Close();
        }

        /// <summary>
        /// Broadcasts the channel count and start channel to every controller listening on port
        /// 12580. For example, 3 and 1 give "SetAddress,UsedChannelQty:3,StartChannel:1".
        /// </summary>
        private void Btn_set_address_Click(object sender, EventArgs e)
        {
            // The UI limits both values to 1–4096. A send failure has already shown its own error
            // box and skips the success message.
            if (!TransmitBroadcast("SetAddress,UsedChannelQty:"+this.NUM_ChannelUsedQty.Value.ToString()+",StartChannel:"+this.NUM_StartChannel.Value.ToString()))//参数设置
                return;
            Console.WriteLine("SetAddress,UsedChannelQty:" + this.NUM_ChannelUsedQty.Value.ToString() + ",StartChannel:" + this.NUM_StartChannel.Value.ToString());
            MessageBox.Show("Sent successfully!", "Prompt message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        /// <summary>
        /// Broadcasts one "Parameter setting" message per grid row, built from that row's non-empty
        /// cells in column order.
        /// </summary>
        private void Btn_send_Click(object sender, EventArgs e)
		{
            #region  //全部界面上相列的数据一起发过去带MAC地址
			if (this.TableForController.Rows.Count > 0)
			{
				for (int i = 0; i < this.TableForController.Rows.Count; i++)
				{
					string arg = "Parameter setting,";
					// Only the cell values go out, not column names. The receiver can place fields
					// only by their position in the message.
					for (int j = 0; j < this.TableForController.Columns.Count; j++)
					{
						// Empty or whitespace cells are skipped entirely rather than sent as empty
						// fields, so later fields move left. A row missing its firmware yields
						// nine fields instead of ten.
						if (this.TableForController.Rows[i].Cells[j].Value != null && !string.IsNullOrWhiteSpace((string)this.TableForController.Rows[i].Cells[j].Value))
						{
							arg += (string)this.TableForController.Rows[i].Cells[j].Value;
							arg += ",";
						}
					}
                    if (!TransmitBroadcast(arg.TrimEnd(',')))
						return;
					// Spaces rows 100 ms apart. Together with the 500 ms wait below, this blocks
					// the UI thread for rows × 100 + 500 ms.
					Thread.Sleep(100);
				}
				Thread.Sleep(500);
				MessageBox.Show("Sent successfully！", "Prompt message");
				return;
			}
			MessageBox.Show("No controller data in the table ，Please search controller first！", "Prompt message");
            #endregion
        }

        #endregion

        #region  ----------------------DXF文件转化-------------------------------------
        /// <summary>
        /// Loads a chosen DXF file with netDxf, then runs it through the Dxf2madrix3 steps, each
        /// step's out values feeding the next.
        /// </summary>
        private void Btn_DXFtoM3_Click(object sender, EventArgs e)
        {

            DxfDocument doc;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.DefaultExt = ".dxf";
            openFileDialog.Filter = "DXF files|*.dxf";
            openFileDialog.Title = "Please select dxf file";
            // Starts the dialog in the process's current working directory.
            openFileDialog.InitialDirectory = Path.GetFullPath(".");
            using (openFileDialog)
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                  try
                {
                    // Any failure while loading is reported as an unsupported file version,
                    // whatever its actual cause.
                    doc = DxfDocument.Load(openFileDialog.FileName);
                }
                catch (Exception) {
                    MessageBox.Show("This version does not support！\nPlease import 2013/2017/2018 version dxf file！", "information message");
                    return;
                }

               Dxf2madrix3 converter = new Dxf2madrix3();

                Dictionary<string, List<Dxf2madrix3.Circles>> AllPortInfomation;
                // 判断dxf是否准确可用

                bool cond_FileEffective;
               
                // 默认模块尺寸
                double ModelSize;
     
                // Ports per controller and universes per port
                int usedPorts;
                int usedUniverses;
                // Also yields the module size and the port and universe counts used by the later
                // steps.
                AllPortInfomation = converter.GetAllPortPixelsInfomation(doc, out cond_FileEffective, out ModelSize, out usedPorts, out usedUniverses);
                // Stops here when the converter judges the drawing unusable. Nothing after this
                // point runs for such a file.
                if (!cond_FileEffective) { return; } 
              
                //获取作为坐标原点的坐标值
                double x_dis;
           
                double y_dis;
                // 获取xml设置文件最大坐标信息
                int xmlMaxX_index;
                int xmlMaxY_index;
                // Produces the offsets that serve as the coordinate origin and the largest X and Y
                // indices. The first two go to GetRelationLoction and the last two to
                // CreatXmlDocment.
                converter.FindLimitCoordinate(AllPortInfomation, ModelSize, out x_dis, out y_dis, out xmlMaxX_index, out xmlMaxY_index);
                // 转换为从原点开始找到的LED序列并写入xml文档
                    Dictionary<string, List<Dxf2madrix3.Circles>> dictRelationLoction = converter.GetRelationLoction(AllPortInfomation, x_dis, y_dis, ModelSize);
                // The locations are first made relative to the origin from FindLimitCoordinate,
                // and only then written out. The ports, universes and limits come from the earlier
                // calls.
                converter.CreatXmlDocment(dictRelationLoction, usedPorts, usedUniverses, xmlMaxX_index, xmlMaxY_index, 1);

            }
        }


        #endregion

        #region  //DMX灯控驱动测试方案

        /// <summary>
        /// Accepts only dotted IPv4 text with four parts, no spaces and each part from 0 to 255.
        /// Every rejection shows the same error box before returning false.
        /// </summary>
        public bool CheckIpAddress(string ipaddress)
        {
            {
                string[] ipParts = ipaddress.Split('.');
                // "192.168.1" has three parts and fails here. An empty string has one part and
                // fails here too.
                if (ipParts.Length != 4)
                {
                    MessageBox.Show("Please enter the correct IP address！", "information message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    //判断是否含有空格
                    if (ipParts[0].IndexOf(' ') >= 0 || ipParts[1].IndexOf(' ') >= 0 || ipParts[2].IndexOf(' ') >= 0 || ipParts[3].IndexOf(' ') >= 0)
                    {
                        MessageBox.Show("Please enter the correct IP address！", "information message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    //判断每个部分是否在0~255之间
                    try
                    {
                        // Parts are parsed as decimal ints, so "01" passes as 1, while "256" or a
                        // part with letters fails. An empty part ("1..2.3") makes int.Parse throw
                        // and lands in the catch.
                        if (
        (int.Parse(ipParts[0]) > 255 || int.Parse(ipParts[0]) < 0) || (int.Parse(ipParts[1]) > 255 || int.Parse(ipParts[1]) < 0) ||
        (int.Parse(ipParts[2]) > 255 || int.Parse(ipParts[2]) < 0) || (int.Parse(ipParts[3]) > 255 || int.Parse(ipParts[3]) < 0)
       )
                        {
                            MessageBox.Show("Please enter the correct IP address！", "information message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Please enter the correct IP address！", "information message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                return true;
            }
        }
        /// <summary>
        /// Sends one buffer to UDP port 6454 at Address as universe Universe, behind an 18-byte
        /// header: 14 fixed bytes plus 4 computed ones.
        /// </summary>
        public bool SendDataForArtnet(byte[] DmxData, int Universe, string Address)
        {
            if (!CheckIpAddress(Address))
                return false;
            IPAddress addr = IPAddress.Parse(Address);
            // Unicast to the given controller only. A 510-byte buffer becomes a 528-byte datagram.
            IPEndPoint controllerEnd = new IPEndPoint(addr, 6454);//EndPoints are used to indicate network addresses

            //添加Artnet包头
            byte[] packet = new byte[]{ 0x41, 0x72, 0x74, 0x2d, 0x4e, 0x65, 0x74, 0x00, 0x00, 0x50, 0x00, 0x0e, 0x00, 0x00,
                Convert.ToByte(Universe % 256),
                Convert.ToByte((Universe & 0x7f00) / 255),
                Convert.ToByte((DmxData.Length&0xff00)/255),
                Convert.ToByte((DmxData.Length & 0xff)) };
            // The computed header fields above split Universe into a low byte and a 7-bit
            // high byte, and write the data length high byte first. Universe 300 gives 44 and
            // 1, and a 510-byte buffer gives 1 and 254 (0x01FE). Dividing by 255 still yields the
            // high byte for the values used here, e.g. 0x0100/255 = 1 and 0x7f00/255 = 127.
            // Universe bit 15 is dropped.
            var outputUDP = packet.Concat(DmxData);

            // Source port 6454 on the chosen card. ReuseAddress lets each call bind it again while
            // earlier sockets may still be closing.
            IPEndPoint localEnd = new IPEndPoint(SelectedIp, 6454);//绑定到服务器本机IP
            byte[] output = outputUDP.ToArray();
            // Opened and closed for every packet, so a test frame with 16 universes opens 16
            // sockets.
            Socket udpServer = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            try
            {
                udpServer.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                udpServer.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
                udpServer.Bind(localEnd);
                udpServer.SendTo(output, output.Length, SocketFlags.None, controllerEnd);
                //等待对方的接收对象的接收
                udpServer.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                udpServer.Close();
                MessageBox.Show("Unable to connect to the network！", "information message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Toggles test mode. Starting launches a background run, and stopping only resets the
        /// controls, leaving the running task to notice and blank the outputs.
        /// </summary>
        private void SwitchTest_Click(object sender, EventArgs e)
        {
            // Stopping re-enables the IP, universe and card controls. The task reads TestNow at
            // the top of each pass, so it finishes the frame in progress before blanking.
            TestNow = !TestNow;
            if (TestNow)
            {
                Btn_SwitchTest.Text = "Interrupt Test";
                Test_CtlIP.Enabled = false;
                CB_UsedUniverse_TestMode.Enabled = false;
                Combox_NetworkInterface.Enabled = false;
            }
            else
            {
                Btn_SwitchTest.Text = "Start Test";
                Test_CtlIP.Enabled = true;
                CB_UsedUniverse_TestMode.Enabled = true;
                Combox_NetworkInterface.Enabled = true;
                // The in-flight task sees TestNow false, leaves its loop and sends the blank
                // frames.
                return;
            }

            // A start that comes while the previous task still runs makes that task leave its
            // loop and send its blank frames; this task begins after it has ended.
            int run = ++TestRun;
            // ContinueWith with no scheduler, called from a UI handler, runs on the default pool
            // scheduler. The body therefore runs off the UI thread, and the Thread.Sleep calls do
            // not freeze the window.
            TestTask = TestTask.ContinueWith(
                     previous =>
                     {
                         // Each pass re-reads ports, colour, pixel location and controller number,
                         // so changes to those controls take effect in the next frame.
                         while (TestNow && run == TestRun)
                         {
                             //端口数
                             int portNumber = this.Btn_Use4Ports_TestMode.Checked ? 4 : 8;
                             //命令集合
                             //每个端口用的Universe
                             int UsedUniverse = this.CB_UsedUniverse_TestMode.SelectedIndex + 1;
                             //选择要发送的命令数，一个Universe一个命令
                             int CmdQty = UsedUniverse * portNumber;
                             //点灯的Universe位置
                             int PixelUniversePosition = ((int)this.PixelLocation.Value - 1) / 170;
                             //点灯的字节位置，在Universe里是0~509
                             List<byte[]> CmdList = new List<byte[]>();
                             // One buffer per port-universe pair. 8 ports × 2 universes gives 16
                             // buffers, indices 0–15, grouped by port: port 1 owns 0–1, port 2
                             // owns 2–3, and so on.
                             for (int i = 0; i < CmdQty; i++)
                             {
                                 // 0x1fe is 510 bytes, i.e. 170 three-channel pixels. New arrays
                                 // are already zero, so every buffer starts dark.
                                 byte[] dmxData = new byte[0x1fe];
                                 for (int j = 0; j < 0x1fe; j++)
                                 {
                                     dmxData[j] = 0;
                                 }
                                 CmdList.Add(dmxData);
                             }
                             // Pixel location 200 gives universe offset 199 / 170 = 1 and byte
                             // offset 199 % 170 × 3 = 87. The PixelLocation maximum of universes ×
                             // 170 keeps the offset below the per-port universe count.
                             int PixelByte_Position = ((int)this.PixelLocation.Value - 1) % 0xaa * 3;

                             //端口1
                             if (this.Port1.Checked == true)
                             {
                                 //给第一Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 1")
                                 {
                                     // Walks down in steps of 3 from the chosen pixel, lighting
                                     // channel 1 of every pixel from the start of that universe up
                                     // to it. Byte 87 lights bytes 87, 84, …, 0, which is 30
                                     // pixels.
                                     for (int i = PixelByte_Position; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition][i] = 0xff;
                                     }
                                 }

                                 //给第二Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 2")
                                 {
                                     // Same walk shifted by one byte. For byte offset 87 it sets
                                     // 88, 85, …, 1.
                                     for (int i = PixelByte_Position + 1; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition][i] = 0xff;
                                     }
                                 }

                                 //给第三Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 3")
                                 {
                                     // Shifted by two. For byte offset 87 it sets 89, 86, …, 2.
                                     for (int i = PixelByte_Position + 2; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition][i] = 0xff;
                                     }
                                 }
                                 if (this.PixelColor.SelectedItem.ToString() == "AllChannel")
                                 {
                                     // Sets every byte from the chosen pixel's third channel down
                                     // to 0. Byte offset 87 fills bytes 0–89.
                                     for (int i = PixelByte_Position + 2; i >= 0; i--)
                                     {
                                         CmdList[PixelUniversePosition][i] = 0xff;
                                     }
                                 }
                             }

                             //端口2
                             if (this.Port2.Checked == true)
                             {
                                 //给第一Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 1")
                                 {
                                     for (int i = PixelByte_Position; i >= 0; i = i - 3)
                                     {
                                         // Port k writes buffer offset + universes × (k − 1). With
                                         // 2 universes and location 200, port 2 uses buffer 3 and
                                         // port 8 uses buffer 15.
                                         CmdList[PixelUniversePosition + UsedUniverse][i] = 0xff;
                                     }
                                 }

                                 //给第二Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 2")
                                 {
                                     for (int i = PixelByte_Position + 1; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse][i] = 0xff;
                                     }
                                 }

                                 //给第三Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 3")
                                 {
                                     for (int i = PixelByte_Position + 2; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse][i] = 0xff;
                                     }
                                 }
                                 if (this.PixelColor.SelectedItem.ToString() == "AllChannel")
                                 {
                                     for (int i = PixelByte_Position + 2; i >= 0; i--)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse][i] = 0xff;
                                     }
                                 }
                             }

                             //端口3
                             if (this.Port3.Checked == true)
                             {
                                 //给第一Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 1")
                                 {
                                     for (int i = PixelByte_Position; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 2][i] = 0xff;
                                     }
                                 }

                                 //给第二Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 2")
                                 {
                                     for (int i = PixelByte_Position + 1; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 2][i] = 0xff;
                                     }
                                 }

                                 //给第三Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 3")
                                 {
                                     for (int i = PixelByte_Position + 2; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 2][i] = 0xff;
                                     }
                                 }
                                 if (this.PixelColor.SelectedItem.ToString() == "AllChannel")
                                 {
                                     for (int i = PixelByte_Position + 2; i >= 0; i--)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 2][i] = 0xff;
                                     }
                                 }
                             }

                             //端口4
                             if (this.Port4.Checked == true)
                             {
                                 //给第一Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 1")
                                 {
                                     for (int i = PixelByte_Position; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 3][i] = 0xff;
                                     }
                                 }

                                 //给第二Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 2")
                                 {
                                     for (int i = PixelByte_Position + 1; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 3][i] = 0xff;
                                     }
                                 }

                                 //给第三Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 3")
                                 {
                                     for (int i = PixelByte_Position + 2; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 3][i] = 0xff;
                                     }
                                 }
                                 if (this.PixelColor.SelectedItem.ToString() == "AllChannel")
                                 {
                                     for (int i = PixelByte_Position + 2; i >= 0; i--)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 3][i] = 0xff;
                                     }
                                 }
                             }

                             //端口5
                             if (this.Port5.Checked == true)
                             {
                                 //给第一Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 1")
                                 {
                                     for (int i = PixelByte_Position; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 4][i] = 0xff;
                                     }
                                 }

                                 //给第二Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 2")
                                 {
                                     for (int i = PixelByte_Position + 1; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 4][i] = 0xff;
                                     }
                                 }

                                 //给第三Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 3")
                                 {
                                     for (int i = PixelByte_Position + 2; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 4][i] = 0xff;
                                     }
                                 }
                                 if (this.PixelColor.SelectedItem.ToString() == "AllChannel")
                                 {
                                     for (int i = PixelByte_Position + 2; i >= 0; i--)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 4][i] = 0xff;
                                     }
                                 }
                             }

                             //端口6
                             if (this.Port6.Checked == true)
                             {
                                 //给第一Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 1")
                                 {
                                     for (int i = PixelByte_Position; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 5][i] = 0xff;
                                     }
                                 }

                                 //给第二Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 2")
                                 {
                                     for (int i = PixelByte_Position + 1; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 5][i] = 0xff;
                                     }
                                 }

                                 //给第三Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 3")
                                 {
                                     for (int i = PixelByte_Position + 2; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 5][i] = 0xff;
                                     }
                                 }
                                 if (this.PixelColor.SelectedItem.ToString() == "AllChannel")
                                 {
                                     for (int i = PixelByte_Position + 2; i >= 0; i--)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 5][i] = 0xff;
                                     }
                                 }
                             }
                             //端口7
                             if (this.Port7.Checked == true)
                             {

                                 //给第一Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 1")
                                 {
                                     for (int i = PixelByte_Position; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 6][i] = 0xff;
                                     }
                                 }

                                 //给第二Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 2")
                                 {
                                     for (int i = PixelByte_Position + 1; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 6][i] = 0xff;
                                     }
                                 }

                                 //给第三Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 3")
                                 {
                                     for (int i = PixelByte_Position + 2; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 6][i] = 0xff;
                                     }
                                 }
                                 if (this.PixelColor.SelectedItem.ToString() == "AllChannel")
                                 {
                                     for (int i = PixelByte_Position + 2; i >= 0; i--)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 6][i] = 0xff;
                                     }
                                 }
                             }
                             //端口8
                             if (this.Port8.Checked == true)
                             {
                                 //给第一Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 1")
                                 {
                                     for (int i = PixelByte_Position; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 7][i] = 0xff;
                                     }
                                 }

                                 //给第二Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 2")
                                 {
                                     for (int i = PixelByte_Position + 1; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 7][i] = 0xff;
                                     }
                                 }

                                 //给第三Channel送数据
                                 if (this.PixelColor.SelectedItem.ToString() == "Channel 3")
                                 {
                                     for (int i = PixelByte_Position + 2; i >= 0; i = i - 3)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 7][i] = 0xff;
                                     }
                                 }
                                 if (this.PixelColor.SelectedItem.ToString() == "AllChannel")
                                 {
                                     for (int i = PixelByte_Position + 2; i >= 0; i--)
                                     {
                                         CmdList[PixelUniversePosition + UsedUniverse * 7][i] = 0xff;
                                     }
                                 }


                             }



                             // Universe numbers continue across controllers: controller n uses i +
                             // (n − 1) × CmdQty. Controller 2 with 16 buffers sends universes
                             // 16–31.
                             for (int i = 0; i < CmdQty; i++)
                             {
                                 // A failed send has already shown its error box. The controls are
                                 // restored and the method returns straight away, so no blank
                                 // frames follow.
                                 if (!SendDataForArtnet(CmdList[i], i + ((int)this.NumberController.Value - 1) * CmdQty, Test_CtlIP.Text.Trim()))
                                 {
                                     Btn_SwitchTest.Text = "Start Test";
                                     Test_CtlIP.Enabled = true;
                                     CB_UsedUniverse_TestMode.Enabled = true;
                                     Combox_NetworkInterface.Enabled = true;
                                     TestNow = false;
                                     return;
                                 }
                                 // 30 ms per packet, so a 16-universe frame takes at least 480 ms
                                 // before the next pass starts.
                                 Thread.Sleep(30);
                             }

                         }
                         #region 清空灯珠

                         // Recomputed from the current controls. It matches the loop's count
                         // unless the port mode was switched after the last pass.
                         int CmdQ = (this.CB_UsedUniverse_TestMode.SelectedIndex + 1) * (this.Btn_Use4Ports_TestMode.Checked ? 4 : 8);
                         byte[] cleanDmxData = new byte[0x1fe];
                         Array.Clear(cleanDmxData, 0, cleanDmxData.Length);
                         for (int i = 0; i < CmdQ; i++)
                         {
                             if (!SendDataForArtnet(cleanDmxData, i + ((int)this.NumberController.Value - 1) * CmdQ, Test_CtlIP.Text.Trim()))
                             {
                                 Btn_SwitchTest.Text = "Start Test";
                                 Test_CtlIP.Enabled = true;
                                 CB_UsedUniverse_TestMode.Enabled = true;
                                 Combox_NetworkInterface.Enabled = true;
                                 TestNow = false;
                                 return;
                             }
                             Thread.Sleep(30);
                         }
                         #endregion
                     });
        }

        /// <summary>
        /// Re-enables ports 5–8 but leaves their checked state unchanged. They were unchecked when
        /// 4-port mode was chosen.
        /// </summary>
        private void Btn_Use8Ports_TestMode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Btn_Use8Ports_TestMode.Checked)
            {
                this.Port1.Enabled = true;
                this.Port2.Enabled = true;
                this.Port3.Enabled = true;
                this.Port4.Enabled = true;
                this.Port5.Enabled = true;
                this.Port6.Enabled = true;
                this.Port7.Enabled = true;
                this.Port8.Enabled = true;
            }
        }

        /// <summary>
        /// In 4-port mode CmdList has only 4 × universes buffers. A checked port 5–8 would index
        /// past it (port 5 starts at index 4 × universes), so those boxes are disabled and cleared.
        /// </summary>
        private void Btn_Use4Ports_TestMode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Btn_Use4Ports_TestMode.Checked)
            {
                this.Port1.Enabled = true;
                this.Port2.Enabled = true;
                this.Port3.Enabled = true;
                this.Port4.Enabled = true;
                this.Port5.Enabled = false;
                this.Port6.Enabled = false;
                this.Port7.Enabled = false;
                this.Port8.Enabled = false;
                // Unchecking matters as much as disabling: the test loop tests Checked, not
                // Enabled.
                this.Port5.Checked = false;
                this.Port6.Checked = false;
                this.Port7.Checked = false;
                this.Port8.Checked = false;
            }
        }

        /// <summary>
        /// Keeps the pixel range equal to universes × 170, so the computed universe offset always
        /// falls inside one port's block of buffers.
        /// </summary>
        private void CB_UsedUniverse_TestMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Lowering Maximum below the current value makes NumericUpDown clamp the value down to
            // the new maximum.
            this.PixelLocation.Maximum = (this.CB_UsedUniverse_TestMode.SelectedIndex + 1) * 170;//点灯位置也变化
        }
        #endregion

        #region TC808输入检错
        /// <summary>
        /// Checks an edited grid cell by column. Any rejection shows a box, discards the edit and
        /// cancels validation, so focus stays on the cell.
        /// </summary>
        private void TableForController_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == IPaddress.Index || e.ColumnIndex == NetMask.Index)
            {
                // The IP address and mask follow the same rules as CheckIpAddress. CancelEdit
                // discards the typed text and ends the edit, and e.Cancel keeps the previous value
                // where the grid would still commit the typed one (Mono's CommitEdit writes it
                // unless the event is cancelled).
                string[] ipParts = e.FormattedValue.ToString().Split('.');
                if (ipParts.Length != 4)
                {
                    MessageBox.Show("Please enter the correct IP address！", "Information message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TableForController.CancelEdit();
                    e.Cancel = true;
                    return;
                }
                else
                {
                    //判断是否含有空格
                    if (ipParts[0].IndexOf(' ') >= 0 || ipParts[1].IndexOf(' ') >= 0 || ipParts[2].IndexOf(' ') >= 0 || ipParts[3].IndexOf(' ') >= 0)
                    {
                        MessageBox.Show("Please enter the correct IP address！", "Information message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TableForController.CancelEdit();
                        e.Cancel = true;
                        return;
                    }
                    //判断每个部分是否在0~255之间
                    try
                    {
                        if (
        (int.Parse(ipParts[0]) > 255 || int.Parse(ipParts[0]) < 0) || (int.Parse(ipParts[1]) > 255 || int.Parse(ipParts[1]) < 0) ||
        (int.Parse(ipParts[2]) > 255 || int.Parse(ipParts[2]) < 0) || (int.Parse(ipParts[3]) > 255 || int.Parse(ipParts[3]) < 0)
       )
                        {
                            MessageBox.Show("Please enter the correct IP address！", "Information message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            TableForController.CancelEdit();
                            e.Cancel = true;
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Please enter the correct IP address！", "Information message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TableForController.CancelEdit();
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // Slave count and start universe must be plain integers. No spaces are allowed, and
            // the value must fall between 1 and 32768 inclusive.
            if (e.ColumnIndex == SlaverCounter.Index || e.ColumnIndex == BeginUniverse.Index)
            {

                if (e.FormattedValue.ToString().IndexOf(' ') >= 0)
                {
                    MessageBox.Show("Please enter the correct IP address", "Information message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TableForController.CancelEdit();
                    e.Cancel = true;
                    return;
                }

                bool isNumber = int.TryParse(e.FormattedValue.ToString(), out int number);
                if (isNumber)
                {
                    // 0 and 32769 are rejected, and 32768 is accepted. Non-numeric text, including
                    // an empty cell, goes to the else branch.
                    if (number <= 0 || number > 32768)
                    {
                        MessageBox.Show("Please enter a number greater than 0 and less than 32768！", "Information message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TableForController.CancelEdit();
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Please enter a number greater than 0 and less than 32768！", "Information message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TableForController.CancelEdit();
                    e.Cancel = true;
                    return;
                }
            }

            // The new MAC must be six dash-separated hex pairs. "00:1A:2B:3C:4D:5E" splits into
            // one part and is rejected.
            if (e.ColumnIndex == NewMacAddress.Index)
            {
                string[] macParts = e.FormattedValue.ToString().Split('-');
                if (macParts.Length != 6)
                {
                    MessageBox.Show("Please enter the correct MAC address！", "Information message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TableForController.CancelEdit();
                    e.Cancel = true;
                    return;
                }
                else
                {
                    //判断是否含有空格
                    if (macParts[0].IndexOf(' ') >= 0 || macParts[1].IndexOf(' ') >= 0 || macParts[2].IndexOf(' ') >= 0 || macParts[3].IndexOf(' ') >= 0 || macParts[4].IndexOf(' ') >= 0 || macParts[5].IndexOf(' ') >= 0)
                    {
                        MessageBox.Show("Please enter the correct MAC address！", "Information message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TableForController.CancelEdit();
                        e.Cancel = true;
                        return;
                    }
                    //判断每个部分是否在0~255之间
                    try
                    {
                        // The < 0 checks matter because base-16 Convert.ToInt32 reads eight hex
                        // digits with the top bit set as negative ("FFFFFFFF" gives −1). "100"
                        // gives 256 and fails the upper bound, and an empty part throws into the
                        // catch.
                        if (
        (Convert.ToInt32(macParts[0], 16) > 255 || Convert.ToInt32(macParts[0], 16) < 0) ||
        (Convert.ToInt32(macParts[1], 16) > 255 || Convert.ToInt32(macParts[1], 16) < 0) ||
        (Convert.ToInt32(macParts[2], 16) > 255 || Convert.ToInt32(macParts[2], 16) < 0) ||
        (Convert.ToInt32(macParts[3], 16) > 255 || Convert.ToInt32(macParts[3], 16) < 0) ||
        (Convert.ToInt32(macParts[4], 16) > 255 || Convert.ToInt32(macParts[4], 16) < 0) ||
        (Convert.ToInt32(macParts[5], 16) > 255 || Convert.ToInt32(macParts[5], 16) < 0)
       )
                        {
                            MessageBox.Show("Please enter the correct MAC address！", "Information message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            TableForController.CancelEdit();
                            e.Cancel = true;
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Please enter the correct MAC address！", "Information message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TableForController.CancelEdit();
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        #endregion

        #region  关于信息
        private void Btn_About_Click(object sender, EventArgs e)
        {
            new AboutBox1().ShowDialog();
        }

        #endregion

        /// <summary>
        /// Turns the combo index into the IPv4 address that every later send and receive binds to.
        /// </summary>
        private void Combox_NetworkInterface_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relies on NetworkCardIPs being filled in the same order as the combo items. The
            // combo is disabled during a test, so the task's address cannot change mid-run.
            SelectedIp = NetworkCardIPs[Combox_NetworkInterface.SelectedIndex];
        }


        /// <summary>
        /// Set by the UI thread and by the test task when a send fails, and read by the task at the
        /// top of every pass.
        /// </summary>
        private bool TestNow = false;//测试显示开关标记
        /// <summary>
        /// Run counter. Each start increments it, and a task whose captured number no longer
        /// matches leaves its loop.
        /// </summary>
        private int TestRun = 0;
        /// <summary>
        /// Starts already completed, so the first ContinueWith runs immediately. Each start chains
        /// after the previous run, so runs never overlap.
        /// </summary>
        private Task TestTask = Task.CompletedTask;
        /// <summary>
        /// Stays null until the network combo first gets a selection.
        /// </summary>
        private IPAddress SelectedIp = null;
        /// <summary>
        /// Static handle to the form, assigned in the constructor.
        /// </summary>
        public static Form1 MainForm;

        /// <summary>
        /// Opens the colour dialog modally. Only an OK result replaces the stored port colours, and
        /// a cancel leaves them as they were.
        /// </summary>
        private void btn_ChooseColor_Click(object sender, EventArgs e)
        {
            FormChooseColor chooseColor = new FormChooseColor();
            if (chooseColor.ShowDialog(this) == DialogResult.OK)
            {
                // Empties the current dictionary before the field is pointed at the dialog's
                // PortColor object.
                otherControllerPortColor.Clear();
                otherControllerPortColor = chooseColor.PortColor;
            }
        }
        #region  //控制器IP表格预设信息Dictionary
        /// <summary>
        /// Holds string-to-string port colour settings. It is replaced wholesale whenever the
        /// colour dialog closes with OK.
        /// </summary>
        public Dictionary<string, string> otherControllerPortColor = new Dictionary<string, string>();
        #endregion
    }
}
