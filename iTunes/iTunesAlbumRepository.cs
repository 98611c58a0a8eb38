/*
 * Reads an iTunes library through its COM interface, groups file tracks into albums by album name,
 * and writes edited album name, artist and artwork back onto those tracks. BeginScan resets the
 * shared caches and the progress object, then starts ScanTracks in the background. ScanTracks
 * first counts distinct albums and then builds the Album objects, updating the progress as it
 * goes. GetAlbums hands out a read-only view over the same list the scan fills, so callers see
 * albums appear while the scan runs. SaveAlbum relies on each Track's Id holding the iTunes track
 * object stored during the scan.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using belsaRix.Integration.Entities;
using belsaRix.Integration.Interfaces;
using iTunesLib;
using belsaRix.Integration.Utilities;

namespace iTunes
{
    public class iTunesAlbumRepository : belsaRix.Integration.Interfaces.IAlbumRepository
    {

        private ILoggerService _loggerService;
        //Caches
        private List<belsaRix.Integration.Entities.Album> _albums;
        /// <summary>
        /// Wraps _albums without copying, so a scan clearing or adding to _albums shows through the
        /// view returned by GetAlbums.
        /// </summary>
        private ReadOnlyCollection<belsaRix.Integration.Entities.Album> _albumsReadOnly;
        /// <summary>
        /// The single progress object exposed through Scan; the background scan changes it in
        /// place.
        /// </summary>
        private AlbumScan _scan;
        /// <summary>
        /// Keyed by iTunes album name only, so two albums by different artists with the same name
        /// are merged into one entry.
        /// </summary>
        private Dictionary<string, belsaRix.Integration.Entities.Album> _albumList = new Dictionary<string, belsaRix.Integration.Entities.Album>();
        /// <summary>
        /// Created on the first scan and reused by later scans.
        /// </summary>
        private iTunesApp _app;
        private IITTrackCollection _tracks;
        private int _trackCount;

        public event EventHandler RepositoryReady;
        public event EventHandler RepositoryError;

        public IList<belsaRix.Integration.Entities.Album> GetAlbums()
        {
            return _albumsReadOnly;
        }

        public AlbumScan Scan { get { return _scan; } }

        public iTunesAlbumRepository(ILoggerService loggerService)
        {
            _loggerService = loggerService;
            _albums = new List<belsaRix.Integration.Entities.Album>();
            _albumsReadOnly = new ReadOnlyCollection<belsaRix.Integration.Entities.Album>(_albums);
            _scan = new AlbumScan() { AlbumsFinished = 0, TotalAlbums = 0, IsRunning = false, HasFoundTotalAlbums = false };
        }        

        /// <summary>
        /// Replaces artwork, album name and artist on each track of the album. A failure on one
        /// track is logged, and the loop continues with the next track.
        /// </summary>
        public void SaveAlbum(belsaRix.Integration.Entities.Album album)
        {
            foreach (belsaRix.Integration.Entities.Track t in album.Tracks)
            {
                try
                {
                    // Tracks whose Id is not an iTunes track object are skipped without logging.
                    IITTrack iTrack = t.Id as IITTrack;

                    if (iTrack == null)
                    {
                        continue;
                    }

                    // Existing images are deleted first, so the new file becomes the only artwork.
                    foreach (IITArtwork artwork in iTrack.Artwork)
                    {
                        artwork.Delete();
                    }

                    PrepareFileForChange(iTrack);
                    iTrack.AddArtworkFromFile(album.Artwork.FilePath);
                    iTrack.Album = album.AlbumName;
                    iTrack.Artist = album.ArtistName;
                }
                catch (Exception e)
                {
                    _loggerService.Error("Saving album " + album.AlbumName, e);
                }
            }
        }

        /// <summary>
        /// Only file or CD tracks have a Location, so other track kinds return at once. Any error
        /// while reading or changing the file attributes is swallowed, so the save still goes
        /// ahead.
        /// </summary>
        private static void PrepareFileForChange(IITTrack iTrack)
        {
            IITFileOrCDTrack fileOrCdTrack = iTrack as IITFileOrCDTrack;

            if (fileOrCdTrack == null)
            {
                return;
            }

            try
            {
                FileInfo fi = new FileInfo(fileOrCdTrack.Location);

                if (fi.IsReadOnly)
                {
                    fi.IsReadOnly = false;
                }
            }
            catch (Exception)
            {                
            }
        }

        public void BeginScan()
        {
            // A new scan builds the albums again from the library.
            _albums.Clear();
            _albumList.Clear();
            _scan.AlbumsFinished = 0;
            _scan.IsRunning = true;
            _scan.CurrentAlbum = null;
            _scan.TotalAlbums = 0;
            _scan.HasFoundTotalAlbums = false;
            // BeginScan returns straight away; callers follow progress through Scan and the
            // RepositoryReady and RepositoryError events.
            Thread.RunInBackground(ScanTracks);
        }

        /// <summary>
        /// Runs two passes over the library so that TotalAlbums is known before AlbumsFinished
        /// starts counting toward it.
        /// </summary>
        private void ScanTracks()
        {
            List<string> albumNames = new List<string>();
            int i = 0;

            _scan.IsRunning = true;

            try
            {
                if (_app == null)
                {
                    _app = new iTunesApp();
                }

                // Raised once the iTunes COM object exists, before any tracks are read.
                RepositoryReady(this, new EventArgs());

                _tracks = _app.LibraryPlaylist.Tracks;
                _trackCount = _tracks.Count;

                for (; i < _trackCount; i++)
                {
                    // iTunes COM collections are 1-based, so index i maps to item i + 1. For a
                    // library of 3 tracks, the loop reads items 1, 2 and 3.
                    IITFileOrCDTrack fileTrack = _tracks[i + 1] as IITFileOrCDTrack;

                    // The same tracks as the second pass counts, so AlbumsFinished reaches the total.
                    if (fileTrack != null && fileTrack.Location != null && !string.IsNullOrEmpty(fileTrack.Album) && !albumNames.Contains(fileTrack.Album))
                    {
                        albumNames.Add(fileTrack.Album);
                        _scan.TotalAlbums++;
                    }
                }
                // From here on, TotalAlbums is final, and the second pass counts AlbumsFinished up
                // from 0.
                _scan.HasFoundTotalAlbums = true;

                i = 0;
                for (; i < _trackCount; i++)
                {
                    IITFileOrCDTrack fileTrack = _tracks[i + 1] as IITFileOrCDTrack;
                    if (fileTrack != null && fileTrack.Location != null && !string.IsNullOrEmpty(fileTrack.Album))
                    {
                        // AlbumArtist is used when it is not null, otherwise the track artist. The
                        // iTunes track object is kept in Id so that SaveAlbum can write back to
                        // it.
                        belsaRix.Integration.Entities.Track track = new belsaRix.Integration.Entities.Track { ArtistName = fileTrack.AlbumArtist ?? fileTrack.Artist, TrackName = fileTrack.Name, TrackNumber = fileTrack.TrackNumber, Genre = fileTrack.Genre, Id = fileTrack };

                        if (_albumList.ContainsKey(fileTrack.Album))
                        {
                            _albumList[fileTrack.Album].Tracks.Add(track);
                        }
                        else
                        {
                            belsaRix.Integration.Entities.Artwork artwork = null;

                            // The first image is saved to a new temporary file, and that path
                            // backs the Artwork. An album whose first track has no image gets null
                            // artwork.
                            if (fileTrack.Artwork.Count > 0)
                            {
                                string filePath = FileSystemUtils.GetTempFileName();
                                fileTrack.Artwork[1].SaveArtworkToFile(filePath);
                                artwork = new belsaRix.Integration.Entities.Artwork(filePath);
                            }

                            belsaRix.Integration.Entities.Album album = new belsaRix.Integration.Entities.Album(fileTrack.Album, fileTrack.AlbumArtist ?? fileTrack.Artist, artwork) { Tracks = new List<belsaRix.Integration.Entities.Track> { track } };

                            //ongeacht aantal tracks wordt 1e plaatje gebruikt.

                            _albumList[album.AlbumName] = album;
                            _albums.Add(album);
                            // AlbumsFinished rises only when a new album is created; for tracks on
                            // albums A, A and B, it goes to 1 and then to 2.
                            ++_scan.AlbumsFinished;
                            _scan.CurrentAlbum = album;
                        }
                    }
                }
                _scan.IsRunning = false;
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                // COM failures, such as iTunes not being available, are logged and reported
                // through RepositoryError without being rethrown.
                _loggerService.Error("COMException while scanning iTunes. Is iTunes installed?", e);

                RepositoryError(this, new EventArgs());
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException e)
            {
                _loggerService.Warning("InvalidComObjectException while scanning iTunes. Did you exit application while scanning?", e);
            
                RepositoryError(this, new EventArgs());
            }
            catch (Exception e)
            {
                _loggerService.Warning("Unexpected error", e);
                RepositoryError(this, new EventArgs());
                // Other exceptions are rethrown after logging and raising RepositoryError, so they
                // reach whatever runs this method in the background.
                throw;
            }
        }
    }
}
