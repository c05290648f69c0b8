/*
 * Defines the abstract base for entries in a depot or client listing, plus a plain record of a
 * path's file count and total size. Subclasses supply the depot path, client path, mapping flag,
 * folder or file kind and icon. The base holds display state (label, selection, ignored flag,
 * column) and builds the context menu on demand. Identity, hashing and ordering all key on the
 * first non-null of DepotPath, ClientPath and LabelText, compared without regard to case. The
 * setters here raise no change notification, so callers use the Refresh methods to update bound
 * views.
 */
using Perforce.Helper;
using Perforce.View;
using Perforce.ViewModel;
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace Perforce.Model
{
    public abstract class ListingItem : ViewModelBase, IEquatable<ListingItem>, IComparable<ListingItem>
    {
        #region Private Members
        private String _labelText;
        private Boolean _isSelected;
        private Boolean _isIgnored = false;
        private ColumnDisplay _columnContext;
        #endregion

        #region Public Enumerations
        public enum TYPE
        {
            FOLDER,
            FILE
        };
        #endregion

        #region Public Fields

        public abstract String DepotPath { get; set; }

        public abstract String ClientPath { get; set; }

        public abstract Boolean IsMapped { get; set; }

        public abstract TYPE Type { get; }

        public abstract String Icon { get; }

        public String LabelText
        {
            get
            {
                return _labelText;
            }
            set { _labelText = value; }
        }

        /// <summary>
        /// The setter raises no change notification, so call RefreshSelected afterwards to make
        /// bound views read the new value again.
        /// </summary>
        public Boolean IsSelected
        {
            get
            {
                return _isSelected;
            }
            set { _isSelected = value; }
        }

        public void RefreshSelected()
        {
            this.OnPropertyChanged("IsSelected");
        }

        public Boolean IsIgnored
        {
            get { return _isIgnored; }
            set { _isIgnored = value; }
        }

        public ColumnDisplay ColumnContext
        {
            get
            {
                return _columnContext;
            }
            set { _columnContext = value; }
        }

        public void RefreshContextMenu()
        {
            this.OnPropertyChanged("ItemContextMenu");
        }

        /// <summary>
        /// ContextMenuHelper builds this afresh on every read, so the menu follows the item's
        /// current state; RefreshContextMenu makes bindings read it again.
        /// </summary>
        public ObservableCollection<FrameworkElement> ItemContextMenu
        {
            get
            {
                return ContextMenuHelper.GetContextMenu(this);
            }
        }
        #endregion

        /// <summary>
        /// Hashes the same key Equals uses, ignoring case as Equals does, so "//A" and "//a" hash
        /// alike.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.DepotPath != null)
            {
                return StringComparer.CurrentCultureIgnoreCase.GetHashCode(this.DepotPath);
            }
            else if (this.ClientPath != null)
            {
                return StringComparer.CurrentCultureIgnoreCase.GetHashCode(this.ClientPath);
            }
            return StringComparer.CurrentCultureIgnoreCase.GetHashCode(this.LabelText);
        }

        public virtual void Refresh()
        {
            // An empty property name tells WPF bindings that every property of the item has
            // changed.
            this.OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// The key is chosen from this item alone: the first non-null of DepotPath, ClientPath and
        /// LabelText. The same property of obj is then compared, ignoring case in the current
        /// culture, and a null obj gives false. Example: DepotPath "//Depot/A" against "//depot/a"
        /// is equal.
        /// </summary>
        public bool Equals(ListingItem obj)
        {
            Boolean retVal = false;
                if (obj != null)
                {
                    if (this.DepotPath != null)
                    {
                        retVal = this.DepotPath.Equals(obj.DepotPath, StringComparison.CurrentCultureIgnoreCase);
                    }else if (this.ClientPath != null)
                    {
                        retVal = this.ClientPath.Equals(obj.ClientPath, StringComparison.CurrentCultureIgnoreCase);
                    }
                    else
                    {
                        retVal = this.LabelText.Equals(obj.LabelText, StringComparison.CurrentCultureIgnoreCase);
                    }
            }
            return retVal;
        }

        /// <summary>
        /// Uses the same key order as Equals, but lowercases both sides with invariant rules before
        /// comparing them. For example, "//depot/B" against "//depot/a" compares "//depot/b" with
        /// "//depot/a", gives a positive result, and so sorts after it.
        /// </summary>
        public int CompareTo(ListingItem obj)
        {
            int retVal = 0;

            if (this.DepotPath != null)
            {
                retVal = this.DepotPath.ToLowerInvariant().CompareTo(obj.DepotPath.ToLowerInvariant());
            }else if (this.ClientPath != null)
            {
                retVal = this.ClientPath.ToLowerInvariant().CompareTo(obj.ClientPath.ToLowerInvariant());
            }else
            {
                retVal = this.LabelText.ToLowerInvariant().CompareTo(obj.LabelText.ToLowerInvariant());
            }

            return retVal;
        }

        public override string ToString()
        {
            return this.LabelText;
        }

    }

    /// <summary>
    /// Holds a path's file count and total size; FileSize is a long, so totals beyond the int range
    /// still fit.
    /// </summary>
    public class SizeData
    {
        public SizeData()
        {
        }

        public string Path { get; set; }

        public int FileCount { get; set; }

        public long FileSize { get; set; }
    }
}
