using System;

namespace Perforce.Model
{
    /// <summary>
    /// The connection environment: the server address, user and workspace that P4PORT, P4USER and
    /// P4CLIENT hold.
    /// </summary>
    public class Environment
    {
        #region Private Members
        private String _serverAddress;
        private String _user;
        private String _workspace;
        #endregion

        #region Public Properties
        public String ServerAddress
        {
            get { return _serverAddress; }
            set { _serverAddress = value; }
        }

        public String User
        {
            get { return _user; }
            set { _user = value; }
        }

        public String Workspace
        {
            get { return _workspace; }
            set { _workspace = value; }
        }
        #endregion
    }
}
