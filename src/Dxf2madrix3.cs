/*
 * Reads a DXF drawing in which text labels such as c1p2 name controller ports and line segments
 * chain each label to a run of circles, one circle per pixel, and builds a lighting patch XML file
 * from it. GetAllPortPixelsInfomation walks each chain and returns each label's circles in wiring
 * order, along with the pixel diameter and the port and universe counts. FindLimitCoordinate gives
 * the bounding corner that GetRelationLoction needs to turn drawing centres into whole-pixel grid
 * positions measured from the top-left pixel. CreatXmlDocment writes one fixture per pixel,
 * deriving DMX universe and channel from the port label and the pixel's place in its chain, with
 * Colorstyle supplying the channel order. Two methods also read and write the main form: its
 * progress bar, its colour combo box and its per-port colour table.
 */
using System;
using System.Windows.Forms;
using System.IO;

using netDxf;
using netDxf.Entities;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Runtime.Remoting.Messaging;

namespace ArtNetSetting
{
    /// <summary>
    /// Holds no fields of its own; methods pass results to each other only through arguments and
    /// out parameters, while GetAllPortPixelsInfomation and CreatXmlDocment also touch
    /// Form1.MainForm and show message boxes and dialogs.
    /// </summary>
    public class Dxf2madrix3
    {
        private enum PointMatch
        {
            NoEqual,
            StartPointEqual,
            EndPointEqual
        }
        /// <summary>
        /// Segment endpoints as stored after GetAllPortPixelsInfomation rounds them to two
        /// decimals, so they can be matched with exact == against circle centres and label
        /// positions.
        /// </summary>
        public struct Lines
        {
            double SX,SY,EX,EY;
            public double StartPointX { get => SX; set => SX = value; }
            public double StartPointY { get => SY; set => SY = value; }
            public double EndPointX { get => EX; set => EX = value; }
            public double EndPointY { get => EY; set => EY = value; }

            public Lines(double sx, double sy, double ex, double ey)
            {
                SX = sx;
                SY = sy;
                EX = ex;
                EY = ey;
            }

        }
        /// <summary>
        /// Keeps only a centre, with no radius. After GetRelationLoction the same struct holds grid
        /// positions in pixel units rather than drawing coordinates.
        /// </summary>
        public struct Circles
        {
            double CX, CY;
            public double CenterX { get => CX; set => CX = value; }
            public double CenterY { get => CY; set => CY = value; }
            public Circles(double cx, double cy)
            {
                CX = cx;
                CY = cy;
            }
        }
        /// <summary>
        /// A label's rounded insertion point and its raw text; the text must parse as a cXpY port
        /// name, and the point must coincide with a line endpoint for the label to collect any
        /// pixels.
        /// </summary>
        public struct Texts
        {
            double TX, TY;
            string name;
            public double PostionX { get => TX; set => TX = value; }
            public double PostionY { get => TY; set => TY = value; }
            public string Name { get => name; set => name = value; }
            public Texts(double tx, double ty, string nam)
            {
                TX = tx;
                TY = ty;
                name = nam;
            }
        }
        /// <summary>
        /// Mutable point used as the walk cursor in GetAllPortPixelsInfomation; its setters update
        /// it in place.
        /// </summary>
        public struct MyVector2
        {
            double X, Y;
            public double vx { get => X; set => X = value; }
            public double vy { get => Y; set => Y = value; }
            public MyVector2(double Vx, double Vy)
            {
                X = Vx;
                Y = Vy;
            }
        }
        /// <summary>
        /// The start point is tested first, so a zero-length line with both ends on the point
        /// returns 1. Example: line (0,0)-(10,0) with point (10,0) returns 2, and with point (5,0)
        /// returns 0. The comparison is exact, so both sides must be rounded the same way.
        /// </summary>
        public int CompareVector2(Lines line, MyVector2 loction2)
        {
            if (line.StartPointX == loction2.vx && line.StartPointY == loction2.vy)
            {
                return 1;
            }
            else if (line.EndPointX == loction2.vx && line.EndPointY == loction2.vy)
            {
                return 2;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Validates every text as a port label, then, for each label, follows line-to-circle links
        /// from the label's position, removing each used line and circle so none is claimed twice.
        /// PortNameCheckOK is true only when every label is valid, no name repeats, no port exceeds
        /// 1020 pixels and no circle is left unreached. On an early failure, the returned
        /// dictionary holds whatever was gathered so far.
        /// </summary>
        public Dictionary<string, List<Circles>> GetAllPortPixelsInfomation(DxfDocument Dxf, out bool PortNameCheckOK, out double diameter, out int usedPorts, out int usedUniverse)
        {
            // CurrentPoint is reused across labels. It is reset from each label position before
            // that label's walk begins.
            MyVector2 CurrentPoint = new MyVector2();
            // Keyed by the label text exactly as drawn, so the duplicate check on Add compares
            // whole strings, case included.
            Dictionary<string, List<Circles>> AllControllerInfo = new Dictionary<string, List<Circles>>();
            // Set once the current label has claimed at least one circle and cleared after that
            // label is stored; labels that reach no circle are never added.
            bool FoundLine = false;
            List<Lines> AllLines = new List<Lines>();
            // Stays 4 unless some label names a port above 4; CreatXmlDocment uses it as the
            // number of ports per controller when numbering universes.
            usedPorts = 4;  //8ports DMX controller port  defauslt 4
            usedUniverse = 1;
            // Progress counts claimed circles: the maximum is set to the circle total below, each
            // claimed circle adds one, and the failure and finish paths put it back to 0.
            Form1.MainForm.pBar1.Value = 0;
            //Get all lines in vector based graphics
            foreach (var item in Dxf.Lines)
            {
                // Two-decimal rounding is what lets endpoints and centres match with ==; for
                // example, 10.004 and 9.996 both become 10.
                double SX = Math.Round(item.StartPoint.X, 2), SY = Math.Round(item.StartPoint.Y, 2), EX = Math.Round(item.EndPoint.X, 2), EY = Math.Round(item.EndPoint.Y, 2);
                AllLines.Add(new Lines(SX, SY, EX, EY));
            }
            //get all circles in vector based graphics
            List<Circles> AllCircles = new List<Circles>();
            foreach (var item in Dxf.Circles)
            {
                double Cx = Math.Round(item.Center.X, 2), Cy = Math.Round(item.Center.Y, 2);
                AllCircles.Add(new Circles(Cx, Cy));
            }
            try
            {
                // The diameter comes from the first circle only, so all pixels are treated as one
                // size. With no circles, ElementAt throws and the catch returns an empty result
                // with fallback values.
                diameter = Math.Round(Dxf.Circles.ElementAt(0).Radius * 2, 2);     //Radius to Diameter               
            }
            catch
            {
                MessageBox.Show("Found wrong circle or array is not decomposed！", "Information message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                PortNameCheckOK = false;
                usedPorts = 8;
                diameter = 2;
                return AllControllerInfo;
            }
            Form1.MainForm.pBar1.Maximum = AllCircles.Count;//Refresh pbar1max parameter
            List<Texts> AllTexts = new List<Texts>();//creat new List
            // MTexts are listed before Texts, and the walk below follows this order, so a label
            // earlier in the list claims shared geometry first.
            foreach (var item in Dxf.MTexts)
            {
                double TX = Math.Round(item.Position.X, 2), TY = Math.Round(item.Position.Y, 2);
                AllTexts.Add(new Texts(TX, TY, item.Value));
            }
            foreach (var item in Dxf.Texts)
            {
                double TX = Math.Round(item.Position.X, 2), TY = Math.Round(item.Position.Y, 2);
                AllTexts.Add(new Texts(TX, TY, item.Value));
            }
            foreach (var item in AllTexts)    //get port number
            {
                // Splitting on c, p, C and P turns "c1p2" into "", "1", "2", so parts 1 and 2 are
                // the controller and the port. Text with none of those letters yields one part and
                // [1] throws, which the catch reports; trailing characters, as in "c1p2a", make
                // TryParse fail.
                string[] labelParts = item.Name.Split((new char[] { 'c', 'p', 'C', 'P' }));
                try
                {
                    // Every text in the drawing goes through this check, so any text that is not a
                    // label aborts the whole conversion.
                    if (Int32.TryParse(labelParts[1], out int controller) && Int32.TryParse(labelParts[2], out int port))
                    {
                        // Rejects controller 0, port 0 and ports above 8.
                        if (controller == 0 || port == 0 || port > 8)
                        {
                            MessageBox.Show("Wrong port name found!-->" + item.Name + "\r\nName the port as cxpy！", "Information message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            PortNameCheckOK = false;
                            usedPorts = 8;
                            Form1.MainForm.pBar1.Value = 0;
                            return AllControllerInfo;
                        }
                        else
                        {
                            // One port from 5 to 8 anywhere in the drawing switches every
                            // controller to 8-port numbering, shifting all universe numbers
                            // written later.
                            if (port > 4)
                            {
                                usedPorts = 8;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Wrong port name found!-->" + item.Name + "\r\nName the port as cxpy！", "Information message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        PortNameCheckOK = false;
                        Form1.MainForm.pBar1.Value = 0;
                        return AllControllerInfo;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Information message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    PortNameCheckOK = false;
                    Form1.MainForm.pBar1.Value = 0;
                    return AllControllerInfo;
                }
            }
            // Example: a label at (0,0), lines (0,0)-(10,0) and (20,0)-(10,0), and circles at
            // (10,0) and (20,0) give [(10,0),(20,0)]; the second line matches by its end point, so
            // line direction does not matter.
            foreach (var label in AllTexts)   //get related lines and circles by port number
            {
                List<Circles> RelatedCircles = new List<Circles>();
                CurrentPoint.vx = label.PostionX;
                CurrentPoint.vy = label.PostionY;
                for (; ; )
                {
                    // When several lines touch the point, the first one in drawing order wins; the
                    // line just used is already removed, so the walk cannot step back along it.
                    int FoundLineIndex = AllLines.FindIndex(line => (line.StartPointX == CurrentPoint.vx && line.StartPointY == CurrentPoint.vy) || (line.EndPointX == CurrentPoint.vx && line.EndPointY == CurrentPoint.vy));
                    // FindIndex used the same start-or-end test as CompareVector2, so one of the
                    // two branches below applies, and each pass either claims a circle or breaks.
                    if (FoundLineIndex != -1)
                    {
                        // CompareVector2 returns 1 for a start-point match and 2 for an end-point
                        // match, which is why the PointMatch order must stay NoEqual,
                        // StartPointEqual, EndPointEqual.
                        if (CompareVector2(AllLines[FoundLineIndex], CurrentPoint) == (int)PointMatch.StartPointEqual)
                        {
                            // The start point matched, so the pixel must sit at the line's far
                            // end.
                            int FoundCirclesIndex = AllCircles.FindIndex(cir => cir.CenterX == AllLines[FoundLineIndex].EndPointX && cir.CenterY == AllLines[FoundLineIndex].EndPointY);
                            if (FoundCirclesIndex != -1)
                            {
                                RelatedCircles.Add(AllCircles[FoundCirclesIndex]);
                                CurrentPoint.vx = AllCircles[FoundCirclesIndex].CenterX;
                                CurrentPoint.vy = AllCircles[FoundCirclesIndex].CenterY;
                                // The cursor was copied from the circle before removal. Removing
                                // both the circle and the line keeps each pixel in one port and
                                // stops loops; whatever stays in these lists is reported as
                                // disconnected at the end.
                                AllCircles.RemoveAt(FoundCirclesIndex);
                                AllLines.RemoveAt(FoundLineIndex);
                                FoundLine = true;
                                Form1.MainForm.pBar1.Value++;
                            }
                            else
                            {
                                // A line leading to no circle ends the chain; that line stays in
                                // AllLines and appears in the leftover report.
                                break;
                            }
                        }
                        else if (CompareVector2(AllLines[FoundLineIndex], CurrentPoint) == (int)PointMatch.EndPointEqual)
                        {
                            // Mirror of the branch above: the end point matched, so the pixel sits
                            // at the start point.
                            int FoundCirclesIndex = AllCircles.FindIndex(cir => cir.CenterX == AllLines[FoundLineIndex].StartPointX && cir.CenterY == AllLines[FoundLineIndex].StartPointY);
                            if (FoundCirclesIndex != -1)
                            {
                                RelatedCircles.Add(AllCircles[FoundCirclesIndex]);
                                CurrentPoint.vx = AllCircles[FoundCirclesIndex].CenterX;
                                CurrentPoint.vy = AllCircles[FoundCirclesIndex].CenterY;
                                AllCircles.RemoveAt(FoundCirclesIndex);
                                AllLines.RemoveAt(FoundLineIndex);
                                FoundLine = true;
                                Form1.MainForm.pBar1.Value++;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        // No line touches the cursor: either the label sits on no line or the
                        // chain has ended.
                        break;
                    }
                }
                if (FoundLine)
                {
                    FoundLine = false;
                    try
                    {
                        // Add throws ArgumentException when the name is already present, which the
                        // catch below handles; a repeated name is caught only if its second label
                        // also reached a pixel.
                        AllControllerInfo.Add(label.Name, RelatedCircles);  //add related circles to dinctionary by controller name vary-key
                        // 1020 is six universes of 170 pixels. The oversized port has already been
                        // added, so it is in the returned dictionary.
                        if (RelatedCircles.Count > 1020)
                        {
                            PortNameCheckOK = false;
                            MessageBox.Show("Found controller port" + label.Name + " over 1020 pixels！Please reduce pixel QTY！", "Information message！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            usedPorts = 8;
                            Form1.MainForm.pBar1.Value = 0;
                            return AllControllerInfo;
                        }
                    }
                    catch (ArgumentException)
                    {
                        PortNameCheckOK = false;
                        MessageBox.Show("Duplicate port name found! Please correct the port number in DXF file again!", "Information message！", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        usedPorts = 8;
                        Form1.MainForm.pBar1.Value = 0;
                        return AllControllerInfo;
                    }
                }
            }


            //Get Total Pixels
            int TotalPixels = 0;
            int PortUniverses = 1;
            foreach (var item in AllControllerInfo)
            {
                TotalPixels += item.Value.Count;
                // Universes per port are the ceiling of pixels / 170: 170 gives 1, 171 gives 2 and
                // 340 gives 2. usedUniverse keeps the largest, so every port is given that many
                // universes when numbering.
                if ((item.Value.Count % 170) > 0)
                {
                    PortUniverses = (item.Value.Count / 170) + 1;
                }
                else
                {
                    PortUniverses = (item.Value.Count / 170);
                }
                if (PortUniverses > usedUniverse)
                {
                    usedUniverse = PortUniverses;
                }
            }
            //Print Remian Circles Infomation
            StringBuilder report = new StringBuilder(10);
            int number = 0;
            foreach (var item in AllCircles)
            {
                number++;
                report.Append("circle NO. " + number.ToString() + "  coordinate  x-->" + item.CenterX.ToString() + "=========y-->" + item.CenterY.ToString() + "\r\n");
            }

            number = 0;
            foreach (var item in AllLines)
            {
                number++;
                report.Append("line NO. " + number.ToString() + " startpoint x-->" + item.StartPointX.ToString() + "========startpoint Y-->" + item.StartPointY.ToString() + "  endpoint x-->" + item.EndPointX.ToString() + "======== endpoint Y-->" + item.EndPointY.ToString() + "\r\n");
            }


            // Leftover circles fail the check even if the report is saved; leftover lines alone do
            // not. The pixels found so far are still returned.
            if (AllCircles.Count > 0)
            {
                if (MessageBox.Show("Get " + TotalPixels.ToString() + " pixels， Remain " + AllCircles.Count + " pixels disconnected！ Writed file？", "warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                    == DialogResult.Yes)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog
                    {
                        Title = "save result",
                        Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*"
                    };
                    // The dialog result is ignored; a cancelled dialog leaves FileName empty,
                    // which the check below treats as no save.
                    saveFileDialog.ShowDialog();
                    string reportPath = saveFileDialog.FileName;
                    saveFileDialog.Dispose();
                    if (reportPath != "")
                    {
                        File.WriteAllText(reportPath, report.ToString());
                    }
                }
                PortNameCheckOK = false;
                Form1.MainForm.pBar1.Value = 0;
                return AllControllerInfo;
            }
            else
            {
                // This is the only path that sets PortNameCheckOK to true.
                MessageBox.Show("Total get " + TotalPixels.ToString() + " pixels！");
                PortNameCheckOK = true;
                Form1.MainForm.pBar1.Value = 0;
                return AllControllerInfo;
            }
        }
        /// <summary>
        /// Finds the bounding box of all pixel centres across all ports and converts its width and
        /// height to pixel counts. Example with diameter 2 and centres from x 0 to 18: (18 - 0 + 2)
        /// / 2 = 10 columns. Adding one diameter counts both end pixels, and rounding away from
        /// zero turns a result of 9.5 into 10.
        /// </summary>
        public void FindLimitCoordinate(Dictionary<string, List<Circles>> AllPixelsInfo, double Diameter, out double MaxLeftCoordinate, out double MaxUpCoordinate, out int PixelCountX, out int PixelCountY)
        {
            // The first centre seeds all four limits, so the box is not stretched toward the
            // origin by the zero starting values. With no pixels the limits stay 0, and each count
            // becomes Diameter / Diameter, that is 1.
            bool first = true;
            MaxLeftCoordinate = 0;
            double MaxRightCoordinate = 0;
            MaxUpCoordinate = 0;
            double MinDownCoordinate = 0;
            
            foreach (var itemport in AllPixelsInfo)
            {
                foreach (var item in itemport.Value)    //find limit position
                {
                    if (first)
                    {
                        MaxLeftCoordinate = item.CenterX;
                        MaxRightCoordinate = item.CenterX;
                        MaxUpCoordinate = item.CenterY;
                        MinDownCoordinate = item.CenterY;
                        first = false;
                    }
                    else
                    {
                        if (item.CenterX < MaxLeftCoordinate) { MaxLeftCoordinate = item.CenterX; }   //Find the min X
                        if (item.CenterX > MaxRightCoordinate) { MaxRightCoordinate = item.CenterX; } //Find the max X
                        if (item.CenterY > MaxUpCoordinate) { MaxUpCoordinate = item.CenterY; }       //Find the max Y
                        if (item.CenterY < MinDownCoordinate) { MinDownCoordinate = item.CenterY; }   //Find the min Y
                    }
                }
            }
            PixelCountX = (int)Math.Abs(Math.Round((MaxRightCoordinate - MaxLeftCoordinate + Diameter) / Diameter, MidpointRounding.AwayFromZero));
            PixelCountY = (int)Math.Abs(Math.Round((MaxUpCoordinate - MinDownCoordinate + Diameter) / Diameter, MidpointRounding.AwayFromZero));

        }
        /// <summary>
        /// Returns a new dictionary with the same keys and pixel order, each centre replaced by its
        /// offset from the top-left corner in pixel units. Example: with left 0, top 20 and
        /// diameter 2, centre (6, 14) becomes (3, 3).
        /// </summary>
        public Dictionary<string, List<Circles>> GetRelationLoction(Dictionary<string, List<Circles>> AllPixelsInfo, double MaxLeftCoordinate, double MaxUpCoordinate, double diameter)
        {
            Dictionary<string, List<Circles>> AllRelationLoction = new Dictionary<string, List<Circles>>();
            foreach (var itemport in AllPixelsInfo)
            {
                List<Circles> RelationLoction = new List<Circles>();
                foreach (Circles item in itemport.Value)
                {
                    // Centres lie right of MaxLeftCoordinate and at or below MaxUpCoordinate, so
                    // Math.Abs keeps x as is and flips y so that rows count downward from the top.
                    Circles c = new Circles
                    {
                        CenterX = Math.Abs(Math.Round((item.CenterX - MaxLeftCoordinate) / diameter, 2)),   //(item.CenterX-MaxLeftCoordinate)/diameter  Relative Position in Madrix
                        CenterY = Math.Abs(Math.Round((item.CenterY - MaxUpCoordinate) / diameter, 2))  //(item.CenterY-MaxUpCoordinate)/diameter  Relative Position in Madrix
                    };
                    RelationLoction.Add(c);
                }
                // Keys come from a dictionary, so Add cannot meet a duplicate here.
                AllRelationLoction.Add(itemport.Key, RelationLoction);
            }
            return AllRelationLoction;
        }
        /// <summary>
        /// Maps a colour order name to channel names and codes. Channel0Color to Channel2Color name
        /// the colour on channels 0, 1 and 2; ChannelR, ChannelG and ChannelB hold the colour code
        /// of channels 0, 1 and 2 in turn, where 0 is red, 1 green and 2 blue. Example: "GRB Light"
        /// gives Green, Red, Blue with codes "1", "0", "2". Any other name falls back to the RGB
        /// values.
        /// </summary>
        public void Colorstyle(string color, out string ChannelR, out string ChannelG, out string ChannelB, out string Channel0Color, out string Channel1Color, out string Channel2Color)
        {
            switch (color)
            {
                case "RGB Light":
                    Channel0Color = "Color Red";
                    Channel1Color = "Color Green";
                    Channel2Color = "Color Blue";
                    ChannelR = "0";
                    ChannelG = "1";
                    ChannelB = "2";
                    break;
                case "RBG Light":
                    Channel0Color = "Color Red";
                    Channel1Color = "Color Blue";
                    Channel2Color = "Color Green";
                    ChannelR = "0";
                    ChannelG = "2";
                    ChannelB = "1";
                    break;
                case "GRB Light":
                    Channel0Color = "Color Green";
                    Channel1Color = "Color Red";
                    Channel2Color = "Color Blue";
                    ChannelR = "1";
                    ChannelG = "0";
                    ChannelB = "2";
                    break;
                case "GBR Light":
                    Channel0Color = "Color Green";
                    Channel1Color = "Color Blue";
                    Channel2Color = "Color Red";
                    ChannelR = "1";
                    ChannelG = "2";
                    ChannelB = "0";
                    break;
                case "BRG Light":
                    Channel0Color = "Color Blue";
                    Channel1Color = "Color Red";
                    Channel2Color = "Color Green";
                    ChannelR = "2";
                    ChannelG = "0";
                    ChannelB = "1";
                    break;
                case "BGR Light":
                    Channel0Color = "Color Blue";
                    Channel1Color = "Color Green";
                    Channel2Color = "Color Red";
                    ChannelR = "2";
                    ChannelG = "1";
                    ChannelB = "0";
                    break;
                default:
                    Channel0Color = "Color Red";
                    Channel1Color = "Color Green";
                    Channel2Color = "Color Blue";
                    ChannelR = "0";
                    ChannelG = "1";
                    ChannelB = "2";
                    break;
            }
        }
        /// <summary>
        /// Builds the patch XML in memory, then asks for a save path. WidthX, HightY and MaxZ are
        /// written as both the fixture count and the matrix size. Each pixel becomes a fixture
        /// appended under patch, in dictionary order and then chain order. Keys must be cXpY
        /// labels, since the universe calculation parses them with Convert.ToInt32.
        /// </summary>
        public void CreatXmlDocment(Dictionary<string, List<Circles>> AllPixelsInfo, int UsedPorts, int UsedUniverses, int WidthX, int HightY, int MaxZ)
        {
            // Runs across all ports: fixture_id uses it as is, while the displayed name adds 1, so
            // names start at #1.
            int fixtureId = 0;     // set ID tag
            XmlDocument MyXmlDocument = new XmlDocument();
            XmlDeclaration xml = MyXmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);   //set file declaration
            MyXmlDocument.AppendChild(xml);
            //add root element
            XmlElement RootElementMadrix_patch = MyXmlDocument.CreateElement("madrix_patch");
            RootElementMadrix_patch.SetAttribute("version", "0x03000000");
            RootElementMadrix_patch.SetAttribute("product_version", "0x03060200");
            MyXmlDocument.AppendChild(RootElementMadrix_patch);
            //root level 0 child
            XmlElement product = MyXmlDocument.CreateElement("product");
            product.InnerText = "MADRIX v3.6b - 32 Bit(v3.6.2.0) compile Sep 16 2016 - (c)inoage GmbH";
            XmlElement save_date = MyXmlDocument.CreateElement("save_date");
            save_date.InnerText = "2020/08/05 10:55:26";
            RootElementMadrix_patch.AppendChild(product);
            RootElementMadrix_patch.AppendChild(save_date);
            //madrix_patch level 0 child patch
            XmlElement patch = MyXmlDocument.CreateElement("patch");
            patch.SetAttribute("version", "0x03000000");
            RootElementMadrix_patch.AppendChild(patch);
            //patch level 1 child is_patched
            XmlElement is_patched = MyXmlDocument.CreateElement("is_patched");
            is_patched.SetAttribute("value", "1");
            patch.AppendChild(is_patched);
            //patch level 1 child matrix_preferences
            XmlElement matrix_preferences = MyXmlDocument.CreateElement("matrix_preferences");
            matrix_preferences.SetAttribute("version", "0x03000000");
            matrix_preferences.SetAttribute("unit_uuid", "943737d5-ac41-49ae-ad6c-54e4c781b2f4");
            patch.AppendChild(matrix_preferences);
            XmlElement start_fixture_id = MyXmlDocument.CreateElement("start_fixture_id");
            start_fixture_id.SetAttribute("value", "0");
            XmlElement fixture_count = MyXmlDocument.CreateElement("fixture_count");
            fixture_count.SetAttribute("version", "0x03000000");
            fixture_count.SetAttribute("x", WidthX.ToString());
            fixture_count.SetAttribute("y", HightY.ToString());
            fixture_count.SetAttribute("z", MaxZ.ToString());
            matrix_preferences.AppendChild(start_fixture_id);
            matrix_preferences.AppendChild(fixture_count);
            //patch level 1 child virtual_matrix_preferences
            XmlElement virtual_matrix_preferences = MyXmlDocument.CreateElement("virtual_matrix_preferences");
            virtual_matrix_preferences.SetAttribute("version", "0x03000000");
            patch.AppendChild(virtual_matrix_preferences);
            //virtual_matrix_preferences level 2 child matrix_size
            XmlElement matrix_size = MyXmlDocument.CreateElement("matrix_size");
            matrix_size.SetAttribute("version", "0x03000000");
            matrix_size.SetAttribute("x", WidthX.ToString());
            matrix_size.SetAttribute("y", HightY.ToString());
            matrix_size.SetAttribute("z", MaxZ.ToString());
            virtual_matrix_preferences.AppendChild(matrix_size);

            foreach (var item in AllPixelsInfo)
            {
                string[] labelParts = item.Key.Split((new char[] { 'c', 'p', 'C', 'P' }));
                String channelr, channelg, channelb, channel0Color, channel1Color, channel2Color;
                // Needs an item selected in the colour combo box; its text also becomes the unit
                // name for every fixture of the port.
                String colorStyle = Form1.MainForm.ComBox_ColorStyle.SelectedItem.ToString();
                Colorstyle(colorStyle, out channelr, out channelg, out channelb, out channel0Color, out channel1Color, out channel2Color);  //choose address order and colorstyle
                //compared some controller port are different color with public color
                foreach (var itemCompared in Form1.MainForm.otherControllerPortColor)
                {
                    // Exact, case-sensitive match against the port label; the first matching entry
                    // replaces both the channel mapping and the unit name text, for this port
                    // only.
                    if (itemCompared.Key.Equals(item.Key))  //whether color special
                    {

                        Colorstyle(itemCompared.Value, out channelr, out channelg, out channelb, out channel0Color, out channel1Color, out channel2Color);  //choose address order and colorstyle
                        colorStyle = itemCompared.Value;
                        Console.WriteLine("Found different color " + itemCompared.Key + "-->" + itemCompared.Value);
                        break;
                    }
                }
                // The port's first universe: ((controller - 1) * ports + (port - 1)) * universes per port + 1
                int FirstUniverse = ((Convert.ToInt32(labelParts[1]) - 1) * UsedPorts + (Convert.ToInt32(labelParts[2]) - 1)) * UsedUniverses + 1;

                // Worked example of the formula above: for "c2p3" with 8 ports and 2 universes per
                // port, ((2 - 1) * 8 + (3 - 1)) * 2 + 1 = 21, so that port fills universes 21 and
                // 22. PixelIndex restarts at 0 for each port.
                int PixelIndex = 0;  //Pixel index in the port, which gives its DMX Universe and DMX Channel
                foreach (var pixelitem in item.Value)
                {
                    // One fixture element per pixel, appended directly under patch; its three
                    // channels follow the order returned by Colorstyle.
                    XmlElement fixture = MyXmlDocument.CreateElement("fixture");
                    fixture.SetAttribute("version", "0x03000000");
                    fixture.SetAttribute("unit_uuid", "943737d5-ac41-49ae-ad6c-54e4c781b2f7");
                    patch.AppendChild(fixture);
                    XmlElement unit_specification = MyXmlDocument.CreateElement("unit_specification");
                    unit_specification.SetAttribute("version", "0x03000000");
                    fixture.AppendChild(unit_specification);
                    XmlElement manufacturer = MyXmlDocument.CreateElement("manufacturer");
                    manufacturer.SetAttribute("value", "!generic");
                    XmlElement unit_name = MyXmlDocument.CreateElement("unit_name");
                    unit_name.SetAttribute("value", colorStyle);
                    XmlElement short_name = MyXmlDocument.CreateElement("short_name");
                    short_name.SetAttribute("value", colorStyle + "_");
                    XmlElement protocol_name = MyXmlDocument.CreateElement("protocol_name");
                    protocol_name.SetAttribute("value", "1 pixel");
                    unit_specification.AppendChild(manufacturer);
                    unit_specification.AppendChild(unit_name);
                    unit_specification.AppendChild(short_name);
                    unit_specification.AppendChild(protocol_name);
                    // Channel numbers 0, 1 and 2 take the names and colour codes from Colorstyle
                    // in that order; with "GRB Light", channel 0 is named Color Green with code 1.
                    XmlElement channel1 = MyXmlDocument.CreateElement("channel");
                    channel1.SetAttribute("version", "0x03000000");
                    channel1.SetAttribute("number", "0");
                    channel1.SetAttribute("name", channel0Color);
                    channel1.SetAttribute("color_channel", channelr);
                    unit_specification.AppendChild(channel1);
                    XmlElement channel2 = MyXmlDocument.CreateElement("channel");
                    channel2.SetAttribute("version", "0x03000000");
                    channel2.SetAttribute("name", channel1Color);
                    channel2.SetAttribute("number", "1");
                    channel2.SetAttribute("color_channel", channelg);
                    unit_specification.AppendChild(channel2);
                    XmlElement channel3 = MyXmlDocument.CreateElement("channel");
                    channel3.SetAttribute("version", "0x03000000");
                    channel3.SetAttribute("name", channel2Color);
                    channel3.SetAttribute("number", "2");
                    channel3.SetAttribute("color_channel", channelb);
                    unit_specification.AppendChild(channel3);
                    XmlElement unit_settings = MyXmlDocument.CreateElement("unit_settings");
                    unit_settings.SetAttribute("version", "0x03000000");
                    fixture.AppendChild(unit_settings);
                    XmlElement fixture_id = MyXmlDocument.CreateElement("fixture_id");
                    // fixtureId runs across all ports, so fixture IDs are unique in the file and
                    // follow dictionary order.
                    fixture_id.SetAttribute("value", fixtureId.ToString());
                    XmlElement user_short_name = MyXmlDocument.CreateElement("user_short_name");
                    user_short_name.SetAttribute("value", colorStyle + " #" + (fixtureId + 1).ToString());   //name shown in madrix
                    XmlElement position = MyXmlDocument.CreateElement("position");
                    position.SetAttribute("version", "0x03000000");  //coordinate in madrix
                    // Positions are taken in pixel units, as GetRelationLoction produces them, and
                    // are rounded to whole cells with halves away from zero, so 2.5 becomes 3.
                    position.SetAttribute("x", ((int)Math.Round(pixelitem.CenterX, MidpointRounding.AwayFromZero)).ToString());
                    position.SetAttribute("y", ((int)Math.Round(pixelitem.CenterY, MidpointRounding.AwayFromZero)).ToString());
                    position.SetAttribute("z", "0");
                    XmlElement dmx_universe = MyXmlDocument.CreateElement("dmx_universe");
                    // There are 170 pixels per universe. Pixel index 170 of a port moves to
                    // FirstUniverse + 1.
                    dmx_universe.SetAttribute("value", (PixelIndex / 170 + FirstUniverse).ToString());  //DMX Universe
                    XmlElement dmx_channel = MyXmlDocument.CreateElement("dmx_channel");
                    // Each pixel takes three channels, and a universe holds 170 pixels, which is
                    // 510 channels: index 0 gives 0, 1 gives 3 and 169 gives 507, and 170 wraps to
                    // 0 in the next universe.
                    dmx_channel.SetAttribute("value", ((PixelIndex * 3) % 510).ToString());  //DMX Channel
                    unit_settings.AppendChild(fixture_id);
                    unit_settings.AppendChild(user_short_name);
                    unit_settings.AppendChild(position);
                    unit_settings.AppendChild(dmx_universe);
                    unit_settings.AppendChild(dmx_channel);
                    // fixtureId keeps counting over all ports, while PixelIndex restarts for each
                    // port.
                    fixtureId++;
                    PixelIndex++;
                }
            }
            //patch level 1 child XmlElement fixture_group_list
            XmlElement fixture_group_list = MyXmlDocument.CreateElement("fixture_group_list");
            fixture_group_list.SetAttribute("version", "0x03040000");
            patch.AppendChild(fixture_group_list);

            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Title = "Please select path for save",
                Filter = "madrix files (*.mpx)|*.mpx"
            };
            // The dialog result is ignored; a cancelled dialog leaves FileName empty, and then
            // nothing is written.
            saveFileDialog.ShowDialog();
            string exportPath = saveFileDialog.FileName;
            saveFileDialog.Dispose();
            if (exportPath == "")
            {
                MyXmlDocument = null;
            }
            else
            {
                MyXmlDocument.Save(exportPath);
            }
        }
    }
}
