/*
 * Picks which action panel a WPF listing shows for the selected item, choosing among the seven
 * template properties set on this selector. SelectTemplate follows a fixed decision order. It
 * first handles a missing item, then unmapped or non-view-model items, which are split by the
 * current sidebar selector. After that it checks the file's own pending action, testing deletes
 * ahead of a shelf lookup made through the Perforce helper.
 */
using System.Windows;
using System.Windows.Controls;

using Perforce.Helper;
using Perforce.Model;
using Perforce.P4;
using Perforce.ViewModel;

namespace Perforce.View
{
    public class ListingActionTemplateSelector : DataTemplateSelector
    {
        #region Private Members
        private DataTemplate noActionsDataTemplate;
        private DataTemplate unmappedServerDataTemplate;
        private DataTemplate unmappedWorkspaceDataTemplate;
        private DataTemplate availableDataTemplate;
        private DataTemplate checkedOutNotShelvedDataTemplate;
        private DataTemplate checkedOutShelvedDataTemplate;
        private DataTemplate trashDataTemplate;
        #endregion

        #region Public Properties
        public DataTemplate NoActionsDataTemplate
        {
            get { return noActionsDataTemplate; }
            set { noActionsDataTemplate = value; }
        }

        public DataTemplate UnmappedServerDataTemplate
        {
            get { return unmappedServerDataTemplate; }
            set { unmappedServerDataTemplate = value; }
        }

        public DataTemplate UnmappedWorkspaceDataTemplate
        {
            get { return unmappedWorkspaceDataTemplate; }
            set { unmappedWorkspaceDataTemplate = value; }
        }

        public DataTemplate AvailableDataTemplate
        {
            get { return availableDataTemplate; }
            set { availableDataTemplate = value; }
        }

        public DataTemplate CheckedOutNotShelvedDataTemplate
        {
            get { return checkedOutNotShelvedDataTemplate; }
            set { checkedOutNotShelvedDataTemplate = value; }
        }

        public DataTemplate CheckedOutShelvedDataTemplate
        {
            get { return checkedOutShelvedDataTemplate; }
            set { checkedOutShelvedDataTemplate = value; }
        }

        public DataTemplate TrashDataTemplate
        {
            get { return this.trashDataTemplate; }
            set { trashDataTemplate = value; }
        }
        #endregion

        #region Public Functions
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The helper is fetched on every call, before the null check, although only the shelf
            // lookup further down uses it.
            PerforceHelper p4Helper = Utility.GetPerforceHelper(true);

            if (item == null)
            {
                return NoActionsDataTemplate;
            }

            ListingItemInfoViewModel info = item as ListingItemInfoViewModel;
            P4.FileMetaData metadata = info != null ? info.MetaData : null;
            // The || short-circuits, so metadata is only read when info is non-null; an item that
            // is not a ListingItemInfoViewModel lands here just like an unmapped file.
            if (info == null || !metadata.IsMapped)
            {
                // The unmapped panel depends on where the user is browsing: SERVER and WORKSPACE
                // selectors each have their own template, and any other selector type gets no
                // actions.
                SidebarSelector selector = UIHelper.GetCurrentSelector();
                if (selector.SelectorType == SELECTOR_TYPE.SERVER) return UnmappedServerDataTemplate;
                else if (selector.SelectorType == SELECTOR_TYPE.WORKSPACE) return UnmappedWorkspaceDataTemplate;
                else return NoActionsDataTemplate;
            }

            // Any pending action other than None counts as checked out.
            if (!metadata.Action.Equals(FileAction.None))
            {
                // Deletes are tested before the shelf lookup, so a file marked for delete shows
                // the trash panel even if it also has a shelved copy, and IsFileShelved is not
                // called for it.
                if (metadata.Action.Equals(FileAction.Delete))
                {
                    return this.TrashDataTemplate;
                }
                else if (p4Helper.IsFileShelved(info.MetaData.DepotPath.Path))
                {
                    return CheckedOutShelvedDataTemplate;
                }
                return CheckedOutNotShelvedDataTemplate;
            }
            // Reached only for a mapped file whose own action is FileAction.None.
            return AvailableDataTemplate;
        }
        #endregion
    }
}
