// Stand-in for the netDxf library (not served by the package registry here): own code written from
// the calls in src/, with only the members they use. It reads ASCII DXF, entities section only.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using netDxf.Entities;

namespace netDxf
{
    /// <summary>A point of a drawing.</summary>
    public struct Vector3
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }

    /// <summary>The LINE, CIRCLE, TEXT and MTEXT entities of a DXF file.</summary>
    public class DxfDocument
    {
        private readonly List<Line> lines = new List<Line>();
        private readonly List<Circle> circles = new List<Circle>();
        private readonly List<Text> texts = new List<Text>();
        private readonly List<MText> mTexts = new List<MText>();

        public IEnumerable<Line> Lines => lines;
        public IEnumerable<Circle> Circles => circles;
        public IEnumerable<Text> Texts => texts;
        public IEnumerable<MText> MTexts => mTexts;

        /// <summary>Reads an ASCII DXF file; throws when it is not one.</summary>
        public static DxfDocument Load(string file)
        {
            string[] raw = File.ReadAllLines(file);
            if (raw.Length % 2 != 0)
                throw new InvalidDataException("A DXF file holds group code / value line pairs.");
            var pairs = new List<KeyValuePair<int, string>>();
            for (int i = 0; i < raw.Length; i += 2)
                pairs.Add(new KeyValuePair<int, string>(int.Parse(raw[i].Trim(), CultureInfo.InvariantCulture), raw[i + 1].Trim()));

            var doc = new DxfDocument();
            bool inEntities = false;
            for (int i = 0; i < pairs.Count; i++)
            {
                if (pairs[i].Key != 0)
                    continue;
                string type = pairs[i].Value;
                if (type == "SECTION")
                    inEntities = i + 1 < pairs.Count && pairs[i + 1].Key == 2 && pairs[i + 1].Value == "ENTITIES";
                else if (type == "ENDSEC")
                    inEntities = false;
                else if (inEntities)
                    doc.Add(type, pairs, i + 1);
            }
            return doc;
        }

        // Reads the groups of one entity, from start up to the next group code 0.
        private void Add(string type, List<KeyValuePair<int, string>> pairs, int start)
        {
            var values = new Dictionary<int, string>();
            string chunks = "";
            for (int i = start; i < pairs.Count && pairs[i].Key != 0; i++)
            {
                if (pairs[i].Key == 3)
                    chunks += pairs[i].Value;
                else
                    values[pairs[i].Key] = pairs[i].Value;
            }
            Func<int, Vector3> point = code => new Vector3 { X = Number(values, code), Y = Number(values, code + 10), Z = Number(values, code + 20) };
            string text = values.TryGetValue(1, out string v) ? v : "";
            switch (type)
            {
                case "LINE":
                    lines.Add(new Line { StartPoint = point(10), EndPoint = point(11) });
                    break;
                case "CIRCLE":
                    circles.Add(new Circle { Center = point(10), Radius = Number(values, 40) });
                    break;
                case "TEXT":
                    texts.Add(new Text { Position = point(10), Value = text });
                    break;
                case "MTEXT":
                    mTexts.Add(new MText { Position = point(10), Value = chunks + text });
                    break;
            }
        }

        private static double Number(Dictionary<int, string> values, int code)
        {
            return values.TryGetValue(code, out string v) ? double.Parse(v, NumberStyles.Float, CultureInfo.InvariantCulture) : 0;
        }
    }
}
