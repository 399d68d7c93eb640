using System;
using System.Linq;

namespace BTS
{
    partial class MainUc
    {

        public void BottomButtonAction(Common.BottomStatusType type, System.Drawing.Rectangle rect)
        {
            try
            {
                switch (type)
                {
                    case Common.BottomStatusType.Tip:
                        btnTip_Click(rect, null);
                        break;
                    case Common.BottomStatusType.Pan:
                        btnPan_Click(null, null);
                        break;
                    case Common.BottomStatusType.Export:
                        btnExport_Click(null, null);
                        break;
                    case Common.BottomStatusType.Backup:
                        btnBackup_Click(null,null);
                        break;
                    case Common.BottomStatusType.Dowload:
                        btnDownload_Click(null, null);
                        break;
                    case Common.BottomStatusType.Beep:
                        btnBeep_Click(rect,null);
                        break;
                    case Common.BottomStatusType.Display:
                        btnDisplay_Click(rect,null);
                        break;
                    case Common.BottomStatusType.Zoom:
                        btnZoom_Click(rect,null);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        
        
        public void RegisterBeepStatusChangedEvent(Action a)
        {
            if (_alarmPrtCode != null)
            {
                _alarmPrtCode.UpdateBeebBtnEvent += a;
            }
        }

        
        public void RefreshForeBrushDic()
        {
            panelViewMiddle.RefreshBrush();
            panelViewSmall.RefreshBrush() ;
        }

        
        public Common.Channel GetCurrChlByMouseIn()
        {
            try
            {
                var panel = _currView as BTS.ChlView.PanelChlView;
                if (panel == null)
                    return null;
                
                return panel.Cells.Where(item => item.ChlItem.IsMouseIn && item.ChlItem.ChlType != Common.Va.ChannelType.AuxNtc)
                                  .Select(table => table.ChlItem).FirstOrDefault();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("GetCurrChlByMouseIn:{0}", ex.ToString()));
            }
            
            return null;
        }
        
        
        public void OnHideAuxChanged()
        {
            try
            {
                SaveConfig();
                var panel = _currView as BTS.ChlView.PanelChlView;
                if (panel != null)
                {
                    panel.HideAllAux();
                    panel.ResetAllCellRect();
                    panel.Invalidate();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
