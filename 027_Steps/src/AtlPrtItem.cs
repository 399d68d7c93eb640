using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource;

namespace Steps
{
    /// <summary>
    /// The high (ATL) protection editor of a step or a flow: one tab a section of StepAtlPrtItem
    /// (constant-current charge, constant-voltage charge, CCCV charge, discharge, rest, whole, record,
    /// safety, lug temperature), each section's values in a property grid. SetPrt loads a copy of the
    /// sections, GetPrt writes back the sections whose tab is shown and refuses a value that is not a
    /// number. In formation mode the safety tab is shown only with HasSafe or HasSafe2, and the lug
    /// temperature tab only in capacity and IR modes; in a step (bInStep) the flow list is not shown.
    /// Placed into a panel by its callers (TopLevel false).
    /// </summary>
    public class AtlPrtItem : Form
    {
        private StepType.type _stepType;
        private bool _enableEdit;
        private bool _isInStep;
        private SystemSet.StartMode _startMode;
        private StepAtlPrtItem _atl = new StepAtlPrtItem();
        private readonly Dictionary<string, TabPage> _tabs = new Dictionary<string, TabPage>();
        private readonly Dictionary<string, PropertyGrid> _grids = new Dictionary<string, PropertyGrid>();

        /// <summary>
        /// The sections of StepAtlPrtItem the editor shows, in tab order.
        /// </summary>
        private static readonly string[] Sections = { "CCChg", "CVChg", "CCCVChg", "CCDChg", "Rest", "Whole", "Record", "Safe", "Lead" };

        public SystemSet.AdvancedType PrtType { get; set; }

        private List<string> _listFlows = new List<string>();
        /// <summary>
        /// The flows (process names) a flow's protection applies to; InitFlows offers them.
        /// </summary>
        public List<string> ListFlows
        {
            get { return _listFlows; }
            set { _listFlows = value; }
        }

        /// <summary>
        /// HasSafe, HasSafe2 and HasSafeGroup are read only inside Init.
        /// </summary>
        public bool HasSafe { get; set; }

        public bool HasSafe2 { get; set; }

        public bool HasSafeGroup { get; set; }

        public AtlPrtItem(StepType.type t, bool bEnableEdit, bool bInStep)
        {
            InitializeComponent();
            _stepType = t;
            _enableEdit = bEnableEdit;
            _isInStep = bInStep;
            foreach (string name in Sections)
            {
                PropertyGrid grid = new PropertyGrid();
                grid.Dock = DockStyle.Fill;
                grid.ToolbarVisible = false;
                grid.HelpVisible = false;
                grid.Enabled = bEnableEdit;
                TabPage page = new TabPage(SectionText(name));
                page.Name = "tabPage" + name;
                page.Controls.Add(grid);
                tabControl.TabPages.Add(page);
                _tabs[name] = page;
                _grids[name] = grid;
            }
            ShowSections();
        }

        /// <summary>
        /// As the three-argument form; the protections listed in listNoPerm (all of them kept in the
        /// safety section) may not be edited, so the safety section's grid is locked when any is listed.
        /// </summary>
        public AtlPrtItem(StepType.type t, bool bEnableEdit, bool bInStep, List<ComEnumerate.advProDisaPerm> listNoPerm)
            : this(t, bEnableEdit, bInStep)
        {
            if (listNoPerm != null && listNoPerm.Count > 0)
            {
                _grids["Safe"].Enabled = false;
            }
        }

        private static string SectionText(string name)
        {
            switch (name)
            {
                case "CCChg": return Resource.Resource.CCChg;
                case "CVChg": return Resource.Resource.CVChg;
                case "CCCVChg": return Resource.Resource.CCCVChg;
                case "CCDChg": return Resource.Resource.CCDChg;
                case "Rest": return Resource.Resource.Rest;
                case "Whole": return Resource.Resource.wholePrt;
                case "Record": return Resource.Resource.record;
                case "Safe": return Resource.Resource.safePrt;
                case "Lead": return Resource.Resource.lugTemp;
                default: return name;
            }
        }

        private static PropertyInfo SectionProperty(string name)
        {
            return typeof(StepAtlPrtItem).GetProperty(name);
        }

        private void HideTab(string name)
        {
            TabPage page = _tabs[name];
            if (tabControl.TabPages.Contains(page))
            {
                tabControl.TabPages.Remove(page);
            }
        }

        /// <summary>
        /// Whether the section's tab is shown (GetPrt writes only those).
        /// </summary>
        public bool IsShown(string name)
        {
            return _tabs.ContainsKey(name) && tabControl.TabPages.Contains(_tabs[name]);
        }

        public void Init(SystemSet.StartMode startMode, bool bPresChge)
        {
            Init(startMode, bPresChge, PrtType);
        }

        public void Init(SystemSet.StartMode startMode, bool bPresChge, SystemSet.AdvancedType prtType)
        {
            _startMode = startMode;
            PrtType = prtType;
            if (startMode == SystemSet.StartMode.Formation && !HasSafe && !HasSafe2)
            {
                HideTab("Safe");
            }
            if (!(startMode == SystemSet.StartMode.Capacity || startMode == SystemSet.StartMode.IR))
            {
                HideTab("Lead");
            }
        }

        /// <summary>
        /// Offers the flows in ListFlows (shown in the flow list above the tabs).
        /// </summary>
        public void InitFlows()
        {
            listBoxFlows.Items.Clear();
            foreach (string flow in _listFlows)
            {
                listBoxFlows.Items.Add(flow);
            }
            listBoxFlows.Visible = !_isInStep && _listFlows.Count > 0;
        }

        private void ShowSections()
        {
            foreach (string name in Sections)
            {
                _grids[name].SelectedObject = SectionProperty(name).GetValue(_atl, null);
            }
        }

        public bool SetPrt(StepAtlPrt prt)
        {
            if (prt == null || prt.Atl == null)
            {
                return false;
            }
            _atl = StepXml.FromElement<StepAtlPrtItem>(StepXml.ToElement("Atl", prt.Atl));
            ShowSections();
            return true;
        }

        /// <summary>
        /// The first text value of the object (or its nested sections) that is neither empty nor a
        /// number, as "name"; null when all are.
        /// </summary>
        public static string FindBadValue(object section)
        {
            if (section == null)
            {
                return null;
            }
            foreach (PropertyInfo p in section.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanRead || p.GetIndexParameters().Length != 0)
                {
                    continue;
                }
                object value = p.GetValue(section, null);
                if (p.PropertyType == typeof(string))
                {
                    string text = ((string)value ?? "").Trim();
                    if (text.Length > 0 && !ValueValidate.IsNumber(text))
                    {
                        return p.Name;
                    }
                }
                else if (value != null && p.PropertyType.IsClass && p.PropertyType.Namespace == "Common")
                {
                    string bad = FindBadValue(value);
                    if (bad != null)
                    {
                        return p.Name + "." + bad;
                    }
                }
            }
            return null;
        }

        public bool GetPrt(StepAtlPrt prt)
        {
            foreach (string name in Sections)
            {
                if (!IsShown(name))
                {
                    continue;
                }
                string bad = FindBadValue(SectionProperty(name).GetValue(_atl, null));
                if (bad != null)
                {
                    tabControl.SelectedTab = _tabs[name];
                    MessageBox.Show(SectionText(name) + ": " + bad + " " + Resource.Resource.inputFormatErr, Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            StepAtlPrtItem copy = StepXml.FromElement<StepAtlPrtItem>(StepXml.ToElement("Atl", _atl));
            foreach (string name in Sections)
            {
                if (IsShown(name))
                {
                    PropertyInfo p = SectionProperty(name);
                    p.SetValue(prt.Atl, p.GetValue(copy, null), null);
                }
            }
            return true;
        }

        private IContainer components = null;
        private TabControl tabControl;
        private ListBox listBoxFlows;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl = new TabControl();
            this.listBoxFlows = new ListBox();
            this.SuspendLayout();
            // 
            // listBoxFlows
            // 
            this.listBoxFlows.Dock = DockStyle.Top;
            this.listBoxFlows.Height = 60;
            this.listBoxFlows.Name = "listBoxFlows";
            this.listBoxFlows.Visible = false;
            // 
            // tabControl
            // 
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            // 
            // AtlPrtItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 480);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.listBoxFlows);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "AtlPrtItem";
            this.Text = "AtlPrtItem";
            this.ResumeLayout(false);
        }
    }
}
