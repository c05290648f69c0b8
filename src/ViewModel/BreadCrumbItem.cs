/*
 * Holds one step of a breadcrumb trail: its display label, the path it leads to, and whether that
 * path is a folder.
 */
#region Reference


#endregion

namespace Perforce.ViewModel
{
    public class BreadCrumbItem
    {
        #region Private Members

        private string _label;
        private string _path;
        private bool _isFolder;

        #endregion

        #region Public Properties

        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

        /// <summary>
        /// None of these setters raise change notifications, so a bound view shows only the values
        /// it read.
        /// </summary>
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        public bool IsFolder
        {
            get { return _isFolder; }
            set { _isFolder = value; }
        }

        #endregion
    }
}
