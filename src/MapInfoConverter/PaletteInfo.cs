namespace MapInfoConverter
{
     /// <summary>
     /// One entry of a code drop-down. Code is the stored value and Name is the text shown.
     /// </summary>
     class PaletteInfo
    {
        public string Name { get; set; }
        public int Code { get; set; }
    }
}
