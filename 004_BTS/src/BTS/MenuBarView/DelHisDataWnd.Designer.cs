namespace BTS.MenuBarView
{
    partial class DelHisDataWnd
    {
        private System.ComponentModel.IContainer components = null;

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
            this.dateTimeInputFrom = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.lblFrom = new DevComponents.DotNetBar.LabelX();
            this.lblTo = new DevComponents.DotNetBar.LabelX();
            this.dateTimeInputTo = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputTo)).BeginInit();
            this.SuspendLayout();
            // 
            // dateTimeInputFrom
            // 
            this.dateTimeInputFrom.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeInputFrom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeInputFrom.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateTimeInputFrom.ButtonDropDown.Visible = true;
            this.dateTimeInputFrom.IsPopupCalendarOpen = false;
            this.dateTimeInputFrom.Location = new System.Drawing.Point(94, 32);
            this.dateTimeInputFrom.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dateTimeInputFrom.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeInputFrom.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dateTimeInputFrom.MonthCalendar.ClearButtonVisible = true;
            this.dateTimeInputFrom.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dateTimeInputFrom.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInputFrom.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dateTimeInputFrom.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dateTimeInputFrom.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dateTimeInputFrom.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateTimeInputFrom.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeInputFrom.MonthCalendar.DisplayMonth = new System.DateTime(2015, 4, 1, 0, 0, 0, 0);
            this.dateTimeInputFrom.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateTimeInputFrom.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dateTimeInputFrom.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateTimeInputFrom.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInputFrom.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateTimeInputFrom.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeInputFrom.MonthCalendar.TodayButtonVisible = true;
            this.dateTimeInputFrom.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateTimeInputFrom.Name = "dateTimeInputFrom";
            this.dateTimeInputFrom.Size = new System.Drawing.Size(142, 21);
            this.dateTimeInputFrom.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateTimeInputFrom.TabIndex = 6;
            // 
            // lblFrom
            // 
            this.lblFrom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFrom.Location = new System.Drawing.Point(36, 34);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(48, 23);
            this.lblFrom.TabIndex = 8;
            this.lblFrom.Text = "从";
            this.lblFrom.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblTo
            // 
            this.lblTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTo.Location = new System.Drawing.Point(36, 76);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(48, 23);
            this.lblTo.TabIndex = 9;
            this.lblTo.Text = "到";
            this.lblTo.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // dateTimeInputTo
            // 
            this.dateTimeInputTo.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dateTimeInputTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeInputTo.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dateTimeInputTo.ButtonDropDown.Visible = true;
            this.dateTimeInputTo.IsPopupCalendarOpen = false;
            this.dateTimeInputTo.Location = new System.Drawing.Point(94, 74);
            this.dateTimeInputTo.MonthCalendar.AnnuallyMarkedDates = new System.DateTime[0];
            this.dateTimeInputTo.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeInputTo.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dateTimeInputTo.MonthCalendar.ClearButtonVisible = true;
            this.dateTimeInputTo.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dateTimeInputTo.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInputTo.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dateTimeInputTo.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dateTimeInputTo.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dateTimeInputTo.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dateTimeInputTo.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeInputTo.MonthCalendar.DisplayMonth = new System.DateTime(2015, 4, 1, 0, 0, 0, 0);
            this.dateTimeInputTo.MonthCalendar.MarkedDates = new System.DateTime[0];
            this.dateTimeInputTo.MonthCalendar.MonthlyMarkedDates = new System.DateTime[0];
            this.dateTimeInputTo.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dateTimeInputTo.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dateTimeInputTo.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dateTimeInputTo.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dateTimeInputTo.MonthCalendar.TodayButtonVisible = true;
            this.dateTimeInputTo.MonthCalendar.WeeklyMarkedDays = new System.DayOfWeek[0];
            this.dateTimeInputTo.Name = "dateTimeInputTo";
            this.dateTimeInputTo.Size = new System.Drawing.Size(142, 21);
            this.dateTimeInputTo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.dateTimeInputTo.TabIndex = 7;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.Location = new System.Drawing.Point(163, 151);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.Location = new System.Drawing.Point(52, 151);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "删除";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(52, 114);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(184, 17);
            this.progressBar1.TabIndex = 12;
            this.progressBar1.Visible = false;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProgress.Location = new System.Drawing.Point(242, 116);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(19, 16);
            this.lblProgress.TabIndex = 13;
            this.lblProgress.Text = "0%";
            this.lblProgress.Visible = false;
            // 
            // DelHisDataWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(284, 195);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.dateTimeInputFrom);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dateTimeInputTo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DelHisDataWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "删除历史数据";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DelHisDataWnd_FormClosing);
            this.Load += new System.EventHandler(this.DelHisDataWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeInputTo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInputFrom;
        private DevComponents.DotNetBar.LabelX lblFrom;
        private DevComponents.DotNetBar.LabelX lblTo;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dateTimeInputTo;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.ProgressBar progressBar1;
        private DevComponents.DotNetBar.LabelX lblProgress;
    }
}
