// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Collections.ObjectModel;

namespace DevComponents.DotNetBar
{
    /// <summary>The styles a control holds (AdvTree.Styles).</summary>
    public class ElementStyleCollection : Collection<ElementStyle>
    {
        public void AddRange(ElementStyle[] styles)
        {
            foreach (ElementStyle style in styles)
            {
                Add(style);
            }
        }

        public ElementStyle this[string name]
        {
            get
            {
                foreach (ElementStyle style in this)
                {
                    if (style.Name == name)
                    {
                        return style;
                    }
                }
                return null;
            }
        }
    }
}
