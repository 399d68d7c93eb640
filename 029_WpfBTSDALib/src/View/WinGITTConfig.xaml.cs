/*
 * A popup dialog that edits a GittCondition using one of four calculation modes. On load,
 * InitConfig copies the condition's current-mode fields into per-mode text properties, sets the
 * note-visibility flags and then binds the window to itself. OK validates only the selected mode's
 * fields, tidies the cycle range text, writes the values back into the stored condition and closes
 * with DialogResult true. Cancel closes without writing anything. Changing SelectType at any time
 * reruns SetParamNote through the change attribute.
 */
using BTSDALib.GITT;
using Common;
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WpfControl.Controls;
using WpfControl.Utils;

namespace WpfBTSDALib.View
{
    public partial class WinGITTConfig : WindowPopup, INotifyPropertyChanged
    {
        /// <summary>
        /// The condition being edited. It is read once in InitConfig and written only by
        /// btnOK_Click after validation passes.
        /// </summary>
        private GittCondition _condition;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Note-visibility flags set by SetParamNote from SelectType. The flags from t onward are
        /// true in all four modes.
        /// </summary>
        public bool IsShowNoteVM { get; set; }
        public bool IsShowNotep { get; set; }
        public bool IsShowNotemB { get; set; }
        public bool IsShowNoteMB { get; set; }
        public bool IsShowNoteS { get; set; }
        public bool IsShowNoteRs { get; set; }
        public bool IsShowNoteL { get; set; }

        public bool IsShowNotet { get; set; }
        public bool IsShowNoteΠ { get; set; }
        public bool IsShowNoteEs { get; set; }
        public bool IsShowNoteEt { get; set; }
        /// <summary>
        /// Holds a GittCondition.type cast to int. The attribute calls SetParamNote whenever the
        /// value changes, so switching mode refreshes the flags. A value matching no mode leaves
        /// the flags as they were and makes OK return without closing.
        /// </summary>
        [OnChangedMethod(nameof(SetParamNote))]
        public int SelectType { get; set; }

        /// <summary>
        /// Each mode keeps its own text fields, Vm* for ByVM and P* for ByP. So the condition's mB
        /// and S land in different properties depending on the mode, and typed values do not carry
        /// across a mode switch.
        /// </summary>
        public string VmMbg { get; set; }
        public string VMMbMol { get; set; }
        public string VM { get; set; }
        public string VmS { get; set; }

        public string PMbg { get; set; }
        public string PP { get; set; }
        public string PS { get; set; }

        public string Rs { get; set; }
        public string L { get; set; }
        public string CycleRange { get; set; }

        public WinGITTConfig(GittCondition condition)
        {
            InitializeComponent();
            _condition = condition;
            this.Loaded += new RoutedEventHandler(WinGITTConfig_Loaded);
        }

        private void WinGITTConfig_Loaded(object sender, RoutedEventArgs e)
        {
            // InitConfig runs before DataContext is assigned, so the first binding pass already
            // sees the filled properties.
            InitConfig();
            this.DataContext = this;
        }

        private void InitConfig()
        {
            // Only the current mode's fields are copied in. The other modes' text properties stay
            // null, and btnOK_Click reports them as empty if the user switches mode without
            // typing.
            SelectType = (int)_condition.T;
            if (_condition.T == GittCondition.type.ByVM)
            {
                VmMbg = _condition.mB;
                VMMbMol = _condition.MB;
                VM = _condition.VM;
                VmS = _condition.S;
            }
            else if (_condition.T == GittCondition.type.ByP)
            {
                PMbg = _condition.mB;
                PP = _condition.P;
                PS = _condition.S;
            }
            else if (_condition.T == GittCondition.type.ByRs)
            {
                Rs = _condition.Rs;
            }
            else if (_condition.T == GittCondition.type.ByL)
            {
                L = _condition.L;
            }
            CycleRange = _condition.CycleRange;

            // The explicit call also sets the flags when assigning SelectType above raised no
            // change, for instance when the mode's value equals the property's default of 0.
            SetParamNote();
        }

        /// <summary>
        /// ByVM shows VM, mB, MB and S. ByP shows p, mB and S. ByRs shows only Rs, and ByL shows
        /// only L. An unknown value leaves every flag unchanged.
        /// </summary>
        private void SetParamNote()
        {
            switch ((GittCondition.type)SelectType)
            {
                case GittCondition.type.ByVM:
                    IsShowNoteVM = true;
                    IsShowNotep = false;
                    IsShowNotemB = true;
                    IsShowNoteMB = true;
                    IsShowNoteS = true;
                    IsShowNoteRs = false;
                    IsShowNoteL = false;

                    IsShowNotet = true;
                    IsShowNoteΠ = true;
                    IsShowNoteEs = true;
                    IsShowNoteEt = true;
                    break;
                case GittCondition.type.ByP:
                    IsShowNoteVM = false;
                    IsShowNotep = true;
                    IsShowNotemB = true;
                    IsShowNoteMB = false;
                    IsShowNoteS = true;
                    IsShowNoteRs = false;
                    IsShowNoteL = false;

                    IsShowNotet = true;
                    IsShowNoteΠ = true;
                    IsShowNoteEs = true;
                    IsShowNoteEt = true;
                    break;
                case GittCondition.type.ByRs:
                    IsShowNoteVM = false;
                    IsShowNotep = false;
                    IsShowNotemB = false;
                    IsShowNoteMB = false;
                    IsShowNoteS = false;
                    IsShowNoteRs = true;
                    IsShowNoteL = false;

                    IsShowNotet = true;
                    IsShowNoteΠ = true;
                    IsShowNoteEs = true;
                    IsShowNoteEt = true;
                    break;
                case GittCondition.type.ByL:
                    IsShowNoteVM = false;
                    IsShowNotep = false;
                    IsShowNotemB = false;
                    IsShowNoteMB = false;
                    IsShowNoteS = false;
                    IsShowNoteRs = false;
                    IsShowNoteL = true;

                    IsShowNotet = true;
                    IsShowNoteΠ = true;
                    IsShowNoteEs = true;
                    IsShowNoteEt = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns true and shows a tip naming the field when the text is null, empty or
        /// whitespace. Callers stop at the first true, so only one message appears.
        /// </summary>
        private bool IsEmpty(string txt, string strName)
        {
            if (string.IsNullOrWhiteSpace(txt))
            {
                MessageBoxEx.Show(string.Format(Common.Resource.Resource1.canNotEmpty, strName), Common.Resource.Resource.tip);
                return true;
            }
            return false;
        }

        private bool IsZero(string txt, string strName)
        {
            // Text that fails TryParse leaves v at 0 and is rejected as zero too. Both "abc" and
            // "0.0" show the cannot-be-zero tip.
            double v = 0;
            double.TryParse(txt, out v);
            if (BTS.IsZero(v))
            {
                MessageBoxEx.Show(string.Format(Common.Resource.Resource1.canNotZero, strName), Common.Resource.Resource.tip);
                return true;
            }
            return false;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in field order and return at the first failure, leaving _condition
            // untouched. Values are tested only for being empty or zero, and are not otherwise
            // parsed.
            if (SelectType == (int)GittCondition.type.ByVM)
            {
                if (IsEmpty(VmMbg, "mB(g)"))
                {
                    return;
                }
                if (IsEmpty(VMMbMol, "MB(g/mol)"))
                {
                    return;
                }
                if (IsZero(VMMbMol, "MB(g/mol)"))
                {
                    return;
                }
                if (IsEmpty(VM, "VM/(cm^3/mol)"))
                {
                    return;
                }
                if (IsEmpty(VmS, "S(cm^2)"))
                {
                    return;
                }
                if (IsZero(VmS, "S(cm^2)"))
                {
                    return;
                }
            }
            else if (SelectType == (int)GittCondition.type.ByP)
            {
                if (IsEmpty(PMbg, "mB(g)"))
                {
                    return;
                }
                if (IsEmpty(PP, "ρ(g/cm^3)"))
                {
                    return;
                }
                if (IsZero(PP, "ρ(g/cm^3)"))
                {
                    return;
                }
                if (IsEmpty(PS, "S(cm^2)"))
                {
                    return;
                }
                if (IsZero(PS, "S(cm^2)"))
                {
                    return;
                }
            }
            else if (SelectType == (int)GittCondition.type.ByRs)
            {
                if (IsEmpty(Rs, "Rs(cm)"))
                {
                    return;
                }
            }
            else if (SelectType == (int)GittCondition.type.ByL)
            {
                if (IsEmpty(L, "L(cm)"))
                {
                    return;
                }
            }
            else
            {
                return;
            }

            // Normalizes the comma-separated cycle list. Empty pieces are dropped, each piece
            // keeps only its first one or two dash-separated parts, and repeats are removed in
            // first-seen order. For example, "1-3,,5,1-3,2-4-6" gives pieces "1-3", "5", "1-3" and
            // "2-4-6", and the result is "1-3,5,2-4". Whitespace inside a piece is not trimmed.
            string cycleRange = string.Empty;
            if (!string.IsNullOrWhiteSpace(CycleRange))
            {
                List<string> sepSegment = new List<string>();
                string[] arrSeg = CycleRange.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string cSeg in arrSeg)
                {
                    string[] arrSplit = cSeg.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    // A piece such as "-5" splits to the single part "5" because empty entries are
                    // removed. A piece made only of dashes yields no parts and is skipped.
                    if (arrSplit.Count() == 1)
                    {
                        if (!sepSegment.Contains(arrSplit[0]))
                        {
                            sepSegment.Add(arrSplit[0]);
                        }
                    }
                    else if (arrSplit.Count() >= 2)
                    {
                        string cNew = arrSplit[0] + '-' + arrSplit[1];
                        if (!sepSegment.Contains(cNew))
                        {
                            sepSegment.Add(cNew);
                        }
                    }
                }

                foreach (string cSeg in sepSegment)
                {
                    if (!string.IsNullOrWhiteSpace(cycleRange))
                    {
                        cycleRange += ',';
                    }
                    cycleRange += cSeg;
                }
            }

            // The cycle range is written before the mode fields. Blank input stores an empty
            // string, not null.
            _condition.CycleRange = cycleRange;

            // Only the selected mode's fields are written. Fields belonging to other modes keep
            // whatever values the condition already held.
            if (SelectType == (int)GittCondition.type.ByVM)
            {
                _condition.T = GittCondition.type.ByVM;
                _condition.mB = VmMbg;
                _condition.MB = VMMbMol;
                _condition.VM = VM;
                _condition.S = VmS;
            }
            else if (SelectType == (int)GittCondition.type.ByP)
            {
                _condition.T = GittCondition.type.ByP;
                _condition.mB = PMbg;
                _condition.P = PP;
                _condition.S = PS;
            }
            else if (SelectType == (int)GittCondition.type.ByRs)
            {
                _condition.T = GittCondition.type.ByRs;
                _condition.Rs = Rs;
            }
            else if (SelectType == (int)GittCondition.type.ByL)
            {
                _condition.T = GittCondition.type.ByL;
                _condition.L = L;
            }

            // DialogResult true tells a ShowDialog caller that the condition was updated.
            DialogResult = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without touching _condition. DialogResult stays unset, which a ShowDialog
            // caller receives as false.
            this.Close();
        }
    }
}
