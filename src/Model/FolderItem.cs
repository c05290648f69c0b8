/*
 * Holds a folder's depot path, client path and mapping as plain settable values and reports itself
 * as a FOLDER. Unlike FileItem it has no metadata and no Refresh override, so whoever creates it
 * must set the paths and IsMapped directly.
 */
using System;

namespace Perforce.Model
{
    /// <summary>
    /// A listed depot or workspace folder.
    /// </summary>
    public class FolderItem : ListingItem
    {
        #region Private Members
        private String _depotPath;
        private String _clientPath;
        private Boolean _isMapped;
        #endregion

        #region Public Fields
        public override String DepotPath
        {
            get { return _depotPath; }
            set { _depotPath = value; }
        }

        public override String ClientPath
        {
            get { return _clientPath; }
            set { _clientPath = value; }
        }

        public override Boolean IsMapped
        {
            get { return _isMapped; }
            set { _isMapped = value; }
        }

        public override TYPE Type
        {
            get { return TYPE.FOLDER; }
        }

        /// <summary>
        /// The Segoe MDL2 Assets "Folder" glyph.
        /// </summary>
        public override String Icon
        {
            get { return "\uE8B7"; }
        }
        #endregion
    }
}
