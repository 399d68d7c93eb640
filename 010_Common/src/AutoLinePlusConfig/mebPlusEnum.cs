using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// The columns of the barcode entry form and of the csv file it writes (manual barcode entry
    /// of the Plus auto line). An instance carries one column so a grid cell shows its text.
    /// </summary>
    [Serializable]
    public class mebPlusEnum
    {
        public enum BarCsv
        {
            index,
            barcode,
            retest,
            unit,
            chl,
            oter1,
            oter2,
            oter3
        }

        /// <summary>Every column, in the order the form offers them.</summary>
        public static readonly BarCsv[] BarCsvAll = (BarCsv[])Enum.GetValues(typeof(BarCsv));

        public BarCsv T { get; set; }

        /// <summary>The text a column is shown and saved as.</summary>
        public static string BarCsvText(BarCsv t)
        {
            switch (t)
            {
                case BarCsv.index:
                    return "SerialNumber";
                case BarCsv.barcode:
                    return "Barcode";
                case BarCsv.retest:
                    return "Retest";
                case BarCsv.unit:
                    return "Unit";
                case BarCsv.chl:
                    return "Channel";
                case BarCsv.oter1:
                    return "Other1";
                case BarCsv.oter2:
                    return "Other2";
                case BarCsv.oter3:
                    return "Other3";
            }
            return t.ToString();
        }

        /// <summary>The column a text stands for (the reverse of BarCsvText); an unknown text throws.</summary>
        public static BarCsv TextToBarCsv(string text)
        {
            foreach (BarCsv t in BarCsvAll)
            {
                if (BarCsvText(t) == text)
                {
                    return t;
                }
            }
            throw new ArgumentException(string.Format("unknown barcode column: {0}", text));
        }

        public override string ToString()
        {
            return BarCsvText(T);
        }
    }
}
