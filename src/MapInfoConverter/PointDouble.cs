namespace MapInfoConverter
{
    /// <summary>
    /// One coordinate pair of a mif object.
    /// </summary>
    class PointDouble
    {
        public double Lat;
        public double Lon;

        public PointDouble(double lat, double lon)
        {
            Lat = lat;
            Lon = lon;
        }
    }
}
