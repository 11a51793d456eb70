namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client that logs out of the remote sites recorded in local storage.
/// </summary>
public interface IAuthLogoutClient
{
    Task<bool> LogoutRemoteSites();
}
