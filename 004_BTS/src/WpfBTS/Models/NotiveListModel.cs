/*
 * Describes one notification row. It holds the channel, tip text, test ID, server address, read
 * flag and severity, and it is timestamped with the local time when it is created.
 */
using System;
using System.ComponentModel;
using Common;
using PropertyChanged;

namespace WpfBTS.Models
{
    public class NotiveListModel : INotifyPropertyChanged
    {
        public NotiveListModel()
        {
            Time = DateTime.Now;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ChlBase Chl { get; set; }
        public string Tip { get; set; }
        public DateTime Time { get; set; }
        public bool IsRead { get; set; }
        public uint TestID { get; set; }
        public string SvrIP { get; set; }
        public Lever Leverr { get; set; }

        /// <summary>
        /// The declared order gives Tip 0, Warning 1 and Error 2.
        /// </summary>
        public enum Lever
        {
            Tip,
            Warning,
            Error
        }
    }
}
