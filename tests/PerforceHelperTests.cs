/*
 * Checks the helper's shelf query, a check-out and revert round trip, and the exception from a
 * refused connection, against the server the base class seeds.
 */
using Perforce.Helper;
using Xunit;
using Environment = Perforce.Model.Environment;

namespace Perforce.Tests
{
    public class PerforceHelperTests : StandInServerTests
    {
        [Fact]
        public void IsFileShelved()
        {
            // The base class shelves Shared but not Free.
            Assert.True(Utility.GetPerforceHelper(true).IsFileShelved(Shared));
            Assert.False(Utility.GetPerforceHelper(true).IsFileShelved(Free));
        }

        [Fact]
        public void CheckOutThenRevertChangesCanRevert()
        {
            var item = this.Item(Free);

            Utility.GetPerforceHelper(true).CheckoutFiles(Free);
            item.Refresh();
            Assert.True(MetadataHelper.CanRevert(item));

            Utility.GetPerforceHelper(true).RevertFiles(Free);
            item.Refresh();
            Assert.False(MetadataHelper.CanRevert(item));
        }

        [Fact]
        public void RefusedConnectionRaisesP4HelperException()
        {
            // No server is registered at this address, and SetEnvironment drops the cached helper,
            // so the next call connects afresh and fails.
            Utility.SetEnvironment(new Environment { ServerAddress = "localhost:1999", User = "alice", Workspace = "alice-ws" });

            Assert.Throws<P4HelperException>(() => Utility.GetPerforceHelper(true));
        }
    }
}
