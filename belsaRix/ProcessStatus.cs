namespace belsaRix
{
    public enum ItemStatus
    {
        NotProcessed,
        NoAlbum,
        ArtworkFound,
        ArtworkNotFound,
        Updated
    }

    public enum ItemType
    {
        Music,
        Podcast,
        Audiobook,
        TvShow,
        Video
    }

    /// <summary>
    /// What a background worker reports: the progress position, the status line and the album it
    /// is about, if any.
    /// </summary>
    public class ProcessStatus
    {
        public int Index;
        public string Message;
        public AlbumItem Album;

        public ProcessStatus(int index, string message)
            : this(index, message, null)
        {
        }

        public ProcessStatus(int index, string message, AlbumItem album)
        {
            Index = index;
            Message = message;
            Album = album;
        }
    }
}
