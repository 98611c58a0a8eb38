/*
 * Contract of an artwork search service: one free-text query, or a batch of albums where
 * supported.
 */
using System.Collections.Generic;
using belsaRix.Integration.Entities;

namespace belsaRix.Integration.Interfaces
{
    public interface BelsaRixService
    {
        bool SupportsMultipleAlbumSearch();

        IList<RemoteArtwork> FindArtwork(string query);

        IList<RemoteArtwork> FindMultipleArtwork(List<belsaRixServiceAlbum> albumQuery);
    }
}
