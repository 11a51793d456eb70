using MineVik.Web.Shared.Services.HttpClients;
using MineVik.Services.HttpClients.Abstract;
using MineVik.Api.Models;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Configuration;
using System.ComponentModel.DataAnnotations;
using System.Net.Http.Json;
using System.Security.Claims;
using System.Text.Json;

namespace MineVik.Services.HttpClients.Concrete;

/// <summary>
/// Remote login client that uses the user client base.
/// </summary>
public class RemoteLoginClient : ApiUserClient, IRemoteLoginClient
{
    public RemoteLoginClient(HttpClient httpClient, IConfiguration config)
        : base(httpClient, config)
    {
    }

    /// <summary>
    /// Each slash-separated part of returnUrl is escaped, so its slashes still add more segments to
    /// the route while a query or fragment in it stays part of the value.
    /// </summary>
    public async Task<ApiResponse<string>> AuthorizeTicketTally(string returnUrl)
    {
        return await Get<ApiResponse<string>>("Auth/TicketTally/" + string.Join("/", returnUrl.Split('/').Select(Uri.EscapeDataString)));
    }
}
