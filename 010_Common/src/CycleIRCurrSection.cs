using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// The current bands of a cycle IR protection: for each band (CurrL to CurrH, base unit) the
    /// IR value that applies.
    /// </summary>
    public class CycleIRCurrSection
    {
        List<CycleIRCurrSectionItem> _listSections = new List<CycleIRCurrSectionItem>();

        public List<CycleIRCurrSectionItem> ListSections
        {
            get { return _listSections; }
            set { _listSections = value ?? new List<CycleIRCurrSectionItem>(); }
        }

        public override string ToString()
        {
            return string.Join(";", _listSections.Select(s => s.ToString()));
        }
    }
}
