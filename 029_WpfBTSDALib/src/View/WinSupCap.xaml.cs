/*
 * Popup dialog that edits SupperCapL and SupperCapH of SysConfig.SysDA through bindings on itself.
 * The constructor sets SupCapTypee to F on the shared config before any button is pressed. It then
 * turns the stored numbers into display strings. OK converts non-blank strings back and closes
 * with DialogResult true, while Cancel closes without writing.
 */
using Common;
using static Common.SystemDA;
using static Common.Unit;
using System;
using System.ComponentModel;
using System.Windows;
using static WpfCommon.RuntimeData;

namespace WpfBTSDALib.View
{
    public partial class WinSupCap : WpfControl.Controls.WindowPopup, INotifyPropertyChanged
    {
        private string supCapL;
        private string supCapH;

        /// <summary>
        /// NonSerialized keeps subscribed handlers out of serialization of this object.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }

        public string SupperCapL
        {
            get { return supCapL; }

            set
            {
                // Notifies only when the string actually differs, so assigning the same text
                // raises nothing.
                if (!String.Equals(supCapL, value))
                {
                    supCapL = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(SupperCapL)));
                }
            }
        }

        public string SupperCapH
        {
            get { return supCapH; }

            set
            {
                if (!String.Equals(supCapH, value))
                {
                    supCapH = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(SupperCapH)));
                }
            }
        }


        public WinSupCap()
        {
            InitializeComponent();
            SysConfig.SysDA.SupCapTypee = SupCapType.F;

            SupperCapL = SystemUnit.ToDisplayValueStr(SysConfig.SysDA.SupperCapL.ToString(), UnitIndex.F, 1000f, true,0);
            SupperCapH = SystemUnit.ToDisplayValueStr(SysConfig.SysDA.SupperCapH.ToString(), UnitIndex.F, 1000f, true,0);


            // Set after both properties hold their initial strings, so bindings read them on
            // attach.
            this.DataContext = this;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // A blank or whitespace field leaves the stored value as it was.
            if (!String.IsNullOrWhiteSpace(SupperCapL))
            {
                SysConfig.SysDA.SupperCapL = SystemUnit.ToBaseValue(SupperCapL, UnitIndex.F);
            }

            if (!String.IsNullOrWhiteSpace(SupperCapH))
            {
                SysConfig.SysDA.SupperCapH = SystemUnit.ToBaseValue(SupperCapH, UnitIndex.F);
            }

            DialogResult = true;
            this.Close();

        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copies the delegate so an unsubscribe between the null check and the call cannot
            // leave it null.
            PropertyChangedEventHandler handler = propertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
