/*
 * Picks the info panel for a listing item from three templates: unmapped, checked out or
 * available. It uses the same mapping checks as the action selector but makes a coarser split. It
 * needs no helper or sidebar lookup and does not tell shelved or deleted files apart.
 */
using System.Windows;
using System.Windows.Controls;

using Perforce.P4;
using Perforce.ViewModel;

namespace Perforce.View
{
    public class ListingInfoTemplateSelector : DataTemplateSelector
    {
        #region Private Members
        private DataTemplate unmappedDataTemplate;
        private DataTemplate availableDataTemplate;
        private DataTemplate checkedOutDataTemplate;
        #endregion

        #region Public Properties
        public DataTemplate UnmappedDataTemplate
        {
            get { return unmappedDataTemplate; }
            set { unmappedDataTemplate = value; }
        }

        public DataTemplate AvailableDataTemplate
        {
            get { return availableDataTemplate; }
            set { availableDataTemplate = value; }
        }

        public DataTemplate CheckedOutDataTemplate
        {
            get { return checkedOutDataTemplate; }
            set { checkedOutDataTemplate = value; }
        }
        #endregion

        #region Public Functions
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // A missing selection shows the unmapped panel rather than an empty one.
            if (item == null)
            {
                return UnmappedDataTemplate;
            }

            ListingItemInfoViewModel info = item as ListingItemInfoViewModel;
            P4.FileMetaData metadata = info != null ? info.MetaData : null;
            if (info == null || !metadata.IsMapped)
            {
                return UnmappedDataTemplate;
            }

            // The file's own pending action is checked first. If it is None, a non-empty
            // OtherActions list still yields the checked-out panel, so AvailableDataTemplate
            // appears only when OtherActions is also null or empty.
            if (! metadata.Action.Equals(FileAction.None))
            {
                return CheckedOutDataTemplate;
            }
            else if (metadata.OtherActions != null && metadata.OtherActions.Count > 0)
            {
                return CheckedOutDataTemplate;
            }
            return AvailableDataTemplate;
        }
        #endregion
    }
}
