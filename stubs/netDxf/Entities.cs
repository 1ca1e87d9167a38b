// Stand-in for the netDxf library's entities (not served by the package registry here): only the
// members that src/ reads, filled by DxfDocument.Load.
namespace netDxf.Entities
{
    public class Line
    {
        public Vector3 StartPoint { get; set; }
        public Vector3 EndPoint { get; set; }
    }

    public class Circle
    {
        public Vector3 Center { get; set; }
        public double Radius { get; set; }
    }

    public class Text
    {
        public Vector3 Position { get; set; }
        public string Value { get; set; }
    }

    public class MText
    {
        public Vector3 Position { get; set; }
        public string Value { get; set; }
    }
}
