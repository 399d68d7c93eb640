/*
 * Draws one icon per selected channel tag from the shared UcChannelTagViewModel, right-aligned
 * across the control and coloured from each tag's integer colour. Icons use the IconFont typeface,
 * and the glyph string for each tag type is looked up once and cached in DicFontIcon. The
 * constructor subscribes to the view model's selection and tag-change events, both of which
 * trigger a redraw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WpfCommon.Helpers;
using Common;
using WpfBTS.View;
using WpfBTS.ChlView;
using WpfControl.Global;
using WpfBTS.ViewModel;
using System.Collections.ObjectModel;
using WpfCommon.Models;
using WpfBTS.Converters;
using System.Globalization;

namespace WpfBTS.View
{
    public class ChannelTagsDisplayPanel : Control
    {
        public Typeface FontIconTypeface { get; set; }

        public Dictionary<string, string> DicFontIcon { get; set; } = new Dictionary<string, string>();
        
        public ChannelTagsDisplayPanel()
        {
            // The first typeface of the IconFont family is used for every icon glyph run.
            FontIconTypeface = ResourcesEnums.GetFontFamily("IconFont").GetTypefaces().First();
            UcChannelTagViewModel.Instance.SelectedTagChanged += SelectedTagChanged ;
            UcChannelTagViewModel.Instance.ChannelTagChangedEvent += SelectedTagChanged;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            try
            {
                base.OnRender(drawingContext);
                ObservableCollection<ChannelTag> list = UcChannelTagViewModel.Instance.SelectedTagList;
                if(list == null)
                {
                    return;
                }
                Rect rectPoint = new Rect(0, 0, RenderSize.Width, RenderSize.Height);
                // Spacing between icons is the free width spread over the gaps, capped at FontSize
                // and floored at 0; with width 100, FontSize 20 and 3 tags, 80 / 2 = 40 is capped
                // to 20, while width 40 gives 10 and the icons overlap.
                double d = 0;
                if(list.Count > 1)
                {
                    d = (rectPoint.Width - FontSize) / (list.Count - 1);
                }
                if(d > FontSize)
                {
                    d = FontSize;
                }
                else if(d < 0)
                {
                    d = 0;
                }
                for(int i = 0; i < list.Count; i++)
                {
                    // Icon i sits i steps left of the right edge, so the first tag is rightmost.
                    Rect rectText = new Rect(rectPoint.Right - i * d - FontSize, rectPoint.Top, FontSize, rectPoint.Height);
                    SolidColorBrush brush = (SolidColorBrush)new RgbIntToBrushConverter().Convert(list[i].Color, typeof(int), null, CultureInfo.CurrentCulture);

                    GlyphRun gr = GetIconGlyphRun(GetFontIcon(BatteryBase.GetChannelTagIcon(list[i].TagType)), rectText, TextAlignment.Center, FontSize);
                    if(gr != null)
                    {
                        drawingContext.DrawGlyphRun(brush, gr);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Maps an icon key to its font string and caches each result; blank keys return an empty
        /// string, which GetIconGlyphRun turns into no glyph run.
        /// </summary>
        public string GetFontIcon(string str)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(str))
                {
                    return string.Empty;
                }
                if (DicFontIcon == null)
                {
                    DicFontIcon = new Dictionary<string, string>();
                }
                if (!DicFontIcon.ContainsKey(str))
                {
                    DicFontIcon[str] = ResourcesEnums.GetSpecFontString(str);
                }

                return DicFontIcon[str];
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return string.Empty;
            }
        }

        public GlyphRun GetIconGlyphRun(string strText, Rect rectText, TextAlignment t, double dSize)
        {
            if (string.IsNullOrWhiteSpace(strText))
            {
                return null;
            }
            double x = 0;
            double y = 0;
            return GlyphRunHelper.GetGlyphRunBsae(strText, rectText, dSize, this.FontIconTypeface, t, ref x, ref y);
        }

        /// <summary>
        /// Dispatcher.Invoke runs the invalidation on the control's thread and waits for it, so
        /// either event can be raised from any thread.
        /// </summary>
        private void SelectedTagChanged()
        {
            try
            {
                this.Dispatcher.Invoke(()=> { InvalidateVisual();});
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

    }
}
