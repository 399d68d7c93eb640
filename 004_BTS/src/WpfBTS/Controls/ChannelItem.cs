/*
 * Draws one channel cell as a templated control that can be selected and carries an auxiliary
 * toggle. OnApplyTemplate looks up the named template elements and attaches the mouse and toggle
 * handlers. A mouse press on the main grid sets IsSelected, and the change callback raises the
 * bubbling Selected or Unselected event. Checking or unchecking the auxiliary hook on the item
 * under the mouse pushes the same state to every ChannelItem inside the enclosing DeviceUnit. Each
 * item then shows or collapses its own auxiliary panel in its own handler.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using WpfCommon.Helpers;
using WpfControl.Utils;

namespace WpfBTS.Controls
{
    /// <summary>
    /// 通道按钮
    /// </summary>
    [TemplatePart(Name = "PART_MainGrid", Type = typeof(Grid))]
    [TemplatePart(Name = "PART_Aux_Hook", Type = typeof(ToggleButton))]
    [TemplatePart(Name = "PART_Aux_Panel", Type = typeof(StackPanel))]
    public class ChannelItem : Control
    {
        // 大钩子控件
        private Grid PART_MainGrid;

        // 工步图标
        private TextBlock WorkIconTextBlock;

        // 辅助钩子
        private ToggleButton PART_Aux_Hook;

        // 辅助通道数量显示
        private StackPanel PART_Aux_Panel;

        #region "Selected"

        /// <summary>
        /// The default is false. WPF calls the change callback only when the value really changes,
        /// so setting true twice raises Selected only once.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected",
                                        typeof(bool),
                                        typeof(ChannelItem),
                                        new PropertyMetadata(false, OnIsSelectedChangedCallBack));

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// Sends a change to the virtual OnSelected or OnUnselected, chosen by the new value, so
        /// subclasses can hook either side.
        /// </summary>
        public static void OnIsSelectedChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)(e.NewValue))
            {
                ((ChannelItem)d).OnSelected(e.OldValue, e.NewValue);
            }
            else
            {
                ((ChannelItem)d).OnUnselected(e.OldValue, e.NewValue);
            }
        }

        #endregion

        #region "Row and Column"

        /// <summary>
        /// Zero-based, with no metadata, so it defaults to 0; ToString adds 1 for display.
        /// </summary>
        public static readonly DependencyProperty RowProperty =
            DependencyProperty.Register("Row",
                                        typeof(Int32),
                                        typeof(ChannelItem));

        public Int32 Row
        {
            get { return (Int32)GetValue(RowProperty); }
            set { SetValue(RowProperty, value); }
        }

        public static readonly DependencyProperty ColumnProperty =
            DependencyProperty.Register("Column",
                                        typeof(Int32),
                                        typeof(ChannelItem));

        public Int32 Column
        {
            get { return (Int32)GetValue(ColumnProperty); }
            set { SetValue(ColumnProperty, value); }
        }

        #endregion

        #region "Routed Events"

        public event RoutedPropertyChangedEventHandler<object> Selected
        {
            add { AddHandler(SelectedEvent, value); }
            remove { RemoveHandler(SelectedEvent, value); }
        }

        /// <summary>
        /// Bubbles, so an ancestor such as the DeviceUnit or a window can handle selection of any
        /// channel with one handler.
        /// </summary>
        public static readonly RoutedEvent SelectedEvent =
            EventManager.RegisterRoutedEvent("Selected", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Object>), typeof(ChannelItem));

        public event RoutedPropertyChangedEventHandler<object> Unselected
        {
            add { AddHandler(UnselectedEvent, value); }
            remove { RemoveHandler(UnselectedEvent, value); }
        }

        public static readonly RoutedEvent UnselectedEvent =
            EventManager.RegisterRoutedEvent("Unselected", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Object>), typeof(ChannelItem));

        /// <summary>
        /// The event arguments carry the old and new IsSelected values as boxed bools, for example
        /// false and true.
        /// </summary>
        public virtual void OnSelected(object oldValue, object newValue)
        {
            RoutedPropertyChangedEventArgs<Object> rvdevent = new RoutedPropertyChangedEventArgs<Object>(oldValue, newValue, ChannelItem.SelectedEvent);
            this.RaiseEvent(rvdevent);
        }

        public virtual void OnUnselected(object oldValue, object newValue)
        {
            RoutedPropertyChangedEventArgs<Object> rvdevent = new RoutedPropertyChangedEventArgs<Object>(oldValue, newValue, ChannelItem.UnselectedEvent);
            this.RaiseEvent(rvdevent);
        }

        #endregion

        #region "Override Methods"

        /// <summary>
        /// Makes WPF look up the default style and template keyed to ChannelItem, which must supply
        /// the named elements read in OnApplyTemplate.
        /// </summary>
        static ChannelItem()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ChannelItem), new FrameworkPropertyMetadata(typeof(ChannelItem)));
        }

        public override string ToString()
        {
            // Shows one-based coordinates, for example Row 0 and Column 2 give "1-3".
            return string.Format("{0}-{1}", Row + 1, Column + 1);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The elements are found by name in the visual tree. The handlers below are attached
            // without null checks, so the template must contain all four.
            PART_MainGrid = ElementTreeUtil.FindVisualChild<Grid>(this, "PART_MainGrid");
            // "workIcon" is not declared as a TemplatePart, but IsMouseDownWorkIcon relies on it
            // being found here.
            WorkIconTextBlock = ElementTreeUtil.FindVisualChild<TextBlock>(this, "workIcon");
            PART_Aux_Hook = ElementTreeUtil.FindVisualChild<ToggleButton>(this, "PART_Aux_Hook");
            PART_Aux_Panel = ElementTreeUtil.FindVisualChild<StackPanel>(this, "PART_Aux_Panel");

            // 注册事件
            PART_MainGrid.MouseDown += new MouseButtonEventHandler(PART_MainGrid_MouseDown);
            // Checked and Unchecked fire only when IsChecked changes, whether by a user click or
            // by SetAux_hookChecked.
            PART_Aux_Hook.Checked += new RoutedEventHandler(Aux_hook_Checked);
            PART_Aux_Hook.Unchecked += new RoutedEventHandler(Aux_hook_Unchecked);
        }

        /// <summary>
        /// Broadcasts the checked state first, then shows this item's auxiliary panel.
        /// </summary>
        private void Aux_hook_Checked(object sender, RoutedEventArgs e)
        {
            SetAllUnitChlAux_hookChecked(true);

            PART_Aux_Panel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Mirror of the checked handler: broadcasts the unchecked state and collapses the panel.
        /// </summary>
        private void Aux_hook_Unchecked(object sender, RoutedEventArgs e)
        {
            SetAllUnitChlAux_hookChecked(false);

            PART_Aux_Panel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 设置整个设备所有通道的辅助钩子
        /// </summary>
        /// <param name="bIsChecked"></param>
        private void SetAllUnitChlAux_hookChecked(bool bIsChecked)
        {
            // The mouse position is taken relative to this control. Other items set by the
            // broadcast receive Checked or Unchecked while the mouse lies outside them, so they
            // return here instead of broadcasting again. Only the item the user clicked spreads
            // the state.
            Point absPt = Mouse.GetPosition(this);
            if (absPt.X < 0 || absPt.X > this.RenderSize.Width || absPt.Y < 0 || absPt.Y > this.RenderSize.Height)
            {
                return;
            }

            // If no DeviceUnit ancestor is found, only this item's own toggle has changed.
            DeviceUnit devUnit = ControlsSearchHelper.GetParentObject<DeviceUnit>(this);
            if (devUnit != null)
            {
                // The list includes this item. Its hook already has the new value, so setting it
                // again raises no further event.
                List<ChannelItem> chlItemList = ControlsSearchHelper.GetChildObjects<ChannelItem>(devUnit);
                if (chlItemList != null && chlItemList.Count > 0)
                {
                    foreach (var chlItem in chlItemList)
                    {
                        chlItem.SetAux_hookChecked(bIsChecked);
                    }
                }
            }
        }

        /// <summary>
        /// Setting IsChecked raises Checked or Unchecked when the value changes, which shows or
        /// collapses this item's panel.
        /// </summary>
        public void SetAux_hookChecked(bool bIsChecked)
        {
            PART_Aux_Hook.IsChecked = bIsChecked;
        }

        #endregion

        #region "Private Methods"

        /// <summary>
        /// Ctrl with the left button toggles selection, which allows multi-select. Ctrl with any
        /// other button does nothing. Without Ctrl, any button only selects and never deselects;
        /// clearing other items is left to the caller.
        /// </summary>
        private void PART_MainGrid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Keyboard.Modifiers.HasFlag(ModifierKeys.Control))
            {
                if (e.ChangedButton == MouseButton.Left)
                {
                    IsSelected = !IsSelected;
                }
            }
            else
            {
                IsSelected = true;
            }
        }

        #endregion

        #region "Public Methods"

        /// <summary>
        /// 判断是否单击在工步图标上
        /// </summary>
        /// <returns></returns>
        public bool IsMouseDownWorkIcon()
        {
            // Hit-tests the mouse against the icon's render bounds, edges included. For a 16×16
            // icon, the point (16, 0) counts as on the icon and (16.5, 0) does not.
            Point absPt = Mouse.GetPosition(WorkIconTextBlock);
            if (absPt.X < 0 || absPt.X > WorkIconTextBlock.RenderSize.Width || absPt.Y < 0 || absPt.Y > WorkIconTextBlock.RenderSize.Height)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
