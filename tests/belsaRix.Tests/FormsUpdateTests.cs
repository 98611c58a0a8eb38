/*
 * Checks the update-to-iTunes path of the Forms program: found artwork written into the library
 * file's tracks, and the activation dialog on an update of fifty albums. The constructor starts
 * the server if needed and calls FormsProgramTests.ForgetLicenceAndActivation, so each test begins
 * without licence or activation state.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using belsaRix.Dialogs;
using Xunit;

namespace belsaRix.Tests
{
    public class FormsUpdateTests
    {
        public FormsUpdateTests()
        {
            StandInServer.Start();
            FormsProgramTests.ForgetLicenceAndActivation();
        }

        [Fact]
        public void FindAndUpdateWritesFoundArtworkToTheAlbumsTracks()
        {
            var library = new TestLibrary(
                TestLibrary.Track("Harbour", "The Tide", "Salt Water"),
                TestLibrary.Track("Shore", "The Tide", "Salt Water"),
                TestLibrary.Track("Hiss", "Nobody", "Unknown Tapes"));
            // An empty Harbour.mp3 is marked read-only; the last assertion shows the update clears
            // that flag.
            string media = library.AddFile("Harbour.mp3", new byte[0]);
            new FileInfo(media).IsReadOnly = true;
            using (var driver = new FormsDriver())
            {
                driver.Answer<QuickStart>(d => FormsDriver.Click(d, "findAndUpdate"));

                var form = FormsProgramTests.Load(driver);

                // One album (Salt Water) with two tracks is updated; Unknown Tapes found nothing,
                // so its artwork column stays "".
                Assert.Equal("Artwork for 1 albums and 2 tracks updated to iTunes.", FormsProgramTests.Status(form));
                var tracks = library.Read();
                byte[] cover = StandInServer.Cover("salt-water.png");
                // ArtworkOf reads the file named in column 7, relative to the library's folder.
                Assert.Equal(cover, library.ArtworkOf(tracks[0]));
                Assert.Equal(cover, library.ArtworkOf(tracks[1]));
                Assert.Equal("", tracks[2][7]);
                Assert.False(new FileInfo(media).IsReadOnly);
            }
        }

        [Fact]
        public void UpdateAsksForActivationAfterFiftyAlbumsAndTheKeyIsRefused()
        {
            // Fifty albums with one track each.
            new TestLibrary(Enumerable.Range(1, 50).Select(i => TestLibrary.Track("Track", "Artist", "Album " + i)).ToArray());
            var answers = new List<string>();
            using (var driver = new FormsDriver())
            {
                driver.Answer<QuickStart>(d => FormsDriver.Click(d, "notNow"));
                var form = FormsProgramTests.Load(driver);
                // Trace: the activate button starts disabled with an empty key ("False"); with a
                // key entered and the server up the error reads "Activation key doesn't exist";
                // with the server stopped it reads "Could not connect to activation server"; the
                // server is restarted before cancel.
                driver.Answer<Activate>(d =>
                {
                    var key = FormsDriver.Field<TextBox>(d, "activationKey");
                    answers.Add(FormsDriver.Field<Button>(d, "activateButton").Enabled.ToString());
                    key.Text = "ABCD-1234";
                    FormsDriver.Click(d, "activateButton");
                    answers.Add(FormsDriver.Field<Label>(d, "errorLabel").Text);
                    StandInServer.Stop();
                    FormsDriver.Click(d, "activateButton");
                    answers.Add(FormsDriver.Field<Label>(d, "errorLabel").Text);
                    StandInServer.Start();
                    FormsDriver.Click(d, "cancel");
                });

                // The handler is called directly, and Pump then keeps the message loop running
                // until _isInProgress turns false.
                FormsDriver.Call(form, "OnUpdateToITunes", null, System.EventArgs.Empty);
                FormsDriver.Pump(() => !FormsDriver.Field<bool>(form, "_isInProgress"));

                Assert.Equal(new[] { "False", "Activation key doesn't exist", "Could not connect to activation server" }, answers);
                Assert.False(Utils.IsActivated());
                // After cancelling, nothing is updated and no activation is recorded.
                Assert.Equal("Artwork for 0 albums and 0 tracks updated to iTunes.", FormsProgramTests.Status(form));
            }
        }
    }
}
