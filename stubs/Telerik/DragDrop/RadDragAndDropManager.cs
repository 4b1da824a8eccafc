// Stand-in for the Telerik controls that this program uses, which no package registry serves.
using System;
using System.Windows;
using System.Windows.Input;

namespace Telerik.Windows.Controls.DragDrop
{
    /// <summary>
    /// Drag and drop on WPF's own: DropInfo is raised where a dragged element is dropped.
    /// </summary>
    public static class RadDragAndDropManager
    {
        public static readonly DependencyProperty AllowDragProperty = DependencyProperty.RegisterAttached(
            "AllowDrag", typeof(bool), typeof(RadDragAndDropManager), new PropertyMetadata(false));

        public static readonly DependencyProperty AllowDropProperty = DependencyProperty.RegisterAttached(
            "AllowDrop", typeof(bool), typeof(RadDragAndDropManager),
            new PropertyMetadata(false, (d, e) => ((UIElement)d).AllowDrop = (bool)e.NewValue));

        /// <summary>
        /// DropInfo is raised here only once per drag: when the dragged element is dropped on an
        /// element that allows drops, with the single completed status, and the drop is not first
        /// checked by any query step. Telerik's manager also raises DropInfo while the drag moves
        /// over targets, with other statuses.
        /// </summary>
        public static readonly RoutedEvent DropInfoEvent = EventManager.RegisterRoutedEvent(
            "DropInfo", RoutingStrategy.Bubble, typeof(EventHandler<DragDropEventArgs>), typeof(RadDragAndDropManager));

        private static FrameworkElement pressed;
        private static Point pressPoint;

        static RadDragAndDropManager()
        {
            var type = typeof(FrameworkElement);
            EventManager.RegisterClassHandler(type, UIElement.PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(OnPress));
            EventManager.RegisterClassHandler(type, UIElement.PreviewMouseLeftButtonUpEvent, new MouseButtonEventHandler((s, e) => pressed = null));
            EventManager.RegisterClassHandler(type, UIElement.PreviewMouseMoveEvent, new MouseEventHandler(OnMove));
            EventManager.RegisterClassHandler(type, UIElement.DropEvent, new DragEventHandler(OnDrop));
        }

        public static bool GetAllowDrag(DependencyObject element)
        {
            return (bool)element.GetValue(AllowDragProperty);
        }

        public static void SetAllowDrag(DependencyObject element, bool value)
        {
            element.SetValue(AllowDragProperty, value);
        }

        public static bool GetAllowDrop(DependencyObject element)
        {
            return (bool)element.GetValue(AllowDropProperty);
        }

        public static void SetAllowDrop(DependencyObject element, bool value)
        {
            element.SetValue(AllowDropProperty, value);
        }

        public static void AddDropInfoHandler(UIElement element, EventHandler<DragDropEventArgs> handler)
        {
            element.AddHandler(DropInfoEvent, handler);
        }

        // The press tunnels inward, so the innermost element that allows drags is kept.
        private static void OnPress(object sender, MouseButtonEventArgs e)
        {
            if (GetAllowDrag((FrameworkElement)sender))
            {
                pressed = (FrameworkElement)sender;
                pressPoint = e.GetPosition(pressed);
            }
        }

        private static void OnMove(object sender, MouseEventArgs e)
        {
            if (sender != pressed || e.LeftButton != MouseButtonState.Pressed)
                return;

            var offset = e.GetPosition(pressed) - pressPoint;
            if (Math.Abs(offset.X) < SystemParameters.MinimumHorizontalDragDistance
                && Math.Abs(offset.Y) < SystemParameters.MinimumVerticalDragDistance)
                return;

            pressed = null;
            System.Windows.DragDrop.DoDragDrop((FrameworkElement)sender, new DataObject(typeof(FrameworkElement), sender), DragDropEffects.Move);
        }

        // The innermost element that allows drops raises DropInfo and ends the drop.
        private static void OnDrop(object sender, DragEventArgs e)
        {
            var source = e.Data.GetData(typeof(FrameworkElement)) as FrameworkElement;
            if (source == null || !GetAllowDrop((FrameworkElement)sender))
                return;

            e.Handled = true;
            ((FrameworkElement)sender).RaiseEvent(new DragDropEventArgs(sender, new DragDropOptions
            {
                Status = DragStatus.DragDropComplete,
                Source = source,
                Destination = (FrameworkElement)sender
            }));
        }
    }
}
