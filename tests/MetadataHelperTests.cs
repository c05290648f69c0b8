/*
 * Checks MetadataHelper's edit, revert and open rules against files whose state the base class
 * lays on the server: bob's opens and lock, the exclusive type, and alice-ws mapping only
 * //depot/main.
 */
using Perforce.Helper;
using Perforce.Model;
using Perforce.P4;
using System;
using Xunit;

namespace Perforce.Tests
{
    public class MetadataHelperTests : StandInServerTests
    {
        [Theory]
        [InlineData(Free, true)]
        [InlineData(Shared, true)]
        [InlineData(ExclusiveFree, true)]
        [InlineData(Exclusive, false)]
        [InlineData(Locked, false)]
        [InlineData(Unmapped, false)]
        [InlineData("//depot/main/missing.txt", false)] // null metadata
        public void CanEditPathFollowsTheMetadataRules(String path, Boolean expected)
        {
            // Exclusive and ExclusiveFree share a type and differ only in bob's open; Shared stays
            // editable though bob has it open and shelved.
            Assert.Equal(expected, MetadataHelper.CanEdit(path));
        }

        [Fact]
        public void CanEditListingItemPicksFolderOrFileRules()
        {
            // The two folders differ in path and IsMapped; the mapped one may be checked out.
            Assert.True(MetadataHelper.CanEdit((ListingItem)new FolderItem { DepotPath = "//depot/main", IsMapped = true }));
            Assert.False(MetadataHelper.CanEdit((ListingItem)new FolderItem { DepotPath = "//depot/other", IsMapped = false }));
            Assert.False(MetadataHelper.CanEdit((ListingItem)this.Item(Locked)));
        }

        [Theory]
        [InlineData(FileAction.Edit, true)]
        [InlineData(FileAction.Add, true)]
        [InlineData(FileAction.Delete, true)]
        [InlineData(FileAction.None, false)]
        public void CanRevertOnlyAPendingEditAddOrDelete(FileAction action, Boolean expected)
        {
            // Opens directly on alice's workspace, so the file's Action is exactly the inline
            // action; None counts as not open for revert.
            this.Server.Open("alice", "alice-ws", Free, action, false);

            Assert.Equal(expected, MetadataHelper.CanRevert(this.Item(Free)));
        }

        [Fact]
        public void IsOpenOnlyForThisWorkspacesAction()
        {
            Utility.GetPerforceHelper(true).CheckoutFiles(Free);

            Assert.True(MetadataHelper.IsOpen(this.Item(Free).Metadata));
            Assert.False(MetadataHelper.IsOpen(this.Item(Shared).Metadata));
        }
    }
}
