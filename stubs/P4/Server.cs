// Stand-in for the P4 server: an in-process server found by its address. What a real server would
// already hold (files, workspaces, other users' opens and shelves) is laid through its public calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Perforce.P4
{
    public class Server
    {
        private static readonly Dictionary<String, Server> _running = new Dictionary<String, Server>();
        // Depot path -> the file type of each revision, oldest first.
        private readonly Dictionary<String, List<FileType>> _files = new Dictionary<String, List<FileType>>();
        // Workspace -> its root and the depot folders that it maps.
        private readonly Dictionary<String, KeyValuePair<String, String[]>> _workspaces = new Dictionary<String, KeyValuePair<String, String[]>>();
        private readonly List<OpenFile> _opens = new List<OpenFile>();
        private readonly HashSet<String> _shelved = new HashSet<String>();

        private class OpenFile
        {
            public String User, Workspace, Path;
            public FileAction Action;
            public Boolean Locked;
        }

        public static Server Start(String address)
        {
            return _running[address] = new Server();
        }

        internal static Server Find(String address)
        {
            Server server;
            _running.TryGetValue(address, out server);
            return server;
        }

        /// <summary>
        /// Adds the file, or a new revision of it with the given type.
        /// </summary>
        public void AddFile(String depotPath, FileType type)
        {
            if (!_files.ContainsKey(depotPath)) _files[depotPath] = new List<FileType>();
            _files[depotPath].Add(type);
        }

        public void AddWorkspace(String name, String root, params String[] depotFolders)
        {
            _workspaces[name] = new KeyValuePair<String, String[]>(root, depotFolders);
        }

        public void Open(String user, String workspace, String depotPath, FileAction action, Boolean locked)
        {
            _opens.Add(new OpenFile { User = user, Workspace = workspace, Path = depotPath, Action = action, Locked = locked });
        }

        public void Shelve(String depotPath)
        {
            _shelved.Add(depotPath);
        }

        /// <summary>
        /// The file's metadata as the workspace sees it; null when there is no such file, revision
        /// or (when asked for) shelved file.
        /// </summary>
        internal FileMetaData GetMetaData(String user, String workspace, String depotPath, Boolean shelved, Int32 revision)
        {
            List<FileType> revisions;
            if (!_files.TryGetValue(depotPath, out revisions) || revision > revisions.Count || (shelved && !_shelved.Contains(depotPath)))
                return null;
            FileMetaData metadata = new FileMetaData { DepotPath = new DepotPath(depotPath), OtherActions = new List<FileAction>() };
            metadata.Type = revisions[(revision > 0 ? revision : revisions.Count) - 1];
            metadata.ClientPath = ClientPath(workspace, depotPath);
            metadata.IsMapped = metadata.ClientPath != null;
            foreach (OpenFile open in _opens.Where(o => o.Path == depotPath))
            {
                if (open.User == user && open.Workspace == workspace)
                {
                    metadata.Action = open.Action;
                }
                else
                {
                    metadata.OtherActions.Add(open.Action);
                    metadata.OtherLock |= open.Locked;
                }
            }
            return metadata;
        }

        /// <summary>
        /// Opens for edit every mapped file at or under the path that the workspace has not open.
        /// </summary>
        internal void Edit(String user, String workspace, String path)
        {
            foreach (String file in Under(path).Where(f => ClientPath(workspace, f) != null).ToList())
            {
                if (!_opens.Any(o => o.Path == file && o.Workspace == workspace))
                    Open(user, workspace, file, FileAction.Edit, false);
            }
        }

        internal void Revert(String user, String workspace, String path)
        {
            List<String> files = Under(path).ToList();
            _opens.RemoveAll(o => o.User == user && o.Workspace == workspace && files.Contains(o.Path));
        }

        private IEnumerable<String> Under(String path)
        {
            return _files.Keys.Where(f => f == path || f.StartsWith(path.TrimEnd('/') + "/"));
        }

        private String ClientPath(String workspace, String depotPath)
        {
            KeyValuePair<String, String[]> view;
            if (_workspaces.TryGetValue(workspace, out view))
            {
                foreach (String folder in view.Value)
                {
                    if (depotPath.StartsWith(folder.TrimEnd('/') + "/"))
                        return view.Key + depotPath.Substring(folder.TrimEnd('/').Length);
                }
            }
            return null;
        }
    }
}
