/*
 * Declares three calls that each return a wrapped string: for Scorm, for a virtual roadshow given
 * an email and return URL, and for a game by key name.
 */
using MineVik.Api.Models;

namespace MineVik.Services.HttpClients.Abstract;

public interface IWebPortalClient
{
    Task<ApiResponse<string>> GetScormUrlWeb();
    Task<ApiResponse<string>> GetVirtualRoadshowUrlWeb(string femEmailAddress, string vrReturnUrl);
    Task<ApiResponse<string>> GetGameUrlWeb(string keyName);
}
