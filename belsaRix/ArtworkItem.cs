/*
 * Wraps one artwork candidate given by a url, fetching and decoding it only when first asked for.
 * ArtworkFile and ArtworkImage both download the url into a temp file when no file path is set
 * yet. ArtworkImage keeps the decoded bitmap for later calls. Once a file path is set, it takes
 * priority over the url.
 */
using System.Net;
using System.IO;
using System.Drawing;

namespace belsaRix {
    public class ArtworkItem {
        private string _url = string.Empty;
        private string _file = string.Empty;
        private Image _image = null;

        public ArtworkItem() { }
        public ArtworkItem(string url) {
            _url = url;
        }

        public string ArtworkUrl {
            get { return _url; }
            set { _url = value; }
        }

        /// <summary>
        /// Setting a fresh temp path here makes later image loads read that file instead of
        /// downloading the url.
        /// </summary>
        public string CreateTempFile() {
            _file = Path.GetTempFileName();
            return _file;
        }

        public string ArtworkFile {
            get {
                if (string.IsNullOrEmpty(_file) && !string.IsNullOrEmpty(_url)) { // Get filename
                    // The path is kept even when the download fails, so later reads return that
                    // temp file rather than downloading again.
                    _file = Path.GetTempFileName();
                    try {
                        WebClient web = new WebClient();
                        web.DownloadFile(_url, _file);
                    } catch { }
                }
                return _file;
            }
        }

        public Image ArtworkImage {
            get {
                try {
                    if (_image == null) {
                        if (!string.IsNullOrEmpty(_file)) {
                            _image = new Bitmap(_file);
                        }
                        // Without a file a set url is fetched into a new temp file.
                        else if (!string.IsNullOrEmpty(_url)) {
                            _file = Path.GetTempFileName();
                            WebClient web = new WebClient();
                            web.DownloadFile(_url, _file);
                            _image = new Bitmap(_file);
                        }
                    }
                } catch {
                    // On failure _image stays null, so the next read tries again, now from the
                    // file path already set.
                    return null;
                }
                return _image;
            }
        }
    }
}
