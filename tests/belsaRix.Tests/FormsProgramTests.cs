/*
 * Runs the startup of the belsaRix form program against a TestLibrary of tracks and the per-user
 * registry, reaching Program's private Main and InitApplication and the form's private controls
 * through FormsDriver's reflection helpers. Each test first queues answers for the dialogs it
 * expects and then calls into the startup code, which stays in modal loops until the driver's
 * timer answers them. Afterwards driver.Seen shows which forms appeared.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using belsaRix.Dialogs;
using Microsoft.Win32;
using Xunit;

namespace belsaRix.Tests
{
    public class FormsProgramTests
    {
        /// <summary>
        /// Fetched by name from the assembly that holds the belsaRix form.
        /// </summary>
        private static readonly Type Program = typeof(belsaRix).Assembly.GetType("belsaRix.Program");

        internal static void ForgetLicenceAndActivation()
        {
            // Passing false means no exception is thrown when the key is already gone, so the
            // first run on a clean machine works too.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\belsaRix", false);
        }

        private static void RunMain()
        {
            Program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        // the main window as Program joins it to iTunes, once the library is loaded and the quick
        // start, if shown, is answered
        public static belsaRix Load(FormsDriver driver)
        {
            // InitApplication is static and takes the new form; its result is cast back and shown.
            var form = (belsaRix)FormsDriver.Call(Program, "InitApplication", new belsaRix());
            form.Show();
            // While this pumps, the driver's timer can answer the quick start; loading is taken as
            // done once _isInProgress is false.
            FormsDriver.Pump(() => !FormsDriver.Field<bool>(form, "_isInProgress"));
            return form;
        }

        public static string Status(belsaRix form)
        {
            return FormsDriver.Field<Label>(form, "statusLabel").Text;
        }

        public static DataGridViewRow Row(belsaRix form, string album)
        {
            // Column 1 holds the album name, and Single fails if there is not exactly one row for
            // that album.
            return FormsDriver.Field<DataGridView>(form, "albumView").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == album);
        }

        [Fact]
        public void StartEndsWhenTheLicenceIsCancelled()
        {
            ForgetLicenceAndActivation();
            new TestLibrary(TestLibrary.Track("One", "Trio", "Blue"));
            using (var driver = new FormsDriver())
            {
                // Cancelling must end startup, so the assertions below expect that the licence
                // agreement was the only form shown.
                driver.Answer<LicenceAgreement>(d => FormsDriver.Click(d, "cancel"));

                RunMain();

                Assert.Equal(new[] { "LicenceAgreement: belsaRix licence agreement" }, driver.Seen);
                Assert.False(Utils.AcceptedLicence());
            }
        }

        [Fact]
        public void StartRemembersTheAcceptedLicenceAndNeedsITunes()
        {
            ForgetLicenceAndActivation();
            TestLibrary.Missing();
            using (var driver = new FormsDriver())
            {
                driver.Answer<LicenceAgreement>(d => FormsDriver.Click(d, "accept"));
                // Main is run twice here, and each run shows the iTunes message once, so two
                // answers are queued.
                driver.AnswerMessage();
                driver.AnswerMessage();

                RunMain();
                RunMain();

                Assert.True(Utils.AcceptedLicence());
                // Assert.Single with a value checks that the licence agreement appeared only once:
                // the second run, with the licence already accepted, skips it.
                Assert.Single(driver.Seen, "LicenceAgreement: belsaRix licence agreement");
                Assert.Contains("MessageBoxForm: To run this program iTunes version 7.4 or higher needs to be running on your computer.  You can get iTunes for free on apple.com", driver.Seen);
            }
        }

        [Fact]
        public void LoadListsOneRowPerAlbumAndOffersTheQuickStart()
        {
            // The track with an empty album gives no row, and "Blue" and "blue" share one row, so
            // five tracks yield three albums. The rows are expected in library order.
            var library = new TestLibrary(
                TestLibrary.Track("Intro", "Trio", ""),
                TestLibrary.Track("One", "Trio", "Blue"),
                TestLibrary.Track("Two", "Trio", "blue"),
                TestLibrary.Track("Three", "Duo", "Red", "red.png"),
                TestLibrary.Track("Four", "Solo", "Green"));
            // The 4x4 image is saved as red.png beside the library, so that the Red track has an
            // artwork file.
            using (var bitmap = new Bitmap(4, 4))
            {
                bitmap.Save(System.IO.Path.Combine(library.Folder, "red.png"));
            }
            using (var driver = new FormsDriver())
            {
                driver.Answer<QuickStart>(d => FormsDriver.Click(d, "notNow"));

                var form = Load(driver);

                Assert.Equal("3 albums and 5 tracks loaded from iTunes.", Status(form));
                Assert.Contains("QuickStart: belsaRix quick start", driver.Seen);
                var rows = FormsDriver.Field<DataGridView>(form, "albumView").Rows.Cast<DataGridViewRow>();
                Assert.Equal(new[] { "Blue Trio", "Red Duo", "Green Solo" }, rows.Select(r => r.Cells[1].Value + " " + r.Cells[2].Value));
                // The test expects a grey cell for Red, the album with artwork, and no colour for
                // Blue, which has none.
                Assert.Equal(Color.FromArgb(239, 239, 239), Row(form, "Red").Cells[1].Style.BackColor);
                Assert.Equal(Color.Empty, Row(form, "Blue").Cells[1].Style.BackColor);
            }
        }
    }
}
