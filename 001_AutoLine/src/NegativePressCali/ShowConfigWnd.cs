/*
 * Read-only window that shows saved configuration text below a heading line naming its file.
 */
using System.Drawing;
using System.Windows.Forms;
using Common;
namespace AutoLine.NegativePressCali
{
    public partial class ShowConfigWnd : Form
    {
        public ShowConfigWnd(int height)
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            this.Height = height;
        }

        /// <summary>
        /// Replaces the text box with a history header, the file name, a line break and the
        /// configuration; a zero selection length leaves nothing highlighted.
        /// </summary>
        public void HistoryConfig(string strConfig, string strFileName)
        {
            this.Text = "历史配置信息";
            txtConfig.Text = string.Format("历史：{0}\r\n", strFileName);
            txtConfig.Text += strConfig;
            txtConfig.SelectionLength = 0;
        }
    }
}
