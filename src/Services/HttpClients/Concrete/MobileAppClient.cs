/*
 * Asks the API for the mobile app download URL with one GET through the inherited Get helper.
 */
using MineVik.Services.HttpClients.Abstract;
using MineVik.Api.Models;
using MineVik.Web.Shared.Services.HttpClients;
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

public class MobileAppClient : ApiUserClient, IMobileAppClient
{
    public MobileAppClient(HttpClient httpClient, IConfiguration config)
        : base(httpClient, config)
    {
    }

    /// <summary>
    /// The URL comes back as the Data string of an ApiResponse; this method neither checks nor
    /// unwraps it.
    /// </summary>
    public async Task<ApiResponse<string>> GetMobileAppDownloadUrl()
    {
        return await Get<ApiResponse<string>>("MobileApp/DownloadUrl");
    }
}
