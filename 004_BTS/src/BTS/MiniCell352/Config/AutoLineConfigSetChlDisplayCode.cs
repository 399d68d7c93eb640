/*
 * Borderless form showing a grid of display, code, log code, description and event columns.
 */
using System.Windows.Forms;
using Common;
using BTSDALib;
using Common.Resource;

namespace BTS.MiniCell352.Config {
    public partial class AutoLineConfigSetChlDisplayCode : Form {
        public AutoLineConfigSetChlDisplayCode() {
            InitializeComponent();
        }
    }
}
