// Stand-in for the P4 client library: a connection to the in-process stand-in server.
using System;

namespace Perforce.P4
{
    /// <summary>
    /// One user's connection, through one workspace, to the server at an address.
    /// </summary>
    public class Connection
    {
        private readonly String _address, _user, _workspace;
        private Server _server;

        public Connection(String address, String user, String workspace)
        {
            _address = address;
            _user = user;
            _workspace = workspace;
        }

        /// <summary>
        /// Throws P4Exception when no server answers at the address.
        /// </summary>
        public void Connect()
        {
            _server = Server.Find(_address);
            if (_server == null)
                throw new P4Exception("Connect to server failed: no server answers at " + _address);
        }

        /// <summary>
        /// The file's metadata, as the given workspace (null: this one) sees it, from the shelf or
        /// not, at the given revision (0: the head); null when there is none.
        /// </summary>
        public FileMetaData GetFileMetaData(String depotPath, String workspace, Boolean shelved, Int32 revision)
        {
            return _server.GetMetaData(_user, workspace ?? _workspace, depotPath, shelved, revision);
        }

        public void Edit(String path)
        {
            _server.Edit(_user, _workspace, path);
        }

        public void Revert(String path)
        {
            _server.Revert(_user, _workspace, path);
        }
    }
}
