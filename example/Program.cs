/*
 * Seeds an in-process server with files, workspaces and bob's opens, points the library at alice
 * in alice-ws, prints what she may do with each file, runs a check-out and revert round trip on
 * readme.txt, then shows the error from an address with no server.
 */
using Perforce.Helper;
using Perforce.Model;
using Perforce.P4;
using System;
using System.Collections.Generic;
using Environment = Perforce.Model.Environment;

namespace Perforce.Example
{
    /// <summary>
    /// Does the host's part: starts the stand-in server with what a real one would hold, hands the
    /// library alice's environment, and prints what she may do with each file.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            String[] paths = { "//depot/main/readme.txt", "//depot/main/art.psd", "//depot/main/build.xml", "//depot/docs/guide.txt" };
            Server server = Server.Start("localhost:1666");
            foreach (String path in paths)
            {
                server.AddFile(path, new FileType(path.EndsWith(".psd") ? FileTypeModifier.ExclusiveOpen : FileTypeModifier.None));
            }
            // alice-ws maps only //depot/main, so guide.txt has no client path for alice and shows
            // as unmapped.
            server.AddWorkspace("alice-ws", "/home/alice/ws", "//depot/main");
            server.AddWorkspace("bob-ws", "/home/bob/ws", "//depot/main", "//depot/docs");
            server.Open("bob", "bob-ws", "//depot/main/art.psd", FileAction.Edit, false);
            // The lock here, and the exclusive type with bob's open above, are what alice's
            // metadata reports as OtherLock and OtherActions.
            server.Open("bob", "bob-ws", "//depot/main/build.xml", FileAction.Edit, true);
            server.Shelve("//depot/main/build.xml");
            // Clears any cached helper, so the next GetPerforceHelper call builds one for this
            // address, user and workspace.
            Utility.SetEnvironment(new Environment { ServerAddress = "localhost:1666", User = "alice", Workspace = "alice-ws" });

            PerforceHelper helper = Utility.GetPerforceHelper(true);
            List<ListingItem> listing = new List<ListingItem> { new FolderItem { DepotPath = "//depot/main/assets", LabelText = "assets", IsMapped = true } };
            foreach (String path in paths)
            {
                // A null workspace means alice-ws and revision 0 means the head; FileItem reads
                // the metadata at once, so each path must exist on the server.
                FileItem item = new FileItem(helper.GetFileMetaData(path, null, false, 0));
                listing.Add(item);
                Console.WriteLine("{0}: CanEdit={1} CanRevert={2} IsOpen={3} IsFileShelved={4}", item, MetadataHelper.CanEdit(item),
                    MetadataHelper.CanRevert(item), MetadataHelper.IsOpen(item.Metadata), helper.IsFileShelved(path));
            }
            listing.Sort();
            Console.WriteLine("Sorted: " + String.Join(", ", listing));

            FileItem readme = (FileItem)listing.Find(item => item.LabelText == "readme.txt");
            helper.CheckoutFiles(readme.DepotPath);
            // Check-out changes only the server, so Refresh rereads the metadata before CanRevert
            // is asked again.
            readme.Refresh();
            Console.WriteLine("After check-out of {0}: CanRevert={1}", readme, MetadataHelper.CanRevert(readme));
            helper.RevertFiles(readme.DepotPath);
            readme.Refresh();
            Console.WriteLine("After revert of {0}: CanRevert={1}", readme, MetadataHelper.CanRevert(readme));

            // No server was started at this address, so the new helper's Connect turns the
            // P4Exception into a P4HelperException with the same message.
            Utility.SetEnvironment(new Environment { ServerAddress = "localhost:1667", User = "alice", Workspace = "alice-ws" });
            try
            {
                Utility.GetPerforceHelper(true);
            }
            catch (P4HelperException e)
            {
                Console.WriteLine("localhost:1667: " + e.Message);
            }
        }
    }
}
