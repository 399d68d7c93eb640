/*
 * Wraps one advertisement entry for display. ADjumpCmd marks the entry read and opens JumpUrl only
 * when it parses as an absolute http or https URI. FlodCmd marks it read and flips IsFlod. Index
 * starts at -1 so an entry with no assigned position never counts as the first one.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Common;
using Infrastructure.Core;
using PropertyChanged;

namespace WpfBTS.Models
{
    public class ADInfoModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int Index { get; set; } = -1;
        public bool IsLast { get; set; }

        /// <summary>
        /// True only for the entry that is both last and at position 0, which means it is the only
        /// entry in the list.
        /// </summary>
        public bool IsLastAndFirst => IsLast && Index == 0;

        public DateTime ReceiveTime { get; set; }

        public string Title { get; set; }

        public string Info { get; set; }

        public string TitleImgUrl { get; set; } = string.Empty;

        public string ImgUrl { get; set; } = string.Empty;

        public bool IsRead { get; set; }

        public string JumpUrl { get; set; } = string.Empty;

        public bool IsFlod { get; set; } = true;

        public System.Windows.Input.ICommand ADjumpCmd
        {
            get
            {
                // Each read of the property builds a new RelayCommand, so there is no shared
                // command instance.
                return new RelayCommand(()=>
                {
                    try
                    {
                        // The entry is marked read before the URL is checked, so clicking an empty
                        // or rejected link still marks it read.
                        IsRead = true;
                        Uri jumpUri;
                        if (!string.IsNullOrEmpty(JumpUrl)
                            && Uri.TryCreate(JumpUrl, UriKind.Absolute, out jumpUri)
                            && (jumpUri.Scheme == Uri.UriSchemeHttp || jumpUri.Scheme == Uri.UriSchemeHttps))
                        {
                            // The checked absolute URI is passed as the process file name, so the
                            // system's handler for that scheme opens it.
                            new Process
                            {
                                StartInfo =
                                {
                                    FileName=jumpUri.AbsoluteUri
                                }
                            }.Start();
                        }
                    }
                    catch (Exception er)
                    {
                        // Failures are logged and not rethrown, so a failed launch does not escape
                        // the command.
                        LogFile.LogErr(er.ToString());
                    }
                });
            }
        }

        public System.Windows.Input.ICommand FlodCmd
        {
            get
            {
                return new RelayCommand(() =>
                {
                    IsRead = true;
                    IsFlod = !IsFlod;
                });
            }
        }


    }
}
