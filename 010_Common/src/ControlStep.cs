using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A control step: what it controls (pressure, temperature, vacuum ...) and where it jumps.
    /// </summary>
    public partial class ControlStep
    {
        public SMBUS BinSmbus { get; set; } = new SMBUS();

        public uint CloseTime { get; set; }

        public ControlStep.CtrlType ControlType { get; set; }

        public ControlStep.CtrlJumpType CtrlJump { get; set; }

        public ControlStepEnvironment Environment { get; set; } = new ControlStepEnvironment();

        public float Flow { get; set; }

        public double HumidityValue { get; set; }

        public string HumidityValueF { get; set; } = "";

        public List<DBC> ListBinDbc { get; set; } = new List<DBC>();

        public ControlStep.ModeOpenCloseType ModeOpenClose { get; set; }

        public ushort OcvMaxTestCount { get; set; }

        public ushort OcvTestMode { get; set; }

        public uint OpenTime { get; set; }

        public ControlStep.PolarStatusType PolarStatusTypee { get; set; }

        public float PressChange { get; set; }

        public string PressChangeF { get; set; } = "";

        public string PressureSensorCtrlTypee { get; set; } = "";

        public int TempCtrl { get; set; }

        public string TempCtrlF { get; set; } = "";

        public ControlStep.ThicknessAction ThickAction { get; set; }

        public string VacuumN2TriggerValue { get; set; } = "";

        public ControlStep.VacuumStyle VacuumStylee { get; set; }

        public ControlStep.VacuumType VacuumTypee { get; set; }

        public uint VacuumValue { get; set; }

        public string VacuumValueF { get; set; } = "";

        public float Voc { get; set; }

        public uint WaitTime { get; set; }

        /// <summary>
        /// What a BMS control step does once its data is sent: stay (notJump) or go on to the next step.
        /// </summary>
        public enum CtrlJumpType
        {
            notJump = 0,
            nextStep = 1,
        }

        public enum CtrlType
        {
            AIM = 0,
            AddPressTempCtrl = 1,
            AddPressureCtrl = 2,
            AirPressureCtrl = 3,
            BMS = 4,
            CNR = 5,
            CanOpearteCtrl = 6,
            ChlOpenCloseCtrl = 7,
            Com = 8,
            ConditionDirect = 9,
            EvacuateChamber = 10,
            FlowCtrl = 11,
            Humidity = 12,
            HumidityCtrl = 13,
            IRCT = 14,
            JumpLine = 15,
            LeakCtrl = 16,
            MainBoardSwitchPolar = 17,
            N_Relay = 18,
            OCVTest = 19,
            OcvTest = 20,
            Polar = 21,
            PolarCtrl = 22,
            Press = 23,
            PressAdjust = 24,
            PressChange = 25,
            PressCtrl = 26,
            PressTemInTank = 27,
            PressTempInChamber = 28,
            PressureMaintain = 29,
            Purification = 30,
            SendWaterFlow = 31,
            SetValue = 32,
            SoftCutVoc = 33,
            TempCtrl = 34,
            TempPre = 35,
            TemperatureControl = 36,
            ThickDetec = 37,
            ThicknessSurvey = 38,
            TimeCtrl = 39,
            Vacuum = 40,
            VacuumCtrl = 41,
            VacuumValue = 42,
            VexTubeSwith = 43,
            VfComp = 44,
            VocCtrl = 45,
            WaitTime = 46,
            Water = 47,
        }

        public enum ModeOpenCloseType
        {
            ChlOpen = 0,
        }

        public enum OcvModeType
        {
            OCV1 = 0,
            OCV2 = 1,
        }

        public enum VacuumStyle
        {
            HighVacuumCtrl = 0,
            PulseMode = 1,
        }

        public enum VacuumType
        {
            NoVacuumCtr = 0,
            VacuumPump1 = 1,
        }

        public enum PolarStatusType
        {
            None = 0,
        }

        public enum ThicknessAction
        {
            None = 0,
        }

        public enum ChlStatusType
        {
            None = 0,
        }

        /// <summary>
        /// A deep copy, made through the object's step file (XML) form.
        /// </summary>
        public ControlStep Clone()
        {
            return StepXml.FromElement<ControlStep>(StepXml.ToElement("ControlStep", this));
        }

        public static string Text(CtrlJumpType t)
        {
            return t.ToString();
        }

        public static string Text(CtrlType t)
        {
            return t.ToString();
        }

        public static string Text(ModeOpenCloseType t)
        {
            return t.ToString();
        }

        public static string Text(OcvModeType t)
        {
            return t.ToString();
        }

        public static string Text(VacuumStyle t)
        {
            return t.ToString();
        }

        public static string Text(VacuumType t)
        {
            return t.ToString();
        }

        public static string Text(PolarStatusType t)
        {
            return t.ToString();
        }

        public static string Text(ThicknessAction t)
        {
            return t.ToString();
        }

        public static string Text(ChlStatusType t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The CtrlJumpType a text shown by Text stands for; unknown text gives the first one.
        /// </summary>
        public static CtrlJumpType TextToCtrlJumpType(string text)
        {
            CtrlJumpType t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return default(CtrlJumpType);
        }

        /// <summary>
        /// The CtrlType a text shown by Text stands for; unknown text gives the first one.
        /// </summary>
        public static CtrlType TextToCtrlType(string text)
        {
            CtrlType t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return default(CtrlType);
        }

        /// <summary>
        /// The VacuumType a text shown by Text stands for; unknown text gives the first one.
        /// </summary>
        public static VacuumType TextToVacuumType(string text)
        {
            VacuumType t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return default(VacuumType);
        }

        /// <summary>
        /// The VacuumStyle a text shown by Text stands for; unknown text gives the first one.
        /// </summary>
        public static VacuumStyle TextToVacuumStyle(string text)
        {
            VacuumStyle t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return default(VacuumStyle);
        }

        /// <summary>
        /// The ModeOpenCloseType a text shown by Text stands for; unknown text gives the first one.
        /// </summary>
        public static ModeOpenCloseType TextToModeOpenCloseType(string text)
        {
            ModeOpenCloseType t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return default(ModeOpenCloseType);
        }

        /// <summary>
        /// The PolarStatusType a text shown by Text stands for; unknown text gives the first one.
        /// </summary>
        public static PolarStatusType TextToPolarStatusType(string text)
        {
            PolarStatusType t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return default(PolarStatusType);
        }

        /// <summary>
        /// The ThicknessAction a text shown by Text stands for; unknown text gives the first one.
        /// </summary>
        public static ThicknessAction TextToThick(string text)
        {
            ThicknessAction t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return default(ThicknessAction);
        }

        /// <summary>
        /// The jump choices a BMS control step offers, in the order its window lists them.
        /// </summary>
        public static readonly List<CtrlJumpType> DefaultCtrlJumpType = new List<CtrlJumpType>
        {
            CtrlJumpType.notJump, CtrlJumpType.nextStep,
        };

        /// <summary>
        /// The control types offered (settings and step editor list them in this order).
        /// </summary>
        public static readonly List<CtrlType> DefaultCtlType = new List<CtrlType>((CtrlType[])Enum.GetValues(typeof(CtrlType)));

        /// <summary>
        /// The vacuum styles the control step window offers, in number order.
        /// </summary>
        public static readonly List<VacuumStyle> DefaultVacuumStype = new List<VacuumStyle>((VacuumStyle[])Enum.GetValues(typeof(VacuumStyle)));

        /// <summary>
        /// The vacuum pumps the control step window offers, in number order.
        /// </summary>
        public static readonly List<VacuumType> DefaultVacuumType = new List<VacuumType>((VacuumType[])Enum.GetValues(typeof(VacuumType)));

        /// <summary>
        /// The polarity states the control step window offers, in number order.
        /// </summary>
        public static readonly List<PolarStatusType> DefaultPolarStatusType = new List<PolarStatusType>((PolarStatusType[])Enum.GetValues(typeof(PolarStatusType)));

        /// <summary>
        /// The thickness actions the control step window offers, in number order.
        /// </summary>
        public static readonly List<ThicknessAction> DefaultThicknessAction = new List<ThicknessAction>((ThicknessAction[])Enum.GetValues(typeof(ThicknessAction)));

        /// <summary>
        /// The channel states the control step window offers, in number order.
        /// </summary>
        public static readonly List<ChlStatusType> DefaultChlStatusType = new List<ChlStatusType>((ChlStatusType[])Enum.GetValues(typeof(ChlStatusType)));

        /// <summary>
        /// The control step as its tip shows it: the control type and the values that type uses, in the
        /// display units of sysUnit.
        /// </summary>
        public string CtrlData(SystemUnit sysUnit)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(Text(ControlType));
            switch (ControlType)
            {
                case CtrlType.N_Relay:
                case CtrlType.WaitTime:
                    sb.AppendFormat(" {0}{1}", sysUnit.ToDisplayTimeStr(WaitTime), sysUnit.GetUnitStr(Unit.type.time));
                    break;
                case CtrlType.Vacuum:
                case CtrlType.VacuumValue:
                    sb.AppendFormat(" {0}{1}", sysUnit.ToDisplayValue(VacuumValue, Unit.type.vacuum), sysUnit.GetUnitStr(Unit.type.vacuum));
                    if (ControlType == CtrlType.Vacuum)
                    {
                        sb.AppendFormat(" {0} {1}", Text(VacuumTypee), Text(VacuumStylee));
                    }
                    break;
                case CtrlType.PressChange:
                case CtrlType.PressAdjust:
                    sb.AppendFormat(" {0}{1}", sysUnit.ToDisplayValue(PressChange, Unit.type.StepPressParam), sysUnit.GetUnitStr(Unit.type.StepPressParam));
                    break;
                case CtrlType.TemperatureControl:
                    sb.AppendFormat(" {0}{1}", sysUnit.ToDisplayValue(TempCtrl, Unit.type.temperature), sysUnit.GetUnitStr(Unit.type.temperature));
                    break;
                case CtrlType.TempPre:
                    sb.AppendFormat(" {0}{1} {2}{3}", sysUnit.ToDisplayValue(PressChange, Unit.type.StepPressParam), sysUnit.GetUnitStr(Unit.type.StepPressParam),
                        sysUnit.ToDisplayValue(TempCtrl, Unit.type.temperature), sysUnit.GetUnitStr(Unit.type.temperature));
                    break;
                case CtrlType.IRCT:
                case CtrlType.CNR:
                    sb.Append(" " + Text(ModeOpenClose));
                    break;
                case CtrlType.Polar:
                    sb.Append(" " + Text(PolarStatusTypee));
                    break;
                case CtrlType.SetValue:
                    sb.AppendFormat(" {0}%", sysUnit.ToDisplayValue(HumidityValue, Unit.type.Percentage));
                    break;
                case CtrlType.ConditionDirect:
                    sb.Append(" " + Text(ThickAction));
                    break;
                case CtrlType.BMS:
                    sb.Append(" " + Text(CtrlJump) + " " + GetBmsCtrlStepText());
                    break;
                case CtrlType.Water:
                    sb.AppendFormat(" {0}{1}", sysUnit.ToDisplayValue(Flow, Unit.type.flow), sysUnit.GetUnitStr(Unit.type.flow));
                    break;
            }
            return sb.ToString();
        }

        /// <summary>
        /// The BMS data a control step sends, in short: how many CAN and RS485 packages and SMBus
        /// chips it holds.
        /// </summary>
        public string GetBmsCtrlStepText()
        {
            return GetBmsCtrlStepText(ListBinDbc, BinSmbus);
        }

        /// <summary>
        /// As GetBmsCtrlStepText, of the packages and SMBus given (a window's working copies).
        /// </summary>
        public static string GetBmsCtrlStepText(List<DBC> listDbc, SMBUS smbus)
        {
            int nCan = 0;
            int nRs485 = 0;
            foreach (DBC dbc in listDbc ?? new List<DBC>())
            {
                if (dbc.IsRs485())
                {
                    nRs485++;
                }
                else
                {
                    nCan++;
                }
            }
            int nSmbus = smbus == null ? 0 : smbus.listChip.Count;
            return string.Format("CAN:{0} RS485:{1} SMBUS:{2}", nCan, nRs485, nSmbus);
        }

        /// <summary>
        /// The BMS data a control step sends, one line a package (its bus and interface, then its
        /// messages) and one a SMBus chip.
        /// </summary>
        public string GetBmsCtrlStepTip()
        {
            return GetBmsCtrlStepTip(ListBinDbc, BinSmbus);
        }

        /// <summary>
        /// As GetBmsCtrlStepTip, of the packages and SMBus given (a window's working copies).
        /// </summary>
        public static string GetBmsCtrlStepTip(List<DBC> listDbc, SMBUS smbus)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (DBC dbc in listDbc ?? new List<DBC>())
            {
                List<string> names = new List<string>();
                foreach (DBCMessage msg in dbc.messages)
                {
                    names.Add(msg.Name);
                }
                sb.AppendLine(dbc.GetPrefix("") + ": " + string.Join(", ", names));
            }
            if (smbus != null)
            {
                foreach (Chip chip in smbus.listChip)
                {
                    sb.AppendLine(smbus.GetPrefix() + ": " + chip.ChipName);
                }
            }
            return sb.ToString().TrimEnd();
        }

        /// <summary>
        /// How many data frames the step sends: the messages of its packages and the written SMBus registers.
        /// </summary>
        public int GetBmsDataFrameCount()
        {
            return GetBmsDataFrameCount(ListBinDbc, BinSmbus);
        }

        /// <summary>
        /// How many data frames the packages and SMBus given send: their messages and the written registers.
        /// </summary>
        public static int GetBmsDataFrameCount(List<DBC> listDbc, SMBUS smbus)
        {
            int nCount = 0;
            if (listDbc != null)
            {
                foreach (DBC dbc in listDbc)
                {
                    nCount += dbc.messages.Count;
                }
            }
            if (smbus != null)
            {
                foreach (Chip chip in smbus.listChip)
                {
                    foreach (Register reg in chip.listReg)
                    {
                        if (reg.readWrite != SMBUS.RwType.eRead)
                        {
                            nCount++;
                        }
                    }
                }
            }
            return nCount;
        }
    }
}
