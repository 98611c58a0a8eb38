/*
 * Contract of the album store: BeginScan starts a scan, events report ready or failure, albums are
 * read and saved.
 */
using System;
using System.Collections.Generic;
using belsaRix.Integration.Entities;

namespace belsaRix.Integration.Interfaces
{
    public interface IAlbumRepository
    {
        event EventHandler RepositoryReady;
        event EventHandler RepositoryError;

        AlbumScan Scan { get; }

        IList<Album> GetAlbums();

        void BeginScan();

        void SaveAlbum(Album album);
    }
}
