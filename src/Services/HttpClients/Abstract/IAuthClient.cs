using MineVik.Api.Models;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client that registers a remote site authentication request for the signed-in user.
/// </summary>
public interface IAuthClient
{
    Task<ApiResponse<string>> SetAuthRequestForRemoteSite(LoginModelBase loginModel);
}
