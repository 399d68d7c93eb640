/*
 * Picks the cell template for an info-list item. An item whose Value3 equals the localized
 * click-to-get-more text gets SpecialTextTemplate. Every other item gets NormalTextTemplate,
 * including one with a null or empty Value3 and a null item.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WpfBTSDALib.Models;
using Common.Resource;

namespace WpfBTSDALib.View
{
    public class InfoTextDataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // FindResource searches the container, then its ancestors, then application resources,
            // and throws if the key is not found, so both template keys must be defined on that
            // path.
            FrameworkElement element = container as FrameworkElement;
            ChlInfoListModel mod = (ChlInfoListModel)item;
            if (mod != null)
            {
                if (!string.IsNullOrEmpty(mod.Value3))
                {
                    if (mod.Value3.Equals(Resource.clickToGetMore))
                    {
                        return
                            element.FindResource("SpecialTextTemplate") as
                            DataTemplate;
                    }
                    else
                    {
                        return
                                  element.FindResource("NormalTextTemplate") as
                                  DataTemplate;
                    }
                }
                return
                   element.FindResource("NormalTextTemplate") as
                   DataTemplate;
            }
            return
                element.FindResource("NormalTextTemplate") as
                DataTemplate;

        }
    }
}
