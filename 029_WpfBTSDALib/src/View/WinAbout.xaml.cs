using Common;
using System;
using System.Windows;
using System.Windows.Controls;
using WpfControl.Controls;

namespace WpfBTSDALib.View
{
    /// <summary>
    /// WinAbout.xaml 的交互逻辑
    /// </summary>
    public partial class WinAbout : WindowPopup
    {
        public string Version { get; set; }
        public string CompanyRight { get; set; }

        public WinAbout()
        {
            InitializeComponent();
            string strV = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string strVersionDate = strVersionDate = "2024.07.11";
            Version = string.Format("{0}_BTSDA_{1}_{2}", "BRAMEDOR", strV, strVersionDate);
            CompanyRight = string.Format("©{0} {1}", "BRAMEDOR", Common.Resource.Resource.allRightReserved);
            this.Loaded += (s, e) =>
            {
                // Measuring with infinite space gives the grid's natural unconstrained size. So a
                // grid that wants 400 units makes the window 424 wide.
                gridMain.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                this.Width = gridMain.DesiredSize.Width + 24;
            };
            this.DataContext = this;
        }
    }
}
