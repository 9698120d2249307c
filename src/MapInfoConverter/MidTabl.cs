namespace MapInfoConverter
{
    /// <summary>
    /// One column definition of the mif header, as the line stands there.
    /// </summary>
    class MidTabl
    {
        public string FilterString { get; set; }
    }
}
