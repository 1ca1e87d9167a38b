/*
 * Checks DXF-to-patch conversion end to end: each test builds ASCII DXF text, writes it to a
 * temporary folder, runs the conversion with scripted dialog answers and reads the written .mpx
 * XML. Entity, Chain and Drawing compose the group-code/value lines, Convert and ConvertToPatch
 * run a conversion, and Fixtures flattens each fixture for comparison.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace ArtNetSetting.Tests
{
    public class DxfTests
    {
        /// <summary>
        /// xUnit makes one instance per test, so the final Assert.Empty over *.mpx sees only that
        /// test's files.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "ArtNetSetting.Tests", Guid.NewGuid().ToString("N"));

        public DxfTests() => Directory.CreateDirectory(folder);

        /// <summary>
        /// Arguments alternate group code and value, one per line, formatted invariantly so
        /// decimals keep a dot.
        /// </summary>
        static string Entity(string type, params object[] groups) =>
            "0\n" + type + "\n" + string.Concat(groups.Select(g => System.Convert.ToString(g, CultureInfo.InvariantCulture) + "\n"));

        /// <summary>A label at (x, y), then pixels 10 apart to the right, each joined by a line.</summary>
        static string Chain(string label, double x, double y, int pixels, bool mtext = false, bool reversed = false)
        {
            // MTEXT splits "c1p2" into group 3 "c1" and group 1 "p2"; DxfDocument.Add puts group 3
            // chunks first, which rejoins the label.
            var dxf = new StringBuilder(mtext ? Entity("MTEXT", 10, x, 20, y, 3, label.Substring(0, 2), 1, label.Substring(2))
                                              : Entity("TEXT", 10, x, 20, y, 1, label));
            for (int i = 0; i < pixels; i++)
            {
                // Chain("c1p1", 0, 10, 3) puts radius-5 circles at x = 10, 20 and 30 on y = 10,
                // each joined by a line from the previous point; reversed swaps the line ends.
                double from = x + 10 * i, to = from + 10;
                dxf.Append(reversed ? Entity("LINE", 10, to, 20, y, 11, from, 21, y) : Entity("LINE", 10, from, 20, y, 11, to, 21, y));
                dxf.Append(Entity("CIRCLE", 10, to, 20, y, 40, 5));
            }
            return dxf.ToString();
        }

        /// <summary>
        /// The loader reads only between SECTION/2 ENTITIES and ENDSEC, so the HEADER pairs are
        /// skipped.
        /// </summary>
        static string Drawing(params string[] entities) =>
            "0\nSECTION\n2\nHEADER\n9\n$ACADVER\n1\nAC1027\n0\nENDSEC\n0\nSECTION\n2\nENTITIES\n" + string.Concat(entities) + "0\nENDSEC\n0\nEOF\n";

        /// <summary>"Select file to convert..." on this drawing; the dialogs after the open dialog get these answers.</summary>
        string Convert(Ui ui, string drawing, params Action<Form>[] replies)
        {
            string dxf = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".dxf");
            File.WriteAllText(dxf, drawing);
            // Clearing leaves in Dialogs only this conversion's messages, which the exact-sequence
            // assertions need.
            ui.Dialogs.Clear();
            ui.Click("Btn_DXFtoM3", new[] { Ui.File(dxf) }.Concat(replies).ToArray());
            return dxf;
        }

        string ConvertToPatch(Ui ui, string drawing, int pixels)
        {
            string mpx = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".mpx");
            Convert(ui, drawing, Ui.Press(DialogResult.OK), Ui.File(mpx));
            Assert.Equal(new[] { "Please select dxf file", "Total get " + pixels + " pixels！", "Please select path for save" }, ui.Dialogs);
            return mpx;
        }

        /// <summary>Each fixture: unit name, channel names, colour channels, x, y, universe, channel.</summary>
        static List<string> Fixtures(string mpx) => XDocument.Load(mpx).Descendants("fixture").Select(f =>
        {
            Func<string, string> value = name => f.Descendants(name).Single().Attribute("value").Value;
            XElement position = f.Descendants("position").Single();
            // E.g. "RGB Light Red,Green,Blue 0,1,2 0/1 u2 ch0": style, channel names, colour
            // indices, grid x/y, universe, channel.
            return string.Join(" ", value("unit_name"),
                string.Join(",", f.Descendants("channel").Select(c => c.Attribute("name").Value.Replace("Color ", ""))),
                string.Join(",", f.Descendants("channel").Select(c => c.Attribute("color_channel").Value)),
                position.Attribute("x").Value + "/" + position.Attribute("y").Value,
                "u" + value("dmx_universe"), "ch" + value("dmx_channel"));
        }).ToList();

        [Fact]
        public void DrawingBecomesAPatchWithOneFixturePerPixel()
        {
            using (var ui = new Ui())
            {
                string mpx = ConvertToPatch(ui, Drawing(Chain("c1p1", 0, 10, 3), Chain("c1p2", 0, 0, 2, mtext: true, reversed: true)), 5);
                XElement size = XDocument.Load(mpx).Descendants("fixture_count").Single();
                Assert.Equal("3x2", size.Attribute("x").Value + "x" + size.Attribute("y").Value);
                const string rgb = "RGB Light Red,Green,Blue 0,1,2";
                // As expected here, c1p1 at the higher y is grid row 0, each port starts its own
                // universe, channels step by 3 per pixel, and c1p2's fixtures come first.
                Assert.Equal(new[]
                {
                    rgb + " 0/1 u2 ch0", rgb + " 1/1 u2 ch3",
                    rgb + " 0/0 u1 ch0", rgb + " 1/0 u1 ch3", rgb + " 2/0 u1 ch6",
                }, Fixtures(mpx));
            }
        }

        [Fact]
        public void UniversesRollPast170PixelsAndPortsAbove4Use8PerController()
        {
            using (var ui = new Ui())
            {
                string mpx = ConvertToPatch(ui, Drawing(Chain("c1p1", 0, 0, 171), Chain("c1p5", 0, 20, 1), Chain("c2p1", 0, 40, 1)), 173);
                // Skip(5) drops the two-word style, names, indices and x/y, leaving universe and
                // channel.
                List<string> channels = Fixtures(mpx).Select(f => string.Join(" ", f.Split(' ').Skip(5))).ToList();
                // Pixel 169 ends u1 at channel 169 × 3 = 507 and pixel 170 rolls to u2; c1p5 must
                // be u9 and c2p1 u17.
                Assert.Equal(new[] { "u1 ch0", "u1 ch507", "u2 ch0", "u9 ch0", "u17 ch0" },
                    new[] { channels[0], channels[169], channels[170], channels[171], channels[172] });
            }
        }

        [Fact]
        public void RejectedDrawingsWriteNoPatch()
        {
            using (var ui = new Ui())
            {
                const string wrongName = "Wrong port name found!-->{0}\r\nName the port as cxpy！";
                // Controller 0, port 9 and a label without the pattern must each be refused with
                // only the wrong-name message.
                foreach (string label in new[] { "c0p1", "c1p9", "abc" })
                {
                    Convert(ui, Drawing(Chain(label, 0, 0, 2)), Ui.Press(DialogResult.OK));
                    Assert.Equal(new[] { "Please select dxf file", string.Format(wrongName, label) }, ui.Dialogs);
                }

                Convert(ui, Drawing(Chain("c1p1", 0, 0, 2), Chain("c1p1", 0, 20, 2)), Ui.Press(DialogResult.OK));
                Assert.StartsWith("Duplicate port name found!", ui.Dialogs.Last());

                Convert(ui, Drawing(Entity("TEXT", 10, 0, 20, 0, 1, "c1p1"), Entity("LINE", 10, 0, 20, 0, 11, 10, 21, 0)), Ui.Press(DialogResult.OK));
                Assert.Equal("Found wrong circle or array is not decomposed！", ui.Dialogs.Last());

                // int.Parse of "not" as a group code throws in DxfDocument.Load, which must
                // surface as the unsupported message.
                Convert(ui, "not\na\ndrawing\n", Ui.Press(DialogResult.OK));
                Assert.StartsWith("This version does not support！", ui.Dialogs.Last());

                string report = Path.Combine(folder, "leftover.txt");
                // The circle at (100, 100) joins no chain; Yes and the file reply write a report
                // with one line per stray circle.
                Convert(ui, Drawing(Chain("c1p1", 0, 0, 3), Entity("CIRCLE", 10, 100, 20, 100, 40, 5)), Ui.Press(DialogResult.Yes), Ui.File(report));
                Assert.Equal(new[] { "Please select dxf file", "Get 3 pixels， Remain 1 pixels disconnected！ Writed file？", "save result" }, ui.Dialogs);
                Assert.Equal("circle NO. 1  coordinate  x-->100=========y-->100\r\n", File.ReadAllText(report));

                // No drawing in this test may leave an .mpx behind.
                Assert.Empty(Directory.GetFiles(folder, "*.mpx"));
            }
        }

        [Fact]
        public void GlobalAndLocalColourStylesNameEachPortsChannels()
        {
            using (var ui = new Ui())
            {
                // The extra c1p1 row has an empty style, which Btn_OK_Click skips, so c1p1 keeps
                // the global style.
                Func<string, string, string, Action<Form>> choose = (port, style, button) => f =>
                {
                    var table = Ui.Field<DataGridView>(f, "TablePortColor");
                    table.Rows.Add(port, style);
                    table.Rows.Add("c1p1", ""); // a port whose style cell was left without a choice
                    Ui.Field<Button>(f, button).PerformClick();
                };
                // Per the expected fixtures, index 5 here is BGR Light.
                ui.Get<ComboBox>("ComBox_ColorStyle").SelectedIndex = 5;
                ui.Click("btn_ChooseColor", choose("c1p2", "GRB Light", "Btn_OK"));
                // The cancelled second dialog must leave c1p2 at GRB.
                ui.Click("btn_ChooseColor", choose("c1p2", "RBG Light", "Btn_Cancel"));

                string mpx = ConvertToPatch(ui, Drawing(Chain("c1p1", 0, 10, 2), Chain("c1p2", 0, 0, 1)), 3);
                // BGR orders channels Blue,Green,Red with indices 2,1,0; GRB gives Green,Red,Blue
                // with 1,0,2.
                Assert.Equal(new[]
                {
                    "BGR Light Blue,Green,Red 2,1,0 0/0 u1 ch0", "BGR Light Blue,Green,Red 2,1,0 1/0 u1 ch3",
                    "GRB Light Green,Red,Blue 1,0,2 0/1 u2 ch0",
                }, Fixtures(mpx));
            }
        }
    }
}
