/*
 * Holds the nested helper types of the MiniCell form: delegate signatures that carry fixture
 * status, tips, alarms and start modes, and a real-time data record that stores only strings. It
 * also holds a grid column and a menu item that each carry a Common.PlcStatus.type, plus small
 * records for output messages and for the output mode.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BTS.MiniCell352.FireAlarm1230;
using Common;
using AutoLine;
using System.Net.Sockets;
using Common.Log;
using Common.AutoLinePlusConfig;
using Bramedor.BTS.Service;
using Newtonsoft.Json;


namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, Common.AutoLinePlusConfig.ILogInfo
    {
        private delegate void PreventTypeDelegate(Common.SystemSet.StartMode mode, List<AutoLine.RepeatBarcodeInfo> ReptBarcode, AutoLine.FixtureStatus fix);
        public delegate void TipsDelegate(string strChl, string strTip);
        private delegate void AbnormalDelegate(AutoLine.FixtureStatus fix);
        private delegate void AutoLineStepCheck(FixStatusPlus fix);
        private delegate void AutoLineLoginUserDelegate(AutoLine.FixtureStatus fix);
        private delegate void AutoLineTrayCodeWnd(SystemSet.StartMode mode, AutoLine.FixtureStatus fix);
        private delegate void AutoLineCheckWnd(AutoLine.FixtureStatus fix);
        public delegate void AutoLineShowCaliWin();
        public delegate void Delegate_autoLine_PopupTip(AutoLine.AutoLine.EventPopupTip e);
        public delegate void AutoLineDevOfflineAlarmDelegate(string strInfo);

        public delegate void StartUpFTPDelegate();

        public delegate void ShowData(object arg1);
        private partial class RealTimeData
        {
            /// <summary>
            /// Every field is a string, so readings such as voltage or temperature are stored as
            /// text.
            /// </summary>
            public string Unitno { get; set; }
            public string Channelnumber { get; set; }
            public string voltage { get; set; }
            public string current { get; set; }
            public string time { get; set; }
            public string TheCellTemperature { get; set; }
            public string AirPressure { get; set; }
            public string AmbientTemperatureLeft { get; set; }
            public string AmbientTemperatureRight { get; set; }
            public string WhetherThePressing { get; set; }
        }

        /// <summary>
        /// Stores a Common.PlcStatus.type on the column object itself, so the value travels with
        /// the column.
        /// </summary>
        private class FixDataGridViewCol : DataGridViewTextBoxColumn
        {
            Common.PlcStatus.type _colType;

            public Common.PlcStatus.type ColType
            {
                get { return _colType; }
                set { _colType = value; }
            }
        }

        /// <summary>
        /// Does the same for a menu item, so a click handler can read the type from the item that
        /// was clicked.
        /// </summary>
        private class FixStatusMunuItem : ToolStripMenuItem
        {
            private Common.PlcStatus.type _type;

            public Common.PlcStatus.type Typee
            {
                get { return _type; }
                set { _type = value; }
            }
        }

        private class OutPutMsg
        {
            /// <summary>
            /// The constructor sets all four properties, and the ID is an unsigned 64-bit value.
            /// </summary>
            public OutPutMsg(ulong nID, int nFixID, string strMsg, Color color)
            {
                ID = nID;
                FixID = nFixID;
                Msg = strMsg;
                TxtColor = color;
            }

            public ulong ID { get; set; }
            public int FixID{get;set;}
            public  string Msg{get;set;}
            public Color TxtColor{get;set;}
        }

        /// <summary>
        /// Has no constructor, so new instances start with ID 0 and IsSingleOutput false.
        /// </summary>
        private class OutputFixStatus
        {
            public ulong OutPutSingleID { get; set; }
            public bool IsSingleOutput { get; set; }
        }
    }
}
