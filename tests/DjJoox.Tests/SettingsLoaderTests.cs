/*
 * Checks that the two loaders turn stored option rows into fields: flags come back as the strings
 * "True" or "False" and numbers as ints. Each test first changes rows in the reset tables, so most
 * asserted values come from those edits.
 */
using Xunit;

namespace DjJoox.Tests
{
    /// <summary>The loaders read the UserOptions and ScreenElements rows through the SqlClient stand-in.</summary>
    [Collection("db")]
    public class SettingsLoaderTests
    {
        public SettingsLoaderTests() { Db.Reset(); }

        [Fact]
        public void GetUserOptionsReadsFlagsAndNumbers()
        {
            Db.Exec("update UserOptions set OptionFlag = true where OptionNumber = 7");
            Db.Exec("update UserOptions set OptionFlag = false where OptionNumber = 8");
            Db.Exec("update UserOptions set OptionValue = 12 where OptionNumber = 9");
            Db.Exec("update UserOptions set OptionValue = 33 where OptionNumber = 19");

            var options = new GetUserOptions();
            options.GetOptions();
            // Options 7, 8, 9 and 19, set above, land in the four fields asserted below, in that
            // order.
            options.GetAdditionalUserOptions();

            Assert.Equal("True", options.strAllowDuplicateSongsInQueue);
            Assert.Equal("False", options.strSavePlaycountHistory);
            Assert.Equal(12, options.intMaximumNumberOfSongsInQueue);
            Assert.Equal(33, options.intNumberOfMostPopularSongs);
        }

        [Fact]
        public void GetScreenElementsReadsFlags()
        {
            Db.Exec("update ScreenElements set OptionFlag = false where OptionNumber = 2");

            var elements = new GetScreenElements();
            elements.GetElements();

            Assert.Equal("False", elements.strShowOptionsButton);
            // Only element 2 was switched off, so the queue button keeps the True left by the
            // reset.
            Assert.Equal("True", elements.strShowQueueButton);
        }
    }
}
