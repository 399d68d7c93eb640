using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BTS
{
    /// <summary>
    /// The user rights of the client: one right per menu job, checked against a user group's
    /// right code. A decoded code (UserLogin.BackwardSolutionlPepodomCode) holds right n at bit n;
    /// the code as the server stores it holds right n at bit n-1 (UserManagerWnd writes it so).
    /// </summary>
    public class UserManager
    {
        /// <summary>
        /// The rights, numbered from 1 as their bits in the right code. SelectAll is the
        /// "select all" line of the rights tree and no right of its own.
        /// </summary>
        public enum type
        {
            SelectAll = 0,
            Ccdcdvprtset = 1,
            safePrt = 2,
            PrtSet = 3,
            Continue = 4,
            FireAlarmIgnore = 5,
            HisContinue = 6,
            NegativePressureContinue = 7,
            Jump = 8,
            Move = 9,
            ResetStep = 10,
            ResetBarcode = 11,
            ChlCopy = 12,
            ChlLock = 13,
            Light = 14,
            Unlight = 15,
            ResetAlarm = 16,
            SetMap = 17,
            ViewChlInfo = 18,
            ClearChlStatus = 19,
            ExportData = 20,
            CurveCompare = 21,
            UnitSet = 22,
            ViewLog = 23,
            BarcodeAndPrtCount = 24,
            ReservePause = 25,
            SendDbcGeneral = 26,
            AllSendBin = 27,
            SendRs485Bin = 28,
            SendBmsDataFrame = 29,
            StopBmsDataFrame = 30,
            StopSendDbc = 31,
            StopSendRs485 = 32,
            AllStopBms = 33,
            CommonSet = 34,
            BinDataHistory = 35,
            SendSmbusBin = 36,
            StopSendSmbus = 37,
            StepEdit = 38,
            StepEditSingle = 39,
            StepLoad = 40,
            StepSave = 41,
            Backup = 42,
            StartSingle = 43,
            CycleStart = 44,
            SetStartFloorPath = 45,
            ChlUnlock = 46,
            sysSet = 47,
            Admin = 48,
            ViewHisData = 49,
            ExportHisData = 50,
            DelHisData = 51,
            DelVirMap = 52,
            DelOfflineDev = 53,
            UpdateZwj = 54,
            DevRemark = 55,
            RestoreZwjStatus = 56,
            RestartZwj = 57,
            UpDateXwj = 58,
            SetZwjXwj = 59,
            ViewVersion = 60,
            AddVirMap = 61,
            SetVirMap = 62,
            AssetManager = 63,
            SoftwareExit = 64,
            SetChlColor = 65,
            FlowTypeSet = 66,
            MailSet = 67,
            Cali = 68,
            SoundLightAlarm = 69,
            GlobalPrt = 70,
            AutoLineConfDevInfo = 71,
            AutoLineConJudgResultCustomResults = 72,
            AutoLineConJudgResultTestType = 73,
            AutoLineConJudgResultEditTypeAndRange = 74,
            AutoLineConfMes = 75,
            AutoLineConfParam = 76,
            AutoLineConfStay = 77,
            AutoLineConfTrayCodeOperator = 78,
            AutoLineConfTrayCodeTxtTrayCode = 79,
            AutoLineConfTrayCodeCodeVerify = 80,
            AutoLineConfTrayCodeTempShield = 81,
            AutoLineConfTrayCodeModeSelect = 82,
            AutoLineConfTrayCodeMesFailBackup = 83,
            AutoLineConfTrayCodePara = 84,
            LocationLock = 85,
            MakeUpgrade = 86,
            ChangeMode = 87,
            AutoLineConfExport = 88,
            AutoLineConfImport = 89,
            SaveAutoLineParameter = 90,
            ForciblyExec = 91,
            ChangeProcess = 92,
            Team = 93,
            Grading = 94,
        }

        /// <summary>
        /// The server's answer to a log-in (the result byte of the rights reply) when it fails.
        /// </summary>
        public enum UsePassWordState : byte
        {
            IncorrectPassWord = 1,
            UnconfigeUser = 2,
            UndefinedPopedom = 3,
        }

        /// <summary>
        /// Every right a group can be given, in the order the rights tree lists them.
        /// </summary>
        public static readonly List<type> Default = System.Enum.GetValues(typeof(type)).Cast<type>().Where(t => t != type.SelectAll).ToList();

        /// <summary>
        /// True when a group with this administrator flag and right code has right t. An
        /// administrator group has every right. bServerCode tells that popedom is the code as the
        /// server sends it (right n at bit n-1), not the decoded one (right n at bit n).
        /// </summary>
        public static bool Allow(bool isAdmin, byte[] popedom, type t, bool bServerCode = false)
        {
            if (isAdmin)
            {
                return true;
            }
            if (popedom == null)
            {
                return false;
            }
            int index = bServerCode ? (int)t - 1 : (int)t;
            BitArray bits = new BitArray(popedom);
            if (index < 0 || index >= bits.Length)
            {
                return false;
            }
            return bits[index];
        }

        /// <summary>
        /// The text a right is listed by in the rights tree: its resource string in the current
        /// language, else its name.
        /// </summary>
        public static string Text(type t)
        {
            string name = t.ToString();
            string text = Common.Resource.Resource.ResourceManager.GetString(name, Common.Resource.Resource.Culture);
            return string.IsNullOrEmpty(text) ? name : text;
        }
    }
}
