using Perforce.Model;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Perforce.Helper
{
    /// <summary>
    /// Builds a listing item's context menu: "Check Out", and for a file "Revert".
    /// </summary>
    public class ContextMenuHelper
    {
        public static ObservableCollection<FrameworkElement> GetContextMenu(ListingItem item)
        {
            ObservableCollection<FrameworkElement> result = new ObservableCollection<FrameworkElement>();

            result.Add(CreateMenuItem("Check Out", MetadataHelper.CanEdit(item), item, (helper, path) => helper.CheckoutFiles(path)));
            if (item is FileItem)
            {
                result.Add(CreateMenuItem("Revert", MetadataHelper.CanRevert(item as FileItem), item, (helper, path) => helper.RevertFiles(path)));
            }

            return result;
        }

        /// <summary>
        /// A click runs the action on the item's depot path, then refreshes the item and its menu.
        /// </summary>
        private static MenuItem CreateMenuItem(String header, Boolean enabled, ListingItem item, Action<PerforceHelper, String> action)
        {
            MenuItem menuItem = new MenuItem();
            menuItem.Header = header;
            menuItem.IsEnabled = enabled;
            menuItem.Click += (sender, e) =>
            {
                action(Utility.GetPerforceHelper(true), item.DepotPath);
                item.Refresh();
                item.RefreshContextMenu();
            };
            return menuItem;
        }
    }
}
