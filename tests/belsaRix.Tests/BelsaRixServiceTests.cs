extern alias wpf;

using belsaRix.Integration.Interfaces;
using wpf::belsaRix.Application.Services;
using Xunit;

namespace belsaRix.Tests
{
    public class BelsaRixServiceTests
    {
        [Fact]
        public void ActivationRefusesAnEmptyCodeAndReportsAServerThatIsDown()
        {
            StandInServer.Stop();
            try
            {
                Assert.Equal(ActivationResult.InvalidCode, new SerialLicenseService().Activate(""));
                Assert.Equal(ActivationResult.CouldNotConnectToServer, new SerialLicenseService().Activate("ABCD-1234"));
            }
            finally
            {
                // This runs in finally, so a failed assertion does not leave later tests without
                // the server.
                StandInServer.Start();
            }
        }
    }
}
