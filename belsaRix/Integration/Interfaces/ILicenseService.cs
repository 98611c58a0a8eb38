/*
 * Contract for activation: the key, the outcome of trying a code, and whether another album may be
 * updated.
 */
namespace belsaRix.Integration.Interfaces
{
    public enum ActivationResult
    {
        Success,
        InvalidCode,
        CouldNotConnectToServer,
        TooManyActivations
    }

    public interface ILicenseService
    {
        bool IsActivated { get; }

        string GetActivationKey();

        ActivationResult Activate(string code);

        bool PermissionToUpdateAlbum();
    }
}
