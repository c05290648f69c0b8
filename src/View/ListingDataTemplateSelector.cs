/*
 * Chooses between a folder row template and a file row template for listing entries.
 * SelectTemplate casts the item to ListingItem and returns FolderDataTemplate only when its Type
 * is FOLDER.
 */
using Perforce.Model;
using System.Windows;
using System.Windows.Controls;

namespace Perforce.View
{
    public class ListingDataTemplateSelector : DataTemplateSelector
    {
        #region Private Members
        private DataTemplate fileDataTemplate;
        private DataTemplate folderDataTemplate;
        #endregion

        #region Public Properties
        public DataTemplate FileDataTemplate
        {
            get { return fileDataTemplate; }
            set { fileDataTemplate = value; }
        }

        public DataTemplate FolderDataTemplate
        {
            get { return folderDataTemplate; }
            set { folderDataTemplate = value; }
        }
        #endregion

        #region Public Functions
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            ListingItem liItem = item as ListingItem;
            // Every type other than FOLDER falls to the file template, so any added
            // ListingItem.TYPE value renders as a file unless this branch is extended.
            if (liItem.Type.Equals(ListingItem.TYPE.FOLDER))
            {
                return FolderDataTemplate;
            }
            else
            {
                return FileDataTemplate;
            }
        }
        #endregion
    }
}
