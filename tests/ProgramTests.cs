/*
 * Two xUnit facts drive the real Form1 through the Ui helper. One checks the main window's icon
 * and that the network interface combo box lists a loopback entry with a selection made. It then
 * checks that the About button opens AboutBox1 with the product name and closes with OK. The other
 * checks that netDxf resolves without a netDxf.dll file beside the test binaries.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ArtNetSetting.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainWindowStartsAndAboutShowsTheProduct()
        {
            using (var ui = new Ui())
            {
                Assert.NotNull(ui.Form.Icon);
                ComboBox cards = ui.Get<ComboBox>("Combox_NetworkInterface");
                Assert.Contains(cards.Items.Cast<string>(), item => item.Contains("IP:127.0.0.1"));
                Assert.True(cards.SelectedIndex >= 0);

                Form shown = null;
                string product = null;
                DialogResult? closedWith = null;
                // This reply runs on the UI thread when Ui's poller sees the dialog; it records
                // the form and label text, hooks FormClosed to capture the result, then presses
                // OK.
                ui.Click("Btn_About", about =>
                {
                    shown = about;
                    product = Ui.Field<Label>(about, "labelProductName").Text;
                    about.FormClosed += (s, e) => closedWith = about.DialogResult;
                    Ui.Field<Button>(about, "okButton").PerformClick();
                });
                Assert.IsType<AboutBox1>(shown);
                Assert.Equal("ArtNetSetting", product);
                Assert.Equal(DialogResult.OK, closedWith);
            }
        }

        [Fact]
        public void NetDxfIsLoadedFromTheExesResources()
        {
            // Precondition: if the DLL sat beside the test binaries, Load could find it on disk
            // and the test would prove nothing.
            Assert.False(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "netDxf.dll")));
            using (new Ui())
            {
                Assembly netDxf = Assembly.Load("netDxf");
                // An assembly loaded from a byte array has an empty Location, so this shows it did
                // not come from a file.
                Assert.Equal("", netDxf.Location);
                Assert.NotNull(netDxf.GetType("netDxf.DxfDocument"));
            }
        }
    }
}
