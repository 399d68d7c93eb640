/*
 * Groups one main cell and its auxiliary cells into a channel block, lays them out on the map and
 * paints them. InitRect must run after Demo, ListAuxPanel and, when the main cell is shown,
 * MainPanel are set. It takes the block's origin from the 1-based unit and channel numbers, puts
 * the main cell at the top and the auxiliary cells in rows below, and stores the bounding
 * rectangle. OnPaint fills and frames that rectangle, then has each cell paint itself over it.
 * GetAuxChlCount counts auxiliary cells mapped to a given channel type.
 */
using System.Collections.Generic;
using System.Drawing;

namespace BTS.ChlMap
{
    /// <summary>
    /// 主通道面板数据信息
    /// </summary>
    public class PanelChl
    {

        private MapPanel _demo;
        /// <summary>
        /// 界面控件
        /// </summary>
        public MapPanel Demo
        {
            get { return _demo; }
            set { _demo = value; }
        }

        private uint _mapUnitID = 0;
        /// <summary>
        /// 在TestUnit数组中位置索引
        /// </summary>
        public uint MapUnitID
        {
            get { return _mapUnitID; }
            set { _mapUnitID = value; }
        }

        private uint _mapChlID = 0;
        /// <summary>
        /// 在TestChl数组中的位置索引
        /// </summary>
        public uint MapChlID
        {
            get { return _mapChlID; }
            set { _mapChlID = value; }
        }

        private uint _mapPlusChlID = 0;

        /// <summary>
        /// Plus机型专属
        /// </summary>
        public uint MapPlusChlID
        {
            get { return _mapPlusChlID; }
            set { _mapPlusChlID = value; }
        }

        private Rectangle _rect;
        /// <summary>
        /// 绘图的区域
        /// </summary>
        public Rectangle Rect
        {
            get { return _rect; }
            set { _rect = value; }
        }

        /// <summary>
        /// OnPaint tolerates null here, but InitRect dereferences it whenever bMainVisible is true.
        /// </summary>
        private PanelAux _mainPanel;
        /// <summary>
        /// 主通道变量信息
        /// </summary>
        public PanelAux MainPanel
        {
            get { return _mainPanel; }
            set { _mainPanel = value; }
        }

        /// <summary>
        /// InitRect places each entry by its 1-based MapAuxChlID.
        /// </summary>
        private List<PanelAux> _listAuxPanel = new List<PanelAux>();
        /// <summary>
        /// 附属通道变量信息
        /// </summary>
        public List<PanelAux> ListAuxPanel
        {
            get { return _listAuxPanel; }
            set { _listAuxPanel = value; }
        }

        /// <summary>
        /// GetAuxCount
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public int GetAuxChlCount(Common.ChlType.type t)
        {
            // Unmapped cells (NodeChl null) are not counted; an empty list gives 0.
            int iCount = 0;
            foreach (PanelAux aux in ListAuxPanel)
            {
                if (aux.NodeChl != null && aux.NodeChl.ChannelType == t)
                {
                    iCount++;
                }
            }
            return iCount;
        }

        /// <summary>
        /// 初始化MAP
        /// </summary>
        /// <param name="nAuxCountEachMain"></param>
        /// <param name="nAuxCountEachRow"></param>
        public void InitRect(uint nAuxCountEachMain, uint nAuxCountEachRow, bool bMainVisible, uint nUnitID, uint nChlID)
        {
            // Column pitch is the larger of the main width and a full auxiliary row. With
            // MainWidth 80, AuxWidth 30, 4 per row and channel 3, that is max(160, 240) = 240.
            int iMainWidthT = _demo.MainWidth * ((int)nChlID - 1);
            int iAuxWidthT = _demo.AuxWidth * ((int)nChlID - 1) * (int)nAuxCountEachRow;
            int x = System.Math.Max(iMainWidthT, iAuxWidthT);
            int iRow = 0;
            if (nAuxCountEachRow != 0)
            {
                // Ceiling division; 10 auxiliaries at 4 per row gives 3 rows, and 0 per row leaves
                // 0 rows.
                iRow = (int)(nAuxCountEachMain / nAuxCountEachRow);
                if (nAuxCountEachMain % nAuxCountEachRow != 0)
                {
                    iRow++;
                }
            }
            // One unit's block height is its auxiliary rows plus the main cell if shown; units
            // stack vertically at this pitch.
            int iResidue = iRow * _demo.AuxHeight;

            if (bMainVisible)
            {
                iResidue += _demo.MainHeight;
            }
            //设备单元之间的间隔距离
            int y = ((int)nUnitID - 1) * iResidue;

            // width and height track the block's right and bottom edges, grown by the main cell
            // and each auxiliary cell.
            int width = x;
            int height = y;
            int iHeight2 = y;
            if (bMainVisible)
            {
                _mainPanel.Rect = new Rectangle(x, y, _demo.MainWidth, _demo.MainHeight);
                iHeight2 = y + _demo.MainHeight;
                height += _demo.MainHeight;
                width += _demo.MainWidth;
            }
            foreach (PanelAux aux in _listAuxPanel)
            {
                // MapAuxChlID 6 with 4 per row gives row 1, column 1.
                int iRowT = (int)((aux.Aux.MapAuxChlID - 1) / nAuxCountEachRow);
                int iColT = (int)((aux.Aux.MapAuxChlID - 1) % nAuxCountEachRow);
                //通道X位置=通道左边界位置+列数*通道占用宽度
                //通道Y位置=算出来的最上边界+行数*列高度（单个通道长度，注意不加通道间距）
                aux.Rect = new Rectangle(x + iColT * _demo.AuxWidth, iHeight2 + iRowT * _demo.AuxHeight, _demo.AuxWidth, _demo.AuxHeight);
                if (aux.Rect.Right > width)
                {
                    width = aux.Rect.Right;
                }
                if (aux.Rect.Bottom > height)
                {
                    height = aux.Rect.Bottom;
                }
            }
            // Bounding box of everything placed; with the main cell hidden and no auxiliaries it
            // has zero size.
            _rect = new Rectangle(x, y, width - x, height - y);
        }

        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="g"></param>
        public void OnPaint(Graphics g)
        {
            // The frame background is filled first so the child cells paint over it.
            Rectangle rt = _demo.GetCellClientRectangle(_rect);
            using (Brush brush = new SolidBrush(_demo._colorCellFrameBackground))
            {
                g.FillRectangle(brush, rt);
            }

            using (Pen pen = new Pen(Color.FromArgb(0, 0, 0), 1))
            {
                g.DrawLine(pen, rt.X, rt.Y, rt.Right, rt.Y);
                g.DrawLine(pen, rt.X, rt.Y, rt.X, rt.Bottom);
                g.DrawLine(pen, rt.X, rt.Bottom, rt.Right, rt.Bottom);
                g.DrawLine(pen, rt.Right, rt.Y, rt.Right, rt.Bottom);
            }

            if (_mainPanel != null)
            {
                _mainPanel.OnPaint(g);
            }

            foreach (PanelAux aux in _listAuxPanel)
            {
                aux.OnPaint(g);
            }
        }
    }
}
