/*
 * Holds the transient state of one selection or drag during channel mapping: the cursor shown when
 * a drop is allowed and when it is not, where the mouse was pressed, which channel node is being
 * moved and which row it came from. Clear puts every field back to its empty state between
 * operations.
 */
using System.Windows.Forms;
using CommonCtrl;
using System.Drawing;

namespace BTS.ChlMap
{
    public class SelectMapInfo
    {
        public SelectMapInfo()
        {
        }

        /// <summary>
        /// 清除所有信息
        /// </summary>
        public void Clear()
        {
            // Only drops the cursor references; the Cursor objects themselves are not disposed
            // here.
            this._selectCursor = null;
            this._NoCursor = null;
            // An empty Point, meaning (0, 0), stands for no recorded press.
            this._MouseDownPoint = new Point();
            this._CurrentChlNode = null;
            // -1 matches the field's initial value and stands for no selected row.
            _rowIndex = -1;
        }

        private Cursor _selectCursor;
        /// <summary>
        /// 选中时的鼠标样式
        /// </summary>
        public Cursor SelectCursor
        {
            set
            {
                _selectCursor = value;
            }
            get
            {
                return _selectCursor;
            }
        }

        private Cursor _NoCursor;
        /// <summary>
        /// 没有选中时的鼠标样式
        /// </summary>
        public Cursor NoCursor
        {
            set
            {
                _NoCursor = value;
            }
            get
            {
                return _NoCursor;
            }
        }

        private Point _MouseDownPoint;
        /// <summary>
        /// 鼠标按下时的坐标点
        /// </summary>
        public Point MouseDownPoint
        {
            set
            {
                _MouseDownPoint = value;
            }
            get
            {
                return _MouseDownPoint;
            }
        }

        private MapNodeChl _CurrentChlNode;
        /// <summary>
        /// 当前选择的通道信息
        /// </summary>
        public MapNodeChl CurrentChlNode
        {
            set
            {
                _CurrentChlNode = value;
            }
            get
            {
                return _CurrentChlNode;
            }
        }

        /// <summary>
        /// -1 means no row is selected; any other value is stored as given, without a range check.
        /// </summary>
        private int _rowIndex=-1;
        /// <summary>
        /// 当前选择的行ID
        /// </summary>
        public int RowIndex
        {
            get { return _rowIndex; }
            set { _rowIndex = value; }
        }
    }
}
