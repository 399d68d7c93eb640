/*
 * Row model for a checkable list of custom file-name items. ToString gets its display text from
 * SystemSet.Text.
 */
namespace WpfCommon.Models.Config
{
    public class DataGridNameModel
    {
        public bool IsChecked { get; set; }

        public Common.SystemSet.CustomFileNameType NameItem { get; set; }

        public override string ToString()
        {
            return Common.SystemSet.Text(NameItem);
        }
    }
}
