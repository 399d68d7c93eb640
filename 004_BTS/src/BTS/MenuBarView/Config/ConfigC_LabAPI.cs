/*
 * Copies TCP and UDP port numbers between a SystemSet and two text boxes, and relays clicks on any
 * of its labels or boxes to OnClicked subscribers.
 */
using System;
using System.Windows.Forms;
using Common;
using DevComponents.DotNetBar;

namespace BTS.MenuBarView.Config
{
    public partial class ConfigC_LabAPI : Form
    {
        public event EventHandler OnClicked;

        public ConfigC_LabAPI()
        {
            InitializeComponent();
            RefreshLanguage();
        }

        void RefreshLanguage()
        {

        }

        public void SetConfigToDisplay(SystemSet sysSet)
        {
            this.txtPortTCP.Text = sysSet.PortTCP.ToString();
            this.txtPortUDP.Text = sysSet.PortUDP.ToString();
        }

        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            int x = 0;

            // When parsing fails, TryParse sets x to 0, so blank or non-numeric text saves port 0.
            Int32.TryParse(this.txtPortTCP.Text, out x);
            sysSet.PortTCP = x;

            Int32.TryParse(this.txtPortUDP.Text, out x);
            sysSet.PortUDP = x;
        }

        private void APIConfig_Click(object sender, EventArgs e)
        {
            // Skipped when nothing subscribes.
            if (OnClicked != null)
            {
                OnClicked.Invoke(sender, e);
            }
        }
    }
}
