/*
 * Checks that unticking an alarm code's row in the filter grid adds the code to the config's
 * ListPrtCode. Ticking the row again removes it, and each edit raises OnPrtCodeChanged once.
 */
using System.Reflection;
using System.Windows.Forms;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class AlarmCodeTests
    {
        [Fact]
        public void UntickedProtectionCodeRaisesNoAlarmUntilTickedAgain()
        {
            DevLogItem item = new DevLogItem { LogCode = 0x1A, PrtEn = "Over voltage" };
            // Registered in the shared DevLog before RefreshLanguage, so the grid built there has
            // a row for this code.
            DevLog.GetInstance().DicLogs[item.LogCode] = item;
            SysConfigParam config = new SysConfigParam();
            using (ViewAlarmPrtCode view = new ViewAlarmPrtCode())
            {
                view.SysConfig = config;
                view.RefreshLanguage();
                DataGridView grid = (DataGridView)typeof(ViewAlarmPrtCode).GetField("gridViewFilterPrtCode", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                int changes = 0;
                view.OnPrtCodeChanged += (s, e) => changes++;
                DataGridViewRow row = null;
                foreach (DataGridViewRow r in grid.Rows)
                {
                    // Column 1 shows the code as three hex digits, so 0x1A appears as "01A";
                    // column 0 holds the tick box.
                    if ("01A" == (string)r.Cells[1].Value)
                    {
                        row = r;
                    }
                }
                Assert.NotNull(row);

                row.Cells[0].Value = false;
                Assert.Contains(0x1A, config.ListPrtCode);

                row.Cells[0].Value = true;
                Assert.DoesNotContain(0x1A, config.ListPrtCode);
                Assert.Equal(2, changes);
            }
        }
    }
}
