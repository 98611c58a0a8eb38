/*
 * Empty marker interfaces naming four view models; none declares a member.
 */
namespace belsaRix.Integration.Interfaces
{
    public interface IAlbumListViewModel
    {
    }

    public interface IAlbumScanViewModel
    {
    }

    public interface IOpenRepositoryViewModel
    {
    }

    public interface IRepositoryErrorViewModel
    {
    }
}
