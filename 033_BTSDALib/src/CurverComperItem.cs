using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Common;

namespace BTSDALib
{
    /// <summary>
    /// One source of the curve compare: a data file (by its path) or a channel of the client, with
    /// its load state, the colours of its four Y lines, and the cycles and steps read from it.
    /// </summary>
    public class CurverComperItem
    {
        /// <summary>
        /// Whether the source has been read (NotLoaded and UnLoad, LoadFailed and Failed name the
        /// same states).
        /// </summary>
        public enum OpenStatus
        {
            UnLoad = 0,
            NotLoaded = 0,
            LoadOK = 1,
            Failed = 2,
            LoadFailed = 2,
        }

        /// <summary>
        /// What the source is: a data file of one of the kinds the compare reads, or a channel.
        /// </summary>
        public enum FileType
        {
            Nda,
            Ndf,
            Ndc,
            Channel,
            Dat,
            DaHunt,
            Csv,
        }

        /// <summary>
        /// A channel of the client.
        /// </summary>
        public CurverComperItem(Channel chl)
        {
            Chl = chl;
            FileTypee = FileType.Channel;
        }

        /// <summary>
        /// A data file; its kind is taken from its extension (.ndf, .ndc, .dat, .csv; any other is
        /// read as an nda/ndax file).
        /// </summary>
        public CurverComperItem(string path)
        {
            NadFilePath = path;
            switch ((Path.GetExtension(path) ?? string.Empty).ToLowerInvariant())
            {
                case ".ndf":
                    FileTypee = FileType.Ndf;
                    break;
                case ".ndc":
                    FileTypee = FileType.Ndc;
                    break;
                case ".dat":
                    FileTypee = FileType.Dat;
                    break;
                case ".csv":
                    FileTypee = FileType.Csv;
                    break;
                default:
                    FileTypee = FileType.Nda;
                    break;
            }
        }

        public FileType FileTypee { get; set; }

        public OpenStatus OpenStatuss { get; set; } = OpenStatus.UnLoad;

        public Channel Chl { get; set; }

        public string NadFilePath { get; set; }

        /// <summary>
        /// Order in which the sources were added to the compare.
        /// </summary>
        public int CurveIndex { get; set; }

        /// <summary>
        /// The colours of the Y1 to Y4 lines drawn for this source.
        /// </summary>
        public Color[] Colors { get; } = new Color[4];

        public List<Common.Nda.Curve.CycleParam> ListCycle { get; } = new List<Common.Nda.Curve.CycleParam>();

        public List<Common.Nda.Curve.StepParam> ListStep { get; } = new List<Common.Nda.Curve.StepParam>();

        /// <summary>
        /// The name lines of this source are labelled with: the channel, or the file name without
        /// its extension.
        /// </summary>
        public string Text()
        {
            if (FileTypee == FileType.Channel)
            {
                return Chl?.ToString() ?? string.Empty;
            }
            return Path.GetFileNameWithoutExtension(NadFilePath ?? string.Empty);
        }
    }
}
