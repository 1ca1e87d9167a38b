using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ArtNetSetting.Tests
{
    public class TestModeTests : IDisposable
    {
        /// <summary>
        /// The IP typed into Test_CtlIP must be this address for frames to arrive; 6454 is the
        /// Art-Net UDP port.
        /// </summary>
        readonly UdpClient controller = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 6454));
        // Each ArtDmx frame received: "universe: lit byte indexes", or "universe: dark".
        readonly List<string> frames = new List<string>();

        public TestModeTests()
        {
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        IPEndPoint from = null;
                        // The loop blocks here until Dispose closes the socket, and the resulting
                        // exception ends the thread through the catches below.
                        byte[] p = controller.Receive(ref from);
                        // Bytes 0-7 must be the Art-Net ID and bytes 8-11 the OpDmx opcode and
                        // protocol version 14. The big-endian length in bytes 16-17 must equal the
                        // data that follows the 18-byte header.
                        bool artDmx = Encoding.ASCII.GetString(p, 0, 8) == "Art-Net\0" && p.Skip(8).Take(4).SequenceEqual(new byte[] { 0x00, 0x50, 0x00, 0x0e })
                            && p.Length - 18 == (p[16] << 8 | p[17]);
                        int[] lit = Enumerable.Range(0, p.Length - 18).Where(i => p[18 + i] != 0).ToArray();
                        lock (frames)
                            frames.Add(!artDmx ? "not ArtDmx" : (p[14] | p[15] << 8) + ": " + (lit.Length == 0 ? "dark" : string.Join(",", lit)));
                    }
                }
                catch (ObjectDisposedException) { }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() => controller.Close();

        /// <summary>
        /// Lit(0, 87, 3) gives (87-0)/3+1 = 30 values: 0,3,...,87.
        /// </summary>
        static string Lit(int first, int last, int step) =>
            string.Join(",", Enumerable.Range(0, (last - first) / step + 1).Select(i => first + i * step));

        /// <summary>Start Test, one full pass of frames, Interrupt Test; returns that pass, checks the blank frames after it.</summary>
        List<string> Pass(Ui ui, int universes)
        {
            lock (frames) frames.Clear();
            ui.Click("Btn_SwitchTest");
            Assert.Equal("Interrupt Test", ui.Get<Button>("Btn_SwitchTest").Text);
            Assert.True(Ui.Until(() => { lock (frames) return frames.Count >= universes; }));
            ui.Click("Btn_SwitchTest");
            List<string> pass;
            // This assumes the first frames of a pass arrive one per universe, in order.
            lock (frames) pass = frames.Take(universes).ToList();
            string[] blank = pass.Select(f => f.Split(':')[0] + ": dark").ToArray();
            // The check is retried because pattern frames may still arrive after the interrupt;
            // only the newest `universes` frames must be dark.
            Assert.True(Ui.Until(() => { lock (frames) return frames.Skip(universes).Reverse().Take(universes).Reverse().SequenceEqual(blank); }),
                "no blank frames after the interrupt");
            return pass;
        }

        static void Set(Ui ui, string ip, bool fourPorts, int universeIndex, int pixel, string colour, int number, params string[] ports)
        {
            ui.Get<TextBox>("Test_CtlIP").Text = ip;
            ui.Get<RadioButton>(fourPorts ? "Btn_Use4Ports_TestMode" : "Btn_Use8Ports_TestMode").Checked = true;
            ui.Get<ComboBox>("CB_UsedUniverse_TestMode").SelectedIndex = universeIndex;
            ui.Get<NumericUpDown>("PixelLocation").Value = pixel;
            ui.Get<ComboBox>("PixelColor").SelectedItem = colour;
            ui.Get<NumericUpDown>("NumberController").Value = number;
            // Ports 5-8 are only ever checked here: leaving them is the 4-port switch's work.
            for (int n = 1; n <= 8; n++)
                if (n <= 4 || ports.Contains("Port" + n))
                    ui.Get<CheckBox>("Port" + n).Checked = ports.Contains("Port" + n);
        }

        [Fact]
        public void StartTestSendsThePatternThenBlankFramesAfterTheInterrupt()
        {
            using (var ui = new Ui())
            {
                Set(ui, "127.0.0.2", false, 1, 200, "Channel 1", 2, "Port1", "Port3");
                List<string> pass = Pass(ui, 16);
                string lit = Lit(0, 87, 3);
                // With 8 ports, universe index 1 and 2 controllers, 16 universes from 16 are
                // expected. Universes 17 and 21 carry bytes 0,3,...,87 for pixel 200 on Channel 1.
                Assert.Equal(Enumerable.Range(16, 16).Select(u => u + ": " + (u == 17 || u == 21 ? lit : "dark")), pass);
            }
        }

        [Fact]
        public void PortsControllersAndColoursPickTheFramesAndBytes()
        {
            using (var ui = new Ui())
            {
                Set(ui, "127.0.0.2", false, 0, 2, "AllChannel", 1, "Port2", "Port8");
                // With AllChannel and pixel 2, universes 1 and 7 light bytes 0-5, which is two
                // pixels of three bytes each.
                Assert.Equal(Enumerable.Range(0, 8).Select(u => u + ": " + (u == 1 || u == 7 ? Lit(0, 5, 1) : "dark")), Pass(ui, 8));

                // 4 ports unchecks ports 5-8, so Port8 no longer counts.
                Set(ui, "127.0.0.2", true, 0, 3, "Channel 2", 3, "Port4");
                // Channel 2 lights the second byte of each of 3 pixels: 1,4,7.
                Assert.Equal(new[] { "8: dark", "9: dark", "10: dark", "11: 1,4,7" }, Pass(ui, 4));
                Set(ui, "127.0.0.2", true, 0, 3, "Channel 3", 3, "Port4");
                Assert.Equal("11: 2,5,8", Pass(ui, 4).Last());

                // "1.2.3" is not a valid IPv4 address, so starting must show one message box,
                // answered OK, and leave the button reading Start Test.
                Set(ui, "1.2.3", true, 0, 3, "Channel 3", 3);
                ui.Click("Btn_SwitchTest", Ui.Press(DialogResult.OK));
                Assert.True(Ui.Until(() => ui.Get<Button>("Btn_SwitchTest").Text == "Start Test"));
                Assert.Equal(new[] { "Please enter the correct IP address！" }, ui.Dialogs);
                Assert.True(ui.Get<TextBox>("Test_CtlIP").Enabled);
                Assert.True(ui.Get<ComboBox>("Combox_NetworkInterface").Enabled);
            }
        }
    }
}
