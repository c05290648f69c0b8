using Perforce.ViewModel;

namespace Perforce.Helper
{
    /// <summary>
    /// Holds the sidebar selector that the user is browsing; the sidebar sets it.
    /// </summary>
    public class UIHelper
    {
        #region Private Members
        private static SidebarSelector _currentSelector;
        #endregion

        public static SidebarSelector GetCurrentSelector()
        {
            return _currentSelector;
        }

        public static void SetCurrentSelector(SidebarSelector selector)
        {
            _currentSelector = selector;
        }
    }
}
