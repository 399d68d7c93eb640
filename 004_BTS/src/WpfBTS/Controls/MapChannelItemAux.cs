/*
 * Represents an auxiliary channel in the map view and holds only a selection flag. Changing
 * IsSelected runs the static callback, which calls the virtual OnSelected or OnUnselected to raise
 * a bubbling routed event. The control handles no input, so selection comes from code or a
 * binding. Its events are registered with this type as owner, separate from MapChannelItem's.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace WpfBTS.Controls
{
    /// <summary>
    /// 地图辅助通道
    /// </summary>
    public class MapChannelItemAux : UserControl
    {
        #region "Selected"

        /// <summary>
        /// Defaults to false, and the callback fires only when the value actually changes.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected",
                                        typeof(bool),
                                        typeof(MapChannelItemAux),
                                        new PropertyMetadata(false, OnIsSelectedChangedCallBack));

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// True routes to OnSelected and false routes to OnUnselected.
        /// </summary>
        public static void OnIsSelectedChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)(e.NewValue))
            {
                ((MapChannelItemAux)d).OnSelected(e.OldValue, e.NewValue);
            }
            else
            {
                ((MapChannelItemAux)d).OnUnselected(e.OldValue, e.NewValue);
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
        /// Bubbles, so a container can observe selection of auxiliary channels from above.
        /// </summary>
        public static readonly RoutedEvent SelectedEvent =
            EventManager.RegisterRoutedEvent("Selected", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Object>), typeof(MapChannelItemAux));

        public event RoutedPropertyChangedEventHandler<object> Unselected
        {
            add { AddHandler(UnselectedEvent, value); }
            remove { RemoveHandler(UnselectedEvent, value); }
        }

        public static readonly RoutedEvent UnselectedEvent =
            EventManager.RegisterRoutedEvent("Unselected", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Object>), typeof(MapChannelItemAux));

        /// <summary>
        /// Virtual hook raising Selected with the boxed old and new values.
        /// </summary>
        public virtual void OnSelected(object oldValue, object newValue)
        {
            RoutedPropertyChangedEventArgs<Object> rvdevent = new RoutedPropertyChangedEventArgs<Object>(oldValue, newValue, MapChannelItemAux.SelectedEvent);
            this.RaiseEvent(rvdevent);
        }

        public virtual void OnUnselected(object oldValue, object newValue)
        {
            RoutedPropertyChangedEventArgs<Object> rvdevent = new RoutedPropertyChangedEventArgs<Object>(oldValue, newValue, MapChannelItemAux.UnselectedEvent);
            this.RaiseEvent(rvdevent);
        }

        #endregion

        #region "Override Methods"

        /// <summary>
        /// Makes WPF use a style keyed to MapChannelItemAux as this control's default.
        /// </summary>
        static MapChannelItemAux()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(MapChannelItemAux), new FrameworkPropertyMetadata(typeof(MapChannelItemAux)));
        }

        #endregion
    }
}
