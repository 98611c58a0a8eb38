/*
 * A cover known by a local file path; the remote kind starts with only a URL and gets a path once
 * SaveLocal downloads it.
 */
using System.Net;
using belsaRix.Integration.Utilities;

namespace belsaRix.Integration.Entities
{
    public class Artwork
    {
        public Artwork(string filePath)
        {
            FilePath = filePath;
        }

        public string FilePath { get; protected set; }
    }

    public class RemoteArtwork : Artwork
    {
        public RemoteArtwork(string url)
            : base(null)
        {
            Url = url;
        }

        public string Url { get; private set; }

        // downloads the image into a temp file; a failed download throws WebException
        public void SaveLocal()
        {
            string filePath = FileSystemUtils.GetTempFileName();

            using (WebClient web = new WebClient())
            {
                web.DownloadFile(Url, filePath);
            }

            // Set only after the download returns, so a failed download leaves FilePath as it was,
            // null for a new one.
            FilePath = filePath;
        }
    }
}
