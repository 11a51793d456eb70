/*
 * Wraps one endpoint. SetAuthRequestForRemoteSite posts a LoginModelBase to Auth/RemoteAuthRequest
 * through the ApiUserClient-based helper and returns an ApiResponse whose payload is a string.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Api.Models;
using Microsoft.Extensions.Configuration;
using System.Net.Http;
using ApplicationHttpClientHelper = MineVik.Web.Shared.Services.HttpClients.ApiUserClient;

namespace MineVik.Services.HttpClients.Concrete
{
    //API Generated Client
    public class AuthClient : ApplicationHttpClientHelper, IAuthClient
    {
        public AuthClient(HttpClient httpClient, IConfiguration config) : base(httpClient, config) { }

        public async Task<ApiResponse<string>> SetAuthRequestForRemoteSite(LoginModelBase loginModel)
        {
            return await this.Post<ApiResponse<string>, LoginModelBase>("Auth/RemoteAuthRequest", loginModel);
        }
    }
}
