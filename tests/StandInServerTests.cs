using Perforce.Helper;
using Perforce.Model;
using Perforce.P4;
using System;
using Xunit;
using Environment = Perforce.Model.Environment;

// The helper that Utility hands out is one for the whole program, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Perforce.Tests
{
    /// <summary>
    /// Lays on the stand-in server what a real one would already hold, and hands the library an
    /// environment for alice in her workspace, which maps //depot/main only.
    /// </summary>
    public abstract class StandInServerTests
    {
        protected const String Free = "//depot/main/free.txt";
        protected const String Locked = "//depot/main/locked.txt";
        protected const String Exclusive = "//depot/main/exclusive.bin";
        protected const String ExclusiveFree = "//depot/main/exclusive-free.bin";
        protected const String Shared = "//depot/main/shared.txt";
        protected const String Unmapped = "//depot/other/unmapped.txt";
        protected readonly Server Server = Server.Start("localhost:1666");

        protected StandInServerTests()
        {
            foreach (String path in new[] { Free, Locked, Shared, Unmapped })
            {
                this.Server.AddFile(path, new FileType(FileTypeModifier.None));
            }
            this.Server.AddFile(Exclusive, new FileType(FileTypeModifier.ExclusiveOpen));
            this.Server.AddFile(ExclusiveFree, new FileType(FileTypeModifier.ExclusiveOpen));
            this.Server.AddWorkspace("alice-ws", "/home/alice/ws", "//depot/main");
            this.Server.AddWorkspace("bob-ws", "/home/bob/ws", "//depot/main", "//depot/other");
            this.Server.Open("bob", "bob-ws", Locked, FileAction.Edit, true);
            this.Server.Open("bob", "bob-ws", Exclusive, FileAction.Edit, false);
            this.Server.Open("bob", "bob-ws", Shared, FileAction.Edit, false);
            this.Server.Shelve(Shared);
            Utility.SetEnvironment(new Environment { ServerAddress = "localhost:1666", User = "alice", Workspace = "alice-ws" });
        }

        protected FileItem Item(String depotPath)
        {
            return new FileItem(Utility.GetPerforceHelper(true).GetFileMetaData(depotPath, null, false, 0));
        }
    }
}
