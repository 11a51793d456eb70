using MineVik.Api.Models;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client that reads the mobile app download URL.
/// </summary>
public interface IMobileAppClient
{
    Task<ApiResponse<string>> GetMobileAppDownloadUrl();
}
