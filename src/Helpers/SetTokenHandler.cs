/*
 * An HTTP message handler that adds an Authorization header and two metric headers to each
 * outgoing request, then passes the request down the handler chain.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Threading;
using MineVik.Services.Storage;
using Microsoft.AspNetCore.Components;


namespace MineVik.Helpers
{
  public class SetTokenHandler: DelegatingHandler
  {
    private readonly IUserSessionStorage _userSessionStorage;
    private readonly NavigationManager _navigationManager;

    public SetTokenHandler(IUserSessionStorage userSessionStorage, NavigationManager navigationManager)
    {
      _userSessionStorage = userSessionStorage;
      _navigationManager = navigationManager;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
      // An Authorization header the caller already set is kept. Otherwise the stored token's Token
      // value becomes the whole header value, with no scheme prefix.
      if (!request.Headers.Contains("Authorization"))
      {
        var token = await _userSessionStorage.GetToken();
        request.Headers.Add("Authorization", token.Token);
      }
      
      var sessionId = await _userSessionStorage.GetSessionId();
      var screen = _navigationManager.ToBaseRelativePath(_navigationManager.Uri).ToString();
      
      request.Headers.Add("X-METRIC-SESSION-ID", sessionId);
      request.Headers.Add("X-METRIC-SCREEN", screen);

      return await base.SendAsync(request, cancellationToken);
    }
  }
}
