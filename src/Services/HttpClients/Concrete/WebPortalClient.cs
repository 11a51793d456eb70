using System;
using System.Threading.Tasks;
using System.Web;
using MineVik.Api.Models;
using MineVik.Services.HttpClients.Abstract;
using MineVik.Web.Shared.Services.HttpClients;
using Microsoft.Extensions.Configuration;

namespace MineVik.Services.HttpClients.Concrete;

public class WebPortalClient : ApiUserClient, IWebPortalClient
{
  public WebPortalClient(System.Net.Http.HttpClient httpClient, IConfiguration config) : base(httpClient, config)
  {
  }
  
  public async Task<ApiResponse<string>> GetScormUrlWeb()
  {
    var response = await Get<ApiResponse<string>>($"WebPortal/ScormUrlWeb");
    return response;
  }

  public async Task<ApiResponse<string>> GetVirtualRoadshowUrlWeb(string femEmailAddress, string vrReturnUrl)
  {
    // Each parameter is added only when it is not null or whitespace. The first one added starts
    // with "?" and the second with "&". For example, both set gives
    // "?femEmailAddress=a&vrReturnUrl=b", and only the return URL gives "?vrReturnUrl=b". Both
    // values are URL-encoded.
    var femQueryString = !string.IsNullOrWhiteSpace(femEmailAddress) ? $"?femEmailAddress={HttpUtility.UrlEncode(femEmailAddress)}" : string.Empty;
    var vrQueryString = string.Empty;
    if (!string.IsNullOrWhiteSpace(vrReturnUrl))
    {
      vrQueryString = (string.IsNullOrWhiteSpace(femQueryString) ? "?" : "&") + $"vrReturnUrl={HttpUtility.UrlEncode(vrReturnUrl)}";
    }
    var response = await Get<ApiResponse<string>>($"WebPortal/VirtualRoadshowUrlWeb{femQueryString}{vrQueryString}");
    return response;
  }  
  
  public async Task<ApiResponse<string>> GetGameUrlWeb(string keyName)
  {
    // Only null omits the parameter here, so an empty or whitespace keyName is still sent.
    var keyNameQueryString = (keyName != null) ? $"?keyName={keyName}" : string.Empty;
    var response = await Get<ApiResponse<string>>($"WebPortal/GameUrlWeb{keyNameQueryString}");
    return response;
  }
}
