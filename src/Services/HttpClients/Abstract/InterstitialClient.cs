/*
 * An API client that fetches the interstitial for a page path and trigger type, and interstitial
 * content by name. Both calls go through the inherited Get helper of ApiUserClient.
 */
using System.Threading.Tasks;
using System.Web;
using MineVik.Api.Models;
using MineVik.Api.Models.Interstitial;
using MineVik.Web.Shared.Services.HttpClients;
using Microsoft.Extensions.Configuration;

namespace MineVik.Services.HttpClients.Abstract;

public class InterstitialClient : ApiUserClient, IInterstitialClient
{
  public InterstitialClient(System.Net.Http.HttpClient httpClient, IConfiguration config) : base(httpClient, config)
  {
  }

  public async Task<ApiResponse<InterstitialItem>> GetInterstitial(string path, string triggerType, string loginReturnUrl)
  {
    // The path and the login return URL are URL-encoded, so their own "/", "?" and "&" characters
    // can't split the query string. The triggerType value goes in as given.
    var encodedUrl = HttpUtility.UrlEncode(path);
    var encodedLoginReturnUrl = HttpUtility.UrlEncode(loginReturnUrl);

    var response = await Get<ApiResponse<InterstitialItem>>($"Interstitial?path={encodedUrl}&triggerType={triggerType}&loginReturnUrl={encodedLoginReturnUrl}");
    return response;
  }

  public async Task<ApiResponse<InterstitialContentItem>> GetContent(string interstitialName)
  {
    // The interstitial name is appended without encoding.
    var response = await Get<ApiResponse<InterstitialContentItem>>($"Interstitial/Content?interstitialName=" + interstitialName);
    
    return response;
  }
}
