/*
 * Tests search, settings send and address encoding over loopback against StandIn, plus the
 * controller table's cell validation. Expected rows match the fields the TC808 program builds per
 * address. Row reads a table row back as strings; Edit types one cell value and returns any
 * validation message with the value kept.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ArtNetSetting.Tests
{
    public class NetworkTests
    {
        static string[] Row(DataGridView table, int row) =>
            table.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => c.Value as string).ToArray();

        [Fact]
        public void SearchFillsTheTableFromTheControllersReplies()
        {
            using (new StandIn("127.0.0.2", "127.0.0.3"))
            using (var ui = new Ui())
            {
                ui.Click("Btn_search", Ui.Press(DialogResult.OK));
                Assert.Equal(new[] { "Completed search!" }, ui.Dialogs);
                DataGridView table = ui.Get<DataGridView>("TableForController");
                Assert.Equal(2, table.Rows.Count);
                // Ten columns from nine reply fields: the MAC 02-00-7F-00-00-02 is address bytes
                // 127, 0, 0, 2 in hex and shows in both MAC columns.
                Assert.Equal(new[] { "127.0.0.2", "255.0.0.0", "1", "1", "WS2811", "170(1U)", "use 8 Ports", "02-00-7F-00-00-02", "02-00-7F-00-00-02", "V1.0" }, Row(table, 0));
                Assert.Equal("127.0.0.3", Row(table, 1)[0]);
            }
        }

        [Fact]
        public void SendChangesWhatTheNextSearchShows()
        {
            using (var standIn = new StandIn("127.0.0.2", "127.0.0.3"))
            using (var ui = new Ui())
            {
                ui.Click("Btn_send", Ui.Press(DialogResult.OK));
                // With the table still empty, Send must only report that there is no controller
                // data.
                Assert.StartsWith("No controller data", ui.Dialogs.Single());

                DataGridView table = ui.Get<DataGridView>("TableForController");
                ui.Click("Btn_search", Ui.Press(DialogResult.OK));
                table.Rows[1].Cells[2].Value = "5";
                table.Rows[1].Cells[6].Value = "use 4 Ports";
                table.Rows[1].Cells[8].Value = "02-00-00-00-00-33";
                ui.Click("Btn_send", Ui.Press(DialogResult.OK));
                // The asserted text matches the line TC808 prints after copying the first seven
                // fields and the new MAC.
                Assert.True(standIn.WaitFor("stored 127.0.0.3,255.0.0.0,5,1,WS2811,170(1U),use 4 Ports,02-00-00-00-00-33"));

                ui.Click("Btn_search", Ui.Press(DialogResult.OK));
                string[][] rows = Enumerable.Range(0, table.Rows.Count).Select(r => Row(table, r)).ToArray();
                Assert.Equal(new[] { "127.0.0.3", "255.0.0.0", "5", "1", "WS2811", "170(1U)", "use 4 Ports", "02-00-00-00-00-33", "02-00-00-00-00-33", "V1.0" },
                    rows.Single(r => r[0] == "127.0.0.3"));
                Assert.Equal("1", rows.Single(r => r[0] == "127.0.0.2")[2]);
            }
        }

        [Fact]
        public void EncodingReachesTheControllers()
        {
            using (var standIn = new StandIn("127.0.0.2"))
            using (var ui = new Ui())
            {
                ui.Get<NumericUpDown>("NUM_ChannelUsedQty").Value = 3;
                ui.Get<NumericUpDown>("NUM_StartChannel").Value = 4;
                ui.Click("Btn_set_address", Ui.Press(DialogResult.OK));
                Assert.Equal(new[] { "Sent successfully!" }, ui.Dialogs);
                // TC808 prints every field after SetAddress, joined by commas.
                Assert.True(standIn.WaitFor("encoding UsedChannelQty:3,StartChannel:4"));
            }
        }

        // Types text into a cell of the first row as a user does; returns the dialog shown (or
        // null) and the value the cell then holds.
        static (string, string) Edit(Ui ui, int column, string text)
        {
            DataGridView table = ui.Get<DataGridView>("TableForController");
            ui.Dialogs.Clear();
            // BeginEdit(true) opens the cell's editor; setting EditingControl.Text replaces
            // typing.
            table.CurrentCell = table.Rows[0].Cells[column];
            table.BeginEdit(true);
            table.EditingControl.Text = text;
            // The OK reply is prepared before EndEdit, since a refused value shows its message
            // during EndEdit's validation.
            ui.Answer(Ui.Press(DialogResult.OK));
            table.EndEdit();
            // Only messages starting with "Please" count, so an accepted value yields null.
            return (ui.Dialogs.FirstOrDefault(d => d.StartsWith("Please")), table.Rows[0].Cells[column].Value as string);
        }

        [Fact]
        public void CellValidatingRefusesBadAddressesCountsAndMacs()
        {
            using (var ui = new Ui())
            {
                ui.Get<DataGridView>("TableForController").Rows.Add("10.0.0.2", "255.0.0.0", "1", "1", "WS2811", "170(1U)", "use 8 Ports", "02-00-00-00-00-01", "02-00-00-00-00-01", "V1.0");
                const string badIp = "Please enter the correct IP address！";
                const string badCount = "Please enter a number greater than 0 and less than 32768！";
                const string badMac = "Please enter the correct MAC address！";
                // Three octets, a space, 256 and a letter are each refused, leaving 10.0.0.2.
                foreach (string ip in new[] { "10.0.0", "10.0. 0.3", "10.0.0.256", "10.0.0.x" })
                    Assert.Equal((badIp, "10.0.0.2"), Edit(ui, 0, ip));
                Assert.Equal((badIp, "255.0.0.0"), Edit(ui, 1, "255.0.0.-1"));
                Assert.Equal((null, "10.0.0.9"), Edit(ui, 0, "10.0.0.9"));

                // A value with a space in column 2 must be refused and keep 1.
                Assert.Equal(("Please enter the correct IP address", "1"), Edit(ui, 2, "1 2"));
                foreach (string count in new[] { "0", "32769", "x" })
                    Assert.Equal((badCount, "1"), Edit(ui, 3, count));
                // 32768 is accepted as the top of the range, while 0, 32769 and x are refused.
                Assert.Equal((null, "32768"), Edit(ui, 3, "32768"));

                // Five groups, a space, an oversized group and non-hex digits are refused; 2A is
                // accepted as hex.
                foreach (string mac in new[] { "02-00-00-00-01", "02-00-00-00-00- 1", "02-00-00-00-00-FFFFFFFF", "02-00-00-00-00-GG" })
                    Assert.Equal((badMac, "02-00-00-00-00-01"), Edit(ui, 8, mac));
                Assert.Equal((null, "02-00-00-00-00-2A"), Edit(ui, 8, "02-00-00-00-00-2A"));
            }
        }
    }
}
