/*
 * A modal picker that adds one button for each region key in the line configuration and returns
 * the clicked button's text in strSelectREgianal with DialogResult OK. The caller must set _config
 * before the form loads. If the config is in any other URL mode, the form opens with no buttons.
 */
using AutoLine;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    public partial class RegionalSelectionRequestWnd : Form
    {
        /// <summary>
        /// 线体设定参数。
        /// </summary>
        public AutoLineSysConfig _config { get; set; }
        public String strSelectREgianal = "";
        public RegionalSelectionRequestWnd()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
        }
        private void RegionalSelectionRequestWnd_Load(object sender, EventArgs e)
        {
            List<string> RegionStr = new List<string>();
            // The selected MES URL mode picks which dictionary supplies the region names; only the
            // keys are used.
            if (_config.selectMesUrlConfigType == AutoLine.AutoLine.MesUrlConfigType.框体区域)
            {
                foreach (var data in _config.DirRegionMesUrlregionUrlPrefixNow)
                {
                    RegionStr.Add(data.Key);
                }
            }
            else if (_config.selectMesUrlConfigType == AutoLine.AutoLine.MesUrlConfigType.框体机台区域)
            {
                foreach (var data in _config.DirRegionMesUrlregionUrlDetailedNow)
                {
                    RegionStr.Add(data.Key);
                }
            }

            // Buttons are 46 pixels tall and stacked 50 pixels apart from y = 22, so the third one
            // starts at 122; the designer's AutoScroll makes long lists scrollable.
            int height = 22;
            foreach (var data in RegionStr)
            {
                // 创建按钮
                Button button = new Button();
                button.Text = data;
                button.Location = new Point(93, height);
                button.Size = new Size(80, 46);
                button.Click += Bt_Click;

                // 将按钮添加到窗体上
                this.Controls.Add(button);

                height += 50;
            }
        }

        private void Bt_Click(object sender, EventArgs e)
        {
            Button bt = sender as System.Windows.Forms.Button;
            // The button text is the region key, so the caller gets back the exact dictionary key.
            this.strSelectREgianal = bt.Text;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
    }
}
