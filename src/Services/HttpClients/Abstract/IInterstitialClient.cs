using MineVik.Api.Models;
using MineVik.Api.Models.Interstitial;

namespace MineVik.Services.HttpClients.Abstract;

/// <summary>
/// Client that reads the interstitial for a page and its content.
/// </summary>
public interface IInterstitialClient
{
    Task<ApiResponse<InterstitialItem>> GetInterstitial(string path, string triggerType, string loginReturnUrl);
    Task<ApiResponse<InterstitialContentItem>> GetContent(string interstitialName);
}
