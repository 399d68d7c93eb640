/*
 * Opens ViewZwjXwj for the device a StandIn connection reports, once its channel map has arrived.
 * The private load handler is run directly, after which the text boxes must show the device ID,
 * the loopback IP and a lower-unit version text starting with 01:.
 */
using System.Reflection;
using System.Windows.Forms;
using BTS.DevTree;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    public class DeviceTreeTests
    {
        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null, and the
        /// call then throws.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void ZwjXwjWindowShowsTheServersDeviceAndItsLowerUnits()
        {
            using (StandIn standIn = new StandIn())
            {
                Assert.NotNull(standIn.WaitFor(e => e.MsgType == NetEvent.type.updateChlMap));
                DevType.type devType = (DevType.type)standIn.Options.DevType;
                using (ViewZwjXwj wnd = new ViewZwjXwj(devType, standIn.Options.DevID, standIn.Client))
                {
                    // The load handler is called through reflection because the form is never
                    // shown.
                    typeof(ViewZwjXwj).GetMethod("ViewZwjXwj_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wnd, new object[] { null, null });

                    Assert.Equal(standIn.Options.DevID.ToString(), Field<TextBox>(wnd, "txtZwjDevID").Text);
                    Assert.Equal("127.0.0.1", Field<TextBox>(wnd, "txtZwjIP").Text);
                    Assert.StartsWith("01:", Field<RichTextBox>(wnd, "richTextBoxXwjVer").Text);
                }
            }
        }
    }
}
