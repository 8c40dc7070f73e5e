/*
 * Checks that NumberHelper.GetRound2 rounds to two places, with halves going away from zero for
 * both signs.
 */
using Quavenor.Common;
using Xunit;

namespace Quavenor.Tests
{
    public class NumberHelperTests
    {
        [Fact]
        public void GetRound2_RoundsHalfAwayFromZero()
        {
            Assert.Equal(2.35m, NumberHelper.GetRound2(2.345m));
            Assert.Equal(-2.35m, NumberHelper.GetRound2(-2.345m));
        }
    }
}
