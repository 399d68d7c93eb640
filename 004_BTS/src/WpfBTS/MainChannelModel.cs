using Common;
using System.Collections.Generic;
using System.ComponentModel;

namespace WpfBTS
{
    /// <summary>
    /// One row of the channel panel's list (and of the step editor's channel list): the channel it
    /// stands for and the values the row shows of it (device, unit and channel as displayed, the
    /// step's file name, battery mass and rate type, the test ID the row was last loaded for).
    /// PropertyChanged is raised by Fody for every property.
    /// </summary>
    public class MainChannelModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public MainChannelModel(Channel chl)
        {
            Channel = chl;
        }

        /// <summary>
        /// The channel the row stands for.
        /// </summary>
        public Channel Channel { get; private set; }

        /// <summary>
        /// 1-based row number.
        /// </summary>
        public int Index { get; set; }

        public ushort DevID { get; set; }

        public int XwjID { get; set; }

        /// <summary>
        /// The unit as displayed (Channel.UnitIDDisplay).
        /// </summary>
        public int UnitID { get; set; }

        /// <summary>
        /// The channel as displayed (Channel.ChlIDDisplay).
        /// </summary>
        public int ChlID { get; set; }

        public string ChlRemark { get; set; } = "";

        public bool IsSelected { get; set; }

        /// <summary>
        /// The test the row's step values were loaded for; 0 makes the panel load it again.
        /// </summary>
        public uint TestID { get; set; }

        /// <summary>
        /// The panel's running-status animation frame (0-3).
        /// </summary>
        public int StatusIndex { get; set; }

        /// <summary>
        /// The step's battery mass, as the step file holds it.
        /// </summary>
        public string BatteryMassValue { get; set; } = "";

        public Step.RateType RateType { get; set; }

        public string StepFileName { get; set; } = "";

        /// <summary>
        /// The rows of the channels in parallel with this one (a main channel's ParallChls).
        /// </summary>
        public List<MainChannelModel> ParallelChls { get; set; } = new List<MainChannelModel>();
    }
}
