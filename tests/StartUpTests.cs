/*
 * Starts the program from a host folder with no framework release registered, and expects exit
 * code 1 and the missing-framework message.
 */
using System.IO;
using Xunit;

namespace Setup.Tests
{
    public class StartUpTests
    {
        [Fact]
        public void ExitsWithOneWhenTheFrameworkReleaseIsMissing()
        {
            using (var host = new HostFolder(registerFramework: false))
            {
                Assert.Equal(1, host.Run());
                Assert.Contains("Net framework 4.6.1 not found.", host.Output);
            }
        }
    }
}
