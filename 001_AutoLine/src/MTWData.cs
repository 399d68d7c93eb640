namespace AutoLine
{
    /// <summary>
    /// One cell of a layer's data file in the cells list sent with the MTW file data (as JSON):
    /// the cell's name, the data file's over flag, and the cell's channel number in the file.
    /// Field names are the JSON keys.
    /// </summary>
    public class MTWData
    {
        public string CELL_NAME { get; set; }

        public string OVER_FLAG { get; set; }

        public int CHANNEL_INDEX { get; set; }
    }
}
