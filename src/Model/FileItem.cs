using Perforce.Helper;
using Perforce.P4;
using System;

namespace Perforce.Model
{
    /// <summary>
    /// A listed file, filled from its metadata.
    /// </summary>
    public class FileItem : ListingItem
    {
        #region Private Members
        private String _depotPath;
        private String _clientPath;
        private Boolean _isMapped;
        private FileMetaData _metadata;
        #endregion

        public FileItem(FileMetaData metadata)
        {
            this.Metadata = metadata;
            this.LabelText = this.DepotPath.Substring(this.DepotPath.LastIndexOf('/') + 1);
        }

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
            get { return TYPE.FILE; }
        }

        /// <summary>
        /// The Segoe MDL2 Assets "Document" glyph.
        /// </summary>
        public override String Icon
        {
            get { return "\uE8A5"; }
        }

        /// <summary>
        /// Setting it also sets the paths and mapping that it gives.
        /// </summary>
        public FileMetaData Metadata
        {
            get { return _metadata; }
            set
            {
                _metadata = value;
                this.DepotPath = value.DepotPath.Path;
                this.ClientPath = value.ClientPath;
                this.IsMapped = value.IsMapped;
            }
        }
        #endregion

        /// <summary>
        /// Reads the metadata again through the helper, then tells bound views.
        /// </summary>
        public override void Refresh()
        {
            this.Metadata = Utility.GetPerforceHelper(true).GetFileMetaData(this.DepotPath, null, false, 0);
            base.Refresh();
        }
    }
}
