/*
 * Tests that VersionChecker.Compare returns true only when its second version string is newer than
 * its first.
 */
using ArgTrack.Features.Application.About;
using Xunit;

namespace ArgTrack.Tests
{
    public class VersionCheckerTests
    {
        [Fact]
        public void OnlyANewerLatestVersionIsReported()
        {
            var checker = new VersionChecker();

            // Because 10 beats 3, the parts are compared as numbers, not as text.
            Assert.True(checker.Compare("1.2.3.4", "1.2.10.0"));
            Assert.False(checker.Compare("1.2.3.4", "1.2.3.4"));
            Assert.False(checker.Compare("2.0.0.0", "1.99.99.99"));
        }
    }
}
