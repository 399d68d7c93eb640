using System;

namespace Common
{
    /// <summary>
    /// A read element as a pick list shows it: the element and whether it is ticked.
    /// </summary>
    public class AdapterReadElementView
    {
        public AdapterReadElementView(bool select, AdapterReadElement readItem)
        {
            Select = select;
            ReadItem = readItem;
        }

        public bool Select { get; set; }

        public AdapterReadElement ReadItem { get; set; }

        public int PlcIndex
        {
            get { return ReadItem.PlcIndex; }
        }

        public int LevelIndex
        {
            get { return ReadItem.LevelIndex; }
        }

        public string Name
        {
            get { return ReadItem.Name; }
        }

        public string Unit
        {
            get { return ReadItem.Unit; }
        }

        public string GetPlcString()
        {
            return ReadItem.GetPlcString();
        }
    }
}
