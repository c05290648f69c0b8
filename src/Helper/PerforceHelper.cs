using Perforce.P4;
using System;
using Environment = Perforce.Model.Environment;

namespace Perforce.Helper
{
    /// <summary>
    /// Wraps one connection to the server, as the environment's user and workspace.
    /// </summary>
    public class PerforceHelper
    {
        #region Private Members
        private Connection _connection;
        #endregion

        public PerforceHelper(Environment environment)
        {
            this._connection = new Connection(environment.ServerAddress, environment.User, environment.Workspace);
        }

        /// <summary>
        /// Raises P4HelperException when the server refuses the connection.
        /// </summary>
        public void Connect()
        {
            try
            {
                this._connection.Connect();
            }
            catch (P4Exception e)
            {
                throw new P4HelperException(e.Message);
            }
        }

        /// <summary>
        /// The file's metadata as the workspace (null: the environment's) sees it, from the shelf
        /// or not, at the revision (0: the head); null when there is none.
        /// </summary>
        public FileMetaData GetFileMetaData(String path, String workspace, Boolean shelved, Int32 revision)
        {
            return this._connection.GetFileMetaData(path, workspace, shelved, revision);
        }

        public Boolean IsFileShelved(String path)
        {
            Boolean result = false;

            if (this.GetFileMetaData(path, null, true, 0) != null)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Checks out the file, or every file under the folder.
        /// </summary>
        public void CheckoutFiles(String path)
        {
            this._connection.Edit(path);
        }

        /// <summary>
        /// Reverts the file, or every file under the folder.
        /// </summary>
        public void RevertFiles(String path)
        {
            this._connection.Revert(path);
        }
    }
}
