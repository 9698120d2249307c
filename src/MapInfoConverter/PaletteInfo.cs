namespace MapInfoConverter
{
     /// <summary>
     /// One entry of a code drop-down. Code is the stored value and Name is the text shown.
     /// </summary>
     class PaletteInfo
    {
        public string Name { get; set; }
        public int Code { get; set; }
        // The tables set the text as Desc; it is the Name that the drop-downs show.
        public string Desc { get { return Name; } set { Name = value; } }
    }
}
