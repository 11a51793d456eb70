using Microsoft.Extensions.Configuration;

namespace MineVik.Web.Shared.Services.HttpClients;

/// <summary>
/// Base of the clients that act for the signed-in user: an app registers them with SetTokenHandler
/// on their HttpClient, so each request carries the token and the metric headers.
/// </summary>
public class ApiUserClient : ApiBaseClient
{
    public ApiUserClient(HttpClient httpClient, IConfiguration config) : base(httpClient)
    {
        // ApiUrl ends in "/", so the clients' relative routes append to it.
        HttpClient.BaseAddress = new Uri(config.GetValue<string>("ApiUrl"));
    }
}
