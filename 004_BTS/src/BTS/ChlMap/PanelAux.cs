/*
 * Models one cell on the channel map and paints it at the rectangle PanelChl.InitRect assigns. A
 * cell whose Aux.MapAuxChlID is 0 is drawn as a main cell: bigger inset, main font and a
 * unit-channel label. Any other value draws it as an auxiliary cell. OnPaint turns the stored map
 * rectangle into client coordinates through the owning MapPanel and draws a black frame. It then
 * shrinks the area and fills a battery outline with a raised tab when the cell is mapped or
 * hovered, adds 3D edges when mapped, and writes the label last. Demo must be set before painting,
 * because every step reads coordinates, colors, fonts and the tab height from it.
 */
using System.Drawing;

namespace BTS.ChlMap
{
    /// <summary>
    /// 附属通道面板数据信息
    /// </summary>
    public class PanelAux
    {

        /// <summary>
        /// Owning map control; OnPaint and each draw helper dereference it, so it must be assigned
        /// before the first paint.
        /// </summary>
        private MapPanel _demo;
        /// <summary>
        /// When true, the battery background is filled even though no node channel is attached.
        /// </summary>
        private bool _BatteryHover = false;

        /// <summary>
        /// 界面控件
        /// </summary>
        public MapPanel Demo
        {
            get { return _demo; }
            set { _demo = value; }
        }

        /// <summary>
        /// BatteryHover
        /// </summary>
        public bool BatteryHover
        {
            get { return _BatteryHover; }
            set { _BatteryHover = value; }
        }

        /// <summary>
        /// Holds the map IDs; a MapAuxChlID of 0 switches inset, font, text offset and label format
        /// to the main-cell style.
        /// </summary>
        private MapChlPanelBase _aux = new MapChlPanelBase();
        /// <summary>
        /// 附属通道变量信息
        /// </summary>
        public MapChlPanelBase Aux
        {
            get { return _aux; }
            set { _aux = value; }
        }

        /// <summary>
        /// Attached node channel; null means unmapped, which turns off the 3D edges and the second
        /// text line.
        /// </summary>
        private MapNodeChl _nodeChl;
        /// <summary>
        /// 通道节点对象
        /// </summary>
        public MapNodeChl NodeChl
        {
            get { return _nodeChl; }
            set { _nodeChl = value; }
        }

        /// <summary>
        /// Position in map coordinates, converted to client coordinates by
        /// MapPanel.GetCellClientRectangle at paint time.
        /// </summary>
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
        /// 是否已映射：通道节点不为NULL时为已映射
        /// </summary>
        public bool IsMaped
        {
            get
            {
                if (_nodeChl == null)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Only stored and returned here; painting does not read it.
        /// </summary>
        private bool _allowMap = true;

        /// <summary>
        /// 是否允许映射，当小容量主通道占据大容量主通道的下方，此主通道为禁止映射通道，此辅助通道也变为禁止映射
        /// </summary>
        public bool AllowMap
        {
            get { return _allowMap; }
            set { _allowMap = value; }
        }

        #region 绘图

        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="g"></param>
        public void OnPaint(Graphics g)
        {
            // An empty rectangle means the cell has not been placed, so nothing is drawn.
            if (_rect == Rectangle.Empty)
            {
                return;
            }

            // The frame uses the full converted rectangle; only the inner content is inset
            // afterwards.
            Rectangle rt = _demo.GetCellClientRectangle(_rect);

            DrawBound(g, rt);
            // Auxiliary cells shrink by 2 px on each side, main cells by 5 px; a 40x60 auxiliary
            // area becomes 36x56.
            if (_aux.MapAuxChlID != 0)
            {
                rt.Inflate(-2, -2);
            }
            else
            {
                rt.Inflate(-5, -5);
            }

            // The background goes first so the edges and text drawn next stay on top.
            if (_nodeChl != null || _BatteryHover)
            {
                DrawBackround(g, 3, rt);
            }

            if (_nodeChl != null)
            {
                DrawBattery3DLine(g, rt, 3);
            }

            DrawText(g, rt);
        }

        /// <summary>
        /// 绘制边框
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        private void DrawBound(Graphics g, Rectangle rect)
        {
            // Rectangle.Right and Bottom are X+Width and Y+Height, so the frame lies on the outer
            // edge of the area.
            using (Pen pen = new Pen(Color.FromArgb(0, 0, 0), 1))
            {
                g.DrawLine(pen, rect.X, rect.Y, rect.Right, rect.Y);
                g.DrawLine(pen, rect.X, rect.Y, rect.X, rect.Bottom);
                g.DrawLine(pen, rect.X, rect.Bottom, rect.Right, rect.Bottom);
                g.DrawLine(pen, rect.Right, rect.Y, rect.Right, rect.Bottom);
            }
        }

        /// <summary>
        /// 绘制背景
        /// </summary>
        /// <param name="g"></param>
        /// <param name="iBulge"></param>
        /// <param name="rt"></param>
        private void DrawBackround(Graphics g, int iBulge, Rectangle rt)
        {
            // Fills the body below a tab of height _bulgeHeight, plus a centred tab inset by
            // Width/iBulge on each side; with Width 60 and iBulge 3 the tab starts 20 px in and is
            // 60 - 20*2 = 20 px wide (integer division).
            Rectangle rect = rt;
            using (Brush brush = new SolidBrush(_demo._colorCellBackground))
            {
                g.FillRectangle(brush, rect.Left, rect.Top + _demo._bulgeHeight, rect.Width, rect.Height - _demo._bulgeHeight);
                g.FillRectangle(brush, rect.Left + rect.Width / iBulge, rect.Top, rect.Width - rect.Width / iBulge * 2, _demo._bulgeHeight);
            }
        }

        /// <summary>
        /// 绘制边界线的3D效果
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rt"></param>
        /// <param name="iBulge"></param>
        protected void DrawBattery3DLine(Graphics g, Rectangle rt, int iBulge)
        {
            Rectangle rect = rt;
            // Traces the same outline as DrawBackround: body corners at tab height and bottom, and
            // p1–p4 as the tab's corners.
            Point pointTopLeft = new Point(rect.Left, rect.Top + _demo._bulgeHeight);
            Point pointTopRight = new Point(rect.Right, rect.Top + _demo._bulgeHeight);

            Point pointBottomRight = new Point(rect.Right, rect.Bottom);
            Point pointBottomLeft = new Point(rect.Left, rect.Bottom);

            Point p1 = new Point(rect.Left + rect.Width / iBulge, rect.Top);
            Point p2 = new Point(rect.Right - rect.Width / iBulge, rect.Top);
            Point p3 = new Point(rect.Right - rect.Width / iBulge, rect.Top + _demo._bulgeHeight);
            Point p4 = new Point(rect.Left + rect.Width / iBulge, rect.Top + _demo._bulgeHeight);

            Color pen1Color = _demo._color3DHilight;
            Color pen2Color = _demo._color3DHilight;

            // Highlight goes on the left and upper edges and shadow on the right and lower edges,
            // giving a raised look.
            pen1Color = _demo._color3DHilight;
            pen2Color = _demo._color3DShadow;

            // hilight
            using (Pen pen1 = new Pen(pen1Color, 1))
            {
                // The highlight pen draws the body's left side, the body top on either side of the
                // tab, and the tab's left side and top.
                g.DrawLine(pen1, pointTopLeft, pointBottomLeft);
                g.DrawLine(pen1, pointTopLeft, p4);
                g.DrawLine(pen1, p4, p1);
                g.DrawLine(pen1, p1, p2);
                g.DrawLine(pen1, p3, pointTopRight);
            }

            // shadow
            using (Pen pen2 = new Pen(pen2Color, 1))
            {
                // The shadow pen draws the tab's right side, the body's right side and the bottom.
                g.DrawLine(pen2, p2, p3);
                g.DrawLine(pen2, pointTopRight, pointBottomRight);
                g.DrawLine(pen2, pointBottomRight, pointBottomLeft);
            }
        }


        /// <summary>
        /// 绘制文字
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rt"></param>
        private void DrawText(Graphics g, Rectangle rt)
        {
            // text is the main label; testid stays empty unless a node channel is attached, which
            // hides the second line.
            string text = string.Empty;
            string testid = string.Empty;
            if (_nodeChl != null)
            {
                if (_aux.MapAuxChlID != 0)
                {
                    // Enum values at or after AGINGCABINET label a mapped auxiliary cell with the
                    // node's TypeID, others with the map auxiliary ID, both after the channel type
                    // text.
                    if (_demo.DevTypee >= Common.DevType.EnumDevType.AGINGCABINET)
                    {
                        text = string.Format("{0}{1}", Common.ChlType.Text(_nodeChl.ChannelType), _nodeChl.TypeID);
                    }
                    else
                    {
                        text = string.Format("{0}{1}", Common.ChlType.Text(_nodeChl.ChannelType), _aux.MapAuxChlID);
                    }
                    testid = _nodeChl.RealChlIDStr;
                }
                else
                {
                    // Main cells read "unit-channel", e.g. unit 2, channel 5 gives "2-5".
                    text = string.Format("{0}-{1}", _aux.MapUnitID, _aux.MapChlID);
                    testid = _nodeChl.RealChlIDStr;
                }
            }
            else
            {
                if (_aux.MapAuxChlID != 0)
                {
                    // An unmapped auxiliary cell shows only its number.
                    text = _aux.MapAuxChlID.ToString();
                }
                else
                {
                    text = string.Format("{0}-{1}", _aux.MapUnitID, _aux.MapChlID);
                }
            }

            Rectangle rect = rt;

            Font font = _demo._mainFont;
            // Main cells put the label 15 px below the top in the main font; auxiliary cells use 5
            // px and the auxiliary font.
            int iTop = 15;
            if (_aux.MapAuxChlID != 0)
            {
                font = _demo._auxFont;
                iTop = 5;
            }
            Rectangle textrt;
            // For AGINGCABINET and later types the label box spans the height minus 20; otherwise
            // it is a fixed 40 px tall.
            if (_demo.DevTypee >= Common.DevType.EnumDevType.AGINGCABINET)
            {
                textrt = new Rectangle(rect.X, rect.Y + iTop, rect.Width, rect.Height - 20);
            }
            else
            {
                textrt = new Rectangle(rect.X, rect.Y + iTop, rect.Width, 40);
            }
            // Widens the box by 2 px on each side and trims 2 px from top and bottom.
            textrt.Inflate(2, -2);
            g.DrawString(text, font, _demo._brushText, textrt, _demo._stringFormatCenter);
            if (!string.IsNullOrWhiteSpace(testid))
            {
                // The second line sits in a 20 px band ending iTop above the bottom, inset 2 px.
                Rectangle testiddrt = new Rectangle(rect.X, rect.Bottom - 20 - iTop, rect.Width, 20);
                testiddrt.Inflate(-2, -2);
                g.DrawString(testid, font, _demo._brushText, testiddrt, _demo._stringFormatCenter);
            }
        }
        #endregion

    }
}
