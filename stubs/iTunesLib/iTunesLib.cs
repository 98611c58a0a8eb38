// Stand-in for iTunes and its COM type library iTunesLib (a host program that cannot run here).
// It holds only the members belsaRix uses. The library is a plain tab-separated file whose path
// the environment variable ITUNES_LIBRARY gives, one track a line:
//   name, artist, album artist, album, genre, track number, location, artwork files (split by |)
// Relative paths are taken from the library file's folder; a location that is a url (it holds "://")
// is a stream, a track that is no file or CD track. Every change (artwork added or deleted,
// album or artist renamed) is written back to the file. Without a library file the constructor
// throws COMException, as iTunes does when it is not there.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace iTunesLib
{
    public class iTunesApp
    {
        public iTunesApp()
        {
            string path = Environment.GetEnvironmentVariable("ITUNES_LIBRARY");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                throw new COMException("iTunes is not available: no library file in ITUNES_LIBRARY.");
            }
            LibraryPlaylist = new IITLibraryPlaylist(new Library(Path.GetFullPath(path)));
        }

        public IITLibraryPlaylist LibraryPlaylist { get; private set; }
    }

    public class iTunesAppClass : iTunesApp
    {
    }

    public class IITLibraryPlaylist
    {
        internal IITLibraryPlaylist(Library library)
        {
            Tracks = new IITTrackCollection(library.Tracks);
        }

        public IITTrackCollection Tracks { get; private set; }
    }

    public interface IITTrack
    {
        int Index { get; }
        string Name { get; }
        string Artist { get; set; }
        string Album { get; set; }
        string Genre { get; }
        IITArtworkCollection Artwork { get; }
        IITArtwork AddArtworkFromFile(string filePath);
    }

    public interface IITFileOrCDTrack : IITTrack
    {
        string Location { get; }
        string AlbumArtist { get; }
        int TrackNumber { get; }
    }

    // 1-based, as the COM collections are
    public class IITTrackCollection
    {
        private readonly List<FileTrack> _tracks;

        internal IITTrackCollection(List<FileTrack> tracks)
        {
            _tracks = tracks;
        }

        public int Count
        {
            get { return _tracks.Count; }
        }

        public IITTrack this[int index]
        {
            get { return _tracks[index - 1].IsStream ? new StreamTrack(_tracks[index - 1]) : (IITTrack)_tracks[index - 1]; }
        }
    }

    public class IITArtworkCollection : IEnumerable
    {
        private readonly FileTrack _track;

        internal IITArtworkCollection(FileTrack track)
        {
            _track = track;
        }

        public int Count
        {
            get { return _track.ArtworkFiles.Count; }
        }

        public IITArtwork this[int index]
        {
            get { return new IITArtwork(_track, _track.ArtworkFiles[index - 1]); }
        }

        // a snapshot, so artwork can be deleted while enumerating
        public IEnumerator GetEnumerator()
        {
            return _track.ArtworkFiles.Select(file => new IITArtwork(_track, file)).ToList().GetEnumerator();
        }
    }

    public class IITArtwork
    {
        private readonly FileTrack _track;
        private readonly string _file;

        internal IITArtwork(FileTrack track, string file)
        {
            _track = track;
            _file = file;
        }

        public void SaveArtworkToFile(string filePath)
        {
            File.Copy(_track.Library.Resolve(_file), filePath, true);
        }

        public void Delete()
        {
            _track.ArtworkFiles.Remove(_file);
            _track.Library.Save();
        }
    }

    internal class FileTrack : IITFileOrCDTrack
    {
        private string _artist;
        private string _album;
        private string _location;

        public Library Library;
        public List<string> ArtworkFiles = new List<string>();

        public int Index { get; set; }
        public string Name { get; set; }
        public string Genre { get; set; }
        public string Location
        {
            get { return Library.Resolve(_location); }
        }
        public string AlbumArtist { get; set; }
        public int TrackNumber { get; set; }
        public bool IsStream
        {
            get { return _location != null && _location.Contains("://"); }
        }

        public string Artist
        {
            get { return _artist; }
            set { _artist = value; Library.Save(); }
        }

        public string Album
        {
            get { return _album; }
            set { _album = value; Library.Save(); }
        }

        public IITArtworkCollection Artwork
        {
            get { return new IITArtworkCollection(this); }
        }

        // the image is kept beside the library; a read-only media file cannot take it, as in iTunes
        public IITArtwork AddArtworkFromFile(string filePath)
        {
            if (File.Exists(Location) && new FileInfo(Location).IsReadOnly)
            {
                throw new COMException("The file " + Location + " is read-only.");
            }
            string file = Path.Combine("artwork", Guid.NewGuid().ToString("N") + Path.GetExtension(filePath));
            Directory.CreateDirectory(Path.GetDirectoryName(Library.Resolve(file)));
            File.Copy(filePath, Library.Resolve(file));
            ArtworkFiles.Add(file);
            Library.Save();
            return new IITArtwork(this, file);
        }

        public void Load(string[] fields)
        {
            Name = fields[0];
            _artist = fields[1];
            AlbumArtist = fields[2];
            _album = fields[3];
            Genre = fields[4];
            TrackNumber = fields[5] == null ? 0 : int.Parse(fields[5]);
            _location = fields[6];
            if (fields[7] != null)
            {
                ArtworkFiles.AddRange(fields[7].Split('|'));
            }
        }

        public string Write()
        {
            return string.Join("\t", Name, Artist, AlbumArtist, Album, Genre, TrackNumber, _location, string.Join("|", ArtworkFiles));
        }
    }

    // the track of a stream: the same track seen without its file
    internal class StreamTrack : IITTrack
    {
        private readonly FileTrack _track;

        public StreamTrack(FileTrack track)
        {
            _track = track;
        }

        public int Index { get { return _track.Index; } }
        public string Name { get { return _track.Name; } }
        public string Artist { get { return _track.Artist; } set { _track.Artist = value; } }
        public string Album { get { return _track.Album; } set { _track.Album = value; } }
        public string Genre { get { return _track.Genre; } }
        public IITArtworkCollection Artwork { get { return _track.Artwork; } }

        public IITArtwork AddArtworkFromFile(string filePath)
        {
            return _track.AddArtworkFromFile(filePath);
        }
    }

    internal class Library
    {
        private readonly string _path;
        private readonly List<string> _comments = new List<string>();

        public List<FileTrack> Tracks = new List<FileTrack>();

        public Library(string path)
        {
            _path = path;
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.StartsWith("#") || line.Trim().Length == 0)
                {
                    _comments.Add(line);
                    continue;
                }
                // empty fields read as null, as empty COM strings do
                string[] fields = line.Split('\t').Concat(new string[8]).Take(8).Select(f => string.IsNullOrEmpty(f) ? null : f).ToArray();
                FileTrack track = new FileTrack { Library = this, Index = Tracks.Count + 1 };
                track.Load(fields);
                Tracks.Add(track);
            }
        }

        public string Resolve(string file)
        {
            return file == null ? null : Path.Combine(Path.GetDirectoryName(_path), file);
        }

        public void Save()
        {
            lock (this)
            {
                File.WriteAllLines(_path, _comments.Concat(Tracks.Select(t => t.Write())));
            }
        }
    }
}
