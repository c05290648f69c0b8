/*
 * Checks how listing items compare, hash and print, and that RefreshSelected notifies bound views;
 * each test builds its items from the server seeded by the base class constructor.
 */
using Perforce.Model;
using Xunit;

namespace Perforce.Tests
{
    public class ListingItemTests : StandInServerTests
    {
        [Fact]
        public void EqualityOrderAndHashUseDepotPathElseClientPathElseLabelIgnoringCase()
        {
            FileItem free = this.Item(Free);
            FileItem upper = this.Item(Free);
            // The depot path differs only in case and the client path differs entirely, yet the
            // items still match, so the depot path decides when present.
            upper.DepotPath = Free.ToUpperInvariant();
            upper.ClientPath = "/elsewhere/free.txt";

            Assert.True(free.Equals(upper));
            Assert.Equal(0, free.CompareTo(upper));
            Assert.Equal(free.GetHashCode(), this.Item(Free).GetHashCode());
            Assert.Equal(free.GetHashCode(), upper.GetHashCode());
            Assert.True(free.CompareTo(this.Item(Locked)) < 0);
            Assert.False(free.Equals(this.Item(Locked)));

            // With no depot path the client path decides, and the differing labels are ignored.
            Assert.True(new FolderItem { ClientPath = "/ws/A", LabelText = "x" }.Equals(new FolderItem { ClientPath = "/ws/a", LabelText = "y" }));
            Assert.True(new FolderItem { ClientPath = "/ws/a" }.CompareTo(new FolderItem { ClientPath = "/ws/B" }) < 0);
            // With neither path the label decides, still ignoring case.
            Assert.True(new FolderItem { LabelText = "Main" }.Equals(new FolderItem { LabelText = "main" }));
            Assert.Equal("free.txt", free.ToString());
        }

        [Fact]
        public void RefreshSelectedRaisesPropertyChangedForIsSelected()
        {
            FileItem item = this.Item(Free);
            string changed = null;
            item.PropertyChanged += (sender, e) => changed = e.PropertyName;

            item.RefreshSelected();

            Assert.Equal("IsSelected", changed);
        }
    }
}
