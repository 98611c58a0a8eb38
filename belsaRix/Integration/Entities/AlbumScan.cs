/*
 * Progress record for one library scan, read by the scanner and its views; Finished fires when
 * IsRunning goes from true to false.
 */
using System;

namespace belsaRix.Integration.Entities
{
    public class AlbumScan
    {
        private bool _isRunning;

        public event EventHandler Finished;

        public int AlbumsFinished { get; set; }

        public int TotalAlbums { get; set; }

        public bool HasFoundTotalAlbums { get; set; }

        public Album CurrentAlbum { get; set; }

        // Finished is raised when a running scan stops
        public bool IsRunning
        {
            get { return _isRunning; }
            set
            {
                // Setting false when not running, or true again, raises nothing.
                bool stopped = _isRunning && !value;
                _isRunning = value;

                if (stopped && Finished != null)
                {
                    Finished(this, EventArgs.Empty);
                }
            }
        }
    }
}
