/*
 * Checks that popup settings survive an ini round trip, with one checked flag and one text item
 * per popup type, indexed by the type's number.
 */
using Xunit;

namespace Common.Tests
{
    public class CommonSettingsPopupTests
    {
        [Fact]
        public void PopupChecksAreKeptRowForRow()
        {
            PopupParam popup = new PopupParam();
            popup.ListChecked[(int)PopupParam.type.voltage] = true;
            popup.ListItems[(int)PopupParam.type.voltage] = "50";

            string text = IniAttribute.ToIniString(popup, typeof(PopupParam));
            PopupParam loaded = (PopupParam)IniAttribute.FromIniString(text, typeof(PopupParam));

            // Both lists come back with exactly Count rows, so every type's index is valid after
            // loading.
            Assert.Equal(PopupParam.Count, loaded.ListChecked.Count);
            Assert.Equal(PopupParam.Count, loaded.ListItems.Count);
            // The step editor's name of the row is the same row.
            Assert.True(loaded.ListChecked[(int)PopupParam.type.dV]);
            Assert.Equal("50", loaded.ListItems[(int)PopupParam.type.dV]);
        }
    }
}
