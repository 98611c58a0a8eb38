/*
 * Tests iTunesAlbumRepository on its own: how a scan groups library rows into albums, the error
 * raised when the library file is missing, and how saving an album rewrites its rows. The Scan
 * helper starts a scan and blocks until it finishes or fails before the tests read the albums.
 */
using System.Linq;
using System.Threading;
using belsaRix.Integration.Entities;
using belsaRix.Integration.Utilities;
using iTunes;
using Xunit;

namespace belsaRix.Tests
{
    public class iTunesAlbumRepositoryTests
    {
        /// <summary>
        /// Waits up to 10 s for Scan.Finished or RepositoryError, whichever comes first, and fails
        /// on timeout; the flags are copied to locals because lambdas cannot capture out
        /// parameters.
        /// </summary>
        private static iTunesAlbumRepository Scan(out bool ready, out bool error)
        {
            var repository = new iTunesAlbumRepository(new LoggerService(LoggerLevel.Error));
            var done = new ManualResetEvent(false);
            bool readyRaised = false, errorRaised = false;
            repository.RepositoryReady += (s, e) => readyRaised = true;
            repository.RepositoryError += (s, e) => { errorRaised = true; done.Set(); };
            repository.Scan.Finished += (s, e) => done.Set();
            repository.BeginScan();
            Assert.True(done.WaitOne(10000));
            ready = readyRaised;
            error = errorRaised;
            return repository;
        }

        [Fact]
        public void ScanGroupsTracksIntoAlbumsWithTheirFirstArtwork()
        {
            // Trace: Intro has no album and Live's location is a URL, and neither appears in the
            // result; Blue has two tracks and takes blue.png from its first one, Red has no
            // artwork, giving two albums.
            var library = new TestLibrary(
                TestLibrary.Track("Intro", "Trio", ""),
                TestLibrary.Track("One", "Trio", "Blue", "blue.png"),
                TestLibrary.Track("Two", "Trio", "Blue"),
                TestLibrary.Track("Three", "Duo", "Red"),
                TestLibrary.Track("Live", "Radio", "On Air").Replace("Live.mp3", "http://radio.example/live"));
            library.AddFile("blue.png", new byte[] { 1, 2, 3 });

            bool ready, error;
            var repository = Scan(out ready, out error);

            Assert.True(ready);
            Assert.False(error);
            var albums = repository.GetAlbums();
            Assert.Equal(new[] { "Blue", "Red" }, albums.Select(a => a.AlbumName));
            Assert.Equal(new[] { "One", "Two" }, albums[0].Tracks.Select(t => t.TrackName));
            Assert.Equal(new byte[] { 1, 2, 3 }, System.IO.File.ReadAllBytes(albums[0].Artwork.FilePath));
            Assert.Null(albums[1].Artwork);
            Assert.Equal(2, repository.Scan.TotalAlbums);

            // A second scan on the same repository must not duplicate Blue's tracks.
            var again = new ManualResetEvent(false);
            repository.Scan.Finished += (s, e) => again.Set();
            repository.BeginScan();
            Assert.True(again.WaitOne(10000));
            Assert.Equal(new[] { "One", "Two" }, repository.GetAlbums().Single(a => a.AlbumName == "Blue").Tracks.Select(t => t.TrackName));
        }

        [Fact]
        public void ScanWithoutITunesRaisesRepositoryError()
        {
            TestLibrary.Missing();

            bool ready, error;
            var repository = Scan(out ready, out error);

            Assert.True(error);
            Assert.False(ready);
            Assert.Empty(repository.GetAlbums());
        }

        [Fact]
        public void SaveAlbumWritesArtworkNameAndArtistToItsTracks()
        {
            // Saving the first album must rewrite its two rows and leave Red's row exactly as
            // written.
            var library = new TestLibrary(
                TestLibrary.Track("One", "Trio", "Blue", "old.png"),
                TestLibrary.Track("Two", "Trio", "Blue"),
                TestLibrary.Track("Three", "Duo", "Red"));
            library.AddFile("old.png", new byte[] { 9 });
            bool ready, error;
            var repository = Scan(out ready, out error);

            Album album = repository.GetAlbums()[0];
            album.Artwork = new Artwork(library.AddFile("new.png", new byte[] { 4, 5 }));
            // The album name is written to column 3 and the artist to column 1 of each of the
            // album's rows.
            album.AlbumName = "Blue Sky";
            album.ArtistName = "The Trio";
            repository.SaveAlbum(album);

            var tracks = library.Read();
            foreach (var track in tracks.Take(2))
            {
                Assert.Equal("Blue Sky", track[3]);
                Assert.Equal("The Trio", track[1]);
                Assert.Equal(new byte[] { 4, 5 }, library.ArtworkOf(track));
            }
            Assert.Equal(new[] { "Three", "Duo", "", "Red", "", "1", "Three.mp3", "" }, tracks[2]);
        }
    }
}
