/*
 * Checks that the home page shows the configured system name, on the shared running site.
 */
using Xunit;

namespace Project25175.Tests
{
    [Collection("site")]
    public class DefaultTests
    {
        [Fact]
        public void DefaultPageShowsTheSystemNameFromConfig()
        {
            Assert.Contains("教师订餐系统", new Browser().Get("/Default.aspx"));
        }
    }
}
