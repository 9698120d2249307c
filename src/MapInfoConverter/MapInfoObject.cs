using System.Drawing;

namespace MapInfoConverter
{
    /// <summary>
    /// One line, polygon ring, text or point read from a mif file. The grids bind Coment, Code
    /// and Label.
    /// </summary>
    class MapInfoObject
    {
        public string Name;
        public string Label { get; set; }
        public string Coment { get; set; }
        public int Code { get; set; }
        public PointDouble[] MassLatLon;
        public Color pencolor;
        // Every ring of a region with several rings is flagged.
        public bool FlagVirez;
        // -1 for a single-ring object; the first ring of a region holds the count of the rings
        // after it.
        public int CountVrez = -1;
    }
}
