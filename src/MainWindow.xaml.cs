/*
 * Lets the user reorder strings in a ribbon gallery by drag and drop: the window's data is ten
 * generated strings, and when a drop completes, the dragged item moves to the dropped-on item's
 * position or to the end.
 */
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.DragDrop;

namespace WpfApplication2
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            // ObservableCollection raises change notifications, so bound views redraw after items
            // are moved.
            this.DataContext = new System.Collections.ObjectModel.ObservableCollection<string>(Enumerable.Range(0, 10).Select(c => "Text" + c));
            
        }

        private void RadRibbonGallery_DropInfo(object sender, DragDropEventArgs e)
        {
            if (e.Options.Status == DragStatus.DragDropComplete)
            {
                if (e.Options.Destination is RadGalleryItem) // Drag on the Item
                {
                    var sampleItems = SampleGallery.ItemsSource as System.Collections.IList;

                    var destinationIndex = sampleItems.IndexOf(e.Options.Destination.DataContext);

                    // IndexOf returns -1 when the target's data isn't in the list, so the item
                    // goes first.
                    if (destinationIndex < 0)
                        destinationIndex = 0;

                    var item = e.Options.Source.DataContext;

                    // The index was taken before removal: dragging Text2 onto Text5 gives index 5,
                    // Text5 shifts to 4, so Text2 lands after it.
                    sampleItems.Remove(item);
                    sampleItems.Insert(destinationIndex, item);
                    
                }
                else  if (e.Options.Destination is RadRibbonGallery) // Drag in the empty space
                {
                    var sampleItems = SampleGallery.ItemsSource as System.Collections.IList;
                    var item = e.Options.Source.DataContext;

                    sampleItems.Remove(item);
                    // Dropping on empty space appends the item at the end.
                    sampleItems.Add(item);
                }
            }
        }
    }
}
