using System;

namespace Common
{
    /// <summary>
    /// A write element as a pick list shows it: the element with its extra actions and whether it
    /// is ticked.
    /// </summary>
    public class AdapterWriteElementView
    {
        public AdapterWriteElementView(bool select, AdapterWriteActionElement writeActionInfo)
        {
            Select = select;
            WriteActionInfo = writeActionInfo;
        }

        public bool Select { get; set; }

        public AdapterWriteActionElement WriteActionInfo { get; set; }

        public int PlcIndex
        {
            get { return WriteActionInfo.PlcIndex; }
        }

        public int LevelIndex
        {
            get { return WriteActionInfo.LevelIndex; }
        }

        public string Name
        {
            get { return WriteActionInfo.Name; }
        }

        public string GetPlcString()
        {
            return WriteActionInfo.GetPlcString();
        }

        public string GetExtraActionStr()
        {
            return WriteActionInfo.GetExtraActionStr();
        }
    }
}
