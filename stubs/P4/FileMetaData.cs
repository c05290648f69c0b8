// Stand-in for the P4 client library: the metadata types that the project reads.
using System;
using System.Collections.Generic;

namespace Perforce.P4
{
    /// <summary>
    /// A file as one workspace sees it: mapped or not, its type, this workspace's action and the
    /// actions and lock of the others.
    /// </summary>
    public class FileMetaData
    {
        public DepotPath DepotPath { get; set; }
        public String ClientPath { get; set; }
        public Boolean IsMapped { get; set; }
        public FileType Type { get; set; }
        public FileAction Action { get; set; }
        public List<FileAction> OtherActions { get; set; }
        public Boolean OtherLock { get; set; }
    }

    public class DepotPath
    {
        public DepotPath(String path) { this.Path = path; }
        public String Path { get; private set; }
    }

    public class FileType
    {
        public FileType(FileTypeModifier modifiers) { this.Modifiers = modifiers; }
        public FileTypeModifier Modifiers { get; private set; }
    }

    [Flags]
    public enum FileTypeModifier
    {
        None = 0,
        ExclusiveOpen = 1
    }

    public enum FileAction
    {
        None,
        Add,
        Edit,
        Delete
    }

    /// <summary>
    /// Outcome of a submit; the project only carries it.
    /// </summary>
    public class SubmitResults
    {
    }

    /// <summary>
    /// Raised when the server refuses a request.
    /// </summary>
    public class P4Exception : Exception
    {
        public P4Exception(String message) : base(message) { }
    }
}
