/*
 * Lays out and draws the cells of a channel map: each PanelChl groups one main cell and its aux
 * cells, and every PanelAux reads sizes, margins, brushes and fonts from the ChlMapPanel it shares
 * with its group. PanelChl.InitRect must run before rendering, because it assigns every cell
 * rectangle from the unit and channel numbers. PanelChl.OnRender then draws the main cell, passing
 * it the count of mapped aux cells, followed by each aux cell. A PanelAux draws as an aux cell
 * when Aux.MapAuxChlID is nonzero and as a main cell otherwise, and mapped cells (NodeChl set) add
 * channel details. SelectMapInfo holds the state of a drag in progress.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using WpfBTS.Models;
using WpfCommon.Helpers;

namespace WpfBTS.ChlMap
{
    /// <summary>
    /// One cell of the map; NodeChl is the channel mapped into it, or null when the cell is empty,
    /// and PanelChlMap must be set before any layout or drawing call because they all read from it.
    /// </summary>
    public class PanelAux
    {
        ChlMapPanel _panelChlMap = null;
        public ChlMapPanel PanelChlMap
        {
            get { return _panelChlMap; }
            set { _panelChlMap = value; }
        }

        bool _BatteryHover = false;
        public bool BatteryHover
        {
            get { return _BatteryHover; }
            set { _BatteryHover = value; }
        }

        MapChlPanelBase _aux = new MapChlPanelBase();
        public MapChlPanelBase Aux
        {
            get { return _aux; }
            set { _aux = value; }
        }

        MapNodeChl _nodeChl = null;

        public MapNodeChl NodeChl
        {
            get { return _nodeChl; }
            set { _nodeChl = value; }
        }
        
        /// <summary>
        /// Cell bounds in panel coordinates, set by PanelChl.InitRect; Rect.Empty marks a cell that
        /// has no place and is skipped by OnRender.
        /// </summary>
        Rect _rect;
        public Rect Rect
        {
            get { return _rect; }
            set { _rect = value; }
        }

        bool _allowMap = true;
        public bool IsMaped
        {
            get
            {
                if (_nodeChl == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            
        }

        public bool AllowMap
        {
            get { return _allowMap; }
            set { _allowMap = value; }
        }


        /// <summary>
        /// Returns the tab on top of a main cell: a third of the cell width, widened to bulgeHeight
        /// when narrower but never wider than the cell minus 4, centred at the cell top with
        /// bulgeHeight as height. With bulgeHeight 20, width 90 gives a 30-wide tab offset 30;
        /// width 45 gives 20 offset 12.5; width 20 gives 16.
        /// </summary>
        public Rect GetCellTopRect()
        {
            double w = _rect.Width / 3;
            if (w < _panelChlMap.bulgeHeight)
            {
                if(_rect.Width - 4 < _panelChlMap.bulgeHeight)
                {
                    w = _rect.Width - 4;
                }
                else
                {
                    w = _panelChlMap.bulgeHeight;
                }
            }
            
            return new Rect(_rect.Left + (_rect.Width-w) / 2, _rect.Top, w, _panelChlMap.bulgeHeight);
        }
        
        public void OnRender(DrawingContext dc, int nCount = 0)
        {
            try
            {
                

                // Cells left Empty by InitRect (per-row count 0) have no position and are not
                // drawn.
                if (_rect == Rect.Empty)
                {
                    return;
                }
                Rect rect = _rect;
                // A nonzero aux channel ID makes this an aux cell; nCount is only used when
                // drawing the main cell.
                if (_aux.MapAuxChlID != 0)  //辅通道
                {
                    DrawAuxBound(dc, rect);
                }
                else
                {
                    DrawMainBound(dc, rect, nCount);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Draws a main cell as a tab over a body: the tab shows unit-channel, the body shows the
        /// mapped real channel, and when nCount is above 0 a battery-shaped badge shows how many
        /// aux cells are mapped.
        /// </summary>
        private void DrawMainBound(DrawingContext dc, Rect rect,int nCount = 0)
        {
            SolidColorBrush backgroundBrush = _panelChlMap.GetBackgroundBrush(IsMaped);
            Pen brushBorderPen = new Pen(_panelChlMap.MapBorderBrush, _panelChlMap.BorderSize);
            Pen pen = new Pen(backgroundBrush, _panelChlMap.BorderSize);

            Rect rectTop = GetCellTopRect();
            // The tab grows by one border width so it overlaps the body, and the body starts at
            // the tab's original bottom, leaving no gap between them.
            rectTop.Height += _panelChlMap.BorderSize;
            Rect rectBottom = new Rect(rect.Left, rectTop.Bottom - _panelChlMap.BorderSize, rect.Width, rect.Bottom - rectTop.Bottom + _panelChlMap.BorderSize);


            dc.DrawRoundedRectangle(backgroundBrush, brushBorderPen, rectTop, 4, 4);
            dc.DrawRoundedRectangle(backgroundBrush, brushBorderPen, rectBottom, 4, 4);

            // A strip one border high, inset by the border on each side of the tab, is painted in
            // the background colour over the body's top border where the tab meets it, so tab and
            // body read as one outline.
            Rect rectCommonBorder = new Rect(rectTop.Left + _panelChlMap.BorderSize, rectBottom.Top, rectTop.Width - _panelChlMap.BorderSize * 2, _panelChlMap.BorderSize);
            dc.DrawRectangle(backgroundBrush, pen, rectCommonBorder);

            FormattedText ft = new FormattedText($"{_aux.MapUnitID}-{_aux.MapChlID}", System.Globalization.CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight,
                new Typeface(""), _panelChlMap.FontSize, _panelChlMap.FontSolidColorBrush);
            Rect rectTextCenter = GetCenterTextRect(ft, rectTop);
            ft.TextAlignment = TextAlignment.Center;
            ft.Trimming = TextTrimming.None;
            ft.MaxTextWidth = rectTextCenter.Width;
            ft.MaxTextHeight = rectTextCenter.Height;
            dc.DrawText(ft, rectTextCenter.Location);

            if (_nodeChl == null)
            {
                return;
            }

            string strText = _nodeChl.RealChlIDStr;
            // On 9S device types the numeric RealChlID is shown instead of RealChlIDStr.
            if (DevType.Is9S(_panelChlMap.DevTypee))
            {
                strText = _nodeChl.RealChlID.ToString();
            }

            ft = new FormattedText(strText, System.Globalization.CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight,
                new Typeface(""), 20, _panelChlMap.FontSolidColorBrush);
            Rect rectTextCenter2 = GetCenterTextRect(ft, rectBottom);
            ft.Trimming = TextTrimming.None;
            ft.MaxTextWidth = rectTextCenter2.Width;
            ft.MaxTextHeight = rectTextCenter2.Height;
            dc.DrawText(ft, rectTextCenter2.Location);

            if (nCount > 0)
            {
                Rect rectAuxCount = _panelChlMap.GetAuxMapCountRect(rect);
                Rect rectBody = new Rect(rectAuxCount.X, rectAuxCount.Y, rectAuxCount.Width - 3, rectAuxCount.Height);
                // The badge is a body 3 units narrower than the count rect plus a 3-wide head on
                // its right edge at half its height; a 20-high rect gives a head from y+5 to y+15.
                Rect rectHead = new Rect(rectBody.Right, rectBody.Y + rectAuxCount.Height / 4, 3, rectAuxCount.Height * 0.5);
                dc.DrawRoundedRectangle(backgroundBrush, new Pen(_panelChlMap.AssistantBorderBrush, 1), rectBody, 1, 1);
                dc.DrawRoundedRectangle(_panelChlMap.AssistantBorderBrush, null, rectHead, 0.75, 0.75);

                SolidColorBrush brush = _panelChlMap.FontSolidColorBrush;

                // Hover is taken from the pointer position at render time, so the count changes
                // colour only when the panel is redrawn.
                Point  pt = Mouse.GetPosition(_panelChlMap);
                if ((rect.Contains(pt) && _panelChlMap.IsAuxMapCountRectHover(pt)))
                {
                    brush = _panelChlMap.HoverFontSolidColorBrush;
                    
                }
                ft = new FormattedText(nCount.ToString(), System.Globalization.CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight,
                new Typeface(""), _panelChlMap.FontSize, brush);
                Rect rect3 = GetCenterTextRect(ft, rectBody);
                ft.Trimming = TextTrimming.None;
                ft.MaxTextWidth = rect3.Width;
                ft.MaxTextHeight = rect3.Height;
                dc.DrawText(ft, rect3.Location);
            }
        }

        /// <summary>
        /// Draws an aux cell: the background, then for a mapped cell three centred lines (channel
        /// type, aux ID, channel ID), each a quarter of the height; an unmapped cell shows only its
        /// aux ID across the whole cell at half opacity.
        /// </summary>
        private void DrawAuxBound(DrawingContext dc,Rect rect)
        {
            try
            {
                SolidColorBrush backgroundBrush = _panelChlMap.GetBackgroundBrush(IsMaped);
                Pen pen = new Pen(_panelChlMap.MapBorderBrush, _panelChlMap.BorderSize);

                dc.DrawRoundedRectangle(backgroundBrush, pen, rect, 4, 4);   //底图

                if (_aux.MapAuxChlID == 0)
                {
                    return;
                }

                if (_nodeChl != null)
                {
                    string strType = ChlType.Text(_nodeChl.ChannelType);
                    string strChlID = _nodeChl.RealChlIDStr;
                    string auxID = _aux.MapAuxChlID.ToString();

                    if (DevType.Is9S(_panelChlMap.DevTypee))
                    {
                        // On 9S types the channel part is RealChlID + 1 - (AuxmapUnitID - 1) * 8;
                        // for AuxmapUnitID 2 and RealChlID 9 this is 9 + 1 - 8 = 2, shown as
                        // "2-2".
                        strChlID = _nodeChl.AuxmapUnitID.ToString() + "-" + (_nodeChl.RealChlID + 1 - ((_nodeChl.AuxmapUnitID - 1) * 8)).ToString();
                    }
                    var fbrush = new SolidColorBrush(_panelChlMap.FontSolidColorBrush.Color);
                    Rect rectText = new Rect(rect.X, rect.Y, rect.Width, rect.Height / 4);
                    GlyphRun gr = GetGlyphRun(strType, rectText);
                    if (gr != null)
                    {
                        dc.DrawGlyphRun(fbrush, gr);
                    }

                    Rect rectText2 = new Rect(rect.X, rectText.Bottom, rect.Width, rect.Height / 4);
                    gr = GetGlyphRun(auxID, rectText2);
                    if (gr != null)
                    {
                        dc.DrawGlyphRun(fbrush, gr);
                    }
                    // The third line skips a quarter-height band below the second and moves up 2,
                    // so the lines start at 0, 1/4 and about 3/4 of the height.
                    Rect rectText3 = new Rect(rect.X, rectText2.Bottom + rect.Height / 4 - 2, rect.Width, rect.Height / 4);
                    gr = GetGlyphRun(strChlID, rectText3);
                    if (gr != null)
                    {
                        dc.DrawGlyphRun(fbrush, gr);
                    }
                }
                else //没有可用通道
                {
                    Rect rectText2 = new Rect(rect.X, rect.Y, rect.Width, rect.Height);
                    string auxID = _aux.MapAuxChlID.ToString();

                    // Opacity is set on a fresh brush so the panel's shared FontSolidColorBrush
                    // keeps full opacity for other cells.
                    var b = new SolidColorBrush(_panelChlMap.FontSolidColorBrush.Color);
                    b.Opacity = 0.5;
                    GlyphRun gr = GetGlyphRun(auxID, rectText2);
                    if (gr != null)
                    {
                        dc.DrawGlyphRun(b, gr);
                    }
                }
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Returns a rect at the centred text origin whose size is the text size clipped to the
        /// area; callers use it for MaxTextWidth and MaxTextHeight.
        /// </summary>
        public Rect GetCenterTextRect(FormattedText formattedText, Rect rect)
        {
            var point = GetTextCenterPoint(formattedText, rect);
            return new Rect(point.X, point.Y, Math.Min(rect.Width, formattedText.Width), Math.Min(rect.Height, formattedText.Height));
        }

        /// <summary>
        /// Centres text on each axis, but aligns to the left or top edge when the text is as wide
        /// or tall as the area, so the offset is never negative; a 40-wide text in a 100-wide rect
        /// starts 30 in.
        /// </summary>
        public Point GetTextCenterPoint(FormattedText formattedText, Rect rect)
        {
            double x = 0;
            if (rect.Width > formattedText.Width)
            {
                x = (rect.Width - formattedText.Width) / 2;
            }
            double y = 0;
            if (rect.Height > formattedText.Height)
            {
                y = (rect.Height - formattedText.Height) / 2;
            }
            return new Point(rect.Left + x, rect.Top + y);
        }

        /// <summary>
        /// Builds a centred glyph run in the panel's font family and size.
        /// </summary>
        public GlyphRun GetGlyphRun(string strText, Rect rectText)
        {
            double x = 0;
            double y = 0;
            return GlyphRunHelper.GetGlyphRunBsae(strText, rectText, _panelChlMap.FontSize, new Typeface(_panelChlMap.FontFamily.Source), TextAlignment.Center, out x, out y);
        }
    }


    /// <summary>
    /// A main channel and its aux cells; MainPanel may be null for drawing, but InitRect needs it
    /// set when bMainVisible is true.
    /// </summary>
    public class PanelChl
    {
        List<PanelAux> _listAuxPanel = new List<PanelAux>();

        //主通道显示几个辅通道数量
        public uint MainShowAuxCount { get; set; } = 4;

        ChlMapPanel _panelChlMap = null;
        public ChlMapPanel PanelChlMap
        {
            get { return _panelChlMap; }
            set { _panelChlMap = value; }
        }

        uint _mapUnitID;
        uint _mapChlID;
        uint _mapPlusChlID;

        public uint MapUnitID
        {
            get { return _mapUnitID; }
            set { _mapUnitID = value; }
        }

        public uint MapChlID
        {
            get { return _mapChlID; }
            set { _mapChlID = value; }
        }

        public uint MapPlusChlID
        {
            get { return _mapPlusChlID; }
            set { _mapPlusChlID = value; }
        }

        Rect _rect;
        public Rect Rect
        {
            get { return _rect; }
            set { _rect = value; }
        }

        PanelAux _mainPanel;

        public PanelAux MainPanel
        {
            get { return _mainPanel; }
            set { _mainPanel = value; }
        }

        

        public List<PanelAux> ListAuxPanel
        {
            get { return _listAuxPanel; }
            set { _listAuxPanel = value; }
        }

        /// <summary>
        /// Counts mapped aux cells whose channel has type t; unmapped cells are skipped.
        /// </summary>
        public int GetAuxChlCount(ChlType.type t)
        {
            int count = 0;
            foreach( var node in ListAuxPanel)
            {
                if (node.NodeChl != null)
                {
                    if (node.NodeChl.ChannelType == t)
                    {
                        count++;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// Places this group: channels run left to right by nChlID and units top to bottom by
        /// nUnitID, both 1-based; each cell gets its Rect, and Rect then becomes the bounding box
        /// of the placed cells.
        /// </summary>
        public void InitRect(uint nAuxCountEachMain,uint nAuxCountEachRow,bool bMainVisible,uint nUnitID,uint nChlID)
        {
            // The left edge is the larger of the main-cell layout and the aux-row layout, so wide
            // aux rows push later channels right; margin 10, MainWidth 100, AuxWidth 40, four per
            // row and channel 3 give max(10 + 110 * 2, 40 * 2 * 4) = max(230, 320) = 320.
            int w1 = PanelChlMap.MapChlMargin + (PanelChlMap.MainWidth + PanelChlMap.MapChlMargin) * ((int)nChlID - 1);
            int w2 = PanelChlMap.AuxWidth * (int)(nChlID - 1) * (int)nAuxCountEachRow;
            int areaLeft = Math.Max(w1,w2);

            // Aux rows are the ceiling of nAuxCountEachMain / nAuxCountEachRow, so 10 with 4 per
            // row gives 2 + 1 = 3; a per-row count of 0 gives no rows instead of a division by
            // zero.
            int nRowCount = 0;
            if (nAuxCountEachRow != 0)
            {
                nRowCount = (int)(nAuxCountEachMain / nAuxCountEachRow);

                if (nAuxCountEachMain % nAuxCountEachRow != 0)
                {
                    nRowCount++;
                }
            }

            int nAuxChlAreaHeight = nRowCount * PanelChlMap.AuxHeight;

            int nAreaHeight = nAuxChlAreaHeight;
            if (bMainVisible)
            {
                nAreaHeight += PanelChlMap.MainHeight;
            }
            

            // Units stack vertically, each band being one area height plus a margin.
            int h1 = PanelChlMap.MapChlMargin + ((int)nUnitID - 1) * (nAreaHeight + PanelChlMap.MapChlMargin);
    
            double maxX = areaLeft;
            double maxY = h1;
            int auxTop = h1;

            if (bMainVisible)
            {
                _mainPanel.Rect  = new Rect(areaLeft, h1, PanelChlMap.MainWidth, PanelChlMap.MainHeight);

                auxTop = h1 + PanelChlMap.MainHeight;

                if (_mainPanel.Rect.Right > maxX)
                {
                    maxX = _mainPanel.Rect.Right;
                }
                if (_mainPanel.Rect.Bottom > maxY)
                {
                    maxY = _mainPanel.Rect.Bottom;
                }
            }
            
            foreach (var node in _listAuxPanel)
            {
                // With a per-row count of 0 there are no aux rows, so the cell is left unlaid.
                if (nAuxCountEachRow == 0)
                {
                    node.Rect = Rect.Empty;
                    continue;
                }
                // Aux channel IDs are 1-based and fill rows left to right; with 4 per row, ID 6
                // lands in row 1, column 1.
                int nRow = (int)((node.Aux.MapAuxChlID - 1) / nAuxCountEachRow);
                int nCol = (int)((node.Aux.MapAuxChlID - 1) % nAuxCountEachRow);

                node.Rect = new Rect(areaLeft + nCol * PanelChlMap.AuxWidth, auxTop + nRow * PanelChlMap.AuxHeight, PanelChlMap.AuxWidth, PanelChlMap.AuxHeight);
                if(node.Rect.Right > maxX)
                {
                    maxX = node.Rect.Right;
                }
                if(node.Rect.Bottom > maxY)
                {
                    maxY = node.Rect.Bottom;
                }
            }


            // Bounding box from the group's top-left to the furthest right and bottom edge of any
            // placed cell; with nothing placed it has zero size.
            _rect = new Rect(areaLeft, h1, maxX - areaLeft, maxY - h1);
        }

        /// <summary>
        /// The main cell is drawn first with the mapped aux count for its badge, then each aux
        /// cell.
        /// </summary>
        public void OnRender(DrawingContext dc)
        {
            if (_mainPanel != null)
            {
                _mainPanel.OnRender(dc, GetAuxMapCount());
            }
            foreach(var pane in _listAuxPanel)
            {
                pane.OnRender(dc);
            } 
        }

        /// <summary>
        /// Number of aux cells with a mapped channel; 0 when the list is null or counting throws.
        /// </summary>
        public int GetAuxMapCount()
        {
            try
            {
                if(_listAuxPanel == null)
                {
                    return 0;
                }
                var list = _listAuxPanel.FindAll(p => { return p.NodeChl != null; });
                if(list == null)
                {
                    return 0;
                }
                return list.Count;
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return 0;
            }
            
        }
    }

    /// <summary>
    /// State of a drag on the channel map: the cursors to show, where the button went down, the
    /// node being dragged and whether a drag is under way; Clear resets every property to its
    /// default.
    /// </summary>
    public class SelectMapInfo
    {

        public Cursor SelectCursor { get; set; } = null;

        public Cursor NoCursor { get; set; } = null;

        public Point MouseDownPoint { get; set; }

        public ResetChlMapNodeModel CurrentChlNode { get; set; }

        public bool IsDragging { get; set; }


        public void Clear()
        {
            SelectCursor = null;
            NoCursor = null;
            MouseDownPoint = new Point();
            CurrentChlNode = null;
            IsDragging = false;
        }
    }
}
