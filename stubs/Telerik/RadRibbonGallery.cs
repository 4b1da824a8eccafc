// Stand-in for the Telerik controls that this program uses, which no package registry serves.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.DragDrop")]

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// A gallery of entries: a ListBox whose item containers are RadGalleryItems.
    /// </summary>
    public class RadRibbonGallery : ListBox
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadGalleryItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadGalleryItem;
        }
    }

    /// <summary>
    /// The container of one entry of a RadRibbonGallery.
    /// </summary>
    public class RadGalleryItem : ListBoxItem
    {
    }
}
