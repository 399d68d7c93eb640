/*
 * Represents a channel in a map view, holding zero-based Row and Column coordinates and a
 * selection flag. A change of IsSelected runs the static callback, which calls the virtual
 * OnSelected or OnUnselected to raise a bubbling routed event. The control has no input handlers,
 * so selection changes only when a caller or binding sets IsSelected. Its routed events are
 * registered under MapChannelItem as owner, so handlers attached for ChannelItem's events of the
 * same name do not receive these.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using WpfControl.Utils;

namespace WpfBTS.Controls
{
    /// <summary>
    /// 地图通道
    /// </summary>
    public class MapChannelItem : UserControl
    {
        #region "Row and Column"

        /// <summary>
        /// Defaults to 0 because no metadata is given.
        /// </summary>
        public static readonly DependencyProperty RowProperty =
            DependencyProperty.Register("Row",
                                        typeof(Int32),
                                        typeof(MapChannelItem));

        public Int32 Row
        {
            get { return (Int32)GetValue(RowProperty); }
            set { SetValue(RowProperty, value); }
        }

        public static readonly DependencyProperty ColumnProperty =
            DependencyProperty.Register("Column",
                                        typeof(Int32),
                                        typeof(MapChannelItem));

        public Int32 Column
        {
            get { return (Int32)GetValue(ColumnProperty); }
            set { SetValue(ColumnProperty, value); }
        }

        #endregion

        #region "Selected"

        /// <summary>
        /// Defaults to false. The callback runs only on a real change, so repeated assignments of
        /// the same value raise nothing.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected",
                                        typeof(bool),
                                        typeof(MapChannelItem),
                                        new PropertyMetadata(false, OnIsSelectedChangedCallBack));

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// The new value picks the path: true goes to OnSelected and false to OnUnselected.
        /// </summary>
        public static void OnIsSelectedChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)(e.NewValue))
            {
                ((MapChannelItem)d).OnSelected(e.OldValue, e.NewValue);
            }
            else
            {
                ((MapChannelItem)d).OnUnselected(e.OldValue, e.NewValue);
            }
        }

        #endregion

        #region "Routed Events"

        public event RoutedPropertyChangedEventHandler<object> Selected
        {
            add { AddHandler(SelectedEvent, value); }
            remove { RemoveHandler(SelectedEvent, value); }
        }

        /// <summary>
        /// Bubbles, so an ancestor can handle the selection of any map channel with a single
        /// handler.
        /// </summary>
        public static readonly RoutedEvent SelectedEvent =
            EventManager.RegisterRoutedEvent("Selected", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Object>), typeof(MapChannelItem));

        public event RoutedPropertyChangedEventHandler<object> Unselected
        {
            add { AddHandler(UnselectedEvent, value); }
            remove { RemoveHandler(UnselectedEvent, value); }
        }

        public static readonly RoutedEvent UnselectedEvent =
            EventManager.RegisterRoutedEvent("Unselected", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Object>), typeof(MapChannelItem));

        /// <summary>
        /// Virtual, so a subclass can override it to react to selection. It raises the event with
        /// the boxed old and new values.
        /// </summary>
        public virtual void OnSelected(object oldValue, object newValue)
        {
            RoutedPropertyChangedEventArgs<Object> rvdevent = new RoutedPropertyChangedEventArgs<Object>(oldValue, newValue, MapChannelItem.SelectedEvent);
            this.RaiseEvent(rvdevent);
        }

        /// <summary>
        /// Raised when IsSelected goes from true to false.
        /// </summary>
        public virtual void OnUnselected(object oldValue, object newValue)
        {
            RoutedPropertyChangedEventArgs<Object> rvdevent = new RoutedPropertyChangedEventArgs<Object>(oldValue, newValue, MapChannelItem.UnselectedEvent);
            this.RaiseEvent(rvdevent);
        }

        #endregion

        #region "Override Methods"

        /// <summary>
        /// Points the default style lookup at a style keyed to MapChannelItem instead of the
        /// UserControl default.
        /// </summary>
        static MapChannelItem()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(MapChannelItem), new FrameworkPropertyMetadata(typeof(MapChannelItem)));
        }

        #endregion
    }
}
