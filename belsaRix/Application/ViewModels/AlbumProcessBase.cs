/*
 * StartProcess walks a copy of Albums on the worker thread. It calls the subclass's ProcessAlbum
 * for each album, bumps Found or Missing, and raises change notices so bound labels refresh.
 * Cancel only stops the loop before the next album; the album in hand still finishes. Albums must
 * be set before the screen initializes, because the worker reads it as soon as it starts.
 * Subclasses supply the button labels and actions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using belsaRix.Integration.Entities;

namespace belsaRix.Application.ViewModels
{
    // thrown by ProcessAlbum to stop the process without its PostProcess
    public class ProcessAbortException : Exception
    {
    }

    /// <summary>
    /// Runs ProcessAlbum for each album on a background worker once the screen opens, counting the
    /// albums it found and missed, then PostProcess unless the process was aborted.
    /// </summary>
    public abstract class AlbumProcessBase : ViewModel
    {
        /// <summary>
        /// Format strings take the count as {0}, e.g. "{0} Imported" with Found at 3 gives "3
        /// Imported".
        /// </summary>
        private readonly string _foundFormat;
        private readonly string _missingFormat;
        private BackgroundWorker _worker;
        private string _actionFinishedLabel;
        private Album _selectedAlbum;
        /// <summary>
        /// Starts true so the screen shows as running before the worker's first step. It becomes
        /// false once the loop ends, whether or not it was aborted.
        /// </summary>
        private bool _isRunning = true;

        protected AlbumProcessBase(string foundFormat, string missingFormat)
        {
            _foundFormat = foundFormat;
            _missingFormat = missingFormat;
        }

        public abstract string ActionName { get; }

        public abstract string RightButtonLabel { get; }

        public abstract void RightButtonClicked();

        /// <summary>
        /// Null unless a subclass overrides it, along with LeftButtonClicked, which does nothing
        /// here.
        /// </summary>
        public virtual string LeftButtonLabel
        {
            get { return null; }
        }

        public virtual void LeftButtonClicked()
        {
        }

        public IList<Album> Albums { get; set; }

        /// <summary>
        /// When false, SelectedAlbum is cleared as soon as each album is processed, so an album
        /// only shows while it is being worked on.
        /// </summary>
        public bool DisplayAlbumAfterProcessing { get; set; }

        /// <summary>
        /// Set by Cancel. A loop stopped by cancellation still reaches PostProcess, so subclasses
        /// check this flag there.
        /// </summary>
        public bool Canceled { get; private set; }

        public int Found { get; private set; }

        public int Missing { get; private set; }

        public string FoundLabel
        {
            get { return string.Format(_foundFormat, Found); }
        }

        public string MissingLabel
        {
            get { return string.Format(_missingFormat, Missing); }
        }

        public Album SelectedAlbum
        {
            get { return _selectedAlbum; }
            private set
            {
                _selectedAlbum = value;
                NotifyOfPropertyChange("SelectedAlbum");
            }
        }

        public bool IsRunning
        {
            get { return _isRunning; }
            private set
            {
                _isRunning = value;
                NotifyOfPropertyChange("IsRunning");
            }
        }

        public string ActionFinishedLabel
        {
            // Falls back to "Finished." until a subclass sets its own text.
            get { return _actionFinishedLabel ?? "Finished."; }
            set
            {
                _actionFinishedLabel = value;
                NotifyOfPropertyChange("ActionFinishedLabel");
            }
        }

        protected override void OnInitialize()
        {
            // WorkerSupportsCancellation must be true, or the CancelAsync call in Cancel throws
            // InvalidOperationException.
            _worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            // DoWork runs StartProcess on a thread-pool thread. ProcessAlbum and every change
            // notice raised below therefore come from that thread, not the UI thread.
            _worker.DoWork += (sender, e) => StartProcess();
            _worker.RunWorkerAsync();
        }

        private void StartProcess()
        {
            bool abortedProcess = false;
            try
            {
                // ToList copies the albums first, so changes made to Albums while albums are
                // processed do not break this loop.
                foreach (Album album in Albums.ToList())
                {
                    // Checked before each album, so cancelling takes effect only between albums.
                    if (_worker.CancellationPending)
                    {
                        break;
                    }
                    SelectedAlbum = album;
                    if (ProcessAlbum(album))
                    {
                        // Found and Missing change only here, and their sum is the number of
                        // albums processed. E.g. 5 albums with 2 misses end at Found 3 and Missing
                        // 2.
                        Found++;
                        NotifyOfPropertyChange("FoundLabel");
                    }
                    else
                    {
                        Missing++;
                        NotifyOfPropertyChange("MissingLabel");
                    }
                    if (!DisplayAlbumAfterProcessing)
                    {
                        SelectedAlbum = null;
                    }
                }
            }
            catch (ProcessAbortException)
            {
                // The album that threw counts as neither found nor missing, and the albums after
                // it are not processed.
                abortedProcess = true;
            }

            // Cleared before PostProcess runs, because PostProcess may switch to another screen.
            IsRunning = false;

            if (!abortedProcess)
            {
                PostProcess();
            }
        }

        protected abstract bool ProcessAlbum(Album album);

        protected virtual void PostProcess()
        {
        }

        public void Cancel()
        {
            // Cancelling before the screen initializes has no worker to signal, so it only sets
            // Canceled.
            if (_worker != null)
            {
                _worker.CancelAsync();
            }
            Canceled = true;
        }
    }
}
