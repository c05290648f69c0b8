namespace Perforce.ViewModel
{
    public enum SELECTOR_TYPE
    {
        SERVER,
        WORKSPACE
    };

    /// <summary>
    /// The sidebar entry that the user is browsing: the server's depot or a workspace.
    /// </summary>
    public class SidebarSelector
    {
        #region Private Members
        private SELECTOR_TYPE _selectorType;
        #endregion

        public SELECTOR_TYPE SelectorType
        {
            get { return _selectorType; }
            set { _selectorType = value; }
        }
    }
}
