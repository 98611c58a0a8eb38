/*
 * Choices for filtering the album list by media type and by artwork.
 */
namespace belsaRix.Integration.Utils
{
    public enum FilterByType
    {
        All,
        Music,
        Videos,
        Podcasts
    }

    public enum FilterByArtwork
    {
        All,
        Album,
        Artwork,
        Missing
    }
}
