/*
 * Wraps the remote API's account endpoints as typed async calls. Each method forwards a fixed
 * relative path and its single argument to the inherited Post helper, then returns the ApiResponse
 * unchanged. Its base is the class aliased from ApiAdminClient, whereas most sibling clients alias
 * ApiUserClient.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Services.Storage;
using MineVik.Api.Models;
using Microsoft.Extensions.Configuration;
using System.Net.Http;
using ApplicationHttpClientHelper = MineVik.Web.Shared.Services.HttpClients.ApiAdminClient;

namespace MineVik.Services.HttpClients.Concrete
{

    //API Generated Client
    public class AccountClient : ApplicationHttpClientHelper, IAccountClient
    {
        public AccountClient(HttpClient httpClient, IConfiguration config) : base(httpClient, config) { }

        public async Task<ApiResponse<LoginResultItem>> LoginDirect(LoginModel loginModel)
        {
            return await this.Post<ApiResponse<LoginResultItem>, LoginModel>("Account/LoginDirect", loginModel);
        }

        /// <summary>
        /// The raw JWT string itself is the request body; no wrapper object is built around it.
        /// </summary>
        public async Task<ApiResponse<LoginResultItem>> TokenLogin(string jwt)
        {
            return await this.Post<ApiResponse<LoginResultItem>, string>("Account/TokenLogin", jwt);
        }

        public async Task<ApiResponse<LoginResultItem>> OidcWebLogin(LoginOidcModel oidcModel)
        {
            return await this.Post<ApiResponse<LoginResultItem>, LoginOidcModel>("Account/OidcWebLogin", oidcModel);
        }

        public async Task<ApiResponse<RemoteLoginResultItem>> ValidateAuthRequest(string securityCode)
        {
            return await this.Post<ApiResponse<RemoteLoginResultItem>, string>("Account/ValidateAuthRequest", securityCode);
        }

        public async Task<ApiResponse<JwtItem>> WebPortalTokenToApiToken(string webPortalToken)
        {
            return await this.Post<ApiResponse<JwtItem>, string>("Account/WebPortalTokenToApiToken", webPortalToken);
        }

        /// <summary>
        /// The route is Account/GameUrl rather than the method name, and the payload is a bare
        /// string inside ApiResponse.
        /// </summary>
        public async Task<ApiResponse<string>> GetGameUrl(GameUrlRequest request)
        {
            return await this.Post<ApiResponse<string>, GameUrlRequest>("Account/GameUrl", request);
        }
    }
}
