/*
 * Runs the client side of an OpenID Connect authorization-code sign-in against endpoints read from
 * the OAuth2 configuration section. BuildAuthorizationUrl stores a new random state, plus any
 * return URL, in user local storage and returns the login URL; GetOidcItem reads that stored item
 * back after the redirect, and GetAccessToken trades the returned code for an access token. It
 * derives from ApiBaseClient and sets its own timeout and headers.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Data.Models;
using MineVik.Services.Storage;
using MineVik.Web.Shared.Services.HttpClients;
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Configuration;
using System.ComponentModel.DataAnnotations;
using System.Net;
using System.Net.Http.Json;
using System.Security.Claims;
using System.Text.Json;

namespace MineVik.Services.HttpClients.Concrete;

public class OidcClient : ApiBaseClient, IOidcClient
{
    private readonly string _authUrl;
    private readonly string _tokenUrl;
    private readonly string _redirectUri;
    private readonly string _clientId;
    private readonly string _clientSecret;
    private readonly IUserLocalStorage _userLocalStorage;
    /// <summary>
    /// Settings are read once here; a missing key leaves its field null, which string concatenation
    /// turns into empty text in the built URL.
    /// </summary>
    public OidcClient(HttpClient httpClient, IConfiguration config, IUserLocalStorage localStorage)
        : base(httpClient)
    {
        _userLocalStorage = localStorage;
        _authUrl = config.GetValue<string>("OAuth2:AuthUrl");
        _tokenUrl = config.GetValue<string>("OAuth2:TokenUrl");
        _redirectUri = config.GetValue<string>("OAuth2:RedirectUri");
        _clientId = config.GetValue<string>("OAuth2:ClientId");
        _clientSecret = config.GetValue<string>("OAuth2:ClientSecret");

        HttpClient.Timeout = new TimeSpan(0, 0, 30);
        // Clearing first removes any default headers already on the injected HttpClient before
        // JSON is declared as the accepted type.
        HttpClient.DefaultRequestHeaders.Clear();
        HttpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
    }

    public string BuildAuthorizationUrl(string returnUrl = "")
    {
        // Format "N" gives 32 hex digits without hyphens for both nonce and state.
        var nonce = Guid.NewGuid().ToString("N");
        var oidcItem = new OidcItem();
        oidcItem.State = Guid.NewGuid().ToString("N");

        // A null or empty returnUrl leaves ReturnUrl at whatever OidcItem sets by default.
        if(!string.IsNullOrEmpty(returnUrl))
        {
            oidcItem.ReturnUrl = returnUrl;
        }

        // Only the redirect URI, state and nonce are URL-encoded; the auth URL and client id are
        // inserted as they are, and the scope requests openid and email.
        var url = _authUrl + "?client_id=" + _clientId + "&response_type=code&scope=openid email&redirect_uri=" + WebUtility.UrlEncode(_redirectUri) + "&state=" + WebUtility.UrlEncode(oidcItem.State) + "&nonce=" + WebUtility.UrlEncode(nonce);
        // Storing the item is what lets GetOidcItem return the same state and return URL after the
        // provider redirects back.
        _userLocalStorage.SetOidcItem(oidcItem);
        return url;
    }

    public async Task<OidcItem> GetOidcItem()
    {
        return await _userLocalStorage.GetOidcItem();
    }

    public async Task<string> GetAccessToken(string authCode)
    {
        var tokenData = new Dictionary<string, string>
        {
            { "grant_type", "authorization_code" },
            { "client_id", _clientId },
            { "client_secret", _clientSecret },
            { "redirect_uri", _redirectUri },
            { "code", authCode }
        };
        HttpContent content = new FormUrlEncodedContent(tokenData);
        content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/x-www-form-urlencoded");
        // Posts the form to the token endpoint; the using block disposes the response on every
        // return path.
        using (var response = await HttpClient.PostAsync(_tokenUrl, content))
        {
            // A failed token request is written to the console and reported as an empty string
            // instead of an exception.
            if (!response.IsSuccessStatusCode)
            {
                Console.WriteLine("There was an error! " + response.ReasonPhrase);
                return "";
            }
            var jsonDocument = await response.Content.ReadFromJsonAsync<JsonElement>();
            // Only access_token is read from the JSON reply; GetProperty throws if that property
            // is absent.
            return jsonDocument.GetProperty("access_token").GetString();
        }
    }
}
