/*
 * Lets the user drag an unmapped channel node onto a free auxiliary slot in DevsGrid. A left press
 * on a channel grid records a start point; once the mouse moves past the system drag distance, the
 * view model's SelectListChl is sent through a modal drag-and-drop while GiveFeedback picks the
 * cursor. A drop on a MapChannelItemAux writes the channel id into that slot, marks it mapped and
 * flags the parent view model as edited. A single click in DevsGrid selects one item and clears
 * the rest.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WpfBTS.Controls;
using WpfBTS.Helper;
using WpfBTS.Models;
using WpfBTS.ViewModel;
using WpfCommon.Helpers;
using WpfCommon.Models;
using WpfControl.Controls;
using WpfControl.Utils;

namespace WpfBTS.View
{
    /// <summary>
    /// WinResetChlMapAux.xaml 的交互逻辑
    /// </summary>
    public partial class WinResetChlMapAux : WindowPopup
    {
        public bool IsDragMainChl { get; set; }

        public WinResetChlMapAux()
        {
            InitializeComponent();

            this.IsVisibleChanged += WinResetChlMapAux_IsVisibleChanged;
        }

        private void WinResetChlMapAux_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {

        }

        /// <summary>
        /// Set for the whole blocking DoDragDrop call so mouse moves during the drag cannot start a
        /// second one.
        /// </summary>
        protected bool m_IsDraging = false;
        /// <summary>
        /// Taken relative to the window, the same frame the move handler measures against.
        /// </summary>
        protected Point m_DragStartPoint;

        private void DevsGrid_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var item = ElementTreeUtil.FindVisualParent<MapChannelItemAux>((DependencyObject)e.OriginalSource, "");
            if (item == null) return;

            // Clears every item before selecting the clicked one, so at most one MapChannelItemAux
            // stays selected.
            if (e.ClickCount == 1)
            {
                var ls = DevsGrid.GetChildObjects<MapChannelItemAux>();
                if (ls?.Count == 0) return;
                ls.ForEach(chl => { chl.IsSelected = false; });
                item.IsSelected = true;
                
            }         
        }

        private void ChlGrid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            m_DragStartPoint = e.GetPosition(null);
        }

        private void ChlGrid_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            var vm = this.DataContext as WinResetChlMapAuxViewModel;
            if (vm == null) return;

            if (vm.SelectListChl == null) return;

            // Nodes that are already mapped cannot be dragged.
            if (vm.SelectListChl.IsMaped) return;

            if (e.LeftButton == MouseButtonState.Pressed && !m_IsDraging)
            {
                Point position = e.GetPosition(null);
                // With a horizontal threshold of 4, a 5 px move starts the drag, while 3 px on
                // both axes does not.
                if (Math.Abs(position.X - m_DragStartPoint.X) > SystemParameters.MinimumHorizontalDragDistance
                    || Math.Abs(position.Y - m_DragStartPoint.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    m_IsDraging = true;
                    var data = new DataObject(typeof(ResetChlMapNodeModel), vm.SelectListChl);
                    vm.IsDragMainChl = vm.SelectListChl.NodeMap.ChannelType == Common.ChlType.type.Main;
                    this.IsDragMainChl = vm.SelectListChl.NodeMap.ChannelType == Common.ChlType.type.Main;  //选择的节点是否是主载波

                    Grid grid = sender as Grid;
                    GiveFeedbackEventHandler giver = new GiveFeedbackEventHandler(WinResetChlMap_GiveFeedback);
                    // The feedback handler is attached only while DoDragDrop runs, because that
                    // call returns once the drag ends; the cursor and flag are reset afterwards.
                    grid.GiveFeedback += giver;
                    DragDrop.DoDragDrop(grid, data, DragDropEffects.All);
                    grid.GiveFeedback -= giver;

                    Mouse.SetCursor(Cursors.Arrow);
                    m_IsDraging = false;
                }
            }
        }

        private void WinResetChlMap_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // None means the target under the pointer refuses the drop; Handled stops WPF from
            // applying its default cursor over this one.
            if (e.Effects == DragDropEffects.None)
            {
                Mouse.SetCursor(BtsCursors.MapAuxNotAllowCur);
            }
            else
            {
                Mouse.SetCursor(BtsCursors.MapAuxAllowCur);
            }
            e.Handled = true;
        }

        private void DevsGrid_PreviewDrop(object sender, DragEventArgs e)
        {
            IDataObject data = e.Data;
            if (data.GetDataPresent(typeof(ResetChlMapNodeModel)))
            {
                ResetChlMapNodeModel dragChl = data.GetData(typeof(ResetChlMapNodeModel)) as ResetChlMapNodeModel;
                // Mapped nodes and main-carrier nodes are rejected, so only unmapped non-main
                // channels fill auxiliary slots.
                if (dragChl.IsMaped) return;

                var vm = this.DataContext as WinResetChlMapAuxViewModel;
                if (vm == null) return;

                //如果是主载波节点直接返回
                if (dragChl.NodeMap.ChannelType == Common.ChlType.type.Main) return;

                var item = ElementTreeUtil.FindVisualParent<MapChannelItemAux>((DependencyObject)e.OriginalSource, "");
                if (item == null) return;

                var tag = item.DataContext as MapAuxChlModel;
                if (tag == null) return;

                // The target slot must still be free and its main channel must already be mapped.
                if (tag.IsMaped) return;
                if (!tag.MainChl.MainIsMaped) return;//父通道未映射

                // A valid drop places the dragged channel on the slot, as DefaultMap does.
                tag.RealChl = dragChl.NodeMap.RealChlID;
                tag.IsMaped = true;
                // Marks the parent view model as edited.
                vm.ParentVM.Edited = true;
            }
        }
    }
}
