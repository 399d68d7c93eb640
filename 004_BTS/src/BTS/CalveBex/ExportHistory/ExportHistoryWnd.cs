/*
 * Looks up each formation name listed in the grid in the server database and, for each one found,
 * exports and analyses its history data in a background task. The caller fills _listFormationName
 * and sets _autoLine and Client before the form loads; Load copies the names into the grid and
 * shows the area-name box only for two MES URL config types. On export, the database row's dev_uid
 * and unit_id give a fixture ID. A new FixtureStatus is then passed to StartExportThrow, which
 * calls the line's export and then its analysis.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common.Resource;
using AutoLine;
using Network;
using Common;

namespace BTS.MiniCell352.ExportHistory
{
    public partial class ExportHistoryWnd : Form
    {
        /// <summary>
        /// Must be set before the form loads, because IsUreAreaName reads its Config during Load.
        /// </summary>
        public AutoLine.AutoLine _autoLine;
        Client _client;
        public Client Client
        {
            get { return _client; }
            set { _client = value; }
        }
        /// <summary>
        /// True only when a config exists and its MES URL type is one of the two listed values;
        /// Load uses it to show the area box and export uses it to require an area name.
        /// </summary>
        public bool IsUreAreaName
        {
            get
            {
                if (_autoLine.Config != null)
                {
                    if (_autoLine.Config.selectMesUrlConfigType == AutoLine.AutoLine.MesUrlConfigType.尼奥投光MES || _autoLine.Config.selectMesUrlConfigType == AutoLine.AutoLine.MesUrlConfigType.mileren)
                        return true;
                }
                return false;
            }
        }



        /// <summary>
        /// Read once in Load, so names added after the form has loaded do not reach the grid.
        /// </summary>
        public List<string> _listFormationName = new List<string>();
        public ExportHistoryWnd()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // An exception stops the remaining rows, while a name missing from the database only
            // shows a message and moves on to the next row.
            try
            {
                if (IsUreAreaName&&string.IsNullOrWhiteSpace(txtAreaName.Text))
                {
                    MessageBox.Show("请输入区域名");
                    return;
                }
                foreach (DataGridViewRow dr in dataGridViewManualExport.Rows)
                {
                    string strFormationName = dr.Cells[colFame.Index].EditedFormattedValue.ToString();
                   
                    // Blank cells are skipped without a message.
                    if (!string.IsNullOrWhiteSpace(strFormationName))
                    {
                        FixtureStatus fix = new FixtureStatus();
                        fix.MesRegionName = txtAreaName.Text;
                        fix.FormationName = strFormationName;
                        // Servers at or above the 8.0.0 version keep formations in "test", older
                        // ones in "test_note".
                        string strTableName = "test_note";
                        if (_client.SvrVersion >= Common.Version.SvrVersion.SV_VERSION_BTS_8_0_0)
                        {
                            strTableName = "test";
                        }

                        string strQueryFormation = "SELECT * FROM " + strTableName + " WHERE test_name='" + global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(strFormationName) + "';";
                        DataView dvQueryFormation = MySqlHelper.Execute(_client.SvrIP, strQueryFormation);
                        if (dvQueryFormation.Count == 0)
                        {
                            MessageBox.Show(String.Format("化成名:{0};在数据库中不存在",strFormationName));
                        }
                        else
                        {
                            // Only the first matching row is used if several rows share the name.
                            string dev_uid = Common.Sql.ParseStr(dvQueryFormation, 0, "dev_uid");
                            string unit_id = Common.Sql.ParseStr(dvQueryFormation, 0, "unit_id");

                            UInt16 nDevID = Common.ValueValidate.GetDevIDFromDevUid(Convert.ToUInt32(dev_uid));

                            // Fixture IDs count across devices, starting at 1; for example, with
                            // FixCountEachDev 3, device 2 and unit 1 give (2-1)*3+1 = 4.
                            fix.FixtureID = (nDevID - 1) * _autoLine.Config.FixCountEachDev + Convert.ToInt32(unit_id);

                            MessageBox.Show(String.Format("化成名:{0};开始执行导出", strFormationName));
                            TaskFactory tf = new TaskFactory();
                            // Runs on a thread-pool task, so the click handler returns at once and
                            // several names can export at the same time.
                            tf.StartNew(this.StartExportThrow,fix);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                LogFile.LogErr("ExportHistoryWnd btnExport_Click Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Analysis runs only if the export set Exported, and success is reported only if the
        /// analysis set GetAnalyticThrowFinished; any other outcome shows the error box.
        /// </summary>
        void StartExportThrow(object objFix)
        {
            FixtureStatus fix = objFix as FixtureStatus;
            if (fix != null)
            {
                // The flags are reset so that the checks below reflect only what this run's export
                // and analysis calls set.
                fix.QueryFormationName = "";
                fix.GetAnalyticThrowFinished = false;
                fix.Exported = false;
                fix.Progres = FixtureStatus.Progress.导出数据;
                _autoLine.SendTip(fix.FixtureID, Common.Log.Leaver.拓机,String.Format("夹具{0}执行手动导出数据",fix.FixtureID));
                _autoLine.ExportDataThread(fix);
                if (fix.Exported)
                {
                    fix.Progres = FixtureStatus.Progress.解析测试数据;
                    _autoLine.AnalyticThrowData(fix);
                }
                if (fix.GetAnalyticThrowFinished)
                {
                    _autoLine.SendTip(fix.FixtureID, Common.Log.Leaver.拓机, String.Format("夹具{0}执行手动导出数据,成功", fix.FixtureID));
                }
                else
                {
                    MessageBox.Show(String.Format("夹具{0},化成名:{1}执行手动导出数据,失败;失败原因见产线输出信息", fix.FixtureID, fix.FormationName),Resource.error,MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
            }
        }

        private void ExportHistoryWnd_Load(object sender, EventArgs e)
        {
            if (IsUreAreaName)
            {
                txtAreaName.Visible =true;
            }
            else
            {
                txtAreaName.Visible = false;
            }
            foreach (string strFormationName in _listFormationName)
            {
                if (!string.IsNullOrWhiteSpace(strFormationName))
                {
                    dataGridViewManualExport.Rows.Add(strFormationName);
                }
            }
        }

        /// <summary>
        /// The area text changes only when the region dialog returns OK; cancelling keeps the
        /// previous value.
        /// </summary>
        private void txtAreaName_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            RegionalSelectionRequestWnd wnd = new RegionalSelectionRequestWnd();
            wnd._config = _autoLine.Config;
            if (wnd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            this.txtAreaName.Text = wnd.strSelectREgianal;
        }
    }
}
