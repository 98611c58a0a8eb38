/*
 * Builds the WPF program's view models and services in a StructureMap container and runs them
 * against a TestLibrary and StandInServer. Resolving Shell starts the flow: scanning the library,
 * then the multiple search, then other views chosen with SwitchView. Because that work runs in the
 * background, tests poll with WaitFor rather than waiting on events. The extern alias qualifies
 * the types that come from the WPF assembly.
 */
extern alias wpf;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using belsaRix.Integration.Entities;
using belsaRix.Integration.Interfaces;
using belsaRix.Integration.Utilities;
using StructureMap;
using wpf::belsaRix.Application.Services;
using wpf::belsaRix.Application.ViewModels;
using Xunit;

namespace belsaRix.Tests
{
    // The WPF program's view models under Mono, which has no WPF: a screen that needs WPF (the album
    // list) cannot be made here, so a run that ends on it stops one step short.
    public class WpfProgramTests
    {
        /// <summary>
        /// A new container per test instance, so the singletons below are not shared between tests.
        /// </summary>
        private readonly IContainer _container;

        public WpfProgramTests()
        {
            StandInServer.Start();
            FormsProgramTests.ForgetLicenceAndActivation();
            // as App registers them
            _container = new Container(x =>
            {
                // Singleton registrations make Shell and Albums return the same shell and
                // repository on every access.
                x.For<IShell>().Singleton().Use<ShellViewModel>();
                x.For<AlbumListViewModel>().Singleton();
                x.For<IAlbumRepository>().Singleton().Use<global::iTunes.iTunesAlbumRepository>();
                x.For<ILicenseService>().Singleton().Use<SerialLicenseService>();
                x.For<BelsaRixService>().Singleton().Add<belsaRixService>();
                // The logger level is taken from the appSetting loggingLevel, with "Warning" when
                // it is absent.
                x.For<ILoggerService>().Singleton().Use<LoggerService>().Ctor<LoggerLevel>().EqualToAppSetting("loggingLevel", "Warning");
            });
        }

        private ShellViewModel Shell
        {
            // The first access creates the shell and starts the scan, so tests build their library
            // before touching it.
            get { return (ShellViewModel)_container.GetInstance<IShell>(); }
        }

        private IList<Album> Albums
        {
            // Returns the repository singleton's current albums without scanning again.
            get { return _container.GetInstance<IAlbumRepository>().GetAlbums(); }
        }

        private static void WaitFor(Func<bool> done)
        {
            // Up to 300 polls of 50 ms, about 15 s; the final assertion checks once more, so a
            // condition that turns true on the last poll still passes.
            for (int i = 0; i < 300 && !done(); i++)
            {
                System.Threading.Thread.Sleep(50);
            }
            Assert.True(done(), "timed out");
        }

        private void WaitForMultipleSearch(ShellViewModel shell)
        {
            // Waits for both the switch to the multiple-search view and the end of its run.
            WaitFor(() => shell.CurrentViewModel is FindMultipleArtworksViewModel && !((FindMultipleArtworksViewModel)shell.CurrentViewModel).IsRunning);
        }

        [Fact]
        public void OpenRepositoryScansAndFindsArtworkForManyAlbums()
        {
            new TestLibrary(
                TestLibrary.Track("Hiss", "Nobody", "Unknown Tapes"),
                TestLibrary.Track("Morning", "Nora Lind", "Northern Lights"),
                TestLibrary.Track("Harbour", "The Tide", "Salt Water"));

            var shell = Shell;
            WaitForMultipleSearch(shell);

            // Albums keep the file order; Unknown Tapes finds nothing, and found artwork marks an
            // album dirty.
            Assert.Null(Albums[0].Artwork);
            Assert.Equal(StandInServer.Cover("northern-lights.png"), File.ReadAllBytes(Albums[1].Artwork.FilePath));
            Assert.Equal(StandInServer.Cover("salt-water.png"), File.ReadAllBytes(Albums[2].Artwork.FilePath));
            Assert.True(Albums[2].IsDirty);
        }

        [Fact]
        public void FindArtworksSearchesEachAlbumWithoutArtwork()
        {
            new TestLibrary(TestLibrary.Track("Hiss", "Nobody", "Unknown Tapes"), TestLibrary.Track("Harbour", "The Tide", "Salt Water"));
            var shell = Shell;
            WaitForMultipleSearch(shell);
            // Clearing Salt Water's artwork leaves two albums without it, which gives "1 Found"
            // and "1 Missing".
            Albums[1].Artwork = null;

            shell.SwitchView<FindArtworksViewModel>();
            var search = (FindArtworksViewModel)shell.CurrentViewModel;
            WaitFor(() => !search.IsRunning);

            Assert.Equal("1 Found", search.FoundLabel);
            Assert.Equal("1 Missing", search.MissingLabel);
            Assert.Equal(StandInServer.Cover("salt-water.png"), File.ReadAllBytes(Albums[1].Artwork.FilePath));
        }

        [Fact]
        public void RepositoryErrorOffersToTryAgain()
        {
            // The library is missing at first; a valid one is written before TryAgain, so the
            // retry scans it.
            TestLibrary.Missing();
            var shell = Shell;
            WaitFor(() => shell.CurrentViewModel is RepositoryErrorViewModel);

            new TestLibrary(TestLibrary.Track("Morning", "Nora Lind", "Northern Lights"));
            ((RepositoryErrorViewModel)shell.CurrentViewModel).TryAgain();
            WaitForMultipleSearch(shell);

            Assert.NotNull(Albums.Single().Artwork);
        }

        [Fact]
        public void ImportWritesChangedAlbumsAndReportsTheCounts()
        {
            var library = new TestLibrary(
                TestLibrary.Track("Morning", "Nora Lind", "Northern Lights"),
                TestLibrary.Track("Evening", "Nora Lind", "Northern Lights"),
                TestLibrary.Track("Hiss", "Nobody", "Unknown Tapes"));
            var shell = Shell;
            WaitForMultipleSearch(shell);

            shell.SwitchView<UpdateITunesViewModel>();
            // The import ends on ImportCompletedViewModel with one album of two tracks written;
            // Unknown Tapes is untouched and Northern Lights is no longer dirty.
            WaitFor(() => shell.CurrentViewModel is ImportCompletedViewModel);

            var completed = (ImportCompletedViewModel)shell.CurrentViewModel;
            Assert.Equal(1, completed.UpdatedAlbums);
            Assert.Equal(2, completed.UpdatedTracks);
            var tracks = library.Read();
            Assert.Equal(StandInServer.Cover("northern-lights.png"), library.ArtworkOf(tracks[1]));
            Assert.Equal("", tracks[2][7]);
            Assert.False(Albums[0].IsDirty);
        }

        [Fact]
        public void ImportStopsAtTheTrialLimit()
        {
            // Thirty-two albums, each given the same one-byte cover so all are changed whatever
            // the search finds; the import stops after 30, leaving 2 and exactly 30 rows with an
            // artwork column.
            var library = new TestLibrary(Enumerable.Range(1, 32).Select(i => TestLibrary.Track("Track", "Artist", "Album " + i)).ToArray());
            string cover = library.AddFile("cover.png", new byte[] { 7 });
            var shell = Shell;
            WaitForMultipleSearch(shell);
            foreach (Album album in Albums)
            {
                album.Artwork = new Artwork(cover);
            }

            shell.SwitchView<UpdateITunesViewModel>();
            WaitFor(() => shell.CurrentViewModel is TrialExpiredViewModel);

            var expired = (TrialExpiredViewModel)shell.CurrentViewModel;
            Assert.Equal(30, expired.TrialUpdateCount);
            Assert.Equal(2, expired.RemainingAlbums);
            Assert.Equal(30, library.Read().Count(t => t[7] != ""));
        }
    }
}
