/*
 * Pairs a beep level number with a beep file string.
 */
using System;

namespace WpfCommon.Models.Config
{
    public class DataGridBeepLevelModel
    {
        public int BeepLevel { get; set; }
        public String BeepFile { get; set; }
    }
}
