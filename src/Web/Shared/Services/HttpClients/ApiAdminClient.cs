using Microsoft.Extensions.Configuration;

namespace MineVik.Web.Shared.Services.HttpClients;

/// <summary>
/// Base of the clients that work without a signed-in user (sign-in, anonymous metrics, prize
/// claim, site events): an app registers them without SetTokenHandler.
/// </summary>
public class ApiAdminClient : ApiBaseClient
{
    public ApiAdminClient(HttpClient httpClient, IConfiguration config) : base(httpClient)
    {
        HttpClient.BaseAddress = new Uri(config.GetValue<string>("ApiUrl"));
    }
}
