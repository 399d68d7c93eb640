/*
 * Drives the check tool's form as a user would: it picks the options by their text, types the
 * frame, clicks Calc and reads the result box.
 */
using System.Windows.Forms;
using Steps;
using Xunit;

namespace Steps.Tests
{
    /// <summary>
    /// The adapter frame check tool: a frame typed as text or hex, checked with the chosen check, the
    /// check bytes shown in the chosen byte order.
    /// </summary>
    public class AdapterCheckToolTests
    {
        /// <summary>
        /// Searches nested controls by name and casts the first match; an unknown name throws.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        private static string Check(string checkType, string contentType, string endian, string data)
        {
            // The form is shown so that its controls exist, and it is disposed when the using
            // block ends.
            using (AdapterCheckTool tool = new AdapterCheckTool())
            {
                tool.Show();
                Find<ComboBox>(tool, "comboBoxCheckType").Text = checkType;
                Find<ComboBox>(tool, "comboBoxDataContentType").Text = contentType;
                Find<ComboBox>(tool, "comboBoxEndianType").Text = endian;
                Find<RichTextBox>(tool, "richTextBoxCheckData").Text = data;
                Find<Button>(tool, "btnCalc").PerformClick();
                return Find<TextBox>(tool, "txtCheckResult").Text;
            }
        }

        [Fact]
        public void CrcOfTheStandardCheckStringComesOutInTheChosenByteOrder()
        {
            // Known CRC16 MODBUS value of "123456789": 0x4B37, shown low byte first in Little
            // order and high byte first in BigEndian.
            Assert.Equal("37 4B", Check("CRC16_MODBUS", "ASCII", "Little", "123456789"));
            Assert.Equal("4B 37", Check("CRC16_MODBUS", "ASCII", "BigEndian", "123456789"));
            // Known CRC32 of "123456789": 0xCBF43926, written low byte first.
            Assert.Equal("26 39 F4 CB", Check("CRC32", "ASCII", "Little", "123456789"));
            Assert.Equal("31 C3", Check("CRC16_XMODEM", "ASCII", "BigEndian", "123456789"));
        }

        [Fact]
        public void HexFramesAreCheckedByTheirBytes()
        {
            // Binary input is read as space-separated hex bytes: the sum is 1+2+3 = 6 and the XOR
            // is 1^2^3 = 0.
            Assert.Equal("06", Check("Sum", "Binary", "Little", "01 02 03"));
            Assert.Equal("00", Check("Xor", "Binary", "Little", "01 02 03"));
            // The nine hex bytes are the ASCII of "123456789", whose known CRC8 is 0xF4.
            Assert.Equal("F4", Check("CRC8", "Binary", "Little", "31 32 33 34 35 36 37 38 39"));
        }
    }
}
