/*
 * Drives the Windows Forms main window through FormsDriver to check artwork searches against the
 * server that StandInServer runs. The tests cover a whole-library search started from the
 * QuickStart dialog, a one-album search and removal through the grid's button column, stepping
 * through and re-searching candidates in the ChangeArtwork dialog, and what happens when the
 * server is down or comes back. Each test writes a TestLibrary before it loads the form, so the
 * form reads that library. Dialog answers are registered with driver.Answer before the action that
 * opens the dialog. Results are read from private fields such as _albumList and _isInProgress by
 * name.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belsaRix.Dialogs;
using Xunit;

namespace belsaRix.Tests
{
    public class FormsSearchTests
    {
        /// <summary>
        /// Background that a found album's cell 1 is expected to get; it is compared with
        /// Style.BackColor, so the RGB values must match the form's exactly.
        /// </summary>
        private static readonly Color Found = Color.FromArgb(221, 255, 217);
        private static readonly Color NotFound = Color.FromArgb(255, 232, 236);

        /// <summary>
        /// xUnit makes a new instance for each test, so this runs before every test; Start returns
        /// at once while the server process is still running, so it only relaunches a stopped
        /// server.
        /// </summary>
        public FormsSearchTests()
        {
            StandInServer.Start();
        }

        /// <summary>
        /// Callers discard the result; what matters is that the constructor sets ITUNES_LIBRARY.
        /// Titles with bracketed or disc suffixes and odd artist names must still lead to
        /// salt-water.png, city-nights.png and quiet-fields.png, while Unknown Tapes is the one
        /// album expected to find nothing, which gives the "4 albums" count below.
        /// </summary>
        private static TestLibrary Library()
        {
            return new TestLibrary(
                TestLibrary.Track("Morning", "Nora Lind", "Northern Lights"),
                TestLibrary.Track("Harbour", "The Tide", "Salt Water [Deluxe Edition]"),
                TestLibrary.Track("Avenue", "Metro", "City Nights Disc 1"),
                TestLibrary.Track("Hiss", "Nobody", "Unknown Tapes"),
                TestLibrary.Track("Meadow", "Ana Moss [UK]", "Quiet Fields :]"));
        }

        /// <summary>
        /// The answer must be registered before Load because QuickStart opens while the form loads;
        /// notNow leaves every album NotProcessed.
        /// </summary>
        private static belsaRix LoadWithoutSearch(FormsDriver driver)
        {
            driver.Answer<QuickStart>(d => FormsDriver.Click(d, "notNow"));
            return FormsProgramTests.Load(driver);
        }

        private static AlbumItem Album(belsaRix form, string album)
        {
            // _albumList is keyed by the lower-cased album title, so the lookup lowers it as well;
            // an unknown title throws KeyNotFoundException.
            return FormsDriver.Field<Dictionary<string, AlbumItem>>(form, "_albumList")[album.ToLower()];
        }

        private static void ClickButton(belsaRix form, string album)
        {
            DataGridViewRow row = FormsProgramTests.Row(form, album);
            // Calls the handler directly with a null sender for column index 3 of the album's row,
            // the column these tests use as the find/remove button.
            FormsDriver.Call(form, "albumView_CellClick", null, new DataGridViewCellEventArgs(3, row.Index));
        }

        private static void DoubleClickCell(belsaRix form, string album)
        {
            DataGridViewRow row = FormsProgramTests.Row(form, album);
            // Selecting the row first puts the grid in the state a real double-click leaves it in
            // before the handler runs for column 1.
            row.Selected = true;
            FormsDriver.Call(form, "albumView_CellDoubleClick", null, new DataGridViewCellEventArgs(1, row.Index));
        }

        [Fact]
        public void QuickStartFindsArtworkForAllAlbumsWithout()
        {
            // The library must exist before the driver loads the form, which reads it during Load.
            Library();
            using (var driver = new FormsDriver())
            {
                driver.Answer<QuickStart>(d => FormsDriver.Click(d, "findAndView"));

                var form = FormsProgramTests.Load(driver);

                // Four of the five albums get artwork; Unknown Tapes is the exception.
                Assert.Equal("Artwork found for 4 albums. Click \"Update to iTunes\" to submit.", FormsProgramTests.Status(form));
                Assert.True(FormsDriver.Field<Button>(form, "updateToITunes").Visible);
                Assert.EndsWith("/covers/salt-water.png", Album(form, "Salt Water [Deluxe Edition]").ArtworkList[0].ArtworkUrl);
                Assert.EndsWith("/covers/city-nights.png", Album(form, "City Nights Disc 1").ArtworkList[0].ArtworkUrl);
                // Northern Lights gets two candidates, which the ChangeArtwork test later steps
                // through.
                Assert.Equal(2, Album(form, "Northern Lights").ArtworkList.Count);
                Assert.Equal(Found, FormsProgramTests.Row(form, "City Nights Disc 1").Cells[1].Style.BackColor);
                Assert.Equal(ItemStatus.ArtworkNotFound, Album(form, "Unknown Tapes").Status);
                Assert.Equal(NotFound, FormsProgramTests.Row(form, "Unknown Tapes").Cells[1].Style.BackColor);
            }
        }

        [Fact]
        public void ButtonFindsArtworkForOneAlbumAndRemovesIt()
        {
            Library();
            using (var driver = new FormsDriver())
            {
                var form = LoadWithoutSearch(driver);

                // The first click searches only this album; the other albums stay NotProcessed.
                ClickButton(form, "Salt Water [Deluxe Edition]");

                Assert.Equal("Artwork found for album \"Salt Water [Deluxe Edition]\".", FormsProgramTests.Status(form));
                Assert.Equal(ItemStatus.ArtworkFound, Album(form, "Salt Water [Deluxe Edition]").Status);
                Assert.Equal(ItemStatus.NotProcessed, Album(form, "Northern Lights").Status);

                // A second click on an album that has artwork removes it and resets the status.
                ClickButton(form, "Salt Water [Deluxe Edition]");

                Assert.False(Album(form, "Salt Water [Deluxe Edition]").HasArtwork);
                Assert.Equal(ItemStatus.NotProcessed, Album(form, "Salt Water [Deluxe Edition]").Status);

                ClickButton(form, "Quiet Fields :]");

                // Single() fails unless exactly one candidate came back for this title and its
                // bracketed artist.
                Assert.EndsWith("/covers/quiet-fields.png", Album(form, "Quiet Fields :]").ArtworkList.Single().ArtworkUrl);
            }
        }

        [Fact]
        public void ChangeArtworkStepsThroughCandidatesAndSearchesAgain()
        {
            Library();
            using (var driver = new FormsDriver())
            {
                var form = LoadWithoutSearch(driver);
                // Artwork is found first so the dialog has two candidates to step through.
                ClickButton(form, "Northern Lights");
                var positions = new List<string>();
                // Trace: the label reads "1 of 2", next makes it "2 of 2", previous then next
                // lands on the second again, and ok keeps index 1.
                driver.Answer<ChangeArtwork>(d =>
                {
                    positions.Add(FormsDriver.Field<Label>(d, "positionLabel").Text);
                    FormsDriver.Click(d, "next");
                    positions.Add(FormsDriver.Field<Label>(d, "positionLabel").Text);
                    FormsDriver.Click(d, "previous");
                    FormsDriver.Click(d, "next");
                    FormsDriver.Click(d, "ok");
                });

                DoubleClickCell(form, "Northern Lights");

                Assert.Equal(new[] { "1 of 2", "2 of 2" }, positions);
                Assert.EndsWith("/covers/northern-lights-alt.png", Album(form, "Northern Lights").ArtworkList[1].ArtworkUrl);
                Assert.Equal(1, Album(form, "Northern Lights").ActiveArtworkIndex);
                Assert.Equal("Artwork set for album \"Northern Lights\".", FormsProgramTests.Status(form));

                driver.Answer<ChangeArtwork>(d =>
                {
                    // A new search string replaces the candidates with the city-nights result;
                    // after ok the album counts as found and its row takes the Found colour.
                    FormsDriver.Field<TextBox>(d, "searchString").Text = "city nights";
                    FormsDriver.Click(d, "search");
                    FormsDriver.Click(d, "ok");
                });

                DoubleClickCell(form, "Unknown Tapes");

                AlbumItem album = Album(form, "Unknown Tapes");
                Assert.Equal(ItemStatus.ArtworkFound, album.Status);
                Assert.EndsWith("/covers/city-nights.png", album.ArtworkList.Single().ArtworkUrl);
                Assert.Equal(Found, FormsProgramTests.Row(form, "Unknown Tapes").Cells[1].Style.BackColor);
            }
        }

        [Fact]
        public void SearchStopsWithAMessageWhenTheServiceIsDown()
        {
            // Only two albums; the server is stopped before the form loads so the first search
            // fails.
            new TestLibrary(TestLibrary.Track("Morning", "Nora Lind", "Northern Lights"), TestLibrary.Track("Harbour", "The Tide", "Salt Water"));
            StandInServer.Stop();
            // The finally block restarts the server because later tests run one after another and
            // expect it to be up.
            try
            {
                using (var driver = new FormsDriver())
                {
                    driver.Answer<QuickStart>(d => FormsDriver.Click(d, "findAndView"));
                    // One message answer is registered for each expected message box; another is
                    // registered below before the button click.
                    driver.AnswerMessage();

                    var form = FormsProgramTests.Load(driver);

                    Assert.Contains("MessageBoxForm: The service to get artwork for your albums is not available, please try later.", driver.Seen);
                    Assert.Equal("No new artwork found.", FormsProgramTests.Status(form));
                    Assert.Equal(ItemStatus.NotProcessed, Album(form, "Salt Water").Status);

                    driver.AnswerMessage();
                    ClickButton(form, "Salt Water");

                    // Both the load-time search and the single-album search showed the message,
                    // and _isInProgress is false again, so the form is not left busy.
                    Assert.Equal(2, driver.Seen.Count(s => s.StartsWith("MessageBoxForm: The service")));
                    Assert.False(FormsDriver.Field<bool>(form, "_isInProgress"));
                }
            }
            finally
            {
                StandInServer.Start();
            }
        }

        [Fact]
        public void SearchRetriesAServerThatComesBack()
        {
            // A background thread restarts the server after 1500 ms while AlbumSearch.Search runs
            // on this thread, with no form; the assertion needs Search to keep trying at least
            // that long.
            StandInServer.Stop();
            var album = new AlbumItem("Salt Water", "The Tide");
            new System.Threading.Thread(() => { System.Threading.Thread.Sleep(1500); StandInServer.Start(); }).Start();

            AlbumSearch.Search(album);

            Assert.Equal(ItemStatus.ArtworkFound, album.Status);
        }
    }
}
