using BRIRAZO.Utility;
using Xunit;

namespace FENVELOR.Tests
{
    public class StringVersionHelperTests
    {
        [Fact]
        public void LaterVersionGivesLargerNumber()
        {
            Assert.True(StringVersionHelper.StringToLong("1.2.10") > StringVersionHelper.StringToLong("1.2.9"));
        }
    }
}
