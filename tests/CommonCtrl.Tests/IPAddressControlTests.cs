/*
 * Checks that the four-field IP address control reads back the address it is given, leaves a
 * missing field empty, and passes ReadOnly on to each of its field text boxes.
 */
using System.Windows.Forms;
using CommonCtrl.IPAddressCtrl;
using Xunit;

namespace CommonCtrl.Tests
{
    public class IPAddressControlTests
    {
        [Fact]
        public void ReadsBackTheAddressItWasGiven()
        {
            using (Form form = new Form())
            {
                IPAddressControl ip = new IPAddressControl();
                form.Controls.Add(ip);
                form.Show();
                // With no field filled, the text is empty rather than three dots.
                Assert.Equal(string.Empty, ip.Text);

                ip.Text = "192.168.1.20";
                Application.DoEvents();
                Assert.Equal("192.168.1.20", ip.Text);
                Assert.True(System.Net.IPAddress.TryParse(ip.Text, out _));

                // A missing part reads back empty, so the address does not parse.
                ip.Text = "10.0.1";
                Assert.Equal("10.0.1.", ip.Text);
                Assert.False(System.Net.IPAddress.TryParse(ip.Text, out _));
            }
        }

        [Fact]
        public void ReadOnlyReachesEveryField()
        {
            using (Form form = new Form())
            {
                IPAddressControl ip = new IPAddressControl();
                form.Controls.Add(ip);
                ip.ReadOnly = true;
                // Every TextBox child is an address field, so each must be read-only.
                foreach (Control c in ip.Controls)
                {
                    if (c is TextBox)
                    {
                        Assert.True(((TextBox)c).ReadOnly);
                    }
                }
            }
        }
    }
}
