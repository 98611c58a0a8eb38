extern alias wpf;

using System.Collections.Generic;
using System.Linq;
using belsaRix.Integration.Entities;
using belsaRix.Integration.Interfaces;
using belsaRix.Integration.Utilities;
using wpf::belsaRix.Application.Services;
using Xunit;

namespace belsaRix.Tests
{
    public class BelsaRixServiceTests
    {
        private readonly belsaRixService _service = new belsaRixService(new LoggerService(LoggerLevel.Error), new SerialLicenseService());

        public BelsaRixServiceTests()
        {
            StandInServer.Start();
        }

        [Fact]
        public void FindArtworkReturnsTheCoversForTheQuery()
        {
            var covers = _service.FindArtwork("Nora Lind Northern Lights").Select(a => a.Url.Substring(a.Url.LastIndexOf('/') + 1));

            Assert.Equal(new[] { "northern-lights.png", "northern-lights-alt.png" }, covers);
            Assert.Empty(_service.FindArtwork("Nobody Unknown Tapes"));
        }

        [Fact]
        public void FindMultipleArtworkPutsEachFirstCoverAtItsAlbumsPosition()
        {
            var query = new List<belsaRixServiceAlbum>
            {
                new belsaRixServiceAlbum { ID = 0, Album = "Unknown Tapes", Artist = "Nobody" },
                new belsaRixServiceAlbum { ID = 1, Album = "Northern Lights", Artist = "Nora Lind" },
                new belsaRixServiceAlbum { ID = 2, Album = "Salt Water", Artist = "The Tide" }
            };

            IList<RemoteArtwork> results = _service.FindMultipleArtwork(query);

            Assert.Equal(3, results.Count);
            Assert.Null(results[0]);
            Assert.EndsWith("/covers/northern-lights.png", results[1].Url);
            Assert.EndsWith("/covers/salt-water.png", results[2].Url);
        }

        [Fact]
        public void AnEmptyActivationCodeIsRefusedWithoutAskingTheServer()
        {
            StandInServer.Stop();
            try
            {
                Assert.Equal(ActivationResult.InvalidCode, new SerialLicenseService().Activate(""));
                Assert.Equal(ActivationResult.CouldNotConnectToServer, new SerialLicenseService().Activate("ABCD-1234"));
            }
            finally
            {
                StandInServer.Start();
            }
        }
    }
}
