// Stand-in for the Telerik controls that this program uses, which no package registry serves.
using System.Windows;

namespace Telerik.Windows.Controls.DragDrop
{
    /// <summary>
    /// The data of a DropInfo event.
    /// </summary>
    public class DragDropEventArgs : RoutedEventArgs
    {
        public DragDropEventArgs(object source, DragDropOptions options)
            : base(RadDragAndDropManager.DropInfoEvent, source)
        {
            this.Options = options;
        }

        public DragDropOptions Options { get; private set; }
    }

    /// <summary>
    /// The state of a drag.
    /// </summary>
    public class DragDropOptions
    {
        public DragStatus Status { get; set; }

        public FrameworkElement Source { get; set; }

        public FrameworkElement Destination { get; set; }
    }

    /// <summary>
    /// The stages of a drag.
    /// </summary>
    public enum DragStatus
    {
        DragDropComplete
    }
}
