/*
 * Drives the convert tool's form: it picks the content type, data type and byte order, types the
 * integer width and the value, clicks Calc and reads the output box.
 */
using System.Windows.Forms;
using Steps;
using Xunit;

namespace Steps.Tests
{
    /// <summary>
    /// The adapter value convert tool: a value written into a message as the bytes its data type,
    /// byte order or ASCII widths give.
    /// </summary>
    public class AdapterDataConvertToolTests
    {
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The integer width only matters for ASCII output and is left empty for binary.
        /// </summary>
        private static string Convert(string contentType, string dataType, string endian, string integerLen, string input)
        {
            using (AdapterDataConvertTool tool = new AdapterDataConvertTool())
            {
                tool.Show();
                Find<ComboBox>(tool, "comboBoxDataContentType").Text = contentType;
                Find<ComboBox>(tool, "comboBoxDataType").Text = dataType;
                Find<ComboBox>(tool, "comboBoxEndianType").Text = endian;
                Find<TextBox>(tool, "txtIntegerLen").Text = integerLen;
                Find<TextBox>(tool, "txtInput").Text = input;
                Find<Button>(tool, "btnCalc").PerformClick();
                return Find<TextBox>(tool, "txtOutPut").Text;
            }
        }

        [Fact]
        public void AValueComesOutAsTheBytesOfItsTypeAndOrder()
        {
            // 1000 is 0x03E8, giving 03 E8 in BigEndian order and E8 03 in LittleEndian order.
            Assert.Equal("03 E8", Convert("Binary", "UInt16", "BigEndian", "", "1000"));
            Assert.Equal("E8 03", Convert("Binary", "UInt16", "LittleEndian", "", "1000"));
            // 1.5 as an IEEE single is 0x3FC00000.
            Assert.Equal("3F C0 00 00", Convert("Binary", "Float", "BigEndian", "", "1.5"));
            // In ASCII mode the value is padded to the integer width: "1000" with width 5 becomes
            // "01000", written as its character codes.
            Assert.Equal("30 31 30 30 30", Convert("ASCII", "Int16", "BigEndian", "5", "1000"));
        }
    }
}
