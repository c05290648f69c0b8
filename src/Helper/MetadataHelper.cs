/*
 * Static checks that decide whether a Perforce file or folder may be edited or reverted, and
 * whether a file has a pending action in this workspace. The path and ListingItem overloads of
 * CanEdit resolve their input, then hand it to the FileItem, FolderItem or FileMetaData overloads.
 * Every edit check for a file ends in the metadata overload.
 */
using System;
using Perforce.P4;
using Perforce.Model;
using Environment = Perforce.Model.Environment;

namespace Perforce.Helper
{
    public class MetadataHelper
    {
        #region Can edit methods

        public static bool CanEdit(String path)
        {
            Boolean result = false;

            if (!String.IsNullOrEmpty(path))
            { //we must update first before we display the item so we can update the status of the item.
                var helper = Utility.GetPerforceHelper(true);
                // The returned metadata may be null, which the metadata overload treats as not
                // editable.
                var metadata = helper.GetFileMetaData(path, null, false, 0);
                result = CanEdit(metadata);
            }

            return result;
        }

        public static bool CanEdit(ListingItem item)
        {
            // Any item that is not a FileItem goes to the folder overload.
            if (item is FileItem)
                return CanEdit(item as FileItem);

            return CanEdit(item as FolderItem);
        }

        public static bool CanEdit(FolderItem folder)
        {
            Boolean result = false;

            // Folders need only be mapped; no lock or open-state check applies to them.
            if (folder.IsMapped)
            {
                result = true;
            }

            return result;
        }

        public static bool CanEdit(FileItem file)
        {
            Boolean result = false;

            if (file.IsMapped)
            {
                result = CanEdit(file.Metadata);
            }

            return result;
        }

        public static bool CanEdit(FileMetaData metadata)
        {
            Boolean result = false;

            if (metadata != null && metadata.IsMapped)
            {
                Boolean exclusive = false;
                // For an exclusive-open file type, any action by another workspace blocks editing.
                // For example, OtherActions holding one entry sets exclusive and the result stays
                // false.
                if (metadata.Type.Modifiers.HasFlag(FileTypeModifier.ExclusiveOpen))
                {
                    //metadata->OtherActions can be a null pointer so we have to check that
                    if (metadata.OtherActions != null)
                    {
                        if (metadata.OtherActions.Count > 0)
                        {
                            exclusive = true;
                        }
                    }
                }
                // A lock held elsewhere blocks editing whatever the file type.
                if (!metadata.OtherLock && !exclusive)
                {
                    result = true;
                }
            }

            return result;
        }

        #endregion

        #region Other helper methods

        public static bool IsOpen(FileMetaData metadata)
        {
            // Metadata must be non-null, since Action is read directly.
            Boolean result = false;

            // Open means this workspace has a pending action on the file.
            if (!metadata.Action.Equals(FileAction.None))
            {
                result = true;
            }

            return result;
        }

        #endregion

        #region Can revert methods

        public static bool CanRevert(FileItem file)
        {
            Boolean result = false;

            if (file.IsMapped)
            {
                var metadata = file.Metadata;
                if (metadata != null)
                {
                    // Only edit, add and delete count as revertible here; any other action leaves
                    // the result false.
                    if (metadata.Action.Equals(FileAction.Edit) || metadata.Action.Equals(FileAction.Add) || metadata.Action.Equals(FileAction.Delete))
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        #endregion
    }
}
