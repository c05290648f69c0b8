using System;
using Environment = Perforce.Model.Environment;

namespace Perforce.Helper
{
    /// <summary>
    /// Hands out the one helper, made from the environment that the program gives once.
    /// </summary>
    public class Utility
    {
        #region Private Members
        private static Environment _environment;
        private static PerforceHelper _perforceHelper;
        #endregion

        public static void SetEnvironment(Environment environment)
        {
            _environment = environment;
            _perforceHelper = null;
        }

        /// <summary>
        /// With connect set, the helper is connected before it is handed back.
        /// </summary>
        public static PerforceHelper GetPerforceHelper(Boolean connect)
        {
            if (_perforceHelper == null)
            {
                _perforceHelper = new PerforceHelper(_environment);
            }
            if (connect)
            {
                _perforceHelper.Connect();
            }
            return _perforceHelper;
        }
    }
}
