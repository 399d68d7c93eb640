/*
 * Presents MES settings held in a SystemSet for editing: a client/server checkbox, a grid of
 * parameter/value rows and three radio-style choices for starting a channel without bound MES
 * info. SetConfigToDisplay copies the settings into the controls, OnApply checks the edited grid
 * values, and GetConfigFromDisplay writes the controls back into a SystemSet. Clicks on the form
 * and on its labels, panel, grid and client checkbox all arrive at ConfigQuavilor_Click, which
 * passes them on through OnClicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using Common;
using Common.Resource;

namespace BTS.MenuBarView.Config
{
    public partial class ConfigQuavilor : Form
    {
        /// <summary>
        /// Raised for every click the designer routes to ConfigQuavilor_Click, with the clicked
        /// control as sender.
        /// </summary>
        public event EventHandler OnClicked;

        public ConfigQuavilor()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it replaces the texts the designer has just
            // set on controls that exist only after that call.
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            lblQuavilorMESConfig.Text = Resource.QuavilorMESConfig;
            ckbMesClient.Text = Resource.MESClientServer;
            // The colon is added here, so the resource text itself carries none.
            lblStartNoMesInfo.Text = Resource.UnboundMes + ":";
            ckbStartNoMesInfo_NoTip.Text = Resource.noTip;
            ckbStartNoMesInfo_TipStart.Text = Resource.TipAllowStart;
            ckbStartNoMesInfo_TipNoStart.Text = Resource.forbitStart;
            colParameter.HeaderText = Resource.param;
            colValues.HeaderText = Resource.value;
        }

        /// <summary>
        /// Grid rows are appended, one per dictionary entry; the parameter cell keeps the enum key
        /// itself, which GetConfigFromDisplay and OnApply cast back to SystemSet.MesConfigInfo.
        /// </summary>
        public void SetConfigToDisplay(SystemSet sysSet)
        {
            ckbMesClient.Checked = sysSet.MesIsClient;

            foreach (KeyValuePair<SystemSet.MesConfigInfo, string> item in sysSet.DicMesConfigInfo)
            {
                DataGridViewRow dgvr = dataGridViewQuavilorMESConfig.Rows[dataGridViewQuavilorMESConfig.Rows.Add()];
                dgvr.Cells[colParameter.Name].Value = item.Key;
                dgvr.Cells[colValues.Name].Value = item.Value;
            }

            // A StartNoMesInfo value outside these three cases leaves every radio option as it
            // was.
            switch (sysSet.StartNoMesInfo)
            {
                case SystemSet.TipType.NoTip:            
                    ckbStartNoMesInfo_NoTip.Checked = true;
                    break;
                case SystemSet.TipType.TipAllowStart:
                    ckbStartNoMesInfo_TipStart.Checked = true;
                    break;
                case SystemSet.TipType.TipForbitStart:
                    ckbStartNoMesInfo_TipNoStart.Checked = true;
                    break;
            }
        }

        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            sysSet.MesIsClient = ckbMesClient.Checked;

            // The dictionary is emptied and rebuilt only from the grid, so its keys are exactly
            // the keys shown. AllowUserToAddRows is false, so no blank new-row entry is read.
            sysSet.DicMesConfigInfo.Clear();
            foreach (DataGridViewRow dgvr in dataGridViewQuavilorMESConfig.Rows)
            {
                sysSet.DicMesConfigInfo[(SystemSet.MesConfigInfo)dgvr.Cells[colParameter.Name].Value] = dgvr.Cells[colValues.Name].Value.ToString();
            }

            // Checked in this order; if none of the three is checked, StartNoMesInfo keeps its
            // previous value.
            if (ckbStartNoMesInfo_NoTip.Checked)
            {
                sysSet.StartNoMesInfo = SystemSet.TipType.NoTip;
            }
            else if (ckbStartNoMesInfo_TipStart.Checked)
            {
                sysSet.StartNoMesInfo = SystemSet.TipType.TipAllowStart;
            }
            else if (ckbStartNoMesInfo_TipNoStart.Checked)
            {
                sysSet.StartNoMesInfo = SystemSet.TipType.TipForbitStart;
            }
        }

        private void ConfigQuavilor_Click(object sender, EventArgs e)
        {
            if (OnClicked != null)
            {
                OnClicked(sender, e);
            }
        }

        /// <summary>
        /// Returns false at the first row whose value does not fit its key, after showing a
        /// message; rows with other keys are not checked. EditedFormattedValue is read so that text
        /// still being typed in a cell (EditMode is EditOnEnter) is validated too.
        /// </summary>
        public bool OnApply()
        {
            foreach (DataGridViewRow row in dataGridViewQuavilorMESConfig.Rows)
            {
                if ((SystemSet.MesConfigInfo)row.Cells[colParameter.Name].Value == SystemSet.MesConfigInfo.IP)
                {
                    if (ValueValidate.IsIP(row.Cells[colValues.Name].EditedFormattedValue.ToString()))
                    {
                        continue;
                    }
                    else
                    {
                        MessageBox.Show(@"三星mes配置_表格中参数MesIp对应的值不符合IP格式");
                        return false;
                    }
                }
                else if ((SystemSet.MesConfigInfo)row.Cells[colParameter.Name].Value == SystemSet.MesConfigInfo.Port)
                {
                    if (ValueValidate.IsInt(row.Cells[colValues.Name].EditedFormattedValue.ToString()))
                    {
                        continue;
                    }
                    else
                    {
                        MessageBox.Show(@"三星mes配置_表格中参数MesPort对应的值不是整数");
                        return false;
                    }
                }
                else if ((SystemSet.MesConfigInfo)row.Cells[colParameter.Name].Value == SystemSet.MesConfigInfo.BufferSize)
                {
                    if (ValueValidate.IsInt(row.Cells[colValues.Name].EditedFormattedValue.ToString()))
                    {
                        continue;
                    }
                    else
                    {
                        MessageBox.Show(@"三星mes配置_表格中参数BufferSize对应的值不是整数");
                        return false;
                    }
                }
                else if ((SystemSet.MesConfigInfo)row.Cells[colParameter.Name].Value == SystemSet.MesConfigInfo.DeviceId)
                {
                    // UInt16.TryParse accepts 0 through 65535 only: "1200" passes, while "65536"
                    // and "-1" fail and stop the apply.
                    UInt16 res = 0;
                    if (UInt16.TryParse(row.Cells[colValues.Name].EditedFormattedValue.ToString(), out res))
                    {
                        continue;
                    }
                    else
                    {
                        MessageBox.Show(@"三星mes配置_表格中参数DeviceId对应的值不是正整数,16 位无符号整数");
                        return false;
                    }
                }
                else if ((SystemSet.MesConfigInfo)row.Cells[colParameter.Name].Value == SystemSet.MesConfigInfo.DataId)
                {
                    // Same 16-bit unsigned range check as DeviceId above.
                    UInt16 res = 0;
                    if (UInt16.TryParse(row.Cells[colValues.Name].EditedFormattedValue.ToString(), out res))
                    {
                        continue;
                    }
                    else
                    {
                        MessageBox.Show(@"三星mes配置_表格中参数DataID对应的值不是正整数,16 位无符号整数");
                        return false;
                    }
                }
            }

            // Reached only when every IP, Port, BufferSize, DeviceId and DataId row passed, or the
            // grid has no rows.
            return true;
        }
    }
}
