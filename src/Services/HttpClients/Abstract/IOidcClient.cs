using MineVik.Data.Models;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Single sign-on client: builds the provider link, reads the stored state and exchanges the code.
/// </summary>
public interface IOidcClient
{
    string BuildAuthorizationUrl(string returnUrl = "");
    Task<OidcItem> GetOidcItem();
    Task<string> GetAccessToken(string authCode);
}
