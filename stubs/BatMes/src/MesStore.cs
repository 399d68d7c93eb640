// Stands in for the MES server behind the BatMes MES client SDK: what the MES knows is kept as
// files in the folder BatMes beside the program (or BATMES_STANDIN_DIR): trays/<tray>.txt holds
// the cells bound to a tray, one barcode a line in channel order; results/<operation>/<cell>.txt
// holds what CompleteTesting sent for a cell at an operation; process/<operation>-<warranty>.*
// is the step file of an operation; calibration/<cell>/<tooling>.txt holds what CompleteCalibration sent;
// channels/<fixture>.txt holds "channel=status" lines (Normal, InUse, Repairing, Scrapped), channels not
// listed being Normal.
using System;
using System.IO;

namespace BatMes.Service.SDK
{
    internal static class MesStore
    {
        public static string Root
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("BATMES_STANDIN_DIR");
                if (string.IsNullOrEmpty(dir))
                {
                    dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BatMes");
                }
                return dir;
            }
        }

        public static string TrayFile(string trayCode)
        {
            return Path.Combine(Path.Combine(Root, "trays"), trayCode + ".txt");
        }

        public static string ResultFile(int operationId, string cellCode)
        {
            return Path.Combine(Path.Combine(Path.Combine(Root, "results"), operationId.ToString()), cellCode + ".txt");
        }

        public static string ChannelFile(string fixtureName)
        {
            return Path.Combine(Path.Combine(Root, "channels"), fixtureName + ".txt");
        }

        public static string CalibrationFile(string cellMakerCode, string toolingCode)
        {
            return Path.Combine(Path.Combine(Path.Combine(Root, "calibration"), cellMakerCode), toolingCode + ".txt");
        }

        public static string ProcessDir
        {
            get { return Path.Combine(Root, "process"); }
        }
    }
}
