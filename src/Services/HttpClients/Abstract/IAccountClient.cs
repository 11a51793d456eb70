using MineVik.Api.Models;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client for signing in and exchanging tokens; each call returns the API response wrapper.
/// </summary>
public interface IAccountClient
{
    Task<ApiResponse<LoginResultItem>> LoginDirect(LoginModel loginModel);
    Task<ApiResponse<LoginResultItem>> TokenLogin(string jwt);
    Task<ApiResponse<LoginResultItem>> OidcWebLogin(LoginOidcModel oidcModel);
    Task<ApiResponse<RemoteLoginResultItem>> ValidateAuthRequest(string securityCode);
    Task<ApiResponse<JwtItem>> WebPortalTokenToApiToken(string webPortalToken);
    Task<ApiResponse<string>> GetGameUrl(GameUrlRequest request);
}
