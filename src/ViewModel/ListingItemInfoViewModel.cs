using Perforce.Model;
using Perforce.P4;

namespace Perforce.ViewModel
{
    /// <summary>
    /// The info and actions shown for one file; the template selectors read its metadata.
    /// </summary>
    public class ListingItemInfoViewModel : ViewModelBase
    {
        #region Private Members
        private FileItem _item;
        #endregion

        public ListingItemInfoViewModel(FileItem item)
        {
            this._item = item;
        }

        public FileMetaData MetaData
        {
            get { return this._item.Metadata; }
        }
    }
}
