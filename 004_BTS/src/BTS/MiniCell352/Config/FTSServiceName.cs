/*
 * Lets the user edit service names keyed by integer and returns them through dictNum2SerName and
 * the dialog result. A caller may fill dictNum2SerName before showing the form. On Shown, an empty
 * map is replaced by a copy of the FTSReqInfo default list, and one grid row is added per entry.
 * Restore default rewrites the name cells from that list, and OK copies every row back into the
 * map before closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using CommonCtrl;
using System.Resources;

namespace BTS.MiniCell352.Config
{
    public partial class FTSServiceName : Form
    {
  
        /// <summary>
        /// Read once in the Shown handler to fill the grid and written from the grid only on OK, so
        /// Cancel leaves what the caller put in.
        /// </summary>
        public Dictionary<int, string> dictNum2SerName;
        public FTSServiceName()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            dictNum2SerName = new Dictionary<int, string>();
            RefreshLanguage();

            
        }
  
        private void btnSetSerRestDef_Click(object sender, EventArgs e)
        {
            try
	        {	        
                // Nothing refills the emptied map until OK rebuilds it from every row. Rows whose
                // key has no default keep their current text.
                dictNum2SerName.Clear();
                for (var i = 0; i < dGViewSetSerName.RowCount; i++)
                {
                    var key = (int)dGViewSetSerName.Rows[i].Cells[0].Value;
                    if (AutoLine.FTSReqInfo.GetInstance().m_dDefaultSerNameList.ContainsKey(key))
                    {
                        dGViewSetSerName.Rows[i].Cells[1].Value = AutoLine.FTSReqInfo.GetInstance().m_dDefaultSerNameList[key];
                    }

                }

            }
	        catch (Exception Ex)
	        {
		        MessageBox.Show(Ex.Message);
	        }
            
        }

        private void btnSetSerOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dGViewSetSerName.RowCount; i++)
            {
                var key = (int)dGViewSetSerName.Rows[i].Cells[0].Value;
                // A cell that does not hold a string gives null here, and that null is stored for
                // the key.
                var val = dGViewSetSerName.Rows[i].Cells[1].Value as string;
                dictNum2SerName[key] = val;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnSetSerCancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 窗体显示后，刷新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FTSServiceName_Shown(object sender, EventArgs e)
        {
            if (dictNum2SerName.Count < 1)
            {
                // Copied into a new dictionary so names saved on OK do not write into the shared
                // default list.
                dictNum2SerName = new Dictionary<int, string>(AutoLine.FTSReqInfo.GetInstance().m_dDefaultSerNameList);
            }
            
            //新增
            foreach (var item in dictNum2SerName)
            {
                dGViewSetSerName.Rows.Add(item.Key,item.Value);
            }
        }

        /// <summary>
        /// 刷新语言包
        /// </summary>
        private void RefreshLanguage()
        {
            this.btnSetSerRestDef.Text = Common.Resource.Resource.RestDefault;
            this.btnSetSerCancle.Text = Common.Resource.Resource.cancel;
            this.btnSetSerOK.Text = Common.Resource.Resource.confirm;
            this.id.HeaderText = Common.Resource.Resource.ServiceNameText2;
            this.ParamName.HeaderText = Common.Resource.Resource.ServiceNameText3;
            
        }

    }
}
